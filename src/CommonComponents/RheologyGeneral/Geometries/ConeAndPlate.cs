/*
 * Declares the cone-and-plate geometry, with diameter and cone angle held in the inherited
 * dimension dictionary under their property names. Material is left to subclasses.
 */
namespace CalroVex.CommonComponents.RheologyGeneral.Geometries
{
    public abstract class ConeAndPlate : RheologyGeometry
    {
        public double Diameter
        {
            get { return GetDimension(nameof(Diameter)); }
            set { SetDimension(nameof(Diameter), value); }
        }

        /// <summary>
        /// The cone angle in seconds of arc.
        /// </summary>
        public double Angle
        {
            get { return GetDimension(nameof(Angle)); }
            set { SetDimension(nameof(Angle), value); }
        }

        public abstract GeometryParameterDefinition MaterialDefinition { get; }

        public abstract int Material { get; set; }
    }
}
