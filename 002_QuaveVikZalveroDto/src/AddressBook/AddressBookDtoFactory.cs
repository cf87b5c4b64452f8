using System;

namespace QuaveVik.Zalvero.Dto.AddressBook
{
    /// <summary>
    /// Holds no state. Each method returns a new instance from a constructor, so two calls never
    /// hand back the same object.
    /// </summary>
    public class AddressBookDtoFactory : IAddressBookDtoFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddressBookDtoFactory"/> class.
        /// </summary>
        public AddressBookDtoFactory()
        {
        }

        /// <summary>
        /// News the address.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public Address NewAddress(Guid id)
        {
            // Address exposes no Id setter, so the id must be supplied here.
            return new Address(id);
        }

        /// <summary>
        /// News the address list.
        /// </summary>
        /// <returns></returns>
        public AddressList NewAddressList()
        {
            // The remaining types either have settable ids or no id at all, so these methods take
            // no arguments.
            return new AddressList();
        }

        /// <summary>
        /// News the contact.
        /// </summary>
        /// <returns></returns>
        public Contact NewContact()
        {
            return new Contact();
        }

        /// <summary>
        /// News the mail group.
        /// </summary>
        /// <returns></returns>
        public MailGroup NewMailGroup()
        {
            return new MailGroup();
        }

        /// <summary>
        /// News the contact list item.
        /// </summary>
        /// <returns></returns>
        public ContactListItem NewContactListItem()
        {
            return new ContactListItem();
        }

        /// <summary>
        /// News the group list item.
        /// </summary>
        /// <returns></returns>
        public GroupListItem NewGroupListItem()
        {
            return new GroupListItem();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OrgGroupContactListItem"/> class.
        /// </summary>
        /// <returns></returns>
        public OrgGroupContactListItem NewOrgGroupContactListItem()
        {
            // Unlike the other types created here, this one leaves every string null until it is
            // set.
            return new OrgGroupContactListItem();
        }

    }
}
