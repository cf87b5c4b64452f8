/*
 * A minimal list row for a group, holding a Guid identifier and a display name, both serialized as
 * contract members.
 */
using System;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.AddressBook
{
    [DataContract(Name = "GroupListItem")]
    public class GroupListItem
    {
        #region Fields

        private Guid _id;
        private string _displayName;
        #endregion Fields

        #region Constructors

        public GroupListItem()
        {
            // Id stays Guid.Empty until set.
            _displayName = string.Empty;
        }

        #endregion Constructors

        #region Properties

        [DataMember(Name = "Id")]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember(Name = "DisplayName")]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        #endregion Properties
    }
}
