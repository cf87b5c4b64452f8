/*
 * Carries one trace line to display handlers: the connection and device that produced it, its
 * direction and severity, the message text and a time stamp.
 */
using System;

using RemoteConnectionManager.Connections.Enums;

namespace RemoteConnectionManager.Connections.EventArgs
{
    public class DisplayDataEventArgs : System.EventArgs
   {
        #region Constructors

        private string connectionID;
        private string deviceID;
        /// <summary>
        /// Both trace enums default to All when the raiser leaves them unset.
        /// </summary>
        private TraceOptionType traceOption;
        private TraceLevelType traceLevel;
        private string msg;
        /// <summary>
        /// Held as text rather than DateTime, so its format is whatever the raiser writes, and any
        /// sorting compares strings.
        /// </summary>
        private string timeStamp;

        #endregion

        #region Properties

        public string ConnectionID
        {
            get { return connectionID; }
            set { connectionID = value; }
        }

        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        public TraceOptionType TraceOption
        {
            get { return traceOption; }
            set { traceOption = value; }
        }

        public TraceLevelType TraceLevel
        {
            get { return traceLevel; }
            set { traceLevel = value; }
        }
        
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        public string TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        #endregion
   }
}
