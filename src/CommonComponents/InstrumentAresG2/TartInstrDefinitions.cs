/*
 * Provides one shared instance, created when the type is first initialized and returned by
 * Instance; the private constructor stops other code from creating more.
 */
namespace CalroVex.CommonComponents.InstrumentAresG2
{
    internal class TartInstrDefinitions
    {
        // Fields
        private static readonly TartInstrDefinitions instance = new TartInstrDefinitions();

        // Constructors
        private TartInstrDefinitions()
        {
        }

        // Properties
        public static TartInstrDefinitions Instance
        {
            get
            {
                return instance;
            }
        }

        public void EnsureLoaded()
        {
        }
    }
}
