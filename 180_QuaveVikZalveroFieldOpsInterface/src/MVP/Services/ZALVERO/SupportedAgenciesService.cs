/*
 * Stores and reads the list of supported agencies as one delimited string in the settings store
 * under "MDI" and "MSGIAGY". SaveRecord collects the checked rows of the list view held by the
 * model and writes them in one call, and LoadRecord hands back the stored string unparsed. Errors
 * are posted to the event board as error traces.
 */
using System;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using CommonUtils = QuaveVik.Zalvero.State.Generic.CommonUtils;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO
{
    /// <summary>
    /// Reads and saves supported-agency settings. No exception reaches the caller.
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

        /// <summary>
        /// Called for every event posted to the board; only TraceOnEventArgs are acted on.
        /// </summary>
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

        /// <summary>
        /// Saves the checked agencies (routing agency, agency code, P/F/E: the columns after the Supported flag) as one
        /// message-delimited string under the MSGIAGY setting that LoadRecord reads, keyed by message server ID and module ID.
        /// Returns false when no row is checked (an empty value is still written) or an exception occurs.
        /// </summary>
        public bool SaveRecord(MVP.Models.ZALVERO.SupportedAgenciesModel supportedAgenciesModel)
        {
            bool success = true;
            try
            {
                var doList = new JalvoLix.DOList();
                // The column count passed here matches the three values each checked row adds
                // below.
                doList.Columns.QuickColumns(3);
                // Walks every item of the model's list view, so a null Agencies throws and the
                // save returns false.
                foreach (System.Windows.Forms.ListViewItem lvw in supportedAgenciesModel.Agencies.Items)
                {
                    if (lvw.Checked)
                    {
                        // Takes sub-items 1 to 3 and skips sub-item 0; a row with fewer than four
                        // sub-items throws ArgumentOutOfRangeException, which is caught below as a
                        // failed save.
                        doList.ListItems.Add(string.Empty, new object[] { lvw.SubItems[1].Text ?? string.Empty, lvw.SubItems[2].Text ?? string.Empty, lvw.SubItems[3].Text ?? string.Empty });
                    }
                }
                success = doList.ListItems.Count > 0;
                string sAgency = success ? doList.Export(JalvoLix.ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited) : string.Empty;
                // The message server ID goes in the setting ID position and the module ID in the
                // last one, so LoadRecord must be given the message server ID as settingID and the
                // module ID as moduleID to read this value back.
                _zalveroSettings.SaveSetting(supportedAgenciesModel.MessageServerID, sAgency, "MDI", "MSGIAGY", "", true, supportedAgenciesModel.ModuleID);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesService", "SaveRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns the raw delimited string written by SaveRecord without parsing it, or an empty
        /// string when the read throws; whatever GetSetting returns for a missing setting passes
        /// straight through.
        /// </summary>
        public string LoadRecord(string settingID, string moduleID, string useSystem)
        {
            string retValue = String.Empty;
            try
            {
                // The module ID is passed in the fifth position, the one SaveSetting fills from
                // its last argument.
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
