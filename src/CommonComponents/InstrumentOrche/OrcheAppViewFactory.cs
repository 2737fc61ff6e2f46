/*
 * Implements the view factory for this instrument by returning null from every method, so no
 * document tab or view settings are ever built.
 */
using CalroVex.Utils;

namespace CalroVex.CommonComponents.InstrumentOrche
{
    public class OrcheAppViewFactory : IAppViewFactory
    {	
		// Methods

		public IDocTab CreateView( IAppDoc document, IAppViewSettings settings )
		{
            return null;
		}
		
		public IAppViewSettings CreateViewSettings( AppViewType type )
		{	
            return null;
		}
		
		public IAppViewSettings CreateViewSettings( short objectTypeId )
		{	
            return null;
		}
	}
}
