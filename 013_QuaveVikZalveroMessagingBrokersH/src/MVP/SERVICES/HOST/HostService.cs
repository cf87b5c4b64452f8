/*
 * Saves and loads host setup settings through a ZalveroSettings store built from the utilities'
 * starting path. SaveRecord sets the HostModel fields on a SettingsStSetupString, filling blanks
 * with defaults, and stores that struct's tRecBuffer under the fixed setting ID MBSETUP.
 * LoadRecord reads a buffer for a given setting ID, assigns it to a new struct and copies the
 * struct's fields into a fresh HostModel. Both methods report failures as Error trace events on
 * the event board instead of throwing, and the service also records the board's trace flag.
 */
using System;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.HOST;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;

using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.HOST.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.HOST
{
    /// <summary>
    /// Service to manage Host Settings.
    /// Date Created: Jan 10, 2011
    /// </summary>
    public class HostService : IHostService, IEventBoardSubscriber
    {
        #region Private Fields

        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;
        #endregion

        #region Constructor(s)

        public HostService(Utils utils,
            EventBoard eventBoard)
        {
            //subscribe to the even board
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            // The settings store is built once here and reused by every save and load.
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);

        }

        #endregion

        #region IEventBoardSubscriber Members

        /// <summary>
        /// Only TraceOnEventArgs is acted on, and it only updates _traceOn.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }


        #endregion

        #region Public Service Layer


        /// <summary>
        /// Method to save the Host record.
        /// </summary>
        /// <param name="hostModel"></param>
        /// Date Created: Jan 10, 2011
        public Boolean SaveRecord(HostModel hostModel)
        {
            // This flag starts true and turns false only when an exception is caught.
            Boolean wasSuccessful = true;
            SettingsStSetupString settingSetupStruct = new SettingsStSetupString();
            // Filling the struct and the SaveSetting call share one try, so a failure at any step
            // skips the write; the record is always stored under MBSETUP with "DEFAULT" and "1",
            // so LoadRecord must be passed MBSETUP to read it back.
            try
            {
                // AutoStart and Tracing default to "N" when null or empty, and the other fields
                // default to an empty string; for example, a model with Tracing null and
                // ClientType "X" stores Tracing "N" and ClientType "X".
                settingSetupStruct.AutoStart = (string.IsNullOrEmpty(hostModel.AutoStart) ? "N" : hostModel.AutoStart);
                settingSetupStruct.ClientFormat = (string.IsNullOrEmpty(hostModel.ClientFormat) ? string.Empty : hostModel.ClientFormat);
                settingSetupStruct.ClientType = (string.IsNullOrEmpty(hostModel.ClientType) ? string.Empty : hostModel.ClientType);
                settingSetupStruct.ClientVersion = (string.IsNullOrEmpty(hostModel.ClientVersion) ? string.Empty : hostModel.ClientVersion);
                settingSetupStruct.StateProtocol = (string.IsNullOrEmpty(hostModel.StateProtocol) ? string.Empty : hostModel.StateProtocol);
                settingSetupStruct.StateVersion = (string.IsNullOrEmpty(hostModel.StateVersion) ? string.Empty : hostModel.StateVersion);
                settingSetupStruct.Tracing = (string.IsNullOrEmpty(hostModel.Tracing) ? "N" : hostModel.Tracing);

                //save string to DB
                _zalveroSettings.SaveSetting("MBSETUP", settingSetupStruct.tRecBuffer, string.Empty, "DEFAULT", string.Empty, true, Convert.ToString(1));
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostService", "SaveRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                wasSuccessful = false;
            }
            finally
            {
                if (settingSetupStruct != null)
                {
                    settingSetupStruct = null;
                }
            }
            return wasSuccessful;
        }

        /// <summary>
        /// Method to load the Host record.
        /// </summary>
        /// <returns>HostModel containing Host.</returns>
        /// Date Created: Jan 10, 2011
        public HostModel LoadRecord(string settingID)
        {
            SettingsStSetupString settingSetupStruct = new SettingsStSetupString();
            HostModel hostModel = new HostModel();
            // An exception is logged and the partly filled or default model is still returned, so
            // this method never returns null.
            try
            {
                // The buffer is assigned before any field is read, so the fields come from the
                // stored record; a null or empty buffer skips the copy and returns a HostModel
                // with its own initial values.
                settingSetupStruct.tRecBuffer = _zalveroSettings.GetSetting(settingID, string.Empty, "DEFAULT", string.Empty, Convert.ToString(1), true);
                if (string.IsNullOrEmpty(settingSetupStruct.tRecBuffer) == false)
                {
                    hostModel.AutoStart = settingSetupStruct.AutoStart;
                    hostModel.ClientFormat = settingSetupStruct.ClientFormat;
                    hostModel.ClientType = settingSetupStruct.ClientType;
                    hostModel.ClientVersion = settingSetupStruct.ClientVersion;
                    hostModel.StateProtocol = settingSetupStruct.StateProtocol;
                    hostModel.StateVersion = settingSetupStruct.StateVersion;
                    hostModel.Tracing = settingSetupStruct.Tracing;
                }
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostService", "LoadRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (settingSetupStruct != null)
                {
                    settingSetupStruct = null;
                }
            }
            return hostModel;
        }

        #endregion
    }
}
