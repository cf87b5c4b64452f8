/*
 * Feeds test data into the AVL client in two ways. Typed values or a status pick are posted
 * straight onto the event board as location, status or call events, while a chosen log file is
 * replayed line by line into the GIS parser manager by a 200 ms timer. The owner must call
 * SetUpEventBoard before any posting button is used and SetUPGPSRef before playback starts,
 * because both fields are null until then.
 */
namespace QuaveVik.Zalvero.AVL.Client.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.AVL.Client.BoardEvents;
    using QuaveVik.Zalvero.AVL.Client.Managers;
    using QuaveVik.Zalvero.AVL.Tools.DTO;
    using QuaveVik.Zalvero.EventTools.EventBoard;
    
    public class TestGPS : System.Windows.Forms.Form, IEventBoardSubscriber
    {
        private QuaveVik.Zalvero.AVL.Client.Managers.GISParserManager _gisParserManager;
        private QuaveVik.Zalvero.EventTools.EventBoard.EventBoard _eventBoard;
        /// <summary>
        /// Replay timer: each tick sends one line, and the timer re-arms itself only while lines
        /// remain.
        /// </summary>
        private System.Timers.Timer _gisDataTimer;
        /// <summary>
        /// Static, so one log reader is shared by every TestGPS instance. It is opened by the start
        /// button and closed at end of file or by the stop button.
        /// </summary>
        private static System.IO.StreamReader _logReader;
        /// <summary>
        /// Empty until a file is picked; the start button refuses to run while it is still empty.
        /// </summary>
        private string _fileName = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtLatitude;
        private System.Windows.Forms.TextBox txtLongitude;
        private System.Windows.Forms.TextBox txtSpeed;
        private System.Windows.Forms.TextBox txtHeading;
        private System.Windows.Forms.Button btnSendTestData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnStatus;
        private System.Windows.Forms.Button btnCall;
        private System.Windows.Forms.TextBox txtCallNumber;
        private System.Windows.Forms.TextBox txtCallReasonDesc;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.Button btnOpenTestFile;
        private System.Windows.Forms.Button btnStartFile;
        private System.Windows.Forms.Button btnStopFile;

        public TestGPS()
        {
            InitializeComponent();
            fillcboList();

            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, every
            // 200 ms while enabled.
            _gisDataTimer = new System.Timers.Timer(200);
            _gisDataTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerTick);
        }

        public void SetUPGPSRef(GISParserManager refGisParserManager)
        {
            _gisParserManager = refGisParserManager;
        }

        private void OnTimerTick(object source, System.Timers.ElapsedEventArgs e)
        {
            // Disabling the timer first stops a second tick from starting while this one is still
            // reading and submitting, so lines go out one at a time in file order.
            _gisDataTimer.Enabled = false;
            string readData = _logReader.ReadLine();
            // ReadLine strips the line ending, so CRLF is appended before the text reaches the
            // parser; an empty line is sent as just CRLF.
            _gisParserManager.SubmitTestData(readData + "\r\n");
            // The end check comes after submitting, so the last line is still sent. At end of file
            // the reader is closed and the timer is left off.
            if (_logReader.EndOfStream)
            {
                System.Windows.Forms.MessageBox.Show("End of file has been reached");
                _logReader.Close();
                return;
            }
            else
            {
                // Enabling the timer restarts its interval, so the next line follows 200 ms after
                // this tick finished.
                _gisDataTimer.Enabled = true;
            }
        }

        public void SetUpEventBoard(QuaveVik.Zalvero.EventTools.EventBoard.EventBoard refEventBoard)
        {
            _eventBoard = refEventBoard;
            // Adds this form to the board's subscribers through the IEventBoardSubscriber
            // interface it implements.
            _eventBoard.AddSubscriber(this);
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // can ignore this
        }

        private void onCallStatusUpdated(object sender, QuaveVik.Zalvero.AVL.Client.BoardEvents.CallStatusUpdateEventArgs e)
        {
            // do nothing here - ignore it.
            return;
        }

        /// <summary>
        /// Values are parsed with the current culture; empty or non-numeric text is reported and
        /// nothing is sent. HDOP is fixed at "4" and the timestamp is local time.
        /// </summary>
        private void btnSendTestData_Click(object sender, System.EventArgs e)
        {
            // Create the testing AVLData object
            double latitude, longitude, heading, speed;
            if (!double.TryParse(txtLatitude.Text, out latitude) || !double.TryParse(txtLongitude.Text, out longitude)
                || !double.TryParse(txtHeading.Text, out heading) || !double.TryParse(txtSpeed.Text, out speed))
            {
                MessageBox.Show("Enter numeric values for latitude, longitude, speed and heading");
                return;
            }
            QuaveVik.Zalvero.AVL.Tools.DTO.AVLData avlData = new QuaveVik.Zalvero.AVL.Tools.DTO.AVLData();
            avlData.decimalLatitude = latitude;
            avlData.decimalLongitude = longitude;
            avlData.heading = heading;
            avlData.headingSpecified = true;
            avlData.speed = speed;
            avlData.speedSpecified = true;
            avlData.sampleDateTime = DateTime.Now;
            avlData.timeStampSpecified = true;
            avlData.HDOP = "4";

            _eventBoard.PostEvent(this, new UnitLocationUpdateEventArgs(avlData));
        }

        private void fillcboList()
        {
            // Each entry is a two-letter code, then " - ", then a label; btnStatus_Click relies on
            // this layout by keeping only the first two characters.
            cboStatus.Items.Add("AV - Available");
            cboStatus.Items.Add("DI - Dispatched");
            cboStatus.Items.Add("EN - EnRoute");
            cboStatus.Items.Add("AR - Arrived");
            cboStatus.Items.Add("CL - Cleared");
            cboStatus.Items.Add("AH - At Hospital");
            cboStatus.Items.Add("CH - Clear Hospital");
            cboStatus.Items.Add("IQ - InQuarters");
            cboStatus.Items.Add("IS - InService");
            cboStatus.Items.Add("OS - Out of Service");
            cboStatus.Items.Add("UA - Unavailable");
            cboStatus.Items.Add("SH - State Hit");
            cboStatus.Items.Add("PA - Panic Alarm");
            cboStatus.Items.Add("AL - Alarm");
            cboStatus.Items.Add("AD - Admin");
            cboStatus.Items.Add("SP - Special");
            cboStatus.Items.Add("OR - Other");
            cboStatus.Items.Add("TE - Tenp");
        }

        private void btnStatus_Click(object sender, System.EventArgs e)
        {
            // With nothing chosen, SelectedItem is null and the ToString call below would fail, so
            // the user is asked to pick first.
            if (cboStatus.SelectedItem == null)
            {
                MessageBox.Show("Pick a status first");
                return;
            }
            // Keeps only the code: "AH - At Hospital" gives "AH".
            string status = cboStatus.SelectedItem.ToString().Substring(0, 2);
            string unitId = "";
            _eventBoard.PostEvent(this, new UnitStatusUpdateEventArgs(unitId, status));
        }

        private void btnCall_Click(object sender, System.EventArgs e)
        {
            // Call number and reason come from their own text boxes; latitude and longitude reuse
            // the GPS text boxes as raw, unparsed text.
            string callNumber = txtCallNumber.Text;
            string callReasonDesc = txtCallReasonDesc.Text;
            // Status, street address, priority, city and state are fixed literals, so every test
            // call shares them.
            string callStatus = "Dispatched";
            string callLongitude = txtLongitude.Text;
            string callLatitude = txtLatitude.Text;
            string streetAddr = "12 Main Street";
            string callPriority = "1";
            string callCity = "Sampletown";
            string callState = "MA";
            _eventBoard.PostEvent(this, new NewCallDisplayEventArgs(callNumber, callStatus, callReasonDesc, callLatitude, callLongitude,
                streetAddr, callPriority, callCity, callState));
        }

        private void btnOpenTestFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            // Browsing starts at the C drive root and shows .log files first; the second filter
            // allows any file.
            of.InitialDirectory = "c:\\";
            of.Filter = "log files (*.log)|*.log|All files (*.*)|*.*";
            of.FilterIndex = 1;
            of.RestoreDirectory = true;

            if (of.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog leaves _fileName unchanged, so a file picked earlier stays
                // selected and Start remains enabled.
                _fileName = of.FileName;
            }
            if (_fileName != "")
            {
                btnStartFile.Enabled = true;
            }
        }

        private void btnStartFile_Click(object sender, EventArgs e)
        {
            if (_fileName != "")
            {
                // Enables the timer and opens the picked file as the shared reader, then swaps the
                // buttons so that Stop is the active one during replay.
                _gisDataTimer.Enabled = true;
                _logReader = File.OpenText(_fileName);
                btnStartFile.Enabled = false;
                btnStopFile.Enabled = true;
            }
            else
            {
                MessageBox.Show("Pick a file to process first");
            }
        }

        private void btnStopFile_Click(object sender, EventArgs e)
        {
            // The null check covers Stop being pressed before any file was opened; closing a
            // StreamReader that is already closed has no effect.
            if (_logReader != null)
            {
                _logReader.Close();
            }
            btnStartFile.Enabled = true;
            btnStopFile.Enabled = false;
            // After a stop, the next Start opens a new reader, so the replay begins again from the
            // file's first line.
            _gisDataTimer.Enabled = false;
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestGPS));
            txtLatitude = new System.Windows.Forms.TextBox();
            txtLongitude = new System.Windows.Forms.TextBox();
            txtSpeed = new System.Windows.Forms.TextBox();
            txtHeading = new System.Windows.Forms.TextBox();
            btnSendTestData = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            btnStatus = new System.Windows.Forms.Button();
            btnCall = new System.Windows.Forms.Button();
            txtCallNumber = new System.Windows.Forms.TextBox();
            txtCallReasonDesc = new System.Windows.Forms.TextBox();
            cboStatus = new System.Windows.Forms.ComboBox();
            btnOpenTestFile = new System.Windows.Forms.Button();
            btnStartFile = new System.Windows.Forms.Button();
            btnStopFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtLatitude
            // 
            txtLatitude.Location = new System.Drawing.Point(81, 65);
            txtLatitude.Name = "txtLatitude";
            txtLatitude.Size = new System.Drawing.Size(121, 20);
            txtLatitude.TabIndex = 0;
            // 
            // txtLongitude
            // 
            txtLongitude.Location = new System.Drawing.Point(81, 109);
            txtLongitude.Name = "txtLongitude";
            txtLongitude.Size = new System.Drawing.Size(121, 20);
            txtLongitude.TabIndex = 1;
            // 
            // txtSpeed
            // 
            txtSpeed.Location = new System.Drawing.Point(81, 150);
            txtSpeed.Name = "txtSpeed";
            txtSpeed.Size = new System.Drawing.Size(100, 20);
            txtSpeed.TabIndex = 2;
            // 
            // txtHeading
            // 
            txtHeading.Location = new System.Drawing.Point(81, 189);
            txtHeading.Name = "txtHeading";
            txtHeading.Size = new System.Drawing.Size(100, 20);
            txtHeading.TabIndex = 3;
            // 
            // btnSendTestData
            // 
            btnSendTestData.Location = new System.Drawing.Point(90, 215);
            btnSendTestData.Name = "btnSendTestData";
            btnSendTestData.Size = new System.Drawing.Size(91, 32);
            btnSendTestData.TabIndex = 4;
            btnSendTestData.Text = "Send Test Data";
            btnSendTestData.UseVisualStyleBackColor = true;
            btnSendTestData.Click += new System.EventHandler(this.btnSendTestData_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(27, 68);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(48, 13);
            label1.TabIndex = 5;
            label1.Text = "Latitude:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(18, 112);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(57, 13);
            label2.TabIndex = 6;
            label2.Text = "Longitude:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(27, 157);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 13);
            label3.TabIndex = 7;
            label3.Text = "Speed:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(18, 192);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(50, 13);
            label4.TabIndex = 8;
            label4.Text = "Heading:";
            // 
            // btnStatus
            // 
            btnStatus.Location = new System.Drawing.Point(290, 88);
            btnStatus.Name = "btnStatus";
            btnStatus.Size = new System.Drawing.Size(75, 23);
            btnStatus.TabIndex = 10;
            btnStatus.Text = "Status Update";
            btnStatus.UseVisualStyleBackColor = true;
            btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnCall
            // 
            btnCall.Location = new System.Drawing.Point(290, 205);
            btnCall.Name = "btnCall";
            btnCall.Size = new System.Drawing.Size(75, 23);
            btnCall.TabIndex = 11;
            btnCall.Text = "Call";
            btnCall.UseVisualStyleBackColor = true;
            btnCall.Visible = false;
            btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // txtCallNumber
            // 
            txtCallNumber.Location = new System.Drawing.Point(290, 137);
            txtCallNumber.Name = "txtCallNumber";
            txtCallNumber.Size = new System.Drawing.Size(100, 20);
            txtCallNumber.TabIndex = 12;
            txtCallNumber.Visible = false;
            // 
            // txtCallReasonDesc
            // 
            txtCallReasonDesc.Location = new System.Drawing.Point(290, 163);
            txtCallReasonDesc.Name = "txtCallReasonDesc";
            txtCallReasonDesc.Size = new System.Drawing.Size(100, 20);
            txtCallReasonDesc.TabIndex = 13;
            txtCallReasonDesc.Visible = false;
            // 
            // cboStatus
            // 
            cboStatus.FormattingEnabled = true;
            cboStatus.Location = new System.Drawing.Point(290, 49);
            cboStatus.Name = "cboStatus";
            cboStatus.Size = new System.Drawing.Size(121, 21);
            cboStatus.TabIndex = 14;
            // 
            // btnOpenTestFile
            // 
            btnOpenTestFile.Location = new System.Drawing.Point(91, 270);
            btnOpenTestFile.Name = "btnOpenTestFile";
            btnOpenTestFile.Size = new System.Drawing.Size(89, 30);
            btnOpenTestFile.TabIndex = 15;
            btnOpenTestFile.Text = "Open Test File";
            btnOpenTestFile.UseVisualStyleBackColor = true;
            btnOpenTestFile.Click += new System.EventHandler(this.btnOpenTestFile_Click);
            // 
            // btnStartFile
            // 
            btnStartFile.Location = new System.Drawing.Point(251, 270);
            btnStartFile.Name = "btnStartFile";
            btnStartFile.Size = new System.Drawing.Size(125, 30);
            btnStartFile.TabIndex = 16;
            btnStartFile.Text = "Start Reading File";
            btnStartFile.UseVisualStyleBackColor = true;
            btnStartFile.Click += new System.EventHandler(this.btnStartFile_Click);
            // 
            // btnStopFile
            // 
            btnStopFile.Location = new System.Drawing.Point(251, 316);
            btnStopFile.Name = "btnStopFile";
            btnStopFile.Size = new System.Drawing.Size(125, 28);
            btnStopFile.TabIndex = 17;
            btnStopFile.Text = "Stop Reading File";
            btnStopFile.UseVisualStyleBackColor = true;
            btnStopFile.Click += new System.EventHandler(this.btnStopFile_Click);
            // 
            // TestGPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 356);
            this.Controls.Add(btnStopFile);
            this.Controls.Add(btnStartFile);
            this.Controls.Add(btnOpenTestFile);
            this.Controls.Add(cboStatus);
            this.Controls.Add(txtCallReasonDesc);
            this.Controls.Add(txtCallNumber);
            this.Controls.Add(btnCall);
            this.Controls.Add(btnStatus);
            this.Controls.Add(label4);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(btnSendTestData);
            this.Controls.Add(txtHeading);
            this.Controls.Add(txtSpeed);
            this.Controls.Add(txtLongitude);
            this.Controls.Add(txtLatitude);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TestGPS";
            this.Text = "TestGPS";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
