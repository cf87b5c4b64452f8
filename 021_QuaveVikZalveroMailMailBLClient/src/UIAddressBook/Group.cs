/*
 * Pairs a GroupListItemUIModel, which supplies only the display name, with a list of member
 * contacts that was built separately. Both are exposed through IGroup, and ToString returns the
 * name.
 */
using System.Collections.Generic;

using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{
    public class Group : IGroup
    {
        GroupListItemUIModel _group;
		IList<IContact> _contacts;

        public Group(GroupListItemUIModel group, IList<IContact> contacts)
        {
            _group = group;
			_contacts = contacts;
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public string DisplayName
        {
            get
            {
                return _group.DisplayName;
            }
        }

		/// <summary>
		/// Returns the list passed to the constructor as is, so the caller and this group share it.
		/// </summary>
		public System.Collections.Generic.IList<IContact> Contacts
		{
			get { return _contacts; }
		}
    }
}
