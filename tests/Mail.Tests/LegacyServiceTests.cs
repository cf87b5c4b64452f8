using System;
using System.Collections.Generic;
using System.ServiceModel;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.LegacyServiceProxy;
using Xunit;

// The legacy contract (117 → 160 → 031 → 037/061 → the mail database) as the VB6 programs reach it through 021's proxy.
[Collection("MailHost")]
public class LegacyServiceTests
{
    [Fact]
    public void LogOnSendToManyMarkReadAndSetAUsersStatus()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            server.AddMailUser("BLEE", "B300", "Bob Lee", "Secret3", org);
            var legacy = new LegacyMailServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8736/Legacy"));
            try
            {
                // a wrong password gets no credential
                Assert.Null(legacy.LegacyGetCredentialByLogOnId("JDOE", "wrong", "RMS", "", "AG1"));
                Credential john = legacy.LegacyGetCredentialByLogOnId("JDOE", "Secret1", "RMS", "", "AG1");
                string inbox = "SELECT mm.MbMessageID FROM MbMessage mm JOIN MbMessageMbFolder x ON x.MbMessageID = mm.MbMessageID JOIN MbFolder f ON f.MbFolderID = x.MbFolderID" +
                    " JOIN Mailbox b ON b.MailboxID = f.MailboxID WHERE f.FolderType = 1 AND b.DisplayNameShort = ";
                // an officer without mail: the sender gets an undeliverable notice in his inbox
                Assert.True(legacy.SendMultiRecipientMessage("", new List<string> { "X999" }, "Court date", "Tuesday 0900.", "RMS", "AG1", john));
                string undelivered = server.Sql("-t -A -c \"" + inbox + "'JDOE'\"").Trim();
                Assert.Equal("Undeliverable Mail", server.Sql("-t -A -c \"SELECT m.SubjectText FROM MbMessage mm JOIN Message m ON m.MessageID = mm.MessageID WHERE mm.MbMessageID = '" + undelivered + "'\"").Trim());
                Assert.True(legacy.SendMultiRecipientMessage("", new List<string> { "M200", "B300", "M200" }, "Court date", "Tuesday 0900.", "RMS", "AG1", john));
                // one copy each for Mary (named twice) and Bob
                string mary = server.Sql("-t -A -c \"" + inbox + "'MSMITH'\"").Trim();
                Assert.True(Guid.TryParse(mary, out _), mary);
                Assert.True(Guid.TryParse(server.Sql("-t -A -c \"" + inbox + "'BLEE'\"").Trim(), out _));

                Credential maryCredential = legacy.LegacyGetCredentialByLogOnId("MSMITH", "Secret2", "RMS", "", "AG1");
                Assert.True(legacy.MarkMessageRead(mary, "093000", "20261214", maryCredential));
                Assert.Equal("t|6", server.Sql("-t -A -c \"SELECT ShowAsRead, Status FROM MbMessage WHERE MbMessageID = '" + mary + "'\"").Trim());

                Assert.True(legacy.LegacyIsValidMailUser("B300", "RMS", "AG1", john));
                Assert.True(legacy.LegacySetUserStatus("B300", "RMS", false, "AG1", john));
                Assert.Equal("2", server.Sql("-t -A -c \"SELECT u.Status FROM Users u JOIN MailUserMap m ON m.UserGuid = u.UserID::text WHERE m.OfficerID = 'B300'\"").Trim());
            }
            finally { legacy.Abort(); }
        }
    }
}
