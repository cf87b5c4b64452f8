using System;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using Xunit;

// The Secure Mail window's jobs after login, through 021's business objects as 059 makes them: 117's mail and
// address book services, 031, 061 and the mail database.
[Collection("MailHost")]
public class MailJobsTests
{
    [Fact]
    public void FoldersAddressBookSendReadMoveAndDelete()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            server.Sql("-c \"INSERT INTO MailGroup (MailGroupID, Description, OrganizationID) VALUES ('" + org + "', 'Day Shift', '" + org + "');" +
                " INSERT INTO MailGroupList SELECT '" + org + "', ContactID, 1, '" + org + "' FROM Contact WHERE DisplayName = 'Mary Smith'\"");
            MailBLClientFactory factory = new MailBLClientFactory() { CmnDataPath = server.CmnData };
            CredentialUIModel john = factory.NewSecurityBusiness().GetUserCredential("JDOE", "Secret1", "RMS", "", "AG1");
            CredentialUIModel mary = factory.NewSecurityBusiness().GetUserCredential("MSMITH", "Secret2", "RMS", "", "AG1");

            // address book: contacts, groups and a group's members; the sender is the user's own contact
            IAddressBookBusiness book = factory.NewAddressBookBusiness(john);
            Assert.Equal(new[] { "John Doe", "Mary Smith" }, book.GetContactList().Select(c => c.DisplayName));
            Assert.Equal("Day Shift", book.GetGroupList().Single().DisplayName);
            Assert.Equal("Mary Smith", book.GetContactsByGroup(org).Single().DisplayName);
            var me = book.GetCredentialContact().PrimaryAddress;

            IMailBusiness johnMail = factory.NewMailBusiness(john);
            MailMessageUIModel message = johnMail.GetNewMailMessage(new SenderUIModel(new MailDtoFactory()) { Url = me.Url, Description = me.Description });
            message.Recipients.Add(new RecipientUIModel(new MailDtoFactory()) { RecipientType = RecipientTypeUIModel.To, Url = "msmith@law.ag1.mail", Description = "Mary Smith" });
            message.SubjectText = "Shift change";
            message.Body = "Briefing moves to 0700.";
            Assert.True(johnMail.SendMessage(message));

            // the folder list counts the new message; the message list and the preview show it
            IMailBusiness maryMail = factory.NewMailBusiness(mary);
            XElement[] folders = XElement.Parse(maryMail.GetMailboxDefinition()).Descendants("Folder").ToArray();
            XElement inbox = folders.Single(f => (string)f.Attribute("Type") == "INBOX");
            Assert.Equal("1", (string)inbox.Attribute("UnreadCount"));
            Guid trash = new Guid((string)folders.Single(f => (string)f.Attribute("Type") == "TRASH").Attribute("Id"));
            var item = maryMail.GetMailListItems(new Guid((string)inbox.Attribute("Id")), null, true).Single();
            Assert.Equal("Shift change", item.SubjectText);
            Assert.Equal("jdoe@law.ag1.mail", item.Sender.Url);
            Assert.False(item.IsRead);
            MailMessageUIModel read = maryMail.GetMailMessage(item.MailboxMessageId);
            Assert.Equal("Briefing moves to 0700.", read.Body);
            Assert.Equal("msmith@law.ag1.mail", read.Recipients.Single().Url);
            Assert.Contains("Briefing moves to 0700.", maryMail.GetMessagePreviewRtf(read, true, null));

            // a delivered message stays out of the trash until it is read; deleted there, it leaves the lists
            Assert.False(maryMail.MoveToFolder(item.MailboxMessageId, trash));
            Assert.True(maryMail.UpdateMbMessageStatus(item.MailboxMessageId, MailboxMessageStatusTypeBLClient.Read, MailClientTypeBLClient.MailClient));
            Assert.True(maryMail.MoveToFolder(item.MailboxMessageId, trash));
            Assert.True(maryMail.GetMailListItems(trash, null, false).Single().IsRead);
            Assert.True(maryMail.DeleteSelectedMailMessage(item.MailboxMessageId));
            Assert.Empty(maryMail.GetMailListItems(trash, null, false));
        }
    }
}
