namespace CalroVex.CommonComponents.RheologyGeneral.Geometries
{
    /// <summary>
    /// A geometry with no dimensions of its own.
    /// </summary>
    public abstract class ManualGeometry : RheologyGeometry
    {
    }
}
