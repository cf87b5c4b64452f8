/*
 * Formats network traffic and errors into two text logs kept next to the executable. Static
 * switches, set by callers, choose which parts of a traffic entry are written, with one set for
 * ZALVERO interface traffic and another for all other traffic. writeLog builds a header, a hex
 * dump and a printable-text view of a buffer, then keeps only the enabled parts.
 * writeTCPConnectionToLog writes a connection banner, and writeToErrorLog appends one fixed-width
 * row. Each file is written under a lock on its FileInfo, so concurrent callers in this process do
 * not interleave lines.
 */
namespace DrabeTec.HelperClasses
{
    using System;
    using System.Text;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using System.Net;

    
    public static class LogFileHelper
    {
        /// <summary>
        /// Both paths are fixed once, when the class is first used, from Application.StartupPath,
        /// so the logs go to the program's folder whatever the working directory is.
        /// </summary>
        private static FileInfo logFile = new FileInfo(Path.Combine(Application.StartupPath, "DrabeTec.log"));
        private static FileInfo errorFile = new FileInfo(Path.Combine(Application.StartupPath, "DrabeTec_Error.log"));

        /// <summary>
        /// All switches start off. With every switch for a traffic type off, writeLog writes
        /// nothing for that type.
        /// </summary>
        private static bool m_Logging_ZALVEROInterface_MsgHeaders =  false;
        private static bool m_Logging_ZALVEROInterface_PlainText = false;
        private static bool m_Logging_ZALVEROInterface_RawData = false;
        private static bool m_Logging_ZALVEROInterface_HeartBeat = false;

        private static bool m_Logging_StateServer_MsgHeader = false;
        private static bool m_Logging_StateServer_PlainText = false;
        private static bool m_Logging_StateServer_MsgParsing = false;
        private static bool m_Logging_StateServer_RawData = false;
        private static bool m_Logging_StateServer_HeartBeat = false;
        
        #region Public Properties
        /// <summary>
        /// These are plain unsynchronized accessors. writeLog reads the fields afresh on every
        /// call, so a change applies to the next entry.
        /// </summary>
        public static bool Logging_ZALVEROInterface_MsgHeaders
        {
            get { return m_Logging_ZALVEROInterface_MsgHeaders; }
            set { m_Logging_ZALVEROInterface_MsgHeaders = value; }
        }
        public static bool Logging_ZALVEROInterface_PlainText
        {
            get { return m_Logging_ZALVEROInterface_PlainText; }
            set { m_Logging_ZALVEROInterface_PlainText = value; }
        }
        public static bool Logging_ZALVEROInterface_RawData
        {
            get { return m_Logging_ZALVEROInterface_RawData; }
            set { m_Logging_ZALVEROInterface_RawData = value; }
        }
        public static bool Logging_ZALVEROInterface_HeartBeat
        {
            get { return m_Logging_ZALVEROInterface_HeartBeat; }
            set { m_Logging_ZALVEROInterface_HeartBeat = value; }
        }
        public static bool Logging_StateServer_MsgHeader
        {
            get { return m_Logging_StateServer_MsgHeader; }
            set { m_Logging_StateServer_MsgHeader = value; }
        }
        public static bool Logging_StateServer_PlainText
        {
            get { return m_Logging_StateServer_PlainText; }
            set { m_Logging_StateServer_PlainText = value; }
        }
        public static bool Logging_StateServer_MsgParsing
        {
            get { return m_Logging_StateServer_MsgParsing; }
            set { m_Logging_StateServer_MsgParsing = value; }
        }
        public static bool Logging_StateServer_RawData
        {
            get { return m_Logging_StateServer_RawData; }
            set { m_Logging_StateServer_RawData = value; }
        }
        public static bool Logging_StateServer_HeartBeat
        {
            get { return m_Logging_StateServer_HeartBeat; }
            set { m_Logging_StateServer_HeartBeat = value; }
        }
        #endregion

        /// <summary>
        /// The Description text opens each entry header. The SEND members also choose the "(Send) "
        /// label, and the ZALVERO members choose ZALVERO decoding and the ZALVERO switches.
        /// </summary>
        public enum writeLogDataType
        {
            [Description("Receive (3270 Stream)")]
            TN3270_RECEIVE,
            [Description("Send (3270 Stream)")]
            TN3270_SEND,
            [Description("Receive (ZALVERO Interface Stream)")]
            ZALVERO_INTERFACE_RECEIVE,
            [Description("Send (ZALVERO Interface Stream)")]
            ZALVERO_INTERFACE_SEND
        }

        /// <summary>
        /// Only the first bufferLength bytes of dataBuffer are read, so bufferLength must not
        /// exceed the array length. msgCounter and clientNumber appear only in the header.
        /// </summary>
        public static void writeLog(byte[] dataBuffer, int bufferLength, int msgCounter, writeLogDataType logDataType, int clientNumber)
        {
            string strSendReceive, strConnection;
            int numHeaderBytes;

            numHeaderBytes = 0;
            // The length check keeps index 7 in range, so the shortest buffer inspected has 8
            // bytes.
            if (bufferLength > 7)
            {
                if (dataBuffer[5] == 0xF5 && dataBuffer[6] == 0x40)	// From StateServer to TN3270:  Initialize Submit Mode
                {
                    numHeaderBytes = dataBuffer[7];
                }
                else if (dataBuffer[5] == 0x7D && dataBuffer[6] == 0x40) // From StateServer to TN print client: Say hello
                {
                    numHeaderBytes = dataBuffer[7];
                }
            }
        
            
            // Send types get "(Send) " and both receive types get "(Recv) ". This label starts
            // every row of the hex dump and of the text view.
            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND || logDataType == writeLogDataType.TN3270_SEND)
            {
                strSendReceive = "(Send) ";
            }
            else
            {
                strSendReceive = "(Recv) ";
            }
            
            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
            {
                strConnection = "ZALVERO Interface";
            }
            else
            {
                strConnection = "3270 Client";
            }

            //*** Write Header Information
            StringBuilder strHeader = new StringBuilder();
            strHeader.AppendLine();
            strHeader.AppendLine("====================================================================");
            // Counter and length use grouped formats: 1234567 prints as 1,234,567, and 0 prints as
            // 0 rather than as an empty field.
            strHeader.AppendFormat("{0}    Counter: {1:#,###,##0}      Data Length (bytes): {2:#,##0}", EnumHelpers.GetEnumItemDescription(logDataType), msgCounter, bufferLength);
            strHeader.AppendLine();
            strHeader.AppendFormat("             Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
            strHeader.AppendLine();
            // A client number of 0 leaves the connection line out.
            if (clientNumber != 0)
            {
                strHeader.AppendFormat("             Connection: {0} Number {1:###0}  ", strConnection, clientNumber);
                strHeader.AppendLine();
            }
            strHeader.AppendLine();

            int intRowCounter = 0;
            //*** Show Raw Data
            StringBuilder strRawData = new StringBuilder();
            // The hex dump is built when either raw-data switch is on, but later it is appended
            // only under the switch that matches the traffic type.
            if (m_Logging_ZALVEROInterface_RawData || m_Logging_StateServer_RawData)
            {
                strRawData.AppendLine("------");
                strRawData.AppendLine();
                strRawData.AppendFormat("       {0}", strSendReceive);
                for (int index = 0; index < bufferLength; index++)
                {
                    // Rows hold 20 bytes because the check fires before the 21st byte. So 45 bytes
                    // print as rows of 20, 20 and 5, each byte as lowercase text such as "0x4a: ".
                    if (intRowCounter > 19)
                    {
                        strRawData.AppendLine();
                        strRawData.AppendFormat("       {0}", strSendReceive);
                        intRowCounter = 0;
                    }
                    strRawData.Append(string.Format("0x{0:X2}: ", dataBuffer[index]).ToLower());
                    intRowCounter++;
                }
                strRawData.AppendLine();
                strRawData.AppendLine();
            }

            //*** Convert Entire Buffer
            StringBuilder strRawDataToText = new StringBuilder();
            StringBuilder strPlainText = new StringBuilder();

            // The text view is always built, even when plain-text logging is off, because the
            // heartbeat filter below searches it.
            intRowCounter = 0;
            strRawDataToText.AppendLine("------");
            strRawDataToText.AppendLine();
            strRawDataToText.AppendFormat("       {0}", strSendReceive);
            // Every byte advances the row counter. Decoding runs only for ZALVERO traffic, so for
            // 3270 traffic the text view holds bare row prefixes, one per 81 bytes.
            for (int index = 0; index < bufferLength; index++)
            {
                // A new row starts once the counter passes 80, which gives 81 positions per row.
                if (intRowCounter > 80)
                {
                    strRawDataToText.AppendLine();
                    strRawDataToText.AppendFormat("       {0}", strSendReceive);
                    intRowCounter = 0;
                }

                //*** Decode now  
                if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
                {
                    // Bytes 32 to 126 are printable ASCII and are copied as characters. Every
                    // other byte is treated as a control or binary byte.
                    if (dataBuffer[index] < 32 || dataBuffer[index] > 126) // Nulls
                    {
                        // A CR LF pair is shown as one <CR><LF> marker and the LF is skipped. The
                        // counter is set to 90 and reaches 91 after the increment below, so the
                        // next byte starts a new row.
                        if (dataBuffer[index] == 13 && index + 1 < bufferLength && dataBuffer[index + 1] == 10)
                        {
                            index++;
                            strRawDataToText.Append("<CR><LF>");
                            intRowCounter = 90; //*** Override; To force the insertion of a return
                        }
                        else
                        {
                            // When the buffer starts with byte 2 and ends with byte 3, only those
                            // two edge bytes are dropped silently. For 02 41 42 03 the view shows
                            // AB, while a 2 or 3 anywhere else still gets a notice.
                            if (!(dataBuffer[0] == 2 && dataBuffer[bufferLength - 1] == 3 && (index == 0 || index == (bufferLength - 1))))
                            {
                                strRawDataToText.AppendLine();
                                strRawDataToText.AppendLine();
                                // Each other control byte breaks the row with blank lines and a
                                // lowercase hex notice, for example 0x1b.
                                strRawDataToText.AppendLine("***** Unprintable Character: " + String.Format("0x{0:X2}", dataBuffer[index]).ToLower());
                                strRawDataToText.AppendLine();
                                intRowCounter = 90; //*** Override; To force the insertion of a return
                            }
                        }
                    }
                    else
                    {
                        strRawDataToText.Append((char)dataBuffer[index]);
                        strPlainText.Append((char)dataBuffer[index]);
                    }
                }
                
                intRowCounter++;
            }
            strRawDataToText.AppendLine();
            strRawDataToText.AppendLine();
            //*****************************
            StringBuilder logThis = new StringBuilder();
            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
            {
                // The header is written if any ZALVERO switch except heartbeat is on. The header
                // switch alone gives a header with no body.
                if (m_Logging_ZALVEROInterface_MsgHeaders || m_Logging_ZALVEROInterface_PlainText || m_Logging_ZALVEROInterface_RawData)
                {
                    logThis.Append(strHeader.ToString());
                }
                if (m_Logging_ZALVEROInterface_PlainText)
                {
                    logThis.Append(strRawDataToText.ToString());
                }
                if (m_Logging_ZALVEROInterface_RawData)
                {
                    logThis.Append(strRawData.ToString());
                }
                // The heartbeat check is a case-sensitive substring test on the decoded text. When
                // it matches and heartbeat logging is off, the whole entry is discarded, header
                // included.
                if (!m_Logging_ZALVEROInterface_HeartBeat && strRawDataToText.ToString().Contains("Heartbeat"))
                {
                    logThis = new StringBuilder("");
                }
            }
            else
            {
                // For other traffic, the header and message-parsing switches only add the header.
                // No section depends on message parsing alone.
                if (m_Logging_StateServer_MsgHeader || m_Logging_StateServer_MsgParsing || m_Logging_StateServer_PlainText || m_Logging_StateServer_RawData)
                {
                    logThis.Append(strHeader.ToString());
                }
                if (m_Logging_StateServer_PlainText)
                {
                    logThis.Append(strRawDataToText.ToString());
                }
                if (m_Logging_StateServer_RawData)
                {
                    logThis.Append(strRawData.ToString());
                }
            }

            // An empty entry leaves the log file untouched.
            if (logThis.Length > 0)
            {
                // writeTCPConnectionToLog locks the same FileInfo, so entries from both methods
                // stay whole within this process.
                lock (logFile)
                {
                    // AppendText creates the file when it is missing, and the using block disposes
                    // the writer even if WriteLine throws.
                    using (StreamWriter sw = logFile.AppendText())
                    {
                        sw.WriteLine(logThis.ToString());
                        sw.Close();
                    }
                }
            }

        }

        /// <summary>
        /// Builds one fixed-width row with these columns: type (40 characters), date and time,
        /// source (50), machine name (15), product version, error code (right-aligned in 7) and
        /// description (150).
        /// </summary>
        public static void writeToErrorLog(string logData, string strType, string strSource, int intErrorCode, string strErrorDesc)
        {
            StringBuilder errorLogHeader = new StringBuilder();
            // Padding to 150 first lets the Substring below work for short text and cut long text.
            // A 30-character description is padded to 150, and a 200-character one keeps its first
            // 150.
            string strMessage = string.Format("{0,-150}", strErrorDesc);

            //*** Type
            errorLogHeader.AppendFormat("{0,-40}   ", strType);                             // 40 Characters for program type       
            //*** Date/Time
            errorLogHeader.AppendFormat("{0:MM/dd/yyyy   HH:mm:ss}   ", DateTime.Now);
            //*** Source
            errorLogHeader.AppendFormat("{0,-50}   ", strSource);
            //*** Computer Name
            errorLogHeader.AppendFormat("{0,-15}   ", System.Environment.MachineName);
            //*** Application Version
            Version version = new Version(Application.ProductVersion);
            // Application.ProductVersion is printed as Major.Minor.Build.Revision. The error code
            // that follows is right-aligned in 7 by the ######0 format, so 42 becomes five spaces
            // then 42.
            errorLogHeader.AppendFormat("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            //*** Error Code
            errorLogHeader.AppendFormat("{0,7}   ", intErrorCode.ToString("######0"));
            //*** Error Description
            errorLogHeader.AppendFormat("{0,-150}   ", strMessage.Substring(0, 150));

            lock (errorFile)
            {
                // The column headings and underline row are written only when both the file length
                // and the stream position are zero, so they head a new log once.
                using (StreamWriter sw = errorFile.AppendText())
                {
                    //*** is this a new file then Write Header
                    if (errorFile.Length == 0 && sw.BaseStream.Position == 0)
                    {
                        sw.Write(string.Format("{0,-40}    ", "Type"));                                    // 40 Characters for program type      
                        sw.Write("Date         Time       ");
                        sw.Write(string.Format("{0,-50}   ", "Source"));
                        sw.Write(string.Format("{0,-15}   ", "Comp Name"));
                        sw.Write("Version   ");
                        sw.Write(string.Format("{0,7}   ", "Err Cd"));
                        sw.Write(string.Format("{0,-150}   ", "Error Description"));
                        sw.WriteLine();
                        sw.Write(string.Format("{0,-40}    ", "===="));
                        sw.Write("====         ====       ");
                        sw.Write(string.Format("{0,-50}   ", "======"));
                        sw.Write(string.Format("{0,-15}   ", "========="));
                        sw.Write("=======   ");
                        sw.Write(string.Format("{0,7}   ", "======"));
                        sw.Write(string.Format("{0,-150}   ", "================="));
                        sw.WriteLine();
                    }

                    sw.WriteLine(errorLogHeader.ToString());
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Writes a connection banner with address, port and client number without checking any
        /// logging switch. Send types are labelled Remote and receive types Local; ZALVERO members
        /// name the ZALVERO interface, the others the 3270 client.
        /// </summary>
        public static void writeTCPConnectionToLog(IPEndPoint endPoint, writeLogDataType logDataType, int ClientNumber)
        {
            StringBuilder logThis = new StringBuilder();
            string strLocation;
            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND || logDataType == writeLogDataType.TN3270_SEND)
            {
                strLocation = " - Remote ";
            }
            else
            {
                strLocation = " - Local ";
            }

            string strConnection;
            if (logDataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE || logDataType == writeLogDataType.ZALVERO_INTERFACE_SEND)
            {
                strConnection = " - ZALVERO Interface";
            }
            else
            {
                strConnection = " - 3270 Client";
            }

            logThis.AppendLine();
            logThis.AppendLine("*************************************");
            logThis.AppendLine("   TCP Connection" + strConnection + strLocation );
            logThis.AppendFormat("IP Address: {0}", endPoint.Address.ToString());
            logThis.AppendLine();
            logThis.AppendFormat("Port Number: {0}", endPoint.Port);
            logThis.AppendLine();
            logThis.AppendFormat("Client Number: {0}", ClientNumber);
            logThis.AppendLine();
            logThis.AppendLine("*************************************");

            lock (logFile)
            {
                using (StreamWriter sw = logFile.AppendText())
                {
                    sw.WriteLine(logThis.ToString());
                    sw.Close();
                }
            }
        }


    }
}
