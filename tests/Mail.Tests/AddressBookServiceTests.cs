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
}
