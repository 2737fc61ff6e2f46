/*
 * Defines an instrument of type ORCHE that reports itself offline and master and cannot run tests,
 * plus a singleton definitions holder. Creating that singleton loads the Tart definitions first.
 * The instrument owns one procedure factory built around itself. It does not keep results assigned
 * to it: it passes them to NewResults subscribers. Setting RunState raises RunStateChanged with
 * the old and new states. Geometry support and connection calls do nothing or return null, and a
 * new view factory is returned on each read.
 */
using System;
using System.Windows.Forms;
using CalroVex.Utils;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.Variables;
using CalroVex.CommonComponents.InstrumentAresG2;


namespace CalroVex.CommonComponents.InstrumentOrche
{
	internal class OrcheInstrDefinitions
	{
		// Fields
		private static readonly OrcheInstrDefinitions instance = new OrcheInstrDefinitions();

		// Constructors
		private OrcheInstrDefinitions()
		{
            // This runs once, when the static instance is initialized, so the Tart definitions are
            // loaded before any Orche definitions are used.
            TartInstrDefinitions.Instance.EnsureLoaded();
		}

		// Properties
		public static OrcheInstrDefinitions Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// This body is empty on purpose. Reaching Instance to call it is enough to run the private
		/// constructor and its load step.
		/// </summary>
		public void EnsureLoaded()
		{
		}
	}



	/// <summary>
	/// Orche instrument
	/// </summary>
	public class OrcheInstrumentStub : IInstrument, IInstrumentProcedure
	{
        /// <summary>
        /// This is created in the parameterless constructor with this instrument as its owner. The
        /// other constructor chains to that one, so the field is set after either constructor.
        /// </summary>
        private readonly IProcedureFactory procFac;
        private RunState runState = RunState.Idle;

		public OrcheInstrumentStub()
		{
            procFac = new OrcheProcFactory(this);
		}

        /// <summary>
        /// The access argument is ignored. Chaining to the parameterless constructor still creates
        /// the procedure factory.
        /// </summary>
        public OrcheInstrumentStub(INST_ACCESS instAccess)
            : this()
        {
            
        }

		public ResultsFile Results
		{
			get
			{
				return null;
			}
			set
			{
				 // Nothing is stored, so the getter keeps returning null. The value only reaches
				 // NewResults subscribers, tagged with the results-handler view type.
				 if (NewResults != null)
					 NewResults(this, new NewResultsEventArgs(value, ResultsDocDefaultViewType.ResultsHandler, false, false, false, false));
			}
		}

		public event EventHandler<NewResultsEventArgs> NewResults;

		public object GetUIRequest()
		{
			 return null;
		}

		public bool CanCreateExperiments
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Each call returns a new Orche results file, whatever CanCreateExperiments reports.
		/// </summary>
		public ResultsFile CreateExperiment()
		{
			return new ResultsFileOrche();
		}

		public InstrumentType InstrumentType
		{
            get { return InstrumentType.ORCHE; }
		}

		public string InstrumentTypeName
		{
			get
            { 
                // This gives the enum member's name for ORCHE.
                return InstrumentType.ToString();
            }
		}

        public string Name
        {
            get { return "OrcheStub"; }
        }

        public string SerialNumber
        {
            get { return "OrcheStub"; }
        }

		public string ConnectionPoint
		{
			get {return "";}
		}
		
		public void CloseConnection()
		{
		}

		public IAppViewFactory AppViewFactory
		{
			get
			{
				return new OrcheAppViewFactory();
			}
		}

		public bool CanRun
		{
			get { return false; }
		}

		public bool RunTest(IAppDoc runDoc)
		{
			throw new System.NotImplementedException();
		}

		public bool StopTest(bool stopOnError = false)
		{
			throw new System.NotImplementedException();
		}

		public bool IsRunning
		{
			get { return false; }
		}

		public bool IsOnline
		{
			get { return false; }
		}

		public bool IsMaster
		{
			get { return true; }
		}

		public UserLevels UserLevel
		{
			get; set;
		}

		public RunState RunState
        {
            get
            {
                return runState;
            }
            set
            {
                // The old value is captured before the overwrite so the event can report the
                // transition. The event fires even when the value is unchanged, and its sender is
                // null.
                RunState oldRunState = runState;
                runState = value;
                if (RunStateChanged != null)
                    RunStateChanged(null,
                        new RunStateEventArgs(oldRunState, runState));
            }
        }

		public bool IsBusy
		{
			get; set;
		}

		public event EventHandler<RunStateEventArgs> RunStateChanged;

		public bool SingleInstanceOnly
		{
			get
			{
				return false;	
			}
		}

		public void ProcedureGeometryChanged(Procedure procedure)
        {
            
        }

        /// <summary>
        /// Every read returns the same factory instance made in the constructor.
        /// </summary>
        public IProcedureFactory ProcedureFactory
        {
            get { return procFac; }
        }

        public void ProcedureCreated(Procedure procedure)
        {
           
        }

        public IGeometryFactory GeometryFactory
        {
            get { return null; }
        }

        public void SendGeometry(IGeometry geometry)
        {
            
        }

        public IGeometryManager GeometryManager
        {
            get { return null; }
        }

        public void InitializeGeometrySupport()
        {
            
        }
	}
}
