/*
 * Lists message server IDs by querying the SETTINGS data directly through a SettingsDALC instead
 * of the SettingsManager the other services use. The service subscribes to the event board only to
 * track the trace flag. LoadMessageIDList has no exception handling, so any failure while opening
 * or reading reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Impl.PersistObj;
using QuaveVik.Zalvero.Common.Persist;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.Misc;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using TLA = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO
{
    public class SwitchConnectionService : ISwitchConnectionService, IEventBoardSubscriber
    {
        #region - Fields -

        private EventBoard _eventBoard;
        private bool _traceOn;
        private COMMON.Utils _utils;
        #endregion - /Fields -

        #region - Constructor -

        public SwitchConnectionService(COMMON.Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            
            _utils = utils;

        }

        #endregion - /Constructor -

        #region - Event Board Events -

        /// <summary>
        /// Only TraceOnEventArgs are handled; any other event posted on the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TLA.TraceOnEventArgs)
                this.OnTraceOn(sender, (TLA.TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TLA.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion - /Event Board Events -

        #region - /Load Records-
        /// <summary>
        /// Returns an empty list when nothing matches. IDs are added in the order GetList returns
        /// them, and duplicates are kept.
        /// </summary>
        public List<string> LoadMessageIDList()
        {
            List<string> messageIDs= new List<string>();
            // The using block disposes the DALC once listing ends, even if GetList throws.
            using (SettingsDALC dalc = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
            {
                // Matches settings with System "MSG", UserID "#AGENCY" and SettingID "MsgSvrDef".
                // Each match's SeqOrCode is trimmed, so " A1 " becomes "A1".
                List<Settings> messageIDSList = dalc.GetList(new Settings() { System = "MSG", UserID = "#AGENCY", SettingID = "MsgSvrDef" }, 0);
                for(int i=0;i<messageIDSList.Count;i++ )
                {
                    messageIDs.Add(messageIDSList[i].SeqOrCode.Trim());
                }
            }

            return messageIDs;
        }
        #endregion - /Load Records-
    }
}
