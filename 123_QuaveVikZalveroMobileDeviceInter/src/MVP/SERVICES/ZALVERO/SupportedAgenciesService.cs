/*
 * Stores and reads the supported-agencies list as one delimited string in the settings store.
 * SaveRecord walks the model's list control, puts the first three columns of each checked row into
 * a DOList and exports it. LoadRecord returns the raw string saved under the same system "MDI" and
 * group "MSGIAGY", and the caller parses it. Exceptions are traced on the event board and turned
 * into a false or empty result.
 */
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
    public class SupportedAgenciesService : ISupportedAgenciesService, IEventBoardSubscriber
    {
        /// <summary>
        /// Built from the starting path in the constructor; used for both the save and the load.
        /// </summary>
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

        /// <summary>
        /// Saves the checked agencies as one message-delimited string under system "MDI", group
        /// MSGIAGY (where LoadRecord reads it). With none checked an empty value is saved and false returned.
        /// </summary>
        public bool SaveRecord(SupportedAgenciesModel supportedAgenciesModel)
        {
            var success = true;
            try
            {
                var doList = new JalvoLix.DOList();
                // Three columns, matching the three values taken from each checked row: its text
                // and subitems 1 and 2.
                doList.Columns.QuickColumns(3);
                var items = new object[3];
                foreach (System.Windows.Forms.ListViewItem lvw in supportedAgenciesModel.Agencies.Items)
                {
                    if (lvw.Checked)
                    {
                        // Null or empty cell text is stored as an empty string.
                        items[0] = string.IsNullOrEmpty(lvw.Text) ? string.Empty : lvw.Text;
                        // Each checked row needs at least three columns; a shorter row throws
                        // ArgumentOutOfRangeException, which is traced and makes the save return
                        // false.
                        items[1] = string.IsNullOrEmpty(lvw.SubItems[1].Text) ? string.Empty : lvw.SubItems[1].Text;
                        items[2] = string.IsNullOrEmpty(lvw.SubItems[2].Text) ? string.Empty : lvw.SubItems[2].Text;
                        doList.ListItems.Add(string.Empty, items);
                    }
                }
                success = doList.ListItems.Count > 0;
                // The argument order is key (server ID), value, system, group, an empty field, a
                // false flag, then module ID. A checked row count of zero still writes, replacing
                // any earlier list with an empty value.
                _zalveroSettings.SaveSetting(supportedAgenciesModel.MessageServerID, success ? doList.Export(JalvoLix.ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited) : string.Empty, "MDI", "MSGIAGY", "", false, supportedAgenciesModel.ModuleID);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesService", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// useSystem is not used, because the read is always under "MDI". The IDs must match those
        /// the list was saved with. Returns empty when the read throws.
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
