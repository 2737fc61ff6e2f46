using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.RheologyGeneral.Geometries;
using CalroVex.Utils;
using CalroVex.CommonComponents.General;
using CalroVex.Embeddable;
using CalroVex.CommonComponents.Variables;
using System.Windows.Forms;
using CalroVex.CommonComponents.InstrumentAresG2;



namespace CalroVex.CommonComponents.InstrumentOrche
{
	/// <summary>
	/// Geometry indicies for Orche
	/// </summary>
    public class OrcheGeomInd
    {
		/// <summary>
		/// Invalid geometry
		/// </summary>
		public const int NULL_GEOM = -1;
		/// <summary>
		/// cone and plate
		/// </summary>
		public const int CONE_PLATE_GEOM = 0;
		/// <summary>
		/// parallel plate
		/// </summary>
		public const int PARA_PLATE_GEOM = 1;	
		/// <summary>
		/// Torsion rectangular
		/// </summary>
		public const int TOR_RECT_GEOM = 2;		
		/// <summary>
		/// Couette or cup and bob
		/// </summary>
		public const int COUETTE_GEOM = 3;			
		/// <summary>
		/// Conical cup / cylindrical bob
		/// </summary>
		public const int CONI_CYLN_GEOM = 4;
		/// <summary>
		/// Single cantilever
		/// </summary>
		public const int FIBER_GEOM = 5;			
		/// <summary>
		/// Film fixture
		/// </summary>
		public const int FILM_GEOM = 6;			
		/// <summary>
		/// Double cantilever
		/// </summary>
		public const int DUAL_CANT_GEOM = 7;		
		/// <summary>
		/// Single bend fixture
		/// </summary>
		public const int SINGLE_BEND_GEOM = 8;		
		/// <summary>
		/// Torsion cylindrical
		/// </summary>
		public const int TOR_CYLN_GEOM = 9;	
		/// <summary>
		/// Tension cylindrical
		/// </summary>
		public const int TEN_CYLN_GEOM = 10;		
		/// <summary>
		/// Tension rectangular
		/// </summary>
        public const int TEN_RECT_GEOM = 11;  	
		/// <summary>
		/// Three point bend
		/// </summary>
        public const int THREE_BEND_GEOM = 12; 	
		/// <summary>
		/// Shear sandwich fixture
		/// </summary>
        public const int SHEAR_SAND_GEOM = 13;	
		/// <summary>
		/// Extensional with special geometry modifications
		/// </summary>
        public const int SPECIAL_GEOM_G = 14;		
		/// <summary>
		/// Double wall with Couette
		/// </summary>
        public const int DB_WALL_COU_GEOM = 15; 		 
		/// <summary>
		/// Couette with rotated bob
		/// </summary>
        public const int COUETTE_ROT_BOB = 16;			 
		/// <summary>
		/// Cone and plate with rotated bob
		/// </summary>
        public const int CONI_ROT_BOB = 17;	
		/// <summary>
		/// Torsional RSA mode A
		/// </summary>
		public const int TEN_RECT_RL = 18;
		/// <summary>
		/// Three point bend
		/// </summary>
		public const int THREE_BEND_RL = 19;
		/// <summary>
		/// Clamped 3 point bend fixture
		/// </summary>
		public const int CLAMPED_3PT_GEOM = 20;
		 /// <summary>
		/// Round shear fixture
		/// </summary>
		public const int ROUND_SHEAR_SAND_GEOM = 21;
		/// <summary>
		/// 1 point bend fixture
		/// </summary>
		public const int DMTA_1PT_GEOM = 22;
		/// <summary>
		/// 3 point bend fixture
		/// </summary>
		public const int DMTA_3PT_GEOM = 23;
		/// <summary>
		/// Extensional with error fixture
		/// </summary>
		public const int ARES_EXT_ERR_GEOM = 24;
		/// <summary>
		/// Extensional with normal fixture
		/// </summary>
		public const int ARES_EXT_GEOM = 25;
		/// <summary>
		/// DSC Calibration
		/// </summary>
		public const int DSC_CALIB_GEOM = 27;
		/// <summary>
		/// Bob only
		/// </summary>
		public const int BOBONLY_GEOM = 28;
		/// <summary>
		/// RPM only
		/// </summary>
		public const int RPMONLY_GEOM = 29;
		/// <summary>
		/// Micro Tract Magnet and cup
		/// </summary>
		public const int MT_COUETTE_GEOM = 30;
		/// <summary>
		/// EC Shear sample cell
		/// </summary>
		public const int EC_GEOMSHEAR = 31;
		/// <summary>
		/// EC Linear sample cell
		/// </summary>
		public const int EC_GEOMLINEAR = 32;  
		
		// Geometry constant indicies
		// cone and plate
        /// <summary>
        /// Index for radius in geometry constant vector.
        /// </summary>
        public const int GC_CONERAD = 0; 			
        /// <summary>
        /// Index for cone angle in geometry constant vector.
        /// </summary>
		public const int GC_CONEANG = 1;		
        /// <summary>
        /// Index for cone gap in geometry constant vector.
        /// </summary>
		public const int GC_CONEGAP = 2;		
		// parallel plate
		/// <summary>
		/// Index for plate radius in geometry constant vector.
		/// </summary>
		public const int GC_PPRAD = 0;			
		/// <summary>
		/// Index for plate gap in geometry constant vector.
		/// </summary>
        public const int GC_PPGAP = 1;			
		// torsion rectangular
		// Thickness, width, and length are common to many geometries
		/// <summary>
		/// Index for thickness in geometry constant vector.
		/// </summary>
        public const int GC_THICK = 0;			
		/// <summary>
		/// Index for width in geometry constant vector.
		/// </summary>
		public const int GC_WIDTH = 1;			
		/// <summary>
		/// Index for length in geometry constant vector.
		/// </summary>
		public const int GC_LENGTH = 2;
		/// <summary>
		/// Torsional spring for torsional material tester
		/// </summary>
        public const int GC_SPRING = 3;			
		// Couette
		/// <summary>
		/// Index for cup radius in geometry constant vector.
		/// </summary>
        public const int GC_CUPRAD = 0;			
		/// <summary>
		/// Index for bob radius in geometry constant vector.
		/// </summary>
		public const int GC_BOBRAD = 1;			
		/// <summary>
		/// Index for bob length in geometry constant vector.
		/// </summary>
        public const int GC_BOBLEN = 2;			
		// fiber cantilever and helix
		/// <summary>
		/// Index for fiber radius in geometry constant vector.
		/// </summary>
        public const int GC_FIBERRAD = 0;		
		// film
		/// <summary>
		/// Index for film thickness default value in geometry constant vector.
		/// </summary>
        public const int GC_FILMTHICK = 0;		
		/// <summary>
		/// Index for default width in geometry constant vector.
		/// </summary>
		public const int GC_FILMWIDTH = 1;		
		// DMA round shear sandwich 
		/// <summary>
		/// Index for radius in geometry constant vector.
		/// </summary>
        public const int GC_ROUNDRAD = 0;		
		/// <summary>
		/// Index for length in geometry constant vector.
		/// </summary>
        public const int GC_ROUNDLEN = 2;		
		// DMA 1, 2, 3 pt bend
		/// <summary>
		/// Index for torsional spring ? in geometry constant vector.
		/// </summary>
        public const int GC_KT = 0;				
		/// <summary>
		/// Index for shear spring ? in geometry constant vector.
		/// </summary>
		public const int GC_KS = 1;				
		// Double Wall bob in cup
		/// <summary>
		/// Index for inner cup diameter  geometry constant vector.
		/// </summary>
        public const int GC_DWIC = 0;			
		/// <summary>
		/// Index for inner bob diameter  geometry constant vector.
		/// </summary>
		public const int GC_DWIB = 1;			
		/// <summary>
		/// Index for bob length  geometry constant vector.
		/// </summary>
        public const int GC_DWBL = 2;			
		/// <summary>
		/// Index for outer bob diameter  geometry constant vector.
		/// </summary>
		public const int GC_DWOB = 3;			
		/// <summary>
		/// Index for outer cup diameter  geometry constant vector.
		/// </summary>
        public const int GC_DWOC = 4;			
	}


	/// <summary>
	/// Creator for orche geometries.
    /// originally in GeomAndConsts.cs"
	/// </summary>
    public class OrcheGeometryFactory
    {
        /// <summary>
        /// The type id is ignored; every call yields a fresh parallel plate built with the
        /// parameterless constructor.
        /// </summary>
        public IGeometry Create(short objectTypeId)
        {
            return new OrcheParallelPlate();
        }

		/// <summary>
		/// Builds a parallel plate with no constants, so Diameter and Gap keep their base-class
		/// defaults.
		/// </summary>
		public static RheologyGeometry BuildOrcheGeom()
		{
			return new OrcheParallelPlate(OrcheGeomInd.PARA_PLATE_GEOM, null);
		}

		
		/// <summary>
        /// Returns a geometry
        /// </summary>
		/// <param name="id">Geometry id code</param>
		/// <param name="param">Geometry constants array</param>
        /// <returns>A geometry object</returns>
        public static RheologyGeometry BuildOrcheGeom(int id, float[] param)
        {
            // Incoming ids are one-based while the OrcheGeomInd constants are zero-based, so id 2
            // selects PARA_PLATE_GEOM (1). The shifted value is also what gets passed on to the
            // geometry constructors.
            id -= 1;
            switch (id)
            {
                case OrcheGeomInd.CONE_PLATE_GEOM:
                    return new OrcheConeAndPlate(id, param);
                case OrcheGeomInd.PARA_PLATE_GEOM:
                    return new OrcheParallelPlate(id, param);
                // Only these eight indices get a dedicated class; any other id, including 0 (which
                // becomes NULL_GEOM), falls through to OrcheDefaultGeom.
                case OrcheGeomInd.COUETTE_GEOM:
                    return new OrcheCouette(id, param);
                case OrcheGeomInd.TOR_RECT_GEOM:
                    return new OrcheTorsionRect(id, param);
                case OrcheGeomInd.TEN_RECT_GEOM:
                    return new OrcheTensionRect(id, param);
                case OrcheGeomInd.TEN_CYLN_GEOM:
                    return new OrcheTensionCylindrical(id, param);
                // Both extensional variants build the same class and differ only in the id they
                // carry.
                case OrcheGeomInd.ARES_EXT_GEOM:
                    return new OrcheExtensional(id, param);
                case OrcheGeomInd.ARES_EXT_ERR_GEOM:
                    return new OrcheExtensional(id, param);
                // No range check is made and param is passed along unchanged. Except for the
                // parallel plate and the default geometry, the constructors index param without a
                // null check, so a null or short array throws.
                default:
                    return new OrcheDefaultGeom(id, param);
            }
        }
    }


	/// <summary>
	/// Parallel Plate Parameters
	/// </summary>
	/// <see cref="ParallelPlateConstantsPage"/>
	public sealed class OrcheParallelPlate : ParallelPlate
	{
        /// <summary>
        /// The same name is returned for both the geometry and the experiment XAML.
        /// </summary>
        private const string geomName = "AresG2Geometry-ParallelPlate";


		/// <summary>
		/// Create experiment parallel plate geometry
		/// </summary>
		public OrcheParallelPlate()
		{
		}

		/// <summary>
		/// Build from manual 
		/// </summary>
		/// <param name="id"></param>
		/// <param name="param"></param>
        public OrcheParallelPlate(int id, float[] param)
        {
            // A null array leaves Diameter and Gap at their defaults, which is what the
            // parameterless BuildOrcheGeom relies on.
            if (param == null)
                return;
            // The constant is a radius, so it is doubled to get the diameter, and the 0.001 factor
            // turns millimetres into metres: a radius of 25 gives 0.05.
            Diameter = .002 * param[OrcheGeomInd.GC_PPRAD];
            // A gap of 1 gives 0.001.
            Gap = .001 * param[OrcheGeomInd.GC_PPGAP];
        }

        public override string XAMLFileNameGeometry
        {
            get
            {
                return geomName;
            }
        }

        public override string XAMLFileNameExperiment
        {
            get
            {
                return geomName;
            }
        }

		/// <summary>
		/// Not implemented
		/// </summary>
		public override GeometryParameterDefinition MaterialDefinition
		{
			get
			{
				return new GeometryParameterDefinition();
			}
		}

		/// <summary>
		/// Not implemented
		/// </summary>
		public override int Material
		{
			get
			{
                // Reading or writing Material always throws, even though MaterialDefinition
                // returns an empty definition.
                throw new NotImplementedException();
			}
			set
			{
                throw new NotImplementedException();
			}
		}

        protected override IGeometryPage GetConstantsPage()
        {
            throw new NotImplementedException();
        }

		/// <summary>
		/// Clone method for deep copy
		/// </summary>
		/// <returns>Clone of this</returns>
		public override object Clone()
		{
			// Copies state from this plate into a new object without going through the param-based
			// constructor.
			OrcheParallelPlate result = new OrcheParallelPlate();
			result.CopyFrom(this);
			return result;
		}
	}



    /// <summary>
    /// Fallback for unmapped ids. The id and constants are discarded, so the result carries no
    /// dimensions.
    /// </summary>
    public class OrcheDefaultGeom : ManualGeometry
    {
        private const string geomName = "AresG2Geometry-Manual";


        public OrcheDefaultGeom(int id, float[] param)
        {
        }

        public override string XAMLFileNameGeometry
        {
            get
            {
                return geomName;
            }
        }

        public override string XAMLFileNameExperiment
        {
            get
            {
                return geomName;
            }
        }

        protected override IGeometryPage GetConstantsPage()
        {
            throw new NotImplementedException();
        }

        public override object Clone()
        {
            // Cloning this geometry always throws.
            throw new NotImplementedException();
        }
    }


	/// <summary>
	/// Cone and Plate Parameters
	/// </summary>
	/// <see cref="ConeAndPlateConstantsPage"/>
	public class OrcheConeAndPlate : ConeAndPlate
	{
        private const string geomName = "AresG2Geometry-ConeAndPlate";


        /// <summary>
        /// Build from manual
        /// </summary>
        /// <param name="id"></param>
        /// <param name="param"></param>
        public OrcheConeAndPlate(int id, float[] param)
        {
            // A cone radius of 20 gives a diameter of 0.04.
            Diameter = .002 * param[OrcheGeomInd.GC_CONERAD];
            // The angle constant is treated as radians and stored in the seconds unit that
            // RadiansToSeconds produces. The gap constant at GC_CONEGAP is never read.
            Angle = RheologyGeometry.RadiansToSeconds(param[OrcheGeomInd.GC_CONEANG]);
        }


        public override string XAMLFileNameGeometry
        {
            get
            {
                return geomName;
            }
        }

        public override string XAMLFileNameExperiment
        {
            get
            {
                return geomName;
            }
        }

		/// <summary>
		/// Not implemented
		/// </summary>
		public override GeometryParameterDefinition MaterialDefinition
		{
			get
			{
				return new GeometryParameterDefinition();
			}
		}

		/// <summary>
		/// Not implemented
		/// </summary>
		public override int Material
		{
			get
			{
                throw new NotImplementedException();
			}
			set
			{
                throw new NotImplementedException();
			}
		}

        protected override IGeometryPage GetConstantsPage()
        {
            throw new NotImplementedException();
        }

        public override object Clone()
        {
            // Cloning always throws, unlike OrcheParallelPlate.
            throw new NotImplementedException();
        }
    }


	/// <summary>
	/// Concentric Cylinders Couette Parameters
	/// </summary>
	/// <see cref="CouetteConstantsPage"/>
	public class OrcheCouette : ConcentricCylinders
	{
        private const string geomName = "AresG2Geometry-Couette";

        /// <summary>
        /// All three values are in millimetres. The two radii are doubled to diameters, for example
        /// a bob radius of 12.5 gives 0.025, while the bob length is scaled only by 0.001.
        /// </summary>
        public OrcheCouette(int id, float[] param)
        {
            BobLength = .001 * param[OrcheGeomInd.GC_BOBLEN];
            BobDiameter = .002 * param[OrcheGeomInd.GC_BOBRAD];
            CupDiameter = .002 * param[OrcheGeomInd.GC_CUPRAD];
        }

        public override string XAMLFileNameGeometry
        {
            get
            {
                return geomName;
            }
        }

        public override string XAMLFileNameExperiment
        {
            get
            {
                return geomName;
            }
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        public override GeometryParameterDefinition MaterialDefinition
        {
            get
            {
                return new GeometryParameterDefinition();
            }
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        public override int Material
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        protected override IGeometryPage GetConstantsPage()
        {
            throw new NotImplementedException();
        }

        public override object Clone()
        {
            throw new NotImplementedException();
        }

        public override GeometryParameterDefinition BobTypeDimension
        {
            get
            {
                return new GeometryParameterDefinition();
            }
        }

        protected override CommonBobType BobType
        {
            get
            {
                return CommonBobType.Straight;
            }
        }

        protected override IGeometryPage GetDimensionsPage()
        {
            throw new NotImplementedException();
        }

        protected override bool IsDINBob(ScalarBucket dimensions)
        {
            return false;
        }

        protected override bool IsRecessedEndBob(ScalarBucket dimensions)
        {
            return false;
        }

        protected override bool IsVaneBob(ScalarBucket dimensions)
        {
            return false;
        }

        /// <summary>
        /// Reading BobTypeName always throws, even though BobType reports Straight.
        /// </summary>
        protected override string BobTypeName
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override string GetDefaultName(CalroVex.CommonComponents.Variables.IVariablesHandler variablesHandler, CalroVex.CommonComponents.Variables.IVariablePreferences preferences)
        {
            return "OrcheCouette";
        }

        /// <summary>
        /// Returns an empty read-only list, so no dimensions are listed for editing.
        /// </summary>
        public override ReadOnlyCollection<GeometryParameterDefinition> GetDimensionDefinitions()
        {
            List<GeometryParameterDefinition> dims = new List<GeometryParameterDefinition>();
            return new ReadOnlyCollection<GeometryParameterDefinition>(dims);
        }
    }


	/// <summary>
	/// Torsion Rectangular Parameters
	/// </summary>
	/// <see cref="SolidSampleConstantsPage"/>
	public sealed class OrcheTorsionRect : SolidSample
	{
        private const string geomName = "AresG2Geometry-SolidSample";

        /// <summary>
        /// Reads thickness, width and length from constant slots 0 to 2, each scaled from
        /// millimetres to metres. The spring constant at GC_SPRING is not read.
        /// </summary>
        public OrcheTorsionRect(int id, float[] param)
        {
            IsRectangular = true;
            Thickness = .001 * param[OrcheGeomInd.GC_THICK];
            Width = .001 * param[OrcheGeomInd.GC_WIDTH];
            Length = .001 * param[OrcheGeomInd.GC_LENGTH];
        }

        public override string XAMLFileNameGeometry
        {
            get
            {
                return geomName;
            }
        }

        public override string XAMLFileNameExperiment
        {
            get
            {
                return geomName;
            }
        }

        public override string GetDefaultName(CalroVex.CommonComponents.Variables.IVariablesHandler variablesHandler, CalroVex.CommonComponents.Variables.IVariablePreferences preferences)
        {
            return "OrcheTorsionRect";
        }

        protected override IGeometryPage GetConstantsPage()
        {
            throw new NotImplementedException();
        }

        public override object Clone()
        {
            throw new NotImplementedException();
        }

        public override ReadOnlyCollection<GeometryParameterDefinition> GetDimensionDefinitions()
        {
            List<GeometryParameterDefinition> dims = new List<GeometryParameterDefinition>();
            return new ReadOnlyCollection<GeometryParameterDefinition>(dims);
        }

        public override System.Drawing.Icon TypeImage
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override ReadOnlyCollection<GeometryPageDefinition> GetWizardPages()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns an empty factors bucket, so no geometry factors are computed from the
        /// dimensions.
        /// </summary>
        protected override ScalarBucket CalculateFactors(ScalarBucket dimensions)
        {
            ScalarBucket result = new ScalarBucket(ScalarBucketIdsInstrument.GeometryFactors);
            return result;
        }
    }

	/// <summary>
	/// Tension Rectangular Parameters
	/// </summary>
	/// <see cref="SolidSampleConstantsPage"/>
	public sealed class OrcheTensionRect : SolidSample
    {
        private const string geomName = "AresG2Geometry-SolidSample";

        /// <summary>
        /// Uses the same slot layout as OrcheTorsionRect.
        /// </summary>
        public OrcheTensionRect(int id, float[] param)
        {
            IsRectangular = true;
            Thickness = .001 * param[OrcheGeomInd.GC_THICK];
            Width = .001 * param[OrcheGeomInd.GC_WIDTH];
            Length = .001 * param[OrcheGeomInd.GC_LENGTH];
        }

        public override string XAMLFileNameGeometry
        {
            get
            {
                return geomName;
            }
        }

        public override string XAMLFileNameExperiment
        {
            get
            {
                return geomName;
            }
        }

        public override string GetDefaultName(CalroVex.CommonComponents.Variables.IVariablesHandler variablesHandler, CalroVex.CommonComponents.Variables.IVariablePreferences preferences)
        {
            return "OrcheTensionRect";
        }

        protected override IGeometryPage GetConstantsPage()
        {
            throw new NotImplementedException();
        }

        public override object Clone()
        {
            throw new NotImplementedException();
        }

        public override ReadOnlyCollection<GeometryParameterDefinition> GetDimensionDefinitions()
        {
            List<GeometryParameterDefinition> dims = new List<GeometryParameterDefinition>();
            return new ReadOnlyCollection<GeometryParameterDefinition>(dims);
        }

        public override System.Drawing.Icon TypeImage
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override ReadOnlyCollection<GeometryPageDefinition> GetWizardPages()
        {
            throw new NotImplementedException();
        }

        protected override ScalarBucket CalculateFactors(ScalarBucket dimensions)
        {
            ScalarBucket result = new ScalarBucket(ScalarBucketIdsInstrument.GeometryFactors);
            return result;
        }
    }

	/// <summary>
	/// Tension Cylindrical Parameters
	/// </summary>
	/// <see cref="SolidSampleConstantsPage"/>
	public sealed class OrcheTensionCylindrical : SolidSample
    {
        private const string geomName = "AresG2Geometry-SolidSample";

		public OrcheTensionCylindrical()
		{
			
		}

		/// <param name="id">Geometry id code</param>
		/// <param name="param">Geometry constants array</param>
		public OrcheTensionCylindrical(int id, float[] param)
        {
            IsRectangular = false;
            // A radius of 3 gives a diameter of 0.006.
            Diameter = .002 * param[OrcheGeomInd.GC_ROUNDRAD];
            Length = .001 * param[OrcheGeomInd.GC_ROUNDLEN];
        }

        public override string GetDefaultName(CalroVex.CommonComponents.Variables.IVariablesHandler variablesHandler, CalroVex.CommonComponents.Variables.IVariablePreferences preferences)
        {
            return "OrcheTensionCylindrical";
        }

        public override ReadOnlyCollection<GeometryParameterDefinition> GetDimensionDefinitions()
        {
            List<GeometryParameterDefinition> dims = new List<GeometryParameterDefinition>();
            return new ReadOnlyCollection<GeometryParameterDefinition>(dims);
        }

        public override string XAMLFileNameGeometry
        {
            get
            {
                return geomName;
            }
        }

        public override string XAMLFileNameExperiment
        {
            get
            {
                return geomName;
            }
        }

        public override System.Drawing.Icon TypeImage
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override ReadOnlyCollection<GeometryPageDefinition> GetWizardPages()
        {
            throw new NotImplementedException();
        }

        protected override IGeometryPage GetConstantsPage()
        {
            throw new NotImplementedException();
        }

        public override object Clone()
        {
			// Relies on the parameterless constructor so that CopyFrom supplies all the state.
			OrcheTensionCylindrical result = new OrcheTensionCylindrical();
			result.CopyFrom(this);
			return result;
        }
    }


	/// <summary>
	/// Extensional Array Parameters
	/// </summary>
	public sealed class OrcheExtensional : ExtensionalFixture
    {
        /// <summary>
        /// Drum diameter in millimetres; the constructor converts it to metres.
        /// </summary>
        private const double AresExtDrumDia = 10.3;
		private const string geomName = "AresG2Geometry-ExtensionalFixture";


        public OrcheExtensional(int id, float[] param)
        {
            // Slots 0 and 1 are stored unscaled. Slots 2 and 3 are thickness and width in
            // millimetres, converted to metres.
            StressConstant = param[OrcheGeomInd.GC_KT];
            StrainConstant = param[OrcheGeomInd.GC_KS];
            DrumDiameter = AresExtDrumDia * .001;
            Thickness = param[2] * .001;
            Width = param[3] * .001;
        }

        public override string XAMLFileNameGeometry
        {
            get
            {
                return geomName;
            }
        }

        public override string XAMLFileNameExperiment
        {
            get
            {
                return geomName;
            }
        }

        public override string GetDefaultName(CalroVex.CommonComponents.Variables.IVariablesHandler variablesHandler, CalroVex.CommonComponents.Variables.IVariablePreferences preferences)
        {
            return "OrcheExtensional";
        }

        protected override IGeometryPage GetConstantsPage()
        {
            throw new NotImplementedException();
        }

        public override object Clone()
        {
            throw new NotImplementedException();
        }

        public override ReadOnlyCollection<GeometryParameterDefinition> GetDimensionDefinitions()
        {
            List<GeometryParameterDefinition> dims = new List<GeometryParameterDefinition>();
            return new ReadOnlyCollection<GeometryParameterDefinition>(dims);
        }

        public override System.Drawing.Icon TypeImage
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override ReadOnlyCollection<GeometryPageDefinition> GetWizardPages()
        {
            throw new NotImplementedException();
        }

        protected override ScalarBucket CalculateFactors(ScalarBucket dimensions)
        {
            ScalarBucket result = new ScalarBucket(ScalarBucketIdsInstrument.GeometryFactors);
            return result;
        }
    }
}
