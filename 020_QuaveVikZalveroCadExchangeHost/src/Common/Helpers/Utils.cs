using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.CadExchange.Host.Common.Helpers
{
    /// <summary>
    /// The installation (QuasaLin of the exe folder) and the department values the screens and
    /// lookups read from it.
    /// </summary>
    public class Utils
    {
        private readonly QuasaLin _quasaLin;

        public Utils(EventBoard eventBoard, string exeFileDirectory, string mpsDataDirectory, string depFileDirectory)
        {
            _quasaLin = new QuasaLin(exeFileDirectory);
        }

        public QuasaLin QuasaLin
        {
            get { return _quasaLin; }
        }

        public string GetJur()
        {
            return _quasaLin.Depart.Jur.Trim();
        }

        public string GetDepartmentAgency()
        {
            return _quasaLin.GetDepartmentAgency();
        }
    }
}
