/*
 * Checks BuildOrcheGeom. The id picks the geometry class, and the leading parameters become
 * dimensions in metres, with the angle in seconds of arc.
 */
using CalroVex.CommonComponents.InstrumentOrche;
using CalroVex.CommonComponents.RheologyGeneral.Geometries;
using Xunit;

namespace CalroVex.Tests
{
    public class GeometryTests
    {
        private static float[] Param(params float[] values)
        {
            // Pads to 100 floats, the parameter block size the export writes; slots not given stay
            // 0.
            float[] param = new float[100];
            values.CopyTo(param, 0);
            return param;
        }

        [Fact]
        public void BuildsPlateConeAndDefaultFromOneBasedIds()
        {
            ParallelPlate plate = Assert.IsType<OrcheParallelPlate>(OrcheGeometryFactory.BuildOrcheGeom(2, Param(25, 1)));
            // 25 gives 25 × 2 / 1000 = 0.05, and gap 1 gives 1 / 1000 = 0.001.
            Assert.Equal(0.05, plate.Diameter, 9);
            Assert.Equal(0.001, plate.Gap, 9);

            ConeAndPlate cone = Assert.IsType<OrcheConeAndPlate>(OrcheGeometryFactory.BuildOrcheGeom(1, Param(20, 0.1F)));
            Assert.Equal(0.04, cone.Diameter, 9);
            // 0.1 rad × 180 / π × 3600 ≈ 20626.48, as RadiansToSeconds computes; one decimal
            // absorbs 0.1F's float rounding.
            Assert.Equal(20626.48, cone.Angle, 1);

            Assert.IsType<OrcheDefaultGeom>(OrcheGeometryFactory.BuildOrcheGeom(0, Param()));
        }

        [Fact]
        public void BuildsTensionFixturesInMetres()
        {
            SolidSample rect = Assert.IsType<OrcheTensionRect>(OrcheGeometryFactory.BuildOrcheGeom(12, Param(1, 5, 30)));
            Assert.True(rect.IsRectangular);
            Assert.Equal(0.001, rect.Thickness, 9);
            Assert.Equal(0.005, rect.Width, 9);
            Assert.Equal(0.03, rect.Length, 9);

            SolidSample cylinder = Assert.IsType<OrcheTensionCylindrical>(OrcheGeometryFactory.BuildOrcheGeom(11, Param(3, 7, 20)));
            Assert.False(cylinder.IsRectangular);
            // 3 gives a diameter of 3 × 2 / 1000 = 0.006, and 20 gives a length of 0.02.
            Assert.Equal(0.006, cylinder.Diameter, 9);
            Assert.Equal(0.02, cylinder.Length, 9);
        }
    }
}
