using System;
using System.Threading;
using CalroVex.CommonComponents.ResultsHandler;

namespace CalroVex.CommonComponents.General
{
    /// <summary>
    /// Holds the lock of a results file (its Key) or of any other object until disposed, so that
    /// a reader taking the same lock never sees a half-made change.
    /// </summary>
    public sealed class Transaction : IDisposable
    {
        private readonly object key;

        private Transaction(object key)
        {
            this.key = key;
            Monitor.Enter(key);
        }

        public static Transaction On(object target)
        {
            ResultsFile resultsFile = target as ResultsFile;
            return new Transaction(resultsFile != null ? resultsFile.Key : target);
        }

        public void Dispose()
        {
            Monitor.Exit(key);
        }
    }
}
