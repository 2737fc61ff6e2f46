/*
 * Declares a fixture for extensional tests. Stress and strain constants, drum diameter, thickness
 * and width are typed views onto the inherited dimension dictionary, stored under their property
 * names, so the base class copies and serializes them. Icon, default name, dimension definitions,
 * wizard pages and factor calculation are left to each concrete fixture.
 */
using System.Collections.ObjectModel;
using CalroVex.CommonComponents.Variables;
using CalroVex.Embeddable;

namespace CalroVex.CommonComponents.RheologyGeneral.Geometries
{
    public abstract class ExtensionalFixture : RheologyGeometry
    {
        public double StressConstant
        {
            get { return GetDimension(nameof(StressConstant)); }
            set { SetDimension(nameof(StressConstant), value); }
        }

        public double StrainConstant
        {
            get { return GetDimension(nameof(StrainConstant)); }
            set { SetDimension(nameof(StrainConstant), value); }
        }

        public double DrumDiameter
        {
            get { return GetDimension(nameof(DrumDiameter)); }
            set { SetDimension(nameof(DrumDiameter), value); }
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

        public abstract System.Drawing.Icon TypeImage { get; }

        public abstract string GetDefaultName(IVariablesHandler variablesHandler, IVariablePreferences preferences);

        public abstract ReadOnlyCollection<GeometryParameterDefinition> GetDimensionDefinitions();

        public abstract ReadOnlyCollection<GeometryPageDefinition> GetWizardPages();

        /// <summary>
        /// Unlike SolidSample, which supplies an overridable default, every concrete fixture must
        /// implement this.
        /// </summary>
        protected abstract ScalarBucket CalculateFactors(ScalarBucket dimensions);
    }
}
