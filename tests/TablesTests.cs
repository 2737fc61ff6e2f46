/*
 * Checks the static lookup tables that turn numeric instrument codes into variable ids, scale
 * factors and names, and turn workflow numbers into a procedure type and ramp type. Each test
 * calls the tables directly and shares no state.
 */
using System;
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.Variables;
using Xunit;

namespace CalroVex.Tests
{
    public class TablesTests
    {
        [Fact]
        public void VarDictMapsCodesByProcedureType()
        {
            // The same code 5 resolves to different variables depending on the procedure type, and
            // temperature jump shares the transient entry.
            Assert.Equal(VariableConstants.OscillatoryTorque, OrcheVarDict.FindVarId(5, ProcedureType.Oscillatory));
            Assert.Equal(VariableConstants.TransientTorque, OrcheVarDict.FindVarId(5, ProcedureType.Transient));
            Assert.Equal(VariableConstants.TransientTorque, OrcheVarDict.FindVarId(5, ProcedureType.TemperatureJump));

            // An unknown code falls back to an empty id, a neutral scale of 1 and the name
            // DT_NONE.
            Assert.Equal(Guid.Empty, OrcheVarDict.FindVarId(9999, ProcedureType.None));
            Assert.Equal(1, OrcheVarDict.FindScaleFac(9999, ProcedureType.None));
            Assert.Equal("DT_NONE", OrcheVarDict.FindVarName(9999, ProcedureType.None));

            // Code 27 resolves even with no procedure type.
            Assert.Equal(VariableConstants.Gap, OrcheVarDict.FindVarId(27, ProcedureType.None));
            Assert.Equal(0.001, OrcheVarDict.FindScaleFac(27, ProcedureType.None));
        }

        [Fact]
        public void TestDictMapsWorkflowsToProcedureAndRampType()
        {
            OrcheTestDict.GetProcRampType(1, 7, out ProcedureType type, out int rampType);
            Assert.Equal(ProcedureType.Oscillatory, type);
            Assert.Equal(1, rampType);

            OrcheTestDict.GetProcRampType(2, 0, out type, out rampType);
            Assert.Equal(ProcedureType.Transient, type);
            Assert.Equal(1, rampType);

            // A first argument of 0 yields None with ramp type 0.
            OrcheTestDict.GetProcRampType(0, 2, out type, out rampType);
            Assert.Equal(ProcedureType.None, type);
            Assert.Equal(0, rampType);
        }
    }
}
