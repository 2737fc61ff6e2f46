/*
 * A procedure is a tree: each node holds an instrument type, a procedure type, a ramp type, a
 * summary and child steps. FastWrite writes a node's fields, then its step count, then each step
 * recursively in pre-order. FastRead reads the same layout back in the same order, rebuilding the
 * children.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using CalroVex.CommonComponents.General.FastSerialization;

namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    /// <summary>
    /// A procedure: a container or a step, each with its own steps.
    /// </summary>
    public class Procedure : IVeryFastSerializable
    {
        private readonly List<Procedure> steps = new List<Procedure>();

        public InstrumentType InstrumentType { get; set; }
        public ProcedureType ProcedureType { get; set; }
        public int RampType { get; set; }
        /// <summary>
        /// Defaults to an empty string because BinaryWriter.Write(string) throws on null, so a new
        /// procedure can be written without setting a summary.
        /// </summary>
        public string Summary { get; set; } = "";

        public ReadOnlyCollection<Procedure> Steps
        {
            // The read-only wrapper keeps callers from editing the list directly; AddStep is the
            // only way to add a step.
            get { return steps.AsReadOnly(); }
        }

        public void AddStep(Procedure step)
        {
            steps.Add(step);
        }

        public void FastWrite(BinaryWriter writer, object o)
        {
            writer.Write((int)InstrumentType);
            writer.Write((int)ProcedureType);
            writer.Write(RampType);
            writer.Write(Summary);
            // The count goes before the children so FastRead knows how many to read: a node with 2
            // leaf steps writes its fields, 2, then for each step its fields followed by 0.
            writer.Write(steps.Count);
            foreach (Procedure step in steps)
                step.FastWrite(writer, o);
        }

        public bool FastRead(BinaryReader reader, IFastSerializationLog log, object o)
        {
            InstrumentType = (InstrumentType)reader.ReadInt32();
            ProcedureType = (ProcedureType)reader.ReadInt32();
            RampType = reader.ReadInt32();
            Summary = reader.ReadString();
            // Clearing first makes reading into an existing procedure replace its steps instead of
            // appending to them.
            steps.Clear();
            int stepCount = reader.ReadInt32();
            for (int i = 0; i < stepCount; i++)
            {
                Procedure step = new Procedure();
                step.FastRead(reader, log, o);
                steps.Add(step);
            }
            return true;
        }
    }
}
