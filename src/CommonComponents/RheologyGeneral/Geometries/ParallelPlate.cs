/*
 * Declares the parallel-plate geometry, with diameter and gap held in the inherited dimension
 * dictionary under their property names. Material is left abstract for subclasses.
 */
namespace CalroVex.CommonComponents.RheologyGeneral.Geometries
{
    public abstract class ParallelPlate : RheologyGeometry
    {
        public double Diameter
        {
            get { return GetDimension(nameof(Diameter)); }
            set { SetDimension(nameof(Diameter), value); }
        }

        public double Gap
        {
            get { return GetDimension(nameof(Gap)); }
            set { SetDimension(nameof(Gap), value); }
        }

        public abstract GeometryParameterDefinition MaterialDefinition { get; }

        public abstract int Material { get; set; }
    }
}
