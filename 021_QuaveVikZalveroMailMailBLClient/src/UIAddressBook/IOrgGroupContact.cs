/*
 * Combines organization, mail group, contact and contact address ids, names and descriptions into
 * a single read-only row.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{
	public interface IOrgGroupContact
	{
		Guid OrganizationID { get; }
		string OrgNameShort { get; }
		string OrgNameLong { get; }
		Guid MailGroupID { get; }
		string GroupName { get; }
		Guid ContactID { get; }
		string DisplayName { get; }
		Guid ContactAddressURLID { get; }
		string AddressURL { get; }
		string AddressURLDescription { get; }
	}
}
