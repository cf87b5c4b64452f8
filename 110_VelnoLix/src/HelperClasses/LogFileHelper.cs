// LogFileHelper: the interface's logs, written from its callers. Errors always go to VelnoLix_Errors.log beside the
// program; the data sent and received on the ZALVERO interface socket and on the state (TN3270) connection, and each
// connection's end points, go to VelnoLix.log while the status window's trouble-shooting menu has them turned on.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace VelnoLix.HelperClasses
{
    public static class LogFileHelper
    {
        public enum writeLogDataType
        {
            ZALVERO_INTERFACE_SEND,
            ZALVERO_INTERFACE_RECEIVE,
            TN3270_SEND,
            TN3270_RECEIVE
        }

        public static bool Logging_ZALVEROInterface_MsgHeaders;
        public static bool Logging_ZALVEROInterface_PlainText;
        public static bool Logging_ZALVEROInterface_RawData;
        public static bool Logging_ZALVEROInterface_HeartBeat;
        public static bool Logging_StateServer_MsgHeader;
        public static bool Logging_StateServer_MsgParsing;
        public static bool Logging_StateServer_PlainText;
        public static bool Logging_StateServer_RawData;
        public static bool Logging_StateServer_HeartBeat;

        private static readonly object m_Lock = new object();

        private static bool isZalvero(writeLogDataType dataType)
        {
            return dataType == writeLogDataType.ZALVERO_INTERFACE_SEND || dataType == writeLogDataType.ZALVERO_INTERFACE_RECEIVE;
        }

        private static void append(string fileName, string text)
        {
            lock (m_Lock)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName),
                    string.Format("{0:MM/dd/yyyy HH:mm:ss.fff} {1}{2}", DateTime.Now, text, Environment.NewLine));
            }
        }

        public static void writeToErrorLog(string detail, string errorType, string source, int errorCode, string message)
        {
            append("VelnoLix_Errors.log", string.Format("[{0}] {1} ({2}): {3}{4}{5}", errorType, source, errorCode, message, Environment.NewLine, detail));
        }

        /// <summary>Logs length bytes of data as hex (raw data) and as text (plain text), as turned on for its side.</summary>
        public static void writeLog(byte[] data, int length, int counter, writeLogDataType dataType, int clientNumber)
        {
            bool raw = isZalvero(dataType) ? Logging_ZALVEROInterface_RawData : Logging_StateServer_RawData;
            bool plain = isZalvero(dataType) ? Logging_ZALVEROInterface_PlainText : Logging_StateServer_PlainText;
            if (!raw && !plain)
                return;
            StringBuilder text = new StringBuilder();
            length = Math.Min(length, data.Length);
            text.AppendFormat("{0} #{1} client {2}, {3} bytes", dataType, counter, clientNumber, length);
            if (raw)
                text.Append(Environment.NewLine).Append(BitConverter.ToString(data, 0, length));
            if (plain)
                text.Append(Environment.NewLine).Append(Encoding.ASCII.GetString(data, 0, length));
            append("VelnoLix.log", text.ToString());
        }

        public static void writeTCPConnectionToLog(IPEndPoint endPoint, writeLogDataType dataType, int clientNumber)
        {
            if (isZalvero(dataType) ? Logging_ZALVEROInterface_MsgHeaders : Logging_StateServer_MsgHeader)
                append("VelnoLix.log", string.Format("{0} client {1}: {2}", dataType, clientNumber, endPoint));
        }
    }
}
