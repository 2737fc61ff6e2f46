/*
 * Checks the native format. A ResultsFileOrche written with FastWrite is opened by reading the
 * leading Int16 type id, taking the matching ResultsFile from the factory and reading the whole
 * stream into it. A type id the factory does not own is refused both by the factory and by
 * FastRead.
 */
using System;
using System.IO;
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.Variables;
using CalroVex.Instruments;
using Xunit;

namespace CalroVex.Tests
{
    public class NativeFormatTests
    {
        private static ResultsFile Open(byte[] data)
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
            {
                ResultsFile results = new ResultsFileFactory().CreateResultsFile(reader.ReadInt16(), out bool requiresInstrument, out InstrumentType instrumentType);
                // Rewound because FastRead reads the type id itself, as the refusal test shows
                // with a stream holding only that Int16.
                reader.BaseStream.Position = 0;
                Assert.True(results.FastRead(reader, null, null));
                return results;
            }
        }

        [Fact]
        public void WrittenFileOpensAgainWithItsContent()
        {
            ResultsFile written = new ResultsFileOrche();
            written.Sample = new Sample();
            written.Sample.Operator = "J. Doe";
            written.Sample.Notes = "Frequency sweep";
            // This is the same plate the importer builds from parameters 25 and 1; its Notes and
            // dimensions must survive the round trip.
            written.Geometry = OrcheGeometryFactory.BuildOrcheGeom(2, new float[] { 25, 1 });
            written.Geometry.Notes = "50 mm plate";
            for (int z = 0; z < 2; z++)
            {
                // Zones are read back in the order they were added, so results[z] is the z-th
                // written zone.
                ResultsZone zone = written.AddZone(ProcedureType.Transient, false, false);
                zone.RampType = 1;
                zone.Name = "Transient - " + (z + 1);
                zone.Matrix.AddVariable(VariableConstants.Temperature);
                zone.Matrix.AddVariable(VariableConstants.Gap);
                zone.Matrix.PointCount = 2;
                // SetValues fills Temperature at points 0 and 1; SetValue gives Gap only point 0,
                // leaving point 1 unset.
                zone.Matrix.SetValues(0, 0, 2, new double[] { 25 + z, 26 }, FromExperiment.True);
                zone.Matrix.SetValue(1, 0, 0.001, FromExperiment.True);
            }
            MemoryStream stream = new MemoryStream();
            written.FastWrite(new BinaryWriter(stream), null);

            ResultsFile results = Open(stream.ToArray());

            // No procedure was assigned before writing, yet the read file holds an OrcheProc.
            Assert.IsType<OrcheProc>(results.Procedure);
            OrcheParallelPlate plate = Assert.IsType<OrcheParallelPlate>(results.Geometry);
            Assert.Equal("50 mm plate", plate.Notes);
            Assert.Equal(0.05, plate.Diameter, 9);
            Assert.Equal(0.001, plate.Gap, 9);
            Assert.Equal("J. Doe", results.Sample.Operator);
            Assert.Equal("Frequency sweep", results.Sample.Notes);
            Assert.Equal(2, results.Count);
            for (int z = 0; z < 2; z++)
            {
                Assert.Equal("Transient - " + (z + 1), results[z].Name);
                Assert.Equal(ProcedureType.Transient, results[z].ProcedureType);
                Assert.Equal(1, results[z].RampType);
                ResultsMatrix matrix = results[z].Matrix;
                Assert.Equal(new[] { VariableConstants.Temperature, VariableConstants.Gap }, matrix.GetVariables());
                Assert.Equal(2, matrix.PointCount);
                Assert.Equal(25 + z, matrix.GetDouble(0, 0));
                Assert.Equal(26, matrix.GetDouble(0, 1));
                Assert.Equal(0.001, matrix.GetDouble(1, 0));
                // The unset Gap point reads back as NaN.
                Assert.True(double.IsNaN(matrix.GetDouble(1, 1)));
            }
        }

        [Fact]
        public void ForeignObjectTypeIdIsRefused()
        {
            // CreateResultsFile returns null for this id, and FastRead given only that Int16
            // returns false instead of reading on.
            Assert.Null(new ResultsFileFactory().CreateResultsFile(11393, out bool requiresInstrument, out InstrumentType instrumentType));

            BinaryReader reader = new BinaryReader(new MemoryStream(BitConverter.GetBytes((short)11393)));
            Assert.False(new ResultsFileOrche().FastRead(reader, null, null));
        }
    }
}
