/*
 * Presents one AddressUIModel as an IContact that has no contact record behind it. Its display
 * text is the address description, it selects that same address, and it never reports itself as a
 * group.
 */
using System;

using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{
    public class AddressOnlyContact : IContact
    {
        AddressUIModel _address;

        public AddressOnlyContact(AddressUIModel address)
        {
            _address = address;
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public string DisplayName
        {
            get
            {
                return _address.Description;
            }
        }

        /// <summary>
        /// Uses string ==, an exact, case-sensitive comparison. Example: "Home" does not match
        /// "home". A null text matches only when the description is also null.
        /// </summary>
        public bool MatchesText(string text)
        {
            if (text == DisplayName)
            {
                return true;
            }

            return false;
        }

        public AddressUIModel SelectedAddress
        {
            get { return _address; }
        }

        public bool Group
        {
            get { return false; }
        }

        public Guid GroupId
        {
            get { return new Guid(); }
        }
    }
}
