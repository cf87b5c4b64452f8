/*
 * Carries a contact ID and a group ID, both starting as empty strings, together with a
 * UserCredential built when the object is constructed.
 */
using Zalvero.DataModel.Common;

namespace Zalvero.DataModel.Message
{
    public class ContactParameters
    {
        // Public Properties
        public string ContactID
        {
            get
            {
                return m_ContactID;
            }
            set
            {
                m_ContactID = value;
            }
        }

        public string GroupID
        {
            get
            {
                return m_GroupID;
            }
            set
            {
                m_GroupID = value;
            }
        }

        /// <summary>
        /// A public field, not a property, so callers can replace it or set it to null.
        /// </summary>
        public UserCredential User = new UserCredential();


        // Protected Data Members
        private string m_ContactID = string.Empty;
        private string m_GroupID = string.Empty;
    }
}
