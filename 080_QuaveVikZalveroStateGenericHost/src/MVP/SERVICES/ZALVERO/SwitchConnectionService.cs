/*
 * Lists the message server IDs defined in the SETTINGS table. LoadMessageServerIDList opens the
 * table through SettingsDALC and asks for records with system MSG, user #AGENCY and setting
 * MsgSvrDef. It returns the trimmed SeqOrCode of each record, in the order GetList returns them.
 * Like the other services, it subscribes to the EventBoard and keeps the trace-on flag. This
 * method has no catch, so data access exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    public partial class SwitchConnectionService : ISwitchConnectionService, IEventBoardSubscriber
    {
        #region Private Fields

        /// <summary>
        /// Board that the constructor subscribes this service to.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Latest TraceOn value delivered through the event board; false until the first
        /// TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn;

        #endregion Private Fields

        #region Public Constructors

        public SwitchConnectionService(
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
        /// Returns one server ID per matching settings record, or an empty list when none match.
        /// </summary>
        public List<string> LoadMessageServerIDList()
        {
            var _MessageServerIDList = new List<string>();

            using (var settingsDalc = new SettingsDALC(_utils.QuasaLin.FullDB(
                                                           "SETTINGS",
                                                           true,
                                                           false,
                                                           ""),
                                                       " ",
                                                       true,
                                                       BtrFileMode.Automatic,
                                                       -1,
                                                       " "))
            {
                var tSettings = new Settings();
                if (settingsDalc != null)
                {
                    // These three fields form the search record passed to GetList.
                    tSettings.System = "MSG";
                    tSettings.UserID = "#AGENCY";
                    tSettings.SettingID = "MsgSvrDef";

                    short maxRecordsToReturn = 0; //No Filters
                    var settingsList = settingsDalc.GetList(tSettings, maxRecordsToReturn);

                    for (int cnt = 0; cnt < settingsList.Count; cnt++)
                    {
                        // Trimmed so that padding in the stored field does not become part of the
                        // ID.
                        _MessageServerIDList.Add(settingsList[cnt].SeqOrCode.Trim());
                    }
                }
                settingsDalc.Dispose();

                return _MessageServerIDList;
            }
        }

        #endregion Internal Methods
    }
}
