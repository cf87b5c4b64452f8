/*
 * Writes trace messages either as fixed-width lines appended to a text log file or as colored rows
 * in a WinForms ListView. Both methods turn a System.Diagnostics.TraceEventType into something to
 * show: a three-letter category for the file, and a color plus a type label for the list. The
 * class keeps no state between calls, so its methods can be called in any order.
 */
using System;
using System.Text;
using System.IO;
using QuaveVik.Zalvero.Common;
using System.Windows.Forms;
using System.Drawing;

namespace Coplink_Interface.Utility
{
    public class ZalveroTraceWriter
    {
                #region ConvertTraceEventTypeToString

        /// <summary>
        /// Method converts the trace event type (control or debug) to a string representation
        /// </summary>
        private static string ConvertTraceEventTypeToString(System.Diagnostics.TraceEventType traceType)
        {
            // Returns the enum member's name, e.g. "Warning", which WriteToList uses as the row's
            // label prefix.
            return Enum.GetName(typeof(System.Diagnostics.TraceEventType), traceType);
        }

        /// <summary>
        /// Method to write to text file
        /// </summary>
        public void WriteToLogFile(System.Diagnostics.TraceEventType messageType,
                            string messageText, string logFilePath, string logFileName)
        {
            // A null or empty message writes nothing and never opens the file.
            if (string.IsNullOrEmpty(messageText))
                return;

            // Two spaces go between every pair of fields in the record.
            string title = new string(' ', 2);
            string majorCatCode = string.Empty;
            string source = "RMS";
            // The date is written as MM/dd/yy and the time as 24-hour HHmm with no separator, so
            // 14:05 becomes "1405".
            string messageDate = DateTime.Now.ToString("MM/dd/yy");
            string messageTime = DateTime.Now.ToString("HHmm");
            // Blank fields 50, 8, 3 and 10 characters wide keep the later columns at fixed
            // positions.
            string padding5 = new string(' ', 50);
            string padding = new string(' ', 8);
            string padding3 = new string(' ', 3);
            string padding4 = new string(' ', 10);
            // PadRight only pads and never cuts, so a message longer than 150 characters stays
            // whole and pushes the product name and version to the right.
            string padding6 = messageText.PadRight(150);
            string padding7 = Application.ProductName.PadRight(20);
            string padding8 = Application.ProductVersion.PadRight(10);
            string compoundMessage = string.Empty;


            // Critical, Warning and Error map to "RUN", and the other listed types map to "MSG".
            // Any type not listed, such as Suspend or Resume, leaves the category empty.
            switch (messageType)
            {
                case System.Diagnostics.TraceEventType.Critical:
                    majorCatCode = "RUN";
                    break;
                case System.Diagnostics.TraceEventType.Warning:
                    majorCatCode = "RUN";
                    break;

                case System.Diagnostics.TraceEventType.Error:
                    majorCatCode = "RUN";
                    break;
                case System.Diagnostics.TraceEventType.Transfer:
                    majorCatCode = "MSG";
                    break;
                case System.Diagnostics.TraceEventType.Start:
                    majorCatCode = "MSG";
                    break;
                case System.Diagnostics.TraceEventType.Stop:
                    majorCatCode = "MSG";
                    break;
                case System.Diagnostics.TraceEventType.Information:
                    majorCatCode = "MSG";
                    break;
                case System.Diagnostics.TraceEventType.Verbose:
                    majorCatCode = "MSG";
                    break;
            }

            // The line holds the category, "RMS", the date, the time, the four blank fields, the
            // 150-wide message, the 20-wide product name and the 10-wide version, each separated
            // by two spaces.
            compoundMessage = majorCatCode + title + source + title + messageDate + title + messageTime + title +
                 padding5 + title + padding + title + padding3 + title + padding4 + title + padding6 + title +
                 padding7 + title + padding8;

            // The path is joined by plain string concatenation, so logFilePath must end with a
            // separator. The true argument appends in UTF-8, and the using block closes the file
            // after each line.
            using (StreamWriter outfile = new StreamWriter(logFilePath + logFileName, 
                        true, System.Text.Encoding.UTF8))
            {
                outfile.WriteLine(compoundMessage);
            }
        }


        /// <summary>
        /// Method to write to a list view on in-process status messages 
        /// </summary>
        public void WriteToList(System.Windows.Forms.ListView listView, System.Diagnostics.TraceEventType messageType, string messageText)
        {
            string messageTypeText = string.Empty;
            // Black is used for any type that no case below sets.
            Color messageColor = Color.Black;

            switch (messageType)
            {
                case System.Diagnostics.TraceEventType.Critical:
                    messageColor = Color.Crimson;
                    break;
                case System.Diagnostics.TraceEventType.Information:
                    messageColor = Color.Black;
                    break;
                case System.Diagnostics.TraceEventType.Warning:
                    messageColor = Color.Goldenrod;
                    break;

                case System.Diagnostics.TraceEventType.Error:
                    messageColor = Color.Red;
                    break;
                case System.Diagnostics.TraceEventType.Transfer:
                    messageColor = Color.Green;
                    break;
                case System.Diagnostics.TraceEventType.Start:
                    messageColor = Color.DarkGreen;
                    break;
                case System.Diagnostics.TraceEventType.Stop:
                    messageColor = Color.DarkRed;
                    break;
                case System.Diagnostics.TraceEventType.Verbose:
                    messageColor = Color.Blue;
                    break;

            }


            // Verbose rows have no type prefix; other types do, e.g. an Error "Failed" shows as
            // "Error:  Failed".
            if (messageType != System.Diagnostics.TraceEventType.Verbose)
            {
                messageTypeText = ConvertTraceEventTypeToString(messageType) + ":  ";
            }

            //create message list view item for the message.
            ListViewItem item = new ListViewItem(DateTime.Now.ToString());
            // The first column shows the local time when the row was added, and this second column
            // holds the labeled message.
            item.SubItems.Add(messageTypeText + messageText);
            item.ForeColor = messageColor;

            listView.Items.Add(item);
            // Scrolls the list so the new row is visible.
            listView.Items[listView.Items.Count - 1].EnsureVisible();

            item = null;

        }
        #endregion

    }
}
