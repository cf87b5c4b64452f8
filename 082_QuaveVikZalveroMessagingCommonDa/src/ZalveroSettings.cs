/*
 * Reads and writes single values in the SETTINGS table, keyed by setting ID, system, user ID,
 * agency code and a sequence-or-code value. The constructor subscribes the object to the event
 * board and builds the Utils helper from the starting path. Both setting methods use that helper
 * to locate the table and to resolve the current agency. Each call opens its own data access
 * object and disposes it before returning, and failures are posted as trace events rather than
 * thrown.
 */
using System;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.Helpers;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;


namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON
{
    public class ZalveroSettings : WeakEvents.Interfaces.IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private Boolean _traceOn;
        private Utils.COMMON.Utils _utils;


        /// <summary>
        /// If creating Utils throws, the failure is swallowed and _utils stays null. Later
        /// SaveSetting and GetSetting calls then fail inside their try blocks, posting a trace
        /// event and returning false or an empty string.
        /// </summary>
        public ZalveroSettings(EventBoard eventBoard, string startingPath)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            InitializeClass(startingPath);
        }

        /// <summary>
        /// Only trace-on events are handled; every other event posted to the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Returns false when the Utils helper could not be created; the constructor discards this
        /// result.
        /// </summary>
        private Boolean InitializeClass(string startingPath)
        {
            Boolean result = true;

            if (!SetupUtils(startingPath))
            {
                return false;
            }


            return result;
        }

        private Boolean SetupUtils(string startingPath)
        {
            Boolean result = true;
            try
            {
                _utils = new Utils.COMMON.Utils(_eventBoard, startingPath);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Stores value under the given keys through InsertOrUpdate and returns true, or returns
        /// false after posting a trace event on any exception. Missing keys get defaults: system
        /// CMN, user #AGENCY, and the agency from GetDepartmentAgency. Example: settingID X, value
        /// 5, and null system, user and agency save under CMN, #AGENCY and the department's agency.
        /// The system code is stored as given, not upper-cased.
        /// </summary>
        public Boolean SaveSetting(string settingID, string value, string system, string userID, string agencyCode, Boolean noMessages, string seqOrCode)
        {
            Boolean result = true;
            SettingsDALC settings = null;
            QuaveVik.Zalvero.Common.Objects.Settings settingsObject = null;

            try
            {
                settings = new QuaveVik.Zalvero.Common.DataAccess.SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""), " ", true);
                settingsObject = new QuaveVik.Zalvero.Common.Objects.Settings();
                if (settings != null)
                {
                    system = string.IsNullOrEmpty(system) ? "CMN" : system;
                    userID = string.IsNullOrEmpty(userID) ? "#AGENCY" : userID;
                    agencyCode = string.IsNullOrEmpty(agencyCode) ? "#CURRENT AGENCY#" : agencyCode;
                    // Passing #CURRENT AGENCY# explicitly has the same effect as passing null or
                    // an empty string.
                    if (agencyCode == "#CURRENT AGENCY#")
                    {
                        agencyCode = _utils.GetDepartmentAgency();
                    }
                    settingsObject.SettingID = settingID;
                    settingsObject.System = system;
                    settingsObject.UserID = userID;
                    settingsObject.AgencyCode = agencyCode;
                    settingsObject.SeqOrCode = seqOrCode;
                    settingsObject.VarPortion = value;
                    settings.InsertOrUpdate(settingsObject);
                }
            }
            catch (Exception eX)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSettings", "SaveSetting - Exception", eX.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            finally
            {
                // The data access object is disposed on both success and failure.
                if (settings !=null)
                {
                    settings.Dispose();
                    settings = null;
                }
                if (settingsObject != null)
                {
                    settingsObject = null;
                }
            }

            return result;

        }

        /// <summary>
        /// Looks up one setting with the same key defaults as SaveSetting and returns its stored
        /// value. It returns an empty string when no record is found or an error occurs, so a
        /// missing setting and a stored empty value look the same to the caller.
        /// </summary>
        public string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode, Boolean noTerminate)
        {
            string result = string.Empty;
            SettingsDALC settings = null;
            QuaveVik.Zalvero.Common.Objects.Settings settingsObject = null;

            try
            {
                settings = new QuaveVik.Zalvero.Common.DataAccess.SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""), " ", true);
                settingsObject = new QuaveVik.Zalvero.Common.Objects.Settings();
                if (settings != null)
                {
                    system = string.IsNullOrEmpty(system) ? "CMN" : system;
                    userID = string.IsNullOrEmpty(userID) ? "#AGENCY" : userID;
                    agencyCode = string.IsNullOrEmpty(agencyCode) ? "#CURRENT AGENCY#" : agencyCode;
                    if (agencyCode == "#CURRENT AGENCY#")
                    {
                        agencyCode = _utils.GetDepartmentAgency();
                    }

                    settingsObject.SettingID = settingID;
                    // Unlike SaveSetting, this upper-cases the system code before the lookup, so a
                    // setting saved with system abc is searched for as ABC.
                    settingsObject.System = system.ToUpper();
                    settingsObject.UserID = userID;
                    settingsObject.AgencyCode = agencyCode;
                    settingsObject.SeqOrCode = seqOrCode;
                    if (settings.Get(ref settingsObject, 0))
                    {
                        result = settingsObject.VarPortion;
                    }
                }
            }
            catch (Exception eX)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSettings", "GetSetting - Exception", eX.ToString(), System.Diagnostics.TraceLevel.Error));
                result = string.Empty;
            }
            finally
            {
                if (settings != null)
                {
                    settings.Dispose();
                    settings = null;
                }
                if (settingsObject != null)
                {
                    settingsObject = null;
                }
            }

            return result;
        }
    }
}
