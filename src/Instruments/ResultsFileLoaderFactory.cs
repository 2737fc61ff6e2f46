/*
 * Returns a new ResultsFileOrcheFactory as the loader on each call, so progress subscribers on one
 * load never see another load's events.
 */
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.ResultsHandler;
using System.Diagnostics;


namespace CalroVex.Instruments
{
    public class ResultsFileLoaderFactory : IResultsFileLoaderFactory
    {
        public ResultsFileLoaderFactory()
        {
            Trace.WriteLine("ResultsFileLoaderFactory.ResultsFileLoaderFactory() ");
        }
    
        public IResultsFileLoader CreateResultsFileLoader()
        {
            return new ResultsFileOrcheFactory();
        }
    }
}
