/*
 * Declares the contracts between an instrument and its procedures. IInstrumentFactory creates an
 * IInstrument from an access value. An instrument that also implements IInstrumentProcedure
 * exposes an IProcedureFactory, which builds procedures and default steps and lists the permitted
 * procedure types and sub types. An instrument holds a ResultsFile and raises NewResults and
 * RunStateChanged.
 */
using System;
using System.Collections.Generic;
using CalroVex.Utils;

namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    public interface IInstrument
    {
        InstrumentType InstrumentType { get; }

        string Name { get; }

        bool CanRun { get; }

        ResultsFile Results { get; set; }

        event EventHandler<NewResultsEventArgs> NewResults;

        RunState RunState { get; set; }

        event EventHandler<RunStateEventArgs> RunStateChanged;
    }

    public interface IInstrumentProcedure
    {
        IProcedureFactory ProcedureFactory { get; }
    }

    public interface IInstrumentFactory
    {
        IInstrument CreateInstrument(INST_ACCESS instAccess);
    }

    public interface IProcedureFactory
    {
        Procedure CreateProcedure();

        Procedure CreateDefaultStep();

        List<ProcedureType> GetPermittedProcedureTypes();

        List<int> GetPermittedSubTypes(ProcedureType type, bool includeAll = false);
    }

    public interface IGeometry
    {
        string Notes { get; set; }
    }

    public interface IGeometryFactory
    {
    }

    public interface IGeometryManager
    {
    }
}
