using System;
using System.Text;

namespace VelnoLix.Events
{
    public class CollectConnectionStatusEventArgs : EventArgs
    {
        private string m_Status = "";
        /// <summary>
        /// The stored status always starts with the fixed ADMIN.CTMESSAGE.TXT line, then the given
        /// text, each ending in a line break.
        /// </summary>
        public CollectConnectionStatusEventArgs(string Status)
        {
            StringBuilder BuildStatus = new StringBuilder();
            BuildStatus.AppendLine("ADMIN.CTMESSAGE.TXT");
            BuildStatus.AppendLine(Status);
            m_Status = BuildStatus.ToString();
        }

        public string Status
        {
            get { return m_Status; }
        }
    }
}
