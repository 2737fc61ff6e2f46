/*
 * Creates empty ResultsFileOrche objects before their contents are read, either directly or when a
 * stored object type id matches the Orchestrator id.
 */
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;

namespace CalroVex.Instruments
{
    public class ResultsFileFactory : IResultsFileFactory
    {
        public static ResultsFile CreateResultsFile()
        {
            return new ResultsFileOrche();
        }

        public ResultsFile CreateResultsFile(short objectTypeId, out bool requiresInstrumentForResultsLoad, out InstrumentType instrumentType)
        {
            ResultsFile results = null;
            requiresInstrumentForResultsLoad = false;
            instrumentType = InstrumentType.None;
            // Any other id returns null with instrument type None, so callers must check for null.
            if (objectTypeId == (short)ObjectTypeIds.ResultsFileOrche) results = new ResultsFileOrche();
            return results;
        }
    }
}
