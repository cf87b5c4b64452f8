/*
 * Optional file logging for the export, switched on by a marker file named IQMPS.Debug.on in the
 * config disk folder whose text names the folder to write into. CheckForDebugging reads that
 * marker and, when the named folder exists, sets _saveExportFiles and _exportFolder.
 * WriteToDebugFile does nothing until then. Payload messages (XML, JSON) replace one file per
 * submission and day, while other message types append timestamped lines to one file per type and
 * day. Problems are reported to the Windows event log and to SendNotification subscribers instead
 * of being thrown.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Export.IQMps.Plugin
{
    public class IQMpsDebugger
    {
        /// <summary>
        /// Raised with an error type and message text when the marker file can't be read, names a
        /// missing folder, or a log write fails.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        /// <summary>
        /// Gates every write in WriteToDebugFile. It is set by CheckForDebugging only when the
        /// named folder exists, or directly through this property.
        /// </summary>
        public bool SaveExportfiles
        {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
        }
        private QuasaLin _quasaLin;
        private bool _saveExportFiles;
        /// <summary>
        /// Concatenated directly in front of log file names, so a value without a trailing
        /// backslash merges into the file name. CheckForDebugging adds the backslash; the
        /// ExportFolder setter does not.
        /// </summary>
        private string _exportFolder = string.Empty;

        public string ExportFolder
        {
            get { return _exportFolder; }
            set { _exportFolder = value; }
        }

        public IQMpsDebugger(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
        }

        private bool _disposed;
        /// <summary>
        /// Only sets the disposed flag; the class holds no open stream or handle between calls.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Absence of the marker changes nothing, so logging turned on earlier stays on. The whole
        /// marker text, trimmed, is the folder path: "  D:\Logs \r\n" becomes "D:\Logs" and then
        /// "D:\Logs\".
        /// </summary>
        public void CheckForDebugging()
        {
            try
            {
                string debugFileName = Path.Combine(_quasaLin.Disk(QuaveVik.Zalvero.Common.Enumerations.Disk.Config), "IQMPS.Debug.on");

                if (File.Exists(debugFileName))
                {
                    string exportFolder = string.Empty;

                    try
                    {
                        //get folder named in debug file
                        exportFolder = File.ReadAllText(debugFileName);
                        exportFolder = exportFolder.Trim();

                        if (Directory.Exists(exportFolder))
                        {
                            _saveExportFiles = true;

                            // Without this, "D:\Logs" + "DEBUG_LOG_x.txt" would write
                            // "D:\LogsDEBUG_LOG_x.txt" in D:\.
                            if (!exportFolder.EndsWith(@"\"))
                            {
                                exportFolder = exportFolder + @"\";
                            }

                            _exportFolder = exportFolder;
                        }
                        else
                        {
                            // A missing folder leaves the logging state as it was and reports
                            // under event source "IQMPS PlugIn" as well as to subscribers.
                            EventLog ev = new EventLog();
                            ev.Source = "IQMPS PlugIn";
                            ev.WriteEntry("IQMPS Debug file contains non-existant folder-" + exportFolder);
                            ev.Dispose();
                            SendNotification(NotificationEventType.Error, "IQMPS Debug file contains non-existant folder-" + exportFolder, NotificationCaseType.System, "", "");
                        }

                    }
                    catch (Exception ex)
                    {
                        EventLog ev = new EventLog();
                        ev.Source = "IQMPS PlugIn";
                        ev.WriteEntry("Error reading debug file-" + ex.ToString());
                        ev.Dispose();
                        SendNotification(NotificationEventType.Error, "Error reading debug file-" + ex.ToString(), NotificationCaseType.System, "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the read, such as resolving the config path, reach only the
                // event log; no notification is raised here.
                EventLog ev = new EventLog();
                ev.Source = "IQMPS PlugIn";
                ev.WriteEntry("Error looking for debug file-" + ex.ToString());
                ev.Dispose();
            }
        }

        /// <summary>
        /// The file name is chosen by the Value attribute text of messageType, not the enum member
        /// name, plus today's yyyyMMdd. For example, a JSON message with submissionID "42" goes to
        /// JSON_LOG_&lt;yyyyMMdd&gt;_42.json, and with the default empty ID to
        /// JSON_LOG_&lt;yyyyMMdd&gt;_.json.
        /// </summary>
        public void WriteToDebugFile(string messageText, IQMpsMessageType messageType, string submissionID = "")
        {
            if (_saveExportFiles)
            {
                string debugFileName = string.Empty;
                string messageTypeDebug = EnumExtensions.GetAttribute<IQMpsMessageType>(PerformEnumerationAttributeField.Value, messageType);

                switch (messageTypeDebug)
                {
                    case "XML": debugFileName = "XML_LOG_" + DateTime.Now.ToString("yyyyMMdd") + "_" + submissionID + ".xml"; break;
                    case "JSON": debugFileName = "JSON_LOG_" + DateTime.Now.ToString("yyyyMMdd") + "_" + submissionID + ".json"; break;
                    case "INFO": debugFileName = "EXPORT_INFO_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"; break;
                    case "ERROR": debugFileName = "EXPORT_ERROR_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"; break;
                    case "SUCCESS": debugFileName = "EXPORT_SUCCESS_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"; break;
                    // Any attribute text not matched above lands in the daily DEBUG_LOG file.
                    default: debugFileName = "DEBUG_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"; break;
                }

                try
                {
                    // Payload types replace the whole file, so a repeated submission ID on the
                    // same day keeps only the latest payload.
                    if (messageTypeDebug == "XML" || messageTypeDebug == "JSON")
                    {
                        using (QuaveVik.Zalvero.Common.FileHelper fh = new FileHelper())
                        {
                            fh.OverwriteFile(_exportFolder + debugFileName, messageText);
                        }
                    }
                    else
                    {
                        // Other types append one UTF-8 line per call, prefixed with the current
                        // time, to a file shared by the whole day.
                        using (StreamWriter outputFile = new StreamWriter(_exportFolder + debugFileName, true, Encoding.UTF8))
                        {
                            outputFile.WriteLine(DateTime.Now.ToString("yyyyMMdd hh:mm:ss:ffffff") + " - " + messageText);
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    // Write failures go to subscribers rather than being thrown to the caller.
                    SendNotification(NotificationEventType.Error, "Error Writing Debug File- " + ex.ToString(), NotificationCaseType.System, "", "");
                }

            }
        }
    }
}
