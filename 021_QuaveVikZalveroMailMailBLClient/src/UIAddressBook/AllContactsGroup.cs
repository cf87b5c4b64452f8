/*
 * Presents a contact list supplied by the caller as a group with the fixed label "All Contacts".
 * The list passed in is stored and returned as is, so later changes to it show through Contacts.
 */
using System.Collections.Generic;

using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{
    public class AllContactsGroup : IGroup
    {
        IList<IContact> _contacts;

        public AllContactsGroup(IList<IContact> allContacts)
        {
            _contacts = allContacts;
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public string DisplayName
        {
            get { return "All Contacts"; }
        }

        /// <summary>
        /// This group never matches any text, so a text search cannot select it.
        /// </summary>
        public bool MatchesText(string text)
        {
            return false;
        }

        public IList<IContact> Contacts
        {
            get { return _contacts; }
        }
    }
}
