/*
 * Describes one delivery service for a contact: a service ID, an integer sequence number, and a
 * user ID and password. The strings start empty.
 */
namespace Zalvero.DataModel.Message
{
    public class MessageContactService
    {
        // Public Properties
        public string ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// Defaults to 0. Nothing in this class checks its range or whether it is unique among a
        /// contact's services.
        /// </summary>
        public int SequenceNumber
        {
            get
            {
                return m_SequenceNumber;
            }
            set
            {
                m_SequenceNumber = value;
            }
        }

        public string UserID
        {
            get
            {
                return m_UserID;
            }
            set
            {
                m_UserID = value;
            }
        }

        /// <summary>
        /// Held as a plain string and returned exactly as set. The getter applies no
        /// transformation.
        /// </summary>
        public string UserPassword
        {
            get
            {
                return m_UserPassword;
            }
            set
            {
                m_UserPassword = value;
            }
        }

        
        // ----------
        // Protected Data Members
        // ----------
        private string m_ServiceID = string.Empty;

        private string m_ID = string.Empty;

        private int m_SequenceNumber;

        private string m_UserID = string.Empty;

        private string m_UserPassword = string.Empty;
    }
}
