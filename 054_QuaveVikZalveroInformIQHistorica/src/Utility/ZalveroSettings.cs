/*
 * Loads, defaults and saves the historical interface's settings record, and also holds the user's
 * security rights record, for whichever system is found on disk. The constructor picks the RMS
 * path if RECORDS.EXE exists there, or otherwise the MPS path if PL.EXE exists.
 * SetZalveroVariables then builds a QuasaLin for that path, publishes its paths as process
 * environment variables, reads the stored record, fills blank fields with defaults and saves it
 * back. The public properties are thin views over that one record: text fields are trimmed on
 * read, and flags and numbers are converted through StringHelper and the private numeric helpers.
 * Changes stay in memory until Save writes the whole record, and the two security properties need
 * InitializeSecurity to have run first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;

namespace QuaveVik.Zalvero.InformIQ.Historical.Utility
{
    public class ZalveroSettings : IDisposable
    {
        /// <summary>
        /// Set once Dispose(bool) has run, so later calls do nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Record id passed with the "ALL" key to SettingsManager for both reading and writing, so
        /// loading and Save address the same stored entry.
        /// </summary>
        private const string _settingId = "InformIQHis";

        /// <summary>
        /// Created in SetZalveroVariables. SettingsManager and SecurityManager are both built from
        /// it, so Save and InitializeSecurity need a system path to have been found first.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// The loaded settings record. Every interface property reads or writes one of its fields,
        /// and tRecBuffer holds the whole record as the single string that gets stored.
        /// </summary>
        private InformIQHistoricalInterfaceString _interfaceSettings;
        /// <summary>
        /// Stays null until InitializeSecurity runs.
        /// </summary>
        private SecStString _securitySetting;
        /// <summary>
        /// True only when the stored record was non-blank at load time. Filling in defaults and
        /// saving them does not change it.
        /// </summary>
        private bool _isConfigured;

        public bool IsConfigured
        {
            get { return this._isConfigured; }
        }

        public string StartTime
        {
            // Text fields come back trimmed but are stored exactly as given, with no format check.
            get { return this._interfaceSettings.StartTime.Trim(); }
            set
            {
                this._interfaceSettings.StartTime = value;
            }
        }

        public string EndTime
        {
            get { return this._interfaceSettings.EndTime.Trim(); }
            set
            {
                this._interfaceSettings.EndTime = value;
            }
        }

        public int PollingInterval
        {
            // Unparsable text reads as 0. For example, "10" gives 10 and "abc" gives 0.
            get { return this.GetNumericValue(this._interfaceSettings.PollingInterval.Trim()); }
            set
            {
                // Stored as the decimal text of value; for example, 15 becomes "15".
                string numericValue = this.SetNumericValue(value);
                this._interfaceSettings.PollingInterval = numericValue;
            }
        }

        public bool ExportAttachments
        {
            // The record keeps flags as text. StringHelper turns them into a bool on read and back
            // into text on write.
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.ExportAttachments.Trim()); }
            set
            {
                this._interfaceSettings.ExportAttachments = StringHelper.SetBooleanValue(value);
            }
        }

        public bool ExportImages
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.ExportImages.Trim()); }
            set
            {
                this._interfaceSettings.ExportImages = StringHelper.SetBooleanValue(value);
            }
        }

        public bool RequireApproval
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.RequireApprovalYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.RequireApprovalYN = yesNoValue;
            }
        }

        public bool ExcludeDrugs
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.ExcludeDrugsYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.ExcludeDrugsYN = yesNoValue;
            }
        }

        public bool ExcludeJuveniles
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.ExcludeJuvenilesYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.ExcludeJuvenilesYN = yesNoValue;
            }
        }

        public bool ExcludeSexCrimes
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.ExcludeSexCrimesYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.ExcludeSexCrimesYN = yesNoValue;
            }
        }

        public bool DisplayActivityMessages
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.DisplayActivityMessagesYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.DisplayActivityMessagesYN = yesNoValue;
            }
        }

        public bool SaveToLogFile
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.SaveToLogFileYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.SaveToLogFileYN = yesNoValue;
            }
        }

        public string HistoricalEndDate
        {
            get { return this._interfaceSettings.HistoricalEndDate.Trim(); }
            set
            {
                this._interfaceSettings.HistoricalEndDate = value;
            }
        }

        /// <summary>
        /// Each historical record type (dispatch, incident, arrest, warrant, citation) has the same
        /// trio of fields: an activation flag, a from-date and a time span, all kept as text and
        /// not checked here.
        /// </summary>
        public bool HistoricalDispatchActivated
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.HistoricalDispatchActivatedYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.HistoricalDispatchActivatedYN = yesNoValue;
            }
        }

        public string DispatchFromDate
        {
            get { return this._interfaceSettings.DispatchFromDate.Trim(); }
            set
            {
                this._interfaceSettings.DispatchFromDate = value;
            }
        }

        public string DispatchTimeSpan
        {
            get { return this._interfaceSettings.DispatchTimeSpan.Trim(); }
            set
            {
                this._interfaceSettings.DispatchTimeSpan = value;
            }
        }

        public bool HistoricalIncidentActivated
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.HistoricalIncidentActivatedYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.HistoricalIncidentActivatedYN = yesNoValue;
            }
        }

        public string IncidentFromDate
        {
            get { return this._interfaceSettings.IncidentFromDate.Trim(); }
            set
            {
                this._interfaceSettings.IncidentFromDate = value;
            }
        }

        public string IncidentTimeSpan
        {
            get { return this._interfaceSettings.IncidentTimeSpan.Trim(); }
            set
            {
                this._interfaceSettings.IncidentTimeSpan = value;
            }
        }

        public bool HistoricalArrestActivated
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.HistoricalArrestActivatedYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.HistoricalArrestActivatedYN = yesNoValue;
            }
        }

        public string ArrestFromDate
        {
            get { return this._interfaceSettings.ArrestFromDate.Trim(); }
            set
            {
                this._interfaceSettings.ArrestFromDate = value;
            }
        }

        public string ArrestTimeSpan
        {
            get { return this._interfaceSettings.ArrestTimeSpan.Trim(); }
            set
            {
                this._interfaceSettings.ArrestTimeSpan = value;
            }
        }

        public bool HistoricalWarrantActivated
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.HistoricalWarrantActivatedYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.HistoricalWarrantActivatedYN = yesNoValue;
            }
        }

        public string WarrantFromDate
        {
            get { return this._interfaceSettings.WarrantFromDate.Trim(); }
            set
            {
                this._interfaceSettings.WarrantFromDate = value;
            }
        }

        public string WarrantTimeSpan
        {
            get { return this._interfaceSettings.WarrantTimeSpan.Trim(); }
            set
            {
                this._interfaceSettings.WarrantTimeSpan = value;
            }
        }

        public bool HistoricalCitationActivated
        {
            get { return StringHelper.GetBooleanValue(this._interfaceSettings.HistoricalCitationActivatedYN.Trim()); }
            set
            {
                string yesNoValue = StringHelper.SetBooleanValue(value);
                this._interfaceSettings.HistoricalCitationActivatedYN = yesNoValue;
            }
        }

        public string CitationFromDate
        {
            get { return this._interfaceSettings.CitationFromDate.Trim(); }
            set
            {
                this._interfaceSettings.CitationFromDate = value;
            }
        }

        public string CitationTimeSpan
        {
            get { return this._interfaceSettings.CitationTimeSpan.Trim(); }
            set
            {
                this._interfaceSettings.CitationTimeSpan = value;
            }
        }

        /// <summary>
        /// Read-only, and read from the security record rather than the settings record, so
        /// InitializeSecurity must have been called first.
        /// </summary>
        public bool InitiateDataShareSubmission
        {
            get { return StringHelper.GetBooleanValue(this._securitySetting.InitiateDataShareSubmission.Trim()); }
        }

        public bool StateDataShareSettings
        {
            get { return StringHelper.GetBooleanValue(this._securitySetting.StateDataShareSettings.Trim()); }
        }

        /// <summary>
        /// Chooses the system by probing for its executable. RMS is tried first, so when both paths
        /// are valid the MPS path is ignored.
        /// </summary>
        public ZalveroSettings()
        {
            string rmsPath = Properties.Settings.Default.RmsPath;
            string mpsPath = Properties.Settings.Default.MpsPath;

            // A trailing backslash is added so the file name can be appended directly. For
            // example, "..\..\..\RMS" becomes "..\..\..\RMS\" and is probed as
            // "..\..\..\RMS\RECORDS.EXE".
            if (!rmsPath.EndsWith(@"\"))
            {
                rmsPath += @"\";
            }

            if (!mpsPath.EndsWith(@"\"))
            {
                mpsPath += @"\";
            }

            if ((!String.IsNullOrEmpty(rmsPath)) && (File.Exists(rmsPath + @"RECORDS.EXE")))
            {
                this.SetZalveroVariables(rmsPath, ZalveroSystem.Rms);
            }
            else if ((!String.IsNullOrEmpty(mpsPath)) && (File.Exists(mpsPath + @"PL.EXE")))
            {
                this.SetZalveroVariables(mpsPath, ZalveroSystem.Mps);
            }
            else
            {
                // In this branch only the message box is shown; no QuasaLin or settings record is
                // created.
                MessageBox.Show(@"The paths for Rms and Mps are invalid." + "\nCorrect the paths specified in the configuration file.");
            }
        }

        /// <summary>
        /// Builds the system connection, publishes its paths, then loads and completes the settings
        /// record. The order matters: SettingsManager needs the QuasaLin, and defaults can only be
        /// judged once the record is loaded.
        /// </summary>
        private void SetZalveroVariables(string systemPath, ZalveroSystem zalveroSystem)
        {
            string newDate = "";
            string newValue = "";

            // The environment variables are set for this process and are inherited by any child
            // process it starts, so other code can read the executable, data and agency paths from
            // them.
            this._quasaLin = new QuasaLin(systemPath);

            //Set Environment Variables
            Environment.SetEnvironmentVariable("ZalveroExeRunningPath", this._quasaLin.SystemInfo(zalveroSystem).ExecutablePath);
            Environment.SetEnvironmentVariable("ZalveroDataPath", this._quasaLin.SystemInfo(zalveroSystem).DataPath);
            Environment.SetEnvironmentVariable("ZalveroAgencyPath", this._quasaLin.SystemInfo(zalveroSystem).AgencyPath);

            //Get settings from the database
            this._interfaceSettings = new InformIQHistoricalInterfaceString();

            using (SettingsManager settingsManager = new SettingsManager(this._quasaLin))
            {
                // A blank result means nothing has been stored under this id yet.
                newValue = settingsManager.GetSetting(ZalveroSettings._settingId, "ALL");
            }

            //Empty the record and then load it.
            this._interfaceSettings.tClearRec();
            // A blank stored value leaves the cleared record as it is, so each field checked below
            // reads as blank and gets its default.
            if (String.IsNullOrEmpty(newValue.Trim()))
            {
                this._isConfigured = false;

                //Use the default values.  All variables are defaulted to blanks when tClearRec is performed above.
            }
            else
            {
                this._isConfigured = true;
                // Assigning the buffer loads every field at once from the stored string.
                this._interfaceSettings.tRecBuffer = newValue;
            }

            // Only blank fields receive defaults, so stored values win. Fields not listed here,
            // such as the exclusion, approval and activation flags, stay blank when nothing was
            // stored.
            if (String.IsNullOrEmpty(this._interfaceSettings.StartTime.Trim()))
            {
                newDate = "03:00 AM";
                this._interfaceSettings.StartTime = newDate;
            }

            if (String.IsNullOrEmpty(this._interfaceSettings.EndTime.Trim()))
            {
                newDate = "04:00 AM";
                this._interfaceSettings.EndTime = newDate;
            }

            if (String.IsNullOrEmpty(this._interfaceSettings.PollingInterval.Trim()))
            {
                newValue = "10";
                this._interfaceSettings.PollingInterval = newValue;
            }

            if (String.IsNullOrEmpty(this._interfaceSettings.DisplayActivityMessagesYN.Trim()))
            {
                newValue = "Y";
                this._interfaceSettings.DisplayActivityMessagesYN = newValue;
            }

            if (String.IsNullOrEmpty(this._interfaceSettings.SaveToLogFileYN.Trim()))
            {
                newValue = "N";
                this._interfaceSettings.SaveToLogFileYN = newValue;
            }

            if (String.IsNullOrEmpty(this._interfaceSettings.ExportAttachments.Trim()))
            {
                newValue = "N";
                this._interfaceSettings.ExportAttachments = newValue;
            }

            if (String.IsNullOrEmpty(this._interfaceSettings.ExportImages.Trim()))
            {
                newValue = "N";
                this._interfaceSettings.ExportImages = newValue;
            }

            // Saving here writes the defaults back, so the next load finds them already stored.
            this.Save();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the two records and drops the QuasaLin reference without disposing it. The
        /// _disposed flag turns repeat calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (this._securitySetting != null)
                    {
                        this._securitySetting.Dispose();
                        this._securitySetting = null;
                    }

                    if (this._interfaceSettings != null)
                    {
                        this._interfaceSettings.Dispose();
                        this._interfaceSettings = null;
                    }

                    if (this._quasaLin != null)
                    {
                        this._quasaLin = null;
                    }
                }
                this._disposed = true;
            }
        }

        /// <summary>
        /// Parses with int.Parse and swallows any failure, so an empty string, "abc", or a number
        /// beyond int's range all return 0.
        /// </summary>
        private int GetNumericValue(string value)
        {
            int convertedValue = 0;
            try
            {
                convertedValue = int.Parse(value);
            }
            catch
            {
                // failed, just return the default value.
            }

            return convertedValue;
        }

        /// <summary>
        /// Returns the decimal text of value. The "0" fallback is used only if the round trip
        /// through int.Parse throws.
        /// </summary>
        private string SetNumericValue(int value)
        {
            string convertedValue = "0";
            try
            {
                convertedValue = int.Parse(value.ToString()).ToString();
            }
            catch
            {
                // failed, just return the default value.
            }

            return convertedValue;
        }

        /// <summary>
        /// Finds a field by name in the settings record and returns its trimmed text. This lets
        /// callers read any field by name, including ones with no property of their own.
        /// </summary>
        public string GetSettingByName(string fieldName)
        {
            short fieldIndex = this._interfaceSettings.tFieldByName(fieldName);
            return this._interfaceSettings.tGetFieldValue(fieldIndex).Trim();
        }

        /// <summary>
        /// Opens a SecurityManager for this call only and returns the raw rights string for the
        /// given user and system type.
        /// </summary>
        private string GetSecurity(string userID, string systemType)
        {
            using (SecurityManager securityManager = new SecurityManager(this._quasaLin, ""))
            {
                return securityManager.GetSecurityRights(userID, systemType);
            }
        }

        /// <summary>
        /// Replaces the security record each time it is called. A blank rights string leaves the
        /// record cleared, so the two security properties then read blank fields.
        /// </summary>
        public void InitializeSecurity(string userID, string systemType)
        {
            string newValue = "";
            this._securitySetting = new SecStString();

            newValue = this.GetSecurity(userID, systemType);

            //Empty the record and then load it.
            this._securitySetting.tClearRec();
            if (!String.IsNullOrEmpty(newValue.Trim()))
                this._securitySetting.tRecBuffer = newValue;
        }

        /// <summary>
        /// Writes the whole in-memory record under the same id and key the constructor read from,
        /// so every property change made since loading is persisted together.
        /// </summary>
        public void Save()
        {
            using (SettingsManager settingsManager = new SettingsManager(this._quasaLin))
            {
                settingsManager.SaveSetting(ZalveroSettings._settingId, this._interfaceSettings.tRecBuffer, "ALL");
            }
        }
    }
}
