/*
 * Reads a supported-messages settings string through ZalveroSettings and returns it. LoadRecord
 * passes the caller's setting ID, system name and module ID together with the fixed group
 * "MSGIMSG", and gives back an empty string on failure after posting an error trace to the event
 * board. SaveRecord returns true. The class subscribes to the event board for trace on/off events.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.Messages.Class.Settings.LocationSetup;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO
{
    /// <summary>
    /// Service class for retrieving/saving Test Melvato records.
    /// </summary>
    public class TestMelvatoService : ISupportedMessagesService, IEventBoardSubscriber
    {
        #region Variable Declarations

        /// <summary>
        /// Built once in the constructor from the program's starting path.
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
        public TestMelvatoService(Utils utils, EventBoard eventBoard)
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
            if (e is TraceOnEventArgs traceOnEventArgs)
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
        /// <param name="supportedMessagesModel"></param>
        /// <returns></returns>
        public bool SaveRecord(TestMelvatoModel supportedMessagesModel)
        {
            // The returned value is true in every case.
            bool recReturned = true;

            return recReturned;
        }

        /// <summary>
        /// Load the specified record from the Settings.dat file.
        /// </summary>
        /// <param name="settingID"></param>
        /// <returns></returns>
        public string LoadRecord(string settingID, string moduleID, string useSystem)
        {
            // Returned as is when GetSetting throws, so a failure looks like an empty setting.
            string supportedMessages = string.Empty;
            try
            {
                // The setting ID goes in the first position, the system second, the fixed
                // "MSGIMSG" third and the module ID fifth.
                supportedMessages = _zalveroSettings.GetSetting(settingID,
                                                            useSystem,
                                                            "MSGIMSG",
                                                  "",
                                                  moduleID,
                                                  true);

            }
            catch (Exception exc)
            {
                // Logged and swallowed, so the caller gets the empty default.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TestMelvatoService), "LoadRecord - Exception", exc.ToString(), TraceLevel.Error));
            }

            return supportedMessages;
        }

        #endregion Public Methods
    }
}
