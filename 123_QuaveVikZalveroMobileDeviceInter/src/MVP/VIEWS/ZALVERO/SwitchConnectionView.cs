using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO
{
    /// <summary>
    /// Switch connection screen, on the pattern of the other interface hosts: it builds the switch connection
    /// presenter, the ZALVERO switch manager (switch client and device server socket) and the web processors.
    /// </summary>
    public class SwitchConnectionView : UserControl, ISwitchConnectionView
    {
        private ComboBox comboBoxMsgServerID = new ComboBox { Top = 5, Left = 5, Width = 125, DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox textBoxMsgServerIPAddress = new TextBox { Top = 5, Left = 140, Width = 125, ReadOnly = true };
        private TextBox textBoxMsgServerPort = new TextBox { Top = 5, Left = 275, Width = 60, ReadOnly = true };
        private TextBox textBoxInterfaceStatus = new TextBox { Top = 35, Left = 5, Width = 125, ReadOnly = true };
        private TextBox textBoxMsgStatus = new TextBox { Top = 35, Left = 140, Width = 125, ReadOnly = true };
        private TextBox textBoxMsgProcessed = new TextBox { Top = 35, Left = 275, Width = 60, ReadOnly = true };
        private ListView listViewInfo = new ListView { Top = 65, Left = 5, Width = 700, Height = 400, View = View.Details };

        private SwitchConnectionPresenter _presenter;
        private ListViewItem _messageToAdd;
        public ZalveroSwitchManager _zalveroSwitchManager;
        private WebReceiveMsgProcessor _webReceiveMsgProcessor;
        private WebSendMsgProcessor _webSendMsgProcessor;
        private WebConnectionManager _webConnectionManager;
        private string _webPort;

        /// <summary>webPort: the device (web) server socket's port; 170 WebPortal sends to 8995.</summary>
        public SwitchConnectionView(Utils utils, EventBoard eventBoard, string webPort = "8995")
        {
            _webPort = webPort;
            Controls.AddRange(new Control[] { comboBoxMsgServerID, textBoxMsgServerIPAddress, textBoxMsgServerPort, textBoxInterfaceStatus, textBoxMsgStatus, textBoxMsgProcessed, listViewInfo });
            listViewInfo.Columns.Add("Date Time", 120);
            listViewInfo.Columns.Add("Message Type", 120);
            listViewInfo.Columns.Add("Message", 380);
            listViewInfo.Columns.Add("MessageID", 80);

            _presenter = new SwitchConnectionPresenter(this, new SwitchConnectionModel(), new SwitchConnectionService(utils, eventBoard), utils, eventBoard);
            _presenter.Initialize();
            _zalveroSwitchManager = new ZalveroSwitchManager(utils, _presenter, eventBoard);
            _webReceiveMsgProcessor = new WebReceiveMsgProcessor(utils, eventBoard);
            _webSendMsgProcessor = new WebSendMsgProcessor(utils, eventBoard);
            _webConnectionManager = new WebConnectionManager(eventBoard, _webReceiveMsgProcessor, _webSendMsgProcessor);
        }

        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired && IsHandleCreated) BeginInvoke(a); else a();
        }

        public bool DoStartup()
        {
            _webConnectionManager.DoStartup(_webPort);
            return _zalveroSwitchManager.DoStartup();
        }

        public bool DoShutdown()
        {
            _webConnectionManager.DoShutdown();
            return _zalveroSwitchManager.DoShutdown();
        }

        #region ISwitchConnectionView
        public string MsgServerIDSelected
        {
            get { return comboBoxMsgServerID.Text; }
            set { ExecuteSecure(() => comboBoxMsgServerID.Text = value); }
        }

        public List<string> MsgServerID
        {
            get { List<string> result = new List<string>(); foreach (string item in comboBoxMsgServerID.Items) result.Add(item); return result; }
            set { foreach (string item in value) { ExecuteSecure(() => comboBoxMsgServerID.Items.Add(item)); } }
        }

        public string MsgServerIP
        {
            get { return textBoxMsgServerIPAddress.Text; }
            set { ExecuteSecure(() => textBoxMsgServerIPAddress.Text = value); }
        }

        public int MsgServerPort
        {
            get { return Convert.ToInt32(textBoxMsgServerPort.Text); }
            set { ExecuteSecure(() => textBoxMsgServerPort.Text = Convert.ToString(value)); }
        }

        public string InterfaceStatus
        {
            get { return textBoxInterfaceStatus.Text; }
            set { ExecuteSecure(() => textBoxInterfaceStatus.Text = value); }
        }

        public string MessageStatus
        {
            get { return textBoxMsgStatus.Text; }
            set { ExecuteSecure(() => textBoxMsgStatus.Text = value); }
        }

        public int MessagesProcessed
        {
            get { return Convert.ToInt32(textBoxMsgProcessed.Text); }
            set { ExecuteSecure(() => textBoxMsgProcessed.Text = Convert.ToString(value)); }
        }

        public ListViewItem MessageToAdd
        {
            get { return _messageToAdd; }
            set { _messageToAdd = value; ExecuteSecure(() => listViewInfo.Items.Add(value)); }
        }

        public bool IsDirty
        {
            get { return false; }
        }
        #endregion
    }
}
