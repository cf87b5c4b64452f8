using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    /// <summary>
    /// Admin message tab: the operator's message is posted on the board (SendSwitchAdminMessageEventArgs)
    /// and the switch user list (039) sends it to every connected user.
    /// </summary>
    public partial class AdminMessageView : UserControl, IAdminMessageView
    {
        private readonly AdminMessagePresenter _presenter;
        private readonly EventBoard _eventBoard;
        private bool _isDirty;
        private TextBox textBoxMessageServerID;
        private TextBox textBoxAdminMessage;
        private Button buttonSend;

        public AdminMessageView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            InitializeComponent();
            _eventBoard = eventBoard;
            _presenter = new AdminMessagePresenter(this, new AdminMessageModel(), new AdminMessageService(utils, eventBoard), utils, eventBoard);
            _presenter.Initialize(zalveroInterfaceSettingsStruct.MsgIntWKSServerID ?? string.Empty);
            _isDirty = false;
        }

        private void InitializeComponent()
        {
            textBoxMessageServerID = new TextBox { Dock = DockStyle.Top, ReadOnly = true, Name = "textBoxMessageServerID" };
            textBoxAdminMessage = new TextBox { Dock = DockStyle.Fill, Multiline = true, MaxLength = 255, Name = "textBoxAdminMessage" };
            buttonSend = new Button { Dock = DockStyle.Bottom, Text = "Send Admin Message", Name = "buttonSend" };
            textBoxMessageServerID.TextChanged += (s, e) => { _isDirty = true; if (_presenter != null) _presenter.OnMessageServerIDChanged(textBoxMessageServerID.Text); };
            buttonSend.Click += buttonSend_Click;
            Controls.Add(textBoxAdminMessage);
            Controls.Add(buttonSend);
            Controls.Add(textBoxMessageServerID);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (textBoxAdminMessage.Text.Trim().Length == 0) return;
                _eventBoard.PostEvent(this, new SendSwitchAdminMessageEventArgs(textBoxAdminMessage.Text.Trim()));
                textBoxAdminMessage.Clear();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdminMessageView", "buttonSend_Click - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public string MessageServerID
        {
            get { return textBoxMessageServerID.Text; }
            set { textBoxMessageServerID.Text = value; }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }
    }
}
