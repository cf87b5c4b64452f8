using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.Cad2Cad2;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Cad2Cad.Server.ModelServices
{
    /// <summary>
    /// Reads and writes the settings model (ConfigSettings.xml beside the program) and the MPS data the
    /// main window shows.
    /// </summary>
    public class MainWindowModelService
    {
        private TraceSource _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);

        public string MpsFolder { get; set; }

        public string ConfigFileName
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "ConfigSettings.xml"; }
        }

        public Cad2CadConfig LoadConfig()
        {
            Cad2CadConfigHelper.InitializeConfigSettingsHelper();
            return Cad2CadConfigHelper.GetConfigSettings(ConfigFileName);
        }

        public void SaveConfig(Cad2CadConfig config)
        {
            Cad2CadConfigHelper.SaveConfigSettings(config, ConfigFileName);
        }

        public void SaveSettingsRecord(string interfaceName, string enabledItems, string system, string extra1, string extra2, bool isActive, string count)
        {
            // The enabled APIs are traced; the MPS settings file of the installation is not written here.
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}", "Interface", interfaceName, "EnabledApis", enabledItems);
        }

        /// <summary>
        /// Editing is allowed once the logon prompt returned the user's ID.
        /// </summary>
        public bool CheckEditSecurity(string userSecurity)
        {
            return !string.IsNullOrEmpty(userSecurity);
        }

        /// <summary>
        /// The code table of the given type (MPSCODES "JR", "CR", ...) for the agency, code to description.
        /// </summary>
        public Dictionary<string, string> GetCodes(string fileName, string codeType, string agencyCode)
        {
            if (string.IsNullOrEmpty(MpsFolder))
            {
                return new Dictionary<string, string>();
            }
            LookupDataManager lookupDataManager = new LookupDataManager(new QuasaLin(MpsFolder));
            return lookupDataManager.GetLookupTable(LookupTableType.MPSCodes, codeType, agencyCode) ?? new Dictionary<string, string>();
        }
    }
}
