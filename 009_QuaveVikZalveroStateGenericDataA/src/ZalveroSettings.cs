#region Using Directives

using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

#endregion

namespace QuaveVik.Zalvero.State.Generic.DataAccess.COMMON
{
    /// <summary>
    /// This class will encapsulate the Settings Accesss database function
    /// </summary>
    public class ZalveroSettings : IEventBoardSubscriber
    {
        #region Fields

        private EventBoard _eventBoard;
        /// <summary>
        /// Set from TraceOn events posted on the board.
        /// </summary>
        private bool _traceOn;
        private Utils _utils;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventBoard">i.e. _eventBoard</param>
        /// <param name="startingPath">A path to the data files.  This may be used for and "zalvero.ini" files that need to be read for configuration level settings.</param>
        public ZalveroSettings(EventBoard eventBoard, string startingPath)
        {
            // Subscribing happens before Utils is built, so this object receives board events even
            // when the setup below fails.
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            // The result is ignored. If Utils cannot be built, _utils stays null and every data
            // call below fails inside its own catch. Those calls then return false, an empty
            // string or an empty list.
            InitializeClass(startingPath);
        }

        #endregion Constructors

        #region Event Subscriber

        /// <summary>
        /// Handles all events posted by an EventBoard object to all subscriber objects
        /// </summary>
        /// <param name="sender">The object posting the event</param>
        /// <param name="e">Any arguments that might be passed</param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            #region EventArgument == EventArgs
            // Should always be an EventArgs
            if (e is EventArgs)
            {
                #region EventArgument == TraceOnEventArgs

                // Only TraceOnEventArgs is acted on; every other event posted to the board is
                // ignored.
                if (e is TraceOnEventArgs)
                {
                    OnTraceOn(sender, (TraceOnEventArgs) e);
                }

                #endregion EventArgument == TraceOnEventArgs
            }
            #endregion EventArgument == EventArgs
        }

        #region Event Subscriber - Function Regions

        #region Public Method Area

        /// <summary>
        /// Receives the TraceOn event from the main console to determine if tracing is on.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event arguments.</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion Public Method Area

        #endregion Event Subscriber - Function Regions

        #endregion Event Subscriber

        #region Private Method Area

        /// <summary>
        /// Initializes the class and does the basic setup including the UTILS object
        /// </summary>
        private bool InitializeClass(string startingPath)
        {
            bool success = true;
            // Setup the util class first
            if (!SetupUtils(startingPath))
            {
                return false;
            }

            return success;
        }

        /// <summary>
        /// This will setup the Utils class and intialize
        /// </summary>
        /// <returns></returns>
        private bool SetupUtils(string startingPath)
        {
            bool success = true;
            try
            {
                // Any exception from building Utils is swallowed here; the caller sees only false.
                _utils = new Utils(_eventBoard, startingPath);
            }
            catch 
            {
                // No trace is posted for this failure.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// This will save a setting for a PC in the TMIM.ACC\SETTINGS.DAT
        /// This has a compound key of MPS.#STATE.MAPS.TONR.00
        /// (MPS.[SERVER OR USERID].[AGENCY CODE].[SETTING NAME].[SEQUENCE or Code#])
        /// WHERE
        /// MPS is the proper name of the console
        /// #STATE is the code for Who should have the settings (@SERVER is for ALL PC's, #STATE is for everybody who is STATEPD, or the actual userid of the query or Response setting for backward compatability
        /// MAPS is the agency code
        /// TONR is teh current setting that we want
        /// 01 is the sequence number.
        /// If there are multiples per agency, then we will need to enumerate them.
        /// </summary>
        public bool SaveSetting(string settingID,
                                string value,
                                string system,
                                string userID,
                                string agencyCode,
                                bool noMessages,
                                string seqOrCode)
        {
            bool success = true;

            SettingsDALC settingsDALC = null;
            Settings settings = null;

            try
            {
                // A new DALC is opened on each call and disposed in finally, so no file handle is
                // held between calls.
                settingsDALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""),
                                                              " ",
                                                              true,
                                                              BtrFileMode.Normal,
                                                              -1,
                                                              " ");

                settings = new Settings();

                if (settingsDALC != null)
                {
                    // Setup the defaults if none are passed
                    system = string.IsNullOrEmpty(system) ? "CMN" : system;
                    // Null and empty are treated alike: system becomes CMN, the user becomes
                    // #AGENCY, and the agency becomes the placeholder resolved just below.
                    userID = string.IsNullOrEmpty(userID) ? "#AGENCY" : userID;
                    agencyCode = string.IsNullOrEmpty(agencyCode) ? "#CURRENT AGENCY#" : agencyCode;

                    // Check for the current agency setting
                    if (agencyCode == "#CURRENT AGENCY#")
                    {
                        // The placeholder, whether passed in or defaulted, is swapped for the
                        // department's own agency before the key is built.
                        agencyCode = _utils.GetDepartmentAgency();
                    }

                    // Now do the work
                    settings.SettingID = settingID;
                    settings.System = system;
                    settings.UserID = userID;
                    settings.AgencyCode = agencyCode;
                    settings.SeqOrCode = seqOrCode;
                    settings.VarPortion = value;

                    // The five key fields name one record, so saving an existing key overwrites
                    // its value. The return value is not checked; success only means no exception
                    // was thrown.
                    settingsDALC.InsertOrUpdate(settings, 0);
                }
            }
            catch (Exception e)
            {
                // Errors go to the trace and come back as false; nothing is thrown to the caller.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSettings", "SaveSetting - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            finally
            {
                if (settingsDALC != null)
                {
                    settingsDALC.Dispose();
                }

                if (settings != null)
                {
                    settings.Dispose();
                }
            }

            return success;
        }

        /// <summary>
        /// This will get a setting for a PC from the TMIM.ACC\SETTINGS.DAT
        /// This has a compound key of MPS.#STATE.MAPS.TONR.00
        /// (MPS.[SERVER OR USERID].[AGENCY CODE].[SETTING NAME].[SEQUENCE or Code#])
        /// WHERE
        /// MPS is the proper name of the console
        /// #STATE is the code for Who should have the settings (@SERVER is for ALL PC's, #STATE is for everybody who is STATEPD, or the actual userid of the query or Response setting for backward compatability
        /// MAPS is the agency code
        /// TONR is teh current setting that we want
        /// 01 is the sequence number.
        /// If there are multiples per agency, then we will need to enumerate them.
        /// </summary>
        public string GetSetting(string settingID,
                                 string system,
                                 string userID,
                                 string agencyCode,
                                 string seqOrCode,
                                 bool noTerminate)
        {
            string result = string.Empty;

            SettingsDALC settingsDALC = null;
            Settings settings = null;

            try
            {
                settingsDALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""),
                                                              " ",
                                                              true,
                                                              BtrFileMode.Normal,
                                                              -1,
                                                              " ");

                settings = new Settings();

                if (settingsDALC != null)
                {
                    // Setup the defaults if none are passed
                    system = string.IsNullOrEmpty(system) ? "CMN" : system;
                    // Same defaults as SaveSetting, so a setting saved with defaults is looked up
                    // with the same user and agency.
                    userID = string.IsNullOrEmpty(userID) ? "#AGENCY" : userID;
                    agencyCode = string.IsNullOrEmpty(agencyCode) ? "#CURRENT AGENCY#" : agencyCode;

                    // Check for the current agency setting
                    if (agencyCode == "#CURRENT AGENCY#")
                    {
                        agencyCode = _utils.GetDepartmentAgency();
                    }

                    // Trim it
                    agencyCode = agencyCode.Trim();

                    // Now do the work
                    settings.SettingID = settingID;
                    // For the lookup, System is upper-cased and the agency is trimmed above. The
                    // stored key must match these values exactly.
                    settings.System = system.ToUpper();
                    settings.UserID = userID;
                    settings.AgencyCode = agencyCode;
                    settings.SeqOrCode = seqOrCode;

                    // A missing record, a failure and a stored empty value all return an empty
                    // string, so callers cannot tell them apart.
                    if (settingsDALC.Get(ref settings, 0))
                    {
                        result = settings.VarPortion;
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSettings", "GetSetting - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = string.Empty;
            }
            finally
            {
                if (settingsDALC != null)
                {
                    settingsDALC.Dispose();
                }

                if (settings != null)
                {
                    settings.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// This function will get a listing of themes on any console based on the TONR.DAT boot code to set up display
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetConsoleThemeList()
        {
            Dictionary<string, string> themeList = new Dictionary<string, string>();

            SettingsDALC settingsDALC = null;
            Settings settingsRecord = null;

            try
            {
                // Opened read-only, because the list is only read.
                settingsDALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""),
                                                             "",
                                                             false,
                                                             BtrFileMode.ReadOnly,
                                                             -1,
                                                             " ");

                settingsRecord = new Settings();
                // Trimming lets the loop's key tests compare against the trimmed literals and
                // agency code below.
                settingsRecord.AutoTrimFields = true;


                string dispatchingAgency = string.Empty;

                // Only a central police or central dispatch database uses a dispatching agency
                // here; otherwise the agency key stays as initialised.
                if (_utils.QuasaLin.Depart.CentralPoliceDBYN == "Y" || _utils.QuasaLin.CentralDispDB)
                {
                    if (_utils.QuasaLin.Depart.DispatchingAgency.Trim() == string.Empty)
                    {
                        // With no dispatching agency set, troop and barracks are joined. For
                        // example, troop "A" and barracks "12" give "A12".
                        dispatchingAgency = _utils.QuasaLin.Depart.Troop + _utils.QuasaLin.Depart.Barracks;
                    }
                    else
                    {
                        dispatchingAgency = _utils.QuasaLin.Depart.DispatchingAgency.Trim();
                    }
                }


                if (settingsDALC != null)
                {
                    // Define a control string, loaded once
                    ConThemeCtrlString conInfoAlert = new ConThemeCtrlString();
                    // Trimming makes the ActiveYN test below compare against single-letter or
                    // blank values.
                    conInfoAlert.AutoTrimFields = true;

                    dispatchingAgency = dispatchingAgency.Trim();
                    string system = "MPS";
                    string userID = "#AGENCY";
                    string settingID = "ConTheme";

                    settingsRecord.tClearRec();
                    settingsRecord.SettingID = settingID;
                    settingsRecord.System = system.ToUpper();
                    settingsRecord.UserID = userID;
                    settingsRecord.AgencyCode = dispatchingAgency;

                    // Seeks the first record at or after the MPS, #AGENCY, ConTheme and agency
                    // key. SeqOrCode is left cleared, so the seek lands at this prefix's first
                    // sequence.
                    settingsDALC.GetGreaterOrEqual(ref settingsRecord, 0);

                    // Stops at end of file or at the first record outside this agency, user,
                    // system and setting prefix. Only this agency's themes are listed, in key
                    // order.
                    while ((settingsDALC.LastStatus == BtrStatus.Success) && (settingsRecord.AgencyCode == dispatchingAgency) && (settingsRecord.UserID == userID) && (settingsRecord.System == system) && (settingsRecord.SettingID == settingID))
                    {
                        // We need to find out if this theme is being used without keying the whole DALC for this.
                        conInfoAlert.tClearRec();
                        // The setting value is read through the theme record layout, so no second
                        // file has to be opened.
                        conInfoAlert.tRecBuffer = settingsRecord.VarPortion;

                        // A blank ActiveYN counts as active; any value other than Y or blank hides
                        // the theme.
                        if ((conInfoAlert.ActiveYN == "Y") || (conInfoAlert.ActiveYN == string.Empty))
                        {
                            // Keyed by SeqOrCode. A repeated key would throw from Add, and the
                            // catch would then return the themes collected so far.
                            themeList.Add(settingsRecord.SeqOrCode, conInfoAlert.ThemeDesc);
                        }

                        settingsDALC.GetNext(ref settingsRecord, 0);
                    }

                    if (conInfoAlert != null)
                    {
                        conInfoAlert.Dispose();
                        conInfoAlert = null;
                    }
                }
                else
                {
                    // TraceListener
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSettings", "GetConsoleThemeList- ", "SettingsDalc is null ", System.Diagnostics.TraceLevel.Info));
                }
            }
            catch (Exception e)
            {
                //TraceListener 
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSettings", "GetConsoleThemeList- Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (settingsDALC != null)
                {
                    if (settingsDALC.FileIsOpen)
                    {
                        // The file is closed explicitly while still open, before Dispose.
                        settingsDALC.CloseFile();
                    }
                    settingsDALC.Dispose();
                    settingsDALC = null;
                }

                if (settingsRecord != null)
                {
                    settingsRecord.Dispose();
                    settingsRecord = null;
                }
            }

            return themeList;
        }

        /// <summary>
        /// This will delete a setting for a PC in the TMIM.ACC\SETTINGS.DAT
        /// This has a compound key of MPS.#STATE.MAPS.TONR.00
        /// (MPS.[SERVER OR USERID].[AGENCY CODE].[SETTING NAME].[SEQUENCE or Code#])
        /// WHERE
        /// MPS is the proper name of the console
        /// #STATE is the code for Who should have the settings (@SERVER is for ALL PC's, #STATE is for everybody who is STATEPD, or the actual userid of the query or Response setting for backward compatability
        /// MAPS is the agency code
        /// TONR is teh current setting that we want
        /// 01 is the sequence number.
        /// If there are multiples per agency, then we will need to enumerate them.
        /// </summary>
        public bool DeleteSetting(string settingID,
                                 string value,
                                 string system,
                                 string userID,
                                 string agencyCode,
                                 bool noMessages,
                                 string seqOrCode)
        {
            bool success = true;

            SettingsDALC settingsDALC = null;
            Settings settings = null;

            try
            {
                settingsDALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""),
                                                              " ",
                                                              true,
                                                              BtrFileMode.Normal,
                                                              -1,
                                                              " ");

                settings = new Settings();

                if (settingsDALC != null)
                {
                    // Setup the defaults if none are passed
                    system = string.IsNullOrEmpty(system) ? "CMN" : system;
                    userID = string.IsNullOrEmpty(userID) ? "#AGENCY" : userID;
                    agencyCode = string.IsNullOrEmpty(agencyCode) ? "#CURRENT AGENCY#" : agencyCode;

                    // Check for the current agency setting
                    if (agencyCode == "#CURRENT AGENCY#")
                    {
                        // The same placeholder rule as SaveSetting, so a delete with default
                        // arguments targets the record that a default save wrote.
                        agencyCode = _utils.GetDepartmentAgency();
                    }

                    // Now do the work
                    settings.SettingID = settingID;
                    settings.System = system;
                    settings.UserID = userID;
                    settings.AgencyCode = agencyCode;
                    settings.SeqOrCode = seqOrCode;


                    // Deletes by the same five-field key as SaveSetting; value and noMessages take
                    // no part. The result of Delete is not checked, so success only means no
                    // exception was thrown.
                    settingsDALC.Delete(settings, 0);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSettings", "DeleteSetting - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            finally
            {
                if (settingsDALC != null)
                {
                    settingsDALC.Dispose();
                }

                if (settings != null)
                {
                    settings.Dispose();
                }
            }

            return success;
        }

        #endregion Private Method Area
    }
}
