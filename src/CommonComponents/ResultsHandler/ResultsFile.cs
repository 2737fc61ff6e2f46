/*
 * An abstract results file holds a sample, a geometry, a procedure and an ordered list of zones,
 * each with its own matrix. FastWrite writes the procedure, geometry and options records, each
 * after its object type id, followed by the sample and every zone. FastRead reads each id and
 * hands it with the stream to the subclass hook for that record. It then reads the sample and
 * rebuilds the zones itself. The two methods must keep the same field order, because the stream
 * has no markers between fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.ResultsHandler.InstrumentSpecific;

namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>
    /// A results file: sample, geometry, procedure and zones of results. Writers and readers of
    /// its content take the lock Key.
    /// </summary>
    public abstract class ResultsFile : IVeryFastSerializable
    {
        // Object type ids written before the procedure, geometry and options records
        private const short procedureObjectTypeId = 1;
        private const short geometryObjectTypeId = 2;
        private const short optionsObjectTypeId = 3;

        /// <summary>
        /// The lock object is created with the file and never replaced, so everyone locking through
        /// Key uses the same monitor.
        /// </summary>
        private readonly object key = new object();
        private readonly List<ResultsZone> zones = new List<ResultsZone>();

        /// <summary>
        /// Every results file starts with its instrument's default procedure.
        /// </summary>
        protected ResultsFile()
        {
            // This virtual call runs the subclass override before the subclass constructor body,
            // so the override must not rely on fields that the subclass constructor sets.
            CreateDefaultProcedure();
        }

        public object Key
        {
            get { return key; }
        }

        public InstrumentType InstrumentType { get; set; }
        public Sample Sample { get; set; }
        public IGeometry Geometry { get; set; }
        public Procedure Procedure { get; set; }

        public int Count
        {
            get { return zones.Count; }
        }

        public ResultsZone this[int index]
        {
            get { return zones[index]; }
        }

        /// <summary>
        /// The new zone goes at the end, so its index is Count - 1, and it is returned with an
        /// empty matrix for the caller to fill.
        /// </summary>
        public ResultsZone AddZone(ProcedureType procedureType, bool option1, bool option2)
        {
            ResultsZone zone = new ResultsZone(procedureType);
            zones.Add(zone);
            return zone;
        }

        public abstract void CreateDefaultProcedure();

        public abstract InstrumentRange InstrumentRange { get; }

        protected abstract IGeometry LoadGeometry(short objectTypeId, BinaryReader reader, IFastSerializationLog log, object o);

        protected abstract void LoadProcedure(short objectTypeId, BinaryReader reader, IFastSerializationLog log, object o);

        protected abstract void LoadOptions(short objectTypeId, BinaryReader reader, IFastSerializationLog log, object o);

        public virtual void FastWrite(BinaryWriter writer, object o)
        {
            // Each id comes just before its record; FastRead passes it to LoadProcedure,
            // LoadGeometry and LoadOptions.
            writer.Write(procedureObjectTypeId);
            Procedure.FastWrite(writer, o);
            writer.Write(geometryObjectTypeId);
            ((IVeryFastSerializable)Geometry).FastWrite(writer, o);
            // an empty options record: version, flags, byte count, no bytes, end mark
            writer.Write(optionsObjectTypeId);
            // With its id, the options record takes 2 + 2 + 1 + 4 + 2 = 11 bytes.
            writer.Write((short)0);
            writer.Write((byte)0);
            writer.Write(0);
            writer.Write((short)0);
            writer.Write(Sample.Operator);
            writer.Write(Sample.Notes);
            // For each zone the stream holds its procedure type, ramp type, name, variable count
            // and point count, then for each variable a 16-byte Guid followed by all its doubles;
            // 2 variables of 3 points add 2 × (16 + 24) = 80 bytes after the zone header.
            writer.Write(zones.Count);
            foreach (ResultsZone zone in zones)
            {
                writer.Write((int)zone.ProcedureType);
                writer.Write(zone.RampType);
                // The name must be set before writing, because BinaryWriter.Write(string) throws
                // on null and a new zone's name starts null.
                writer.Write(zone.Name);
                List<Guid> variables = zone.Matrix.GetVariables();
                writer.Write(variables.Count);
                writer.Write(zone.Matrix.PointCount);
                for (int v = 0; v < variables.Count; v++)
                {
                    // Guid.ToByteArray always gives 16 bytes, which is what FastRead reads back
                    // with ReadBytes(16).
                    writer.Write(variables[v].ToByteArray());
                    for (int i = 0; i < zone.Matrix.PointCount; i++)
                        writer.Write(zone.Matrix.GetDouble(v, i));
                }
            }
        }

        public virtual bool FastRead(BinaryReader reader, IFastSerializationLog log, object o)
        {
            // The fields are read in exactly the order FastWrite wrote them, and each hook
            // receives the id read just before it.
            LoadProcedure(reader.ReadInt16(), reader, log, o);
            Geometry = LoadGeometry(reader.ReadInt16(), reader, log, o);
            LoadOptions(reader.ReadInt16(), reader, log, o);
            Sample = new Sample();
            Sample.Operator = reader.ReadString();
            Sample.Notes = reader.ReadString();
            // Clearing first keeps zones from piling up when a file that already has zones is read
            // into.
            zones.Clear();
            int zoneCount = reader.ReadInt32();
            for (int z = 0; z < zoneCount; z++)
            {
                ResultsZone zone = AddZone((ProcedureType)reader.ReadInt32(), false, false);
                zone.RampType = reader.ReadInt32();
                zone.Name = reader.ReadString();
                int variableCount = reader.ReadInt32();
                int pointCount = reader.ReadInt32();
                // One buffer serves every variable of the zone, because SetValues copies the
                // values into the matrix column one by one.
                double[] values = new double[pointCount];
                // PointCount is set before any variable is added, so AddVariable creates each
                // column pointCount NaNs long and SetValues can overwrite indices 0 to pointCount
                // - 1. Set afterwards, the columns would start empty and SetValues would throw.
                zone.Matrix.PointCount = pointCount;
                for (int v = 0; v < variableCount; v++)
                {
                    zone.Matrix.AddVariable(new Guid(reader.ReadBytes(16)));
                    for (int i = 0; i < pointCount; i++)
                        values[i] = reader.ReadDouble();
                    zone.Matrix.SetValues(v, 0, pointCount, values, FromExperiment.True);
                }
            }
            return true;
        }
    }
}
