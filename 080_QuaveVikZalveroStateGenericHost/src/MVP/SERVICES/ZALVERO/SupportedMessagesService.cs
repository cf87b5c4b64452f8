/*
 * Loads, saves and deletes the set of message types that a message server supports, kept as the
 * MSGIMSG setting per server, system and module. LoadRecord either imports the stored list or,
 * when none is stored, builds a default from the requested system's ZalveroMessageType range. It
 * then shows the list as a checkable list view through LoadLvwWithDOList. SaveRecord writes back
 * only the checked rows, each marked "Y", and DeleteRecord removes the setting. MsgUtils supplies
 * the message descriptions, and exceptions are posted to the EventBoard as Error traces.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    public partial class SupportedMessagesService : ISupportedMessagesService, IEventBoardSubscriber
    {
        #region Private Fields

        /// <summary>
        /// Board that the constructor subscribes this service to; it is also handed to MsgUtils.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Latest TraceOn value delivered through the event board; false until the first
        /// TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Working list rebuilt by each LoadRecord call, in the three-column shape set by
        /// InitMessageList.
        /// </summary>
        private JalvoLix.DOList oMessageList;

        private State.Generic.Business.ZALVERO.Helpers.MsgUtils _msgUtils;

        #endregion Private Fields

        #region Public Constructors

        public SupportedMessagesService(
            CommonUtils.COMMON.Utils utils,
            EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            // Built after _utils is assigned, because MsgUtils receives the same Utils and board.
            _msgUtils = new State.Generic.Business.ZALVERO.Helpers.MsgUtils(_utils, _eventBoard);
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
        /// Deletes the MSGIMSG setting for the given server, system and module. Returns true when
        /// the delete succeeds or is skipped, and false after a traced exception.
        /// </summary>
        public bool DeleteRecord(string settingID, string moduleID, string useSystem)
        {
            var success = true;
            try
            {
                // A blank settingID or an empty moduleID skips the delete and still returns true.
                // A null settingID makes Trim throw, so the method returns false.
                if (!string.IsNullOrEmpty(settingID.Trim()) && !string.IsNullOrEmpty(moduleID))
                {
                    _utils.DeleteSetting(settingID, "", useSystem, "MSGIMSG", "", false, moduleID);
                }
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedMessagesService",
                        "DeleteRecord - Exception",
                        e.ToString(),
                        TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Exports the checked messages and saves them to MSGIMSG. When nothing is checked it
        /// writes nothing and returns false, so the stored value is left as it was.
        /// </summary>
        public bool SaveRecord(SupportedMessagesModel supportedMessagesModel)
        {
            var success = true;
            try
            {
                var sMessages = string.Empty;
                object[] items = null;
                var doList = new JalvoLix.DOList();
                doList.Columns.QuickColumns(3);

                // For each message type in the listview  that has been checked add an item to the
                // the list.
                items = new object[3];
                // Here the model's Agencies list view holds messages: Text is the description and
                // SubItems[1] is the type number, as LoadLvwWithDOList builds them.
                foreach (System.Windows.Forms.ListViewItem lvw in supportedMessagesModel.Agencies.Items)
                {
                    if (lvw.Checked)
                    {
                        // Every saved row is "Y" and unchecked messages are left out. After a
                        // save, LoadRecord therefore shows only the messages that were checked.
                        items[0] = "Y";
                        items[1] = string.IsNullOrEmpty(lvw.Text) ? string.Empty : lvw.Text;
                        items[2] = string.IsNullOrEmpty(lvw.SubItems[1].Text) ? string.Empty : lvw.SubItems[1].Text;
                        doList.ListItems.Add(string.Empty, items);
                    }
                }

                if (doList.ListItems.Count > 0)
                {
                    sMessages = doList.Export(JalvoLix.ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited);
                    _utils.SaveSetting(supportedMessagesModel.MessageServerID, sMessages, supportedMessagesModel.UseSystem, "MSGIMSG", "", false, supportedMessagesModel.ModuleID);
                }
                else
                {
                    // No messages selected, do not save an empty value!
                    success = false;
                }
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedMessagesService",
                        "SaveRecord - Exception",
                        e.ToString(),
                        TraceLevel.Error));
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Always returns a model whose server, module and system IDs are set. Its list view is
        /// filled unless an exception stops the load partway, in which case the exception is
        /// traced.
        /// </summary>
        public SupportedMessagesModel LoadRecord(string settingID, string moduleID, string useSystem)
        {
            var model = new SupportedMessagesModel();
            try
            {
                var sMessages = string.Empty;
                object[] items = new object[3];
                var zalveroMsg = string.Empty;
                var start = 0;
                var stop = 0;
                // A new list each call, so rows never carry over from an earlier load.
                oMessageList = InitMessageList();
                sMessages = _utils.GetSetting(settingID, useSystem, "MSGIMSG", "", moduleID, true);
                // A null setting makes Trim throw. The catch traces it, and the model comes back
                // with an empty list view.
                if (string.IsNullOrEmpty(sMessages.Trim()))
                {
                    // Each known system adds its "all" entry as a checked row, then sets the range
                    // of enum values to scan. An unrecognised value leaves start and stop at 0, so
                    // the loop adds nothing and the list stays empty.
                    switch (useSystem)
                    {
                        case "FMS":
                            items[0] = "Y";
                            items[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.FMSAll.ToString());
                            items[2] = (int)ZalveroMessageType.FMSAll;
                            oMessageList.ListItems.Add(string.Empty, items);
                            start = (int)ZalveroMessageType.FMSAll;
                            // For example, with FMS the scan covers the 999 values that follow
                            // FMSAll.
                            stop = (int)ZalveroMessageType.FMSAll + 999;
                            break;
                        case "INV":
                            items[0] = "Y";
                            items[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.INVAll.ToString());
                            items[2] = (int)ZalveroMessageType.INVAll;
                            oMessageList.ListItems.Add(string.Empty, items);
                            start = (int)ZalveroMessageType.INVAll;
                            stop = (int)ZalveroMessageType.INVAll + 999;
                            break;
                        case "MPS":
                            items[0] = "Y";
                            items[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.MPSAll.ToString());
                            items[2] = (int)ZalveroMessageType.MPSAll;
                            oMessageList.ListItems.Add(string.Empty, items);
                            start = (int)ZalveroMessageType.MPSAll;
                            stop = (int)ZalveroMessageType.MPSAll + 999;
                            break;
                        case "RMS":
                            items[0] = "Y";
                            items[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.RMSAll.ToString());
                            items[2] = (int)ZalveroMessageType.RMSAll;
                            oMessageList.ListItems.Add(string.Empty, items);
                            start = (int)ZalveroMessageType.RMSAll;
                            stop = (int)ZalveroMessageType.RMSAll + 999;
                            break;
                        case "SYS":
                            items[0] = "Y";
                            items[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.SystemLevel.ToString());
                            items[2] = (int)ZalveroMessageType.SystemLevel;
                            oMessageList.ListItems.Add(string.Empty, items);
                            start = (int)ZalveroMessageType.SystemLevel;
                            // SYS scans every value after SystemLevel up to the one just before
                            // RMSAll.
                            stop = (int)ZalveroMessageType.RMSAll - 1;
                            break;
                    }
                    // The start value itself is skipped because its "all" row was already added
                    // above.
                    for (int rCnt = start + 1; rCnt <= stop; rCnt++)
                    {
                        zalveroMsg = ((ZalveroMessageType)rCnt).ToString();
                        // Values with a blank or "Unknown" description are not listed; the others
                        // are added unchecked.
                        if (!string.IsNullOrEmpty(_msgUtils.GetMessageDescription(zalveroMsg).Trim())
                                && _msgUtils.GetMessageDescription(zalveroMsg).Trim() != "Unknown")
                        {
                            items[0] = "N";
                            items[1] = _msgUtils.GetMessageDescription(zalveroMsg).ToString();
                            items[2] = rCnt;
                            oMessageList.ListItems.Add(string.Empty, items);
                        }
                    }
                }
                else
                {
                    // A stored list already holds only the rows SaveRecord kept, all marked "Y".
                    oMessageList.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, ref sMessages);
                }
                // The model's Agencies list view is filled from oMessageList.
                this.LoadLvwWithDOList(model.Agencies, oMessageList);
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedMessagesService",
                        "LoadRecord - Exception",
                        e.ToString(),
                        TraceLevel.Error));
            }
            finally
            {
                // Runs even after an exception, so the caller always gets back the IDs it passed
                // in.
                model.MessageServerID = settingID;
                model.ModuleID = moduleID;
                model.UseSystem = useSystem;
            }
            return model;
        }

        /// <summary>
        /// An empty message list of the three columns that SaveRecord exports: supported (Y/N),
        /// description and message type number.
        /// </summary>
        private JalvoLix.DOList InitMessageList()
        {
            var doList = new JalvoLix.DOList();
            doList.Columns.QuickColumns(3);
            return doList;
        }

        /// <summary>
        /// One list view row per message: the description with the type number as sub-item,
        /// checked where supported, the shape SaveRecord reads back.
        /// </summary>
        private void LoadLvwWithDOList(System.Windows.Forms.ListView listView, JalvoLix.DOList doList)
        {
            // The list view is cleared first, so calling this again replaces the rows rather than
            // adding to them.
            listView.CheckBoxes = true;
            listView.Items.Clear();
            for (int i = 1; i <= doList.ListItems.Count; i++)
            {
                var item = new System.Windows.Forms.ListViewItem(new string[] { doList.ListItems[i].get_SubItem(2), doList.ListItems[i].get_SubItem(3) });
                // Column 1 holds the Y/N flag; the row is checked only for an exact "Y".
                item.Checked = doList.ListItems[i].get_SubItem(1) == "Y";
                listView.Items.Add(item);
            }
        }

        #endregion Internal Methods
    }
}
