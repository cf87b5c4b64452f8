using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.Helpers;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.HOST;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.PRESENTERS.HOST;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.HOST;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.HOST.INTERFACES;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.HOST
{
    /// <summary>
    /// Main window of the mobile device interface, on the pattern of the other interface hosts: with a startup path
    /// it builds the event board, Utils, the host presenter and the supported device IDs / messages screens.
    /// </summary>
    public class HostView : Form, IHostView
    {
        private CheckBox checkBoxHostTracing = new CheckBox { Text = "Tracing", Top = 5, Left = 5 };
        private CheckBox checkBoxAutoStart = new CheckBox { Text = "Auto Start", Top = 5, Left = 120 };
        private Label labelInterfaceStatus = new Label { Top = 8, Left = 240, Width = 200 };
        private TextBox textBoxMPSPath = new TextBox { Top = 5, Left = 450, Width = 300 };
        private TabControl tabControlHost = new TabControl { Top = 35, Width = 1000, Height = 600 };

        private EventBoard _eventBoard;
        private Utils _utils;
        private HostPresenter _presenter;
        private StartupPathHelper _startupPathHelper = new StartupPathHelper();
        private bool _isDirty;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HostView());
        }

        public HostView()
        {
            Text = "ZALVERO Mobile Device Interface";
            Width = 1020;
            Height = 680;
            Controls.AddRange(new Control[] { checkBoxHostTracing, checkBoxAutoStart, labelInterfaceStatus, textBoxMPSPath, tabControlHost });
            checkBoxHostTracing.CheckedChanged += (s, e) => { _isDirty = true; _presenter.OnTracingChanged(Tracing); };
            checkBoxAutoStart.CheckedChanged += (s, e) => _isDirty = true;

            if (!_startupPathHelper.StartUpPathFileExists())
            {
                _presenter = new HostPresenter(this, new HostModel());
                return;
            }
            _eventBoard = new EventBoard();
            _utils = new Utils(_eventBoard, _startupPathHelper.MpsPath);
            _presenter = new HostPresenter(this, new HostModel(), new HostService(_utils, _eventBoard), _utils, _eventBoard);

            SwitchConnectionView switchConnectionView = new SwitchConnectionView(_utils, _eventBoard);
            AddTab("Switch Connection", switchConnectionView);
            AddTab("Supported Device IDs", new SupportedDeviceIDsView(_utils, _eventBoard));
            AddTab("Supported Messages", new SupportedMessagesView(_utils, _eventBoard,
                new ZalveroInterfaceSettings(_utils.QuasaLin, _eventBoard).GetInterfaceSettings(WorkStationType.FieldOpsInterface)));
            switchConnectionView.DoStartup();
        }

        private void AddTab(string text, Control view)
        {
            TabPage page = new TabPage(text);
            view.Dock = DockStyle.Fill;
            page.Controls.Add(view);
            tabControlHost.TabPages.Add(page);
        }

        #region IHostView
        public string Tracing
        {
            get { return checkBoxHostTracing.Checked ? "Y" : "N"; }
            set { checkBoxHostTracing.Checked = value == "Y"; }
        }

        public string AutoStart
        {
            get { return checkBoxAutoStart.Checked ? "Y" : "N"; }
            set { checkBoxAutoStart.Checked = value == "Y"; }
        }

        public string InterfaceStatus
        {
            get { return labelInterfaceStatus.Text; }
            set { labelInterfaceStatus.Text = value; }
        }

        public string MpsPath
        {
            get { return textBoxMPSPath.Text; }
            set { textBoxMPSPath.Text = value.Trim(); }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }
        #endregion
    }
}
