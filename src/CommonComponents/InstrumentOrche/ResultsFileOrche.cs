using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using CalroVex.CommonComponents.General;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.FormHelpersGeneral;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.ResultsHandler.InstrumentSpecific;
using CalroVex.CommonComponents.Names;
using CalroVex.CommonComponents.ResultsHandler.Intervals;
using CalroVex.CommonComponents.Variables;

namespace CalroVex.CommonComponents.InstrumentOrche
{
    // Improted orchestrator results file - only provides analysis, can't be used 
    // for collecting data. V2 of OrcheDataParse_OIU.exe trune on the ability to 
    // import orchestrator .trios files 
    public class ResultsFileOrche : ResultsFile, IResultsMatrixCalculatorFactory
    {
        /// <summary>
        /// Null when the parameterless constructor is used, so ParseOrcheImport is only usable on
        /// instances built with a loader.
        /// </summary>
        private readonly ResultsFileOrcheFactory theLoader;
        /// <summary>
        /// The header is ten Int32 words; only words 3 to 7 are used by the import.
        /// </summary>
        private const int headerSize = 10;
        /// <summary>
        /// The import always reads a block of 100 floats for geometry parameters, whatever the
        /// subtype.
        /// </summary>
        private const int paramSize = 100;
        /// <summary>
        /// Stored samples at or above this value mean missing data and become NaN.
        /// </summary>
        private const float orcheNANStart = 1.1e+37F;
        /// <summary>
        /// Read from header word 7; SplitZones resets it to 0 so splitting happens at most once.
        /// </summary>
        private int ppz = 0;    // if set, points per zone used to split a zone that contains too many points

        public ResultsFileOrche()
        {
            // Used for the FastRead path, so no loader is held and progress cannot be reported.
            OrcheInstrDefinitions.Instance.EnsureLoaded();
        }

        public ResultsFileOrche(string fileName, ResultsFileOrcheFactory loader)
        {
            OrcheInstrDefinitions.Instance.EnsureLoaded();
            // Assigned before LoadFile so that progress reporting through the loader is available.
            theLoader = loader;
            // Sets Defaults as earlier as possible
            this.InstrumentType = InstrumentType.Orchestrator;

            OrcheProxy.Instance.LoadFile(fileName, this);

            Sample = new Sample();
            Sample.Operator = "Orchestrator";
            Sample.Notes = "Results imported from Orchestrator";

            theLoader.UpdateProgress(10);
        }


        protected override IGeometry LoadGeometry(short objectTypeId, BinaryReader reader, IFastSerializationLog log, object o)
        {
            // The geometry class is chosen from the stored object type id.
            IGeometry geom = new OrcheGeometryFactory().Create(objectTypeId);
            // use the factories below from the ResultsFile base class, they ar overridden
            // to switch geometry type, extend to other geometries if needed
            IVeryFastSerializable vsRF = geom as IVeryFastSerializable;
            // A geometry that cannot fast-read itself would leave the stream misaligned, so it is
            // rejected before reading.
            CheckParameter.ForNull(vsRF, null);
            vsRF.FastRead(reader, log, o);
            return geom;
        }

        protected override void LoadProcedure(short objectTypeId, BinaryReader reader, IFastSerializationLog log, object o)
        {
            // Procedure must exist as an OrcheProc before the base procedure reads into it.
            this.CreateDefaultProcedure();
            base.Procedure.FastRead(reader, log, o);
        }

        protected override void LoadOptions(short objectTypeId, BinaryReader reader, IFastSerializationLog log, object o)
        {
            // The options record is consumed but nothing from it is kept.
            nullRead(objectTypeId, reader, log, o);
        }

        /// <summary>
        /// Skips one record: version, a flag byte, a length-prefixed byte block and a trailing
        /// Int16. The read order must match the stored layout or later records misalign.
        /// </summary>
        private void nullRead(short objectTypeId, BinaryReader reader, IFastSerializationLog log, object o)
        {
            Int16 nullVer = reader.ReadInt16();
            Byte test = reader.ReadByte();
            Int32 count = reader.ReadInt32();
            byte[] bytes = reader.ReadBytes(count);
            Int16 Null = reader.ReadInt16();
        }

        /// <summary>
        /// File layout, read in this order: 10 Int32 header words, 100 floats, operator, notes and
        /// geometry-notes strings, a names string, numParams Int32 ids, then numParams blocks of
        /// numPts floats each. Returns true or throws.
        /// </summary>
        public bool ParseOrcheImport(string fileName)
        {
            theLoader.UpdateProgress(20);
            using (FileStream strm = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // With Encoding.Unicode each char length prefix counts UTF-16 characters, two
                // bytes each.
                using (BinaryReader rdr = new BinaryReader(strm, Encoding.Unicode))
                {
                    using (Transaction tx = Transaction.On(this))
                    {
                        int[] head = new int[ResultsFileOrche.headerSize];

                        for (int j = 0; j < ResultsFileOrche.headerSize; j++) head[j] = rdr.ReadInt32();
                        int numPts = head[3];
                        int numParams = head[4];
                        int workflowID = head[5];
                        int subType = head[6];
                        ppz = head[7];      // set class member, 0 means no splitting
                        // Negative counts are rejected before they are used to size arrays.
                        if (numPts < 0 || numParams < 0) throw new InvalidDataException("Invalid point or parameter count in Orchestrator import file");
                        
                        // Workflow & SubTypes not stored before v2 Orchestrator data import
                        OrcheTestDict.GetProcRampType(workflowID, subType, out ProcedureType pt, out int rampType);
                        // All points go into this single zone; SplitZones may divide it later.
                        ResultsZone rz = AddZone(pt, false, false);
                        rz.RampType = rampType;
                        rz.Name = string.Format("{0} - {1}", ProcedureFactoryGeneral.GetSubTypeNameStatic(pt, rampType), 1); // zone numbering one based

                        float[] param = new float[ResultsFileOrche.paramSize];
                        for (int j = 0; j < ResultsFileOrche.paramSize; j++) param[j] = rdr.ReadSingle();

                        int len = rdr.ReadInt32();  // operator
                        char[] strArray = rdr.ReadChars(len);
                        string str = new string(strArray);
                        // Strings of two characters or fewer keep the defaults.
                        if (str.Length > 2 && Sample != null) Sample.Operator = str;

                        len = rdr.ReadInt32();  // notes
                        strArray = rdr.ReadChars(len);
                        str = new string(strArray);
                        if (str.Length > 2 && Sample != null) Sample.Notes = str;

                        len = rdr.ReadInt32();  // geom notes
                        strArray = rdr.ReadChars(len);
                        string geomNotes = new string(strArray);

                        // Set Geometry according to Orchestrator workflow and subType
                        Geometry = OrcheGeometryFactory.BuildOrcheGeom(subType, param);
                        Geometry.Notes = geomNotes;

                        len = rdr.ReadInt32();
                        // Read only to advance the stream; the names are not used.
                        char[] orchNames = rdr.ReadChars(len);
                        int[] varIDs = new int[numParams];
                        for (int i = 0; i < numParams; i++) varIDs[i] = rdr.ReadInt32();

                        // Bytes per variable block at 4 bytes per float, e.g. 1000 points give
                        // 4000 bytes. checked throws OverflowException above about 536 million
                        // points.
                        int numBytes = checked(numPts * 4);
                        Dictionary<int, Guid> varsUsed = new Dictionary<int, Guid> { };

                        // double test of whether orche var is in our var dict
                        // avoid adding it twice, it will not be found in the results
                        // it will still be searched for and getValues will fail - even with a var name
                        // problem may be because we are using a variable id rather than a var name???
                        for (int j = 0; j < numParams; j++)
                        {
                            // A repeated id is zeroed so the data loop below skips its block and
                            // the variable is added once.
                            if (varsUsed.ContainsKey(varIDs[j]))
                            {   // this fixes a file with a duplicate GapDisplacementMM (60) var id
                                varIDs[j] = 0;          // this will not be found, getDefaultValues set reliablity to all NaN's
                            }
                            else
                            {
                                Guid varId = OrcheVarDict.FindVarId(varIDs[j], pt);
                                // Ids with no known variable stay out of the matrix and varsUsed,
                                // so their data blocks are read and dropped.
                                if (varId != Guid.Empty)
                                {
                                    rz.Matrix.AddVariable(varId);
                                    varsUsed.Add(varIDs[j], varId);
                                }
                            }
                        }

                        rz.Matrix.PointCount = numPts;  // allocates capacity
                        rz.Matrix.Capacity = numPts;    // checked later for zero-length data that must be readjusted

                        // stream read into var arrays
                        double[] vals = new double[numPts];
                        // Counts only variables added to the matrix, so column indexes follow
                        // AddVariable order.
                        int idx = 0;
                        for (int j = 0; j < numParams; j++)
                        {                   // read BYTES not floats
                            // Every block is read, including skipped ones, to keep the stream
                            // aligned for the next block.
                            byte[] bdata = rdr.ReadBytes(numBytes);
                            // looks like we lost the missing varible with duplicate GapDisplacementMM (60) var id
                            if (varsUsed.ContainsKey(varIDs[j]))
                            {
                                // A short block means a truncated file.
                                if (bdata.Length < numBytes) throw new EndOfStreamException();
                                double scaleFac = OrcheVarDict.FindScaleFac(varIDs[j], pt);
                                unsafe
                                {
                                    fixed (byte* pdata = bdata)
                                    {       // unsafe test float approach is Onqu 5x faster!!
                                        float* pSamples = (float*)pdata;
                                        // Raw floats are reinterpreted in the machine's byte
                                        // order. Values at or above orcheNANStart become NaN,
                                        // others are scaled, e.g. 2.5 with scale factor 1000 gives
                                        // 2500.
                                        for (int i = 0; i < numPts; i++) vals[i] = (pSamples[i] >= orcheNANStart) ? double.NaN : pSamples[i] * scaleFac;
                                        rz.Matrix.SetValues(idx++, 0, numPts, vals, FromExperiment.True);
                                    }
                                }
                            }
                        }
                    } // end using transaction
                } // end using binary reader
            } // end using filestream
            // Reported only after the transaction, reader and stream have been disposed.
            theLoader.UpdateProgress(100);
            return true;
        }

        // Split flux data collected as one long zone, to multiple zones 
        // This is for looks in the viwer where x-axis crowdings become so fine 
        // graph drawing grossly slows down packing pixels hugely smaller than
        // screen resolution, which has to be converted to pixels
        internal bool SplitZones()
        {
            // Returns true whenever ppz was set, even when the zone is small enough to leave
            // whole.
            if (ppz != 0)
            {
                // Only zone 0 is split; the import creates a single zone.
                int ptCount = this[0].Matrix.PointCount;
                if (ptCount > ppz)
                {
                    using (Transaction tx = Transaction.On(this))
                    {
                        // Ceiling division: 2500 points with ppz 1000 give 3 zones of 1000, 1000
                        // and 500 points.
                        int numZones = (ptCount + ppz - 1) / ppz;
                        ResultsZone rzOld = this[0];
                        ResultsMatrix oldMat = rzOld.Matrix;
                        var vars = oldMat.GetVariables();
                        for (int i = 1; i < numZones; i++)      // zone 0 already created, add the rest
                        {
                            ResultsZone rz = AddZone(rzOld.ProcedureType, false, false);
                            rz.RampType = rzOld.RampType;
                            rz.Name = string.Format("{0} - {1}", ProcedureFactoryGeneral.GetSubTypeNameStatic(rzOld.ProcedureType, rzOld.RampType), i + 1); // zone numbering one based

                            // set var ids for new zone
                            ResultsMatrix newMat = rz.Matrix;
                            // copy the variables without data
                            newMat.CopyFromNoData(oldMat);

                            int spos = ppz * i;
                            int epos = spos + ppz;
                            // The last zone is clamped to the remaining points.
                            if (epos > ptCount) epos = ptCount;
                            int cnt = epos - spos;
                            int j = 0;
                            newMat.PointCount = cnt;
                            for (int k = spos; k < epos; k++) newMat.CopyPointFrom(oldMat, k, j++, vars);
                        }
                        // Zone 0 is trimmed only after every new zone has copied its points from
                        // it.
                        oldMat.RemovePoint(ppz, ptCount - ppz);     // resize original zone to ppz pts
                    }
                }
                this.ppz = 0;           // zero means we are done
                return true;
            }
            else return false;
        }

        // Replaces timestamp var with new zone based step time var
        internal void AddStepTime()
        {
            // Each zone's step time starts at its own first point, e.g. timestamps 120.5 and 121.0
            // give 0 and 0.5.
            for (int z = 0; z < this.Count; z++)
            {
                ResultsMatrix results = this[z].Matrix;
                // All Stabilize Drive or IsoDur show step time
                if (results.ContainsVariable(VariableConstants.ExperimentTimeSeconds))
                {
                    using (Transaction tx = Transaction.On(results))
                    {
                        int tsIdx = results.GetVariableIndex(VariableConstants.ExperimentTimeSeconds);
                        int stIdx = results.AddVariable(VariableConstants.ZoneTimeSeconds);
                        int pc = results.PointCount;              // test for empty zones
                        double ts0 = results.GetDouble(tsIdx, 0);
                        for (int i = 0; i < pc; i++)
                        {
                            double gap = results.GetDouble(tsIdx, i) - ts0;
                            results.SetValue(stIdx, i, gap, FromExperiment.False);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every matrix in this file gets the Orchestrator calculator.
        /// </summary>
        ResultsMatrixCalculator IResultsMatrixCalculatorFactory.CreateCalculator(ResultsMatrix matrix)
        {
            return new ResultsMatrixCalcOrche(matrix);
        }

        #region FastSerialization
        public override void FastWrite(BinaryWriter writer, object o)
        {
            // Key serialises this with FastRead and CreateDefaultProcedure on the same object.
            lock (Key)
            {
                // just used to supply consistent API for file reading, unused here, we read after header read
                FastSerializationWriteHelper2 helper = new FastSerializationWriteHelper2(ObjectTypeId, Version, writer);
                // PreWrite and PostWrite bracket the base output with this type's id and version.
                helper.PreWrite();
                // ResultsFileOrche has not changed, it is imported runs only - data saved to import only enabled file in RHW
                base.FastWrite(writer, o);
                helper.PostWrite();
            }
        }

        /// <summary>
        /// Only used by RHW as "import orchestrator" menu option, not exported by RHW itself
        /// </summary>
        public override bool FastRead(BinaryReader reader, IFastSerializationLog log, object o)
        {
            lock (Key)
            {
                FastSerializationReadHelper2 helper = new FastSerializationReadHelper2(ObjectTypeId, Version, reader, log, this);
                // The base content is read only when the header check passes; the read version is
                // not used.
                bool ok = helper.PreRead(out byte readVersion, out int internalVersionNumber);
                if (ok)
                {
                    ok = base.FastRead(reader, log, o); // base class supplies Procedure, Geometry and Sample
                    helper.PostRead();
                }
                return ok;
            }
        }
        #endregion // FastSerialization

        // FileObject ID/Version
        private short ObjectTypeId
        {
            // Written by FastWrite, checked by FastRead, and matched by the results file factory.
            get { return (short)ObjectTypeIds.ResultsFileOrche; }
        }

        private Byte Version
        {
            get { return 1; }
        }

        /// <summary>
        /// abstract function which knows the joint between ResultsFile and teh concrete Procedure it manages
        /// </summary>
        public override void CreateDefaultProcedure()
        {
            lock (Key)
            {
                // Replaces any existing Procedure.
                Procedure = new OrcheProc();            // no tooling sub objects to create or replace
            }
        }

        // used to filter procedures
        public override InstrumentRange InstrumentRange
        {
            get { return InstrumentRange.ORCHESTRATOR; }
        }

    }

}
