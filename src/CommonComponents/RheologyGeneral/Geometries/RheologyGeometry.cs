/*
 * Keeps every geometry's measurements in one name-keyed dictionary that subclass properties reach
 * through GetDimension and SetDimension, using their own property names as keys. Because values
 * live there and not in subclass fields, CopyFrom and FastWrite/FastRead carry any subclass's
 * dimensions without knowing them. FastRead must take fields in exactly the order FastWrite writes
 * them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;

namespace CalroVex.CommonComponents.RheologyGeneral.Geometries
{
    /// <summary>
    /// Base of the rheology geometries: notes and named dimensions in metres (angles in seconds
    /// of arc), kept through CopyFrom and the native format.
    /// </summary>
    public abstract class RheologyGeometry : IGeometry, IVeryFastSerializable
    {
        private readonly Dictionary<string, double> dimensions = new Dictionary<string, double>();

        public string Notes { get; set; } = "";

        public ReadOnlyDictionary<string, double> Dimensions
        {
            // Wraps the live dictionary instead of copying it, so a kept view shows later changes
            // but cannot make them.
            get { return new ReadOnlyDictionary<string, double>(dimensions); }
        }

        public abstract string XAMLFileNameGeometry { get; }

        public abstract string XAMLFileNameExperiment { get; }

        /// <summary>
        /// Example: 0.1 rad × 180 / π × 3600 ≈ 20626.48 seconds of arc.
        /// </summary>
        public static double RadiansToSeconds(double radians)
        {
            return radians * 180.0 / Math.PI * 3600.0;
        }

        /// <summary>
        /// A dimension not set is 0.
        /// </summary>
        protected double GetDimension(string name)
        {
            double value;
            dimensions.TryGetValue(name, out value);
            return value;
        }

        protected void SetDimension(string name, double value)
        {
            // Adds or overwrites. Because the key is the property name, renaming a property
            // strands values stored or read under the old name.
            dimensions[name] = value;
        }

        protected abstract IGeometryPage GetConstantsPage();

        public abstract object Clone();

        public void CopyFrom(RheologyGeometry source)
        {
            Notes = source.Notes;
            // Cleared first so dimensions the source lacks do not linger from this geometry's
            // earlier state.
            dimensions.Clear();
            foreach (KeyValuePair<string, double> dimension in source.dimensions)
                dimensions.Add(dimension.Key, dimension.Value);
        }

        public void FastWrite(BinaryWriter writer, object o)
        {
            writer.Write(Notes);
            writer.Write(dimensions.Count);
            foreach (KeyValuePair<string, double> dimension in dimensions)
            {
                writer.Write(dimension.Key);
                writer.Write(dimension.Value);
            }
        }

        public bool FastRead(BinaryReader reader, IFastSerializationLog log, object o)
        {
            Notes = reader.ReadString();
            dimensions.Clear();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
                dimensions[reader.ReadString()] = reader.ReadDouble();
            return true;
        }
    }
}
