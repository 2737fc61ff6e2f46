using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;

namespace CalroVex.CommonComponents.InstrumentOrche
{
    /// <summary>
    /// Static lookup from Orchestrator's workflow id and sub type to the procedure type and ramp
    /// type of the imported zone. The rows are scanned in order and the first match wins.
    /// </summary>
    public class OrcheTestDict
    {
        /// <summary>
        /// One row: workflow id, sub type (0 matches every sub type), procedure type, ramp type.
        /// </summary>
        internal struct orcheTestXRef
        {
            public int WorkflowId;
            public int SubType;
            public ProcedureType ProcType;
            public int RampType;

            public orcheTestXRef(int workflowId, int subType, ProcedureType procType, int rampType)
            {
                WorkflowId = workflowId;
                SubType = subType;
                ProcType = procType;
                RampType = rampType;
            }
        }

        private static readonly orcheTestXRef[] orcheTest =
        {
            new orcheTestXRef(1, 0, ProcedureType.Oscillatory, 1),
            new orcheTestXRef(2, 0, ProcedureType.Transient, 1)
        };

        /// <summary>
        /// Files written before v2 carry workflow 0, which gives ProcedureType.None and ramp type 0.
        /// </summary>
        public static void GetProcRampType(int workflowId, int subType, out ProcedureType procType, out int rampType)
        {
            foreach (orcheTestXRef x in orcheTest)
            {
                if (x.WorkflowId == workflowId && (x.SubType == 0 || x.SubType == subType))
                {
                    procType = x.ProcType;
                    rampType = x.RampType;
                    return;
                }
            }

            procType = ProcedureType.None;
            rampType = 0;
        }
    }
}
