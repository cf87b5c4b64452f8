/*
 * Replays a recorded GPS log into the GIS parser as if it were live data: the start button opens
 * the chosen file, then a 200 ms timer feeds one line per tick to the manager given through
 * SetUPGPSRef, which must be set before starting. The stop button or the end of the file ends the
 * replay, and the select button only changes which file the next start opens.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Timers;

using QuaveVik.Zalvero.AVL.Client.Managers;

namespace QuaveVik.Zalvero.AVL.Client.Forms
{
    public partial class DemoGPS : Form
    {
        /// <summary>
        /// Default replay file beside the executable, replaced by the file chosen in the dialog.
        /// </summary>
        private string _fileName = Application.StartupPath + "\\AlderaGPSDemo.log";
        private System.Timers.Timer _gisDataTimer = new System.Timers.Timer(200);        // time interval in milliseconds between sending GPS data messages

        /// <summary>
        /// Static, so one reader is shared by every instance of this form.
        /// </summary>
        private static StreamReader _logReader;
        private GISParserManager _gisParserManager;

        public DemoGPS()
        {
            InitializeComponent();

            _gisDataTimer.Elapsed += new ElapsedEventHandler(OnTimerTick);
        }

        public void SetUPGPSRef(GISParserManager refGisParserManager)
        {
            _gisParserManager = refGisParserManager;
        }

        private void OnTimerTick(Object source, ElapsedEventArgs e)
        {
            // The timer is paused while a line is handled so ticks do not overlap; with the 200 ms
            // interval, each line is sent about 200 ms after the previous one finished.
            _gisDataTimer.Enabled = false;
            string fileLine = _logReader.ReadLine();
            // ReadLine strips the line ending, so it is added back to give the parser a complete
            // line.
            _gisParserManager.SubmitTestData(fileLine + "\r\n");
            if (_logReader.EndOfStream)
            {
                MessageBox.Show("End of file has been reached");
                _logReader.Close();
            }
            else
                _gisDataTimer.Enabled = true;
        }

        private void btnStartFile_Click(object sender, EventArgs e)
        {
            if (_fileName != "")
            {
                try
                {
                    // Any failure to open, not only a missing file, lands in the catch below and
                    // leaves the timer off.
                    _logReader = File.OpenText(_fileName);
                }
                catch
                {
                    MessageBox.Show("Unable to find file " + _fileName + ".  Please select another file.");
                    return;
                }
                _gisDataTimer.Enabled = true;
                
                btnStartFile.Enabled = false;
                btnStopFile.Enabled = true;
            }
            else
            {
                MessageBox.Show("No demo file found. Please select one first.");
            }
        }

        private void btnStopFile_Click(object sender, EventArgs e)
        {
            if (_logReader != null)
                _logReader.Close();
            btnStartFile.Enabled = true;
            btnStopFile.Enabled = false;
            _gisDataTimer.Enabled = false;
        }


        private void btnOpenTestFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.InitialDirectory = Application.StartupPath;
            openFile.Filter = "log files (*.log)|*.log|All files (*.*)|*.*";
            openFile.FilterIndex = 1;
            openFile.RestoreDirectory = true;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog keeps the previous file name.
                _fileName = openFile.FileName;
            }
            if (_fileName != "")
                btnStartFile.Enabled = true;
        }



    }
}
