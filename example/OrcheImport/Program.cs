/*
 * Loads a run file named on the command line, prints it and, given a second path, round-trips it
 * through the binary format. Main builds an instrument, prints what its procedure factory offers,
 * then loads the run file through a results file loader. It waits while OrcheProxy is active and
 * accepts the import only if the last reported progress is 100. With a second argument it writes
 * the results with FastWrite and peeks the first short of that file to get a results file from the
 * factory. It then rewinds and reads the file back with FastRead. Print dumps the sample, the
 * geometry and each zone as a tab-separated table, using VariableName for the column headers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.RheologyGeneral.Geometries;
using CalroVex.CommonComponents.Variables;
using CalroVex.Instruments;
using CalroVex.Utils;

namespace OrcheImport
{
    /// <summary>
    /// Does the program's part for the Orchestrator module: creates the instrument, imports a run
    /// through Orchestrator and, given a results file, writes it in the native format and opens it
    /// again.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: OrcheImport.exe <run file> [<results file>]");
                return 1;
            }
            // Passing true sends trace output to standard error, so errors reported through Trace
            // during the import show on the console next to the usage and failure messages.
            Trace.Listeners.Add(new ConsoleTraceListener(true));

            IInstrument instrument = new InstrumentFactory().CreateInstrument(default(INST_ACCESS));
            Console.WriteLine("Instrument: {0}, {1}, can run: {2}", instrument.InstrumentType, instrument.Name, instrument.CanRun);
            IProcedureFactory procedureFactory = ((IInstrumentProcedure)instrument).ProcedureFactory;
            Procedure procedure = procedureFactory.CreateProcedure();
            Console.WriteLine("New procedure: {0}, {1} steps", procedure.InstrumentType, procedure.Steps.Count);
            Procedure defaultStep = procedureFactory.CreateDefaultStep();
            // Each line shows the default step's own type name with the procedure type and ramp
            // type of one of its child steps, so a default step with no children prints nothing.
            foreach (Procedure step in defaultStep.Steps)
                Console.WriteLine("Default step: {0} holding {1}, ramp type {2}", defaultStep.GetType().Name, step.ProcedureType, step.RampType);
            foreach (ProcedureType type in procedureFactory.GetPermittedProcedureTypes())
                Console.WriteLine("Permitted: {0}, sub types {1}", type, string.Join(", ", procedureFactory.GetPermittedSubTypes(type)));

            IResultsFileLoader loader = new ResultsFileLoaderFactory().CreateResultsFileLoader();
            int progress = 0;
            // The handler keeps only the latest reported value, so progress ends as whatever the
            // loader reported last, or 0 if it never reported.
            loader.LoadProgressChanged += (sender, e) => progress = e.Value;
            ResultsFile results = loader.LoadResultsFile(args[0], null);
            // The import can continue after LoadResultsFile returns while OrcheProxy is active, so
            // Main polls every 50 ms until it is idle before checking progress.
            while (OrcheProxy.Instance.IsActive)
                Thread.Sleep(50);
            // Any final value other than exactly 100 counts as failure: a loader that stops at 60,
            // or never reports, makes Main exit with code 1.
            if (progress != 100)
            {
                Console.Error.WriteLine("Import failed: " + args[0]);
                return 1;
            }
            Console.WriteLine("Imported " + args[0]);
            Print(results);

            if (args.Length > 1)
            {
                // The using block closes the file before it is reopened for reading below, so the
                // whole FastWrite output is on disk.
                using (BinaryWriter writer = new BinaryWriter(File.Create(args[1])))
                    results.FastWrite(writer, null);
                using (BinaryReader reader = new BinaryReader(File.OpenRead(args[1])))
                {
                    bool requiresInstrument;
                    InstrumentType instrumentType;
                    // The first short of the stream is used only to choose the results file type;
                    // a null result means the factory knows no type for that id.
                    ResultsFile reopened = new ResultsFileFactory().CreateResultsFile(reader.ReadInt16(), out requiresInstrument, out instrumentType);
                    // Rewinding puts the peeked short back in front of FastRead, which reads the
                    // stream from its first byte.
                    reader.BaseStream.Position = 0;
                    if (reopened == null || !reopened.FastRead(reader, null, null))
                    {
                        Console.Error.WriteLine("Not an Orchestrator results file: " + args[1]);
                        return 1;
                    }
                    Console.WriteLine("Reopened " + args[1]);
                    Print(reopened);
                }
            }
            return 0;
        }

        private static void Print(ResultsFile results)
        {
            Console.WriteLine("Operator: " + results.Sample.Operator);
            Console.WriteLine("Notes: " + results.Sample.Notes);
            // The cast throws InvalidCastException if the file's geometry is not a
            // RheologyGeometry.
            RheologyGeometry geometry = (RheologyGeometry)results.Geometry;
            Console.WriteLine("Geometry: {0}, notes: {1}", geometry.GetType().Name, geometry.Notes);
            foreach (KeyValuePair<string, double> dimension in geometry.Dimensions)
                Console.WriteLine("  {0} = {1}", dimension.Key, dimension.Value);
            for (int z = 0; z < results.Count; z++)
            {
                ResultsZone zone = results[z];
                Console.WriteLine("Zone {0}: {1}, ramp type {2}", zone.Name, zone.ProcedureType, zone.RampType);
                List<Guid> variables = zone.Matrix.GetVariables();
                Console.WriteLine(string.Join("\t", variables.Select(VariableName)));
                for (int i = 0; i < zone.Matrix.PointCount; i++)
                    Console.WriteLine(string.Join("\t", Enumerable.Range(0, variables.Count).Select(v => zone.Matrix.GetDouble(v, i))));
            }
        }

        private static string VariableName(Guid variable)
        {
            // GetFields scans the public fields of VariableConstants, and the first field whose
            // value equals the Guid gives the name; with no match the Guid's string form is used
            // instead.
            FieldInfo field = typeof(VariableConstants).GetFields().FirstOrDefault(f => variable.Equals(f.GetValue(null)));
            return field != null ? field.Name : variable.ToString();
        }
    }
}
