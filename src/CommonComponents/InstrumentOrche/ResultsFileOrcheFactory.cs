/*
 * Loads Orchestrator results files and raises load-progress events, while saving is refused.
 * LoadResultsFile reports 0 and then passes itself to the new ResultsFileOrche, which calls
 * UpdateProgress back as its import advances.
 */
using System;
using System.Diagnostics;
using System.Threading;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.CommonComponents.General;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Utils;

namespace CalroVex.CommonComponents.InstrumentOrche
{
    public class ResultsFileOrcheFactory : IResultsFileLoader, IResultsFileSaver
    {
        public ResultsFile LoadResultsFile(string filename, IFastSerializationLog log)
        {
            UpdateProgress(0);
            return new ResultsFileOrche(filename, this);
        }

        public event EventHandler<ProgressChangeEventArgs> LoadProgressChanged;

        public bool SaveResultsFile(IResultsDoc document, string filename, IFastSerializationLog log)
        {
            // Throws on every call, so no saver built on this type can write a file.
            throw new NotSupportedException("Saving Orchestrator results files is not supported");
        }

        public void UpdateProgress(int percentLoad)
        {
            Trace.WriteLine("UpdateProgress: " + percentLoad.ToString() + " Thread: " + Thread.CurrentThread.ManagedThreadId.ToString());

            // Progress is given on a fixed 0-100 scale. With no subscriber, only the trace line is
            // written.
            if (LoadProgressChanged != null)
                LoadProgressChanged(this, new ProgressChangeEventArgs(0, 100, percentLoad));
        }
    }
}
