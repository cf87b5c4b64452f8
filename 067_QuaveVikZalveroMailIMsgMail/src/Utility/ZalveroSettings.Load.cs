using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    /// <summary>
    /// Reading and storing of settings records in the common SETTINGS file, through SettingsManager on the
    /// installation that was loaded (its DISK.DAT folder).
    /// </summary>
    public partial class ZalveroSettings
    {
        public string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode, bool setNoTerminate)
        {
            using (SettingsManager settingsManager = new SettingsManager(new QuaveVik.Zalvero.Common.QuasaLin(m_quasaLin.StartingPath)))
            {
                return settingsManager.GetSetting(settingID, system, userID, agencyCode, seqOrCode, setNoTerminate);
            }
        }

        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode, bool noBtrMessages, string seqOrCode)
        {
            using (SettingsManager settingsManager = new SettingsManager(new QuaveVik.Zalvero.Common.QuasaLin(m_quasaLin.StartingPath)))
            {
                settingsManager.SaveSetting(settingID, value, system, userID, agencyCode, noBtrMessages, seqOrCode);
            }
        }

        public void DeleteSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode)
        {
            using (SettingsManager settingsManager = new SettingsManager(new QuaveVik.Zalvero.Common.QuasaLin(m_quasaLin.StartingPath)))
            {
                settingsManager.DeleteSetting(settingID, system, userID, agencyCode, seqOrCode);
            }
        }

        /// <summary>
        /// From the agency's LOGONSETNG record; without one, passwords are compared ignoring case.
        /// </summary>
        public bool PasswordCaseSensitive
        {
            get
            {
                LogOnSettingsString logOnSettings = new LogOnSettingsString();
                string record = GetSetting("LOGONSETNG", "", "", "", "", true);
                if (!string.IsNullOrEmpty(record.Trim()))
                {
                    logOnSettings.tRecBuffer = record;
                }
                return logOnSettings.PasswordCaseSensitiveYN.Contains("Y");
            }
        }
    }
}
