/*
 * Persists trace settings as one TRACESETUP record in the SETTINGS store through SettingsDALC, and
 * posts its own failures as Error-level TraceWriteEventArgs on the shared EventBoard. SaveRecord
 * copies a TraceSettingsModel into a SettingsTraceString and writes that object's tRecBuffer via
 * SaveSetting. LoadRecord puts the value read by GetSetting into a SettingsTraceString's
 * tRecBuffer and copies the same fields into a new model. Both build the record key the same way:
 * setting ID TRACESETUP, system CMN, user DEFAULT, the agency code from GetDepartmentAgency and
 * the caller's seqOrCode. Failures inside the data methods are caught, posted and replaced by a
 * fallback return value.
 */
using System;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.MODELS;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.SERVICES.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.SERVICES
{
    public class TraceSettingsService : ITraceSettingsService, IEventBoardSubscriber
    {
        #region Private Fields
        private EventBoard _eventBoard;
        private bool _traceOn;
        private QuasaLin _quasaLin;
        #endregion Private Fields

        #region Public Constructors
        public TraceSettingsService(EventBoard eventBoard, QuasaLin quasaLin)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _quasaLin = quasaLin;
        }
        #endregion Public Constructors

        #region Public Methods
        /// <summary>
        /// Reacts only to TraceOnEventArgs, whose flag OnTraceOn stores in _traceOn.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }
        #endregion Public Methods

        #region Event Handlers
        /// <summary>
        /// Raised when the TraceOn property changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The arguments.</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion Event Handlers

        #region Public Methods
        /// <summary>
        /// Returns SaveSetting's result, or false if copying the model throws, for example when
        /// traceSettingsModel is null. Null or empty fields are stored as empty strings, except
        /// TraceOn, which becomes "N".
        /// </summary>
        public bool SaveRecord(TraceSettingsModel traceSettingsModel, string seqOrCode)
        {
            bool retVal = true;
            SettingsTraceString settingsTraceString = new SettingsTraceString();

            try
            {
                settingsTraceString.TraceFileSize = (string.IsNullOrEmpty(traceSettingsModel.TraceFileSize)) ? string.Empty : traceSettingsModel.TraceFileSize;
                settingsTraceString.TraceFileRollover = (string.IsNullOrEmpty(traceSettingsModel.TraceFileRollover)) ? string.Empty : traceSettingsModel.TraceFileRollover;
                settingsTraceString.TraceLevel = (string.IsNullOrEmpty(traceSettingsModel.TraceLevel)) ? string.Empty : traceSettingsModel.TraceLevel;
                settingsTraceString.TraceOn = (string.IsNullOrEmpty(traceSettingsModel.TraceOn)) ? "N" : traceSettingsModel.TraceOn;
                // TraceFileLocation goes into the VarPortion field, and LoadRecord reads it back
                // from there.
                settingsTraceString.VarPortion = (string.IsNullOrEmpty(traceSettingsModel.TraceFileLocation)) ? string.Empty : traceSettingsModel.TraceFileLocation;

                // The empty system and agency arguments make SaveSetting apply its defaults, CMN
                // and the current department agency, and DEFAULT is passed as the user ID.
                // LoadRecord passes the same values, so it looks up the record saved here.
                retVal = SaveSetting("TRACESETUP", settingsTraceString.tRecBuffer, "", "DEFAULT", "", true, seqOrCode);
            }
            catch (Exception ex)
            {
                // Write event to log.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "SaveRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));

                retVal = false;
            }
            finally
            {
                if (settingsTraceString != null)
                {
                    settingsTraceString = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Always returns a new, non-null model. When GetSetting returns an empty string, because
        /// no record exists or the read failed, every property stays null. If copying the fields
        /// throws, the error is posted and any properties already set are kept.
        /// </summary>
        public TraceSettingsModel LoadRecord(string seqOrCode)
        {
            SettingsTraceString settingsTraceString = new SettingsTraceString();
            TraceSettingsModel traceSettingsModel = new TraceSettingsModel();

            try
            {
                // Only a non-empty buffer is copied into the model; the fields are read back from
                // the same SettingsTraceString after its buffer is set.
                settingsTraceString.tRecBuffer = GetSetting("TRACESETUP", "", "DEFAULT", "", seqOrCode, true);
                if (!string.IsNullOrEmpty(settingsTraceString.tRecBuffer))
                {
                    traceSettingsModel.TraceFileSize = settingsTraceString.TraceFileSize;
                    traceSettingsModel.TraceFileRollover = settingsTraceString.TraceFileRollover;
                    traceSettingsModel.TraceLevel = settingsTraceString.TraceLevel;
                    traceSettingsModel.TraceOn = settingsTraceString.TraceOn;
                    traceSettingsModel.TraceFileLocation = settingsTraceString.VarPortion;
                }
            }
            catch (Exception ex)
            {
                // Write event to log.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "LoadRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (settingsTraceString != null)
                {
                    settingsTraceString = null;
                }
            }

            return traceSettingsModel;
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Opens a SettingsDALC on the SETTINGS database path from _quasaLin, fills a Settings key
        /// and writes value as its VarPortion with InsertOrUpdate. Returns true unless opening the
        /// store or writing throws, in which case the error is posted and false is returned.
        /// </summary>
        private bool SaveSetting(string settingID, string value, string system, string userID, string agencyCode, bool noMessages, string seqOrCode)
        {
            bool retVal = true;
            SettingsDALC settingsDALC = null;
            Settings settings = null;

            try
            {
                settingsDALC = new SettingsDALC(_quasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                settings = new Settings();

                if (settingsDALC != null)
                {
                    // Empty arguments fall back to defaults: system "CMN", user "#AGENCY", and the
                    // "#CURRENT AGENCY#" marker, which the next line replaces with
                    // GetDepartmentAgency's code. An explicit agency code skips that lookup.
                    system = (string.IsNullOrEmpty(system)) ? "CMN" : system;
                    userID = (string.IsNullOrEmpty(userID)) ? "#AGENCY" : userID;
                    agencyCode = (string.IsNullOrEmpty(agencyCode)) ? "#CURRENT AGENCY#" : agencyCode;
                    if (agencyCode == "#CURRENT AGENCY#") { agencyCode = GetDepartmentAgency(); }

                    settings.SettingID = settingID;
                    // System is stored as passed, while GetSetting upper-cases it for the lookup;
                    // with the default "CMN" used by this class both give the same key.
                    settings.System = system;
                    settings.UserID = userID;
                    settings.AgencyCode = agencyCode;
                    settings.SeqOrCode = seqOrCode;
                    settings.VarPortion = value;

                    settingsDALC.InsertOrUpdate(settings, 0);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "SaveSetting - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));

                retVal = false;
            }
            finally
            {
                if (settingsDALC != null)
                {
                    settingsDALC = null;
                }

                if (settings != null)
                {
                    settings = null;
                }
            }

            return retVal;

        }

        /// <summary>
        /// Builds the same key as SaveSetting and returns the VarPortion of the record that
        /// SettingsDALC.Get finds. It returns an empty string when no record is found or an
        /// exception occurs, so a missing record and a failure differ only by the posted Error
        /// event.
        /// </summary>
        private string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode, bool noTerminate)
        {
            string retVal = string.Empty;
            SettingsDALC settingsDALC = null;
            Settings settings = null;

            try
            {
                settingsDALC = new SettingsDALC(_quasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                settings = new Settings();

                if (settingsDALC != null)
                {
                    system = (string.IsNullOrEmpty(system)) ? "CMN" : system;
                    userID = (string.IsNullOrEmpty(userID)) ? "#AGENCY" : userID;
                    agencyCode = (string.IsNullOrEmpty(agencyCode)) ? "#CURRENT AGENCY#" : agencyCode;
                    if (agencyCode == "#CURRENT AGENCY#") { agencyCode = GetDepartmentAgency(); }

                    settings.SettingID = settingID;
                    settings.System = system.ToUpper();
                    settings.UserID = userID;
                    settings.AgencyCode = agencyCode;
                    settings.SeqOrCode = seqOrCode;

                    if (settingsDALC.Get(ref settings, 0))
                    {
                        retVal = settings.VarPortion;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "GetSetting - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));

                retVal = string.Empty;
            }
            finally
            {
                if (settingsDALC != null)
                {
                    settingsDALC = null;
                }

                if (settings != null)
                {
                    settings = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Picks the trimmed agency code for the current system: Depart.Troop for Mps and Rms,
        /// FDepart.RespJur for Fms and EDepart.AgencyCode for Ems. Jms, Cmn, Qst and any other
        /// value give an empty string, as does an exception, which is also posted. The result is
        /// part of the settings key, so the same seqOrCode holds a separate record for each agency
        /// code.
        /// </summary>
        private string GetDepartmentAgency()
        {
            string retVal = string.Empty;

            try
            {
                switch (_quasaLin.CurrentSystem)
                {
                    case ZalveroSystem.Mps:
                    case ZalveroSystem.Rms:

                        retVal = _quasaLin.Depart.Troop.Trim();
                        break;

                    case ZalveroSystem.Fms:

                        retVal = _quasaLin.FDepart.RespJur.Trim();
                        break;

                    case ZalveroSystem.Ems:

                        retVal = _quasaLin.EDepart.AgencyCode.Trim();
                        break;

                    case ZalveroSystem.Jms:

                        break;

                    case ZalveroSystem.Cmn:

                        break;

                    case ZalveroSystem.Qst:

                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "GetDepartmentAgency - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return retVal;
        }
        #endregion Private Methods
    }
}
