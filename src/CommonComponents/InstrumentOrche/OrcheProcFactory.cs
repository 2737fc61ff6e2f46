/*
 * Supplies Orche procedures through the general procedure-factory base. A default step is a new
 * OrcheProc with test type 0 and empty notes, and that OrcheProc carries its own temperature-jump
 * step. A container is a bare Procedure tagged with the instrument type from the base's
 * instrumentContext. Only RheologyLoReynolds is offered, and IsAllowed rejects every procedure.
 */
using System.Collections.Generic;
using CalroVex.CommonComponents.InstrumentAresG2;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;

namespace CalroVex.CommonComponents.InstrumentOrche
{
	public class OrcheProcFactory : ProcedureFactoryGeneral
	{
		public OrcheProcFactory(IInstrument instrument)
			: base(instrument)
		{
		}

		public override Procedure CreateDefaultStep()
		{
			return new OrcheProc(0, "");
		}

		protected override List<Procedure> CreateDefaultSteps()
		{
			return new List<Procedure>();
		}

        protected override Procedure CreateContainer()
        {
            Procedure test = new Procedure();
            test.InstrumentType = instrumentContext.InstrumentType;
            return test;
        }

        public override string GetFormName(Procedure procedure)
        {
            return "Script-ISESource.taf";
        }


        public override List<ProcedureType> GetPermittedProcedureTypes()
		{
			List<ProcedureType> permittedList = new List<ProcedureType>();
            ProcedureType[] allowedProcedureTypes = { ProcedureType.RheologyLoReynolds };

			// This class's GetPermittedSubTypes returns three subtypes for any type, so the count
			// check passes. The list then holds just RheologyLoReynolds.
			foreach (ProcedureType type in allowedProcedureTypes)
				if (GetPermittedSubTypes(type).Count > 0)
					permittedList.Add(type);
			return permittedList;
		}

		public override bool IsAllowed(Procedure p)
		{
            return false;
		}

		public override List<int> GetPermittedSubTypes(ProcedureType type, bool includeAll = false)
		{
			List<int> permittedList = new List<int>();

            permittedList.Add(1);
            permittedList.Add(2);
            permittedList.Add(3);

			return permittedList;
		}

		public override string GetProcedureTypeName(ProcedureType type)
		{
			return type.ToString();
		}
	}
}
