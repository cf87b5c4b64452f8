using System;
using System.Collections.Generic;
using System.ServiceModel;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.LegacyServiceProxy;
using Xunit;

// The legacy contract's group send and its user upkeep, which 037 trusts through 031's internal password.
[Collection("MailHost")]
public class LegacyUserTests
{
    [Fact]
    public void SendToAGroupAndCreateAndUpdateUsers()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            // the agency's organization and its shared folder, which each new mailbox gets a copy of
            server.Sql("-c \"INSERT INTO AgencyOrganization VALUES ('AG1', 'RMS', '" + org + "');" +
                " INSERT INTO MbFolder (MbFolderID, OrganizationID, DisplayNameShort, DisplayNameLong, FolderType) VALUES (gen_random_uuid(), '" + org + "', 'Bulletins', 'Bulletins', 5)\"");
            var legacy = new LegacyMailServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8736/Legacy"));
            var book = new AddressBookServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8735/AddressBook"));
            try
            {
                Credential john = legacy.LegacyGetCredentialByLogOnId("JDOE", "Secret1", "RMS", "", "AG1");
                // a program started with a logon id alone signs on with the internal password
                Assert.Equal(john.User.Id, legacy.LegacyGetCredentialByLogOnId("JDOE", "*_LegacyPassword_*", "RMS", "", "AG1").User.Id);
                MailGroup day = new MailGroup { Id = Guid.NewGuid(), Name = "Day Shift", Organization = org };
                Assert.True(book.ModifyGroup(day, ModifyGroupType.Add, john));
                foreach (var c in book.GetContactList(john)) if (c.DisplayName == "Mary Smith") Assert.True(book.ModifyContactWithinGroup(c.Id, day.Id.Value, ModifyGroupType.Add, john));
                Assert.True(legacy.SendMultiRecipientMessage("Day Shift", new List<string>(), "Roll call", "0600.", "RMS", "AG1", john));
                Assert.Equal("Roll call", server.Sql("-t -A -c \"SELECT m.SubjectText FROM MbMessage mm JOIN Message m ON m.MessageID = mm.MessageID JOIN MbMessageMbFolder x ON x.MbMessageID = mm.MbMessageID JOIN MbFolder f ON f.MbFolderID = x.MbFolderID JOIN Mailbox b ON b.MailboxID = f.MailboxID WHERE f.FolderType = 1 AND b.DisplayNameShort = 'MSMITH'\"").Trim());

                Assert.True(legacy.CreateMailUser("K400", "KJONES", "Jones", "Kim", "", "", "", "AG1", "P", "Day Shift", "RMS", "", john));
                Assert.True(legacy.CreateInterfaceUser("INCIC", "AG1", "RMS", john));
                // an e-mail user id is taken once a user's address holds it (031 looks up <id>@<organization>.<agency>.mail)
                Assert.False(legacy.IsEmailUserIdAvailable("kim.jones", "J100", "RMS", "AG1", john));
                Assert.True(legacy.IsEmailUserIdAvailable("lchen", "J100", "RMS", "AG1", john));
                Assert.True(legacy.UpdateUser("KJONES", "K400", "RMS", "Jones", "Kimberly", "", "", "", "AG1", "P", 1, "", "", john));
                Assert.Equal("Kimberly Jones|kim.jones@law.ag1.mail|Kimberly Jones|Bulletins", server.Sql("-t -A -c \"SELECT u.DisplayName, a.AddressURL, a.AddressDescription, f.DisplayNameShort FROM MailUserMap m JOIN Users u ON u.UserID::text = m.UserGuid" +
                    " JOIN Mailbox b ON b.UserID = u.UserID JOIN MailboxAddressURL x ON x.MailboxID = b.MailboxID JOIN AddressURL a ON a.AddressURLID = x.AddressURLID" +
                    " JOIN MbFolder f ON f.MailboxID = b.MailboxID AND f.MbFolderID_Master IS NOT NULL WHERE m.OfficerID = 'K400'\"").Trim());
                Assert.Equal("Kimberly Jones", server.Sql("-t -A -c \"SELECT c.DisplayName FROM MailGroupList g JOIN Contact c ON c.ContactID = g.ItemID WHERE c.DisplayName LIKE 'Kim%'\"").Trim());
                Assert.Contains(book.GetAddressList(john), a => a.Url == "kim.jones@law.ag1.mail" && a.Description == "Kimberly Jones");
                Assert.Equal("ncic@law.ag1.mail", server.Sql("-t -A -c \"SELECT a.AddressURL FROM MailUserMap m JOIN Mailbox b ON b.UserID::text = m.UserGuid JOIN MailboxAddressURL x ON x.MailboxID = b.MailboxID" +
                    " JOIN AddressURL a ON a.AddressURLID = x.AddressURLID WHERE m.OfficerID = 'INCIC'\"").Trim());
            }
            finally { legacy.Abort(); book.Abort(); }
        }
    }
}
