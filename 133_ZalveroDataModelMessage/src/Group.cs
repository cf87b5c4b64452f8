/*
 * Pairs a group ID with a display name, both starting as empty strings. Nothing here checks or
 * links either value.
 */
namespace Zalvero.DataModel.Message
{
    public class Group
    {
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

        public string DisplayName
        {
            get
            {
                return m_DisplayName;
            }
            set
            {
                m_DisplayName = value;
            }
        }

        private string m_ID = string.Empty;
        private string m_DisplayName = string.Empty;
    }
}
