/*
 * Saves and loads a single host setup record through ZalveroSettings under a fixed key: setting
 * "MBSETUP", group "DEFAULT", sequence "1". SaveRecord fills a SettingsStSetupString from the
 * model, replaces empty values with defaults and writes the record's tRecBuffer. LoadRecord reads
 * that buffer back and copies its fields into a new HostModel. Both catch exceptions and post them
 * to the event board as error traces. LoadRecord always returns a model, which is empty when
 * nothing was found or reading failed.
 */
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.Host;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.Host.Interfaces;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.Interfaces;
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.Host
{
    /// <summary>
    /// Service class for retrieving/saving Host records.
    /// </summary>
    public class HostService: IHostService, IEventBoardSubscriber
    {
        #region Variable Declarations

        /// <summary>
        /// Created once in the constructor from the program's starting path and used by both save
        /// and load.
        /// </summary>
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn = false;
        private Utils _utils;

        #endregion Variable Declarations

        #region Constructor

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="utils"></param>
        /// <param name="eventBoard"></param>
        public HostService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Subscribed for trace toggles.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        #endregion Constructor

        #region EventBoard

        /// <summary>
        /// Event board handling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Other event types are ignored.
            if(e is TraceOnEventArgs traceOnEventArgs)
            {
                OnTraceOn(sender, traceOnEventArgs);
            }
        }

        /// <summary>
        /// Handles trace option changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion EventBoard

        #region Public Methods

        /// <summary>
        /// Save the specified record to the Settings.dat file.
        /// </summary>
        /// <param name="hostModel"></param>
        /// <returns></returns>
        public bool SaveRecord(HostModel hostModel)
        {
            // Becomes false only when an exception is caught below.
            bool recReturned = true;

            SettingsStSetupString hostObject = new SettingsStSetupString();
            try
            {
                // Null or empty AutoStart and Tracing become "N", and the other fields become "".
                // For example, AutoStart null is stored as "N", while "Y" is kept.
                hostObject.AutoStart    = string.IsNullOrEmpty(hostModel.AutoStart)     ? "N" : hostModel.AutoStart;
                hostObject.ClientFormat = string.IsNullOrEmpty(hostModel.ClientFormat)  ? "" : hostModel.ClientFormat;
                hostObject.ClientType   = string.IsNullOrEmpty(hostModel.ClientType)    ? "" : hostModel.ClientType;
                hostObject.ClientVersion= string.IsNullOrEmpty(hostModel.ClientVersion) ? "" : hostModel.ClientVersion;
                hostObject.StateProtocol= string.IsNullOrEmpty(hostModel.StateProtocol) ? "" : hostModel.StateProtocol;
                hostObject.StateVersion = string.IsNullOrEmpty(hostModel.StateVersion)  ? "" : hostModel.StateVersion;
                hostObject.Tracing      = string.IsNullOrEmpty(hostModel.Tracing)       ? "N" : hostModel.Tracing;

                // The key values here have to match the ones LoadRecord passes to GetSetting, or a
                // saved record can't be read back.
                _zalveroSettings.SaveSetting("MBSETUP",
                                         hostObject.tRecBuffer,
                                         "",
                                         "DEFAULT",
                                         "",
                                         true,
                                         Convert.ToString(1));
            }
            catch (Exception exc)
            {
                recReturned = false;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostService), "SaveRecord - Exception", exc.ToString(), TraceLevel.Error));
            }
            finally
            {
                hostObject = null;
            }

            return recReturned;
        }

        /// <summary>
        /// Load the specified record from the Settings.dat file.
        /// </summary>
        /// <param name="settingID"></param>
        /// <returns></returns>
        public HostModel LoadRecord(string settingID)
        {
            SettingsStSetupString hostObject = new SettingsStSetupString();
            // Returned even when the buffer is empty or the read throws, so callers get defaults
            // rather than null.
            HostModel hostModel = new HostModel();

            try
            {
                // Uses the same "MBSETUP", "DEFAULT" and "1" key values as SaveRecord.
                hostObject.tRecBuffer = _zalveroSettings.GetSetting("MBSETUP",
                                                            "",
                                                            "DEFAULT",
                                                            "",
                                                            Convert.ToString(1),
                                                            true);
                // A null or empty buffer means no record, and the model keeps its default values.
                if (!string.IsNullOrEmpty(hostObject.tRecBuffer))
                {
                    hostModel.AutoStart     = hostObject.AutoStart;
                    hostModel.ClientFormat  = hostObject.ClientFormat;
                    hostModel.ClientType    = hostObject.ClientType;
                    hostModel.ClientVersion = hostObject.ClientVersion;
                    hostModel.StateProtocol = hostObject.StateProtocol;
                    hostModel.StateVersion  = hostObject.StateVersion;
                    hostModel.Tracing = hostObject.Tracing;
                }
            }
            catch (Exception exc)
            {
                // Logged and swallowed; the partly or wholly default model is still returned.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostService), "LoadRecord - Exception", exc.ToString(), TraceLevel.Error));
            }
            finally
            {
                if(hostObject != null)
                {
                    hostObject = null;
                }
            }
            
            return hostModel;
        }

        #endregion Public Methods
    }
}
