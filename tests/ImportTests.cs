/*
 * Runs the whole import through the Orchestrator program at standIn. Each test writes a plain-text
 * run file, loads it, waits for OrcheProxy.Instance to go inactive and checks the ResultsFile;
 * failures are checked in the captured trace text. xUnit builds a new instance per test, so every
 * test gets a fresh listener and the path set again. The environment variable is process-wide,
 * which is why the failure test can clear it and restore it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.Variables;
using CalroVex.Instruments;
using Xunit;

namespace CalroVex.Tests
{
    /// <summary>
    /// Imports through the loader factory, with Orchestrator's stand-in built beside the tests.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Resolved from the test binaries' folder, so the export program must be copied there.
        /// </summary>
        private static readonly string standIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Orchestrator.exe");
        private readonly TextListener trace = new TextListener();
        private readonly IResultsFileLoader loader = new ResultsFileLoaderFactory().CreateResultsFileLoader();

        public ImportTests()
        {
            Trace.Listeners.Add(trace);
            Environment.SetEnvironmentVariable("ORCHESTRATOR_PATH", standIn);
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(trace);
            Environment.SetEnvironmentVariable("ORCHESTRATOR_PATH", null);
        }

        private sealed class TextListener : TraceListener
        {
            private readonly StringBuilder text = new StringBuilder();

            public override void Write(string message) { lock (text) text.Append(message); }
            public override void WriteLine(string message) { lock (text) text.AppendLine(message); }
            public override string ToString() { lock (text) return text.ToString(); }
        }

        private static string RunFile(params string[] lines)
        {
            string runFile = Path.GetTempFileName();
            File.WriteAllLines(runFile, lines);
            return runFile;
        }

        private ResultsFile Import(string runFile)
        {
            ResultsFile results = loader.LoadResultsFile(runFile, null);
            // Fails the test if the proxy is still active after 30 s, so results are only checked
            // once its command has finished.
            Assert.True(SpinWait.SpinUntil(() => !OrcheProxy.Instance.IsActive, 30000));
            return results;
        }

        [Fact]
        public void ImportsARunThroughOrchestrator()
        {
            // Starts at -1 so the check proves the event fired and that its last value was 100.
            int progress = -1;
            loader.LoadProgressChanged += (sender, e) => progress = e.Value;
            // Codes 13, 27, 9999 and 12 give columns Temperature, Gap and AngularFrequency in that
            // order. 9999 gets no column, and the second 27 is dropped, since its values of 9
            // never appear. "nan" is exported as 1e38 and comes back as NaN.
            ResultsFile results = Import(RunFile(
                "workflow 1", "subtype 2", "params 25 1",
                "operator J. Doe", "notes Frequency sweep", "geomnotes 50 mm plate",
                "codes 13 27 9999 12 27",
                "25 2.5 7 1 9",
                "26 nan 7 10 9"));

            Assert.Equal(100, progress);
            Assert.Equal("J. Doe", results.Sample.Operator);
            Assert.Equal("Frequency sweep", results.Sample.Notes);
            OrcheParallelPlate plate = Assert.IsType<OrcheParallelPlate>(results.Geometry);
            Assert.Equal("50 mm plate", plate.Notes);
            Assert.Equal(0.05, plate.Diameter, 9);
            Assert.Equal(0.001, plate.Gap, 9);

            Assert.Equal(1, results.Count);
            ResultsZone zone = results[0];
            Assert.Equal("Oscillatory - 1", zone.Name);
            Assert.Equal(ProcedureType.Oscillatory, zone.ProcedureType);
            Assert.Equal(1, zone.RampType);
            ResultsMatrix matrix = zone.Matrix;
            Assert.Equal(new[] { VariableConstants.Temperature, VariableConstants.Gap, VariableConstants.AngularFrequency }, matrix.GetVariables());
            Assert.Equal(2, matrix.PointCount);
            // GetDouble takes the variable index, then the point index, so (0, 1) is Temperature
            // at the second point, 26.
            Assert.Equal(26, matrix.GetDouble(0, 1));
            // The run's 2.5 under code 27 is scaled by 1/1000; nine decimals allow for its trip
            // through a float.
            Assert.Equal(0.0025, matrix.GetDouble(1, 0), 9);
            Assert.True(double.IsNaN(matrix.GetDouble(1, 1)));
            Assert.Equal(10, matrix.GetDouble(2, 1));
        }

        [Fact]
        public void SplitsARunIntoZonesOfPpzPointsWithZoneTime()
        {
            // Five points with ppz 2 become zones of 2, 2 and 1 points, whose first temperatures
            // are 20, 22 and 24.
            ResultsFile results = Import(RunFile(
                "workflow 2", "ppz 2", "codes 11 13",
                "10 20", "20 21", "30 22", "40 23", "50 24"));

            Assert.Equal(3, results.Count);
            for (int z = 0; z < 3; z++)
            {
                ResultsMatrix matrix = results[z].Matrix;
                Assert.Equal("Transient - " + (z + 1), results[z].Name);
                Assert.Equal(z < 2 ? 2 : 1, matrix.PointCount);
                Assert.Equal(20 + 2 * z, matrix.GetDouble(matrix.GetVariableIndex(VariableConstants.Temperature), 0));
                int zoneTime = matrix.GetVariableIndex(VariableConstants.ZoneTimeSeconds);
                // Zone time restarts at 0 in each zone and is 10 at the second point, the step
                // between code 11 values.
                Assert.Equal(0, matrix.GetDouble(zoneTime, 0));
                if (matrix.PointCount > 1)
                    Assert.Equal(10, matrix.GetDouble(zoneTime, 1));
            }
        }

        [Fact]
        public void ImportsARunWithNoPoints()
        {
            // With no point lines the import still makes a zone, and its matrix still has the zone
            // time column.
            ResultsFile results = Import(RunFile("workflow 1", "codes 11 13"));

            Assert.Equal(0, results[0].Matrix.PointCount);
            Assert.True(results[0].Matrix.ContainsVariable(VariableConstants.ZoneTimeSeconds));
        }

        [Fact]
        public void FailuresAreReportedAndLeaveNoCommandActive()
        {
            string runFile = RunFile("workflow 1", "codes 13", "25");

            Environment.SetEnvironmentVariable("ORCHESTRATOR_PATH", null);
            ResultsFile results = loader.LoadResultsFile(runFile, null);
            Assert.False(OrcheProxy.Instance.LoadFile(runFile, results));
            Assert.Contains("Orchestrator is not registered", trace.ToString());
            Assert.False(OrcheProxy.Instance.IsActive);

            string tempFile = Path.GetTempFileName();
            using (BinaryWriter writer = new BinaryWriter(File.Create(tempFile)))
            {
                for (int i = 0; i < 10; i++)
                    writer.Write(i == 3 ? -1 : 0);
            }
            Assert.False(OrcheProxy.Instance.ParseOrcheTempFile(tempFile));
            Assert.Contains("Invalid point or parameter count", trace.ToString());
            Assert.False(File.Exists(tempFile));

            Environment.SetEnvironmentVariable("ORCHESTRATOR_PATH", standIn);
            // The export program cannot read this path, writes to stderr and exits with 1; the
            // proxy then logs the command with the path in quotes.
            Import(runFile + ".missing");
            Assert.Contains("Orchestrator command failed - command = export \"" + runFile + ".missing\"", trace.ToString());
            Assert.False(OrcheProxy.Instance.IsActive);
        }
    }
}
