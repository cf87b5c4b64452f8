/*
 * Stores and reads the supported agencies list as a single setting under the "MDI" and "MSGIAGY"
 * keys. The message server ID is used as the setting ID and the module ID as the last key
 * argument. SaveRecord builds a three-column JalvoLix.DOList from the checked ListView rows and
 * exports it as one message-delimited string. LoadRecord returns the stored string unchanged and
 * leaves parsing to the caller. Failures are posted to the event board as error traces.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using TWB = QuaveVik.Zalvero.Mps.Interfaces.Host;
using TLA = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Windows.Forms;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO
{
    public class SupportedAgenciesService : ISupportedAgenciesService, IEventBoardSubscriber
    {
        #region - Fields -

        private SettingsManager _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private COMMON.Utils _utils;
        #endregion - /Fields -

        #region - Constructor -

        public SupportedAgenciesService (COMMON.Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new SettingsManager(_utils.QuasaLin);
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

        #region - Save Record-

        /// <summary>
        /// Saves the agencies checked in the list view as one message-delimited string (agency,
        /// agency code, P/F/E) under the setting LoadRecord reads. Returns false when no row is
        /// checked (the empty value is still written) or an exception occurs.
        /// </summary>
        public bool SaveRecord(SupportedAgenciesModel supportedAgenciesModel)
        {
            bool success = true;
            try
            {
                string sAgency = string.Empty;
                object[] items = new object[3];
                JalvoLix.DOList doList = new JalvoLix.DOList();
                // Three columns, one for each value taken from a row below.
                doList.Columns.QuickColumns(3);

                foreach (ListViewItem lvw in supportedAgenciesModel.Agencies.Items)
                {
                    if (lvw.Checked)
                    {
                        // Column 0 comes from the item text and columns 1 and 2 from sub-items 1
                        // and 2. A checked row with fewer than three sub-items makes SubItems
                        // throw ArgumentOutOfRangeException, which the catch turns into a false
                        // result with nothing written.
                        items[0] = string.IsNullOrEmpty(lvw.Text) ? string.Empty : lvw.Text;
                        items[1] = string.IsNullOrEmpty(lvw.SubItems[1].Text) ? string.Empty : lvw.SubItems[1].Text;
                        items[2] = string.IsNullOrEmpty(lvw.SubItems[2].Text) ? string.Empty : lvw.SubItems[2].Text;
                        doList.ListItems.Add(string.Empty, items);
                    }
                }

                // For example, two checked rows export to one delimited string, while zero checked
                // rows leave sAgency empty.
                if (doList.ListItems.Count > 0)
                    sAgency = doList.Export(JalvoLix.ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited);
                else
                    success = false;

                // The module ID goes in the last position, the same slot LoadRecord reads it from.
                _zalveroSettings.SaveSetting(supportedAgenciesModel.MessageServerID, sAgency, "MDI", "MSGIAGY", "", false, supportedAgenciesModel.ModuleID);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("SupportedAgenciesService", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        #endregion - /Save Record-

        #region - Load Record-
        /// <summary>
        /// Returns an empty string when the read throws; otherwise it returns the stored value
        /// as-is.
        /// </summary>
        public string LoadRecord(string settingID, string moduleID, string useSystem)
        {
            string record = string.Empty;

            try
            {
                record = _zalveroSettings.GetSetting(settingID, "MDI", "MSGIAGY", "", moduleID, true);

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("SupportedAgenciesService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }

            return record;
        }

        #endregion - /Load Record-
    }
}
