/*
 * Declares a solid sample geometry whose shape flag and measurements for both shapes live in the
 * inherited dimension dictionary. Icon, name, definitions and wizard pages are left to subclasses,
 * while CalculateFactors has a default that subclasses may override.
 */
using System.Collections.ObjectModel;
using CalroVex.CommonComponents.Variables;
using CalroVex.Embeddable;

namespace CalroVex.CommonComponents.RheologyGeneral.Geometries
{
    /// <summary>
    /// A solid sample, rectangular (thickness, width, length) or round (diameter, length).
    /// </summary>
    public abstract class SolidSample : RheologyGeometry
    {
        public bool IsRectangular
        {
            // The flag is stored as a double, 1 or 0, so it is copied and serialized like a
            // dimension. Any nonzero value reads as true, and an unset flag reads as 0, giving a
            // round sample by default.
            get { return GetDimension(nameof(IsRectangular)) != 0; }
            set { SetDimension(nameof(IsRectangular), value ? 1 : 0); }
        }

        public double Thickness
        {
            get { return GetDimension(nameof(Thickness)); }
            set { SetDimension(nameof(Thickness), value); }
        }

        public double Width
        {
            get { return GetDimension(nameof(Width)); }
            set { SetDimension(nameof(Width), value); }
        }

        public double Length
        {
            get { return GetDimension(nameof(Length)); }
            set { SetDimension(nameof(Length), value); }
        }

        public double Diameter
        {
            get { return GetDimension(nameof(Diameter)); }
            set { SetDimension(nameof(Diameter), value); }
        }

        public abstract System.Drawing.Icon TypeImage { get; }

        public abstract string GetDefaultName(IVariablesHandler variablesHandler, IVariablePreferences preferences);

        public abstract ReadOnlyCollection<GeometryParameterDefinition> GetDimensionDefinitions();

        public abstract ReadOnlyCollection<GeometryPageDefinition> GetWizardPages();

        protected virtual ScalarBucket CalculateFactors(ScalarBucket dimensions)
        {
            return new ScalarBucket(ScalarBucketIdsInstrument.GeometryFactors);
        }
    }
}
