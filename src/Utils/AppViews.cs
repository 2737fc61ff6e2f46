/*
 * A factory makes a document's tab view from settings, which it builds from a view type or a short
 * object type id.
 */
namespace CalroVex.Utils
{
    public interface IAppViewFactory
    {
        IDocTab CreateView(IAppDoc document, IAppViewSettings settings);

        IAppViewSettings CreateViewSettings(AppViewType type);

        IAppViewSettings CreateViewSettings(short objectTypeId);
    }

    public interface IDocTab
    {
    }

    public interface IAppDoc
    {
    }

    public interface IAppViewSettings
    {
    }

    public enum AppViewType
    {
    }
}
