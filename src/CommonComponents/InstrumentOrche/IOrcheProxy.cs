/*
 * Declares the Orchestrator proxy operations: an active flag, plus command, file-load and
 * temp-file parse calls that each report success as a bool.
 */
using CalroVex.CommonComponents.Variables;
using CalroVex.CommonComponents.ResultsHandler;

namespace CalroVex.CommonComponents.InstrumentOrche
{
    public interface IOrcheProxy
    {
        bool IsActive
        {
            get;
        }

        bool DoCmd(string cmdStr);

        bool LoadFile(string fileName, ResultsFile rf);

        bool ParseOrcheTempFile(string tmpFile);
    }
}
