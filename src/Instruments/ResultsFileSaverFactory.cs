/*
 * Returns the Orchestrator factory as the saver, but its SaveResultsFile always throws
 * NotSupportedException.
 */
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.ResultsHandler;

namespace CalroVex.Instruments
{
    public class ResultsFileSaverFactory : IResultsFileSaverFactory
    {
        public IResultsFileSaver CreateResultsFileSaver()
        {
            return new ResultsFileOrcheFactory();
        }
    }
}
