/*
 * Holds one recipient of a page: a display name, three string identifiers and a string-to-string
 * map, each starting empty rather than null. MessageContact extends it with a transmission mode
 * and delivery services, and NewPageParameters keeps a list of these as its recipients.
 */
using System.Collections.Generic;

namespace Zalvero.DataModel.Message
{
    public class ContactForPages
    {
        // ----------
        // Public Properties
        // ----------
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

        public string OfficerID
        {
            get
            {
                return m_OfficerID;
            }
            set
            {
                m_OfficerID = value;
            }
        }

        public string PorF
        {
            get
            {
                return m_PorF;
            }
            set
            {
                m_PorF = value;
            }
        }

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
        /// The map starts empty, but the setter accepts any value, including null, so code that
        /// reads it after an assignment cannot assume a live dictionary. Keys use the default
        /// string comparer, so lookups are ordinal and case-sensitive.
        /// </summary>
        public Dictionary<string, string> GroupStatus
        {
            get
            {
                return m_GroupStatus;
            }
            set
            {
                m_GroupStatus = value;
            }
        }

        // ----------
        // Protected Data Members
        // ----------
        private string m_DisplayName = string.Empty;

        private string m_ID = string.Empty;

        private string m_OfficerID = string.Empty;

        private string m_PorF = string.Empty;

        private Dictionary<string, string> m_GroupStatus = new Dictionary<string, string>();
    }
}
