/*
 * Provides a three-tab Windows Forms user control that sends requests to four web service proxies
 * (upload, administrative, detail and search) and shows their replies. Replies go to read-only
 * text boxes or, for the provider list, to a sortable list view. Each button click shows its tab's
 * waiting label, disables all three tabs and starts a new BackgroundWorker whose DoWork calls one
 * request method. That method copies the URL and credential properties into the shared proxy,
 * makes the call, tells a message reply from a data reply by exact runtime type, and writes the
 * text back through Control.Invoke; it also hides the waiting label and re-enables the tabs before
 * writing its result. RunWorkerCompleted only chooses between the administrative tab's text box
 * and list view and drops the worker. A host can also push a file through UploadFile, which
 * reports through WebServiceProgress or ApplicationError on the worker thread and can delete the
 * source file afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using QuabeTix;

namespace QuabeTix
{
    /// <summary>
    /// Keeps every control and worker in a backing field behind a property whose setter moves event
    /// handlers from the old object to the new one. A control or worker is therefore only wired
    /// when it is assigned through its property, as InitializeComponent and the button handlers do;
    /// writing the backing field directly would leave it without handlers.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class usrSOLRARAWebServices : UserControl
    {
        /// <summary>
        /// Signature of ApplicationError: a source name and a message. The request methods pass
        /// "usrSOLRARAWebServices", while DoDelete passes "ZALVERO_XMLConversion". Every raise in
        /// this class happens on a BackgroundWorker thread, so a handler that touches its own
        /// controls must marshal to its UI thread itself.
        /// </summary>
        public delegate void ApplicationErrorEventHandler(string ClassName, string ErrorMessage);

        /// <summary>
        /// Signature of WebServiceProgress. It is raised only from SOLRARAFileUpload, on the worker
        /// thread, with a fixed text when the upload returns a message reply.
        /// </summary>
        public delegate void WebServiceProgressEventHandler(string Message);

        /// <summary>
        /// These private delegates let worker-thread code hand a method and its arguments to
        /// Control.Invoke. Invoke runs the method on the UI thread and blocks the caller until it
        /// returns. Each delegate matches the signature of the method it wraps, and the object[]
        /// passed with it must list the arguments in that order and with those types.
        /// </summary>
        private delegate void DisableEnableTabsDelegate(bool Enabled);

        private delegate void DoWaitingForResultsDelegate(bool ShowLabel, Control objControl);

        private delegate void WriteErrorAsTextDelegate(string MessageText, Control objControl);

        private delegate void WriteGeneralMessageDelegate(string MessageText, Control objControl);

        private delegate void WriteSOLRARAMessageDelegate(string MessageText, Control objControl);

        /// <summary>
        /// Carries the provider reply to WriteToList, so the list view is cleared and filled on the
        /// UI thread rather than on the worker.
        /// </summary>
        private delegate void WriteToListDelegate(ListView ListView, AdministrativeService.SOLRARAProviders List);

        private IContainer components;

        /// <summary>
        /// Backing field for tabCommon. AccessedThroughProperty on each of these fields names the
        /// property that wraps it, and the code in this class reads and writes the controls through
        /// those properties.
        /// </summary>
        [AccessedThroughProperty("tabCommon")]
        private TabPage _tabCommon;

        [AccessedThroughProperty("tabUpload")]
        private TabPage _tabUpload;

        [AccessedThroughProperty("tabAdmin")]
        private TabPage _tabAdmin;

        [AccessedThroughProperty("CommonQueryGroupBox")]
        private GroupBox _CommonQueryGroupBox;

        [AccessedThroughProperty("ChooseServiceLabel")]
        private Label _ChooseServiceLabel;

        [AccessedThroughProperty("CommonQueryComboBox")]
        private ComboBox _CommonQueryComboBox;

        [AccessedThroughProperty("CommonQueryVersionButton")]
        private Button _CommonQueryVersionButton;

        [AccessedThroughProperty("CommonQueryTestButton")]
        private Button _CommonQueryTestButton;

        [AccessedThroughProperty("UploadQueryGroupBox")]
        private GroupBox _UploadQueryGroupBox;

        [AccessedThroughProperty("UploadStatusButton")]
        private Button _UploadStatusButton;

        [AccessedThroughProperty("UploadFileButton")]
        private Button _UploadFileButton;

        [AccessedThroughProperty("UploadFilenameQueryLabel")]
        private Label _UploadFilenameQueryLabel;

        [AccessedThroughProperty("UploadValidationLogButton")]
        private Button _UploadValidationLogButton;

        [AccessedThroughProperty("UploadQueryFilenameTextBox")]
        private TextBox _UploadQueryFilenameTextBox;

        [AccessedThroughProperty("UploadResponseTextBox")]
        private TextBox _UploadResponseTextBox;

        [AccessedThroughProperty("AdminQueryGroupBox")]
        private GroupBox _AdminQueryGroupBox;

        [AccessedThroughProperty("AdminGetPolicyButton")]
        private Button _AdminGetPolicyButton;

        [AccessedThroughProperty("AdminGetDetailsButton")]
        private Button _AdminGetDetailsButton;

        [AccessedThroughProperty("AdminGetProviderListButton")]
        private Button _AdminGetProviderListButton;

        /// <summary>
        /// Backing field for the provider list view. It occupies the same position on the
        /// Administrative tab as AdminResponseTextBox, so only its Visible flag decides which of
        /// the two the user sees.
        /// </summary>
        [AccessedThroughProperty("AdminResponseListView")]
        private ListView _AdminResponseListView;

        [AccessedThroughProperty("AdminResponseColumn")]
        private ColumnHeader _AdminResponseColumn;

        [AccessedThroughProperty("CommonResultsTextBox")]
        private TextBox _CommonResultsTextBox;

        [AccessedThroughProperty("AdminResponseTextBox")]
        private TextBox _AdminResponseTextBox;

        [AccessedThroughProperty("CommonTabLabel")]
        private Label _CommonTabLabel;

        [AccessedThroughProperty("AdminTabLabel")]
        private Label _AdminTabLabel;

        [AccessedThroughProperty("UploadTabLabel")]
        private Label _UploadTabLabel;

        /// <summary>
        /// Path as passed to UploadFile. SOLRARAFileUpload keeps a copy of it for deletion and then
        /// overwrites this field with only the part after the last backslash, so after an upload
        /// this holds the bare name.
        /// </summary>
        private string l_UploadFileName;

        /// <summary>
        /// File contents as text, stored by UploadFile. SOLRARAFileUpload encodes them as UTF-8
        /// before sending. UploadFileButton_Click does not set this field, so a button upload sends
        /// whatever UploadFile last stored, starting from an empty string.
        /// </summary>
        private string l_UploadFileData;

        /// <summary>
        /// The four proxies are created once in the constructor and shared by every request of
        /// their kind. Each request sets Url and SOLRARACredentialsValue on the proxy just before
        /// calling it, so the property values current at that moment apply.
        /// </summary>
        private UploadService.Upload SOLRARAUploadService;

        private AdministrativeService.Administrative SOLRARAAdministrativeService;

        private DetailService.Detail SOLRARADetailService;

        private SearchService.Search SOLRARASearchService;

        /// <summary>
        /// Endpoint addresses set by the host, empty until then. Each one is copied into its
        /// proxy's Url at the start of every request that uses that proxy, so a change affects the
        /// next request and not one already running.
        /// </summary>
        private string m_UploadServiceURL;

        private string m_AdminServiceURL;

        private string m_SearchServiceURL;

        private string m_DetailServiceURL;

        /// <summary>
        /// Mirror of UseAutoUpload. The property setter also enables or disables the manual upload
        /// controls to match.
        /// </summary>
        private bool m_UseAutoUpload;

        /// <summary>
        /// When true, SOLRARAFileUpload deletes the source file in its finally block, after success
        /// and failure alike.
        /// </summary>
        private bool m_DeleteFiles;

        /// <summary>
        /// Username, password and the agency value are copied into a fresh credentials object for
        /// every request, so a change takes effect on the next call. AgencyORI goes into the
        /// credentials' ORINumber field.
        /// </summary>
        private string m_Username;

        private string m_Password;

        private string m_AgencyORI;

        /// <summary>
        /// Holds the current sort column and direction for AdminResponseListView. It is set as the
        /// list view's ListViewItemSorter in the constructor, and ColumnClick changes it and then
        /// calls Sort.
        /// </summary>
        private ListviewSorter lvwColumnSorter;

        /// <summary>
        /// True once the current provider request has written its rows to the list view.
        /// </summary>
        private bool l_ProviderListWritten;

        /// <summary>
        /// There is one worker field per request kind. A click assigns a new worker through the
        /// property, which wires DoWork and RunWorkerCompleted. The completion handler assigns
        /// null, which unhooks both handlers from the finished worker.
        /// </summary>
        [AccessedThroughProperty("SOLRARATestBackgroundThread")]
        private BackgroundWorker _SOLRARATestBackgroundThread;

        [AccessedThroughProperty("SOLRARAVersionBackgroundThread")]
        private BackgroundWorker _SOLRARAVersionBackgroundThread;

        [AccessedThroughProperty("SOLRARADetailsBackgroundThread")]
        private BackgroundWorker _SOLRARADetailsBackgroundThread;

        [AccessedThroughProperty("SOLRARAPolicyBackgroundThread")]
        private BackgroundWorker _SOLRARAPolicyBackgroundThread;

        [AccessedThroughProperty("SOLRARAProviderBackgroundThread")]
        private BackgroundWorker _SOLRARAProviderBackgroundThread;

        [AccessedThroughProperty("SOLRARAUploadStatusBackgroundThread")]
        private BackgroundWorker _SOLRARAUploadStatusBackgroundThread;

        [AccessedThroughProperty("SOLRARAValidationLogBackgroundThread")]
        private BackgroundWorker _SOLRARAValidationLogBackgroundThread;

        [AccessedThroughProperty("SOLRARAUploadFileBackgroundThread")]
        private BackgroundWorker _SOLRARAUploadFileBackgroundThread;

        /// <summary>
        /// Backing delegate for ApplicationError. It is null while nobody subscribes, so every
        /// raise checks it first.
        /// </summary>
        private usrSOLRARAWebServices.ApplicationErrorEventHandler ApplicationErrorEvent;

        /// <summary>
        /// Backing delegate for WebServiceProgress. It is null until a handler is added, and
        /// SOLRARAFileUpload checks it before raising.
        /// </summary>
        private usrSOLRARAWebServices.WebServiceProgressEventHandler WebServiceProgressEvent;

        /// <summary>
        /// Disposes the components container only on an explicit Dispose call, then lets the base
        /// control dispose itself and its child controls.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // Skips the container when Dispose comes from finalization (disposing false), where
            // other managed objects must not be touched. It is also skipped when no container
            // exists.
            bool disposeComponents = disposing && this.components != null;
            if (disposeComponents)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a TabControl held only in a local variable, docked to fill and
        /// holding the Common, Upload and Administrative tabs. Each tab has a query group box, a
        /// read-only multiline result box and a waiting label at (100, 229). Each label is added to
        /// its tab before the text box, so it sits in front of the box it overlaps. On the
        /// Administrative tab the text box and the list view share the spot at (15, 70). Layout is
        /// suspended while controls are added and resumed once at the end.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.tabCommon = new TabPage();
            this.CommonTabLabel = new Label();
            this.CommonResultsTextBox = new TextBox();
            this.CommonQueryGroupBox = new GroupBox();
            this.CommonQueryVersionButton = new Button();
            this.CommonQueryTestButton = new Button();
            this.CommonQueryComboBox = new ComboBox();
            this.ChooseServiceLabel = new Label();
            this.tabUpload = new TabPage();
            this.UploadTabLabel = new Label();
            this.UploadResponseTextBox = new TextBox();
            this.UploadQueryGroupBox = new GroupBox();
            this.UploadValidationLogButton = new Button();
            this.UploadQueryFilenameTextBox = new TextBox();
            this.UploadStatusButton = new Button();
            this.UploadFileButton = new Button();
            this.UploadFilenameQueryLabel = new Label();
            this.tabAdmin = new TabPage();
            this.AdminTabLabel = new Label();
            this.AdminResponseTextBox = new TextBox();
            this.AdminResponseListView = new ListView();
            this.AdminResponseColumn = new ColumnHeader();
            this.AdminQueryGroupBox = new GroupBox();
            this.AdminGetPolicyButton = new Button();
            this.AdminGetDetailsButton = new Button();
            this.AdminGetProviderListButton = new Button();
            TabControl tabWebServices = new TabControl();
            tabWebServices.SuspendLayout();
            this.tabCommon.SuspendLayout();
            this.CommonQueryGroupBox.SuspendLayout();
            this.tabUpload.SuspendLayout();
            this.UploadQueryGroupBox.SuspendLayout();
            this.tabAdmin.SuspendLayout();
            this.AdminQueryGroupBox.SuspendLayout();
            base.SuspendLayout();
            tabWebServices.Controls.Add(this.tabCommon);
            tabWebServices.Controls.Add(this.tabUpload);
            tabWebServices.Controls.Add(this.tabAdmin);
            tabWebServices.Cursor = Cursors.Hand;
            tabWebServices.Dock = DockStyle.Fill;
            tabWebServices.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            tabWebServices.ItemSize = new Size(79, 20);
            tabWebServices.Location = new Point(0, 0);
            tabWebServices.Margin = new Padding(0);
            tabWebServices.Name = "tabWebServices";
            tabWebServices.SelectedIndex = 0;
            tabWebServices.Size = new Size(566, 450);
            tabWebServices.TabIndex = 0;
            this.tabCommon.BackColor = Color.White;
            this.tabCommon.Controls.Add(this.CommonTabLabel);
            this.tabCommon.Controls.Add(this.CommonResultsTextBox);
            this.tabCommon.Controls.Add(this.CommonQueryGroupBox);
            this.tabCommon.Cursor = Cursors.Default;
            this.tabCommon.Location = new Point(4, 24);
            this.tabCommon.Margin = new Padding(0);
            this.tabCommon.Name = "tabCommon";
            this.tabCommon.Size = new Size(558, 422);
            this.tabCommon.TabIndex = 0;
            this.tabCommon.Text = "Common";
            this.tabCommon.UseVisualStyleBackColor = true;
            this.CommonTabLabel.AutoSize = true;
            this.CommonTabLabel.Location = new Point(100, 229);
            this.CommonTabLabel.Name = "CommonTabLabel";
            this.CommonTabLabel.Size = new Size(133, 15);
            this.CommonTabLabel.TabIndex = 2;
            this.CommonTabLabel.Text = "Waiting for results ........";
            this.CommonResultsTextBox.BackColor = Color.White;
            this.CommonResultsTextBox.Location = new Point(15, 99);
            this.CommonResultsTextBox.Multiline = true;
            this.CommonResultsTextBox.Name = "CommonResultsTextBox";
            this.CommonResultsTextBox.ReadOnly = true;
            this.CommonResultsTextBox.ScrollBars = ScrollBars.Both;
            this.CommonResultsTextBox.Size = new Size(529, 275);
            this.CommonResultsTextBox.TabIndex = 1;
            this.CommonQueryGroupBox.Controls.Add(this.CommonQueryVersionButton);
            this.CommonQueryGroupBox.Controls.Add(this.CommonQueryTestButton);
            this.CommonQueryGroupBox.Controls.Add(this.CommonQueryComboBox);
            this.CommonQueryGroupBox.Controls.Add(this.ChooseServiceLabel);
            this.CommonQueryGroupBox.Location = new Point(15, 6);
            this.CommonQueryGroupBox.Name = "CommonQueryGroupBox";
            this.CommonQueryGroupBox.Size = new Size(529, 87);
            this.CommonQueryGroupBox.TabIndex = 0;
            this.CommonQueryGroupBox.TabStop = false;
            this.CommonQueryVersionButton.Location = new Point(371, 51);
            this.CommonQueryVersionButton.Name = "CommonQueryVersionButton";
            this.CommonQueryVersionButton.Size = new Size(117, 25);
            this.CommonQueryVersionButton.TabIndex = 9;
            this.CommonQueryVersionButton.Text = "Get Version";
            this.CommonQueryVersionButton.UseVisualStyleBackColor = true;
            this.CommonQueryTestButton.Location = new Point(371, 20);
            this.CommonQueryTestButton.Name = "CommonQueryTestButton";
            this.CommonQueryTestButton.Size = new Size(117, 25);
            this.CommonQueryTestButton.TabIndex = 8;
            this.CommonQueryTestButton.Text = "Test Connection";
            this.CommonQueryTestButton.UseVisualStyleBackColor = true;
            this.CommonQueryComboBox.BackColor = Color.White;
            this.CommonQueryComboBox.FlatStyle = FlatStyle.System;
            this.CommonQueryComboBox.FormattingEnabled = true;
            this.CommonQueryComboBox.Location = new Point(150, 20);
            this.CommonQueryComboBox.MaxDropDownItems = 4;
            this.CommonQueryComboBox.Name = "CommonQueryComboBox";
            this.CommonQueryComboBox.Size = new Size(167, 23);
            this.CommonQueryComboBox.TabIndex = 7;
            this.ChooseServiceLabel.AutoSize = true;
            this.ChooseServiceLabel.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ChooseServiceLabel.Location = new Point(34, 23);
            this.ChooseServiceLabel.Name = "ChooseServiceLabel";
            this.ChooseServiceLabel.Size = new Size(110, 15);
            this.ChooseServiceLabel.TabIndex = 6;
            this.ChooseServiceLabel.Text = "Choose a Service :";
            this.tabUpload.BackColor = Color.White;
            this.tabUpload.Controls.Add(this.UploadTabLabel);
            this.tabUpload.Controls.Add(this.UploadResponseTextBox);
            this.tabUpload.Controls.Add(this.UploadQueryGroupBox);
            this.tabUpload.Cursor = Cursors.Default;
            this.tabUpload.Location = new Point(4, 24);
            this.tabUpload.Name = "tabUpload";
            this.tabUpload.Padding = new Padding(3);
            this.tabUpload.Size = new Size(558, 422);
            this.tabUpload.TabIndex = 1;
            this.tabUpload.Text = "Upload";
            this.tabUpload.UseVisualStyleBackColor = true;
            this.UploadTabLabel.AutoSize = true;
            this.UploadTabLabel.Location = new Point(100, 229);
            this.UploadTabLabel.Name = "UploadTabLabel";
            this.UploadTabLabel.Size = new Size(133, 15);
            this.UploadTabLabel.TabIndex = 3;
            this.UploadTabLabel.Text = "Waiting for results ........";
            this.UploadResponseTextBox.BackColor = Color.White;
            this.UploadResponseTextBox.Cursor = Cursors.Default;
            this.UploadResponseTextBox.Location = new Point(15, 131);
            this.UploadResponseTextBox.Multiline = true;
            this.UploadResponseTextBox.Name = "UploadResponseTextBox";
            this.UploadResponseTextBox.ReadOnly = true;
            this.UploadResponseTextBox.ScrollBars = ScrollBars.Both;
            this.UploadResponseTextBox.Size = new Size(529, 243);
            this.UploadResponseTextBox.TabIndex = 2;
            this.UploadQueryGroupBox.Controls.Add(this.UploadValidationLogButton);
            this.UploadQueryGroupBox.Controls.Add(this.UploadQueryFilenameTextBox);
            this.UploadQueryGroupBox.Controls.Add(this.UploadStatusButton);
            this.UploadQueryGroupBox.Controls.Add(this.UploadFileButton);
            this.UploadQueryGroupBox.Controls.Add(this.UploadFilenameQueryLabel);
            this.UploadQueryGroupBox.Location = new Point(15, 6);
            this.UploadQueryGroupBox.Name = "UploadQueryGroupBox";
            this.UploadQueryGroupBox.Size = new Size(529, 119);
            this.UploadQueryGroupBox.TabIndex = 1;
            this.UploadQueryGroupBox.TabStop = false;
            this.UploadValidationLogButton.Location = new Point(371, 82);
            this.UploadValidationLogButton.Name = "UploadValidationLogButton";
            this.UploadValidationLogButton.Size = new Size(117, 25);
            this.UploadValidationLogButton.TabIndex = 10;
            this.UploadValidationLogButton.Text = "Get Validation Log";
            this.UploadValidationLogButton.UseVisualStyleBackColor = true;
            this.UploadQueryFilenameTextBox.BackColor = Color.White;
            this.UploadQueryFilenameTextBox.Location = new Point(110, 20);
            this.UploadQueryFilenameTextBox.Name = "UploadQueryFilenameTextBox";
            this.UploadQueryFilenameTextBox.Size = new Size(246, 21);
            this.UploadQueryFilenameTextBox.TabIndex = 2;
            this.UploadStatusButton.Location = new Point(371, 51);
            this.UploadStatusButton.Name = "UploadStatusButton";
            this.UploadStatusButton.Size = new Size(117, 25);
            this.UploadStatusButton.TabIndex = 9;
            this.UploadStatusButton.Text = "Get Status";
            this.UploadStatusButton.UseVisualStyleBackColor = true;
            this.UploadFileButton.Location = new Point(371, 20);
            this.UploadFileButton.Name = "UploadFileButton";
            this.UploadFileButton.Size = new Size(117, 25);
            this.UploadFileButton.TabIndex = 8;
            this.UploadFileButton.Text = "Upload File";
            this.UploadFileButton.UseVisualStyleBackColor = true;
            this.UploadFilenameQueryLabel.AutoSize = true;
            this.UploadFilenameQueryLabel.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.UploadFilenameQueryLabel.Location = new Point(34, 23);
            this.UploadFilenameQueryLabel.Name = "UploadFilenameQueryLabel";
            this.UploadFilenameQueryLabel.Size = new Size(70, 15);
            this.UploadFilenameQueryLabel.TabIndex = 6;
            this.UploadFilenameQueryLabel.Text = "File Name :";
            this.tabAdmin.BackColor = Color.White;
            this.tabAdmin.Controls.Add(this.AdminTabLabel);
            this.tabAdmin.Controls.Add(this.AdminResponseTextBox);
            this.tabAdmin.Controls.Add(this.AdminResponseListView);
            this.tabAdmin.Controls.Add(this.AdminQueryGroupBox);
            this.tabAdmin.Cursor = Cursors.Default;
            this.tabAdmin.Location = new Point(4, 24);
            this.tabAdmin.Name = "tabAdmin";
            this.tabAdmin.Padding = new Padding(3);
            this.tabAdmin.Size = new Size(558, 422);
            this.tabAdmin.TabIndex = 2;
            this.tabAdmin.Text = "Administrative";
            this.tabAdmin.UseVisualStyleBackColor = true;
            this.AdminTabLabel.AutoSize = true;
            this.AdminTabLabel.Location = new Point(100, 229);
            this.AdminTabLabel.Name = "AdminTabLabel";
            this.AdminTabLabel.Size = new Size(0, 15);
            this.AdminTabLabel.TabIndex = 5;
            this.AdminResponseTextBox.BackColor = Color.White;
            this.AdminResponseTextBox.Location = new Point(15, 70);
            this.AdminResponseTextBox.Multiline = true;
            this.AdminResponseTextBox.Name = "AdminResponseTextBox";
            this.AdminResponseTextBox.ReadOnly = true;
            this.AdminResponseTextBox.ScrollBars = ScrollBars.Both;
            this.AdminResponseTextBox.Size = new Size(529, 304);
            this.AdminResponseTextBox.TabIndex = 4;
            this.AdminResponseListView.BackColor = Color.White;
            this.AdminResponseListView.Columns.AddRange(new ColumnHeader[]
            {
                this.AdminResponseColumn
            });
            this.AdminResponseListView.FullRowSelect = true;
            this.AdminResponseListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.AdminResponseListView.Location = new Point(15, 70);
            this.AdminResponseListView.MultiSelect = false;
            this.AdminResponseListView.Name = "AdminResponseListView";
            this.AdminResponseListView.Size = new Size(529, 301);
            this.AdminResponseListView.Sorting = SortOrder.Ascending;
            this.AdminResponseListView.TabIndex = 3;
            this.AdminResponseListView.UseCompatibleStateImageBehavior = false;
            this.AdminResponseListView.View = View.Details;
            this.AdminResponseColumn.Text = "";
            this.AdminResponseColumn.Width = 135;
            this.AdminQueryGroupBox.Controls.Add(this.AdminGetPolicyButton);
            this.AdminQueryGroupBox.Controls.Add(this.AdminGetDetailsButton);
            this.AdminQueryGroupBox.Controls.Add(this.AdminGetProviderListButton);
            this.AdminQueryGroupBox.Location = new Point(15, 6);
            this.AdminQueryGroupBox.Name = "AdminQueryGroupBox";
            this.AdminQueryGroupBox.Size = new Size(529, 58);
            this.AdminQueryGroupBox.TabIndex = 2;
            this.AdminQueryGroupBox.TabStop = false;
            this.AdminGetPolicyButton.Location = new Point(369, 20);
            this.AdminGetPolicyButton.Name = "AdminGetPolicyButton";
            this.AdminGetPolicyButton.Size = new Size(117, 25);
            this.AdminGetPolicyButton.TabIndex = 10;
            this.AdminGetPolicyButton.Text = "Get Policy";
            this.AdminGetPolicyButton.UseVisualStyleBackColor = true;
            this.AdminGetDetailsButton.Location = new Point(201, 20);
            this.AdminGetDetailsButton.Name = "AdminGetDetailsButton";
            this.AdminGetDetailsButton.Size = new Size(117, 25);
            this.AdminGetDetailsButton.TabIndex = 9;
            this.AdminGetDetailsButton.Text = "Get My Details";
            this.AdminGetDetailsButton.UseVisualStyleBackColor = true;
            this.AdminGetProviderListButton.Location = new Point(38, 20);
            this.AdminGetProviderListButton.Name = "AdminGetProviderListButton";
            this.AdminGetProviderListButton.Size = new Size(117, 25);
            this.AdminGetProviderListButton.TabIndex = 8;
            this.AdminGetProviderListButton.Text = "Get Provider List";
            this.AdminGetProviderListButton.UseVisualStyleBackColor = true;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            base.Controls.Add(tabWebServices);
            this.Margin = new Padding(0);
            base.Name = "usrSOLRARAWebServices";
            base.Padding = new Padding(0, 0, 4, 0);
            base.Size = new Size(570, 450);
            tabWebServices.ResumeLayout(false);
            this.tabCommon.ResumeLayout(false);
            this.tabCommon.PerformLayout();
            this.CommonQueryGroupBox.ResumeLayout(false);
            this.CommonQueryGroupBox.PerformLayout();
            this.tabUpload.ResumeLayout(false);
            this.tabUpload.PerformLayout();
            this.UploadQueryGroupBox.ResumeLayout(false);
            this.UploadQueryGroupBox.PerformLayout();
            this.tabAdmin.ResumeLayout(false);
            this.tabAdmin.PerformLayout();
            this.AdminQueryGroupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Plain wrapper around its field. Like every control and worker property here, its setter
        /// is marked Synchronized, so each assignment locks on the control instance.
        /// </summary>
        internal virtual TabPage tabCommon
        {
            get
            {
                return this._tabCommon;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._tabCommon = value;
            }
        }

        internal virtual TabPage tabUpload
        {
            get
            {
                return this._tabUpload;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._tabUpload = value;
            }
        }

        internal virtual TabPage tabAdmin
        {
            get
            {
                return this._tabAdmin;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._tabAdmin = value;
            }
        }

        internal virtual GroupBox CommonQueryGroupBox
        {
            get
            {
                return this._CommonQueryGroupBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CommonQueryGroupBox = value;
            }
        }

        internal virtual Label ChooseServiceLabel
        {
            get
            {
                return this._ChooseServiceLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._ChooseServiceLabel = value;
            }
        }

        /// <summary>
        /// The setter detaches CommonQueryComboBox_KeyDown from the previous combo box and attaches
        /// it to the new one, so the keystroke block follows whichever combo box is assigned.
        /// </summary>
        internal virtual ComboBox CommonQueryComboBox
        {
            get
            {
                return this._CommonQueryComboBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate is built on every assignment. Removing it still detaches the
                // one added earlier, because delegates with the same target and method compare
                // equal.
                KeyEventHandler keyDownHandler = new KeyEventHandler(this.CommonQueryComboBox_KeyDown);
                if (this._CommonQueryComboBox != null)
                {
                    this._CommonQueryComboBox.KeyDown -= keyDownHandler;
                }
                this._CommonQueryComboBox = value;
                if (this._CommonQueryComboBox != null)
                {
                    this._CommonQueryComboBox.KeyDown += keyDownHandler;
                }
            }
        }

        /// <summary>
        /// Wires CommonQueryVersionButton_Click, which starts the version request for the service
        /// named in the combo box.
        /// </summary>
        internal virtual Button CommonQueryVersionButton
        {
            get
            {
                return this._CommonQueryVersionButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(this.CommonQueryVersionButton_Click);
                if (this._CommonQueryVersionButton != null)
                {
                    this._CommonQueryVersionButton.Click -= clickHandler;
                }
                this._CommonQueryVersionButton = value;
                if (this._CommonQueryVersionButton != null)
                {
                    this._CommonQueryVersionButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Wires CommonQueryTestButton_Click, which starts the connection test for the service
        /// named in the combo box.
        /// </summary>
        internal virtual Button CommonQueryTestButton
        {
            get
            {
                return this._CommonQueryTestButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(this.CommonQueryTestButton_Click);
                if (this._CommonQueryTestButton != null)
                {
                    this._CommonQueryTestButton.Click -= clickHandler;
                }
                this._CommonQueryTestButton = value;
                if (this._CommonQueryTestButton != null)
                {
                    this._CommonQueryTestButton.Click += clickHandler;
                }
            }
        }

        internal virtual GroupBox UploadQueryGroupBox
        {
            get
            {
                return this._UploadQueryGroupBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UploadQueryGroupBox = value;
            }
        }

        /// <summary>
        /// Wires UploadStatusButton_Click. The status request uses the text in
        /// UploadQueryFilenameTextBox at the moment of the click.
        /// </summary>
        internal virtual Button UploadStatusButton
        {
            get
            {
                return this._UploadStatusButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(this.UploadStatusButton_Click);
                if (this._UploadStatusButton != null)
                {
                    this._UploadStatusButton.Click -= clickHandler;
                }
                this._UploadStatusButton = value;
                if (this._UploadStatusButton != null)
                {
                    this._UploadStatusButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Wires UploadFileButton_Click. UseAutoUpload set to true disables this button.
        /// </summary>
        internal virtual Button UploadFileButton
        {
            get
            {
                return this._UploadFileButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(this.UploadFileButton_Click);
                if (this._UploadFileButton != null)
                {
                    this._UploadFileButton.Click -= clickHandler;
                }
                this._UploadFileButton = value;
                if (this._UploadFileButton != null)
                {
                    this._UploadFileButton.Click += clickHandler;
                }
            }
        }

        internal virtual Label UploadFilenameQueryLabel
        {
            get
            {
                return this._UploadFilenameQueryLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UploadFilenameQueryLabel = value;
            }
        }

        /// <summary>
        /// Wires UploadValidationLogButton_Click, which asks for the validation log of the file
        /// named in the text box.
        /// </summary>
        internal virtual Button UploadValidationLogButton
        {
            get
            {
                return this._UploadValidationLogButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(this.UploadValidationLogButton_Click);
                if (this._UploadValidationLogButton != null)
                {
                    this._UploadValidationLogButton.Click -= clickHandler;
                }
                this._UploadValidationLogButton = value;
                if (this._UploadValidationLogButton != null)
                {
                    this._UploadValidationLogButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Holds the file name used by the status and validation log requests. The constructor
        /// fills it from the LastUploadedFile setting, and each upload replaces it with the bare
        /// name just sent.
        /// </summary>
        internal virtual TextBox UploadQueryFilenameTextBox
        {
            get
            {
                return this._UploadQueryFilenameTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UploadQueryFilenameTextBox = value;
            }
        }

        /// <summary>
        /// Output box for every Upload tab request: status, validation log and upload replies all
        /// overwrite its whole text.
        /// </summary>
        internal virtual TextBox UploadResponseTextBox
        {
            get
            {
                return this._UploadResponseTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UploadResponseTextBox = value;
            }
        }

        internal virtual GroupBox AdminQueryGroupBox
        {
            get
            {
                return this._AdminQueryGroupBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._AdminQueryGroupBox = value;
            }
        }

        /// <summary>
        /// Wires AdminGetPolicyButton_Click. Its reply is written to AdminResponseTextBox.
        /// </summary>
        internal virtual Button AdminGetPolicyButton
        {
            get
            {
                return this._AdminGetPolicyButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(this.AdminGetPolicyButton_Click);
                if (this._AdminGetPolicyButton != null)
                {
                    this._AdminGetPolicyButton.Click -= clickHandler;
                }
                this._AdminGetPolicyButton = value;
                if (this._AdminGetPolicyButton != null)
                {
                    this._AdminGetPolicyButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Wires AdminGetDetailsButton_Click. Its reply is also written to AdminResponseTextBox.
        /// </summary>
        internal virtual Button AdminGetDetailsButton
        {
            get
            {
                return this._AdminGetDetailsButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(this.AdminGetDetailsButton_Click);
                if (this._AdminGetDetailsButton != null)
                {
                    this._AdminGetDetailsButton.Click -= clickHandler;
                }
                this._AdminGetDetailsButton = value;
                if (this._AdminGetDetailsButton != null)
                {
                    this._AdminGetDetailsButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Wires AdminGetProviderListButton_Click. A provider reply fills AdminResponseListView;
        /// any other outcome goes to the text box.
        /// </summary>
        internal virtual Button AdminGetProviderListButton
        {
            get
            {
                return this._AdminGetProviderListButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(this.AdminGetProviderListButton_Click);
                if (this._AdminGetProviderListButton != null)
                {
                    this._AdminGetProviderListButton.Click -= clickHandler;
                }
                this._AdminGetProviderListButton = value;
                if (this._AdminGetProviderListButton != null)
                {
                    this._AdminGetProviderListButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// The setter moves the ColumnClick handler that drives sorting from the old list view to
        /// the new one.
        /// </summary>
        internal virtual ListView AdminResponseListView
        {
            get
            {
                return this._AdminResponseListView;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ColumnClickEventHandler columnClickHandler = new ColumnClickEventHandler(this.AdminResponseListView_ColumnClick);
                if (this._AdminResponseListView != null)
                {
                    this._AdminResponseListView.ColumnClick -= columnClickHandler;
                }
                this._AdminResponseListView = value;
                if (this._AdminResponseListView != null)
                {
                    this._AdminResponseListView.ColumnClick += columnClickHandler;
                }
            }
        }

        internal virtual ColumnHeader AdminResponseColumn
        {
            get
            {
                return this._AdminResponseColumn;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._AdminResponseColumn = value;
            }
        }

        /// <summary>
        /// Output box for the Common tab. The test and version requests for every service overwrite
        /// its whole text.
        /// </summary>
        internal virtual TextBox CommonResultsTextBox
        {
            get
            {
                return this._CommonResultsTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CommonResultsTextBox = value;
            }
        }

        /// <summary>
        /// Output box for the policy and details replies, and for provider list messages and
        /// errors.
        /// </summary>
        internal virtual TextBox AdminResponseTextBox
        {
            get
            {
                return this._AdminResponseTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._AdminResponseTextBox = value;
            }
        }

        /// <summary>
        /// Waiting label for the Common tab. DoWaitingForResults resets its text and colour on each
        /// call and shows or hides it.
        /// </summary>
        internal virtual Label CommonTabLabel
        {
            get
            {
                return this._CommonTabLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CommonTabLabel = value;
            }
        }

        /// <summary>
        /// Waiting label for the Administrative tab. It has no text until DoWaitingForResults first
        /// runs in the constructor.
        /// </summary>
        internal virtual Label AdminTabLabel
        {
            get
            {
                return this._AdminTabLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._AdminTabLabel = value;
            }
        }

        internal virtual Label UploadTabLabel
        {
            get
            {
                return this._UploadTabLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UploadTabLabel = value;
            }
        }

        /// <summary>
        /// Wires the test request. DoWork calls SOLRARATest on a pool thread, and
        /// RunWorkerCompleted clears this property again.
        /// </summary>
        private BackgroundWorker SOLRARATestBackgroundThread
        {
            get
            {
                return this._SOLRARATestBackgroundThread;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.SOLRARATestBackgroundThread_DoWork);
                RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.SOLRARATestBackgroundThread_RunWorkerCompleted);
                // Unhooking the outgoing worker first means that setting this property to null
                // leaves the finished worker with no handlers pointing back at this control.
                if (this._SOLRARATestBackgroundThread != null)
                {
                    this._SOLRARATestBackgroundThread.DoWork -= doWorkHandler;
                    this._SOLRARATestBackgroundThread.RunWorkerCompleted -= completedHandler;
                }
                this._SOLRARATestBackgroundThread = value;
                if (this._SOLRARATestBackgroundThread != null)
                {
                    this._SOLRARATestBackgroundThread.DoWork += doWorkHandler;
                    this._SOLRARATestBackgroundThread.RunWorkerCompleted += completedHandler;
                }
            }
        }

        /// <summary>
        /// Same wiring for the version request, whose DoWork calls SOLRARAVersion.
        /// </summary>
        private BackgroundWorker SOLRARAVersionBackgroundThread
        {
            get
            {
                return this._SOLRARAVersionBackgroundThread;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.SOLRARAVersionBackgroundThread_DoWork);
                RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.SOLRARAVersionBackgroundThread_RunWorkerCompleted);
                if (this._SOLRARAVersionBackgroundThread != null)
                {
                    this._SOLRARAVersionBackgroundThread.DoWork -= doWorkHandler;
                    this._SOLRARAVersionBackgroundThread.RunWorkerCompleted -= completedHandler;
                }
                this._SOLRARAVersionBackgroundThread = value;
                if (this._SOLRARAVersionBackgroundThread != null)
                {
                    this._SOLRARAVersionBackgroundThread.DoWork += doWorkHandler;
                    this._SOLRARAVersionBackgroundThread.RunWorkerCompleted += completedHandler;
                }
            }
        }

        /// <summary>
        /// Wires the details request. Its completion shows AdminResponseTextBox and hides the list
        /// view.
        /// </summary>
        private BackgroundWorker SOLRARADetailsBackgroundThread
        {
            get
            {
                return this._SOLRARADetailsBackgroundThread;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.SOLRARADetailsBackgroundThread_DoWork);
                RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.SOLRARADetailsBackgroundThread_RunWorkerCompleted);
                if (this._SOLRARADetailsBackgroundThread != null)
                {
                    this._SOLRARADetailsBackgroundThread.DoWork -= doWorkHandler;
                    this._SOLRARADetailsBackgroundThread.RunWorkerCompleted -= completedHandler;
                }
                this._SOLRARADetailsBackgroundThread = value;
                if (this._SOLRARADetailsBackgroundThread != null)
                {
                    this._SOLRARADetailsBackgroundThread.DoWork += doWorkHandler;
                    this._SOLRARADetailsBackgroundThread.RunWorkerCompleted += completedHandler;
                }
            }
        }

        /// <summary>
        /// Wires the policy request. Its completion also brings the text box forward.
        /// </summary>
        private BackgroundWorker SOLRARAPolicyBackgroundThread
        {
            get
            {
                return this._SOLRARAPolicyBackgroundThread;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.SOLRARAPolicyBackgroundThread_DoWork);
                RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.SOLRARAPolicyBackgroundThread_RunWorkerCompleted);
                if (this._SOLRARAPolicyBackgroundThread != null)
                {
                    this._SOLRARAPolicyBackgroundThread.DoWork -= doWorkHandler;
                    this._SOLRARAPolicyBackgroundThread.RunWorkerCompleted -= completedHandler;
                }
                this._SOLRARAPolicyBackgroundThread = value;
                if (this._SOLRARAPolicyBackgroundThread != null)
                {
                    this._SOLRARAPolicyBackgroundThread.DoWork += doWorkHandler;
                    this._SOLRARAPolicyBackgroundThread.RunWorkerCompleted += completedHandler;
                }
            }
        }

        /// <summary>
        /// Wires the provider list request. Its completion picks the text box or the list view from
        /// l_ProviderListWritten.
        /// </summary>
        private BackgroundWorker SOLRARAProviderBackgroundThread
        {
            get
            {
                return this._SOLRARAProviderBackgroundThread;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.SOLRARAProviderBackgroundThread_DoWork);
                RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.SOLRARAProviderBackgroundThread_RunWorkerCompleted);
                if (this._SOLRARAProviderBackgroundThread != null)
                {
                    this._SOLRARAProviderBackgroundThread.DoWork -= doWorkHandler;
                    this._SOLRARAProviderBackgroundThread.RunWorkerCompleted -= completedHandler;
                }
                this._SOLRARAProviderBackgroundThread = value;
                if (this._SOLRARAProviderBackgroundThread != null)
                {
                    this._SOLRARAProviderBackgroundThread.DoWork += doWorkHandler;
                    this._SOLRARAProviderBackgroundThread.RunWorkerCompleted += completedHandler;
                }
            }
        }

        /// <summary>
        /// Wires the upload status request, which receives the file name as its worker argument.
        /// </summary>
        private BackgroundWorker SOLRARAUploadStatusBackgroundThread
        {
            get
            {
                return this._SOLRARAUploadStatusBackgroundThread;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.SOLRARAUploadStatusBackgroundThread_DoWork);
                RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.SOLRARAUploadStatusBackgroundThread_RunWorkerCompleted);
                if (this._SOLRARAUploadStatusBackgroundThread != null)
                {
                    this._SOLRARAUploadStatusBackgroundThread.DoWork -= doWorkHandler;
                    this._SOLRARAUploadStatusBackgroundThread.RunWorkerCompleted -= completedHandler;
                }
                this._SOLRARAUploadStatusBackgroundThread = value;
                if (this._SOLRARAUploadStatusBackgroundThread != null)
                {
                    this._SOLRARAUploadStatusBackgroundThread.DoWork += doWorkHandler;
                    this._SOLRARAUploadStatusBackgroundThread.RunWorkerCompleted += completedHandler;
                }
            }
        }

        /// <summary>
        /// Wires the validation log request, which also receives the file name as its worker
        /// argument.
        /// </summary>
        private BackgroundWorker SOLRARAValidationLogBackgroundThread
        {
            get
            {
                return this._SOLRARAValidationLogBackgroundThread;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.SOLRARAValidationLogBackgroundThread_DoWork);
                RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.SOLRARAValidationLogBackgroundThread_RunWorkerCompleted);
                if (this._SOLRARAValidationLogBackgroundThread != null)
                {
                    this._SOLRARAValidationLogBackgroundThread.DoWork -= doWorkHandler;
                    this._SOLRARAValidationLogBackgroundThread.RunWorkerCompleted -= completedHandler;
                }
                this._SOLRARAValidationLogBackgroundThread = value;
                if (this._SOLRARAValidationLogBackgroundThread != null)
                {
                    this._SOLRARAValidationLogBackgroundThread.DoWork += doWorkHandler;
                    this._SOLRARAValidationLogBackgroundThread.RunWorkerCompleted += completedHandler;
                }
            }
        }

        /// <summary>
        /// Wires the file upload. UploadFile and UploadFileButton_Click both assign a new worker
        /// here, and DoWork reads the name and data from fields rather than from an argument.
        /// </summary>
        private BackgroundWorker SOLRARAUploadFileBackgroundThread
        {
            get
            {
                return this._SOLRARAUploadFileBackgroundThread;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.SOLRARAUploadFileBackgroundThread_DoWork);
                RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.SOLRARAUploadFileBackgroundThread_RunWorkerCompleted);
                if (this._SOLRARAUploadFileBackgroundThread != null)
                {
                    this._SOLRARAUploadFileBackgroundThread.DoWork -= doWorkHandler;
                    this._SOLRARAUploadFileBackgroundThread.RunWorkerCompleted -= completedHandler;
                }
                this._SOLRARAUploadFileBackgroundThread = value;
                if (this._SOLRARAUploadFileBackgroundThread != null)
                {
                    this._SOLRARAUploadFileBackgroundThread.DoWork += doWorkHandler;
                    this._SOLRARAUploadFileBackgroundThread.RunWorkerCompleted += completedHandler;
                }
            }
        }

        /// <summary>
        /// Custom accessors add to and remove from ApplicationErrorEvent; the raising code reads
        /// that field directly.
        /// </summary>
        public event usrSOLRARAWebServices.ApplicationErrorEventHandler ApplicationError
        {
            add
            {
                this.ApplicationErrorEvent += value;
            }
            remove
            {
                this.ApplicationErrorEvent -= value;
            }
        }

        /// <summary>
        /// Same pattern for WebServiceProgress and its backing delegate.
        /// </summary>
        public event usrSOLRARAWebServices.WebServiceProgressEventHandler WebServiceProgress
        {
            add
            {
                this.WebServiceProgressEvent += value;
            }
            remove
            {
                this.WebServiceProgressEvent -= value;
            }
        }

        /// <summary>
        /// Read by SOLRARAFileUpload when its finally block runs, so the value at the end of an
        /// upload decides whether the file is deleted.
        /// </summary>
        public bool DeleteFiles
        {
            get
            {
                return this.m_DeleteFiles;
            }
            set
            {
                this.m_DeleteFiles = value;
            }
        }

        /// <summary>
        /// Address for the upload proxy. It is read at the start of each upload, status and
        /// validation log request, and of test or version requests for "Upload".
        /// </summary>
        public string UploadServiceURL
        {
            get
            {
                return this.m_UploadServiceURL;
            }
            set
            {
                this.m_UploadServiceURL = value;
            }
        }

        /// <summary>
        /// Address for the administrative proxy, used by the provider list, details and policy
        /// requests and by test or version requests for "Administrative".
        /// </summary>
        public string AdminServiceURL
        {
            get
            {
                return this.m_AdminServiceURL;
            }
            set
            {
                this.m_AdminServiceURL = value;
            }
        }

        /// <summary>
        /// Address for the search proxy, used by the test and version requests when the service
        /// name is "Search".
        /// </summary>
        public string SearchServiceURL
        {
            get
            {
                return this.m_SearchServiceURL;
            }
            set
            {
                this.m_SearchServiceURL = value;
            }
        }

        /// <summary>
        /// Address for the detail proxy, used by the test and version requests when the service
        /// name is "Detail".
        /// </summary>
        public string DetailServiceURL
        {
            get
            {
                return this.m_DetailServiceURL;
            }
            set
            {
                this.m_DetailServiceURL = value;
            }
        }

        /// <summary>
        /// Copied into the Username of each request's credentials.
        /// </summary>
        public string Username
        {
            get
            {
                return this.m_Username;
            }
            set
            {
                this.m_Username = value;
            }
        }

        /// <summary>
        /// Copied into the Password of each request's credentials.
        /// </summary>
        public string Password
        {
            get
            {
                return this.m_Password;
            }
            set
            {
                this.m_Password = value;
            }
        }

        /// <summary>
        /// Copied into the ORINumber of each request's credentials.
        /// </summary>
        public string AgencyORI
        {
            get
            {
                return this.m_AgencyORI;
            }
            set
            {
                this.m_AgencyORI = value;
            }
        }

        /// <summary>
        /// Stores the flag and switches the manual upload controls to match it.
        /// </summary>
        public bool UseAutoUpload
        {
            get
            {
                return this.m_UseAutoUpload;
            }
            set
            {
                this.m_UseAutoUpload = value;
                // When true, the upload button and file name box are disabled, so an upload can
                // only start through UploadFile. The status and validation log buttons stay
                // enabled. The setter touches controls, so it has to run on the UI thread and
                // after InitializeComponent.
                bool useAutoUpload = this.m_UseAutoUpload;
                if (useAutoUpload)
                {
                    this.UploadFileButton.Enabled = false;
                    this.UploadQueryFilenameTextBox.Enabled = false;
                }
                else
                {
                    this.UploadFileButton.Enabled = true;
                    this.UploadQueryFilenameTextBox.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sets fields and creates the four proxies, builds the controls, then seeds the combo box,
        /// the file name and the provider list columns, and starts with every waiting label hidden.
        /// </summary>
        public usrSOLRARAWebServices()
        {
            this.l_UploadFileName = "";
            this.l_UploadFileData = "";
            this.SOLRARAUploadService = new UploadService.Upload();
            this.SOLRARAAdministrativeService = new AdministrativeService.Administrative();
            this.SOLRARADetailService = new DetailService.Detail();
            this.SOLRARASearchService = new SearchService.Search();
            this.m_UploadServiceURL = "";
            this.m_AdminServiceURL = "";
            this.m_SearchServiceURL = "";
            this.m_DetailServiceURL = "";
            this.m_UseAutoUpload = false;
            this.m_DeleteFiles = false;
            this.m_Username = "";
            this.m_Password = "";
            this.m_AgencyORI = "";
            // Assigning null through each worker property runs its setter with no old and no new
            // worker, so nothing is wired until a request starts.
            this.SOLRARATestBackgroundThread = null;
            this.SOLRARAVersionBackgroundThread = null;
            this.SOLRARADetailsBackgroundThread = null;
            this.SOLRARAPolicyBackgroundThread = null;
            this.SOLRARAProviderBackgroundThread = null;
            this.SOLRARAUploadStatusBackgroundThread = null;
            this.SOLRARAValidationLogBackgroundThread = null;
            this.SOLRARAUploadFileBackgroundThread = null;
            // Has to run before any of the control accesses below, which would otherwise find null
            // properties.
            this.InitializeComponent();
            // SOLRARATest and SOLRARAVersion match the service on these exact texts.
            this.CommonQueryComboBox.Items.Add("Administrative");
            this.CommonQueryComboBox.Items.Add("Upload");
            // Preselects a service so the first Test or Version click sends a name both request
            // methods recognise.
            this.CommonQueryComboBox.Text = "Administrative";
            // Restores the name saved by the last SOLRARAFileUpload, so the status and log buttons
            // can query it straight away.
            this.UploadQueryFilenameTextBox.Text = QuabeTix.My.MySettingsProperty.Settings.LastUploadedFile;
            // Removes the single blank column created in InitializeComponent before the four
            // provider columns are added.
            bool hasColumns = this.AdminResponseListView.Columns.Count > 0;
            if (hasColumns)
            {
                this.AdminResponseListView.Columns.Clear();
            }
            // Column order must match the sub-item order in WriteToList: agency name, last upload,
            // activities processed, errors.
            this.AdminResponseListView.Columns.Add("Agency Name:", 120);
            this.AdminResponseListView.Columns.Add("Last Upload Date:", 150);
            this.AdminResponseListView.Columns.Add("Activities Processed in Last Update:", 150);
            this.AdminResponseListView.Columns.Add("Errors in Last Update:", 100);
            // Assigning ListViewItemSorter makes the list view use this comparer for Sort and for
            // rows added later.
            this.lvwColumnSorter = new ListviewSorter();
            this.AdminResponseListView.ListViewItemSorter = this.lvwColumnSorter;
            // Hides each label and sets its waiting text. The inner Invoke can throw here because
            // the control has no window handle yet; DoWaitingForResults swallows that, and tab
            // pages start enabled.
            this.DoWaitingForResults(false, this.CommonTabLabel);
            this.DoWaitingForResults(false, this.AdminTabLabel);
            this.DoWaitingForResults(false, this.UploadTabLabel);
        }

        /// <summary>
        /// Clicking the current sort column flips the direction, and clicking any other column
        /// sorts it ascending. Example: sorted by column 0 ascending, a click on column 2 sorts it
        /// ascending, a second click on column 2 sorts it descending, and a third sorts it
        /// ascending again.
        /// </summary>
        private void AdminResponseListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            bool isSortColumn = e.Column == this.lvwColumnSorter.SortColumn;
            if (isSortColumn)
            {
                bool isAscending = this.lvwColumnSorter.Order == SortOrder.Ascending;
                if (isAscending)
                {
                    this.lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    this.lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                this.lvwColumnSorter.SortColumn = e.Column;
                this.lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // Re-sorts the existing rows with the updated column and order.
            this.AdminResponseListView.Sort();
        }

        /// <summary>
        /// Public entry for a host. It stores the path and contents, shows the Upload tab's waiting
        /// label with the tabs disabled, and starts the upload worker. The waiting step goes
        /// through Invoke, so it works from the host's own thread too.
        /// </summary>
        public void UploadFile(string FileName, string FileData)
        {
            // Stored in fields because this worker receives no argument; SOLRARAFileUpload reads
            // them on the worker thread.
            this.l_UploadFileName = FileName;
            this.l_UploadFileData = FileData;
            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
            {
                true,
                this.UploadTabLabel
            });
            this.SOLRARAUploadFileBackgroundThread = new BackgroundWorker();
            this.SOLRARAUploadFileBackgroundThread.WorkerSupportsCancellation = true;
            this.SOLRARAUploadFileBackgroundThread.WorkerReportsProgress = true;
            this.SOLRARAUploadFileBackgroundThread.RunWorkerAsync();
        }

        /// <summary>
        /// Runs SOLRARAFileUpload on the worker thread; all display, progress and error output
        /// happens inside it.
        /// </summary>
        private void SOLRARAUploadFileBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            this.SOLRARAFileUpload();
        }

        /// <summary>
        /// Only drops the worker, because the upload method has already cleared the waiting state
        /// and written the outcome.
        /// </summary>
        private void SOLRARAUploadFileBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isNothing = Information.IsNothing(this.SOLRARAUploadFileBackgroundThread);
            if (!isNothing)
            {
                // Assigning null through the property unhooks DoWork and RunWorkerCompleted from
                // the finished worker.
                this.SOLRARAUploadFileBackgroundThread = null;
            }
        }

        /// <summary>
        /// Marks every keystroke as suppressed, so the combo box text is not edited by typing and
        /// stays one of the list items that the request methods match on.
        /// </summary>
        private void CommonQueryComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        private void DoGarbageCollection()
        {
            bool noUploadService = Information.IsNothing(this.SOLRARAUploadService);
            if (!noUploadService)
            {
                this.SOLRARAUploadService = null;
            }
            bool noAdminService = Information.IsNothing(this.SOLRARAAdministrativeService);
            if (!noAdminService)
            {
                this.SOLRARAAdministrativeService = null;
            }
            bool noDetailService = Information.IsNothing(this.SOLRARADetailService);
            if (!noDetailService)
            {
                this.SOLRARADetailService = null;
            }
            bool noSearchService = Information.IsNothing(this.SOLRARASearchService);
            if (!noSearchService)
            {
                this.SOLRARASearchService = null;
            }
            bool noTestWorker = Information.IsNothing(this.SOLRARATestBackgroundThread);
            if (!noTestWorker)
            {
                this.SOLRARATestBackgroundThread = null;
            }
            bool noVersionWorker = Information.IsNothing(this.SOLRARAVersionBackgroundThread);
            if (!noVersionWorker)
            {
                this.SOLRARAVersionBackgroundThread = null;
            }
            bool noDetailsWorker = Information.IsNothing(this.SOLRARADetailsBackgroundThread);
            if (!noDetailsWorker)
            {
                this.SOLRARADetailsBackgroundThread = null;
            }
            bool noPolicyWorker = Information.IsNothing(this.SOLRARAPolicyBackgroundThread);
            if (!noPolicyWorker)
            {
                this.SOLRARAPolicyBackgroundThread = null;
            }
            bool noProviderWorker = Information.IsNothing(this.SOLRARAProviderBackgroundThread);
            if (!noProviderWorker)
            {
                this.SOLRARAProviderBackgroundThread = null;
            }
            bool noUploadStatusWorker = Information.IsNothing(this.SOLRARAUploadStatusBackgroundThread);
            if (!noUploadStatusWorker)
            {
                this.SOLRARAUploadStatusBackgroundThread = null;
            }
            bool noValidationLogWorker = Information.IsNothing(this.SOLRARAValidationLogBackgroundThread);
            if (!noValidationLogWorker)
            {
                this.SOLRARAValidationLogBackgroundThread = null;
            }
            bool noUploadFileWorker = Information.IsNothing(this.SOLRARAUploadFileBackgroundThread);
            if (!noUploadFileWorker)
            {
                this.SOLRARAUploadFileBackgroundThread = null;
            }
            bool noSorter = Information.IsNothing(this.lvwColumnSorter);
            if (!noSorter)
            {
                this.lvwColumnSorter = null;
            }
        }

        private void CleanUpSecondaryObjects(object Obj)
        {
            bool hasObject = !Information.IsNothing(RuntimeHelpers.GetObjectValue(Obj));
            if (hasObject)
            {
                Obj = null;
            }
        }

        /// <summary>
        /// Sets all three tab pages together. A disabled tab page disables the buttons on it, so no
        /// other request can be started from any tab while one is waiting.
        /// </summary>
        private void DisableEnableTabs(bool Enabled)
        {
            this.tabAdmin.Enabled = Enabled;
            this.tabCommon.Enabled = Enabled;
            this.tabUpload.Enabled = Enabled;
        }

        /// <summary>
        /// Shows or hides a waiting label and disables or enables the tabs to match. Only a control
        /// whose exact type is Label is changed; any other control goes straight to the tab step.
        /// </summary>
        private void DoWaitingForResults(bool ShowLabel, Control objControl)
        {
            bool isLabel = objControl.GetType() == typeof(Label);
            if (isLabel)
            {
                // Text and colour are reset on every call, so the text set in InitializeComponent
                // is replaced the first time this runs.
                objControl.BackColor = Color.PowderBlue;
                objControl.Text = "WAITING FOR RESULTS ..........";
                objControl.Visible = ShowLabel;
            }
            // The tab change goes through Invoke even though callers already invoke this method on
            // the UI thread; called from the UI thread, Invoke simply runs the delegate.
            try
            {
                if (ShowLabel)
                {
                    // Showing the label disables all tabs; hiding it, in the branch below, enables
                    // them again.
                    this.Invoke(new usrSOLRARAWebServices.DisableEnableTabsDelegate(this.DisableEnableTabs), new object[]
                    {
                        false
                    });
                }
                else
                {
                    bool hideLabel = !ShowLabel;
                    if (hideLabel)
                    {
                        this.Invoke(new usrSOLRARAWebServices.DisableEnableTabsDelegate(this.DisableEnableTabs), new object[]
                        {
                            true
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the tab update are recorded in the Visual Basic Err state,
                // cleared, and otherwise ignored, so the label change already made still stands.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shows the Common tab's waiting label with the tabs disabled, then starts the test on a
        /// new worker.
        /// </summary>
        private void CommonQueryTestButton_Click(object sender, EventArgs e)
        {
            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
            {
                true,
                this.CommonTabLabel
            });
            this.SOLRARATestBackgroundThread = new BackgroundWorker();
            this.SOLRARATestBackgroundThread.WorkerSupportsCancellation = true;
            this.SOLRARATestBackgroundThread.WorkerReportsProgress = true;
            // The combo box text is read here on the UI thread and passed as the worker argument,
            // so DoWork does not touch the control.
            this.SOLRARATestBackgroundThread.RunWorkerAsync(this.CommonQueryComboBox.Text);
        }

        /// <summary>
        /// Takes the service name passed by the click handler and runs the whole test on this
        /// worker thread.
        /// </summary>
        private void SOLRARATestBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            this.SOLRARATest(Conversions.ToString(e.Argument));
        }

        /// <summary>
        /// Drops the worker; SOLRARATest has already written its result and cleared the waiting
        /// state.
        /// </summary>
        private void SOLRARATestBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isNothing = Information.IsNothing(this.SOLRARATestBackgroundThread);
            if (!isNothing)
            {
                this.SOLRARATestBackgroundThread = null;
            }
        }

        /// <summary>
        /// Same flow as the test button, with SOLRARAVersion as the work.
        /// </summary>
        private void CommonQueryVersionButton_Click(object sender, EventArgs e)
        {
            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
            {
                true,
                this.CommonTabLabel
            });
            this.SOLRARAVersionBackgroundThread = new BackgroundWorker();
            this.SOLRARAVersionBackgroundThread.WorkerSupportsCancellation = true;
            this.SOLRARAVersionBackgroundThread.WorkerReportsProgress = true;
            this.SOLRARAVersionBackgroundThread.RunWorkerAsync(this.CommonQueryComboBox.Text);
        }

        /// <summary>
        /// Takes the service name from the argument and runs SOLRARAVersion on the worker thread.
        /// </summary>
        private void SOLRARAVersionBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            this.SOLRARAVersion(Conversions.ToString(e.Argument));
        }

        private void SOLRARAVersionBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isNothing = Information.IsNothing(this.SOLRARAVersionBackgroundThread);
            if (!isNothing)
            {
                this.SOLRARAVersionBackgroundThread = null;
            }
        }

        /// <summary>
        /// Tests the connection of the service whose exact name is passed: "Administrative",
        /// "Detail", "Search" or "Upload", tried in that order by nested conditions; any other name
        /// does nothing. Each branch builds credentials from the stored username, agency value and
        /// password, points its proxy at its URL, calls TestConnection and writes to
        /// CommonResultsTextBox.
        /// </summary>
        private void SOLRARATest(string Service)
        {
            try
            {
                if (!((Service == "Administrative")))
                {
                    if (!((Service == "Detail")))
                    {
                        if (!((Service == "Search")))
                        {
                            if (Service == "Upload")
                            {
                                // The new response object is overwritten by the call's return
                                // value, and the message object is replaced by the cast when the
                                // reply is a message; the credentials object is the one handed to
                                // the proxy.
                                UploadService.SOLRARACredentials solraRaCredentials = new UploadService.SOLRARACredentials();
                                UploadService.SOLRARAUploadResponse testConnection = new UploadService.SOLRARAUploadResponse();
                                UploadService.SOLRARAUploadMessage uploadMessage = new UploadService.SOLRARAUploadMessage();
                                // The URL is set on every call because the proxy is shared and
                                // UploadServiceURL may have changed since the last request.
                                this.SOLRARAUploadService.Url = this.m_UploadServiceURL;
                                solraRaCredentials.Username = this.m_Username;
                                solraRaCredentials.ORINumber = this.m_AgencyORI;
                                solraRaCredentials.Password = this.m_Password;
                                // Hands the freshly filled credentials to the proxy for the call
                                // below.
                                this.SOLRARAUploadService.SOLRARACredentialsValue = solraRaCredentials;
                                // A null return fails at GetType on the next line and lands in the
                                // catch, which shows the exception text.
                                testConnection = this.SOLRARAUploadService.TestConnection();
                                // The reply is matched by exact runtime type, so a subclass of the
                                // message type would take the Unexpected result branch.
                                bool isMessage = testConnection.GetType() == typeof(UploadService.SOLRARAUploadMessage);
                                if (isMessage)
                                {
                                    uploadMessage = (UploadService.SOLRARAUploadMessage)(object)testConnection;
                                    // Hides the waiting label and re-enables the tabs before the
                                    // reply is written.
                                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                    {
                                        false,
                                        this.CommonTabLabel
                                    });
                                    // Produces four lines: the service name, Category,
                                    // CategorySpecified as True or False, and Message.
                                    string MessageText = "";
                                    MessageText = "Upload Service" + Environment.NewLine;
                                    MessageText = MessageText + "Category: " + Conversions.ToString(uploadMessage.Category) + Environment.NewLine;
                                    MessageText = MessageText + "Category Specified: " + Conversions.ToString(uploadMessage.CategorySpecified) + Environment.NewLine;
                                    MessageText = MessageText + "Message: " + uploadMessage.Message + Environment.NewLine;
                                    this.WriteMessage("SOLRARA MESSAGE", this.CommonResultsTextBox, MessageText);
                                }
                                else
                                {
                                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                    {
                                        false,
                                        this.CommonTabLabel
                                    });
                                    // Any reply other than the message type lands here and is
                                    // shown as unexpected.
                                    this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, "Upload Service - Unexpected result");
                                }
                                this.CleanUpSecondaryObjects(solraRaCredentials);
                                this.CleanUpSecondaryObjects(testConnection);
                                this.CleanUpSecondaryObjects(uploadMessage);
                            }
                        }
                        else
                        {
                            // Search branch: the same steps on the search proxy with its own
                            // credentials and reply types.
                            SearchService.SOLRARACredentials solraRaCredentials = new SearchService.SOLRARACredentials();
                            SearchService.SOLRARASearchResponse testConnection = new SearchService.SOLRARASearchResponse();
                            SearchService.SOLRARASearchMessage solraRaSearchMessage = new SearchService.SOLRARASearchMessage();
                            this.SOLRARASearchService.Url = this.m_SearchServiceURL;
                            solraRaCredentials.Username = this.m_Username;
                            solraRaCredentials.ORINumber = this.m_AgencyORI;
                            solraRaCredentials.Password = this.m_Password;
                            this.SOLRARASearchService.SOLRARACredentialsValue = solraRaCredentials;
                            testConnection = this.SOLRARASearchService.TestConnection();
                            bool isMessage = testConnection.GetType() == typeof(SearchService.SOLRARASearchMessage);
                            if (isMessage)
                            {
                                solraRaSearchMessage = (SearchService.SOLRARASearchMessage)(object)testConnection;
                                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                {
                                    false,
                                    this.CommonTabLabel
                                });
                                string MessageText = "";
                                MessageText = "Search Service" + Environment.NewLine;
                                MessageText = MessageText + "Category: " + Conversions.ToString(solraRaSearchMessage.Category) + Environment.NewLine;
                                MessageText = MessageText + "Category Specified: " + Conversions.ToString(solraRaSearchMessage.CategorySpecified) + Environment.NewLine;
                                MessageText = MessageText + "Message: " + solraRaSearchMessage.Message + Environment.NewLine;
                                this.WriteMessage("SOLRARA MESSAGE", this.CommonResultsTextBox, MessageText);
                            }
                            else
                            {
                                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                {
                                    false,
                                    this.CommonTabLabel
                                });
                                this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, "Search Service - Unexpected result");
                            }
                            this.CleanUpSecondaryObjects(solraRaCredentials);
                            this.CleanUpSecondaryObjects(testConnection);
                            this.CleanUpSecondaryObjects(solraRaSearchMessage);
                        }
                    }
                    else
                    {
                        // Detail branch: the same steps on the detail proxy.
                        DetailService.SOLRARACredentials solraRaCredentials = new DetailService.SOLRARACredentials();
                        DetailService.SOLRARADetailResponse testConnection = new DetailService.SOLRARADetailResponse();
                        DetailService.SOLRARADetailMessage detailMessage = new DetailService.SOLRARADetailMessage();
                        this.SOLRARADetailService.Url = this.m_DetailServiceURL;
                        solraRaCredentials.Username = this.m_Username;
                        solraRaCredentials.ORINumber = this.m_AgencyORI;
                        solraRaCredentials.Password = this.m_Password;
                        this.SOLRARADetailService.SOLRARACredentialsValue = solraRaCredentials;
                        testConnection = this.SOLRARADetailService.TestConnection();
                        bool isMessage = testConnection.GetType() == typeof(DetailService.SOLRARADetailMessage);
                        if (isMessage)
                        {
                            detailMessage = (DetailService.SOLRARADetailMessage)(object)testConnection;
                            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                            {
                                false,
                                this.CommonTabLabel
                            });
                            string MessageText = "";
                            MessageText = "Detail Service" + Environment.NewLine;
                            MessageText = MessageText + "Category: " + Conversions.ToString(detailMessage.Category) + Environment.NewLine;
                            MessageText = MessageText + "Category Specified: " + Conversions.ToString(detailMessage.CategorySpecified) + Environment.NewLine;
                            MessageText = MessageText + "Message: " + detailMessage.Message + Environment.NewLine;
                            this.WriteMessage("SOLRARA MESSAGE", this.CommonResultsTextBox, MessageText);
                        }
                        else
                        {
                            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                            {
                                false,
                                this.CommonTabLabel
                            });
                            this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, "Detail Service - Unexpected result");
                        }
                        this.CleanUpSecondaryObjects(solraRaCredentials);
                        this.CleanUpSecondaryObjects(testConnection);
                        this.CleanUpSecondaryObjects(detailMessage);
                    }
                }
                else
                {
                    // Administrative branch: the same steps on the administrative proxy with
                    // AdminServiceURL.
                    AdministrativeService.SOLRARACredentials solraRaCredentials = new AdministrativeService.SOLRARACredentials();
                    AdministrativeService.SOLRARAAdminResponse testConnection = new AdministrativeService.SOLRARAAdminResponse();
                    AdministrativeService.SOLRARAAdminMessage solraRaAdminMessage = new AdministrativeService.SOLRARAAdminMessage();
                    this.SOLRARAAdministrativeService.Url = this.m_AdminServiceURL;
                    solraRaCredentials.Username = this.m_Username;
                    solraRaCredentials.ORINumber = this.m_AgencyORI;
                    solraRaCredentials.Password = this.m_Password;
                    this.SOLRARAAdministrativeService.SOLRARACredentialsValue = solraRaCredentials;
                    testConnection = this.SOLRARAAdministrativeService.TestConnection();
                    bool isMessage = testConnection.GetType() == typeof(AdministrativeService.SOLRARAAdminMessage);
                    if (isMessage)
                    {
                        solraRaAdminMessage = (AdministrativeService.SOLRARAAdminMessage)(object)testConnection;
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.CommonTabLabel
                        });
                        string MessageText = "";
                        MessageText = "Administrative Service" + Environment.NewLine;
                        MessageText = MessageText + "Category: " + Conversions.ToString(solraRaAdminMessage.Category) + Environment.NewLine;
                        MessageText = MessageText + "Category Specified: " + Conversions.ToString(solraRaAdminMessage.CategorySpecified) + Environment.NewLine;
                        MessageText = MessageText + "Message: " + solraRaAdminMessage.Message + Environment.NewLine;
                        this.WriteMessage("SOLRARA MESSAGE", this.CommonResultsTextBox, MessageText);
                    }
                    else
                    {
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.CommonTabLabel
                        });
                        this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, "Administrative Service - Unexpected result");
                    }
                    this.CleanUpSecondaryObjects(solraRaCredentials);
                    this.CleanUpSecondaryObjects(testConnection);
                    this.CleanUpSecondaryObjects(solraRaAdminMessage);
                }
            }
            catch (Exception ex)
            {
                // Network, cast and proxy failures end here: the waiting state is cleared, the
                // error is shown prefixed with the service name, and ApplicationError is raised on
                // this worker thread.
                ProjectData.SetProjectError(ex);
                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                {
                    false,
                    this.CommonTabLabel
                });
                // Example: Service "Upload" and a failure text "Timeout" show "DEFAULT ERROR : ",
                // a blank line, then "Upload - Timeout".
                this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, Service + " - " + ex.Message);
                bool hasErrorHandler = this.ApplicationErrorEvent != null;
                if (hasErrorHandler)
                {
                    this.ApplicationErrorEvent("usrSOLRARAWebServices", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same layout as SOLRARATest, but each service's data response is a different type
        /// carrying a Version: SOLRARAUploadResult, SOLRARASearchResults, SOLRARADetail or
        /// SOLRARAAdminResult. A message response is still shown as the service's answer.
        /// </summary>
        private void SOLRARAVersion(string Service)
        {
            // Dispatches on the service name as SOLRARATest does. Each branch calls GetVersion and
            // has three outcomes: message, version data or Unexpected result.
            try
            {
                if (!((Service == "Administrative")))
                {
                    if (!((Service == "Detail")))
                    {
                        if (!((Service == "Search")))
                        {
                            if (Service == "Upload")
                            {
                                UploadService.SOLRARACredentials solraRaCredentials = new UploadService.SOLRARACredentials();
                                UploadService.SOLRARAUploadResponse versionResponse = new UploadService.SOLRARAUploadResponse();
                                UploadService.SOLRARAUploadMessage versionMessage = new UploadService.SOLRARAUploadMessage();
                                this.SOLRARAUploadService.Url = this.m_UploadServiceURL;
                                solraRaCredentials.Username = this.m_Username;
                                solraRaCredentials.ORINumber = this.m_AgencyORI;
                                solraRaCredentials.Password = this.m_Password;
                                this.SOLRARAUploadService.SOLRARACredentialsValue = solraRaCredentials;
                                // The reply is the upload message type, a SOLRARAUploadResult
                                // carrying a Version, or something else.
                                versionResponse = this.SOLRARAUploadService.GetVersion();
                                bool isMessage = versionResponse.GetType() == typeof(UploadService.SOLRARAUploadMessage);
                                if (isMessage)
                                {
                                    versionMessage = (UploadService.SOLRARAUploadMessage)(object)versionResponse;
                                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                    {
                                        false,
                                        this.CommonTabLabel
                                    });
                                    string MessageText = "";
                                    MessageText = "Upload Service" + Environment.NewLine;
                                    MessageText = MessageText + "Category: " + Conversions.ToString(versionMessage.Category) + Environment.NewLine;
                                    MessageText = MessageText + "Category Specified: " + Conversions.ToString(versionMessage.CategorySpecified) + Environment.NewLine;
                                    MessageText = MessageText + "Message: " + versionMessage.Message + Environment.NewLine;
                                    this.WriteMessage("SOLRARA MESSAGE", this.CommonResultsTextBox, MessageText);
                                }
                                else
                                {
                                    // Only an exact SOLRARAUploadResult is read for a version. If
                                    // its Version is null, reading Major throws and the catch
                                    // reports it.
                                    bool isResult = versionResponse.GetType() == typeof(UploadService.SOLRARAUploadResult);
                                    if (isResult)
                                    {
                                        UploadService.VersionResult version = ((UploadService.SOLRARAUploadResult)(object)versionResponse).Version;
                                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                        {
                                            false,
                                            this.CommonTabLabel
                                        });
                                        // The format puts Revision third and Build separately.
                                        // Example: Major 2, Minor 1, Revision 5, Build 300 and
                                        // Environment "Test" give "Upload Service - Version 2.1.5,
                                        // Build 300, Environment Test".
                                        this.WriteMessage("SOLRARA RESULT", this.CommonResultsTextBox, "Upload Service - " + string.Format("Version {0}.{1}.{2}, Build {3}, Environment {4}", new object[]
                                        {
                                            version.Major,
                                            version.Minor,
                                            version.Revision,
                                            version.Build,
                                            version.Environment
                                        }));
                                    }
                                    else
                                    {
                                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                        {
                                            false,
                                            this.CommonTabLabel
                                        });
                                        this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, "Upload Service - Unexpected result");
                                    }
                                }
                                this.CleanUpSecondaryObjects(solraRaCredentials);
                                this.CleanUpSecondaryObjects(versionResponse);
                                this.CleanUpSecondaryObjects(versionMessage);
                            }
                        }
                        else
                        {
                            SearchService.SOLRARACredentials solraRaCredentials = new SearchService.SOLRARACredentials();
                            SearchService.SOLRARASearchResponse versionResponse = new SearchService.SOLRARASearchResponse();
                            SearchService.SOLRARASearchMessage versionMessage = new SearchService.SOLRARASearchMessage();
                            this.SOLRARASearchService.Url = this.m_SearchServiceURL;
                            solraRaCredentials.Username = this.m_Username;
                            solraRaCredentials.ORINumber = this.m_AgencyORI;
                            solraRaCredentials.Password = this.m_Password;
                            this.SOLRARASearchService.SOLRARACredentialsValue = solraRaCredentials;
                            versionResponse = this.SOLRARASearchService.GetVersion();
                            bool isMessage = versionResponse.GetType() == typeof(SearchService.SOLRARASearchMessage);
                            if (isMessage)
                            {
                                versionMessage = (SearchService.SOLRARASearchMessage)(object)versionResponse;
                                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                {
                                    false,
                                    this.CommonTabLabel
                                });
                                string MessageText = "";
                                MessageText = "Search Service" + Environment.NewLine;
                                MessageText = MessageText + "Category: " + Conversions.ToString(versionMessage.Category) + Environment.NewLine;
                                MessageText = MessageText + "Category Specified: " + Conversions.ToString(versionMessage.CategorySpecified) + Environment.NewLine;
                                MessageText = MessageText + "Message: " + versionMessage.Message + Environment.NewLine;
                                this.WriteMessage("SOLRARA MESSAGE", this.CommonResultsTextBox, MessageText);
                            }
                            else
                            {
                                // Search replies carry the version in SOLRARASearchResults,
                                // formatted the same way.
                                bool isResult = versionResponse.GetType() == typeof(SearchService.SOLRARASearchResults);
                                if (isResult)
                                {
                                    SearchService.VersionResult version = ((SearchService.SOLRARASearchResults)(object)versionResponse).Version;
                                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                    {
                                        false,
                                        this.CommonTabLabel
                                    });
                                    this.WriteMessage("SOLRARA RESULT", this.CommonResultsTextBox, "Search Service - " + string.Format("Version {0}.{1}.{2}, Build {3}, Environment {4}", new object[]
                                    {
                                        version.Major,
                                        version.Minor,
                                        version.Revision,
                                        version.Build,
                                        version.Environment
                                    }));
                                }
                                else
                                {
                                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                    {
                                        false,
                                        this.CommonTabLabel
                                    });
                                    this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, "Search Service - Unexpected result");
                                }
                            }
                            this.CleanUpSecondaryObjects(solraRaCredentials);
                            this.CleanUpSecondaryObjects(versionResponse);
                            this.CleanUpSecondaryObjects(versionMessage);
                        }
                    }
                    else
                    {
                        DetailService.SOLRARACredentials solraRaCredentials = new DetailService.SOLRARACredentials();
                        DetailService.SOLRARADetailResponse versionResponse = new DetailService.SOLRARADetailResponse();
                        DetailService.SOLRARADetailMessage versionMessage = new DetailService.SOLRARADetailMessage();
                        this.SOLRARADetailService.Url = this.m_DetailServiceURL;
                        solraRaCredentials.Username = this.m_Username;
                        solraRaCredentials.ORINumber = this.m_AgencyORI;
                        solraRaCredentials.Password = this.m_Password;
                        this.SOLRARADetailService.SOLRARACredentialsValue = solraRaCredentials;
                        versionResponse = this.SOLRARADetailService.GetVersion();
                        bool isMessage = versionResponse.GetType() == typeof(DetailService.SOLRARADetailMessage);
                        if (isMessage)
                        {
                            versionMessage = (DetailService.SOLRARADetailMessage)(object)versionResponse;
                            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                            {
                                false,
                                this.CommonTabLabel
                            });
                            string MessageText = "";
                            MessageText = "Detail Service" + Environment.NewLine;
                            MessageText = MessageText + "Category: " + Conversions.ToString(versionMessage.Category) + Environment.NewLine;
                            MessageText = MessageText + "Category Specified: " + Conversions.ToString(versionMessage.CategorySpecified) + Environment.NewLine;
                            MessageText = MessageText + "Message: " + versionMessage.Message + Environment.NewLine;
                            this.WriteMessage("SOLRARA MESSAGE", this.CommonResultsTextBox, MessageText);
                        }
                        else
                        {
                            // Detail replies carry the version in SOLRARADetail.
                            bool isResult = versionResponse.GetType() == typeof(DetailService.SOLRARADetail);
                            if (isResult)
                            {
                                DetailService.VersionResult version = ((DetailService.SOLRARADetail)(object)versionResponse).Version;
                                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                {
                                    false,
                                    this.CommonTabLabel
                                });
                                this.WriteMessage("SOLRARA RESULT", this.CommonResultsTextBox, "Detail Service - " + string.Format("Version {0}.{1}.{2}, Build {3}, Environment {4}", new object[]
                                {
                                    version.Major,
                                    version.Minor,
                                    version.Revision,
                                    version.Build,
                                    version.Environment
                                }));
                            }
                            else
                            {
                                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                                {
                                    false,
                                    this.CommonTabLabel
                                });
                                this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, "Detail Service - Unexpected result");
                            }
                        }
                        this.CleanUpSecondaryObjects(solraRaCredentials);
                        this.CleanUpSecondaryObjects(versionResponse);
                        this.CleanUpSecondaryObjects(versionMessage);
                    }
                }
                else
                {
                    AdministrativeService.SOLRARACredentials solraRaCredentials = new AdministrativeService.SOLRARACredentials();
                    AdministrativeService.SOLRARAAdminResponse versionResponse = new AdministrativeService.SOLRARAAdminResponse();
                    AdministrativeService.SOLRARAAdminMessage versionMessage = new AdministrativeService.SOLRARAAdminMessage();
                    this.SOLRARAAdministrativeService.Url = this.m_AdminServiceURL;
                    solraRaCredentials.Username = this.m_Username;
                    solraRaCredentials.ORINumber = this.m_AgencyORI;
                    solraRaCredentials.Password = this.m_Password;
                    this.SOLRARAAdministrativeService.SOLRARACredentialsValue = solraRaCredentials;
                    versionResponse = this.SOLRARAAdministrativeService.GetVersion();
                    bool isMessage = versionResponse.GetType() == typeof(AdministrativeService.SOLRARAAdminMessage);
                    if (isMessage)
                    {
                        versionMessage = (AdministrativeService.SOLRARAAdminMessage)(object)versionResponse;
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.CommonTabLabel
                        });
                        string MessageText = "";
                        MessageText = "Administrative Service" + Environment.NewLine;
                        MessageText = MessageText + "Category: " + Conversions.ToString(versionMessage.Category) + Environment.NewLine;
                        MessageText = MessageText + "Category Specified: " + Conversions.ToString(versionMessage.CategorySpecified) + Environment.NewLine;
                        MessageText = MessageText + "Message: " + versionMessage.Message + Environment.NewLine;
                        this.WriteMessage("SOLRARA MESSAGE", this.CommonResultsTextBox, MessageText);
                    }
                    else
                    {
                        // Administrative replies carry the version in SOLRARAAdminResult.
                        bool isResult = versionResponse.GetType() == typeof(AdministrativeService.SOLRARAAdminResult);
                        if (isResult)
                        {
                            AdministrativeService.VersionResult version = ((AdministrativeService.SOLRARAAdminResult)(object)versionResponse).Version;
                            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                            {
                                false,
                                this.CommonTabLabel
                            });
                            this.WriteMessage("SOLRARA RESULT", this.CommonResultsTextBox, "Administrative Service - " + string.Format("Version {0}.{1}.{2}, Build {3}, Environment {4}", new object[]
                            {
                                version.Major,
                                version.Minor,
                                version.Revision,
                                version.Build,
                                version.Environment
                            }));
                        }
                        else
                        {
                            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                            {
                                false,
                                this.CommonTabLabel
                            });
                            this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, "Administrative Service - Unexpected result");
                        }
                    }
                    this.CleanUpSecondaryObjects(solraRaCredentials);
                    this.CleanUpSecondaryObjects(versionResponse);
                    this.CleanUpSecondaryObjects(versionMessage);
                }
            }
            catch (Exception ex)
            {
                // The same error path as SOLRARATest: clear the waiting state, show "Service -
                // message", and raise ApplicationError.
                ProjectData.SetProjectError(ex);
                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                {
                    false,
                    this.CommonTabLabel
                });
                this.WriteMessage("DEFAULT ERROR", this.CommonResultsTextBox, Service + " - " + ex.Message);
                bool hasErrorHandler = this.ApplicationErrorEvent != null;
                if (hasErrorHandler)
                {
                    this.ApplicationErrorEvent("usrSOLRARAWebServices", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shows the Administrative tab's waiting label and starts the provider list request.
        /// </summary>
        private void AdminGetProviderListButton_Click(object sender, EventArgs e)
        {
            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
            {
                true,
                this.AdminTabLabel
            });
            // Reset before the worker starts, so a message, an error or an unexpected reply leaves
            // it false and the completion handler shows the text box. Only WriteToList sets it
            // true.
            this.l_ProviderListWritten = false;
            this.SOLRARAProviderBackgroundThread = new BackgroundWorker();
            this.SOLRARAProviderBackgroundThread.WorkerSupportsCancellation = true;
            this.SOLRARAProviderBackgroundThread.WorkerReportsProgress = true;
            this.SOLRARAProviderBackgroundThread.RunWorkerAsync();
        }

        /// <summary>
        /// Runs the provider list request on the worker thread.
        /// </summary>
        private void SOLRARAProviderBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            this.SOLRARAListProviders();
        }

        /// <summary>
        /// RunWorkerCompleted is raised on the thread that started the worker, here the UI thread,
        /// so controls can be set directly. This handler brings the list view forward over the
        /// shared spot when rows were written, and the text box otherwise.
        /// </summary>
        private void SOLRARAProviderBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.AdminResponseTextBox.Visible = !this.l_ProviderListWritten;
            this.AdminResponseListView.Visible = this.l_ProviderListWritten;
            // Then drops the worker as the other completion handlers do.
            bool isNothing = Information.IsNothing(this.SOLRARAProviderBackgroundThread);
            if (!isNothing)
            {
                this.SOLRARAProviderBackgroundThread = null;
            }
        }

        /// <summary>
        /// Shows the waiting label and starts the details request on its own worker.
        /// </summary>
        private void AdminGetDetailsButton_Click(object sender, EventArgs e)
        {
            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
            {
                true,
                this.AdminTabLabel
            });
            this.SOLRARADetailsBackgroundThread = new BackgroundWorker();
            this.SOLRARADetailsBackgroundThread.WorkerSupportsCancellation = true;
            this.SOLRARADetailsBackgroundThread.WorkerReportsProgress = true;
            this.SOLRARADetailsBackgroundThread.RunWorkerAsync();
        }

        /// <summary>
        /// Runs SOLRARAGetMyDetails on the worker thread.
        /// </summary>
        private void SOLRARADetailsBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            this.SOLRARAGetMyDetails();
        }

        private void SOLRARADetailsBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Details output is always text, so the text box is brought forward even when the
            // provider list was showing.
            this.AdminResponseTextBox.Visible = true;
            this.AdminResponseListView.Visible = false;
            bool isNothing = Information.IsNothing(this.SOLRARADetailsBackgroundThread);
            if (!isNothing)
            {
                this.SOLRARADetailsBackgroundThread = null;
            }
        }

        /// <summary>
        /// Shows the waiting label and starts the policy request on its own worker.
        /// </summary>
        private void AdminGetPolicyButton_Click(object sender, EventArgs e)
        {
            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
            {
                true,
                this.AdminTabLabel
            });
            this.SOLRARAPolicyBackgroundThread = new BackgroundWorker();
            this.SOLRARAPolicyBackgroundThread.WorkerSupportsCancellation = true;
            this.SOLRARAPolicyBackgroundThread.WorkerReportsProgress = true;
            this.SOLRARAPolicyBackgroundThread.RunWorkerAsync();
        }

        /// <summary>
        /// Runs SOLRARAGetPolicy on the worker thread.
        /// </summary>
        private void SOLRARAPolicyBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            this.SOLRARAGetPolicy();
        }

        private void SOLRARAPolicyBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Policy output is text too, so the list view is hidden.
            this.AdminResponseTextBox.Visible = true;
            this.AdminResponseListView.Visible = false;
            bool isNothing = Information.IsNothing(this.SOLRARAPolicyBackgroundThread);
            if (!isNothing)
            {
                this.SOLRARAPolicyBackgroundThread = null;
            }
        }

        /// <summary>
        /// Shows the use policy. An SOLRARAAdminResult carries the policy statement, which is
        /// written as is. A message response shows its category and message instead.
        /// </summary>
        private void SOLRARAGetPolicy()
        {
            AdministrativeService.SOLRARACredentials solraRaCredentials = new AdministrativeService.SOLRARACredentials();
            AdministrativeService.SOLRARAAdminResponse solraRaAdminResponse = new AdministrativeService.SOLRARAAdminResponse();
            try
            {
                // Same setup as the other administrative requests: the URL is set on the shared
                // proxy, and a fresh credentials object is filled from the stored properties.
                this.SOLRARAAdministrativeService.Url = this.m_AdminServiceURL;
                solraRaCredentials.Username = this.m_Username;
                solraRaCredentials.ORINumber = this.m_AgencyORI;
                solraRaCredentials.Password = this.m_Password;
                this.SOLRARAAdministrativeService.SOLRARACredentialsValue = solraRaCredentials;
                // A null reply fails at GetType and is reported by the catch.
                solraRaAdminResponse = this.SOLRARAAdministrativeService.GetUsePolicy();
                bool isMessage = solraRaAdminResponse.GetType() == typeof(AdministrativeService.SOLRARAAdminMessage);
                if (isMessage)
                {
                    AdministrativeService.SOLRARAAdminMessage solraRaAdminMessage = (AdministrativeService.SOLRARAAdminMessage)(object)solraRaAdminResponse;
                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                    {
                        false,
                        this.AdminTabLabel
                    });
                    string MessageText = "";
                    // Three lines, Category, CategorySpecified and Message, with no service name
                    // in front, unlike SOLRARATest.
                    MessageText = "Category: " + Conversions.ToString(solraRaAdminMessage.Category) + Environment.NewLine;
                    MessageText = MessageText + "Category Specified: " + Conversions.ToString(solraRaAdminMessage.CategorySpecified) + Environment.NewLine;
                    MessageText = MessageText + "Message: " + solraRaAdminMessage.Message + Environment.NewLine;
                    this.WriteMessage("SOLRARA MESSAGE", this.AdminResponseTextBox, MessageText);
                }
                else
                {
                    bool isResult = solraRaAdminResponse.GetType() == typeof(AdministrativeService.SOLRARAAdminResult);
                    if (isResult)
                    {
                        AdministrativeService.SOLRARAAdminResult solraRaAdminResult = (AdministrativeService.SOLRARAAdminResult)(object)solraRaAdminResponse;
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.AdminTabLabel
                        });
                        // Policy and Statement are read directly. A result without a policy
                        // throws, and the catch shows the exception text instead.
                        this.WriteMessage("SOLRARA RESULT", this.AdminResponseTextBox, solraRaAdminResult.Policy.Statement);
                    }
                    else
                    {
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.AdminTabLabel
                        });
                        this.WriteMessage("DEFAULT ERROR", this.AdminResponseTextBox, "Unexpected result");
                    }
                }
            }
            catch (Exception ex)
            {
                // Clears the waiting state, writes the exception text to AdminResponseTextBox, and
                // raises ApplicationError on the worker thread.
                ProjectData.SetProjectError(ex);
                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                {
                    false,
                    this.AdminTabLabel
                });
                this.WriteMessage("DEFAULT ERROR", this.AdminResponseTextBox, ex.Message);
                bool hasErrorHandler = this.ApplicationErrorEvent != null;
                if (hasErrorHandler)
                {
                    this.ApplicationErrorEvent("usrSOLRARAWebServices", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.CleanUpSecondaryObjects(solraRaCredentials);
                this.CleanUpSecondaryObjects(solraRaAdminResponse);
            }
        }

        /// <summary>
        /// Shows the logged-in user's details when the response is SOLRARAUserDetail. A message
        /// response shows its category and message instead.
        /// </summary>
        private void SOLRARAGetMyDetails()
        {
            AdministrativeService.SOLRARACredentials solraRaCredentials = new AdministrativeService.SOLRARACredentials();
            AdministrativeService.SOLRARAAdminResponse solraRaAdminResponse = new AdministrativeService.SOLRARAAdminResponse();
            try
            {
                this.SOLRARAAdministrativeService.Url = this.m_AdminServiceURL;
                solraRaCredentials.Username = this.m_Username;
                solraRaCredentials.ORINumber = this.m_AgencyORI;
                solraRaCredentials.Password = this.m_Password;
                this.SOLRARAAdministrativeService.SOLRARACredentialsValue = solraRaCredentials;
                // The details reply is a SOLRARAUserDetail; anything other than that or the
                // message type is reported as unexpected.
                solraRaAdminResponse = this.SOLRARAAdministrativeService.GetMyDetails();
                bool isMessage = solraRaAdminResponse.GetType() == typeof(AdministrativeService.SOLRARAAdminMessage);
                if (isMessage)
                {
                    AdministrativeService.SOLRARAAdminMessage solraRaAdminMessage = (AdministrativeService.SOLRARAAdminMessage)(object)solraRaAdminResponse;
                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                    {
                        false,
                        this.AdminTabLabel
                    });
                    string MessageText = "";
                    MessageText = "Category: " + Conversions.ToString(solraRaAdminMessage.Category) + Environment.NewLine;
                    MessageText = MessageText + "Category Specified: " + Conversions.ToString(solraRaAdminMessage.CategorySpecified) + Environment.NewLine;
                    MessageText = MessageText + "Message: " + solraRaAdminMessage.Message + Environment.NewLine;
                    this.WriteMessage("SOLRARA MESSAGE", this.AdminResponseTextBox, MessageText);
                }
                else
                {
                    bool isUserDetail = solraRaAdminResponse.GetType() == typeof(AdministrativeService.SOLRARAUserDetail);
                    if (isUserDetail)
                    {
                        AdministrativeService.SOLRARAUserDetail solraRaUserDetail = (AdministrativeService.SOLRARAUserDetail)(object)solraRaAdminResponse;
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.AdminTabLabel
                        });
                        string MessageText = "";
                        // Eight labelled lines in a fixed order. String fields print as empty when
                        // null, because concatenation treats null as empty, and LoginTime goes
                        // through Conversions.ToString.
                        MessageText = "Department Number: " + solraRaUserDetail.DepartmentNumber + Environment.NewLine;
                        MessageText = MessageText + "SN: " + solraRaUserDetail.SN + Environment.NewLine;
                        MessageText = MessageText + "Given Name: " + solraRaUserDetail.GivenName + Environment.NewLine;
                        MessageText = MessageText + "UID: " + solraRaUserDetail.UID + Environment.NewLine;
                        MessageText = MessageText + "CN: " + solraRaUserDetail.CN + Environment.NewLine;
                        MessageText = MessageText + "Mail: " + solraRaUserDetail.Mail + Environment.NewLine;
                        MessageText = MessageText + "Login Time: " + Conversions.ToString(solraRaUserDetail.LoginTime) + Environment.NewLine;
                        MessageText = MessageText + "Language: " + solraRaUserDetail.Language + Environment.NewLine;
                        this.WriteMessage("SOLRARA RESULT", this.AdminResponseTextBox, MessageText);
                    }
                    else
                    {
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.AdminTabLabel
                        });
                        this.WriteMessage("DEFAULT ERROR", this.AdminResponseTextBox, "Unexpected result");
                    }
                }
            }
            catch (Exception ex)
            {
                // Same error path as the policy request.
                ProjectData.SetProjectError(ex);
                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                {
                    false,
                    this.AdminTabLabel
                });
                this.WriteMessage("DEFAULT ERROR", this.AdminResponseTextBox, ex.Message);
                bool hasErrorHandler = this.ApplicationErrorEvent != null;
                if (hasErrorHandler)
                {
                    this.ApplicationErrorEvent("usrSOLRARAWebServices", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.CleanUpSecondaryObjects(solraRaCredentials);
                this.CleanUpSecondaryObjects(solraRaAdminResponse);
            }
        }

        /// <summary>
        /// Fetches the provider list. A SOLRARAProviders reply fills AdminResponseListView through
        /// WriteToList. Every other outcome writes text to AdminResponseTextBox, which the
        /// completion handler then shows because l_ProviderListWritten stays false.
        /// </summary>
        private void SOLRARAListProviders()
        {
            AdministrativeService.SOLRARACredentials solraRaCredentials = new AdministrativeService.SOLRARACredentials();
            AdministrativeService.SOLRARAAdminResponse solraRaAdminResponse = new AdministrativeService.SOLRARAAdminResponse();
            try
            {
                this.SOLRARAAdministrativeService.Url = this.m_AdminServiceURL;
                solraRaCredentials.Username = this.m_Username;
                solraRaCredentials.ORINumber = this.m_AgencyORI;
                solraRaCredentials.Password = this.m_Password;
                this.SOLRARAAdministrativeService.SOLRARACredentialsValue = solraRaCredentials;
                // ListProviders returns the message type, SOLRARAProviders, or something else.
                solraRaAdminResponse = this.SOLRARAAdministrativeService.ListProviders();
                bool isMessage = solraRaAdminResponse.GetType() == typeof(AdministrativeService.SOLRARAAdminMessage);
                if (isMessage)
                {
                    AdministrativeService.SOLRARAAdminMessage solraRaAdminMessage = (AdministrativeService.SOLRARAAdminMessage)(object)solraRaAdminResponse;
                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                    {
                        false,
                        this.AdminTabLabel
                    });
                    string MessageText = "";
                    MessageText = "Category: " + Conversions.ToString(solraRaAdminMessage.Category) + Environment.NewLine;
                    MessageText = MessageText + "Category Specified: " + Conversions.ToString(solraRaAdminMessage.CategorySpecified) + Environment.NewLine;
                    MessageText = MessageText + "Message: " + solraRaAdminMessage.Message + Environment.NewLine;
                    this.WriteMessage("SOLRARA MESSAGE", this.AdminResponseTextBox, MessageText);
                }
                else
                {
                    bool isProviderList = solraRaAdminResponse.GetType() == typeof(AdministrativeService.SOLRARAProviders);
                    if (isProviderList)
                    {
                        AdministrativeService.SOLRARAProviders solraRaProviders = (AdministrativeService.SOLRARAProviders)(object)solraRaAdminResponse;
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.AdminTabLabel
                        });
                        // WriteToList runs on the UI thread. An exception thrown there is rethrown
                        // by Invoke on this thread and handled by the catch below.
                        this.Invoke(new usrSOLRARAWebServices.WriteToListDelegate(this.WriteToList), new object[]
                        {
                            this.AdminResponseListView,
                            solraRaProviders
                        });
                    }
                    else
                    {
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.AdminTabLabel
                        });
                        this.WriteMessage("DEFAULT ERROR", this.AdminResponseTextBox, "Unexpected result");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including those rethrown from WriteToList, go to the text box and
                // ApplicationError.
                ProjectData.SetProjectError(ex);
                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                {
                    false,
                    this.AdminTabLabel
                });
                this.WriteMessage("DEFAULT ERROR", this.AdminResponseTextBox, ex.Message);
                bool hasErrorHandler = this.ApplicationErrorEvent != null;
                if (hasErrorHandler)
                {
                    this.ApplicationErrorEvent("usrSOLRARAWebServices", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.CleanUpSecondaryObjects(solraRaCredentials);
                this.CleanUpSecondaryObjects(solraRaAdminResponse);
            }
        }

        private string ConvertFileToBase64String(byte[] FileData)
        {
            return Convert.ToBase64String(FileData);
        }

        /// <summary>
        /// Shows the Upload tab's waiting label and starts the status request for the name in
        /// UploadQueryFilenameTextBox.
        /// </summary>
        private void UploadStatusButton_Click(object sender, EventArgs e)
        {
            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
            {
                true,
                this.UploadTabLabel
            });
            this.SOLRARAUploadStatusBackgroundThread = new BackgroundWorker();
            this.SOLRARAUploadStatusBackgroundThread.WorkerSupportsCancellation = true;
            this.SOLRARAUploadStatusBackgroundThread.WorkerReportsProgress = true;
            // The text is read here on the UI thread; an empty box sends an empty name to
            // GetUploadStatus.
            this.SOLRARAUploadStatusBackgroundThread.RunWorkerAsync(this.UploadQueryFilenameTextBox.Text);
        }

        private void SOLRARAUploadStatusBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Passes the file name from the argument to SOLRARAGetUploadStatus.
            this.SOLRARAGetUploadStatus(Conversions.ToString(e.Argument));
        }

        private void SOLRARAUploadStatusBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isNothing = Information.IsNothing(this.SOLRARAUploadStatusBackgroundThread);
            if (!isNothing)
            {
                this.SOLRARAUploadStatusBackgroundThread = null;
            }
        }

        /// <summary>
        /// Shows the waiting label and starts the validation log request for the name in the same
        /// text box.
        /// </summary>
        private void UploadValidationLogButton_Click(object sender, EventArgs e)
        {
            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
            {
                true,
                this.UploadTabLabel
            });
            this.SOLRARAValidationLogBackgroundThread = new BackgroundWorker();
            this.SOLRARAValidationLogBackgroundThread.WorkerSupportsCancellation = true;
            this.SOLRARAValidationLogBackgroundThread.WorkerReportsProgress = true;
            this.SOLRARAValidationLogBackgroundThread.RunWorkerAsync(this.UploadQueryFilenameTextBox.Text);
        }

        private void SOLRARAValidationLogBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Passes the file name from the argument to SOLRARAGetValidationLog.
            this.SOLRARAGetValidationLog(Conversions.ToString(e.Argument));
        }

        private void SOLRARAValidationLogBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isNothing = Information.IsNothing(this.SOLRARAValidationLogBackgroundThread);
            if (!isNothing)
            {
                this.SOLRARAValidationLogBackgroundThread = null;
            }
        }

        /// <summary>
        /// Starts an upload from the button. It does not set l_UploadFileName or l_UploadFileData,
        /// so SOLRARAFileUpload uses whatever UploadFile last stored in them.
        /// </summary>
        private void UploadFileButton_Click(object sender, EventArgs e)
        {
            this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
            {
                true,
                this.UploadTabLabel
            });
            this.SOLRARAUploadFileBackgroundThread = new BackgroundWorker();
            this.SOLRARAUploadFileBackgroundThread.WorkerSupportsCancellation = true;
            this.SOLRARAUploadFileBackgroundThread.WorkerReportsProgress = true;
            this.SOLRARAUploadFileBackgroundThread.RunWorkerAsync();
        }

        /// <summary>
        /// Asks the upload proxy for the status of one file by name and writes the reply to
        /// UploadResponseTextBox.
        /// </summary>
        private void SOLRARAGetUploadStatus(string FileName)
        {
            UploadService.SOLRARACredentials solraRaCredentials = new UploadService.SOLRARACredentials();
            UploadService.SOLRARAUploadResponse solraRaUploadResponse = new UploadService.SOLRARAUploadResponse();
            try
            {
                this.SOLRARAUploadService.Url = this.m_UploadServiceURL;
                solraRaCredentials.Username = this.m_Username;
                solraRaCredentials.ORINumber = this.m_AgencyORI;
                solraRaCredentials.Password = this.m_Password;
                this.SOLRARAUploadService.SOLRARACredentialsValue = solraRaCredentials;
                // FileName is the text from the box, which SOLRARAFileUpload fills with the bare
                // name it sent.
                solraRaUploadResponse = this.SOLRARAUploadService.GetUploadStatus(FileName);
                bool isMessage = solraRaUploadResponse.GetType() == typeof(UploadService.SOLRARAUploadMessage);
                if (isMessage)
                {
                    UploadService.SOLRARAUploadMessage solraRaUploadMessage = (UploadService.SOLRARAUploadMessage)(object)solraRaUploadResponse;
                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                    {
                        false,
                        this.UploadTabLabel
                    });
                    string MessageText = "";
                    MessageText = "Category: " + Conversions.ToString(solraRaUploadMessage.Category) + Environment.NewLine;
                    MessageText = MessageText + "Category Specified: " + Conversions.ToString(solraRaUploadMessage.CategorySpecified) + Environment.NewLine;
                    MessageText = MessageText + "Message: " + solraRaUploadMessage.Message + Environment.NewLine;
                    this.WriteMessage("SOLRARA MESSAGE", this.UploadResponseTextBox, MessageText);
                }
                else
                {
                    bool isResult = solraRaUploadResponse.GetType() == typeof(UploadService.SOLRARAUploadResult);
                    if (isResult)
                    {
                        UploadService.SOLRARAUploadResult solraRaUploadResult = (UploadService.SOLRARAUploadResult)(object)solraRaUploadResponse;
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.UploadTabLabel
                        });
                        string MessageText = "";
                        // Ten labelled lines from UploadStatus. Counts, status, flags and date go
                        // through Conversions.ToString, and the Message line has no trailing
                        // newline. A null UploadStatus throws at the first line, and the catch
                        // reports it.
                        MessageText = "Filename: " + solraRaUploadResult.UploadStatus.FileName + Environment.NewLine;
                        MessageText = MessageText + "Status: " + Conversions.ToString(solraRaUploadResult.UploadStatus.Status) + Environment.NewLine;
                        MessageText = MessageText + "Error Count: " + Conversions.ToString(solraRaUploadResult.UploadStatus.ErrorCount) + Environment.NewLine;
                        MessageText = MessageText + "Error Count Specified: " + Conversions.ToString(solraRaUploadResult.UploadStatus.ErrorCountSpecified) + Environment.NewLine;
                        MessageText = MessageText + "Warning Count: " + Conversions.ToString(solraRaUploadResult.UploadStatus.WarningCount) + Environment.NewLine;
                        MessageText = MessageText + "Warning Count Specified: " + Conversions.ToString(solraRaUploadResult.UploadStatus.WarningCountSpecified) + Environment.NewLine;
                        MessageText = MessageText + "MD5: " + solraRaUploadResult.UploadStatus.MD5 + Environment.NewLine;
                        MessageText = MessageText + "Upload Date: " + Conversions.ToString(solraRaUploadResult.UploadStatus.UploadDate) + Environment.NewLine;
                        MessageText = MessageText + "Upload Date Specified: " + Conversions.ToString(solraRaUploadResult.UploadStatus.UploadDateSpecified) + Environment.NewLine;
                        MessageText = MessageText + "Message: " + solraRaUploadResult.UploadStatus.Message;
                        this.WriteMessage("SOLRARA RESULT", this.UploadResponseTextBox, MessageText);
                    }
                    else
                    {
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.UploadTabLabel
                        });
                        this.WriteMessage("DEFAULT ERROR", this.UploadResponseTextBox, "Unexpected result");
                    }
                }
            }
            catch (Exception ex)
            {
                // Same error path as the other upload requests: waiting cleared, exception text
                // shown, ApplicationError raised.
                ProjectData.SetProjectError(ex);
                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                {
                    false,
                    this.UploadTabLabel
                });
                this.WriteMessage("DEFAULT ERROR", this.UploadResponseTextBox, ex.Message);
                bool hasErrorHandler = this.ApplicationErrorEvent != null;
                if (hasErrorHandler)
                {
                    this.ApplicationErrorEvent("usrSOLRARAWebServices", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.CleanUpSecondaryObjects(solraRaCredentials);
                this.CleanUpSecondaryObjects(solraRaUploadResponse);
            }
        }

        /// <summary>
        /// Fetches the validation log for a file name and writes it to UploadResponseTextBox.
        /// </summary>
        private void SOLRARAGetValidationLog(string FileName)
        {
            UploadService.SOLRARACredentials solraRaCredentials = new UploadService.SOLRARACredentials();
            UploadService.SOLRARAUploadResponse solraRaUploadResponse = new UploadService.SOLRARAUploadResponse();
            try
            {
                this.SOLRARAUploadService.Url = this.m_UploadServiceURL;
                solraRaCredentials.Username = this.m_Username;
                solraRaCredentials.ORINumber = this.m_AgencyORI;
                solraRaCredentials.Password = this.m_Password;
                this.SOLRARAUploadService.SOLRARACredentialsValue = solraRaCredentials;
                solraRaUploadResponse = this.SOLRARAUploadService.GetValidationLog(FileName);
                bool isMessage = solraRaUploadResponse.GetType() == typeof(UploadService.SOLRARAUploadMessage);
                if (isMessage)
                {
                    UploadService.SOLRARAUploadMessage solraRaUploadMessage = (UploadService.SOLRARAUploadMessage)(object)solraRaUploadResponse;
                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                    {
                        false,
                        this.UploadTabLabel
                    });
                    string MessageText = "";
                    MessageText = "Category: " + Conversions.ToString(solraRaUploadMessage.Category) + Environment.NewLine;
                    MessageText = MessageText + "Category Specified: " + Conversions.ToString(solraRaUploadMessage.CategorySpecified) + Environment.NewLine;
                    MessageText = MessageText + "Message: " + solraRaUploadMessage.Message + Environment.NewLine;
                    this.WriteMessage("SOLRARA MESSAGE", this.UploadResponseTextBox, MessageText);
                }
                else
                {
                    bool isResult = solraRaUploadResponse.GetType() == typeof(UploadService.SOLRARAUploadResult);
                    if (isResult)
                    {
                        UploadService.SOLRARAUploadResult solraRaUploadResult = (UploadService.SOLRARAUploadResult)(object)solraRaUploadResponse;
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.UploadTabLabel
                        });
                        // A missing log array is shown as a zero count rather than as an error.
                        bool noValidationLog = solraRaUploadResult.ValidationLog == null;
                        if (noValidationLog)
                        {
                            this.WriteMessage("SOLRARA RESULT", this.UploadResponseTextBox, "Log count: 0");
                        }
                        else
                        {
                            string MessageText = "";
                            // itemNumber numbers the entries from 1. Two entries give "Log count: 2",
                            // then items 1 and 2, each followed by a blank line.
                            int itemNumber = 1;
                            // The header count comes from the array length. An empty array prints
                            // "Log count: 0" and a blank line with no items after it.
                            MessageText = "Log count: " + Conversions.ToString(solraRaUploadResult.ValidationLog.Length) + Environment.NewLine;
                            MessageText += Environment.NewLine;
                            UploadService.ValidationLogResult[] validationLog = solraRaUploadResult.ValidationLog;
                            for (int i = 0; i < validationLog.Length; i++)
                            {
                                UploadService.ValidationLogResult validationLogResult = validationLog[i];
                                MessageText = MessageText + "Item Number: " + Conversions.ToString(itemNumber) + Environment.NewLine;
                                // Category and ObjectPosition go through Conversions.ToString;
                                // ObjectType and Message are appended as strings.
                                MessageText = MessageText + "Category: " + Conversions.ToString(validationLogResult.Category) + Environment.NewLine;
                                MessageText = MessageText + "Object Position: " + Conversions.ToString(validationLogResult.ObjectPosition) + Environment.NewLine;
                                MessageText = MessageText + "Object Type: " + validationLogResult.ObjectType + Environment.NewLine;
                                MessageText = MessageText + "Message: " + validationLogResult.Message + Environment.NewLine;
                                MessageText += Environment.NewLine;
                                itemNumber++;
                            }
                            this.WriteMessage("SOLRARA RESULT", this.UploadResponseTextBox, MessageText);
                        }
                    }
                    else
                    {
                        this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                        {
                            false,
                            this.UploadTabLabel
                        });
                        this.WriteMessage("DEFAULT ERROR", this.UploadResponseTextBox, "Unexpected result");
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                {
                    false,
                    this.UploadTabLabel
                });
                this.WriteMessage("DEFAULT ERROR", this.UploadResponseTextBox, ex.Message);
                bool hasErrorHandler = this.ApplicationErrorEvent != null;
                if (hasErrorHandler)
                {
                    this.ApplicationErrorEvent("usrSOLRARAWebServices", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.CleanUpSecondaryObjects(solraRaCredentials);
                this.CleanUpSecondaryObjects(solraRaUploadResponse);
            }
        }

        /// <summary>
        /// Deletes a file when the name is non-empty and the file exists. Failures are raised
        /// through ApplicationError instead of propagating to the caller.
        /// </summary>
        private void DoDelete(string FileName)
        {
            try
            {
                // The non-short-circuit & evaluates File.Exists even for an empty name;
                // File.Exists returns false for an empty string, so the result is the same.
                bool fileExists = FileName != "" & File.Exists(FileName);
                if (fileExists)
                {
                    File.Delete(FileName);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                bool hasErrorHandler = this.ApplicationErrorEvent != null;
                if (hasErrorHandler)
                {
                    // Raised on the worker thread, because DoDelete runs inside
                    // SOLRARAFileUpload's finally block.
                    this.ApplicationErrorEvent("ZALVERO_XMLConversion", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Sends the stored contents to the upload proxy under the bare file name, records that
        /// name in the text box and the LastUploadedFile setting, and writes the reply to
        /// UploadResponseTextBox. A message reply raises WebServiceProgress; any other reply, or an
        /// exception, raises ApplicationError. When DeleteFiles is set, the source path is deleted
        /// afterwards whatever the outcome.
        /// </summary>
        private void SOLRARAFileUpload()
        {
            UploadService.SOLRARACredentials solraRaCredentials = new UploadService.SOLRARACredentials();
            UploadService.SOLRARAUploadResponse solraRaUploadResponse = new UploadService.SOLRARAUploadResponse();
            // Keeps the full path before the field is cut down to its last segment, so DoDelete
            // gets the real location.
            string fullFileName = this.l_UploadFileName;
            try
            {
                // Keeps the text after the last backslash. Example: "C:\out\batch.xml" has its
                // last backslash at index 6, so Substring(7) gives "batch.xml"; a name with no
                // backslash gives -1 + 1 = 0 and stays whole.
                this.l_UploadFileName = this.l_UploadFileName.Substring(this.l_UploadFileName.LastIndexOf("\\") + 1);
                this.SOLRARAUploadService.Url = this.m_UploadServiceURL;
                solraRaCredentials.Username = this.m_Username;
                solraRaCredentials.ORINumber = this.m_AgencyORI;
                solraRaCredentials.Password = this.m_Password;
                this.SOLRARAUploadService.SOLRARACredentialsValue = solraRaCredentials;
                // Encodes the text contents as UTF-8 bytes for FileUpload.
                byte[] fileData = Encoding.UTF8.GetBytes(this.l_UploadFileData);
                // Writes the bare name into the file name box through Invoke, so the status and
                // log buttons query this upload next.
                this.WriteMessage("TEXT BOX", this.UploadQueryFilenameTextBox, this.l_UploadFileName);
                // The setting is saved before the call, so it holds this name even when the upload
                // fails.
                QuabeTix.My.MySettingsProperty.Settings.LastUploadedFile = this.l_UploadFileName;
                QuabeTix.My.MySettingsProperty.Settings.Save();
                // The reply is only told apart as the message type or not.
                solraRaUploadResponse = this.SOLRARAUploadService.FileUpload(fileData, this.l_UploadFileName);
                bool isMessage = solraRaUploadResponse.GetType() == typeof(UploadService.SOLRARAUploadMessage);
                if (isMessage)
                {
                    UploadService.SOLRARAUploadMessage solraRaUploadMessage = (UploadService.SOLRARAUploadMessage)(object)solraRaUploadResponse;
                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                    {
                        false,
                        this.UploadTabLabel
                    });
                    string MessageText = "";
                    MessageText = "Category: " + Conversions.ToString(solraRaUploadMessage.Category) + Environment.NewLine;
                    MessageText = MessageText + "Category Specified: " + Conversions.ToString(solraRaUploadMessage.CategorySpecified) + Environment.NewLine;
                    MessageText = MessageText + "Message: " + solraRaUploadMessage.Message + Environment.NewLine;
                    this.WriteMessage("SOLRARA MESSAGE", this.UploadResponseTextBox, MessageText);
                    // The progress event fires with its fixed text for a message reply, on this
                    // worker thread.
                    bool hasProgressHandler = this.WebServiceProgressEvent != null;
                    if (hasProgressHandler)
                    {
                        this.WebServiceProgressEvent("Web Service Upload succesful");
                    }
                }
                else
                {
                    // Any reply that is not the message type shows Unexpected result and raises
                    // ApplicationError with a fixed failure text.
                    this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                    {
                        false,
                        this.UploadTabLabel
                    });
                    this.WriteMessage("DEFAULT ERROR", this.UploadResponseTextBox, "Unexpected result");
                    bool hasErrorHandler = this.ApplicationErrorEvent != null;
                    if (hasErrorHandler)
                    {
                        this.ApplicationErrorEvent("usrSOLRARAWebServices", "Web Service Upload failed");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions land here, including a null name failing at Substring or null data
                // failing at GetBytes. The waiting state is cleared, the exception text is shown,
                // and ApplicationError is raised.
                ProjectData.SetProjectError(ex);
                this.Invoke(new usrSOLRARAWebServices.DoWaitingForResultsDelegate(this.DoWaitingForResults), new object[]
                {
                    false,
                    this.UploadTabLabel
                });
                this.WriteMessage("DEFAULT ERROR", this.UploadResponseTextBox, ex.Message);
                bool hasErrorHandler = this.ApplicationErrorEvent != null;
                if (hasErrorHandler)
                {
                    this.ApplicationErrorEvent("usrSOLRARAWebServices", ex.Message);
                }
                ProjectData.ClearProjectError();
            }
            finally
            {
                // Runs after a message, an unexpected reply or an exception alike, and deletes the
                // original full path, not the stripped name.
                bool deleteFiles = this.m_DeleteFiles;
                if (deleteFiles)
                {
                    this.DoDelete(fullFileName);
                }
                this.CleanUpSecondaryObjects(solraRaCredentials);
                this.CleanUpSecondaryObjects(solraRaUploadResponse);
            }
        }

        /// <summary>
        /// Replaces the list view's rows with one row per provider and marks the list as written.
        /// It runs on the UI thread through Invoke from SOLRARAListProviders.
        /// </summary>
        private void WriteToList(ListView ListView, AdministrativeService.SOLRARAProviders List)
        {
            // Clears old rows so a repeated request does not append duplicates.
            bool hasItems = ListView.Items.Count > 0;
            if (hasItems)
            {
                ListView.Items.Clear();
            }
            // A null ProviderList throws at Length. Invoke passes that back to
            // SOLRARAListProviders, whose catch writes it to the text box.
            AdministrativeService.Provider[] providerList = List.ProviderList;
            for (int i = 0; i < providerList.Length; i++)
            {
                AdministrativeService.Provider provider = providerList[i];
                // The agency name fills the first column; the three sub-items below follow the
                // column order set in the constructor.
                ListViewItem listViewItem = new ListViewItem
                {
                    Text = provider.AgencyName
                };
                // LastUploaded, the activity count and the error count are turned into text with
                // Conversions.ToString before display.
                listViewItem.SubItems.Add(Conversions.ToString(provider.LastUploaded));
                listViewItem.SubItems.Add(Conversions.ToString(provider.ActivitiesProcessedInLastUpload));
                listViewItem.SubItems.Add(Conversions.ToString(provider.ErrorsInLastUpload));
                ListView.Items.Add(listViewItem);
            }
            // Set only after every row is added, so an exception part way through leaves it false
            // and the completion handler shows the text box.
            this.l_ProviderListWritten = true;
        }

        /// <summary>
        /// Sets the text only when the control's exact type is TextBox; labels, other controls and
        /// TextBox subclasses are left unchanged.
        /// </summary>
        private void WriteGeneralMessage(string MessageText, Control objControl)
        {
            bool isTextBox = objControl.GetType() == typeof(TextBox);
            if (isTextBox)
            {
                objControl.Text = MessageText;
            }
        }

        /// <summary>
        /// Same body as WriteGeneralMessage; WriteMessage routes message and result replies here.
        /// </summary>
        private void WriteSOLRARAMessage(string MessageText, Control objControl)
        {
            bool isTextBox = objControl.GetType() == typeof(TextBox);
            if (isTextBox)
            {
                objControl.Text = MessageText;
            }
        }

        /// <summary>
        /// Same body again; WriteMessage routes DEFAULT ERROR here.
        /// </summary>
        private void WriteErrorAsText(string MessageText, Control objControl)
        {
            bool isTextBox = objControl.GetType() == typeof(TextBox);
            if (isTextBox)
            {
                objControl.Text = MessageText;
            }
        }

        /// <summary>
        /// Writes a result into a control from any thread; every branch goes through Invoke.
        /// MessageType is matched in upper case but shown as passed. "SOLRARA RESULT" with "x"
        /// writes "SOLRARA RESULT : ", two newlines, then "x". "TEXT BOX" writes the message alone,
        /// and a type not listed writes nothing.
        /// </summary>
        private void WriteMessage(string MessageType, Control objControl, string Message)
        {
            // Matching is case-insensitive through the upper-case copy, so "Solrara Result" takes
            // the result branch, while the original casing goes into the prefix.
            string upperMessageType = Strings.UCase(MessageType);
            if ((upperMessageType == "SOLRARA MESSAGE") || (upperMessageType == "SOLRARA RESULT"))
            {
                // Builds the prefixed text. Example: MessageType "SOLRARA MESSAGE" and Message
                // "Ok" give "SOLRARA MESSAGE : ", a newline, an empty line, then "Ok".
                object[] invokeArgs = new object[]
                {
                    MessageType + " : " + Environment.NewLine + Environment.NewLine + Message,
                    objControl
                };
                // Invoke blocks this worker until the text box has been updated on the UI thread.
                this.Invoke(new usrSOLRARAWebServices.WriteSOLRARAMessageDelegate(this.WriteSOLRARAMessage), invokeArgs);
            }
            else if (upperMessageType == "DEFAULT ERROR")
            {
                object[] invokeArgs = new object[]
                {
                    MessageType + " : " + Environment.NewLine + Environment.NewLine + Message,
                    objControl
                };
                // Errors use the same prefix and their own writer delegate.
                this.Invoke(new usrSOLRARAWebServices.WriteErrorAsTextDelegate(this.WriteErrorAsText), invokeArgs);
            }
            else if (upperMessageType == "USER MESSAGE")
            {
                object[] invokeArgs = new object[]
                {
                    MessageType + " : " + Environment.NewLine + Environment.NewLine + Message,
                    objControl
                };
                // USER MESSAGE uses the general writer with the same prefix.
                this.Invoke(new usrSOLRARAWebServices.WriteGeneralMessageDelegate(this.WriteGeneralMessage), invokeArgs);
            }
            else if (upperMessageType == "TEXT BOX")
            {
                // TEXT BOX passes the message alone; SOLRARAFileUpload uses it to put the bare
                // file name into UploadQueryFilenameTextBox.
                object[] invokeArgs = new object[]
                {
                    Message,
                    objControl
                };
                this.Invoke(new usrSOLRARAWebServices.WriteGeneralMessageDelegate(this.WriteGeneralMessage), invokeArgs);
            }
        }
    }
}
