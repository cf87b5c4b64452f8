/*
 * Reads and writes the trace settings as one stored setting keyed by the ID "TRACESETUP", the
 * caller's seqOrCode and defaults for system, user and agency. SaveRecord packs the model fields
 * into a SettingsTraceString and stores its tRecBuffer through SaveSetting. LoadRecord fetches the
 * buffer through GetSetting and unpacks the same fields into a new model. Both helpers create a
 * SettingsDALC from QuasaLin.FullDB and resolve the agency through GetDepartmentAgency when none
 * is given. Errors are posted to the event board as Error-level TraceWriteEventArgs rather than
 * thrown.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.SERVICES.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.MODELS;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.State.Generic.TraceListener.MVP.SERVICES
{
    public class TraceSettingsService : ITraceSettingsService, IEventBoardSubscriber
    {
        #region Private Fields
        private EventBoard _eventBoard;
        /// <summary>
        /// Last on/off state received from the board; only OnTraceOn sets it.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Supplies the SETTINGS database name, the current system and the department records used
        /// to derive the agency code.
        /// </summary>
        private QuasaLin _quasaLin;
        #endregion

        #region Constructors
        /// <summary>
        /// Registers with the board so that posted TraceOnEventArgs reach EventBoard_EventPosted.
        /// </summary>
        public TraceSettingsService(EventBoard eventBoard, QuasaLin quasaLin)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _quasaLin = quasaLin;
        }
        #endregion

        #region Events
        #region Event Board Events
        /// <summary>
        /// Board callback; only TraceOnEventArgs is handled, and all other event types are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }
        #endregion
        #endregion

        #region Event Handlers
        #region Event Board Event Handlers
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #endregion

        #region Public Methods

        public bool SaveRecord(TraceSettingsModel traceSettingsModel, string seqOrCode)
        {
            bool retVal = true;

            SettingsTraceString traceSetupData = new SettingsTraceString();

            try
            {
                // Null or empty fields are stored as empty strings, except the on flag, which
                // defaults to "N", so a record saved without it reads as off.
                traceSetupData.TraceFileSize = String.IsNullOrEmpty(traceSettingsModel.TraceFileSize) ? String.Empty : traceSettingsModel.TraceFileSize;
                traceSetupData.TraceFileRollover = String.IsNullOrEmpty(traceSettingsModel.TraceFileRollover) ? String.Empty : traceSettingsModel.TraceFileRollover;
                traceSetupData.TraceLevel = String.IsNullOrEmpty(traceSettingsModel.TraceLevel) ? String.Empty : traceSettingsModel.TraceLevel;
                traceSetupData.TraceOn = String.IsNullOrEmpty(traceSettingsModel.TraceOn) ? "N" : traceSettingsModel.TraceOn;
                // The file location is carried in VarPortion, and the packed tRecBuffer becomes
                // the stored value.
                traceSetupData.VarPortion = String.IsNullOrEmpty(traceSettingsModel.TraceFileLocation) ? String.Empty : traceSettingsModel.TraceFileLocation;

                // Stores under setting "TRACESETUP" with user "DEFAULT"; SaveSetting replaces the
                // empty system and agency arguments with "CMN" and the current agency.
                retVal = SaveSetting("TRACESETUP", traceSetupData.tRecBuffer, "", "DEFAULT", "", true, seqOrCode);
                
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                // Any failure, including a null model, returns false after the error is posted.
                retVal = false;
            }
            finally
            {
                if (traceSetupData != null)
                {
                    traceSetupData = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Always returns a new model: filled when a non-empty buffer comes back, and otherwise
        /// with every field null, so a missing record and a failed read look the same to the
        /// caller.
        /// </summary>
        public TraceSettingsModel LoadRecord(string seqOrCode)
        {
            SettingsTraceString traceSetupData = new SettingsTraceString();
            TraceSettingsModel model = new TraceSettingsModel();

            try
            {
                traceSetupData.tRecBuffer = GetSetting("TRACESETUP", "", "DEFAULT", "", seqOrCode, true);
                // GetSetting returns an empty string both when no record matches and when it
                // fails, so this check skips unpacking in either case.
                if (!String.IsNullOrEmpty(traceSetupData.tRecBuffer))
                {
                    model.TraceFileSize = traceSetupData.TraceFileSize;
                    model.TraceFileRollover = traceSetupData.TraceFileRollover;
                    model.TraceLevel = traceSetupData.TraceLevel;
                    model.TraceOn = traceSetupData.TraceOn;
                    model.TraceFileLocation = traceSetupData.VarPortion;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (traceSetupData != null)
                {
                    traceSetupData = null;
                }
            }

            return model;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the full key from the arguments and passes it with the value to InsertOrUpdate;
        /// returns false only when an exception was caught.
        /// </summary>
        private bool SaveSetting(string settingID, string value, string system, string userID, string agencyCode, bool noMessages, string seqOrCode)
        {
            bool retVal = true;

            SettingsDALC dal = null;
            Settings settings = null;
            try
            {
                // Creates the SettingsDALC from the SETTINGS name resolved by FullDB; GetSetting
                // builds it with identical arguments.
                dal = new SettingsDALC(_quasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                settings = new Settings();

                if (dal != null)
                {
                    // Empty key parts get defaults: system "CMN", user "#AGENCY" and agency
                    // "#CURRENT AGENCY#", which is then replaced by the department agency of the
                    // current system. For example, an empty agency on an FMS system becomes the
                    // trimmed FDepart.RespJur.
                    system = String.IsNullOrEmpty(system) ? "CMN" : system;

                    userID = String.IsNullOrEmpty(userID) ? "#AGENCY" : userID;

                    agencyCode = String.IsNullOrEmpty(agencyCode) ? "#CURRENT AGENCY#" : agencyCode;

                    if (agencyCode == "#CURRENT AGENCY#")
                    {
                        agencyCode = GetDepartmentAgency();
                    }

                    settings.SettingID = settingID;
                    settings.System = system;
                    settings.UserID = userID;
                    settings.AgencyCode = agencyCode;
                    settings.SeqOrCode = seqOrCode;
                    settings.VarPortion = value;

                    dal.InsertOrUpdate(settings, 0);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "SaveSetting - Exception", ex.ToString(), TraceLevel.Error));
                retVal = false;
            }
            finally
            {
                if (dal != null)
                {
                    dal = null;
                }

                if (settings != null)
                {
                    settings = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Looks up one row by the same five-part key that SaveSetting writes and returns its
        /// VarPortion, or an empty string when Get reports no match or an exception is caught.
        /// </summary>
        private string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode, bool noTerminate)
        {
            string retVal = string.Empty;

            SettingsDALC dal = null;
            Settings settings = null;
            try
            {
                dal = new SettingsDALC(_quasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                settings = new Settings();

                if (dal != null)
                {
                    system = String.IsNullOrEmpty(system) ? "CMN" : system;

                    userID = String.IsNullOrEmpty(userID) ? "#AGENCY" : userID;

                    agencyCode = String.IsNullOrEmpty(agencyCode) ? "#CURRENT AGENCY#" : agencyCode;

                    if (agencyCode == "#CURRENT AGENCY#")
                    {
                        agencyCode = GetDepartmentAgency();
                    }

                    settings.SettingID = settingID;
                    // The system name is upper-cased for the lookup; with the "CMN" default this
                    // changes nothing.
                    settings.System = system.ToUpper();
                    settings.UserID = userID;
                    settings.AgencyCode = agencyCode;
                    settings.SeqOrCode = seqOrCode;

                    // Settings is passed by ref, and VarPortion is read from it only after a true
                    // result.
                    if (dal.Get(ref settings, 0))
                    {
                        retVal = settings.VarPortion;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "GetSetting - Exception", ex.ToString(), TraceLevel.Error));
                retVal = string.Empty;
            }
            finally
            {
                if (dal != null)
                {
                    dal = null;
                }

                if (settings != null)
                {
                    settings = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Picks the agency field by current system, as QuasaLin.GetDepartmentAgency does for these
        /// systems. Unlisted systems and any exception give an empty string, so their records are
        /// keyed on an empty agency code.
        /// </summary>
        private string GetDepartmentAgency()
        {
            string retVal = String.Empty;
            try
            {
                // Each listed system reads its agency from a different department object; MPS and
                // RMS share the Troop field.
                switch (_quasaLin.CurrentSystem)
                {
                    case ZalveroSystem.MPS:
                    case ZalveroSystem.RMS:
                        retVal = _quasaLin.Depart.Troop.Trim();
                        break;
                    case ZalveroSystem.FMS:
                        retVal = _quasaLin.FDepart.RespJur.Trim();
                        break;
                    case ZalveroSystem.EMS:
                        retVal = _quasaLin.EDepart.AgencyCode.Trim();
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsService", "GetDepartmentAgency - Exception", ex.ToString(), TraceLevel.Error));
            }

            return retVal;
        }
        #endregion
    }
}
