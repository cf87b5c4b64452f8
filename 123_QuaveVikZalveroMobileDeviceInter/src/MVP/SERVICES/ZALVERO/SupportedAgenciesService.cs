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
    /// Reads agency settings for the message interface from the settings store, and registers with
    /// the event board so trace on/off changes reach it.
    /// </summary>
    public class SupportedAgenciesService : ISupportedAgenciesService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;

        public SupportedAgenciesService(Utils utils, EventBoard eventBoard)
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

        public bool SaveRecord(SupportedAgenciesModel supportedAgenciesModel)
        {
            return true;
        }

        /// <summary>
        /// The system and group are fixed to "MDI" and "MSGIAGY" here. If the lookup throws, the
        /// exception is posted as an error trace and an empty string is returned.
        /// </summary>
        public string LoadRecord(string settingID, string moduleID, string useSystem)
        {
            string result = string.Empty;
            try
            {
                result = _zalveroSettings.GetSetting(settingID, "MDI", "MSGIAGY", "", moduleID, true);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }
            return result;
        }
    }
}
