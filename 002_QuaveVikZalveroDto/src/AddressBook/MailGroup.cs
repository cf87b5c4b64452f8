/*
 * A mail group as a data contract: a nullable identifier, a name, the nullable Guid of an
 * organization and a status code.
 */
using System;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.AddressBook
{
    [DataContract(Name = "MailGroup")]
    public class MailGroup
    {
        #region Fields

        private Guid? _id;
        private string _name;
        /// <summary>
        /// Holds just the organization's Guid, not a Security.Organization object as
        /// ContactListItem does.
        /// </summary>
        private Guid? _organization;
        private int _status;
        #endregion Fields

        #region Constructors

        public MailGroup()
        {
            // Id and Organization stay null and Status 0 until set.
            _name = string.Empty;
        }

        #endregion Constructors

        #region Properties

        [DataMember(Name = "Id")]
        public Guid? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember(Name = "Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember(Name = "Organization")]
        public Guid? Organization
        {
            get { return _organization; }
            set { _organization = value; }
        }

        /// <summary>
        /// No DataMember, so Status is not serialized and a group read back from serialized form
        /// carries 0.
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion Properties
    }
}
