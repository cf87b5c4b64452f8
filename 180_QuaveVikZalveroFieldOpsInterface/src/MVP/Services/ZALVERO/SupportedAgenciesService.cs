using System;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using CommonUtils = QuaveVik.Zalvero.State.Generic.CommonUtils;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO
{
    /// <summary>
    /// Reads supported-agency settings. No exception reaches the caller.
    /// </summary>
    public class SupportedAgenciesService : Interfaces.ISupportedAgenciesService, IEventBoardSubscriber
    {
        #region Properties

        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private CommonUtils.COMMON.Utils _utils;

        #endregion Properties

        #region Constructors

        public SupportedAgenciesService(CommonUtils.COMMON.Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        #endregion Constructors

        #region Public Methods

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        public bool SaveRecord(MVP.Models.ZALVERO.SupportedAgenciesModel supportedAgenciesModel)
        {
            return true;
        }

        /// <summary>
        /// Returns the empty string if the read throws, so an error looks the same as "no setting".
        /// </summary>
        public string LoadRecord(string settingID, string moduleID, string useSystem)
        {
            string retValue = String.Empty;
            try
            {
                // The section and module slots are fixed to "MDI" and "MSGIAGY". The caller's
                // moduleID fills the last key slot.
                retValue = _zalveroSettings.GetSetting(settingID, "MDI", "MSGIAGY", "", moduleID, true);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesService", "LoadRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return retValue;
        }

        #endregion Public Methods
    }
}
