namespace QuaveVik.Zalvero.Business.Common
{
    using System;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// Provides settings data management functionality.
    /// </summary>
    public class SettingsManager : IDisposable
    {
        #region Fields

        /// <summary>
        /// Whether or not this object has been disposed.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The QuasaLin data transfer object.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// The settings data access layer component.
        /// </summary>
        private SettingsDALC _settingsDALC;

        /// <summary>
        /// Error messages.
        /// </summary>
        private string _errorMessage = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsManager"/> class.
        /// </summary>
        /// <param name="quasaLin">
        /// The QuasaLin.
        /// </param>
        public SettingsManager(QuasaLin quasaLin)
        {
            // The settings file is not opened here. OpenFileSettings opens it on first use and
            // keeps it until Dispose.
            this._quasaLin = quasaLin;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the error message.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Release unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing">
        /// Determines if we are disposing of resources or not.
        /// </param>
        protected internal void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_settingsDALC != null)
                    {
                        this._settingsDALC.Dispose();
                        this._settingsDALC = null;
                    }

                    if (_quasaLin != null)
                    {
                        this._quasaLin = null;
                    }
                }

                // Note disposing has been done.
                _disposed = true;
            }
        }
        #endregion

        #region Public Methods

        #region Settings Methods

        /// <summary>
        /// Gets a setting.
        /// </summary>
        public string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode, bool setNoTerminate)
        {
            // The error is cleared before OpenFileSettings runs, so an open failure recorded there
            // survives to the caller. Exceptions are never thrown out of this method; they are
            // caught, stored in ErrorMessage and answered with an empty string. Callers must check
            // ErrorMessage to tell a failure apart from a setting that does not exist.
            _errorMessage = string.Empty;
            string settingResult = string.Empty;

            try
            {
                // Substitute the agency record call variable with the current entry
                // (should be established on initialization; but for the purpose of correctness)
                if (agencyCode == "#CURRENT AGENCY#")
                {
                    // Only the exact token "#CURRENT AGENCY#" is swapped for the department
                    // agency. Any other code, "#AGENCY" included, goes into the key as given.
                    agencyCode = _quasaLin.GetDepartmentAgency();
                }

                this.OpenFileSettings();
                Settings settings = new Settings();
                settings.AgencyCode = agencyCode;
                settings.UserID = userID;
                settings.System = system;
                settings.SettingID = settingID;
                settings.SeqOrCode = seqOrCode;

                // The key is agency code, user ID, system, setting ID and sequence or code. The
                // value itself is held in VarPortion.
                if (this._settingsDALC.Get(ref settings))
                {
                    settingResult = settings.VarPortion;
                }

                if (settings != null)
                {
                    settings.Dispose();
                    settings = null;
                }
            }
            catch (Exception ex)
            {
                this._errorMessage = ex.ToString();
                settingResult = string.Empty;
            }

            return settingResult;
        }

        /// <summary>
        /// Gets a setting.
        /// </summary>
        public string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode)
        {
            return this.GetSetting(settingID, system, userID, agencyCode, seqOrCode, false);
        }

        /// <summary>
        /// Gets a setting.
        /// </summary>
        public string GetSetting(string settingID, string system, string userID, string agencyCode)
        {
            return this.GetSetting(settingID, system, userID, agencyCode, string.Empty);
        }

        /// <summary>
        /// Gets a setting.
        /// </summary>
        public string GetSetting(string settingID, string system, string userID)
        {
            // When no agency is given, the current department agency is used.
            return this.GetSetting(settingID, system, userID, "#CURRENT AGENCY#");
        }

        /// <summary>
        /// Gets a setting.
        /// </summary>
        public string GetSetting(string settingID, string system)
        {
            // When no user is given, the user field is the literal "#AGENCY".
            return this.GetSetting(settingID, system, "#AGENCY");
        }

        /// <summary>
        /// Gets a setting.
        /// </summary>
        public string GetSetting(string settingID)
        {
            // When no system is given, "CMN" is used. Example: GetSetting("X") reads system "CMN",
            // user "#AGENCY", the current department agency and an empty sequence.
            return this.GetSetting(settingID, "CMN");
        }

        /// <summary>
        /// Saves a setting.
        /// </summary>
        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode, bool noBtrMessages, string seqOrCode)
        {
            _errorMessage = string.Empty;

            try
            {
                if (agencyCode == "#CURRENT AGENCY#")
                {
                    agencyCode = _quasaLin.GetDepartmentAgency();
                }

                this.OpenFileSettings();

                using (Settings settings = new Settings())
                {
                    settings.AgencyCode = agencyCode;
                    settings.UserID = userID;
                    settings.System = system;
                    settings.SettingID = settingID;
                    settings.SeqOrCode = seqOrCode;
                    settings.VarPortion = value;

                    // InsertOrUpdate overwrites any existing value under the same key. This method
                    // returns nothing, and a failure shows only through ErrorMessage.
                    this._settingsDALC.InsertOrUpdate(settings);

                    if (this._settingsDALC.LastStatus != BtrStatus.Okay)
                    {
                        this._errorMessage = string.Format("Unable to save setting {0}.  LastStatus = {1}.  ", settingID, Enum.GetName(typeof(BtrStatus), this._settingsDALC.LastStatus));
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.ToString();
            }
        }

        /// <summary>
        /// Saves a setting.
        /// </summary>
        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode, bool noBtrMessages)
        {
            this.SaveSetting(settingID, value, system, userID, agencyCode, noBtrMessages, string.Empty);
        }

        /// <summary>
        /// Saves a setting.
        /// </summary>
        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode)
        {
            this.SaveSetting(settingID, value, system, userID, agencyCode, false);
        }

        /// <summary>
        /// Saves a setting.
        /// </summary>
        public void SaveSetting(string settingID, string value, string system, string userID)
        {
            this.SaveSetting(settingID, value, system, userID, "#CURRENT AGENCY#");
        }

        /// <summary>
        /// Saves a setting.
        /// </summary>
        public void SaveSetting(string settingID, string value, string system)
        {
            this.SaveSetting(settingID, value, system, "#AGENCY");
        }

        /// <summary>
        /// Saves a setting.
        /// </summary>
        public void SaveSetting(string settingID, string value)
        {
            this.SaveSetting(settingID, value, "CMN");
        }

        /// <summary>
        /// Deletes a setting.
        /// </summary>
        public BtrStatus DeleteSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode)
        {
            this._errorMessage = string.Empty;
            // The status starts as Okay and stays Okay if an exception occurs before LastStatus is
            // read. Callers must check ErrorMessage as well as the returned status.
            BtrStatus status = BtrStatus.Okay;

            try
            {
                if (agencyCode == "#CURRENT AGENCY#")
                {
                    agencyCode = this._quasaLin.GetDepartmentAgency();
                }

                this.OpenFileSettings();

                using (Settings settings = new Settings())
                {
                    settings.AgencyCode = agencyCode;
                    settings.UserID = userID;
                    settings.System = system;
                    settings.SettingID = settingID;
                    settings.SeqOrCode = seqOrCode;

                    this._settingsDALC.Delete(settings);
                }

                // The status is read from the DALC after the delete, regardless of what Delete
                // returned.
                status = this._settingsDALC.LastStatus;
            }
            catch (Exception ex)
            {
                this._errorMessage = ex.ToString();
            }

            return status;
        }

        /// <summary>
        /// Deletes a setting.
        /// </summary>
        public BtrStatus DeleteSetting(string settingID, string system, string userID, string agencyCode)
        {
            return this.DeleteSetting(settingID, system, userID, agencyCode, string.Empty);
        }

        /// <summary>
        /// Deletes a setting.
        /// </summary>
        public BtrStatus DeleteSetting(string settingID, string system, string userID)
        {
            return this.DeleteSetting(settingID, system, userID, "#CURRENT AGENCY#");
        }

        /// <summary>
        /// Deletes a setting.
        /// </summary>
        public BtrStatus DeleteSetting(string settingID, string system)
        {
            return this.DeleteSetting(settingID, system, "#AGENCY");
        }

        /// <summary>
        /// Deletes a setting.
        /// </summary>
        public BtrStatus DeleteSetting(string settingID)
        {
            return this.DeleteSetting(settingID, "CMN");
        }
        #endregion
        #endregion

        #region Private Methods

        #region File Settings Methods
        /// <summary>
        /// Ensures the settings file is open.
        /// </summary>
        private void OpenFileSettings()
        {
            // The path is resolved on every call but is used only when a DALC has to be created.
            string filePathSettings = _quasaLin.DataFilePath("SETTINGS");

            // Open settings file
            if (this._settingsDALC == null)
            {
                this._settingsDALC = new SettingsDALC(filePathSettings, _quasaLin.LoggedInID, true);
            }

            // File has been closed by a dispose and garbage collection...
            if (!this._settingsDALC.FileIsOpen)
            {
                // A DALC whose file is no longer open is disposed and replaced by a fresh one on
                // the same path.
                this._settingsDALC.Dispose();
                this._settingsDALC = null;
                this._settingsDALC = new SettingsDALC(filePathSettings, _quasaLin.LoggedInID, true);
            }

            // Check to see if it opened correctly.
            if (this._settingsDALC.LastStatus != BtrStatus.Okay)
            {
                // An open failure is recorded but not thrown, and the calling method carries on.
                // If that method then throws, its catch replaces this message with the exception
                // text.
                this._errorMessage = string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePathSettings, Enum.GetName(typeof(BtrStatus), this._settingsDALC.LastStatus));
            }
        }
        #endregion
        #endregion
    }
}
