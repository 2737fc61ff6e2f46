using System;
using System.Diagnostics;
using System.IO;
using CalroVex.CommonComponents.InstrumentOrche.Properties;
using CalroVex.CommonComponents.ResultsHandler;

namespace CalroVex.CommonComponents.InstrumentOrche
{
    /// <summary>
    /// Runs Orchestrator, named by the environment variable ORCHESTRATOR_PATH, to export a run as
    /// a temp file, and reads that file into the results file once Orchestrator has exited.
    /// </summary>
    public class OrcheProxy : IOrcheProxy
    {
        private static readonly OrcheProxy instance = new OrcheProxy();

        private volatile bool isActive;
        private ResultsFileOrche resultsFile;
        private string tempFile;

        private OrcheProxy()
        {
        }

        public static OrcheProxy Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// True from the start of a command until its result is taken in or its failure reported.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
        }

        public bool DoCmd(string cmdStr)
        {
            string orchestratorPath = Environment.GetEnvironmentVariable("ORCHESTRATOR_PATH");
            if (string.IsNullOrEmpty(orchestratorPath) || !File.Exists(orchestratorPath))
            {
                Trace.TraceError(Resources.OrcheProxyNoReg);
                return false;
            }

            Process process = new Process();
            process.StartInfo = new ProcessStartInfo(orchestratorPath, cmdStr);
            process.StartInfo.UseShellExecute = false;
            process.EnableRaisingEvents = true;
            process.Exited += OnCmdExited;
            isActive = true;
            try
            {
                process.Start();
            }
            catch (Exception ex)
            {
                Trace.TraceError(Resources.OrcheProxySpawnException + ex.HResult);
                isActive = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns once Orchestrator is started; the file is read into rf when it exits.
        /// </summary>
        public bool LoadFile(string fileName, ResultsFile rf)
        {
            resultsFile = (ResultsFileOrche)rf;
            tempFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            return DoCmd(string.Format("export \"{0}\" \"{1}\"", fileName, tempFile));
        }

        private void OnCmdExited(object sender, EventArgs e)
        {
            Process process = (Process)sender;
            if (process.ExitCode != 0)
                Trace.TraceError(Resources.OrcheProxyCmdFailed + process.StartInfo.Arguments);
            else if (!File.Exists(tempFile))
                Trace.TraceError(Resources.OrcheProxyNoFile);
            else
                ParseOrcheTempFile(tempFile);
            process.Dispose();
            isActive = false;
        }

        /// <summary>
        /// Reads the temp file into the results file, splits its zones, adds step time and deletes
        /// the file. A file the parser rejects is reported and gives false.
        /// </summary>
        public bool ParseOrcheTempFile(string tmpFile)
        {
            try
            {
                resultsFile.ParseOrcheImport(tmpFile);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                return false;
            }
            finally
            {
                File.Delete(tmpFile);
            }
            resultsFile.SplitZones();
            resultsFile.AddStepTime();
            return true;
        }
    }
}
