/*
 * Lists instrument ranges; each ResultsFile subclass reports its range through its InstrumentRange
 * property.
 */
namespace CalroVex.CommonComponents.ResultsHandler.InstrumentSpecific
{
    public enum InstrumentRange
    {
        ORCHESTRATOR
    }
}
