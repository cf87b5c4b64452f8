using System;
using System.Linq;
using System.ServiceModel;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy;
using Xunit;

// The address book service (117 → 176 → 031 → 061 → the mail database) through 021's generated proxy.
[Collection("MailHost")]
public class AddressBookServiceTests
{
    // one security session for all the logons (under Mono a second session after an aborted one may go unanswered)
    internal static Credential[] LogOn(params string[] logonsAndPasswords)
    {
        var security = new SecurityServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8734/Security"));
        try
        {
            return Enumerable.Range(0, logonsAndPasswords.Length / 2)
                .Select(i => security.GetUserCredential(logonsAndPasswords[2 * i], logonsAndPasswords[2 * i + 1], "RMS", "", "AG1")).ToArray();
        }
        finally { security.Abort(); }
    }

    [Fact]
    public void GroupsAreMadeAndTheirMembersAddedAndRemoved()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            Credential john = LogOn("JDOE", "Secret1")[0];
            var book = new AddressBookServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8735/AddressBook"));
            try
            {
                Guid mary = book.GetContactList(john).Single(c => c.DisplayName == "Mary Smith").Id;
                MailGroup day = new MailGroup { Id = Guid.NewGuid(), Name = "Day Shift", Organization = org }, all = new MailGroup { Id = Guid.NewGuid(), Name = "All Shifts", Organization = org };
                Assert.True(book.ModifyGroup(day, ModifyGroupType.Add, john));
                Assert.True(book.ModifyGroup(all, ModifyGroupType.Add, john));
                Assert.True(book.ModifyContactWithinGroup(mary, day.Id.Value, ModifyGroupType.Add, john));
                Assert.True(book.ModifyGroupWithinGroup(all.Id.Value, day.Id.Value, ModifyGroupType.Add, john));
                Assert.Equal("Mary Smith", book.GetContactsByGroup(day.Id.Value, john).Single().DisplayName);
                Assert.Equal("Day Shift", book.GetGroupListByGroup(all.Id.Value, john).Single().DisplayName);

                Assert.True(book.ModifyContactWithinGroup(mary, day.Id.Value, ModifyGroupType.Remove, john));
                Assert.Empty(book.GetContactsByGroup(day.Id.Value, john));
                Assert.True(book.ModifyGroup(all, ModifyGroupType.Remove, john));
                Assert.Equal("Day Shift", book.GetGroupList(john).Single().DisplayName);
            }
            finally { book.Abort(); }
        }
    }

    [Fact]
    public void AddressListsAndOrganizations()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            Credential john = LogOn("JDOE", "Secret1")[0];
            var book = new AddressBookServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8735/AddressBook"));
            try
            {
                Organization agency = book.GetOrganizations(john).Single();
                Assert.Equal(org, agency.Id);
                Assert.Equal("Sample Agency", agency.Name);
                Assert.Equal(new[] { "jdoe@law.ag1.mail John Doe", "msmith@law.ag1.mail Mary Smith" }, book.GetAddressList(john).Select(a => a.Url + " " + a.Description).OrderBy(a => a));
                Assert.Equal(new[] { "John Doe", "Mary Smith" }, book.GetContactsByOrganization(org, john).Select(c => c.DisplayName).OrderBy(n => n));
                Assert.Null(book.GetContactsByOrganization(Guid.Empty, john));

                // each contact once for the agency, then once per group that reaches it (a nested group's under the outer one)
                Guid mary = book.GetContactList(john).Single(c => c.DisplayName == "Mary Smith").Id;
                MailGroup day = new MailGroup { Id = Guid.NewGuid(), Name = "Day Shift", Organization = org }, all = new MailGroup { Id = Guid.NewGuid(), Name = "All Shifts", Organization = org };
                Assert.True(book.ModifyGroup(day, ModifyGroupType.Add, john));
                Assert.True(book.ModifyGroup(all, ModifyGroupType.Add, john));
                Assert.True(book.ModifyContactWithinGroup(mary, day.Id.Value, ModifyGroupType.Add, john));
                Assert.True(book.ModifyGroupWithinGroup(all.Id.Value, day.Id.Value, ModifyGroupType.Add, john));
                Assert.Equal(new[] { "/John Doe jdoe@law.ag1.mail", "/Mary Smith msmith@law.ag1.mail", "All Shifts/Mary Smith msmith@law.ag1.mail", "Day Shift/Mary Smith msmith@law.ag1.mail" },
                    book.GetContactByOrgGroupContacts(john).Select(i => i.GroupName + "/" + i.DisplayName + " " + i.AddressURL).OrderBy(i => i, StringComparer.Ordinal));

                // two groups each inside the other: the list is the same
                Assert.True(book.ModifyGroupWithinGroup(day.Id.Value, all.Id.Value, ModifyGroupType.Add, john));
                Assert.Equal(new[] { "/John Doe jdoe@law.ag1.mail", "/Mary Smith msmith@law.ag1.mail", "All Shifts/Mary Smith msmith@law.ag1.mail", "Day Shift/Mary Smith msmith@law.ag1.mail" },
                    book.GetContactByOrgGroupContacts(john).Select(i => i.GroupName + "/" + i.DisplayName + " " + i.AddressURL).OrderBy(i => i, StringComparer.Ordinal));
            }
            finally { book.Abort(); }
        }
    }
}
