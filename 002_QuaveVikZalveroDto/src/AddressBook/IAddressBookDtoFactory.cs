/*
 * Declares one creation method per address-book type; only NewAddress takes an argument, the Guid
 * the new Address keeps as its identifier.
 */
using System;

namespace QuaveVik.Zalvero.Dto.AddressBook
{
    public interface IAddressBookDtoFactory
    {
        Address NewAddress(Guid id);

        AddressList NewAddressList();

        Contact NewContact();

        MailGroup NewMailGroup();

        ContactListItem NewContactListItem();

        GroupListItem NewGroupListItem();

        OrgGroupContactListItem NewOrgGroupContactListItem();
    }
}
