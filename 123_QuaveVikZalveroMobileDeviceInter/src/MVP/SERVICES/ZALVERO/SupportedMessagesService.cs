/*
 * Stores and reads the set of supported message types as one delimited string in the settings
 * store, under group "MSGIMSG" and the system code carried by the model. SaveRecord exports the
 * checked rows of the model's list control, held in its Agencies property. LoadRecord returns the
 * raw string for the caller to parse. Exceptions are traced on the event board and produce false
 * or an empty string.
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
        /// Stores the checked message types as one message-delimited string under MSGIMSG (the
        /// group and system LoadRecord reads). Unchecked rows are not stored; none checked saves nothing.
        /// </summary>
        public bool SaveRecord(SupportedMessagesModel supportedMessagesModel)
        {
            var success = true;
            try
            {
                var doList = new JalvoLix.DOList();
                // Three columns: the "Y" flag, then subitems 1 and 2 of the row.
                doList.Columns.QuickColumns(3);
                var items = new object[3];
                // The rows come from the model's Agencies property, the same property name the
                // agencies service reads, here holding message rows.
                foreach (System.Windows.Forms.ListViewItem lvw in supportedMessagesModel.Agencies.Items)
                {
                    if (lvw.Checked)
                    {
                        // The screen's rows are Supported, Message, Msg Index: a checked row is stored as "Y".
                        items[0] = "Y";
                        // Each checked row needs at least three columns; a shorter row throws,
                        // which is traced, and the method returns false.
                        items[1] = string.IsNullOrEmpty(lvw.SubItems[1].Text) ? string.Empty : lvw.SubItems[1].Text;
                        items[2] = string.IsNullOrEmpty(lvw.SubItems[2].Text) ? string.Empty : lvw.SubItems[2].Text;
                        doList.ListItems.Add(string.Empty, items);
                    }
                }
                // Unlike the agencies save, an empty selection leaves the stored value unchanged
                // instead of overwriting it with an empty string.
                if (doList.ListItems.Count > 0)
                {
                    // The system argument is the model's UseSystem, so the same server ID and
                    // module under another system is a separate record. LoadRecord has to be given
                    // that same system to find it.
                    _zalveroSettings.SaveSetting(supportedMessagesModel.MessageServerID, doList.Export(JalvoLix.ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited), supportedMessagesModel.UseSystem, "MSGIMSG", "", false, supportedMessagesModel.ModuleID);
                }
                else
                {
                    // No messages selected, do not save an empty value!
                    success = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedMessagesService", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// settingID, moduleID and useSystem must match the values SaveRecord used. Returns empty
        /// when the read throws.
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
