using System;
using System.Net;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;

namespace QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses
{
    /// <summary>
    /// Log file helper class for logging ZALVERO Mail app's activity
    /// </summary>
    public static class LogFileHelper
    {
        /// <summary>
        /// Read only by WriteToNewLog. When false, that method writes only calls marked Always.
        /// </summary>
        private static bool _performExtraLogging = false;
        /// <summary>
        /// temporary log file for the Mail app
        /// </summary>
        private static FileInfo logFile = new FileInfo(Path.Combine(Application.StartupPath, "IMsgMailtmp.log"));
        
        /// <summary>
        /// Error log file for the Mail app
        /// </summary>
        private static FileInfo errorFile = new FileInfo(Path.Combine(Application.StartupPath, "IMsgMail_Error.log"));

        /// <summary>
        /// Trace log file for the Mail app
        /// </summary>
        private static FileInfo traceFile = new FileInfo(Path.Combine(Application.StartupPath, "IMsgMailTrc.log"));

        // New log file to store all logging information
        private static FileInfo newLogFile = new FileInfo(Path.Combine(Application.StartupPath, "NewMailTrc.log"));

        /// <summary>
        /// Types of Log data types for writing to the log file.
        /// </summary>
        public enum writeLogDataType
        {
            /// <summary>
            /// Descriptions head each writeLog entry. Elsewhere members are tested by value: any
            /// type that is not a SEND counts as receive, and any type that is not a
            /// ZALVERO_INTERFACE member counts as 3270. A new member therefore lands in those
            /// branches.
            /// </summary>
            [Description("Receive (3270 Stream)")]
            TN3270_RECEIVE = 0,
            [Description("Send (3270 Stream)")]
            TN3270_SEND = 1,
            [Description("Receive (ZALVERO Interface Stream)")]
            ZALVERO_INTERFACE_RECEIVE = 2,
            [Description("Send (ZALVERO Interface Stream)")]
            ZALVERO_INTERFACE_SEND = 3,
        }

        /// <summary>
        /// Indicates if ZALVERO Interface message headers should be logged
        /// </summary>
        private static bool m_Logging_ZALVEROInterface_MsgHeaders = false;
        /// <summary>
        /// Indicates if ZALVERO Interface plain text should be logged.
        /// </summary>
        private static bool m_Logging_ZALVEROInterface_PlainText = false;
        /// <summary>
        /// Indicates if ZALVERO Interface raw data should be logged.
        /// </summary>
        private static bool m_Logging_ZALVEROInterface_RawData = false;
        /// <summary>
        /// Indicates if ZALVERO Interface Heartbeat should be logged.
        /// </summary>
        private static bool m_Logging_ZALVEROInterface_HeartBeat = false;

        /// <summary>
        /// Indicates if State Server message headers should be logged
        /// </summary>
        private static bool m_Logging_StateServer_MsgHeader = false;
        /// <summary>
        /// Indicates if State Server plain text should be logged.
        /// </summary>
        private static bool m_Logging_StateServer_PlainText = false;
        /// <summary>
        /// Indicates if State Server message parsing should be logged.
        /// </summary>
        private static bool m_Logging_StateServer_MsgParsing = false;
        /// <summary>
        /// Indicates if State Server raw data should be logged.
        /// </summary>
        private static bool m_Logging_StateServer_RawData = false;
        /// <summary>
        /// Indicates if State Server Heartbeat should be logged.
        /// </summary>
        private static bool m_Logging_StateServer_HeartBeat = false;

        /// <summary>
        /// Indicates that extra logging should be performed.
        /// </summary>
        public static bool PerformExtraLogging
        { get { return _performExtraLogging; } set { _performExtraLogging = value; } }


        /// <summary>
        /// Indicates if ZALVERO Interface message headers should be logged
        /// </summary>
        public static bool Logging_ZALVEROInterface_MsgHeaders
        { get { return m_Logging_ZALVEROInterface_MsgHeaders; } set { m_Logging_ZALVEROInterface_MsgHeaders = value; } }
        /// <summary>
        /// Indicates if ZALVERO Interface plain text should be logged.
        /// </summary>
        public static bool Logging_ZALVEROInterface_PlainText
        { get { return m_Logging_ZALVEROInterface_PlainText; } set { m_Logging_ZALVEROInterface_PlainText = value; } }
        /// <summary>
        /// Indicates if ZALVERO Interface raw data should be logged.
        /// </summary>
        public static bool Logging_ZALVEROInterface_RawData
        { get { return m_Logging_ZALVEROInterface_RawData; } set { m_Logging_ZALVEROInterface_RawData = value; } }
        /// <summary>
        /// Indicates if ZALVERO Interface Heartbeat should be logged.
        /// </summary>
        public static bool Logging_ZALVEROInterface_HeartBeat
        { get{ return m_Logging_ZALVEROInterface_HeartBeat;} set{ m_Logging_ZALVEROInterface_HeartBeat = value;} }

        /// <summary>
        /// Indicates if State Server message headers should be logged
        /// </summary>
        public static bool Logging_StateServer_MsgHeader
        { get { return m_Logging_StateServer_MsgHeader; } set { m_Logging_StateServer_MsgHeader = value; } }
        /// <summary>
        /// Indicates if State Server plain text should be logged.
        /// </summary>
        public static bool Logging_StateServer_PlainText
        { get { return m_Logging_StateServer_PlainText; } set { m_Logging_StateServer_PlainText = value; } }
        /// <summary>
        /// Indicates if State Server message parsing should be logged.
        /// </summary>
        public static bool Logging_StateServer_MsgParsing
        { get { return m_Logging_StateServer_MsgParsing; } set { m_Logging_StateServer_MsgParsing = value; } }
        /// <summary>
        /// Indicates if State Server raw data should be logged.
        /// </summary>
        public static bool Logging_StateServer_RawData
        { get { return m_Logging_StateServer_RawData; } set { m_Logging_StateServer_RawData = value; } }
        /// <summary>
        /// Indicates if State Server Heartbeat should be logged.
        /// </summary>
        public static bool Logging_StateServer_HeartBeat
        { get { return m_Logging_StateServer_HeartBeat; } set { m_Logging_StateServer_HeartBeat = value; } }

        #region LockObjects

        // uses for temp log file
        private static ReaderWriterLock logFileLock = new ReaderWriterLock();

        // used for error log file
        private static ReaderWriterLock errorFilelock = new ReaderWriterLock();

        // used for trace log file
        private static ReaderWriterLock traceFileLock = new ReaderWriterLock();

        // used for TCPConnection log
        private static ReaderWriterLock tcpConnectionFileLock = new ReaderWriterLock();

        //used NewLog file()
        private static ReaderWriterLock myNewLogFilelock = new ReaderWriterLock();
        #endregion

        #region Methods
        
            #region Logging
                /// <summary>
                /// Writes to the temporary log
                /// </summary>
                /// <param name="dataBuffer">Data to log</param>
                /// <param name="bufferLength">Data length</param>
                /// <param name="msgCounter">Message number</param>
                public static void writeLog(byte[] dataBuffer, int bufferLength, int msgCounter, writeLogDataType logDataType, int clientNumber)
                {
                    // Any failure, including the one-second lock timeout, is swallowed, and the
                    // entry is lost without notice. bufferLength bounds both loops, so it must not
                    // exceed dataBuffer.Length, or the index throws and the entry is lost.
                    try
                    {
                        // Lock the file access
                        logFileLock.AcquireWriterLock(1000);

                        // Counts entries on the current output line. Each section resets it before
                        // its loop.
                        Int32 intStrLength = 0;

                        // construct send direction string
                        string tranDir;
                        if (logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND || logDataType == writeLogDataType.TN3270_SEND)
                        {
                            tranDir = "(Send) ";
                        }
                        else
                        {
                            tranDir = "(Recv) ";
                        }

                        // construct string for client type
                        string clientType;
                        if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
                        {
                            clientType = "ZALVERO Interface";
                        }
                        else
                        {
                            clientType = "3270 Client";
                        }

                        // Format the message header for the log
                        System.Text.StringBuilder sbMsgHeader = new System.Text.StringBuilder();
                        sbMsgHeader.AppendLine();
                        sbMsgHeader.AppendLine("====================================================================");
                        // Counter uses the culture's group separators, e.g. 1234567 prints as
                        // 1,234,567. The date is local time.
                        sbMsgHeader.AppendFormat("{0}    Counter: {1:#,###,##0}      Data Length (bytes): {2:#,##0}", EnumHelpers.GetEnumItemDescription(logDataType), msgCounter, bufferLength);
                        sbMsgHeader.AppendLine();
                        sbMsgHeader.AppendFormat("             Date: {0:MM/dd/yyyy HH:mm:ss}", System.DateTime.Now);
                        sbMsgHeader.AppendLine();
                        // A clientNumber of 0 leaves out the Connection line.
                        if (clientNumber != 0)
                        {
                            sbMsgHeader.AppendFormat("             Connection: {0} Number {1:###0}  ", clientType, clientNumber);
                            sbMsgHeader.AppendLine();
                        }
                        sbMsgHeader.AppendLine();

                        // Create a string builder to hold the Raw Data
                        intStrLength = 0;
                        // Built when either family's raw flag is set. Each family appends it below
                        // only under its own flag.
                        StringBuilder sbRawData = new StringBuilder();

                        // if necessary, format ZALVERO_INTERFACE raw data for the log
                        if (m_Logging_ZALVEROInterface_RawData || m_Logging_StateServer_RawData)
                        {
                            sbRawData.AppendLine("------");
                            sbRawData.AppendLine();
                            sbRawData.AppendFormat("       {0}", tranDir);

                            // loop through the raw data
                            for (int i = 0; i < bufferLength; i++)
                            {
                                // check for max line length
                                if (intStrLength > 19)
                                {
                                    // Reached once 20 entries are on the line, so raw bytes print
                                    // 20 per line; 45 bytes give lines of 20, 20 and 5.
                                    sbRawData.AppendLine();
                                    sbRawData.AppendFormat("       {0}", tranDir);
                                    intStrLength = 0;
                                }
                                // Prefix and hex digits are lowercased, so byte 0xAB prints as
                                // "0xab: ".
                                sbRawData.Append(string.Format("0x{0:X2}: ", dataBuffer[i]).ToLower());
                                intStrLength++;
                            }

                            sbRawData.AppendLine();
                            sbRawData.AppendLine();
                        }

                        // Create a string builder to hold the Printable data
                        System.Text.StringBuilder sbPrintableData = new StringBuilder();
                        System.Text.StringBuilder sbSMSMSG = new StringBuilder();

                        // format the printable section for the log
                        intStrLength = 0;
                        // Printable text is built on every call, because the heartbeat check below
                        // reads it even when PlainText logging is off.
                        sbPrintableData.AppendLine("------");
                        sbPrintableData.AppendLine();
                        sbPrintableData.AppendFormat("       {0}", tranDir);

                        // loop through the raw data to construct printable data
                        for (int i = 0; i < bufferLength; i++)
                        {
                            // check for max line length
                            if (intStrLength > 80)
                            {
                                // The wrap test lets 81 entries fit on a line. For 3270 types this
                                // loop appends no bytes; only the counter and the line prefixes
                                // advance.
                                sbPrintableData.AppendLine();
                                sbPrintableData.AppendFormat("       {0}", tranDir);
                                intStrLength = 0;
                            }

                            // if this is an ZALVERO_INTERFACE message, convert it to displayable text
                            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
                            {
                                // see if the character should be replace with a displayable value
                                if (dataBuffer[i] >= 32 && dataBuffer[i] <= 126)
                                {
                                    // Bytes 32 to 126 are printable ASCII and are copied as
                                    // characters.
                                    sbPrintableData.Append((char)dataBuffer[i]);
                                    sbSMSMSG.Append((char)dataBuffer[i]);
                                }
                                else
                                {
                                    // check for the first character ending LF and CR
                                    if (dataBuffer[i] == 0x0D && i + 1 < bufferLength && dataBuffer[i + 1] == 0x0A)
                                    {
                                        // skip the LF in the next position
                                        i++;
                                        // A CR LF pair prints as one marker. i was advanced so the
                                        // LF is not reported as unprintable. The bound check keeps
                                        // a trailing CR from reading past bufferLength.
                                        sbPrintableData.Append("<CR><LF>");
                                        // Any value over 80 forces a fresh prefixed line before
                                        // the next byte.
                                        intStrLength = 90;
                                    }
                                        // ignore final STX and ETX
                                    else if (dataBuffer[0] == 0x02 && dataBuffer[bufferLength - 1] == 0x03 && (i == 0 || i == bufferLength - 1))
                                    {
                                    }
                                    else
                                    {
                                        // Reached for every other byte outside 32 to 126. A
                                        // leading 0x02 and a trailing 0x03 are dropped silently
                                        // only when the buffer has both. Alone, either one is
                                        // reported here in the form "***** Unprintable Character:
                                        // 0x1b".
                                        sbPrintableData.AppendLine();
                                        sbPrintableData.AppendLine();
                                        sbPrintableData.AppendLine("***** Unprintable Character: " + string.Format("0x{0:X2}", dataBuffer[i]).ToLower());
                                        sbPrintableData.AppendLine();
                                        intStrLength = 90;
                                    }
                                }
                            }
                            // Advances for every byte, including skipped framing bytes and all
                            // 3270 bytes.
                            intStrLength++;
                        }
                        sbPrintableData.AppendLine();
                        sbPrintableData.AppendLine();


                        // put all the data into a single string builder
                        System.Text.StringBuilder sbData = new System.Text.StringBuilder();

                        // if necessary, append the header and various data types to the string builder.
                        if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
                        {
                            // log the message header, if necessary
                            if (m_Logging_ZALVEROInterface_MsgHeaders || m_Logging_ZALVEROInterface_PlainText || m_Logging_ZALVEROInterface_RawData)
                            {
                                // The header is written if any interface flag other than HeartBeat
                                // is set.
                                sbData.Append(sbMsgHeader.ToString());
                            }

                            // log the printable text, if necessary
                            if (m_Logging_ZALVEROInterface_PlainText)
                            {
                                sbData.Append(sbPrintableData.ToString());
                            }

                            // log the raw data, if necessary
                            if (m_Logging_ZALVEROInterface_RawData)
                            {
                                sbData.Append(sbRawData.ToString());
                            }
                            // check for skipping heartbeat
                            if (m_Logging_ZALVEROInterface_HeartBeat == false && sbPrintableData.ToString().Contains("Heartbeat"))
                            {
                                // With heartbeat logging off, any message whose printable text
                                // contains "Heartbeat" (case-sensitive) is dropped whole, header
                                // included.
                                sbData = new StringBuilder("");
                            }
                        }
                        else  // this is a 3270 message
                        {
                            // log the message header, if necessary
                            if (m_Logging_StateServer_MsgHeader || m_Logging_StateServer_MsgParsing || m_Logging_StateServer_PlainText || m_Logging_StateServer_RawData)
                            {
                                // MsgParsing only enables the header here; it adds no section of
                                // its own.
                                sbData.Append(sbMsgHeader.ToString());
                            }

                            // log the printable text, if necessary
                            if (m_Logging_StateServer_PlainText)
                            {
                                sbData.Append(sbPrintableData.ToString());
                            }

                            // log the raw data, if necessary
                            if (m_Logging_StateServer_RawData)
                            {
                                sbData.Append(sbRawData.ToString());
                            }
                        }

                        // Write it out
                        if (sbData.Length > 0)
                        {
                            // write the data to the log file
                            using (StreamWriter sw = logFile.AppendText())
                            {
                                // An empty builder means no flag selected this entry, and the file
                                // is not opened. AppendText creates the file when it is missing.
                                sw.WriteLine(sbData.ToString());
                                sw.Close();
                            }
                        }
                        logFileLock.ReleaseWriterLock();
                    }
                    catch
                    {
                        // A lock timeout leaves no lock held. The guard keeps the catch from
                        // releasing an unheld lock, which would throw.
                        if (logFileLock.IsWriterLockHeld)
                        {
                            // Make sure we unlock the file
                            logFileLock.ReleaseWriterLock();
                        }
                    }
                }
            #endregion //

            #region Log Errors

            /// <summary>
                    /// Write to error log.
                    /// </summary>
                    /// <param name="logData">The full error data (not written)</param>
                    /// <param name="strType">The error type</param>
                    /// <param name="strSource">The source of the error</param>
                    /// <param name="intErrorCode">The error code generated</param>
                    /// <param name="strErrorDesc">Description of the error</param>
            public static void writeToErrorLog(string logData, string strType, string strSource, int intErrorCode, string strErrorDesc)
            {
                // Writes one fixed-width row per error; logData is never written. A null string
                // argument throws inside the try, and the row is lost like any other failure,
                // including the one-second lock timeout.
                try
                {
                    // Lock the file access
                    errorFilelock.AcquireWriterLock(1000);

                    System.Text.StringBuilder sbErrLog = new System.Text.StringBuilder();
                    System.Text.StringBuilder sbErrLogExtra = new System.Text.StringBuilder();

                    // Columns are type 40, source 50, machine name 15, error code 7 and
                    // description 150, each followed by three spaces. An over-long value is cut in
                    // the row and repeated in full on an indented line after it, so a 45-character
                    // type keeps 40 characters in the row.
                    if (strType.Length > 40)
                    {
                        sbErrLog.AppendFormat("{0,-40}   ", strType.Substring(0, 40));
                        sbErrLogExtra.AppendFormat("          {0,-20} - {1}\r\n", "Error Type", strType);
                    }
                    else
                    {
                        sbErrLog.AppendFormat("{0,-40}   ", strType);
                    }
                    // The 24 characters here, spaces included, match the width of the date and
                    // time titles.
                    sbErrLog.AppendFormat("{0:MM/dd/yyyy   HH:mm:ss}   ", System.DateTime.Now);

                    if (strSource.Length > 50)
                    {
                        sbErrLog.AppendFormat("{0,-50}   ", strSource.Substring(0, 50));
                        sbErrLogExtra.AppendFormat("          {0,-20} - {1}\r\n", "Error Source", strSource);
                    }
                    else
                    {
                        sbErrLog.AppendFormat("{0,-50}   ", strSource);
                    }
                    if (Environment.MachineName.Length > 15)
                    {
                        sbErrLog.AppendFormat("{0,-15}   ", Environment.MachineName.Substring(0, 15));
                        sbErrLogExtra.AppendFormat("          {0,-20} - {1}\r\n", "Computer Name", Environment.MachineName);
                    }
                    else
                    {
                        sbErrLog.AppendFormat("{0,-15}   ", Environment.MachineName);
                    }
                    // Throws if ProductVersion is not two to four numbers, and the row is lost.
                    // Missing Build or Revision parts print as -1, so "1.2" gives 1.2.-1.-1.
                    Version objVersion = new Version(Application.ProductVersion);
                    sbErrLog.AppendFormat("{0}.{1}.{2}.{3}  ", objVersion.Major, objVersion.Minor, objVersion.Build, objVersion.Revision);
                    // Right-aligned in 7 characters, so -1 prints as five spaces then -1.
                    sbErrLog.AppendFormat("{0,7}   ", intErrorCode.ToString("######0"));

                    if (strErrorDesc.Length > 150)
                    {
                        sbErrLog.AppendFormat("{0,-150}   ", strErrorDesc.Substring(0, 150));
                        sbErrLogExtra.AppendFormat("          {0,-20} - {1}\r\n", "Error Description", strErrorDesc);
                    }
                    else
                    {
                        sbErrLog.AppendFormat("{0,-150}   ", strErrorDesc);
                    }
                    // write the data to the log file
                    using (StreamWriter sw = errorFile.AppendText())
                    {
                        // See if we need to put title line
                        if (errorFile.Length == 0 && sw.BaseStream.Position == 0)
                        {
                            // The append stream starts at the file's end, so Position 0 means the
                            // file was empty when opened. Title widths mirror the row format;
                            // change both together.
                            sw.Write("{0,-40}   ", "Type");
                            sw.Write("Date         Time       ");
                            sw.Write("{0,-50}   ", "Source");
                            sw.Write("{0,-15}   ", "Comp Name");
                            sw.Write("Version     ");
                            sw.Write("{0,7}   ", "Err Cd");
                            sw.Write("{0,-150}   ", "Error Description");
                            sw.WriteLine();
                            sw.Write("{0,-40}   ", "====");
                            sw.Write("====         ====       ");
                            sw.Write("{0,-50}   ", "======");
                            sw.Write("{0,-15}   ", "=========");
                            sw.Write("=======     ");
                            sw.Write("{0,7}   ", "======");
                            sw.Write("{0,-150}   ", "=================");
                            sw.WriteLine();
                        }

                        // Write the error information log
                        sw.WriteLine(sbErrLog.ToString());
                        
                        // Write extra (long) error information log values
                        if (sbErrLogExtra.Length > 0)
                        {
                            // Extra lines end with their own CR LF and WriteLine adds another,
                            // leaving a blank line after them.
                            sw.WriteLine(sbErrLogExtra.ToString());
                        }

                        sw.Close();
                    }
                    errorFilelock.ReleaseWriterLock();
                }
                catch
                {
                    if (errorFilelock.IsWriterLockHeld)
                    {
                        // Make sure we unlock the file
                        errorFilelock.ReleaseWriterLock();
                    }
                }
            }
            #endregion //

            #region Log Connections
                /// <summary>
                /// Write to a tcp connection log.
                /// </summary>
                /// <param name="endPoint">The client IP and port</param>
                public static void writeTCPConnectionToLog(IPEndPoint endPoint, writeLogDataType logDataType, int ClientNumber)
                {
                    // Appends a connection block to logFile, the same temporary log writeLog uses,
                    // whatever the logging flags. A null endPoint throws inside the try, and the
                    // block is lost.
                    try
                    {
                        // Lock the file access
                        logFileLock.AcquireWriterLock(1000);

                        System.Text.StringBuilder sbConnectionLog = new StringBuilder();

                        // construct send direction string
                        string tranDir;
                        if (logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND || logDataType == writeLogDataType.TN3270_SEND)
                        {
                            tranDir = " - Remote ";
                        }
                        else
                        {
                            tranDir = " - Local ";
                        }

                        // construct string for client type
                        string proposedDir;
                        if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
                        {
                            proposedDir = " - ZALVERO Interface";
                        }
                        else
                        {
                            proposedDir = " - 3270 Client";
                        }

                        // log the raw data
                        sbConnectionLog.AppendLine();
                        // ZALVERO_INTERFACE_RECEIVE gives the title "TCP Connection - ZALVERO
                        // Interface - Local ", and any type that is not a SEND is labelled Local.
                        sbConnectionLog.AppendLine("*************************************");
                        sbConnectionLog.AppendLine("   TCP Connection" + proposedDir + tranDir);
                        sbConnectionLog.AppendFormat("IP Address: {0}", endPoint.Address.ToString());
                        sbConnectionLog.AppendLine();
                        sbConnectionLog.AppendFormat("Port Number: {0}", endPoint.Port);
                        sbConnectionLog.AppendLine();
                        sbConnectionLog.AppendFormat("Client Number: {0}", ClientNumber);
                        sbConnectionLog.AppendLine();
                        sbConnectionLog.AppendLine("*************************************");

                        // write the data to the log file
                        using (StreamWriter sw = logFile.AppendText())
                        {
                            sw.WriteLine(sbConnectionLog.ToString());
                            sw.Close();
                        }

                        logFileLock.ReleaseWriterLock();
                    }
                    catch
                    {
                        if (logFileLock.IsWriterLockHeld)
                        {
                            // Make sure we unlock the file
                            logFileLock.ReleaseWriterLock();
                        }
                    }
                }
                #endregion //

            #region Log Trace Files

                /// <summary>
                /// Writes to the trace log.
                /// </summary>
                /// <param name="startTime">The start time.</param>
                /// <param name="endTime">The end time.</param>
                /// <param name="routine">The routine.</param>
                /// <param name="messageDesc">The message (or status) to be logged</param>
                public static void writeTraceLog(System.DateTime startTime, System.DateTime endTime, string routine, string messageDesc)
                {
                    // Timeout -1 waits for the lock without limit, where the other writers give up
                    // after one second, so a caller can block here.
                    try
                    {
                        // Lock the file access
                        traceFileLock.AcquireWriterLock(-1);

                        // Format the message
                        System.Text.StringBuilder sbLogMessage = new StringBuilder();
                        // Only the Hours, Minutes and Seconds parts are printed; days and
                        // milliseconds are dropped, so 1 day 2:03:04.5 prints as 2 3 4.
                        System.TimeSpan ts = endTime.Subtract(startTime);    ////Get execution time

                        // Routine and message are each padded to 100 characters and never cut.
                        sbLogMessage.AppendFormat("{0:MM/dd/yyyy HH:mm:ss}    {1:0:MM/dd/yyyy HH:mm:ss}  {2:##0} {3:##0} {4:##0}    {5, -100} {6, -100}", startTime, endTime, ts.Hours, ts.Minutes, ts.Seconds, routine, messageDesc);

                        // Write out the message
                        if (sbLogMessage.Length > 0)
                        {
                            using (StreamWriter sw = traceFile.AppendText())
                            {
                                sw.WriteLine(sbLogMessage.ToString());
                                sw.Close();
                            }
                        }

                        traceFileLock.ReleaseWriterLock();
                    }
                    catch
                    {
                        if (traceFileLock.IsWriterLockHeld)
                        {
                            // Make sure we unlock the file
                            traceFileLock.ReleaseWriterLock();
                        }
                    }
                }
           #endregion //


            #region NewWriteToNewLog
            /// <summary>
            /// With PerformExtraLogging on, every call is written and ID is padded to 20. When it
            /// is off, only calls with Always set are written, and ID is unpadded. An ID of "Conn"
            /// gets 16 trailing spaces in the first case.
            /// </summary>
            public static void WriteToNewLog(string timeStamp, string ID, string message, bool Always)
        {
            if (_performExtraLogging)
            {
                try
                {
                    // Gives up after one second; the timeout exception is swallowed and the line
                    // is lost.
                    myNewLogFilelock.AcquireWriterLock(1000);
                    System.Text.StringBuilder MyLogStr = new StringBuilder();                    
                    MyLogStr.AppendFormat("NewWrite : {0} - {1,-20} - {2}", timeStamp, ID, message);
                    using (StreamWriter sw = newLogFile.AppendText())
                    {
                        sw.WriteLine(MyLogStr.ToString());
                        sw.Close();
                    }
                    myNewLogFilelock.ReleaseWriterLock();
                }
                catch
                {
                    if (myNewLogFilelock.IsWriterLockHeld)
                    {
                        // Make sure we unlock the file
                        myNewLogFilelock.ReleaseWriterLock();
                    }
                }
            }
            else  if (Always)
                {
                    try
                    {
                        myNewLogFilelock.AcquireWriterLock(1000);
                        System.Text.StringBuilder MyLogStr = new StringBuilder();
                        MyLogStr.AppendFormat("NewWrite : {0} - {1} - {2}", timeStamp, ID, message);
                        using (StreamWriter sw = newLogFile.AppendText())
                        {
                            sw.WriteLine(MyLogStr.ToString());
                            sw.Close();
                        }
                        myNewLogFilelock.ReleaseWriterLock();
                    }
                    catch
                    {
                        if (myNewLogFilelock.IsWriterLockHeld)
                        {
                            // Make sure we unlock the file
                            myNewLogFilelock.ReleaseWriterLock();
                        }
                    }
                }
            }
            #endregion

        #endregion //

        #region Formatting Outputs to log files

            /// <summary>
            /// Formats the general message for output to a log file.
            /// </summary>
            /// <param name="messageType">Type of the message.  For example ERROR, DEBUG, CONNECT, etc...</param>
            /// <param name="className">Name of the class.</param>
            /// <param name="methodName">Name of the method.</param>
            /// <param name="information">Test message to output to the file.</param>
            public static string FormatGeneralMessage(string messageType, string className, string methodName, string information)
            {
                // Null or empty parts become one space so every label keeps a value. The widths
                // 15, 30 and 30 are minimums, and longer values are not cut.
                if (String.IsNullOrEmpty(messageType))
                    messageType = " ";
                if (String.IsNullOrEmpty(className))
                    className = " ";
                if (String.IsNullOrEmpty(methodName))
                    methodName = " ";
                if (String.IsNullOrEmpty(information))
                    information = " ";
                return String.Format("Message Type : {0,-15} - Class : {1,-30} - Method : {2,-30} - Information : {3}", messageType, className, methodName, information);
            }

            /// <summary>
            /// Formats the error message for output to a log file.
            /// </summary>
            /// <param name="messageType">Type of the message.  For example ERROR, DEBUG, CONNECT, etc...</param>
            /// <param name="type">The type.</param>
            /// <param name="source">The source.</param>
            /// <param name="message">The message.</param>
            /// <param name="innerException">The inner exception.</param>
            public static string FormatErrorMessage(string messageType, string type, string source, string message, string innerException)
            {
                // Follows the same rule as FormatGeneralMessage; message and inner exception are
                // unpadded.
                if (String.IsNullOrEmpty(messageType))
                    messageType = " ";
                if (String.IsNullOrEmpty(type))
                    type = " ";
                if (String.IsNullOrEmpty(source))
                    source = " ";
                if (String.IsNullOrEmpty(message))
                    message = " ";
                if (String.IsNullOrEmpty(innerException))
                    innerException = " ";
                return String.Format("Message Type : {0,-15} - Type : {1,-30} - Source : {2,-30} - Message : {3} - Inner Exception : {4}", messageType, type, source, message, innerException);
            }

        #endregion
    }

}
