/*
 * Holds one state user's credentials, device ORI, LU name, collect logon flag and last-activity
 * time; apart from DeviceORI, these change only through its methods.
 */
using System;

namespace VelnoLix.Classes
{
    public class StateUser
    {
        private string m_UserID = "";
        public string UserID
        {
            get { return m_UserID; }
        }
        private string m_PassWord = "";
        public string PassWord
        {
            get { return m_PassWord; }
        }
        /// <summary>
        /// Set when the object is created, then refreshed by updateLastActive and loginUser.
        /// </summary>
        private DateTime m_LastActive = DateTime.Now;
        public DateTime LastActive
        {
            get { return m_LastActive; }
        }

        private string m_DeviceORI = "";
        public string DeviceORI
        {
            get { return m_DeviceORI; }
            set { m_DeviceORI = value; }
        }

        private bool m_LoggedIntoCollect = false;
        public bool LoggedIntoCollect
        {
            get { return m_LoggedIntoCollect; }
        }

        private string m_LUName = "";
        public string LUName
        {
            get { return m_LUName; }
        }

        public StateUser()
        {
        }

        public void updateLastActive(string deviceORI)
        {
            m_DeviceORI = deviceORI;
            m_LastActive = System.DateTime.Now;
        }

        /// <summary>
        /// Records the credentials, device and LU, marks the user as logged into collect and
        /// refreshes LastActive.
        /// </summary>
        public void loginUser(string userID, string passWord, string deviceORI, string LUName)
        {
            m_UserID = userID;
            m_PassWord = passWord;
            m_DeviceORI = deviceORI;
            m_LUName = LUName;
            m_LoggedIntoCollect = true;
            m_LastActive = System.DateTime.Now;
        }

        /// <summary>
        /// Clears only the LU name and the logon flag; the credentials, device ORI and LastActive
        /// keep their values.
        /// </summary>
        public void logoffUser()
        {
            m_LUName = "";
            m_LoggedIntoCollect = false;
        }
    }
}
