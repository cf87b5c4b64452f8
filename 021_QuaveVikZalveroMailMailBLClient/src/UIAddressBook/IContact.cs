/*
 * Describes an address-book entry by display name and selected address, with a Group flag and a
 * GroupId beside them.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{
	public interface IContact
	{
        string DisplayName { get; }
        AddressUIModel SelectedAddress { get; }
        bool Group { get; }
        Guid GroupId { get; }
    }
}
