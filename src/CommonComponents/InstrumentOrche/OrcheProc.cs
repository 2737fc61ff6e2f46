/*
 * Defines an Orche procedure. The two-argument constructor records the test type and notes, copies
 * the notes into Summary, tags the procedure ORCHE, and appends one temperature-jump step with
 * ramp type 1.
 */
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Embeddable;

namespace CalroVex.CommonComponents.InstrumentOrche
{
	public class OrcheProc : Procedure
    {
        public OrcheProc()
            : base()
        {

        }

        public OrcheProc(int iTestType, string testNotes)
            : base()
        {
            TestType = iTestType;
            TestNotes = testNotes;
            Summary = TestNotes;
            InstrumentType = InstrumentType.ORCHE;

            Procedure step = new Procedure();
            step.ProcedureType = ProcedureType.TemperatureJump;
            step.RampType = 1;

            AddStep(step);
        }

        public int TestType { get; set; }
        public string TestNotes { get; set; }
    }
}
