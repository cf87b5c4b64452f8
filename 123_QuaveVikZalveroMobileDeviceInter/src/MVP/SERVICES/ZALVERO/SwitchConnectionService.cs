/*
 * Builds the list of message server IDs from the SETTINGS database. It lists rows with system
 * "MSG", user "#AGENCY" and setting ID "MsgSvrDef" and collects each row's trimmed SeqOrCode. One
 * data-access object is opened for each call and is released by the using block once the list is
 * built.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO
{
    public class SwitchConnectionService : ISwitchConnectionService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;

        public SwitchConnectionService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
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

        /// <summary>
        /// Has no try/catch, unlike the other services, so a database failure propagates to the
        /// caller. The IDs come back in the order GetList returns the rows.
        /// </summary>
        public List<string> LoadMessageIDList()
        {
            List<string> result = new List<string>();
            using (SettingsDALC msgsvrdefDalc = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Settings component = new Settings();
                component.System = "MSG";
                component.UserID = "#AGENCY";
                component.SettingID = "MsgSvrDef";

                short structCodes = 0;

                List<Settings> msgsvrdefs = msgsvrdefDalc.GetList(component, structCodes);

                for (int i = 0; i < msgsvrdefs.Count; i++)
                {
                    // Trimmed so stored padding does not appear in the returned IDs.
                    result.Add(msgsvrdefs[i].SeqOrCode.Trim());
                }
                msgsvrdefDalc.Dispose();
            }
            return result;
        }
    }
}
