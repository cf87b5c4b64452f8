/*
 * Lists the message server IDs defined in the SETTINGS table and tracks the login and trace state
 * posted on the event board. The constructor subscribes to the board, and EventBoard_EventPosted
 * routes trace-on and hub-to-hub login events to handlers that overwrite the stored flags and
 * personnel ID. LoadMessageIDList does not read that state.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    public class SwitchConnectionService : ISwitchConnectionService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;
        private string _personnelID = string.Empty;
        private EventBoard _eventBoard;
        private bool _traceOn = false;

        /// <summary>
        /// Written only by OnLoginEvent; each login event replaces both this flag and the personnel
        /// ID.
        /// </summary>
        private bool _isLoggedIn;
        private Utils _utils;

        public SwitchConnectionService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Trace-on and hub-to-hub login events are handled; any other event type is ignored.
            if (e is TraceOnEventArgs)
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            else if (e is Hub2HubLoginEventArgs)
                this.OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
        }

        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Select all the MessageServerDefs
        /// </summary>
        /// <returns></returns>
        public List<string> LoadMessageIDList()
        {
            // No exception is caught here, so a database failure reaches the caller.
            List<string> msgIDList = new List<string>();
            // The query matches System MSG, UserID #AGENCY and SettingID MsgSvrDef with sort order
            // 0. Each returned row adds its trimmed SeqOrCode in GetList order, duplicates
            // included.
            using (SettingsDALC oSettings = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true), " "))
            {
                Settings tempParam = new Settings();
                if (oSettings != null)
                {
                    tempParam.System = "MSG";
                    tempParam.UserID = "#AGENCY";
                    tempParam.SettingID = "MsgSvrDef";
                    short nSortOrder = 0;
                    List<Settings> oList = oSettings.GetList(tempParam, nSortOrder);
                    for (int i = 0; i < oList.Count; i++)
                    {
                        msgIDList.Add(oList[i].SeqOrCode.Trim());
                    }
                }
                oSettings.Dispose();
            }

            return msgIDList;
        }
    }
}
