// Pieces that 019 uses under its own names and other parts hold: the activity-log pane, the file watcher and
// the trace writer of 091 (TraCS Data Share, the same program shape; their files are compiled here, see the
// csproj), and 018's column sorter for the providers list.
global using usrActivityMessages = TraCS_Data_Share.usrActivityMessages;
global using ZALVEROFileWatcher = TraCS_Data_Share.ZALVEROFileWatcher;
global using ListviewSorter = Helpers.ListViewColumnSorter;

using System.Diagnostics;
using System.IO;

namespace QuabeTix.ZALVEROTraceWriter
{
    /// <summary>
    /// 091's trace writer; frmContainer logs with the type and text only, into ZalveroSys.log beside the program.
    /// </summary>
    public class ZALVERO_TraceWriter : TraCS_Data_Share.ZALVEROTraceWriter.ZALVERO_TraceWriter
    {
        public void WriteToLogFile(TraceEventType messageType, string messageText)
        {
            WriteToLogFile(messageType, messageText, System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar, "ZalveroSys.log");
        }
    }
}
