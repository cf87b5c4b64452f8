/*
 * A WinForms user control for editing certificate-renewal settings, which also shows the current
 * certificate's name and dates. The constructor builds the controls, subscribes to the event board
 * and creates a presenter with a new model and service. It then initializes that presenter with
 * the server ID and module ID from the settings struct. Config enters the view through the
 * FieldOpsRenewCertConfig setter, which fills the text boxes. Reading the property copies the text
 * boxes back into the same object. The save, renew and test buttons hand their work to the
 * presenter, and trace on/off changes arrive as event-board posts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.Common.Objects;
using System.Windows.Forms.VisualStyles;
using System.IO;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO
{
    public class FieldOpsRenewCertConfigView : UserControl, IFieldOpsRenewCertConfigView, IEventBoardSubscriber
    {
        private FieldOpsRenewCertConfigPresenter _presenter;
        private EventBoard _eventBoard;
        private Utils _utils;
        private bool _traceOn;
        private bool _isDirty;
        /// <summary>
        /// While true, both save click handlers return at once; it stays true if presenter setup
        /// fails, because the constructor then returns before clearing it.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// Trimmed customer values cached by SetConfigFields alongside the read-only text boxes.
        /// </summary>
        private string _customerName = string.Empty;
        private string _customerAgencyID = string.Empty;
        private string _customerInterfaceID = string.Empty;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        FieldOpsRenewCertConfigString _fieldOpsRenewCertConfig;

        public FieldOpsRenewCertConfigView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            InitializeComponent();
            // Set before the presenter exists so that a save click cannot reach a null _presenter.
            _suppressEvents = true;

            // Initialize the EventBoard
            _eventBoard = eventBoard;
            // Registers this control so that EventBoard_EventPosted receives every posted event.
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            // On failure the exception has already been posted as an error trace, so the
            // constructor only stops here.
            if (!InitializeView())
            {
                return;
            }

          
            _suppressEvents = false;
        }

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

        /// <summary>
        /// Needs a presenter that was created successfully; otherwise _presenter is null here.
        /// </summary>
        public void ReloadData()
        {
            _presenter.LoadRecord();
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        private bool InitializeView()
        {
            if (!SetupFieldOpsRenewCertConfigPresenter())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any exception thrown while constructing or initializing the presenter is caught, posted
        /// as an Error-level TraceWriteEventArgs when an event board exists, and turned into false.
        /// ModuleID is passed as its string form.
        /// </summary>
        private bool SetupFieldOpsRenewCertConfigPresenter()
        {
            var rtn = true;

            try
            {
                _presenter = new FieldOpsRenewCertConfigPresenter(this, new FieldOpsRenewCertConfigModel(), new FieldOpsRenewCertConfigService(_utils, _eventBoard), _utils, _eventBoard);
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID.ToString());
            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsRenewCertConfigView", "FieldOpsRenewCertConfigPresenter - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                }

                rtn = false;
            }

            return rtn;
        }

        /// <summary>
        /// The getter first writes the current text-box values into the stored object, so callers
        /// always get what is on screen. The setter keeps the given reference and refreshes the
        /// controls from it.
        /// </summary>
        public FieldOpsRenewCertConfigString FieldOpsRenewCertConfig
        {
            get
            {
                updateConfig();
                return _fieldOpsRenewCertConfig;
            }

            set
            {
                _fieldOpsRenewCertConfig = value;
                SetConfigFields();
            }
        }

        /// <summary>
        /// When called from a non-UI thread it queues the action with BeginInvoke and returns
        /// without waiting, so the action may run after the caller has moved on.
        /// </summary>
        void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }

            a();
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        /// <summary>
        /// Saves without ValidateFields. _isDirty is raised first, so it stays true whenever Save
        /// returns false.
        /// </summary>
        private void buttonSaveIdentifier_Click(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;

            if (_presenter.Save())
            {
                _isDirty = false;
            }
           
        }

        /// <summary>
        /// Creates the config on first use, then stores each field trimmed; for example an interval
        /// typed as " 30 " is stored as the string "30".
        /// </summary>
        private void updateConfig()
        {
            if(_fieldOpsRenewCertConfig == null)
            {
                _fieldOpsRenewCertConfig = new FieldOpsRenewCertConfigString();
            }

            _fieldOpsRenewCertConfig.CustomerAgencyID = txtCustomerAgencyID.Text.Trim();
            _fieldOpsRenewCertConfig.CustomerInterfaceID = txtCustomerInterfaceID.Text.Trim();
            _fieldOpsRenewCertConfig.CustomerName = txtCustomerName.Text.Trim();
            _fieldOpsRenewCertConfig.OpenSSLPath = txtOpenSSLPath.Text.Trim();
            _fieldOpsRenewCertConfig.RenewCertURI = txtRenewCertURI.Text.Trim();
            _fieldOpsRenewCertConfig.ApiKey = txtApiKey.Text.Trim();
            _fieldOpsRenewCertConfig.IntervalForRecert = txtInterval.Text.Trim();  
        }

        /// <summary>
        /// Requires a non-null config with every string property non-null, since each one is
        /// trimmed. The customer values are copied both to the text boxes and to the cached fields.
        /// </summary>
        private void SetConfigFields()
        {
            txtCustomerAgencyID.Text = _fieldOpsRenewCertConfig.CustomerAgencyID.Trim();
            _customerAgencyID = _fieldOpsRenewCertConfig.CustomerAgencyID.Trim();
            
            txtCustomerInterfaceID.Text = _fieldOpsRenewCertConfig.CustomerInterfaceID.Trim();
            _customerInterfaceID = _fieldOpsRenewCertConfig.CustomerInterfaceID.Trim();
            
            txtCustomerName.Text = _fieldOpsRenewCertConfig.CustomerName.Trim();
            _customerName = _fieldOpsRenewCertConfig.CustomerName.Trim();
            
            txtOpenSSLPath.Text = _fieldOpsRenewCertConfig.OpenSSLPath.Trim();
            txtRenewCertURI.Text = _fieldOpsRenewCertConfig.RenewCertURI.Trim();
            txtApiKey.Text = _fieldOpsRenewCertConfig.ApiKey.Trim();


            txtInterval.Text = _fieldOpsRenewCertConfig.IntervalForRecert.Trim();

            // Item1 is the certificate name, Item3 the expiration and Item4 the start; Item2 is
            // not used here.
            var certInfo = _presenter.GetCertificateInfo();
            var certificateName = certInfo.Item1;
            var expirationDate = certInfo.Item3;
            var startDate = certInfo.Item4;

            // The certificate boxes change only when the name is not blank; otherwise they keep
            // whatever they showed before.
            if (!string.IsNullOrWhiteSpace(certificateName))
            {
                ExecuteSecure(() =>
                {
                    txtCertFileName.Text = certificateName;
                });

                ExecuteSecure(() =>
                {
                    txtStartDate.Text = startDate.ToString();
                });

                ExecuteSecure(() =>
                {
                    txtExpirationDate.Text = expirationDate.ToString();
                });
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;

            // The && short-circuits, so Save is never called when validation fails, and _isDirty
            // stays true.
            if(ValidateFields() && _presenter.Save())
            {
                _isDirty = false;
            }
        }

        /// <summary>
        /// Runs every check and joins all failures into one message instead of stopping at the
        /// first. Emptiness is tested on the raw text, so a value of spaces only passes. An empty
        /// OpenSSL path adds two messages, because File.Exists also fails on it. An empty interval
        /// likewise adds both the missing and non-numeric messages. Any value int.TryParse accepts
        /// passes, e.g. "30" or "-5".
        /// </summary>
        private bool ValidateFields()
        {
            bool rtn = false;
            var errorText = string.Empty;

            if (string.IsNullOrEmpty(txtApiKey.Text))
            {
                errorText += " An API Token must be entered which is obtained from a link in Field Ops Admin.";
            }

            if (string.IsNullOrEmpty(txtRenewCertURI.Text))
            {
                errorText += " A URI must be entered for the Renew Certificate location for Field Ops in Amazon Web Services.";
            }

            if (string.IsNullOrEmpty(txtOpenSSLPath.Text))
            {
                errorText += " The full path including executable must be entered to the location where OpenSSL was installed on this Workstation.";
            }

            if (File.Exists(txtOpenSSLPath.Text.Trim()) == false)
            {
                errorText += " The OpenSSL path must include the installed openssl executable.";
            }

            if (string.IsNullOrEmpty(txtInterval.Text))
            {
                errorText += " The interval of the number of days before certificate expiration to request a new certificate automatically must be entered here.";
            }

            int num;

            if (!int.TryParse(txtInterval.Text, out num))
            {
                errorText += " The interval must be a numeric value.";
            }
           
            if (string.IsNullOrEmpty(errorText))
            {
                rtn = true;
            }
            else
            {
                // Shows all collected errors in one box; rtn stays false.
                MessageBox.Show(errorText, "Renewal Configuration Error");
            }

            return rtn;
        }



        private void groupBoxMidLeft_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An async void handler: it awaits the presenter's renewal and reports the result without
        /// validating or saving the fields first.
        /// </summary>
        private async void btnAddCertificates_Click(object sender, EventArgs e)
        {
            var success = await _presenter.RenewCertificate();

            if (success) 
            {
                MessageBox.Show("Certificate was renewed successfully.", "Certificate Renewal Result");
            }
            else
            {
                MessageBox.Show("Certificate was not renewed successfully. Check the log for errors.", "Certificate Renewal Result");
            }

           
        }

        /// <summary>
        /// Only fills three boxes; nothing is stored until Save is pressed, which then runs the
        /// usual validation.
        /// </summary>
        private void btnSetDefaults_Click(object sender, EventArgs e)
        {
            txtInterval.Text = "30";
            txtOpenSSLPath.Text= "C:\\OpenSSL-Win64\\bin\\openssl.exe";
            txtRenewCertURI.Text = "https://fieldops.example/api/setup/customers/renew_cert";

        }

        /// <summary>
        /// Awaits the presenter's test without validating the fields first and reports only success
        /// or failure.
        /// </summary>
        private async void btnTestSettings_Click(object sender, EventArgs e)
        {
            var success = await _presenter.TestSettings();

            if (success)
            {
                MessageBox.Show("Test was successful.", "Test Setting Result");
            }
            else
            {
                MessageBox.Show("Test was not successful.", "Test Setting Result");
            }
        }

        #region Component Designer generated code

        private IContainer components = null;
        private GroupBox groupBoxTop;
        private Label labelDisplayServerID;
        private Label labelMessageServerID;
        private SplitContainer splitContainerbottom;
        private GroupBox groupBoxBottomLeft;
        private GroupBox groupBoxBottomRight;
        private Button buttonSaveIdentifier;
        private Label labelHitIdentifierInstruct;
        private SplitContainer splitContainerMiddle;
        private SplitContainer splitContainerTop;
        private SplitContainer splitContainerSubMain;
        private SplitContainer splitContainerMain;
        private TextBox txtCustomerAgencyID;
        private Label lblPoliceAgency;
        private TextBox txtCustomerName;
        private Label lblEMSAgency;
        private TextBox txtCustomerInterfaceID;
        private Label lblFireAgency;
        private Button btnAddCertificates;
        private GroupBox groupBoxMidLeft;
        private Label label1;
        private TextBox txtOpenSSLPath;
        private Label label6;
        private TextBox txtRenewCertURI;
        private Label label4;
        private TextBox txtApiKey;
        private Label label2;
        private Button btnSave;
        private TextBox txtExpirationDate;
        private Label label7;
        private TextBox txtStartDate;
        private Label label5;
        private TextBox txtCertFileName;
        private Label label3;
        private Button btnTestSettings;
        private TextBox txtInterval;
        private Label label8;
        private Button btnSetDefaults;

        /// <summary>
        /// Disposes the designer component container before the base control teardown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds nested split containers: top for the certificate details and Set to Defaults,
        /// middle for the editable settings and buttons. The bottom and middle Panel2 areas are
        /// collapsed, so buttonSaveIdentifier is not shown. Customer and certificate boxes are
        /// read-only, and the API key box masks input with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTop = new GroupBox();
            this.labelDisplayServerID = new Label();
            this.labelMessageServerID = new Label();
            this.splitContainerbottom = new SplitContainer();
            this.groupBoxBottomLeft = new GroupBox();
            this.groupBoxBottomRight = new GroupBox();
            this.buttonSaveIdentifier = new Button();
            this.labelHitIdentifierInstruct = new Label();
            this.splitContainerMiddle = new SplitContainer();
            this.groupBoxMidLeft = new GroupBox();
            this.btnTestSettings = new Button();
            this.txtInterval = new TextBox();
            this.label8 = new Label();
            this.label1 = new Label();
            this.txtOpenSSLPath = new TextBox();
            this.txtCustomerName = new TextBox();
            this.btnAddCertificates = new Button();
            this.label6 = new Label();
            this.lblEMSAgency = new Label();
            this.txtRenewCertURI = new TextBox();
            this.txtCustomerInterfaceID = new TextBox();
            this.label4 = new Label();
            this.lblFireAgency = new Label();
            this.txtApiKey = new TextBox();
            this.txtCustomerAgencyID = new TextBox();
            this.label2 = new Label();
            this.lblPoliceAgency = new Label();
            this.btnSave = new Button();
            this.splitContainerTop = new SplitContainer();
            this.btnSetDefaults = new Button();
            this.txtExpirationDate = new TextBox();
            this.label7 = new Label();
            this.txtStartDate = new TextBox();
            this.label5 = new Label();
            this.txtCertFileName = new TextBox();
            this.label3 = new Label();
            this.splitContainerSubMain = new SplitContainer();
            this.splitContainerMain = new SplitContainer();
            this.groupBoxTop.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerbottom)).BeginInit();
            this.splitContainerbottom.Panel1.SuspendLayout();
            this.splitContainerbottom.Panel2.SuspendLayout();
            this.splitContainerbottom.SuspendLayout();
            this.groupBoxBottomRight.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerMiddle)).BeginInit();
            this.splitContainerMiddle.Panel1.SuspendLayout();
            this.splitContainerMiddle.SuspendLayout();
            this.groupBoxMidLeft.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerTop)).BeginInit();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerSubMain)).BeginInit();
            this.splitContainerSubMain.Panel1.SuspendLayout();
            this.splitContainerSubMain.Panel2.SuspendLayout();
            this.splitContainerSubMain.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.Controls.Add(this.labelDisplayServerID);
            this.groupBoxTop.Controls.Add(this.labelMessageServerID);
            this.groupBoxTop.Dock = DockStyle.Fill;
            this.groupBoxTop.Location = new Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new Size(702, 29);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // labelDisplayServerID
            // 
            this.labelDisplayServerID.AutoSize = true;
            this.labelDisplayServerID.Location = new Point(171, 17);
            this.labelDisplayServerID.Name = "labelDisplayServerID";
            this.labelDisplayServerID.Size = new Size(0, 13);
            this.labelDisplayServerID.TabIndex = 7;
            // 
            // labelMessageServerID
            // 
            this.labelMessageServerID.AutoSize = true;
            this.labelMessageServerID.Location = new Point(66, 17);
            this.labelMessageServerID.Name = "labelMessageServerID";
            this.labelMessageServerID.Size = new Size(0, 13);
            this.labelMessageServerID.TabIndex = 6;
            // 
            // splitContainerbottom
            // 
            this.splitContainerbottom.Dock = DockStyle.Fill;
            this.splitContainerbottom.Location = new Point(0, 0);
            this.splitContainerbottom.Name = "splitContainerbottom";
            this.splitContainerbottom.Panel1.Controls.Add(this.groupBoxBottomLeft);
            this.splitContainerbottom.Panel2.Controls.Add(this.groupBoxBottomRight);
            this.splitContainerbottom.Panel2Collapsed = true;
            this.splitContainerbottom.Size = new Size(702, 28);
            this.splitContainerbottom.SplitterDistance = 601;
            this.splitContainerbottom.TabIndex = 0;
            // 
            // groupBoxBottomLeft
            // 
            this.groupBoxBottomLeft.Dock = DockStyle.Fill;
            this.groupBoxBottomLeft.Location = new Point(0, 0);
            this.groupBoxBottomLeft.Name = "groupBoxBottomLeft";
            this.groupBoxBottomLeft.Size = new Size(702, 28);
            this.groupBoxBottomLeft.TabIndex = 0;
            this.groupBoxBottomLeft.TabStop = false;
            // 
            // groupBoxBottomRight
            // 
            this.groupBoxBottomRight.Controls.Add(this.buttonSaveIdentifier);
            this.groupBoxBottomRight.Dock = DockStyle.Fill;
            this.groupBoxBottomRight.Location = new Point(0, 0);
            this.groupBoxBottomRight.Name = "groupBoxBottomRight";
            this.groupBoxBottomRight.Size = new Size(96, 100);
            this.groupBoxBottomRight.TabIndex = 0;
            this.groupBoxBottomRight.TabStop = false;
            // 
            // buttonSaveIdentifier
            // 
            this.buttonSaveIdentifier.Location = new Point(17, 40);
            this.buttonSaveIdentifier.Name = "buttonSaveIdentifier";
            this.buttonSaveIdentifier.Size = new Size(61, 25);
            this.buttonSaveIdentifier.TabIndex = 0;
            this.buttonSaveIdentifier.Text = "Save";
            this.buttonSaveIdentifier.UseVisualStyleBackColor = true;
            this.buttonSaveIdentifier.Click += new EventHandler(this.buttonSaveIdentifier_Click);
            // 
            // labelHitIdentifierInstruct
            // 
            this.labelHitIdentifierInstruct.BackColor = Color.LightBlue;
            this.labelHitIdentifierInstruct.Dock = DockStyle.Top;
            this.labelHitIdentifierInstruct.Location = new Point(0, 0);
            this.labelHitIdentifierInstruct.Name = "labelHitIdentifierInstruct";
            this.labelHitIdentifierInstruct.Size = new Size(702, 15);
            this.labelHitIdentifierInstruct.TabIndex = 1;
            this.labelHitIdentifierInstruct.Text = "Web Admin Configuration for Connector";
            this.labelHitIdentifierInstruct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainerMiddle
            // 
            this.splitContainerMiddle.BackColor = Color.White;
            this.splitContainerMiddle.Dock = DockStyle.Fill;
            this.splitContainerMiddle.Location = new Point(0, 0);
            this.splitContainerMiddle.Name = "splitContainerMiddle";
            this.splitContainerMiddle.Panel1.Controls.Add(this.groupBoxMidLeft);
            this.splitContainerMiddle.Panel2Collapsed = true;
            this.splitContainerMiddle.Size = new Size(702, 283);
            this.splitContainerMiddle.SplitterDistance = 601;
            this.splitContainerMiddle.TabIndex = 0;
            // 
            // groupBoxMidLeft
            // 
            this.groupBoxMidLeft.Controls.Add(this.btnTestSettings);
            this.groupBoxMidLeft.Controls.Add(this.txtInterval);
            this.groupBoxMidLeft.Controls.Add(this.label8);
            this.groupBoxMidLeft.Controls.Add(this.label1);
            this.groupBoxMidLeft.Controls.Add(this.txtOpenSSLPath);
            this.groupBoxMidLeft.Controls.Add(this.txtCustomerName);
            this.groupBoxMidLeft.Controls.Add(this.btnAddCertificates);
            this.groupBoxMidLeft.Controls.Add(this.label6);
            this.groupBoxMidLeft.Controls.Add(this.lblEMSAgency);
            this.groupBoxMidLeft.Controls.Add(this.txtRenewCertURI);
            this.groupBoxMidLeft.Controls.Add(this.txtCustomerInterfaceID);
            this.groupBoxMidLeft.Controls.Add(this.label4);
            this.groupBoxMidLeft.Controls.Add(this.lblFireAgency);
            this.groupBoxMidLeft.Controls.Add(this.txtApiKey);
            this.groupBoxMidLeft.Controls.Add(this.txtCustomerAgencyID);
            this.groupBoxMidLeft.Controls.Add(this.label2);
            this.groupBoxMidLeft.Controls.Add(this.lblPoliceAgency);
            this.groupBoxMidLeft.Controls.Add(this.btnSave);
            this.groupBoxMidLeft.Dock = DockStyle.Bottom;
            this.groupBoxMidLeft.Location = new Point(0, 18);
            this.groupBoxMidLeft.Name = "groupBoxMidLeft";
            this.groupBoxMidLeft.Size = new Size(702, 265);
            this.groupBoxMidLeft.TabIndex = 0;
            this.groupBoxMidLeft.TabStop = false;
            this.groupBoxMidLeft.Enter += new EventHandler(this.groupBoxMidLeft_Enter);
            // 
            // btnTestSettings
            // 
            this.btnTestSettings.Location = new Point(586, 19);
            this.btnTestSettings.Name = "btnTestSettings";
            this.btnTestSettings.Size = new Size(99, 23);
            this.btnTestSettings.TabIndex = 5;
            this.btnTestSettings.Text = "Test Settings";
            this.btnTestSettings.UseVisualStyleBackColor = true;
            this.btnTestSettings.Click += new EventHandler(this.btnTestSettings_Click);
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new Point(99, 232);
            this.txtInterval.MaxLength = 175;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new Size(29, 20);
            this.txtInterval.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(14, 236);
            this.label8.Name = "label8";
            this.label8.Size = new Size(75, 13);
            this.label8.TabIndex = 37;
            this.label8.Text = "Interval(Days):";
            // 
            // label1
            // 
            this.label1.BackColor = Color.LightBlue;
            this.label1.Location = new Point(2, 113);
            this.label1.Name = "label1";
            this.label1.Size = new Size(702, 15);
            this.label1.TabIndex = 35;
            this.label1.Text = "Renew Certification Configuration";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtOpenSSLPath
            // 
            this.txtOpenSSLPath.Location = new Point(99, 144);
            this.txtOpenSSLPath.MaxLength = 175;
            this.txtOpenSSLPath.Name = "txtOpenSSLPath";
            this.txtOpenSSLPath.Size = new Size(594, 20);
            this.txtOpenSSLPath.TabIndex = 0;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new Point(134, 13);
            this.txtCustomerName.MaxLength = 50;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Size = new Size(295, 20);
            this.txtCustomerName.TabIndex = 8;
            this.txtCustomerName.TabStop = false;
            // 
            // btnAddCertificates
            // 
            this.btnAddCertificates.Location = new Point(586, 49);
            this.btnAddCertificates.Name = "btnAddCertificates";
            this.btnAddCertificates.Size = new Size(99, 23);
            this.btnAddCertificates.TabIndex = 6;
            this.btnAddCertificates.Text = "Renew Certificate";
            this.btnAddCertificates.UseVisualStyleBackColor = true;
            this.btnAddCertificates.Click += new EventHandler(this.btnAddCertificates_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(9, 149);
            this.label6.Name = "label6";
            this.label6.Size = new Size(81, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "OpenSSL Path:";
            // 
            // lblEMSAgency
            // 
            this.lblEMSAgency.AutoSize = true;
            this.lblEMSAgency.Location = new Point(43, 16);
            this.lblEMSAgency.Name = "lblEMSAgency";
            this.lblEMSAgency.Size = new Size(85, 13);
            this.lblEMSAgency.TabIndex = 97;
            this.lblEMSAgency.Text = "Customer Name:";
            // 
            // txtRenewCertURI
            // 
            this.txtRenewCertURI.Location = new Point(99, 173);
            this.txtRenewCertURI.MaxLength = 175;
            this.txtRenewCertURI.Name = "txtRenewCertURI";
            this.txtRenewCertURI.Size = new Size(594, 20);
            this.txtRenewCertURI.TabIndex = 1;
            // 
            // txtCustomerInterfaceID
            // 
            this.txtCustomerInterfaceID.Location = new Point(134, 77);
            this.txtCustomerInterfaceID.MaxLength = 40;
            this.txtCustomerInterfaceID.Name = "txtCustomerInterfaceID";
            this.txtCustomerInterfaceID.ReadOnly = true;
            this.txtCustomerInterfaceID.Size = new Size(295, 20);
            this.txtCustomerInterfaceID.TabIndex = 10;
            this.txtCustomerInterfaceID.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(2, 177);
            this.label4.Name = "label4";
            this.label4.Size = new Size(88, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "Renew Cert URI:";
            // 
            // lblFireAgency
            // 
            this.lblFireAgency.AutoSize = true;
            this.lblFireAgency.Location = new Point(15, 81);
            this.lblFireAgency.Name = "lblFireAgency";
            this.lblFireAgency.Size = new Size(113, 13);
            this.lblFireAgency.TabIndex = 98;
            this.lblFireAgency.Text = "Customer Interface ID:";
            // 
            // txtApiKey
            // 
            this.txtApiKey.Location = new Point(99, 202);
            this.txtApiKey.MaxLength = 175;
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.PasswordChar = '*';
            this.txtApiKey.Size = new Size(594, 20);
            this.txtApiKey.TabIndex = 2;
            // 
            // txtCustomerAgencyID
            // 
            this.txtCustomerAgencyID.Location = new Point(134, 45);
            this.txtCustomerAgencyID.MaxLength = 40;
            this.txtCustomerAgencyID.Name = "txtCustomerAgencyID";
            this.txtCustomerAgencyID.ReadOnly = true;
            this.txtCustomerAgencyID.Size = new Size(295, 20);
            this.txtCustomerAgencyID.TabIndex = 9;
            this.txtCustomerAgencyID.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(42, 206);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "API Key:";
            // 
            // lblPoliceAgency
            // 
            this.lblPoliceAgency.AutoSize = true;
            this.lblPoliceAgency.Location = new Point(21, 49);
            this.lblPoliceAgency.Name = "lblPoliceAgency";
            this.lblPoliceAgency.Size = new Size(107, 13);
            this.lblPoliceAgency.TabIndex = 99;
            this.lblPoliceAgency.Text = "Customer Agency ID:";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(586, 234);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(82, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.BackColor = Color.White;
            this.splitContainerTop.Dock = DockStyle.Fill;
            this.splitContainerTop.Location = new Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            this.splitContainerTop.Orientation = Orientation.Horizontal;
            this.splitContainerTop.Panel1.Controls.Add(this.groupBoxTop);
            this.splitContainerTop.Panel2.Controls.Add(this.btnSetDefaults);
            this.splitContainerTop.Panel2.Controls.Add(this.txtExpirationDate);
            this.splitContainerTop.Panel2.Controls.Add(this.label7);
            this.splitContainerTop.Panel2.Controls.Add(this.txtStartDate);
            this.splitContainerTop.Panel2.Controls.Add(this.label5);
            this.splitContainerTop.Panel2.Controls.Add(this.txtCertFileName);
            this.splitContainerTop.Panel2.Controls.Add(this.label3);
            this.splitContainerTop.Size = new Size(702, 113);
            this.splitContainerTop.SplitterDistance = 29;
            this.splitContainerTop.TabIndex = 0;
            // 
            // btnSetDefaults
            // 
            this.btnSetDefaults.Location = new Point(586, 9);
            this.btnSetDefaults.Name = "btnSetDefaults";
            this.btnSetDefaults.Size = new Size(99, 23);
            this.btnSetDefaults.TabIndex = 31;
            this.btnSetDefaults.Text = "Set to Defaults";
            this.btnSetDefaults.UseVisualStyleBackColor = true;
            this.btnSetDefaults.Click += new EventHandler(this.btnSetDefaults_Click);
            // 
            // txtExpirationDate
            // 
            this.txtExpirationDate.Location = new Point(444, 47);
            this.txtExpirationDate.MaxLength = 50;
            this.txtExpirationDate.Name = "txtExpirationDate";
            this.txtExpirationDate.ReadOnly = true;
            this.txtExpirationDate.Size = new Size(202, 20);
            this.txtExpirationDate.TabIndex = 7;
            this.txtExpirationDate.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(357, 50);
            this.label7.Name = "label7";
            this.label7.Size = new Size(82, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "Expiration Date:";
            // 
            // txtStartDate
            // 
            this.txtStartDate.Location = new Point(71, 47);
            this.txtStartDate.MaxLength = 50;
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.ReadOnly = true;
            this.txtStartDate.Size = new Size(189, 20);
            this.txtStartDate.TabIndex = 6;
            this.txtStartDate.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(9, 50);
            this.label5.Name = "label5";
            this.label5.Size = new Size(58, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Start Date:";
            // 
            // txtCertFileName
            // 
            this.txtCertFileName.Location = new Point(100, 10);
            this.txtCertFileName.MaxLength = 50;
            this.txtCertFileName.Name = "txtCertFileName";
            this.txtCertFileName.ReadOnly = true;
            this.txtCertFileName.Size = new Size(396, 20);
            this.txtCertFileName.TabIndex = 5;
            this.txtCertFileName.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(33, 13);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Certificate:";
            // 
            // splitContainerSubMain
            // 
            this.splitContainerSubMain.BackColor = Color.White;
            this.splitContainerSubMain.Dock = DockStyle.Fill;
            this.splitContainerSubMain.Location = new Point(0, 0);
            this.splitContainerSubMain.Name = "splitContainerSubMain";
            this.splitContainerSubMain.Orientation = Orientation.Horizontal;
            this.splitContainerSubMain.Panel1.Controls.Add(this.splitContainerTop);
            this.splitContainerSubMain.Panel2.Controls.Add(this.labelHitIdentifierInstruct);
            this.splitContainerSubMain.Panel2.Controls.Add(this.splitContainerMiddle);
            this.splitContainerSubMain.Size = new Size(702, 400);
            this.splitContainerSubMain.SplitterDistance = 113;
            this.splitContainerSubMain.TabIndex = 0;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = DockStyle.Fill;
            this.splitContainerMain.Location = new Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = Orientation.Horizontal;
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerSubMain);
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerbottom);
            this.splitContainerMain.Size = new Size(702, 429);
            this.splitContainerMain.SplitterDistance = 400;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 1;
            // 
            // FieldOpsRenewCertConfigView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "FieldOpsRenewCertConfigView";
            this.Size = new Size(702, 429);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxTop.PerformLayout();
            this.splitContainerbottom.Panel1.ResumeLayout(false);
            this.splitContainerbottom.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerbottom)).EndInit();
            this.splitContainerbottom.ResumeLayout(false);
            this.groupBoxBottomRight.ResumeLayout(false);
            this.splitContainerMiddle.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerMiddle)).EndInit();
            this.splitContainerMiddle.ResumeLayout(false);
            this.groupBoxMidLeft.ResumeLayout(false);
            this.groupBoxMidLeft.PerformLayout();
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            this.splitContainerTop.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainerTop)).EndInit();
            this.splitContainerTop.ResumeLayout(false);
            this.splitContainerSubMain.Panel1.ResumeLayout(false);
            this.splitContainerSubMain.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerSubMain)).EndInit();
            this.splitContainerSubMain.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
