/*
 * A WinForms user control that shows the supported messages for one message server and module as a
 * list of rows with check boxes. The constructor subscribes to the event board, builds a MsgUtils
 * helper, then creates a presenter with a fresh model and service. It asks that presenter for a
 * delimited message string for the configured server ID and module ID. If the string comes back
 * empty, one default "Y" row for the current system is added. Otherwise the string is imported
 * into a three-column DOList, which is then copied row by row into the list view.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Common.Enumerations;

using JalvoLix;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO
{
    public partial class SupportedMessagesView : UserControl, INTERFACES.ISupportedMessagesView, IEventBoardSubscriber
    {
        #region private fields
        /// <summary>
        /// Created in SetupSupportedMessagesPresenter, and the presenter is handed this view as its
        /// first argument.
        /// </summary>
        private SupportedMessagesPresenter _presenter;
        private EventBoard _eventBoard = null;
        private Utils _utils = null;
        /// <summary>
        /// Set by OnTraceOn whenever a TraceOnEventArgs arrives on the event board.
        /// </summary>
        private Boolean _traceOn = false;
        /// <summary>
        /// Starts false and is exposed read-only through IsDirty.
        /// </summary>
        private Boolean _isDirty = false;

        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        /// <summary>
        /// Each row holds three values in this order: supported flag, description and numeric
        /// message type, matching the list view's Supported, Message and Msg Index columns.
        /// </summary>
        private DOList oMessageList;
        private MsgUtils _msgUtils;

        private ListView agencies;
        /// <summary>
        /// Stored trimmed by ModuleID and appended by the MessageServerID setter, so ModuleID has
        /// to be set first or the label ends with a bare "-".
        /// </summary>
        private String moduleID;
        private String useSystem;
        #endregion


        #region constructor
        /// <summary>
        /// InitializeComponent has to run before InitializeView, which fills listViewMessages, and
        /// _msgUtils has to exist before it too, because the default rows call it for their
        /// descriptions.
        /// </summary>
        public SupportedMessagesView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _eventBoard = eventBoard;
            // After registering, every event posted to the board reaches EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            _msgUtils = new MsgUtils(_utils, _eventBoard);

            InitializeView();
        }
        #endregion


        #region event handling
        /// <summary>
        /// Only TraceOnEventArgs is acted on; every other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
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
        #endregion


        #region private methods

        #region InitializeView methods
        /// <summary>
        /// Returns false when presenter setup fails; the constructor discards this result, so a
        /// failed setup still yields a usable but possibly empty control.
        /// </summary>
        private Boolean InitializeView()
        {
            //INITIALIZE THE SUPPORTED MESSAGES VIEW TO THE SUPPORTED MESSAGES MODEL WITH THE APPROPRIATE SUPPORTED MESSAGES SERVICE
            //THIS ESTABLISHES A COMMUNICATION PATH BETWEEN THE VIEW AND THE MODEL
            if (!SetupSupportedMessagesPresenter()) { return false; }

            return true;
        }

        /// <summary>
        /// Any exception is caught, posted as an Error-level trace event and reported as false, so
        /// the list view may be left unfilled.
        /// </summary>
        private Boolean SetupSupportedMessagesPresenter()
        {
            //private variable _zalveroInterfaceSettingsStruct contains 'active' data from ZALVERO Interface Settings Dialog
            Boolean bolReturnCode = true;

            try
            {
                String sMessages = String.Empty;

                //INITIALIZE THE LIST THAT HOLDS THE SUPPORTED MESSAGES
                oMessageList = InitMessageList();

                    //INSTANTIATE THAT SUPPORTED MESSAGES PRESENTER AND AUTOMATICALLY, VIA THE CONSTRUCTOR,
                    //INITIALIZE THE RELATIONAL PROCESS THAT ESTABLISHES THE LINK BETWEEN THE PRESENTER AND ITS MODEL
                _presenter = new SupportedMessagesPresenter(this, new SupportedMessagesModel(), new SupportedMessagesService(_utils, _eventBoard), _utils, _eventBoard);
                // The presenter is given the message server ID and module ID from the settings,
                // and its result is either a delimited message list or empty.
                sMessages = _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID);

                // With no messages returned, a single row covering the whole system is used
                // instead.
                if (string.IsNullOrEmpty(sMessages))
                {
                    Object[] oAry;
                    // Three slots, one per DOList column, in the same order used by
                    // LoadLvwWithDOList.
                    oAry = new object[3];
                    
                    // The system name is upper-cased, so "fms" matches "FMS"; a name matching none
                    // of the five cases adds no row and leaves the list empty.
                    switch(_utils.GetSystem().ToUpper())
                    {
                        case "FMS" :
                            oAry[0] = "Y";
                            oAry[1] = this._msgUtils.GetMessageDescription(ZalveroMessageType.FMSAll.ToString());
                            oAry[2] = (int)ZalveroMessageType.FMSAll;
                            // The row is added with an empty key, and its values are passed by
                            // reference as the DOList call requires.
                            oMessageList.ListItems.Add("", ref oAry);
                            break;

                        case "INV" :
                            oAry[0] = "Y";
                            oAry[1] = this._msgUtils.GetMessageDescription(ZalveroMessageType.INVAll.ToString());
                            oAry[2] = (int)ZalveroMessageType.INVAll;
                            oMessageList.ListItems.Add("", ref oAry);
                            break;

                        case "MPS" :
                            oAry[0] = "Y";
                            oAry[1] = this._msgUtils.GetMessageDescription(ZalveroMessageType.MPSAll.ToString());
                            oAry[2] = (int)ZalveroMessageType.MPSAll;
                            oMessageList.ListItems.Add("", ref oAry);
                            break;

                        case "RMS" :
                            oAry[0] = "Y";
                            oAry[1] = this._msgUtils.GetMessageDescription(ZalveroMessageType.RMSAll.ToString());
                            oAry[2] = (int)ZalveroMessageType.RMSAll;
                            oMessageList.ListItems.Add("", ref oAry);
                            break;

                        case "SYS" :
                            oAry[0] = "Y";
                            oAry[1] = this._msgUtils.GetMessageDescription(ZalveroMessageType.SystemLevel.ToString());
                            oAry[2] = (int)ZalveroMessageType.SystemLevel;
                            oMessageList.ListItems.Add("", ref oAry);
                            break;
                    }
                }
                else
                {
                    // The server's delimited string is parsed straight into the three-column list
                    // using the MSG-delimited import method.
                    this.oMessageList.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, sMessages);
                }

                //POPULATE THE LISTVIEW
                this.LoadLvwWithDOList(this.listViewMessages, this.oMessageList);

            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this,
                        new TraceWriteEventArgs("SupportedMessagesView",
                            string.Format(@"SetupSupportedMessagesPresenter - Exception"), e.ToString(), TraceLevel.Error));
                }

                bolReturnCode = false;
            }

            return bolReturnCode;
        }
        #endregion

        #endregion

        /// <summary>
        /// The supported messages list has three columns: Supported (Y/N), Message and Msg Index.
        /// </summary>
        private DOList InitMessageList()
        {
            DOList messageList = new DOList();
            // Three columns, matching the three sub-items read for each row when the list view is
            // loaded.
            messageList.Columns.QuickColumns(3);
            return messageList;
        }

        /// <summary>
        /// One row per list item, its sub-items as the columns; a row is checked when Supported is "Y".
        /// </summary>
        private void LoadLvwWithDOList(ListView listView, DOList list)
        {
            listView.Items.Clear();
            // List items and sub-items are read by index starting at 1, so the loop runs from 1 to
            // Count inclusive.
            for (int i = 1; i <= list.ListItems.Count; i++)
            {
                DOItem item = list.ListItems[i];
                ListViewItem row = new ListViewItem(new string[] { item.get_SubItem(1), item.get_SubItem(2), item.get_SubItem(3) });
                // Leading or trailing spaces around "Y" are ignored, but a lowercase "y" leaves
                // the row unchecked.
                row.Checked = item.get_SubItem(1).Trim() == "Y";
                listView.Items.Add(row);
            }
        }

        #region properties
        /// <summary>
        /// Setting this replaces every row of listViewMessages with clones of the given list view's
        /// items; cloning is needed because a ListViewItem can belong to only one ListView at a
        /// time.
        /// </summary>
        public ListView Agencies
        {
            set
            {
                // Squirrel away the agencies info
                this.agencies = value;

                //Copy the items from agencies to the newly displayed list box...
                this.listViewMessages.Items.Clear();
                foreach (Object o in agencies.Items)
                {
                    Object item = ((ListViewItem)o).Clone();
                    this.listViewMessages.Items.Add((ListViewItem)item);
                }
            }
            get { return agencies; }
        }

        public String MessageServerID
        {
            set
            {
                // The label shows the trimmed ID, a dash and the module ID, so " SRV1 " with
                // module "07" displays "SRV1-07"; the getter returns that combined text rather
                // than the ID alone.
                this.labelDisplayComment.Text = value.Trim() + "-" + this.moduleID;
            }
            get
            {
                return this.labelDisplayComment.Text;
            }
        }

        public String ModuleID
        {
            set
            {
                // A null value throws here, because Trim is called on it.
                this.moduleID = value.Trim();
            }

            get
            {
                return this.moduleID;
            }
        }

        public String UseSystem
        {
            set
            {
                // Stored trimmed; the default-row choice in setup reads the system name from
                // _utils.GetSystem(), not from this field.
                this.useSystem = value.Trim();
            }
            get
            {
                return this.useSystem;
            }
        }

        public Boolean IsDirty
        {
            get { return _isDirty; }
        }
        #endregion
    }
}
