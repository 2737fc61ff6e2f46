/*
 * Declares the cup-and-bob geometry. Bob length, bob diameter and cup diameter are typed views
 * onto the inherited dimension dictionary, each stored under its own property name. The base
 * class's copy and serialization therefore carry them with no code here. Material, bob type,
 * naming, the dimension definitions and the dimensions page are left abstract for each concrete
 * cylinder class.
 */
using System.Collections.ObjectModel;
using CalroVex.CommonComponents.Variables;
using CalroVex.Embeddable;

namespace CalroVex.CommonComponents.RheologyGeneral.Geometries
{
    public abstract class ConcentricCylinders : RheologyGeometry
    {
        public double BobLength
        {
            get { return GetDimension(nameof(BobLength)); }
            set { SetDimension(nameof(BobLength), value); }
        }

        public double BobDiameter
        {
            get { return GetDimension(nameof(BobDiameter)); }
            set { SetDimension(nameof(BobDiameter), value); }
        }

        public double CupDiameter
        {
            get { return GetDimension(nameof(CupDiameter)); }
            set { SetDimension(nameof(CupDiameter), value); }
        }

        public abstract GeometryParameterDefinition MaterialDefinition { get; }

        public abstract int Material { get; set; }

        public abstract GeometryParameterDefinition BobTypeDimension { get; }

        protected abstract CommonBobType BobType { get; }

        protected abstract string BobTypeName { get; }

        protected abstract IGeometryPage GetDimensionsPage();

        /// <summary>
        /// The three bob checks judge a ScalarBucket passed in, not this geometry's own stored
        /// dimensions.
        /// </summary>
        protected abstract bool IsDINBob(ScalarBucket dimensions);

        protected abstract bool IsRecessedEndBob(ScalarBucket dimensions);

        protected abstract bool IsVaneBob(ScalarBucket dimensions);

        public abstract string GetDefaultName(IVariablesHandler variablesHandler, IVariablePreferences preferences);

        public abstract ReadOnlyCollection<GeometryParameterDefinition> GetDimensionDefinitions();
    }
}
