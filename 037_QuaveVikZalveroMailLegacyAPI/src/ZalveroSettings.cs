using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
    /// <summary>
    /// The agency's LOGONSETNG setting, read from its record string.
    /// </summary>
    public class ZalveroSettings
    {
        private LogOnSettingsString _logOnSettings = new LogOnSettingsString();

        public ZalveroSettings(string logOnSettings)
        {
            if (!string.IsNullOrEmpty(logOnSettings))
            {
                _logOnSettings.tRecBuffer = logOnSettings;
            }
        }

        /// <summary>
        /// A missing LOGONSETNG record means passwords are treated as case-insensitive.
        /// </summary>
        public bool PasswordCaseSensitive
        {
            get { return _logOnSettings.PasswordCaseSensitiveYN.Contains("Y"); }
        }
    }
}
