/*
 * Saves and reads one record of the SETTINGS file per call, keyed by setting ID, system, user ID,
 * agency code and sequence-or-code. Setting MpsExePath builds the QuasaLin that locates the file.
 * Each call then opens a SettingsDALC on it and fills a settings object with the key. It writes
 * the record with InsertOrUpdate or reads it with Get, then closes and disposes both objects in a
 * finally block. The record's variable portion is either a plain string or a SettingsRebidString
 * buffer whose named fields hold rebid, interval, APU and duplicate flags. Diagnostics are
 * appended to PathLog.txt in the application base directory only when that file already exists, so
 * logging is switched on by creating the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DranoRo;
using ZalveroRecordObjectsCmn;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;

namespace BtrieveConnection
{
    /// <summary>
    /// Reads and writes records in the SETTINGS file through SettingsDALC. MpsExePath must be set
    /// before SaveSettingNet or GetSettingNet, because its setter is the only place
    /// _quasaLin is created. Without it, both methods fail inside their try and return
    /// false or an empty string.
    /// </summary>
    class Settings : IDisposable
    {
        #region Private members
        /// <summary>
        /// Created by CreateObjects and cleared by RemoveObjects; the save and read methods below
        /// go through SettingsDALC instead of this object.
        /// </summary>
        private BtrieveClass btrieve = null;
        private recSettings recSettings = null;
        private bool terminateIfCritical = false;
        private bool showErrors = false;
        private bool globalSuppressErrorDisplay = false;

        /// <summary>
        /// These defaults are what Agency, UserID and SystemType return until a caller sets them;
        /// the save and read methods take their own user and agency arguments.
        /// </summary>
        private string agency = "#AGENCY";
        private string userID = "#AGENCY";
        private string systemType = "MPS";
        private string cmnDataPath = string.Empty;

        private string mpsPath = string.Empty;
        private string mpsDataPath = string.Empty;

        /// <summary>
        /// Holds the trimmed path last given to MpsExePath; while it is still empty, _quasaLin and
        /// _dbHelper are null.
        /// </summary>
        private string mpsExePath = string.Empty;

        /// <summary>
        /// Rebuilt together with _quasaLin each time MpsExePath is set, so it always wraps the
        /// current QuasaLin.
        /// </summary>
        private DBHelper _dbHelper;
        private QuasaLin _quasaLin;

        /// <summary>
        /// Guards Dispose so that repeated calls, including the one from the finalizer, set the
        /// flag only once.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region Constructor

        public Settings()
        {
            // Creates btrieve and recSettings up front; the SETTINGS file itself is opened per
            // call, not here.
            CreateObjects();
        }

        ~Settings()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization.
            Dispose(false);
        }
        #endregion

        #region Public Methods

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime to skip the finalizer, since disposal has already run.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only sets _isDisposed; dropping btrieve and recSettings is left to RemoveObjects.
            if (!_isDisposed)
            {
                _isDisposed = true;
            }
        }
        #endregion

        #region Create/Remove Objects

        private void CreateObjects()
        {
            // The null checks make a repeated call keep the existing instances instead of
            // replacing them.
            if (btrieve == null)
                btrieve = new BtrieveClass();
            if (recSettings == null)
                recSettings = new recSettingsClass();
        }

        /// <summary>
        /// Clears btrieve and recSettings; nothing shown here creates them again, because
        /// CreateObjects runs only from the constructor.
        /// </summary>
        public void RemoveObjects()
        {
            RemoveObjects(true);
        }

        private void RemoveObjects(bool disposing)
        {
            if (btrieve != null)
                btrieve = null;
            if (recSettings != null)
                recSettings = null;
        }
        #endregion

        #region Public Properties

        public string Agency
        {
            get { return this.agency; }
            set { this.agency = value; }
        }

        public string UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }

        public string SystemType
        {
            get { return this.systemType; }
            set { this.systemType = value; }
        }

        public string CmnDataPath
        {
            get { return this.cmnDataPath; }
            set { this.cmnDataPath = value; }
        }


        public bool TerminateIfCritical
        {
            get { return this.terminateIfCritical; }
            set { this.terminateIfCritical = value; }
        }

        public bool ShowErrors
        {
            get { return this.showErrors; }
            set { this.showErrors = value; }
        }

        public bool GlobalSuppressErrorDisplay
        {
            get { return this.globalSuppressErrorDisplay; }
            set { this.globalSuppressErrorDisplay = value; }
        }

        public string MpsDataPath
        {
            get { return this.mpsDataPath; }
            set
            {
                // Trimmed and uppercased, so " c:\mps\data " is stored as "C:\MPS\DATA"; a null
                // value throws at Trim before anything is stored.
                mpsDataPath = value.Trim().ToUpper();

                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][MpsDataPath Property] : Set MpsDataPath = " + mpsDataPath);
                    }
                }
            }
        }

        public string MpsExePath
        {
            get { return this.mpsExePath; }
            set
            {
                // Trimmed but, unlike MpsDataPath, not uppercased.
                mpsExePath = value.Trim();

                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][MpsExePath] : Set QuasaLin - MpsExePath = " + mpsExePath);
                    }
                }
                // Every set replaces both objects, even when the path has not changed, and
                // DBHelper is built on the new QuasaLin so the two always match.
                _quasaLin = new QuasaLin(mpsExePath, true);
                _dbHelper = new DBHelper(_quasaLin);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes one SETTINGS record and returns true unless an exception is thrown; a failing
        /// status from InsertOrUpdate is only logged, so the method still returns true. With no
        /// extra parameters the variable portion is value. With any extra parameters it is the
        /// SettingsRebidString buffer and value is ignored, even when none of the keys is
        /// recognised.
        /// </summary>
        public bool SaveSettingNet(string settingID, string value, string system, string userID, string agencyCode, bool noMessages, string seqOrCode, List<KeyValuePair<string, string>> additionalParamaters)
        {            
            bool returnValue = true;

            // This first pass over the extra parameters only feeds the log line below;
            // DISABLEDUPLICATE is stored but not logged.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
            {
                string useRebid = string.Empty;
                string interval = string.Empty;
                string useApu = string.Empty;

                if (additionalParamaters != null && additionalParamaters.Count > 0)
                {
                    foreach (KeyValuePair<string, string> sPair in additionalParamaters)
                    {
                        switch (sPair.Key.ToUpper())
                        {
                            case "USEREBID":
                                useRebid = sPair.Value.ToUpper();
                                break;

                            case "REBIDINTERVAL":
                                interval = sPair.Value;
                                break;

                            case "USEAPU":
                                useApu = sPair.Value.ToUpper();
                                break;
                        }
                    }
                }

                using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                {
                    sw.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][SaveSettingNet] : entering method with settingID = " + settingID + " and system = " + system + " and userID = " + userID + " and agencyCode = " + agencyCode + " and useRebid = " + useRebid + " and interval = " + interval + " and useAPU = " + useApu);
                }
            }

            SettingsDALC _settingsDALC = null;
            QuaveVik.Zalvero.Common.Objects.Settings _settings = null;
            SettingsRebidString _varPortion = null;
            // Becomes true whenever the list has at least one entry, whatever its keys are.
            bool _hashExtraParams = false;
            
            if ( additionalParamaters != null && additionalParamaters.Count > 0)
            {
                _hashExtraParams = true;
                _varPortion = new SettingsRebidString();

                foreach (KeyValuePair<string,string> sPair in additionalParamaters)
                {
                    // Keys match case-insensitively and values are stored uppercased, so
                    // ("useRebid", "y") sets AutoRebidYN to "Y". Unknown keys are ignored, and a
                    // repeated key keeps its last value.
                    switch (sPair.Key.ToUpper())
                    {
                        case "USEREBID":
                            _varPortion.AutoRebidYN = sPair.Value.ToUpper();
                            break;

                        case "REBIDINTERVAL":
                            _varPortion.RebidInterval = sPair.Value.ToUpper();
                            break;

                        case "USEAPU":
                            _varPortion.UseApuYN = sPair.Value.ToUpper();
                            break;

                        case "DISABLEDUPLICATE":
                            _varPortion.DisableDuplicateYN = sPair.Value.ToUpper();
                            break;
                    }
                }
            }


            try
            {
                // The file is opened per call and closed in finally, so no handle stays open
                // between calls.
                _settingsDALC = new SettingsDALC(_quasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                _settings = new QuaveVik.Zalvero.Common.Objects.Settings();
                if (_settingsDALC != null)
                {
                    // Null or empty system and user default to "CMN" and "#AGENCY". Here system
                    // keeps its case, whereas GetSettingNet uppercases it before the lookup.
                    system = string.IsNullOrEmpty(system) ? "CMN" : system;
                    userID = string.IsNullOrEmpty(userID) ? "#AGENCY" : userID;

                    _settings.SettingID = settingID;
                    _settings.System = system;
                    _settings.UserID = userID;
                    _settings.AgencyCode = agencyCode;
                    _settings.SeqOrCode = seqOrCode;
                    if (_hashExtraParams)
                    {
                        // tRecBuffer is the combined buffer built from the fields set above; any
                        // field not supplied keeps whatever a new SettingsRebidString starts with.
                        _settings.VarPortion = _varPortion.tRecBuffer;
                    }
                    else
                    {
                        _settings.VarPortion = value;
                    }
                    
                    
                    _settingsDALC.InsertOrUpdate(_settings, 0);

                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                    {
                        using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                        {
                            // LastStatus is the only place the write's outcome shows up; it does
                            // not change returnValue.
                            sw.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][SaveSettingNet] : _settingsDALC.InsertOrUpdate(_settings) status = " + _settingsDALC.LastStatus.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + " - ERROR [BtrieveConnection][SaveSettingNet] : " + e.ToString());
                    }
                }
                // Any exception ends here with false, including one raised while opening the file
                // or building the DALC.
                returnValue = false;
            }
            finally
            {
                // Runs after success and after failure; the DALC is closed before it is disposed.
                if (_settingsDALC != null)
                {
                    _settingsDALC.CloseFile();
                    _settingsDALC.Dispose();
                    _settingsDALC = null;
                }
                if (_settings != null)
                {
                    _settings.Dispose();
                    _settings = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Reads one SETTINGS record by key and returns its variable portion, or one named field of
        /// it when field is given. It returns an empty string when the record is not found, when
        /// field is not one of the four names below, or when an exception occurs.
        /// </summary>
        public string GetSettingNet(string settingID, string system, string userID, string agencyCode, string seqOrCode, bool noTerminate, string field)
        {
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
            {
                using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                {
                    sw.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][GetSettingNet] : entering method with settingID = " + settingID + " and system = " + system + " and userID = " + userID + " and agencyCode = " + agencyCode  + " and field = " + field);
                }
            }

            string returnValue = string.Empty;
            SettingsDALC _settingsDALC = null;
            QuaveVik.Zalvero.Common.Objects.Settings _settings = null;
            try
            {
                _settingsDALC = new SettingsDALC(_quasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                _settings = new QuaveVik.Zalvero.Common.Objects.Settings();
                if (_settingsDALC != null)
                {
                    system = string.IsNullOrEmpty(system) ? "CMN" : system;
                    userID = string.IsNullOrEmpty(userID) ? "#AGENCY" : userID;

                    _settings.SettingID = settingID;
                    // Uppercased for the lookup, so a system of "mps" finds a record stored under
                    // "MPS".
                    _settings.System = system.ToUpper();
                    _settings.UserID = userID;
                    _settings.AgencyCode = agencyCode;
                    _settings.SeqOrCode = seqOrCode;

                    // Get fills _settings in place through ref; when it returns false, returnValue
                    // stays empty and nothing is logged.
                    if (_settingsDALC.Get(ref _settings, 0))
                    {
                        if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                        {
                            using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                            {
                                sw.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][GetSettingNet] : _settingsDALC.Get(ref _settings) status = true");
                            }
                        }

                        if (!string.IsNullOrEmpty(field))
                        {
                            // Parses the stored buffer back into the named fields that
                            // SaveSettingNet packs into it.
                            SettingsRebidString _varPortion = new SettingsRebidString();
                            _varPortion.tRecBuffer = _settings.VarPortion;

                            // Field names must match exactly, including case, unlike the
                            // uppercased keys in SaveSettingNet; "RebidInterval" works, but
                            // "REBIDINTERVAL" returns an empty string.
                            switch (field)
                            {
                                case "AutoRebidYN":
                                    returnValue = _varPortion.AutoRebidYN;
                                    break;

                                case "RebidInterval":
                                    returnValue = _varPortion.RebidInterval;
                                    break;

                                case "UseApuYN":
                                    returnValue = _varPortion.UseApuYN;
                                    break;

                                case "DisableDuplicateYN":
                                    returnValue = _varPortion.DisableDuplicateYN;
                                    break;
                            }
                        }
                        else
                        {
                            // A null or empty field returns the whole buffer without parsing it.
                            returnValue = _settings.VarPortion;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + " - ERROR [BtrieveConnection][GetSettingNet] : " + e.ToString());
                    }
                }
                returnValue = string.Empty;
            }
            finally
            {
                if (_settingsDALC != null)
                {
                    _settingsDALC.CloseFile();
                    _settingsDALC.Dispose();
                    _settingsDALC = null;
                }
                if (_settings != null)
                {
                    _settings.Dispose();
                    _settings = null;
                }
            }

            return returnValue;

        }

        #endregion
    }
}
