/*
 * Translates the integer data type codes found in instrument raw data into the program's variable
 * Guids, unit scale factors and define names, all from one static table of rows. FindVarId,
 * FindScaleFac and FindVarName each scan that table from the top and return one field of the first
 * row that match accepts. Because they share the scan and the test, they agree on which row a
 * given code and procedure type resolve to. A row whose procedure type is None accepts any
 * procedure type, while other rows accept only their own, so one code can map to different
 * variables per procedure. No call order is needed between the lookups.
 */
using System;
using System.Linq;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.Variables;
using CalroVex.CommonComponents.RheologyGeneral;
using ProcedureType = CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral.ProcedureType;

namespace CalroVex.CommonComponents.InstrumentOrche
{
    public class OrcheVarDict
    {
        /// <summary>
        /// Multiplier for codes whose raw values are in millimetres. Only DT_DELTA_L (17) and
        /// DT_GAP (27) carry it, so a raw gap of 2.5 multiplied by it becomes 0.0025 metres; every
        /// other row uses 1.
        /// </summary>
        private const double Units_MmToM = .001;

        /// <summary>
        /// Ids for variables that have no VariableConstants entry, used by the rows for codes 400,
        /// 401 and 69. They must stay declared above the table: static field initializers run in
        /// textual order, so moving them below it would leave those rows holding Guid.Empty.
        /// </summary>
        public static Guid DeltaT = new Guid(" DE9FFE89-E43C-4fd1-A048-5F6743742AFD");
        public static Guid DeltaTzero = new Guid(" 1B60E3AD-7CF5-4c97-A3E3-3B1C88B024FB");
        /// <summary>
        /// Returned for code 69 (DT_FORCE) whatever the procedure type, because that row's
        /// procedure type is None.
        /// </summary>
        public static Guid OscForce = new Guid(" 01676A4D-0959-4fe3-8613-EB5F44BF9339");

        /// <summary>
        /// One table row: the define name and integer code as they appear in raw data, the Guid the
        /// code maps to, the multiplier for its units and the procedure type the row is limited to.
        /// </summary>
        internal struct orcheVarXRef
        {
            // those three parameter used to convert from Orche raw file to GUID.
            // please also refere to the file "Codemetertbl_57.txt" under "Documents/Orche/ORCHE -rw/Orche_Libs" folder.
            public string OrcheDefine;
            /// <summary>
            /// Compared with the dataType argument in match. Codes are not unique in the table, so
            /// the order of rows decides which row a lookup returns.
            /// </summary>
            public int DataType;
            /// <summary>
            /// Guid.Empty here marks a code that is known and named but maps to no program
            /// variable; FindVarId returns it unchanged.
            /// </summary>
            public System.Guid VarId;
            // this parameter used to convert unit of variable
            public double ScaleFac;
            // for most case the procedure type not matter
            public ResultsHandler.InstrumentGeneral.ProcedureType ProcType;
            /// <summary>
            /// procType defaults to None, which makes the row match for every procedure type; only
            /// the three torque rows (code 5) pass a value.
            /// </summary>
            public orcheVarXRef(string orcheDefine, int dataType, System.Guid varId, double scaleFac, ProcedureType procType = ProcedureType.None)
            {
                OrcheDefine = orcheDefine;
                DataType = dataType;
                VarId = varId;
                ScaleFac = scaleFac;
                ProcType = procType;
            }
        }

        /* tells what variable Id an "orche define" index maps to for individual Variables
         * gathered by orche at a service point */
        private static readonly orcheVarXRef[] orcheVar =
        {
            new orcheVarXRef("DT_GP ",1, VariableConstants.GPrime,1),
            new orcheVarXRef("DT_GPP",2, VariableConstants.GDoublePrime,1),
            new orcheVarXRef("DT_GSTAR",3, VariableConstants.GStar,1),
            new orcheVarXRef("DT_ETASTAR",4, VariableConstants.EtaStar,1),
            new orcheVarXRef("DT_TORQUE ",5, VariableConstants.OscillatoryTorque,1,ProcedureType.Oscillatory),
            new orcheVarXRef("DT_TORQUE ",5, VariableConstants.TransientTorque,1,ProcedureType.Transient),
            new orcheVarXRef("DT_TORQUE ",5, VariableConstants.TransientTorque,1,ProcedureType.None),
            new orcheVarXRef("DT_TAN_DELTA",6, VariableConstants.TanDelta,1),
            new orcheVarXRef("DT_ETAP ",7, VariableConstants.EtaPrime,1),
            new orcheVarXRef("DT_ETAPP",8, VariableConstants.EtaDoublePrime,1),
            new orcheVarXRef("DT_JP ",9, VariableConstants.JPrime,1),
            new orcheVarXRef("DT_JPP ",10, VariableConstants.JDoublePrime,1),
            new orcheVarXRef("DT_TIME",11, VariableConstants.ExperimentTimeSeconds,1),
            new orcheVarXRef("DT_FREQ",12, VariableConstants.AngularFrequency,1), // added for defect fix 10759.
            new orcheVarXRef("DT_TEMP",13, VariableConstants.Temperature,1),
            new orcheVarXRef("DT_STRAIN",14, VariableConstants.OscillatoryStrain,1),
            new orcheVarXRef("DT_ALPHA ",15, VariableConstants.ComputedAlpha,1),
            new orcheVarXRef("DT_CLOCKTIME ",16, Guid.Empty,1),
            new orcheVarXRef("DT_DELTA_L ",17, VariableConstants.DeltaLength,Units_MmToM),
            new orcheVarXRef("DT_DYN_STRESS",18, VariableConstants.OscillatoryStress,1),
            new orcheVarXRef("DT_PHASE_ANGLE ",19, VariableConstants.Delta,1),
            new orcheVarXRef("DT_INVALID_VAR3",20, Guid.Empty,1),
            new orcheVarXRef("DT_CMD_STRAIN",21, VariableConstants.OscillatoryStrainCommanded,1),
            new orcheVarXRef("DT_INVARID_VAR2",22, Guid.Empty,1),
            new orcheVarXRef("DT_CMD_STRESS",23, Guid.Empty,1),
            new orcheVarXRef("DT_DISPLACEMENT",24, VariableConstants.Displacement,1),
            new orcheVarXRef("DT_THIRD_HARM",25, Guid.Empty,1),
            new orcheVarXRef("DT_LIN_DISPLACEMENT",26, Guid.Empty,1),
            new orcheVarXRef("DT_GAP ",27, VariableConstants.Gap,Units_MmToM),
            new orcheVarXRef("DT_STDY_STRESS ",33, VariableConstants.ShearStress,1),
            new orcheVarXRef("DT_NORM_STRESS ",34, VariableConstants.TransientNormalStress,1),
            new orcheVarXRef("DT_NORM_FORCE",35, VariableConstants.TransNormalForce,1),
            new orcheVarXRef("DT_ETA ",36, VariableConstants.Viscosity,1),                                 
            new orcheVarXRef("DT_STDY_STRAIN ",37, VariableConstants.Strain,1),
            new orcheVarXRef("DT_STRAIN_T",37, Guid.Empty,1),
            new orcheVarXRef("DT_STDY_STATE_TIME ",38, Guid.Empty,1),
            new orcheVarXRef("DT_STDY_STATE_SLOPE",39, Guid.Empty,1),
            new orcheVarXRef("DT_REC_STRAIN",40, VariableConstants.RecoverableStrain,1),
            new orcheVarXRef("DT_REC_TIME",41, Guid.Empty,1),
            new orcheVarXRef("DT_STDY_STRESS_SWP ",42, Guid.Empty,1),
            new orcheVarXRef("DT_CREEP_STRAIN",43, Guid.Empty,1),
            new orcheVarXRef("DT_STDY_SHEAR_RATE ",44, VariableConstants.ShearRate,1),
            new orcheVarXRef("DT_STDYTORQUE",51, Guid.Empty,1),
            new orcheVarXRef("DT_EP",65, VariableConstants.EPrime,1),
            new orcheVarXRef("DT_EPP ",66, VariableConstants.EDoublePrime,1),
            new orcheVarXRef("DT_ESTAR ",67, VariableConstants.EStar,1),
            new orcheVarXRef("DT_MU",68, Guid.Empty,1),
            new orcheVarXRef("DT_FORCE ",69, OscForce,1),
            new orcheVarXRef("DT_MUP ",70, Guid.Empty,1),
            new orcheVarXRef("DT_MUPP",71, Guid.Empty,1),
            new orcheVarXRef("DT_DP",72, VariableConstants.DPrime,1),
            new orcheVarXRef("DT_DPP ",73, VariableConstants.DDoublePrime,1),
            new orcheVarXRef("DT_E_STRAIN",74, Guid.Empty,1),
            new orcheVarXRef("DT_E_CMD_STRAIN",75, Guid.Empty,1),
            new orcheVarXRef("DT_PRETENSION",76, RheologyVariableConstants.ControlAxialForce,1),
            new orcheVarXRef("DT_E_STRAIN_T",77, Guid.Empty,1),
            new orcheVarXRef("DT_EXTSTRAIN",79, VariableConstants.ExtensionalStrain,1),
            new orcheVarXRef("DT_RESIDUALTQ",80, Guid.Empty,1),
            new orcheVarXRef("DT_GSTARDIVSINDELTA",81, Guid.Empty,1),
            new orcheVarXRef("DT_GSTARSINDELTA ",82, Guid.Empty,1),
            new orcheVarXRef("DT_AXIALSTRESS ",84, VariableConstants.ExtensionalStress,1),
            new orcheVarXRef("DT_JT",46,Guid.Empty,1),
            new orcheVarXRef("DT_JE",97,Guid.Empty,1),
            new orcheVarXRef("DT_JR ",101,Guid.Empty,1),
            new orcheVarXRef("DT_JRC ",96,Guid.Empty,1),
            new orcheVarXRef("DT_DT",47,Guid.Empty,1),
            new orcheVarXRef("DT_DE ",137,Guid.Empty,1),
            new orcheVarXRef("DT_DR ",135,Guid.Empty,1),
            new orcheVarXRef("DT_DRC",136,Guid.Empty,1),
            new orcheVarXRef("DT_CREEPTIME ",45,Guid.Empty,1),
            new orcheVarXRef("DT_RECTIME ",41,Guid.Empty,1),
            new orcheVarXRef("DT_GT",98, VariableConstants.Modulus,1),
            new orcheVarXRef("DT_ET",99, VariableConstants.ExtensionalModulus,1),
            new orcheVarXRef("DT_TRANS_STRESS ",102,Guid.Empty,1),
            new orcheVarXRef("DT_ZONE_NUMBER",106,Guid.Empty,1),
            new orcheVarXRef("DT_TAU",107,Guid.Empty,1),
            new orcheVarXRef("DT_HTAU ",108,Guid.Empty,1),
            new orcheVarXRef("DT_LTAU ",109,Guid.Empty,1),
            new orcheVarXRef("DT_MW ",110,Guid.Empty,1),
            new orcheVarXRef("DT_REL_AMT",111,Guid.Empty,1),
            new orcheVarXRef("DT_AT ",112,Guid.Empty,1),
            new orcheVarXRef("DT_VT ",113,Guid.Empty,1),
            new orcheVarXRef("DT_CHI_SQR",114,Guid.Empty,1),
            new orcheVarXRef("DT_ERROR_BAR",115,Guid.Empty,1),
            new orcheVarXRef("DT_AT_OFF ",122,Guid.Empty,1),
            new orcheVarXRef("DT_VT_OFF ",123,Guid.Empty,1),
            new orcheVarXRef("DT_EHTAU",124,Guid.Empty,1),
            new orcheVarXRef("DT_ELTAU",125,Guid.Empty,1),
            new orcheVarXRef("DT_FFT_REAL ",117,Guid.Empty,1),
            new orcheVarXRef("DT_FFT_IMAG ",118,Guid.Empty,1),
            new orcheVarXRef("DT_FFT_MAGN ",116,Guid.Empty,1),
            new orcheVarXRef("DT_IFFT_REAL",120,Guid.Empty,1),
            new orcheVarXRef("DT_IFFT_IMAG",121,Guid.Empty,1),
            new orcheVarXRef("DT_IFFT_MAGN",119,Guid.Empty,1),
            new orcheVarXRef("DT_DENSITY",128,Guid.Empty,1),
            new orcheVarXRef("DT_ANALOG_IO",129,Guid.Empty,1),
            new orcheVarXRef("DT_VOLTAGE",130,Guid.Empty,1),
            new orcheVarXRef("DT_CURRENT",131,Guid.Empty,1),
            new orcheVarXRef("DT_HVFREQ ",132,Guid.Empty,1),
            new orcheVarXRef("DT_HNTAU",150,Guid.Empty,1),
            new orcheVarXRef("DT_LNTAU",151,Guid.Empty,1),
            new orcheVarXRef("DT_EHNTAU ",152,Guid.Empty,1),
            new orcheVarXRef("DT_ELNTAU ",153,Guid.Empty,1),
            new orcheVarXRef("DT_XDUCER ",195,Guid.Empty,1), // especially name 'xducer'.  also removed other name for this literal value.
            new orcheVarXRef("DT_CHAN1",185,Guid.Empty,1),
            new orcheVarXRef("DT_CHAN2",186,Guid.Empty,1),
            new orcheVarXRef("DT_HEATFLOW ",200,Guid.Empty,1),
            new orcheVarXRef("DT_HEATCAP",201,Guid.Empty,1),
            new orcheVarXRef("DT_SPECHF ",227,Guid.Empty,1),
            new orcheVarXRef("DT_HEATFLOWSTAR ",238,Guid.Empty,1),
            new orcheVarXRef("DT_DTDTSTAR ",240,Guid.Empty,1),
            new orcheVarXRef("DT_SPECHFSTAR ",241,Guid.Empty,1),
            new orcheVarXRef("DT_CHAN1STAR",242,Guid.Empty,1),
            new orcheVarXRef("DT_DELTATUM",400,DeltaT,1),
            new orcheVarXRef("DT_DELTATZEROUM",401,DeltaTzero,1),

            new orcheVarXRef("DT_ElongStress",439, VariableConstants.ExtensionalStress,1),
            new orcheVarXRef("DT_ElongRate",440, VariableConstants.HenckyRate,1), // this parameter was named IncStrain before.  should be an typo.
            new orcheVarXRef("DT_ELONGVISC",441, VariableConstants.ExtensionalViscosity,1),
            new orcheVarXRef("DT_ElongStrain",442, VariableConstants.HenckyStrain,1),// been define as "BaseDT_element" in structure "Codemetertbl_57.txt". I guess it's mean the combination of
            new orcheVarXRef("DT_ElongForce",445, VariableConstants.ExtensionalForce,1)// all the three parameter mean the combination of Traceable and VarName.

        };


        /// <summary>
        /// Returns the Guid of the first matching row, or Guid.Empty when no row matches. A row
        /// mapped to Guid.Empty gives the same result, so this method alone cannot tell an unknown
        /// code from a known, unmapped one; FindVarName can, since it returns the row's name
        /// instead of DT_NONE.
        /// </summary>
        public static Guid FindVarId(int dataType, ResultsHandler.InstrumentGeneral.ProcedureType procType)
        {
            // Rows are searched in table order, not sorted by code, so the first accepted row wins
            // even when later rows share its code.
            foreach (orcheVarXRef x in orcheVar)
            {
                // Example: code 37 has two None rows, and DT_STDY_STRAIN comes first, so any
                // procedure type gets Strain rather than Guid.Empty.
                if (match(x, dataType, procType))
                    return x.VarId;
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Same scan and test as FindVarId, returning the row's multiplier instead. The result is
        /// 0.001 for codes 17 and 27 and 1 for every other known code.
        /// </summary>
        public static double FindScaleFac(int dataType, ResultsHandler.InstrumentGeneral.ProcedureType procType)
        {
            foreach (orcheVarXRef x in orcheVar)
            {
                // The factor is returned even when the matching row maps to Guid.Empty, so known
                // but unmapped codes still get 1.
                if (match(x, dataType, procType))
                    return x.ScaleFac;
            }

            // return 1 so that it has no impact on the data if unspecified.
            return 1;
        }

        /// <summary>
        /// Returns the define name stored in the first matching row exactly as written. Several
        /// names keep a trailing space, so code 1 gives "DT_GP " with the space, and callers
        /// comparing it with other text need to allow for that. Code 41 gives "DT_REC_TIME", the
        /// earlier of its two rows.
        /// </summary>
        public static string FindVarName(int dataType, ResultsHandler.InstrumentGeneral.ProcedureType procType)
        {
            foreach (orcheVarXRef x in orcheVar)
            {
                // Unknown codes fall through to DT_NONE, which lets a caller separate them from
                // known codes whose Guid is empty.
                if (match(x, dataType, procType))
                    return x.OrcheDefine;
            }

            // case DT_NONE:  can be best solution for return unrecignized DT code.
            return "DT_NONE";
        }
        /// <summary>
        /// Accepts a row when its code equals dataType and its procedure type is None or equal to
        /// procType. Since a None row accepts everything, a procedure-specific row only takes
        /// effect if it sits before any None row with the same code. For code 5 the Oscillatory and
        /// Transient rows precede the None row, so Oscillatory gives OscillatoryTorque, while
        /// Transient or any other type gives TransientTorque.
        /// </summary>
        private static bool match(orcheVarXRef x, int dataType, ResultsHandler.InstrumentGeneral.ProcedureType procType)
        {
            // The procedure type is checked first; a row limited to a different procedure is
            // rejected without comparing codes.
            if (x.ProcType == ProcedureType.None || x.ProcType == procType)
                return (x.DataType == dataType);
            // Reached only for rows bound to another procedure type, so the scan moves on to later
            // rows with the same code.
            return false;
        }
    }
}
