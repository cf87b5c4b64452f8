/*
 * Lists message server IDs. The method opens a SettingsDALC on the SETTINGS database, asks for
 * every Settings row with system "MSG", user "#AGENCY" and setting "MsgSvrDef", and returns each
 * row's SeqOrCode trimmed, in the order the DALC gives them. The class also subscribes to the
 * event board to follow trace on/off events.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO
{
    /// <summary>
    /// Service class for retrieving/saving Switch Connection records.
    /// </summary>
    public class SwitchConnectionService : ISwitchConnectionService, IEventBoardSubscriber
    {
        #region Variable Declarations

        /// <summary>
        /// Used only for the trace subscription.
        /// </summary>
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
        public SwitchConnectionService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here makes the service receive trace toggles.
            _eventBoard.AddSubscriber(this);
            _utils = utils;            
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
            // Only TraceOnEventArgs is handled.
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
        /// Loads a list of message servers.
        /// </summary>
        /// <returns></returns>
        public List<string> LoadMessageIDList()
        {
            // Stays empty when no rows match.
            List<string> ids = new List<string>();

            // The using block disposes the DALC even if GetList throws; exceptions are not caught
            // here and propagate to the caller.
            using (SettingsDALC settingsDALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
            {
                // These three fields together form the lookup key passed to GetList.
                Settings settings = new Settings();
                settings.System = "MSG";
                settings.UserID = "#AGENCY";
                settings.SettingID = "MsgSvrDef";
                short recLengthForGet = 0;
                List<Settings> messageServerSettings = settingsDALC.GetList(settings, recLengthForGet);

                // Order and duplicates are kept as returned; for example, a code " A1 " is added
                // as "A1".
                for (int i = 0; i < messageServerSettings.Count; i++)
                {
                    ids.Add(messageServerSettings[i].SeqOrCode.Trim());
                }

                settingsDALC.Dispose();
            }

            return ids;
        }

        #endregion Public Methods
    }
}
