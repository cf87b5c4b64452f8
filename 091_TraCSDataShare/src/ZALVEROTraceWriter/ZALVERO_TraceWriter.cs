/*
 * Records trace messages in two ways: as fixed-width lines appended to a text log, and as colored
 * rows added to a Windows Forms ListView. WriteToLogFile maps the TraceEventType to a three-letter
 * code and builds the line from padded columns. WriteToList colors a row by type and labels the
 * message using ConvertTraceEventTypeToString. The two write methods are independent, and the only
 * state kept is the last ListView item and subitem created.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace TraCS_Data_Share.ZALVEROTraceWriter
{
    public class ZALVERO_TraceWriter
    {

        /// <summary>
        /// Overwritten on each WriteToList call, so they hold only the most recently added row and
        /// its subitem.
        /// </summary>
        private ListViewItem m_lvwItem;
        private ListViewItem.ListViewSubItem m_lvwSubItem;

        public ZALVERO_TraceWriter() { }

        /// <summary>
        /// Walks every defined TraceEventType value and returns the name of the one equal to
        /// TraceType, e.g. Warning gives "Warning". A value that matches no defined member yields
        /// an empty string.
        /// </summary>
        private string ConvertTraceEventTypeToString(TraceEventType TraceType)
        {
            string functionReturnValue = string.Empty;
            Array objEnumVals = null;
            objEnumVals = Enum.GetValues(typeof(TraceEventType));
            int i = 0;
            for (i = 0; i <= objEnumVals.Length - 1; i++)
            {
                if (TraceType.Equals(objEnumVals.GetValue(i)))
                {
                    functionReturnValue = objEnumVals.GetValue(i).ToString();
                    return functionReturnValue;
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Builds one line per call and appends it to logFilePath + logFileName. The two are joined
        /// with no separator, so logFilePath must end with one, e.g. C:\Logs\ and trace.log.
        /// </summary>
        public void WriteToLogFile(TraceEventType messageType, string messageText, string logFilePath, string logFileName)
		{
			string delimiter = "  ";
			string messageTypeString = "";
			string extractType = "RMS";
			string messageDate = DateTime.Now.ToString("MM/dd/yy");
			// HHmm gives a 24-hour time with no colon, e.g. 2:05 PM becomes 1405.
			string messageTime = DateTime.Now.ToString("HHmm");
			// The blank fillers keep the column positions fixed at 50, 8, 3 and 10 spaces, and
			// each column is followed by the two-space delimiter.
			string blankInternalFilter = new string(' ', 50);
			string blankExternalFilter = new string(' ', 8);
			string blankLeadZeroCount = new string(' ', 3);
			string blankProviderColumn = new string(' ', 10);
			// PadRight only lengthens: a message shorter than 150 characters is filled to 150. A
			// longer one is written whole and pushes the later columns to the right.
			string messageTextLine = messageText.PadRight(150);
			string programName = System.Windows.Forms.Application.ProductName.PadRight(20);
			string programVersion = System.Windows.Forms.Application.ProductVersion.PadRight(10);
			string logFileLine = "";
			// Critical, Warning and Error map to RUN, while Information, Transfer, Start and Stop
			// map to MSG. Types with no case, such as Verbose, leave the code empty, so the line
			// starts with the delimiter.
			switch (messageType)
			{

				case TraceEventType.Critical:
					messageTypeString = "RUN";
					break;
				case TraceEventType.Information:
					messageTypeString = "MSG";
					break;
				case TraceEventType.Warning:
					messageTypeString = "RUN";
					break;
				case TraceEventType.Error:
					messageTypeString = "RUN";
					break;
				case TraceEventType.Transfer:
					messageTypeString = "MSG";
					break;
				case TraceEventType.Start:
					messageTypeString = "MSG";
					break;
				case TraceEventType.Stop:
					messageTypeString = "MSG";
					break;
			}
			logFileLine = messageTypeString + delimiter +
				extractType + delimiter +
				messageDate + delimiter +
				messageTime + delimiter +
				blankInternalFilter + delimiter +
				blankExternalFilter + delimiter +
				blankLeadZeroCount + delimiter +
				blankProviderColumn + delimiter +
				messageTextLine + delimiter +
				programName + delimiter +
				programVersion;
			//WRITE THE MESSAGE TO THE LOG FILE
			System.IO.StreamWriter logFileWriter = default(System.IO.StreamWriter);
			try
			{
				// Opens in append mode with UTF-8 and creates the file if it is absent. Any
				// failure in opening or writing is rethrown to the caller.
				logFileWriter = new System.IO.StreamWriter(logFilePath + logFileName, true, System.Text.Encoding.UTF8);
				logFileWriter.WriteLine(logFileLine);
				logFileWriter.Close();
			}
			catch (Exception ex)
			{
				throw;
			}

		}

        /// <summary>
        /// Adds one row whose first column is the current local date and time. The second column is
        /// the type name, then " = ", then the text, e.g. "Error = Upload failed", and the row
        /// color follows the type. ListView is a Windows Forms control, so this must be called from
        /// the thread that created it.
        /// </summary>
        public void WriteToList(System.Windows.Forms.ListView ListView, TraceEventType MessageType, string MessageText)
        {
            string _MessageText = "";

            //Set up parameters for item that will be displayed in Listview.
            m_lvwItem = new System.Windows.Forms.ListViewItem();
            switch (MessageType)
            {
                case TraceEventType.Critical:
                    m_lvwItem.ForeColor = System.Drawing.Color.Crimson;
                    break;
                case TraceEventType.Information:
                    m_lvwItem.ForeColor = System.Drawing.Color.Black;
                    break;
                case TraceEventType.Warning:
                    m_lvwItem.ForeColor = System.Drawing.Color.Goldenrod;
                    break;
                case TraceEventType.Error:
                    m_lvwItem.ForeColor = System.Drawing.Color.Red;
                    break;
                case TraceEventType.Transfer:
                    m_lvwItem.ForeColor = System.Drawing.Color.Green;
                    break;
                case TraceEventType.Start:
                    m_lvwItem.ForeColor = System.Drawing.Color.DarkGreen;
                    break;
                case TraceEventType.Stop:
                    m_lvwItem.ForeColor = System.Drawing.Color.DarkRed;
                    break;
            }

            m_lvwItem.Text = Conversions.ToString(DateAndTime.Now);
            m_lvwSubItem = new System.Windows.Forms.ListViewItem.ListViewSubItem();
            _MessageText = ConvertTraceEventTypeToString(MessageType);
            m_lvwSubItem.Text = (_MessageText + " = " + MessageText);


            // The item is added before its subitem, and EnsureVisible on the last item then
            // scrolls so the new row is shown.
            ListView.Items.Add(m_lvwItem);
            m_lvwItem.SubItems.Add(m_lvwSubItem);
            ListView.Items[ListView.Items.Count - 1].EnsureVisible();

            // This clears only the method's own parameter; the caller's ListView is not affected.
            if ((ListView) != null)
            {
                ListView = null;
            }
        }
    }
}
