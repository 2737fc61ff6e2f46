/*
 * Memberless geometry marker types, plus a bob-type enum whose only value is Straight.
 */
namespace CalroVex.CommonComponents.RheologyGeneral.Geometries
{
    public class GeometryParameterDefinition
    {
    }

    public class GeometryPageDefinition
    {
    }

    public interface IGeometryPage
    {
    }

    public enum CommonBobType
    {
        Straight
    }
}
