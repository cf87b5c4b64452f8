/*
 * Carries one start-up path setting, which is an empty string until it is assigned.
 */
namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers {

    public class MelvatoZalveroConfigData {

        public MelvatoZalveroConfigData() { }
        private string _startUpPath = string.Empty;
        public string StartUpPath {
            get { return _startUpPath; }
            set { _startUpPath = value; }
        }

    }
}
