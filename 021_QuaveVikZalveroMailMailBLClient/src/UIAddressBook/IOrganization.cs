/*
 * Describes an organization by id and name, with the list of IGroup entries it holds.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{
	public interface IOrganization
	{
        Guid OrganizationId { get; }
		string Name { get; }
        IList<IGroup> Groups { get; }
    }
}
