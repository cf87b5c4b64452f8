/*
 * Writes trace messages either to a log file through the shared TraceWriter or as coloured rows in
 * a ListView. WriteToLogFile opens a new TraceWriter for every message, tagged with the product
 * name, the version and "RMS", and disposes it straight after. WriteToList picks a colour from the
 * event type, prefixes the type name and scrolls the new row into view.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.Util.Log;

namespace QuaveVik.Zalvero.InformIQ.Historical.Utility
{
    public class ZalveroTraceWriter
    {
        /// <summary>
        /// Enum.GetName returns the member name; for example, TraceEventType.Warning becomes
        /// "Warning".
        /// </summary>
        private static string ConvertTraceEventTypeToString(TraceEventType traceType)
        {
            return Enum.GetName(typeof(TraceEventType), traceType);
        }

        public void WriteToLogFile(TraceEventType messageType, string messageText, string logFilePath, string logFileName)
        {
            using (TraceWriter traceWriter = new TraceWriter(Application.ProductName, Application.ProductVersion, "RMS", logFilePath, logFileName))
            {
                traceWriter.WriteToLogFile(messageType, messageText);
            }
        }

        public void WriteToList(System.Windows.Forms.ListView listView, TraceEventType messageType, string messageText)
        {
            string newLineType = string.Empty;
            System.Drawing.Color itemColor = System.Drawing.Color.Black;

            // Types not listed here, such as Suspend and Resume, keep the black default.
            switch (messageType)
            {
                case TraceEventType.Critical :
                    {
                        itemColor = System.Drawing.Color.Crimson;
                        break;
                    }
                case TraceEventType.Information :
                    {
                        itemColor = System.Drawing.Color.Black;
                        break;
                    }
                case TraceEventType.Warning :
                    {
                        itemColor = System.Drawing.Color.Goldenrod;
                        break;
                    }
                case TraceEventType.Error :
                    {
                        itemColor = System.Drawing.Color.Red;
                        break;
                    }
                case TraceEventType.Transfer :
                    {
                        itemColor = System.Drawing.Color.Green;
                        break;
                    }
                case TraceEventType.Start :
                    {
                        itemColor = System.Drawing.Color.DarkGreen;
                        break;
                    }
                case TraceEventType.Stop :
                    {
                        itemColor = System.Drawing.Color.DarkRed;
                        break;
                    }
                case TraceEventType.Verbose :
                    {
                        itemColor = System.Drawing.Color.Blue;
                        break;
                    }
            }

            // Verbose lines show only the message. Every other type gets a prefix followed by two
            // spaces, such as "Error:  ".
            if (messageType != TraceEventType.Verbose)
                newLineType =  ConvertTraceEventTypeToString(messageType) + @":  ";

            // The first column holds the current local time in the current culture's format, and
            // the text goes in the second column. The ListView must be used from the thread that
            // created it.
            ListViewItem lineItem = new ListViewItem(DateTime.Now.ToString());
            lineItem.SubItems.Add(newLineType + messageText);
            lineItem.ForeColor = itemColor;
            listView.Items.Add(lineItem);
            // Scrolls so the row just added at the end of the list is visible.
            listView.Items[listView.Items.Count - 1].EnsureVisible();
            lineItem = null;
        }
    }
}
