/*
 * Lists the sequence codes of message-server definition rows stored in the SETTINGS database. The
 * service subscribes to the event board when constructed and records trace and login state from
 * posted events. LoadMessageIDList does not consult that state.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.Helpers;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    public class OtherServersConnectionService : IOtherServersConnectionService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;

        private string _personnelID = String.Empty;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private bool _isLoggedIn;
        private Utils _utils;

        #region Public Methods
        /// <summary>
        /// Registers with the event board first, so trace and login events posted afterwards reach
        /// this instance.
        /// </summary>
        public OtherServersConnectionService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        /// <summary>
        /// Queries with system "MSG", user "#AGENCY" and setting ID "MsgSvrDef", leaving the agency
        /// code and sequence code unset. It returns each row's trimmed sequence code in the order
        /// the query returns the rows. There is no catch here, so database exceptions reach the
        /// caller.
        /// </summary>
        public List<string> LoadMessageIDList()
        {
            List<string> messageIDList = new List<string>();
            using (var settingsALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false), " ", true, 0, -1, " "))
            {
                var settings = new Settings();
                if (settingsALC != null)
                {
                    settings.System = "MSG";
                    settings.UserID = "#AGENCY";
                    settings.SettingID = "MsgSvrDef";
                    short lockBias = 0;

                    var settingsList = settingsALC.GetList(settings, lockBias);

                    for (int i = 0; i < settingsList.Count; i++)
                    {
                        messageIDList.Add(settingsList[i].SeqOrCode.Trim());
                    }
                }
                settingsALC.Dispose();
            }
            return messageIDList;
        }

        #endregion

        #region Listeners

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
            else if (e is Hub2HubLoginEventArgs)
                OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Both values are overwritten on every login event, including events that report a logout.
        /// </summary>
        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;

        }
        #endregion
    }
}
