    /*
     * Host window that shows exactly one screen, chosen by ScreenType. The full constructor stores
     * its dependencies and then calls SetupGUI. SetupGUI builds the matching user control with
     * those dependencies, docks it to fill the form and sets the window title. Errors raised while
     * building the screen are traced rather than thrown.
     */
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.ConfigProfilerExt;
    using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
    using QuaveVik.Zalvero.State.Interfaces.API.Enums;
    using QuaveVik.Zalvero.TraceListener;

    namespace QuaveVik.Zalvero.State.Interfaces.MVP.Views
    {
        internal partial class MainWindowView : Form
        {
            #region Declarations

            /// <summary>
            /// The one screen control this form hosts; only SetupGUI assigns it.
            /// </summary>
            private UserControl _tmpUserControl;

            private TextWriterTraceListenerWithTime _tracelistener;

            private bool _traceOn;

            private SettingsConfig _settingsConfig;

            private ConfigFileType _configFileType;

            private string[] _disk;

            private string _deviceID;

            private ScreenType _screenType;

            /// <summary>
            /// Only ConfigureTTMBView receives this value.
            /// </summary>
            private string _departAgency;
            #endregion
            #region Constructors

            public MainWindowView()
            {
                InitializeComponent();
            }

            public MainWindowView(TextWriterTraceListenerWithTime tracelistener, bool traceOn, SettingsConfig settingsConfig, ConfigFileType configFileType, string[] disk, string deviceID, ScreenType screenType)
            {
            }

            /// <summary>
            /// Every field is assigned before SetupGUI runs, because SetupGUI reads them when it
            /// builds the screen.
            /// </summary>
            public MainWindowView(TextWriterTraceListenerWithTime tracelistener, bool traceOn, SettingsConfig settingsConfig, ConfigFileType configFileType, string[] disk, string deviceID, ScreenType screenType, string departAgency)
            {
                InitializeComponent();

                _tracelistener = tracelistener;
                _traceOn = traceOn;
                _settingsConfig = settingsConfig;
                _configFileType = configFileType;
                _disk = disk;
                _deviceID = deviceID;
                _screenType = screenType;
                _departAgency = departAgency;

                SetupGUI();
            }

            private void SetupGUI()
            {
                try
                {
                    // Only drops the reference; a control already in Controls stays there.
                    if (_tmpUserControl != null)
                    {
                        _tmpUserControl = null;
                    }

                    // A ScreenType not listed here leaves _tmpUserControl null, so no screen is
                    // built.
                    switch (_screenType)
                    {
                        case ScreenType.CPIFoxTalkConfigure:
                            _tmpUserControl = new ConfigureFoxTalkView(_disk, _tracelistener, _traceOn, _settingsConfig);
                            _tmpUserControl.Dock = DockStyle.Fill;
                            this.Text = "Configure FoxTalk";
                            break;

                        case ScreenType.CPIFoxTalkTester:
                            // The debug screen is always given ConfigFileType.AppSettings,
                            // whatever _configFileType holds.
                            _tmpUserControl = new DebugFoxTalkView(_tracelistener, _traceOn, _settingsConfig, ConfigFileType.AppSettings, _disk, _deviceID);
                            _tmpUserControl.Dock = DockStyle.Fill;
                            this.Text = "Debug FoxTalk";
                            break;

                        case ScreenType.TTMBConfigure:
                            _tmpUserControl = new ConfigureTTMBView(_disk, _tracelistener, _traceOn, _settingsConfig, _departAgency);
                            _tmpUserControl.Dock = DockStyle.Fill;
                            this.Text = "Configure Message Broker";
                            break;
                    }

                    this.Controls.Add(_tmpUserControl);
                }
                catch (System.Exception ex)
                {
                    WriteTrace("MainWindowView", "SetupGUI", ex.ToString(), "Error");
                }
            }

            private void WriteTrace(string className, string methodName, string traceMessage, string category)
            {
                if (_tracelistener != null)
                {
                    // Example: "MainWindowView" and "SetupGUI" give "ClassName-MainWindowView :
                    // MethodName-SetupGUI : TraceMessage-" followed by the exception text.
                    string message = string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage);

                    Trace.WriteLine(message, category);
                }
            }
        }
        #endregion
    }
