using System;
using System.Diagnostics;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO
{
    /// <summary>
    /// Reads message settings for the interface, and subscribes to the event board only to follow
    /// trace on/off.
    /// </summary>
    public class SupportedMessagesService : ISupportedMessagesService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;

        public SupportedMessagesService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        /// <summary>
        /// Events other than TraceOnEventArgs are ignored.
        /// </summary>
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

        public bool SaveRecord(SupportedMessagesModel supportedMessagesModel)
        {
            return true;
        }

        /// <summary>
        /// useSystem is passed through as the settings system, under group "MSGIMSG". If the lookup
        /// throws, an error trace is posted and an empty string is returned.
        /// </summary>
        public string LoadRecord(string settingID, string moduleID, string useSystem)
        {
            string result = string.Empty;
            try
            {
                result = _zalveroSettings.GetSetting(settingID, useSystem, "MSGIMSG", "", moduleID, true);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedMessagesService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }
            return result;
        }
    }
}
