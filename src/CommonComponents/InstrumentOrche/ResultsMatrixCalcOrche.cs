/*
 * Provides the Orchestrator matrix calculator, created through ResultsFileOrche's
 * IResultsMatrixCalculatorFactory. It adds nothing to the base calculator except a trace of
 * whether the proxy is active when it is constructed.
 */
using System.Diagnostics;

using CalroVex.CommonComponents.Variables;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;

// based on ResultsMatrixCalcCompMod.cs - much simpler, no positionLoad based on geom
namespace CalroVex.CommonComponents.InstrumentOrche
{
    public class ResultsMatrixCalcOrche : ResultsMatrixCalculator
    {
        public ResultsMatrixCalcOrche(ResultsMatrix results) : base(results)
        {
            Trace.WriteLine("ResultsMatrixCalcOrche OrcheProxy.IsActive: " + OrcheProxy.Instance.IsActive);
        }
    }
}
