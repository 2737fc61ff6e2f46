/*
 * Contracts for loading, saving and creating results files. A loader reads a named file and
 * reports progress through LoadProgressChanged. A results file factory turns an object type id
 * into a new ResultsFile and also reports whether loading needs an instrument and which instrument
 * type. Separate factories create the loaders and the savers.
 */
using System;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Utils;

namespace CalroVex.CommonComponents.ResultsHandler
{
    public interface IResultsDoc
    {
    }

    public interface IResultsFileLoader
    {
        ResultsFile LoadResultsFile(string filename, IFastSerializationLog log);

        event EventHandler<ProgressChangeEventArgs> LoadProgressChanged;
    }

    public interface IResultsFileSaver
    {
        bool SaveResultsFile(IResultsDoc document, string filename, IFastSerializationLog log);
    }

    public interface IResultsFileFactory
    {
        ResultsFile CreateResultsFile(short objectTypeId, out bool requiresInstrumentForResultsLoad, out InstrumentType instrumentType);
    }

    public interface IResultsFileLoaderFactory
    {
        IResultsFileLoader CreateResultsFileLoader();
    }

    public interface IResultsFileSaverFactory
    {
        IResultsFileSaver CreateResultsFileSaver();
    }
}
