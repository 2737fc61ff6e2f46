/*
 * Enums naming instrument kinds, procedure kinds and run states, plus event args that carry a run
 * state change as its old and new values.
 */
using System;

namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    public enum InstrumentType
    {
        None,
        ORCHE,
        Orchestrator
    }

    /// <summary>
    /// Procedure and ResultsFile store these values as ints, so reordering the members changes how
    /// files that are already written are read.
    /// </summary>
    public enum ProcedureType
    {
        None,
        Oscillatory,
        Transient,
        TemperatureJump,
        RheologyLoReynolds
    }

    public enum RunState
    {
        Idle
    }

    public class RunStateEventArgs : EventArgs
    {
        public RunStateEventArgs(RunState oldState, RunState newState)
        {
            OldState = oldState;
            NewState = newState;
        }

        public RunState OldState { get; private set; }
        public RunState NewState { get; private set; }
    }
}
