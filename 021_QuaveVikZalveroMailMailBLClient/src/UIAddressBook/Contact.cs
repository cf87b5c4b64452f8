/*
 * Adapts a ContactListItemUIModel to IContact. It shows the contact as its name followed by its
 * primary address in angle brackets, always selects that primary address, and is never a group.
 */
using System;

using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{ 
    public class Contact : IContact
    {
        ContactListItemUIModel _contact;

        public Contact(ContactListItemUIModel contact)
        {
            _contact = contact;
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public string DisplayName
        {
            get
            {
                // Example: a display name "Ann" with Url "u1" gives "Ann <u1>". The primary
                // address must be non-null when this is read.
                return _contact.DisplayName + " <" + _contact.PrimaryAddress.Url + ">";
            }
        }

        public AddressUIModel SelectedAddress
        {
            get { return _contact.PrimaryAddress; }
        }

        public bool Group
        {
            get { return false; }
        }

        /// <summary>
        /// This is an explicit interface implementation, so GroupId can be reached only through an
        /// IContact reference.
        /// </summary>
        Guid IContact.GroupId
        {
            get { return new Guid(); }
        }
    }
}
