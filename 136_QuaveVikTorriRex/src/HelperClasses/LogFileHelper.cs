using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Net;

namespace QuaveVik.TorriRex.HelperClasses {
    /// <summary>
    /// Writes three logs in the application's startup folder: the traffic log, the error log and
    /// the trace log. Every call opens the file, appends to it and closes it again.
    /// </summary>
    public static class LogFileHelper {
        #region Property stuff

        /// <summary>
        /// The traffic log gets writeLog output and TCP connection entries.
        /// </summary>
        private static FileInfo logFile = new FileInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, "XA_New_World_tmp.log"));
        private static FileInfo errorFile = new FileInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, "XA_New_World__Error.log"));
        private static FileInfo traceFile = new FileInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, "XA_New_World_Trc.log"));
        //Cross Agency Logging Property
        //- XAOptions.Logging_ZALVEROInterface_MsgHeaders
        private static bool m_Logging_ZALVEROInterface_MsgHeaders = false;
        //- XAOptions.Logging_ZALVEROInterface_PlainText
        private static bool m_Logging_ZALVEROInterface_PlainText = false;
        //- XAOptions.Logging_ZALVEROInterface_RawData
        private static bool m_Logging_ZALVEROInterface_RawData = false;
        //- XAOptions.Logging_ZALVEROInterface_HeartBeat
        private static bool m_Logging_ZALVEROInterface_HeartBeat = false;
        //State Server Logging Property;
        //- XAOptions.Logging_StateServer_MsgHeader;
        private static bool m_Logging_StateServer_MsgHeader = false;
        //- XAOptions.Logging_StateServer_PlainText
        private static bool m_Logging_StateServer_PlainText = false;
        //- XAOptions.Logging_StateServer_MsgParsing
        private static bool m_Logging_StateServer_MsgParsing = false;
        //- XAOptions.Logging_StateServer_RawData
        private static bool m_Logging_StateServer_RawData = false;
        //- XAOptions.Logging_StateServer_HeartBeat
        private static bool m_Logging_StateServer_HeartBeat = false;
        #endregion

        /// <summary>
        /// All flags start false, so writeLog writes nothing until a caller sets one. TCP
        /// connection entries are written whatever the flags say.
        /// </summary>
        public static bool Logging_ZALVEROInterface_MsgHeaders
        {
            get {
                return m_Logging_ZALVEROInterface_MsgHeaders;
            }
            set {
                m_Logging_ZALVEROInterface_MsgHeaders = value;
            }
        }

        public static bool Logging_ZALVEROInterface_PlainText
        {
            get {
                return m_Logging_ZALVEROInterface_PlainText;
            }
            set {
                m_Logging_ZALVEROInterface_PlainText = value;
            }
        }

        public static bool Logging_ZALVEROInterface_RawData
        {
            get {
                return m_Logging_ZALVEROInterface_RawData;
            }
            set {
                m_Logging_ZALVEROInterface_RawData = value;
            }
        }

        public static bool Logging_ZALVEROInterface_HeartBeat
        {
            get {
                return m_Logging_ZALVEROInterface_HeartBeat;
            }
            set {
                m_Logging_ZALVEROInterface_HeartBeat = value;
            }
        }

        /// <summary>
        /// For the 3270 stream, the header is written if any StateServer flag is set. MsgParsing
        /// has no other effect here.
        /// </summary>
        public static bool Logging_StateServer_MsgHeader
        {
            get {
                return m_Logging_StateServer_MsgHeader;
            }
            set {
                m_Logging_StateServer_MsgHeader = value;
            }
        }

        public static bool Logging_StateServer_PlainText
        {
            get {
                return m_Logging_StateServer_PlainText;
            }
            set {
                m_Logging_StateServer_PlainText = value;
            }
        }

        public static bool Logging_StateServer_MsgParsing
        {
            get {
                return m_Logging_StateServer_MsgParsing;
            }
            set {
                m_Logging_StateServer_MsgParsing = value;
            }
        }

        public static bool Logging_StateServer_RawData
        {
            get {
                return m_Logging_StateServer_RawData;
            }
            set {
                m_Logging_StateServer_RawData = value;
            }
        }

        public static bool Logging_StateServer_HeartBeat
        {
            get {
                return m_Logging_StateServer_HeartBeat;
            }
            set {
                m_Logging_StateServer_HeartBeat = value;
            }
        }

        #region Enums

        /// <summary>
        /// SEND members are logged as "(Send)" and all others as "(Recv)". The Description text
        /// becomes the first header line.
        /// </summary>
        public enum writeLogDataType: int {
            [Description("Receive (3270 Stream)")]
            TN3270_RECEIVE = 0,
            [Description("Send (3270 Stream)")]
            TN3270_SEND = 1,
            [Description("Receive (ZALVERO Interface Stream)")]
            ZALVERO_INTERFACE_RECEIVE = 2,
            [Description("Send (ZALVERO Interface Stream)")]
            ZALVERO_INTERFACE_SEND = 3
        }

        #endregion


        /// <summary>
        /// This method writes the received data to the trace log file
        /// </summary>
        /// <param name="dataBuffer">The array of bytes that represent the data</param>
        /// <param name="bufferLength">Total number of bytes to be written to the log</param>
        /// <param name="msgCounter">Internal counter for tracking when the data was received</param>
        /// <param name="logDataType">Direction and connection type of the data</param>
        /// <param name="clientNumber">Number of the connection the data belongs to</param>
        public static void writeLog(byte[] dataBuffer, int bufferLength, int msgCounter, writeLogDataType logDataType, int clientNumber) {
            // Counts entries on the current output line so long buffers wrap.
            int c = 0;
            string strMsgType = string.Empty;
            string strConnectionType = string.Empty;

            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND || logDataType == writeLogDataType.TN3270_SEND)
                strMsgType = "(Send) ";
            else
                strMsgType = "(Recv) ";

            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
                strConnectionType = "ZALVERO Interface";
            else
                strConnectionType = "3270 Client";

            //- Write the message header to the log file.
            StringBuilder objMsgDiagnosticsProperties = new StringBuilder();
            objMsgDiagnosticsProperties.AppendLine();
            objMsgDiagnosticsProperties.AppendLine("====================================================================");
            // Example: counter 1234567 and length 0 print as "1,234,567" and "0".
            objMsgDiagnosticsProperties.AppendFormat("{0}    Counter: {1:#,###,##0}      Data Length (bytes): {2:#,##0}",
                EnumHelpers.GetEnumItemDescription(logDataType), msgCounter, bufferLength);
            objMsgDiagnosticsProperties.AppendLine();
            objMsgDiagnosticsProperties.AppendFormat("             Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
            objMsgDiagnosticsProperties.AppendLine();
            // A client number of 0 leaves out the connection line.
            if (clientNumber != 0) {
                objMsgDiagnosticsProperties.AppendFormat("             Connection: {0} Number {1:###0}  ", strConnectionType, clientNumber);
                objMsgDiagnosticsProperties.AppendLine();
            }
            objMsgDiagnosticsProperties.AppendLine();

            c = 0;

            //Write the raw Hex stream of bytes to the log
            StringBuilder objRawData = new StringBuilder();
            // The hex dump is built if either RawData flag is set. It is appended only under the
            // flag for its own stream. bufferLength must not exceed dataBuffer.Length.
            if (m_Logging_ZALVEROInterface_RawData || m_Logging_StateServer_RawData) {
                objRawData.AppendLine("------");
                objRawData.AppendLine();
                objRawData.AppendFormat("       {0}", strMsgType);
                for (int i = 0; i < bufferLength; i++) {
                    // The check comes before each byte, so each line holds 20 entries. Each entry
                    // is 6 characters, for example "0x4a: ".
                    if (c > 19) {
                        objRawData.AppendLine();
                        objRawData.AppendFormat("       {0}", strMsgType);
                        c = 0;
                    }
                    // ToLower turns "0x4A" into "0x4a".
                    objRawData.Append(string.Format("0x{0:X2}: ", dataBuffer[i]).ToLower());
                    c += 1;

                }
                objRawData.AppendLine();
                objRawData.AppendLine();
            }

            StringBuilder trcMsg = new StringBuilder();
            StringBuilder objMsgData = new StringBuilder();

            //- Write the message data (plain text) to the log file
            c = 0;
            trcMsg.AppendLine("------");
            trcMsg.AppendLine();
            trcMsg.AppendFormat("       {0}", strMsgType);
            // This text is always built, even when PlainText logging is off, because the heartbeat
            // filter below searches it.
            for (int i = 0; i < bufferLength; i++) {
                if (c > 80) {
                    trcMsg.AppendLine();
                    trcMsg.AppendFormat("       {0}", strMsgType);
                    c = 0;
                }

                if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND) {
                    //- Values below 32 or above 126 are not printable...30 = Record Separator, 31 = Unit Separator
                    if (dataBuffer[i] < 32 || dataBuffer[i] > 126) {
                        // A CR followed by LF is written as one marker and the LF is skipped.
                        // Setting c to 90 (over 80) forces a new line on the next byte. A leading
                        // STX (2) and trailing ETX (3) are dropped only when both frame the
                        // buffer.
                        if (dataBuffer[i] == 13 && i + 1 < bufferLength && dataBuffer[i + 1] == 10) {
                            //ending CR and LF
                            i++;
                            trcMsg.Append("<CR><LF>");
                            c = 90;
                        } else if (dataBuffer[0] == 2 && dataBuffer[bufferLength - 1] == 3 && (i == 0 || i == bufferLength - 1)) {
                            //starting STX and ending ETX
                            //Do nothing here, because we don't want to see the tag.
                        } else {
                            // Any other control or non-ASCII byte gets its own block showing its
                            // hex value, and a new line starts after it.
                            trcMsg.AppendLine();
                            trcMsg.AppendLine();
                            //- Write out the value of the unprintable character (Hex).
                            trcMsg.AppendLine("***** Unprintable Character: " + string.Format("0x{0:X2}", dataBuffer[i]).ToLower());
                            trcMsg.AppendLine();
                            c = 90;
                        }
                    } else {
                        // Bytes 32 to 126 map directly to their ASCII characters.
                        trcMsg.Append((char)dataBuffer[i]);
                        objMsgData.Append((char)dataBuffer[i]);
                    }
                }
                // Counted for every byte, so the wrap after 81 follows the buffer position, not
                // visible characters. For the 3270 stream no bytes are rendered, so only line
                // prefixes appear.
                c += 1;
            }
            trcMsg.AppendLine();
            trcMsg.AppendLine();

            StringBuilder objMessageLogData = new StringBuilder();
            //- Each part of the entry (header, plain text, raw data) is written only if its logging flag is set.
            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND) {
                // With MsgHeaders alone, only the header block is written.
                if (m_Logging_ZALVEROInterface_MsgHeaders || m_Logging_ZALVEROInterface_PlainText || m_Logging_ZALVEROInterface_RawData) {
                    objMessageLogData.Append(objMsgDiagnosticsProperties.ToString());
                }

                if (m_Logging_ZALVEROInterface_PlainText) {
                    objMessageLogData.Append(trcMsg.ToString());
                }

                if (m_Logging_ZALVEROInterface_RawData) {
                    objMessageLogData.Append(objRawData.ToString());
                }

                //- If we did not want to log heartbeats, then we will check the message data for "Heartbeat".  If it exists,
                //- then we will not log it (because the user has not turned the HeartBeat logging flag on).
                if (m_Logging_ZALVEROInterface_HeartBeat == false) {
                    // The match is case-sensitive on the rendered text. A match discards the whole
                    // entry, including the header and hex dump.
                    if (trcMsg.ToString().Contains("Heartbeat")) {
                        objMessageLogData = new StringBuilder(string.Empty);
                    }
                }
            } else {
                if (m_Logging_StateServer_MsgHeader || m_Logging_StateServer_MsgParsing || m_Logging_StateServer_PlainText || m_Logging_StateServer_RawData) {
                    objMessageLogData.Append(objMsgDiagnosticsProperties.ToString());
                }

                if (m_Logging_StateServer_PlainText) {
                    objMessageLogData.Append(trcMsg.ToString());
                }

                if (m_Logging_StateServer_RawData) {
                    objMessageLogData.Append(objRawData.ToString());
                }
            }

            //If data exists in the string builder object representing the message log data, then write it out.
            if (objMessageLogData.Length > 0) {
                // AppendText creates the file if needed. Writing happens without a try block, so
                // I/O errors reach the caller.
                using (StreamWriter sw = logFile.AppendText()) {
                    sw.WriteLine(objMessageLogData.ToString());
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Writes levels of error to the error log
        /// </summary>
        /// <param name="logData">Message from common file</param>
        /// <param name="strType">Type of error - System Exception, custom error, etc.</param>
        /// <param name="strSource">Module in which the error occurred and stored procedure (if used)</param>
        /// <param name="intErrorCode">Internal error code</param>
        /// <param name="strErrorDesc">Detailed description of the error.</param>
        /// <remarks>
        /// Uses the column lengths set in ErrorLogFormat.doc. Values longer than their column are
        /// truncated, and the full value is written out after the logged error, with its column header.
        /// </remarks>
        public static void writeToErrorLog(string logData, string strType, string strSource, int intErrorCode, string strErrorDesc) {
            // strType, strSource and strErrorDesc must not be null, because their Length is read.
            // Each column is padded to a fixed width. Overlong values are cut in the row and
            // repeated in full on the lines after it.
            StringBuilder LogLine = new StringBuilder();
            StringBuilder LogLine_1 = new StringBuilder();

            // Type
            // See if we overrun 40.
            if (strType.Length > 40) {
                // If so, truncate to max.
                LogLine.AppendFormat("{0,-40}   ", strType.Substring(0, 40)); // Added 3 white spaces (delimiter)
                // The full value starts after 33 characters: 10 spaces, the label padded to 20,
                // then " - ".
                LogLine_1.AppendFormat("          {0,-20} - {1}\r\n", "Error Type", strType); // used 26 chars before
            } else {
                LogLine.AppendFormat("{0,-40}   ", strType); // Added 3 to length, for setting column boundary
            }
            // "/" and ":" are the current culture's separators, so the text can differ by culture.
            // 21 characters plus 3 spaces gives 24, the width of the Date/Time heading.
            LogLine.AppendFormat("{0:MM/dd/yyyy   HH:mm:ss}   ", DateTime.Now); // 24 chars

            // Source
            if (strSource.Length > 50) {
                // If so, truncate to max.
                LogLine.AppendFormat("{0,-50}   ", strSource.Substring(0, 50)); // Added 3 white spaces (delimiter)
                LogLine_1.AppendFormat("          {0,-20} - {1}\r\n", "Error Source", strSource); // used 26 chars before
            } else {
                LogLine.AppendFormat("{0,-50}   ", strSource); // Added 3 to length, for setting column boundary
            }

            // Computer Name
            if (System.Environment.MachineName.Length > 15) {
                // If so, truncate to max.
                LogLine.AppendFormat("{0,-15}   ", System.Environment.MachineName.Substring(0, 15)); // Added 3 white spaces (delimiter)
                LogLine_1.AppendFormat("          {0,-20} - {1}\r\n", "Computer Name", System.Environment.MachineName); // used 26 chars before
            } else {
                LogLine.AppendFormat("{0,-15}   ", System.Environment.MachineName); // Added 3 to length, for setting column boundary
            }

            // Version
            System.Version v = new System.Version(System.Windows.Forms.Application.ProductVersion);
            // Missing version parts are -1, so a ProductVersion of "2.1" prints as "2.1.-1.-1".
            // Text that Version cannot parse throws.
            LogLine.AppendFormat("{0}.{1}.{2}.{3}", v.Major, v.Minor, v.Build, v.Revision);

            // Error Code
            LogLine.AppendFormat("{0,7}   ", intErrorCode.ToString("######0")); // Added 3 white spaces (delimiter)

            // Error Description
            // See if we overrun 150.
            if (strErrorDesc.Length > 150) {
                // If so, truncate to max.
                LogLine.AppendFormat("{0,-150}   ", strErrorDesc.Substring(0, 150));
                LogLine_1.AppendFormat("          {0,-20} - {1}\r\n", "Error Description", strErrorDesc);
            } else {
                LogLine.AppendFormat("{0,-150}   ", strErrorDesc); // Added 3 to length, for setting column boundary
            }

            // Headings are written only when the file is empty and the writer is at position 0. A
            // new or deleted log gets them once, at the top.
            using (StreamWriter LogFile = errorFile.AppendText()) {
                // Is the file un-initialized, e.g. empty len is 0 and Positioned at the start. i.e. if it's manually deleted
                // then this writes the header, don't write the header if file was initialized, i.e this prevents heading(s) in the middle of the log.
                if ((errorFile.Length == 0) && (LogFile.BaseStream.Position == 0)) {
                    // Then initialize the headings in the log file. See ErrorLogFormat.doc
                    // First Heading Level
                    LogFile.Write("{0,-40}   ", "Type");
                    // 13 plus 11 characters, matching the 24-character date column written per
                    // row.
                    LogFile.Write("Date         Time       ");
                    LogFile.Write("{0,-50}   ", "Source");
                    LogFile.Write("{0,-15}   ", "Comp Name");
                    LogFile.Write("Version  ");
                    LogFile.Write("{0,7}   ", "Err Cd");
                    LogFile.Write("{0,-150}   ", "Error Description");
                    LogFile.WriteLine();
                    // Second Heading LEvel
                    LogFile.Write("{0,-40}   ", "====");
                    LogFile.Write("====         ====       ");
                    LogFile.Write("{0,-50}   ", "======");
                    LogFile.Write("{0,-15}   ", "=========");
                    LogFile.Write("=======  ");
                    LogFile.Write("{0,7}   ", "======");
                    LogFile.Write("{0,-150}   ", "=================");
                    LogFile.WriteLine();
                }
                // The overflow lines follow their row unpadded.
                LogFile.WriteLine(LogLine.ToString());
                if (LogLine_1.Length > 0)
                    LogFile.WriteLine(LogLine_1.ToString());
                LogFile.Close();
            }
        }

        /// <summary>
        /// This method writes to the log when we successfully establish a TCP connection.
        /// </summary>
        /// <param name="endPoint">The IPEndPoint object (Address / Port pair).</param>
        /// <param name="logDataType">Send types are logged as Remote, receive types as Local connections.</param>
        /// <param name="ClientNumber">Number of the connection.</param>
        public static void writeTCPConnectionToLog(IPEndPoint endPoint, writeLogDataType logDataType, int ClientNumber) {
            // Always written to the traffic log, whatever the flags. endPoint must not be null.
            StringBuilder logLine = new StringBuilder();
            string strRemoteLocal = string.Empty;
            string strConnectionType = string.Empty;

            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND || logDataType == writeLogDataType.TN3270_SEND)
                strRemoteLocal = " - Remote ";
            else
                strRemoteLocal = " - Local ";

            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
                strConnectionType = " - ZALVERO Interface";
            else
                strConnectionType = " - 3270 Client";

            logLine.AppendLine();
            logLine.AppendLine("*************************************");
            logLine.AppendLine("   TCP Connection" + strConnectionType + strRemoteLocal);
            logLine.AppendFormat("IP Address: {0}", endPoint.Address.ToString());
            logLine.AppendLine();
            logLine.AppendFormat("Port Number: {0}", endPoint.Port);
            logLine.AppendLine();
            logLine.AppendFormat("Client Number: {0}", ClientNumber);
            logLine.AppendLine();
            logLine.AppendLine("*************************************");

            using (StreamWriter LogFile = logFile.AppendText()) {
                LogFile.WriteLine(logLine.ToString());
                LogFile.Close();
            }
        }

        /// <summary>
        /// Writes the start and end time for a process that is being traced.
        /// </summary>
        /// <param name="startTime">Time and date action was initiated</param>
        /// <param name="endTime">Time and date action was completed</param>
        /// <param name="routine">System module that contains the code being measured</param>
        /// <param name="messageDesc">Description of the action being measured</param>
        public static void writeTraceLog(DateTime startTime, DateTime endTime, string routine, string messageDesc) {
            // Only hours, minutes and seconds are written, so days are lost. For example, 25h30m
            // prints as "1 30 0". If endTime is before startTime, all parts are negative. Text
            // longer than 100 characters is not cut.
            StringBuilder LogLine = new StringBuilder();
            TimeSpan ts = endTime.Subtract(startTime);

            LogLine.AppendFormat("{0:MM/dd/yyyy HH:mm:ss}    {1:MM/dd/yyyy HH:mm:ss}  {2:##0} {3:##0} {4:##0}    {5, -100} {6, -100}", startTime, endTime, ts.Hours, ts.Minutes, ts.Seconds, routine, messageDesc);

            if (LogLine.Length > 0) {
                using (StreamWriter LogFile = traceFile.AppendText()) {
                    LogFile.WriteLine(LogLine.ToString());
                    LogFile.Close();
                }
            }
        } 
    }
}
