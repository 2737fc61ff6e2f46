/*
 * Every instrument request gets an Orchestrator stub instrument, whatever access value is passed
 * in.
 */
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Utils;

namespace CalroVex.Instruments
{
    public class InstrumentFactory : IInstrumentFactory
    {
        public IInstrument CreateInstrument(INST_ACCESS instAccess)
        {
            return new CommonComponents.InstrumentOrche.OrcheInstrumentStub(instAccess);
        }
    }
}
