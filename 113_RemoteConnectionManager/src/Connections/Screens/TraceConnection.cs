using System;
using System.IO;
using System.Windows.Forms;

using RemoteConnectionManager.Connections.EventArgs;
using RemoteConnectionManager.Connections.Manager;
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.WeakEvents;
using RemoteConnectionManager.WeakEvents.Interfaces;

namespace RemoteConnectionManager.Connections.Screens
{
    /// <summary>
    /// The trace screen: the loaded connection groups above a running list of the trace lines
    /// (DisplayDataEventArgs) that the connections post on the event board. With autoTrace each
    /// line also goes to RCMTrace.log in the log folder (PathManager.LogPath).
    /// </summary>
    public class TraceConnection : Panel, IEventBoardSubscriber
    {
        private delegate void AppendTextDelegate(string text);

        private bool _autoTrace;
        private ListBox connectionList;
        private RichTextBox traceDisplay;

        public TraceConnection(bool autoTrace, EventBoard eventBoard)
        {
            _autoTrace = autoTrace;

            connectionList = new ListBox();
            connectionList.Dock = DockStyle.Top;
            connectionList.Height = 80;
            traceDisplay = new RichTextBox();
            traceDisplay.Dock = DockStyle.Fill;
            traceDisplay.ReadOnly = true;
            Controls.Add(traceDisplay);
            Controls.Add(connectionList);

            eventBoard.AddSubscriber(this);
        }

        public void SetupConnectionList()
        {
            connectionList.Items.Clear();
            if (ConnectionManager.connectionGroups == null)
                return;
            foreach (string connectionID in ConnectionManager.connectionGroups.Keys)
                connectionList.Items.Add(connectionID);
        }

        public void WriteToLogPublic(string text)
        {
            try
            {
                string logPath = new PathManager().LogPath;
                Directory.CreateDirectory(logPath);
                File.AppendAllText(Path.Combine(logPath, "RCMTrace.log"), text + Environment.NewLine);
            }
            catch (Exception)
            {
                // Tracing never stops a connection.
            }
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            DisplayDataEventArgs displayData = e as DisplayDataEventArgs;
            if (displayData == null)
                return;

            string text = string.Format("{0} {1} {2} [{3}/{4}] {5}", displayData.TimeStamp, displayData.ConnectionID,
                displayData.DeviceID, displayData.TraceOption, displayData.TraceLevel, displayData.Msg);
            if (_autoTrace)
                WriteToLogPublic(text);
            if (IsHandleCreated)
                BeginInvoke(new AppendTextDelegate(AppendText), text);
        }

        private void AppendText(string text)
        {
            traceDisplay.AppendText(text + "\n");
        }
    }
}
