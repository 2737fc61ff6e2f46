/*
 * A zone of results: its procedure type is fixed when the zone is created, its ramp type and name
 * can be set, and its matrix is created with the zone and never replaced. Name starts null and
 * must be set before ResultsFile.FastWrite writes the zone.
 */
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;

namespace CalroVex.CommonComponents.ResultsHandler
{
    public class ResultsZone
    {
        private readonly ResultsMatrix matrix = new ResultsMatrix();

        public ResultsZone(ProcedureType procedureType)
        {
            ProcedureType = procedureType;
        }

        public ProcedureType ProcedureType { get; private set; }
        public int RampType { get; set; }
        public string Name { get; set; }

        public ResultsMatrix Matrix
        {
            get { return matrix; }
        }
    }
}
