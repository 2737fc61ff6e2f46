/*
 * Base class for an instrument's procedure factory. CreateProcedure asks the subclass for a
 * container and appends each procedure from CreateDefaultSteps in list order. Subclasses supply
 * the container, the default steps, the permitted types and sub types, and the names and checks.
 * Each subclass also has the instrument passed in at construction.
 */
using System.Collections.Generic;

namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    /// <summary>
    /// Base of an instrument's procedure factory: a procedure is the instrument's container with
    /// its default steps.
    /// </summary>
    public abstract class ProcedureFactoryGeneral : IProcedureFactory
    {
        protected readonly IInstrument instrumentContext;

        protected ProcedureFactoryGeneral(IInstrument instrument)
        {
            instrumentContext = instrument;
        }

        public static string GetSubTypeNameStatic(ProcedureType type, int subType)
        {
            // The sub type is ignored: the name is the enum name of the procedure type, so
            // Oscillatory with any sub type gives "Oscillatory".
            return type.ToString();
        }

        public Procedure CreateProcedure()
        {
            Procedure container = CreateContainer();
            // The steps are added in the order CreateDefaultSteps returns them, which becomes the
            // order of the container's Steps.
            foreach (Procedure step in CreateDefaultSteps())
                container.AddStep(step);
            return container;
        }

        public abstract Procedure CreateDefaultStep();

        protected abstract List<Procedure> CreateDefaultSteps();

        protected abstract Procedure CreateContainer();

        public abstract string GetFormName(Procedure procedure);

        public abstract List<ProcedureType> GetPermittedProcedureTypes();

        public abstract bool IsAllowed(Procedure p);

        public abstract List<int> GetPermittedSubTypes(ProcedureType type, bool includeAll = false);

        public abstract string GetProcedureTypeName(ProcedureType type);
    }
}
