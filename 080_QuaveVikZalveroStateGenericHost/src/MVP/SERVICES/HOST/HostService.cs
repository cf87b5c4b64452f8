/*
 * Reads and writes the host's one setup record (auto start, client format, type and version,
 * state, state protocol and state version) between a HostModel and the STSETUP setting through the
 * shared Utils. SaveRecord and LoadRecord both use the same fixed setting arguments, so a save
 * followed by a load returns the saved values. The service subscribes to the EventBoard when it is
 * built and keeps the latest trace-on flag it receives. Exceptions in either method are posted
 * back to the board as Error traces rather than thrown.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.HOST.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.HOST
{
    public partial class HostService : IHostService, IEventBoardSubscriber
    {
        #region Private Fields

        /// <summary>
        /// Board that the constructor subscribes this service to, and that both record methods post
        /// exception traces to.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Latest TraceOn value delivered through the event board; false until the first
        /// TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn;

        #endregion Private Fields

        #region Public Constructors

        public HostService(
            CommonUtils.COMMON.Utils utils,
            EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Once subscribed, EventBoard_EventPosted receives events posted on this board.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Event handler for _eventBoard.EventPosted
        /// </summary>
        public void EventBoard_EventPosted(
            object sender,
            EventArgs e)
        {
            // Only trace-on events affect this service; every other posted event is ignored.
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// React to TraceListener sending a trace on event
        /// </summary>
        protected void OnTraceOn(
            object sender,
            TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        #endregion Protected Methods

        #region Internal Methods

        /// <summary>
        /// Copies the model into a setup record and saves the record's buffer. Returns true on
        /// success, or false after an exception has been traced.
        /// </summary>
        public bool SaveRecord(HostModel hostModel)
        {
            var success = true;
            var setupRecord = new SettingsStSetupString();
            try
            {
                // A null or empty AutoStart is stored as "N". The other fields turn null into an
                // empty string, so the record never receives null.
                setupRecord.AutoStart = string.IsNullOrEmpty(hostModel.AutoStart) ? "N" : hostModel.AutoStart;
                setupRecord.ClientFormat = string.IsNullOrEmpty(hostModel.ClientFormat) ? string.Empty : hostModel.ClientFormat;
                setupRecord.ClientType = string.IsNullOrEmpty(hostModel.ClientType) ? string.Empty : hostModel.ClientType;
                setupRecord.State = string.IsNullOrEmpty(hostModel.State) ? string.Empty : hostModel.State;
                setupRecord.ClientVersion = string.IsNullOrEmpty(hostModel.ClientVersion) ? string.Empty : hostModel.ClientVersion;
                setupRecord.StateProtocol = string.IsNullOrEmpty(hostModel.StateProtocol) ? string.Empty : hostModel.StateProtocol;
                setupRecord.StateVersion = string.IsNullOrEmpty(hostModel.StateVersion) ? string.Empty : hostModel.StateVersion;

                // LoadRecord reads back with the same STSETUP, DEFAULT and "1" arguments, so the
                // two calls have to change together.
                _utils.SaveSetting("STSETUP", setupRecord.tRecBuffer, "", "DEFAULT", "", true, Convert.ToString(1));
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "HostService",
                        "SaveRecord - Exception",
                        e.ToString(),
                        TraceLevel.Error));
                // The caller learns of the failure only through this false result; the details go
                // to the trace.
                success = false;
            }
            finally
            {
                if (setupRecord != null)
                {
                    setupRecord = null;
                }
            }

            return success;
        }

        /// <summary>
        /// Returns a model filled from the stored setup record. When nothing is stored, the model
        /// keeps its default property values. When reading throws, the model holds whatever was
        /// copied before the exception, and the exception is traced rather than thrown.
        /// </summary>
        public HostModel LoadRecord(string settingID)
        {
            var setupRecord = new SettingsStSetupString();
            var model = new HostModel();
            try
            {
                // Reads with the same fixed key that SaveRecord writes with.
                setupRecord.tRecBuffer = _utils.GetSetting("STSETUP", "", "DEFAULT", "", Convert.ToString(1), true);

                // An empty buffer means no setup has been saved, so the new model is returned
                // untouched.
                if (!string.IsNullOrEmpty(setupRecord.tRecBuffer))
                {
                    model.AutoStart = setupRecord.AutoStart;
                    model.ClientFormat = setupRecord.ClientFormat;
                    model.State = setupRecord.State;
                    model.ClientType = setupRecord.ClientType;
                    model.ClientVersion = setupRecord.ClientVersion;
                    model.StateProtocol = setupRecord.StateProtocol;
                    model.StateVersion = setupRecord.StateVersion;
                }
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "HostService",
                        "LoadRecord - Exception",
                        e.ToString(),
                        TraceLevel.Error));
            }
            finally
            {
                if (setupRecord != null)
                {
                    setupRecord = null;
                }
            }
            return model;
        }

        #endregion Internal Methods
    }
}
