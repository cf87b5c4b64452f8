/*
 * Gives the generated settings class an empty public constructor.
 */
namespace QuaveVik.Zalvero.Export.Service.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
        }
    }
}
