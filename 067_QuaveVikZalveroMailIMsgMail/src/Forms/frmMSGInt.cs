using System;
using System.Configuration;
using System.Text;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mail.IMsgMail.Events;
using QuaveVik.Zalvero.Mail.IMsgMail.Forms;
using QuaveVik.Zalvero.Mail.IMsgMail.Utility;
using QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.Mail.IMsgMail
{
    /// <summary>
    /// The Mail Interface window. It loads the installation (DISK.DAT folder: first argument, else the program's
    /// folder) and this module's MSGISET settings, connects to the message switch (appSettings SwitchIP,
    /// SwitchPort; STX/ETX framing) and hands each switch message to MessageProcessing, which serves the
    /// mobile unit's mail request through the mail business; answers and new mail go back through the switch to
    /// the unit that is named in the message's header. The list shows what passed.
    /// </summary>
    public class frmMSGInt : Form
    {
        private const string _stx = "\x02";
        private const string _etx = "\x03";
        private int _moduleID = 1;
        private string _serverID = Environment.MachineName;
        private ZalveroSettings _zalveroSettings;
        private IRepository _commonRepository;
        private MessageProcessing _messageProcessing;
        private AsyncClient _switchClient;
        private ListBox lstActivity = new ListBox() { Dock = DockStyle.Fill, Name = "lstActivity" };
        private Label lblUsers = new Label() { Dock = DockStyle.Bottom, Name = "lblUsers", Text = "Users: 0" };

        public frmMSGInt(string[] args)
        {
            this.Text = "Mail Interface";
            this.ClientSize = new System.Drawing.Size(600, 400);
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(new ToolStripMenuItem("Module &Settings", null, delegate { showModuleSettings(); }) { Name = "mnuSettings" });
            this.Controls.Add(lstActivity);
            this.Controls.Add(lblUsers);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;

            string startupPath = args.Length > 0 ? args[0] : Application.StartupPath;
            if (!startupPath.EndsWith("\\") && !startupPath.EndsWith("/"))
            {
                startupPath += "/";
            }
            if (args.Length > 1)
            {
                int.TryParse(args[1], out _moduleID);
            }
            _zalveroSettings = new ZalveroSettings(startupPath);
            string record = _zalveroSettings.GetSetting(_serverID, "MAL", "MSGISET", "", _moduleID.ToString());
            ZalveroSettingsMALIntModule moduleSettings = record.Trim().Length > 0 ? new ZalveroSettingsMALIntModule(record) : new ZalveroSettingsMALIntModule();

            DatabaseHelperFactory repositories = new DatabaseHelperFactory();
            _commonRepository = repositories.GetDataRepository(ConfigurationManager.ConnectionStrings["Common"]);
            IRepository personnelRepository = repositories.GetDataRepository(ConfigurationManager.ConnectionStrings["Personnel"]);
            _messageProcessing = new MessageProcessing(startupPath, moduleSettings.MaxNumberMailMessagesToSendToMobile, _commonRepository,
                personnelRepository, _zalveroSettings, new QuaveVik.Zalvero.Common.QuasaLin(startupPath).Disk(15));
            _messageProcessing.MessageProcessed += onMessageProcessed;
            _messageProcessing.NewMailExists += onNewMailExists;
            _messageProcessing.UserListUpdated += onUserListUpdated;
            _messageProcessing.ApplicationExit += delegate { this.BeginInvoke((MethodInvoker)Close); };

            _switchClient = new AsyncClient(DataFormatType.ASCII, ConfigurationManager.AppSettings["SwitchIP"], int.Parse(ConfigurationManager.AppSettings["SwitchPort"]), _stx, _etx);
            _switchClient.ZALVEROSocketDataReceived += onSwitchDataReceived;
            _switchClient.ZALVEROSocketConnected += delegate { register(); };
        }

        public int ModuleID
        {
            get { return _moduleID; }
        }

        public string ServerID
        {
            get { return _serverID; }
        }

        public ZalveroSettings zalveroSettings
        {
            get { return _zalveroSettings; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _switchClient.StartClient();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _switchClient.StopClient();
            _messageProcessing.Dispose();
            base.OnFormClosed(e);
        }

        private void log(string text)
        {
            this.BeginInvoke((MethodInvoker)delegate { lstActivity.Items.Add(string.Format("{0:HH:mm:ss} {1}", DateTime.Now, text)); });
        }

        private void onSwitchDataReceived(object sender, ZALVEROSocketDataReceivedEventArgs e)
        {
            string data = Encoding.ASCII.GetString(e.ZALVEROClientDataReceived, 0, e.ZALVEROClientDataReceivedLength).Trim(_stx[0], _etx[0]);
            strMsgZALVEROMessageV2 message = new strMsgZALVEROMessageV2Class();
            message.tRecBuffer = data;
            int type;
            if (int.TryParse(message.mhMsgType.Trim(), out type))
            {
                log(_messageProcessing.GetMessageTypeDescription((enMessageType)type) + " from " + message.mhDeviceIDFrom.Trim());
                _messageProcessing.ProcessMessage(message, (enMessageType)type, true);
            }
        }

        /// <summary>
        /// Announces this module to the switch once connected (InitModuleConnection), so that the switch knows it
        /// by its server ID, to which the mobile units send their mail requests.
        /// </summary>
        private void register()
        {
            MSGInitModuleConnectionString init = new MSGInitModuleConnectionString() { zalveroModuleType = "MAL", zalveroNeedsUserListYN = "Y" };
            strMsgZALVEROMessageV2 message = new strMsgZALVEROMessageV2Class();
            message.mhMSGVersion = "3.0";
            message.mhMsgType = ((int)enMessageType.enmtInitModule).ToString();
            message.mhDeviceIDFrom = _serverID;
            message.VarPortion = init.tRecBuffer;
            message.mhMsgBodyLength = init.tRecBuffer.Length.ToString();
            _switchClient.Send(_stx + message.tRecBuffer + _etx);
            log(_messageProcessing.GetMessageTypeDescription(enMessageType.enmtInitModule) + " to the switch");
        }

        /// <summary>
        /// The answer goes to the sender of the request, referring to its message ID.
        /// </summary>
        private void send(strMsgZALVEROMessageV2 to, enMessageType type, string body)
        {
            strMsgZALVEROMessageV2 reply = new strMsgZALVEROMessageV2Class();
            reply.tRecBuffer = to.tRecBuffer;
            reply.mhMsgType = ((int)type).ToString();
            reply.mhDeviceIDTo = to.mhDeviceIDFrom;
            reply.mhZALVERORoutingAgencyTo = to.mhZALVERORoutingAgencyFrom;
            reply.mhDeviceIDFrom = _serverID;
            reply.mhMsgRefID = to.mhMsgID;
            reply.VarPortion = body;
            reply.mhMsgBodyLength = body.Length.ToString();
            _switchClient.Send(_stx + reply.tRecBuffer + _etx);
            log(_messageProcessing.GetMessageTypeDescription(type) + " to " + to.mhDeviceIDFrom.Trim());
        }

        private void onMessageProcessed(object sender, MessageProcessedEventArgs e)
        {
            send(e.rIncomingMessage, e.returnMessageType, e.returnMessage);
        }

        private void onNewMailExists(object sender, ZALVERONewMailExistsEventArgs e)
        {
            send(e.ZALVERONewMessageHeader, enMessageType.enmtNewMailExists, e.ZALVERONewMessageList);
        }

        private void onUserListUpdated(object sender, ZALVEROUserListUpdatedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate { lblUsers.Text = "Users: " + e.ZALVEROUserCacheCount; });
        }

        private void showModuleSettings()
        {
            using (frmModuleSettings settings = new frmModuleSettings(_commonRepository))
            {
                settings.Owner = this;
                settings.ShowDialog();
            }
        }
    }
}
