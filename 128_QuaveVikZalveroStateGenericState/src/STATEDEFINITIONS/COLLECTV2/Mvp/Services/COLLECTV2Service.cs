using System;
using System.Linq;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Services.Interfaces;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Models;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Services
{
    // Services have no business logic besides the responsibility to
    // to interface with the data access layer.
    // 
    // This separation of concerns promotes more reusable code.  
    // Microsoft's MVC .NET framework works in a similar way
    // when it comes to importing Entity Framework or going
    // through the business layer
    public class COLLECTV2Service : ICOLLECTV2Service, IEventBoardSubscriber
    {
        // V A R I A B L E S //////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region VARIABLES
        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;

        #endregion   // VARIABLES

        // C O N S T R U C T O R S ////////////////////////////////////////////////////////////////////////////////////////////////////
        #region CONSTRUCTORS
        public COLLECTV2Service(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;     // CommonUtils
        }

        #endregion   // CONSTRUCTORS

        // E V E N T   H A N D L E R S
        #region EVENT HANDLERS
        // These handlers capture events from sources of INotifyPropertyChanged, 
        // the event board itself, or any other objects we subscribe to

        // the only time the event resides outside of building the event
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // early filtering of eventboard events to only handle the events we care about
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs) e);
        }

        // this event is transient so its type is not reliable
        // Still the TraceOn status of the SYSTRACE is important to keep true
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion  // EVENT HANDLERS

        // M E T H O D S
        #region METHODS

        public bool SaveRecord(COLLECTV2Model configurationModel)
        {
            // SaveRecord returns false only when an exception is caught. A null model also ends up
            // there, because the first field read throws.
            bool result = true;
            SettingsCollV2String vMainFrmSettings = new SettingsCollV2String();

            try
            {
                // Null and empty fields are both stored as string.Empty, so the record never holds
                // a null field.
                vMainFrmSettings.PersonVehicleBoatQueryServiceURL = (string.IsNullOrEmpty(configurationModel.PersonVehicleBoatQueryServiceURL) == false) ? configurationModel.PersonVehicleBoatQueryServiceURL : string.Empty;
                vMainFrmSettings.CorrelatedMessageServiceURL = (string.IsNullOrEmpty(configurationModel.CorrelatedMessageServiceURL) == false) ? configurationModel.CorrelatedMessageServiceURL : string.Empty;
                vMainFrmSettings.CaseFileQueryServiceURL = (string.IsNullOrEmpty(configurationModel.CaseFileQueryServiceURL) == false) ? configurationModel.CaseFileQueryServiceURL : string.Empty;
                vMainFrmSettings.NetworkCredentialName = (string.IsNullOrEmpty(configurationModel.NetworkCredentialName) == false) ? configurationModel.NetworkCredentialName : string.Empty;
                vMainFrmSettings.NetworkCredentialPassword = (string.IsNullOrEmpty(configurationModel.NetworkCredentialPassword) == false) ? configurationModel.NetworkCredentialPassword : string.Empty;
                vMainFrmSettings.ServiceHeaderSourceORI = (string.IsNullOrEmpty(configurationModel.ServiceHeaderSourceORI) == false) ? configurationModel.ServiceHeaderSourceORI : string.Empty;
                vMainFrmSettings.ServiceHeaderUserID = (string.IsNullOrEmpty(configurationModel.ServiceHeaderUserID) == false) ? configurationModel.ServiceHeaderUserID : string.Empty;
                vMainFrmSettings.NextCorrelationId = (string.IsNullOrEmpty(configurationModel.NextCorrelationID) == false) ? configurationModel.NextCorrelationID : string.Empty;
                vMainFrmSettings.DelayTime = (string.IsNullOrEmpty(configurationModel.DelayTime) == false) ? configurationModel.DelayTime : string.Empty;

                // Only an exact, case-sensitive "Y" is stored as "Y". Anything else, including
                // "y", " Y" or an empty value, is stored as "N".
                if (string.IsNullOrEmpty(configurationModel.AutoDriverLookup) == false)
                {
                    vMainFrmSettings.AutoDriverLookup = (configurationModel.AutoDriverLookup == "Y") ? "Y" : "N";
                }
                else
                {
                    vMainFrmSettings.AutoDriverLookup = "N";
                }

                if (string.IsNullOrEmpty(configurationModel.AutoImageLookup) == false)
                {
                    vMainFrmSettings.AutoImageLookup = (configurationModel.AutoImageLookup == "Y") ? "Y" : "N";
                }
                else
                {
                    vMainFrmSettings.AutoImageLookup = "N";
                }

                // The whole record is rewritten on every save. LoadRecord reads it back with the
                // same "COLV2" and "DEFAULT" arguments, so the two calls must stay in step.
                _utils.SaveSetting("COLV2", vMainFrmSettings.tRecBuffer, "", "DEFAULT", "", true, Convert.ToString(1));
            }
            catch (Exception ex)
            {
                // Failures are logged to the event board and not rethrown. Callers only see the
                // false result.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2Service", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                result = false;
            }
            finally
            {
                if (vMainFrmSettings != null)
                {
                    vMainFrmSettings = null;
                }
            }

            return result;
        }

        /// <summary>
        /// LoadRecord never returns null. A blank record or a failed read gives a model whose
        /// properties are still null.
        /// </summary>
        public COLLECTV2Model LoadRecord()
        {
            SettingsCollV2String vMainFrmSettings = new SettingsCollV2String();
            COLLECTV2Model configurationModel = new COLLECTV2Model();

            try
            {
                vMainFrmSettings.tRecBuffer = _utils.GetSetting("COLV2", "", "DEFAULT", "", Convert.ToString(1), true);

                // The model setters ignore empty strings, so a field stored as blank comes back as
                // null rather than as an empty string.
                if (string.IsNullOrEmpty(vMainFrmSettings.tRecBuffer.Trim()) == false)
                {
                    configurationModel.PersonVehicleBoatQueryServiceURL = vMainFrmSettings.PersonVehicleBoatQueryServiceURL.Trim();
                    configurationModel.CorrelatedMessageServiceURL = vMainFrmSettings.CorrelatedMessageServiceURL.Trim();
                    configurationModel.CaseFileQueryServiceURL = vMainFrmSettings.CaseFileQueryServiceURL.Trim();
                    configurationModel.NetworkCredentialName = vMainFrmSettings.NetworkCredentialName.Trim();
                    configurationModel.NetworkCredentialPassword = vMainFrmSettings.NetworkCredentialPassword.Trim();
                    configurationModel.ServiceHeaderSourceORI = vMainFrmSettings.ServiceHeaderSourceORI.Trim();
                    configurationModel.ServiceHeaderUserID = vMainFrmSettings.ServiceHeaderUserID.Trim();
                    configurationModel.NextCorrelationID = vMainFrmSettings.NextCorrelationId.Trim();
                    configurationModel.DelayTime = vMainFrmSettings.DelayTime.Trim();
                    // Lookup flags are trimmed and then treated as "Y" only on an exact match.
                    // Everything else becomes "N".
                    configurationModel.AutoDriverLookup = (vMainFrmSettings.AutoDriverLookup.Trim() == "Y") ? "Y" : "N";
                    configurationModel.AutoImageLookup = (vMainFrmSettings.AutoImageLookup.Trim() == "Y") ? "Y" : "N";
                }
            }
            catch (Exception ex)
            {
                // The partly filled model is still returned after a failure. Fields after the one
                // that threw stay null.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2Service", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (vMainFrmSettings != null)
                {
                    vMainFrmSettings = null;
                }
            }

            return configurationModel;
        }

        #endregion  // METHODS
    }
}
