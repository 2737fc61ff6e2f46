/*
 * Checks the instrument that InstrumentFactory builds: what it reports about itself, that it
 * forwards assigned results and run-state changes through its events, and what its procedure
 * factory makes and permits. Handlers store what they receive in locals, and each assertion
 * follows the assignment directly, so the events must be raised during the assignment itself.
 */
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Instruments;
using CalroVex.Utils;
using Xunit;

namespace CalroVex.Tests
{
    public class InstrumentTests
    {
        /// <summary>
        /// default(INST_ACCESS) is 0, since the enum names no members to choose from.
        /// </summary>
        private readonly IInstrument instrument = new InstrumentFactory().CreateInstrument(default(INST_ACCESS));

        [Fact]
        public void InstrumentIsAnOrcheStubThatForwardsResultsAndRunStates()
        {
            Assert.Equal(InstrumentType.ORCHE, instrument.InstrumentType);
            Assert.False(instrument.CanRun);

            ResultsFile forwarded = null;
            instrument.NewResults += (sender, e) => forwarded = e.Results;
            ResultsFile results = new ResultsFileOrche();
            instrument.Results = results;
            Assert.Same(results, forwarded);

            RunStateEventArgs change = null;
            instrument.RunStateChanged += (sender, e) => change = e;
            instrument.RunState = (RunState)1;
            Assert.Equal(RunState.Idle, change.OldState);
            Assert.Equal((RunState)1, change.NewState);
        }

        [Fact]
        public void ProcedureFactoryMakesOrcheProcedures()
        {
            // Reached through a cast, so the instrument must also implement IInstrumentProcedure.
            IProcedureFactory factory = ((IInstrumentProcedure)instrument).ProcedureFactory;

            Assert.Equal(InstrumentType.ORCHE, factory.CreateProcedure().InstrumentType);

            OrcheProc step = Assert.IsType<OrcheProc>(factory.CreateDefaultStep());
            Procedure inner = Assert.Single(step.Steps);
            Assert.Equal(ProcedureType.TemperatureJump, inner.ProcedureType);
            Assert.Equal(1, inner.RampType);

            ProcedureType type = Assert.Single(factory.GetPermittedProcedureTypes());
            Assert.Equal(ProcedureType.RheologyLoReynolds, type);
            // The subtypes for the one permitted type must be exactly 1, 2 and 3, in that order.
            Assert.Equal(new[] { 1, 2, 3 }, factory.GetPermittedSubTypes(type));
        }
    }
}
