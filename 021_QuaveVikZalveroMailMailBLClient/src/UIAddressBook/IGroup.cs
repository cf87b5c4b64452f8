/*
 * Describes a named group holding a list of IContact entries.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{
	public interface IGroup
	{
        string DisplayName { get; }
        IList<IContact> Contacts { get; }
    }
}
