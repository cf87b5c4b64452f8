using System;
using System.IO;
using QuaveVik.Zalvero.Business.Common;

namespace JalraNia
{
    /// <summary>
    /// Loading and storing of the settings. The ZENRETOR record is the setting "ZENRETOR" of system "ALL" in the
    /// common SETTINGS file, reached through SettingsManager on the installation whose DISK.DAT is in
    /// My.Settings.RMSPath; DEPART is read from its RMS data folder (Disk 1). Without DISK.DAT there, Depart
    /// stays null and IsConfigured false.
    /// </summary>
    public partial class ZALVERO_Settings
    {
        public ZALVERO_Settings()
        {
            string rmsPath = My.MySettings.Default.RMSPath;
            if (!rmsPath.EndsWith("\\"))
            {
                rmsPath += "\\";
            }

            m_ZENRETORInterfaceSettings = new ZalveroRecordObjectsRms.strZENRETORInterface();
            m_ZENRETORInterfaceSettings.tClearRec();
            m_SecStSettings = new ZalveroRecordObjectsCmn.strSecSt();
            m_SecStSettings.tClearRec();
            if (!File.Exists(rmsPath + "DISK.DAT"))
            {
                return;
            }

            m_quasaLin = new QuasaLin(rmsPath);
            m_departRMS = new clsDepartRMS(m_quasaLin[1]);

            using (SettingsManager settingsManager = new SettingsManager(new QuaveVik.Zalvero.Common.QuasaLin(rmsPath)))
            {
                string storedValue = settingsManager.GetSetting("ZENRETOR", "ALL", "#AGENCY", "#CURRENT AGENCY#", "", false);
                m_isConfigured = !string.IsNullOrEmpty(storedValue.Trim());
                if (m_isConfigured)
                {
                    m_ZENRETORInterfaceSettings.tRecBuffer = storedValue;
                }
            }
        }

        private void SaveSetting(string settingID, string value, string system, string userID, string agencyCode, bool noBtrMessages, string seqOrCode)
        {
            using (SettingsManager settingsManager = new SettingsManager(new QuaveVik.Zalvero.Common.QuasaLin(m_quasaLin.StartingPath)))
            {
                settingsManager.SaveSetting(settingID, value, system, userID, agencyCode, noBtrMessages, seqOrCode);
            }
        }

        /// <summary>
        /// Loads the user's security string of systemType; a blank one leaves every right cleared.
        /// </summary>
        public void InitializeSecurity(string userID, string systemType)
        {
            m_SecStSettings.tClearRec();
            using (SecurityManager securityManager = new SecurityManager(new QuaveVik.Zalvero.Common.QuasaLin(m_quasaLin.StartingPath)))
            {
                string rights = securityManager.GetSecurityRights(userID, systemType);
                if (!string.IsNullOrEmpty(rights.Trim()))
                {
                    m_SecStSettings.tRecBuffer = rights;
                }
            }
        }
    }
}
