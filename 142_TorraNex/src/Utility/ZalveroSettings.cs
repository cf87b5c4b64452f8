using System;
using System.IO;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.Objects;
using Coplink_Interface.Utility;

namespace TorraNex.Utility
{
    /// <summary>
    /// TorraNex's settings: the TorraNex interface record (TorraNexString) stored as the setting "TorraNex" of system
    /// "ALL" in the common SETTINGS file, the operator's security record, and DEPART of the RMS data folder (Disk 1) of
    /// the installation whose DISK.DAT is in Settings.RMSPath; without DISK.DAT there, Depart stays null. Flags are
    /// stored "Y"/"N" and read true for "Y" or "1"; a blank or non-integer number reads 0.
    /// </summary>
    public class ZalveroSettings : IDisposable
    {
        private const string m_settingId = "TorraNex";
        private QuaveVik.Zalvero.Common.QuasaLin m_quasaLin;
        private ZalveroDepartmentFile m_depart;
        private TorraNexString m_interfaceSettings = new TorraNexString();
        private ZalveroRecordObjectsCmn.strSecSt m_securitySetting = new ZalveroRecordObjectsCmn.strSecSt();
        private bool m_isConfigured;

        public ZalveroSettings()
        {
            string rmsPath = Properties.Settings.Default.RMSPath;
            if (!rmsPath.EndsWith("\\"))
            {
                rmsPath += "\\";
            }

            m_interfaceSettings.tClearRec();
            m_securitySetting.tClearRec();
            if (!File.Exists(rmsPath + "DISK.DAT"))
            {
                return;
            }

            m_quasaLin = new QuaveVik.Zalvero.Common.QuasaLin(rmsPath);
            m_depart = new ZalveroDepartmentFile(m_quasaLin.Disk(1));
            using (SettingsManager settingsManager = new SettingsManager(m_quasaLin))
            {
                string storedValue = settingsManager.GetSetting(m_settingId, "ALL", "#AGENCY", "#CURRENT AGENCY#", "", false);
                m_isConfigured = !string.IsNullOrEmpty(storedValue.Trim());
                if (m_isConfigured)
                {
                    m_interfaceSettings.tRecBuffer = storedValue;
                }
            }
        }

        public bool IsConfigured { get { return m_isConfigured; } }
        public ZalveroDepartmentFile Depart { get { return m_depart; } }

        public string StartTime { get { return m_interfaceSettings.StartTime.Trim(); } set { m_interfaceSettings.StartTime = value; } }
        public string EndTime { get { return m_interfaceSettings.EndTime.Trim(); } set { m_interfaceSettings.EndTime = value; } }
        public int PollingInterval { get { return Number(m_interfaceSettings.PollingInterval); } set { m_interfaceSettings.PollingInterval = value.ToString(); } }
        public bool SubmissionByTimePeriod { get { return Flag(m_interfaceSettings.SubmissionByTimePeriodYN); } set { m_interfaceSettings.SubmissionByTimePeriodYN = Flag(value); } }
        public bool SubmissionByApproval { get { return Flag(m_interfaceSettings.SubmissionByApprovalYN); } set { m_interfaceSettings.SubmissionByApprovalYN = Flag(value); } }
        public int DurationDays { get { return Number(m_interfaceSettings.DurationDays); } set { m_interfaceSettings.DurationDays = value.ToString(); } }
        public bool DeleteTempFiles { get { return Flag(m_interfaceSettings.DeleteTempFilesYN); } set { m_interfaceSettings.DeleteTempFilesYN = Flag(value); } }
        public bool DisplayActivityMessages { get { return Flag(m_interfaceSettings.DisplayActivityMessagesYN); } set { m_interfaceSettings.DisplayActivityMessagesYN = Flag(value); } }
        public bool SaveToLogFile { get { return Flag(m_interfaceSettings.SaveToLogFileYN); } set { m_interfaceSettings.SaveToLogFileYN = Flag(value); } }
        public bool ExcludeSexCrimes { get { return Flag(m_interfaceSettings.ExcludeSexCrimesYN); } set { m_interfaceSettings.ExcludeSexCrimesYN = Flag(value); } }
        public bool ExcludeJuveniles { get { return Flag(m_interfaceSettings.ExcludeJuvenilesYN); } set { m_interfaceSettings.ExcludeJuvenilesYN = Flag(value); } }
        public bool HistoricalIncidentActivated { get { return Flag(m_interfaceSettings.HistoricalIncidentActivatedYN); } set { m_interfaceSettings.HistoricalIncidentActivatedYN = Flag(value); } }
        public bool HistoricalArrestActivated { get { return Flag(m_interfaceSettings.HistoricalArrestActivatedYN); } set { m_interfaceSettings.HistoricalArrestActivatedYN = Flag(value); } }
        public string IncidentFromDate { get { return m_interfaceSettings.IncidentFromDate.Trim(); } set { m_interfaceSettings.IncidentFromDate = value; } }
        public string IncidentTimeSpan { get { return m_interfaceSettings.IncidentTimeSpan.Trim(); } set { m_interfaceSettings.IncidentTimeSpan = value; } }
        public string ArrestFromDate { get { return m_interfaceSettings.ArrestFromDate.Trim(); } set { m_interfaceSettings.ArrestFromDate = value; } }
        public string ArrestTimeSpan { get { return m_interfaceSettings.ArrestTimeSpan.Trim(); } set { m_interfaceSettings.ArrestTimeSpan = value; } }
        public string HistoricalStartDate { get { return m_interfaceSettings.HistoricalStartDate.Trim(); } set { m_interfaceSettings.HistoricalStartDate = value; } }

        /// <summary>
        /// From the operator's security record (InitializeSecurity).
        /// </summary>
        public bool StateDataShareSettings { get { return Flag(m_securitySetting.StateDataShareSettings); } }

        /// <summary>
        /// Loads the user's security string of systemType; a blank one leaves every right cleared.
        /// </summary>
        public void InitializeSecurity(string userID, string systemType)
        {
            m_securitySetting.tClearRec();
            using (SecurityManager securityManager = new SecurityManager(m_quasaLin))
            {
                string rights = securityManager.GetSecurityRights(userID, systemType);
                if (!string.IsNullOrEmpty(rights.Trim()))
                {
                    m_securitySetting.tRecBuffer = rights;
                }
            }
        }

        public void Save()
        {
            using (SettingsManager settingsManager = new SettingsManager(m_quasaLin))
            {
                settingsManager.SaveSetting(m_settingId, m_interfaceSettings.tRecBuffer, "ALL", "#AGENCY", "#CURRENT AGENCY#", false, "");
            }
        }

        public void Dispose()
        {
        }

        private static bool Flag(string value)
        {
            return value.Trim().ToUpper() == "Y" || value.Trim() == "1";
        }

        private static string Flag(bool value)
        {
            return value ? "Y" : "N";
        }

        private static int Number(string value)
        {
            int number;
            return int.TryParse(value.Trim(), out number) ? number : 0;
        }
    }
}
