// Stand-in for Orchestrator, which can't be had here. It does the one command the import runs:
//   Orchestrator export <run file> <temp file>
// It reads a run file in a plain text form and writes the temp file that ParseOrcheImport reads.
// Run file: keyword lines (workflow, subtype, ppz, params, operator, notes, geomnotes, names,
// codes; any order, any missing), then one line per point with one value per code ("nan" for no
// value).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Orchestrator
{
    internal static class Program
    {
        private const float noValue = 1e38F;   // Orchestrator's no-value mark

        private static int Main(string[] args)
        {
            if (args.Length != 3 || args[0] != "export")
            {
                Console.Error.WriteLine("Unknown command: " + string.Join(" ", args));
                return 1;
            }
            try
            {
                Export(args[1], args[2]);
                return 0;
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is UnauthorizedAccessException || ex is OverflowException)
            {
                Console.Error.WriteLine("Cannot read run file " + args[1] + ": " + ex.Message);
                return 1;
            }
        }

        private static void Export(string runFile, string tempFile)
        {
            Dictionary<string, string> keywords = new Dictionary<string, string>();
            List<float[]> points = new List<float[]>();
            string[] keywordNames = { "workflow", "subtype", "ppz", "params", "operator", "notes", "geomnotes", "names", "codes" };
            foreach (string line in File.ReadAllLines(runFile))
            {
                string trimmed = line.Trim();
                if (trimmed.Length == 0)
                    continue;
                string[] parts = trimmed.Split(new[] { ' ', '\t' }, 2);
                if (keywordNames.Contains(parts[0]))
                    keywords[parts[0]] = parts.Length > 1 ? parts[1].Trim() : "";
                else
                    points.Add(Numbers(trimmed).Select(ParseValue).ToArray());
            }

            int[] codes = Numbers(Keyword(keywords, "codes")).Select(n => int.Parse(n, CultureInfo.InvariantCulture)).ToArray();
            float[] parameters = Numbers(Keyword(keywords, "params")).Select(ParseValue).ToArray();
            foreach (float[] point in points)
            {
                if (point.Length != codes.Length)
                    throw new FormatException(string.Format("a point has {0} values for {1} codes", point.Length, codes.Length));
            }

            int[] head = new int[10];
            head[3] = points.Count;
            head[4] = codes.Length;
            head[5] = Integer(keywords, "workflow");
            head[6] = Integer(keywords, "subtype");
            head[7] = Integer(keywords, "ppz");

            using (BinaryWriter writer = new BinaryWriter(File.Create(tempFile), Encoding.Unicode))
            {
                foreach (int value in head)
                    writer.Write(value);
                for (int i = 0; i < 100; i++)
                    writer.Write(i < parameters.Length ? parameters[i] : 0F);
                foreach (string name in new[] { "operator", "notes", "geomnotes", "names" })
                {
                    string text = Keyword(keywords, name);
                    writer.Write(text.Length);
                    writer.Write(text.ToCharArray());
                }
                foreach (int code in codes)
                    writer.Write(code);
                for (int column = 0; column < codes.Length; column++)
                {
                    foreach (float[] point in points)
                        writer.Write(point[column]);
                }
            }
        }

        private static string Keyword(Dictionary<string, string> keywords, string name)
        {
            string value;
            return keywords.TryGetValue(name, out value) ? value : "";
        }

        private static int Integer(Dictionary<string, string> keywords, string name)
        {
            string value = Keyword(keywords, name);
            return value.Length == 0 ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
        }

        private static string[] Numbers(string text)
        {
            return text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static float ParseValue(string text)
        {
            return text == "nan" ? noValue : float.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
