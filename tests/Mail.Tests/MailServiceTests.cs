using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.MailServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy;
using Xunit;

// The mail service (117 → 005 → 031 → 061 → the mail database) through 021's generated proxy.
[Collection("MailHost")]
public class MailServiceTests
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

    // a folder of the user's mailbox by its type, as the folder list's XML holds it
    static Guid Folder(MailServiceContractClient mail, Credential user, string type)
    {
        return new Guid((string)XElement.Parse(mail.GetMailboxDefinition(user)).Descendants("Folder").Single(f => (string)f.Attribute("Type") == type).Attribute("Id"));
    }

    // John's message to Mary, sent through the service
    static void Send(MailServiceContractClient mail, Credential john, string subject)
    {
        Assert.True(mail.SendMessage(new MailMessage { MessageId = Guid.NewGuid(), Sender = new Sender { Url = "jdoe@law.ag1.mail", Description = "John Doe" }, SubjectText = subject,
            Body = "Briefing moves to 0700.", Recipients = new List<Recipient> { new Recipient { Url = "msmith@law.ag1.mail", Description = "Mary Smith", RecipientType = RecipientType.To } } }, john));
    }

    [Fact]
    public void SendSearchFileInAFolderAndEmptyTheTrash()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            Credential[] users = LogOn("JDOE", "Secret1", "MSMITH", "Secret2");
            Credential john = users[0], mary = users[1];
            var mail = new MailServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8733/Mail"));
            try
            {
                Send(mail, john, "Shift change");

                Mailbox box = mail.GetUserMailBox(mary);
                Guid inbox = Folder(mail, mary, "INBOX"), trash = Folder(mail, mary, "TRASH");
                Assert.True(mail.NewMailExists(mary, box.Id));
                Assert.True(mail.MailboxHasUnreadMessages(inbox, mary));
                MailMessageListItem item = mail.GetUnreadMailListItems(inbox, null, false, mary).Single();
                Assert.Equal("Shift change", mail.GetMailMessages(inbox, DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddHours(1), true, mary).Single().SubjectText);

                // the body text is found, other text is not
                MailSearchCriteria search = new MailSearchCriteria { SearchText = "0700", SearchIn = SearchIn.SubjectAndBody };
                Assert.Equal(item.MailboxMessageId, mail.SearchMailMessages(search, mary).Single().MailboxMessageId);
                search.SearchIn = SearchIn.SubjectOnly;
                Assert.Empty(mail.SearchMailMessages(search, mary));
                // with no text set, the dates alone find it
                search = new MailSearchCriteria { StartDate = DateTime.UtcNow.AddDays(-1), SearchIn = SearchIn.SubjectAndBody };
                Assert.Equal(item.MailboxMessageId, mail.SearchMailMessages(search, mary).Single().MailboxMessageId);

                // read, filed in a new folder, then moved to the trash (once its status is read) and the trash emptied
                Assert.True(mail.MarkMailRead(item.MailboxMessageId, mary));
                Assert.False(mail.NewMailExists(mary, box.Id));
                Assert.False(mail.MailboxHasUnreadMessages(inbox, mary));
                Assert.True(mail.AddFolder(new MailboxFolder { MailboxId = box.Id, Name = "Court" }, mary));
                Guid court = Folder(mail, mary, "USER");
                Assert.True(mail.MoveToFolder(item.MailboxMessageId, court, mary));
                Assert.Equal("Court", mail.GetMailListItems(court, null, false, mary).Single().Folder);
                Assert.True(mail.UpdateMbMessageStatus(item.MailboxMessageId, MailboxMessageStatusType.Read, MailClientType.MailClient, mary));
                Assert.True(mail.MoveToFolder(item.MailboxMessageId, trash, mary));
                Assert.True(mail.EmptyTrashFolder(trash, mary));
                Assert.Empty(mail.GetMailListItems(trash, null, false, mary));
            }
            finally { mail.Abort(); }
        }
    }

    [Fact]
    public void TheSenderRecallsAnUnreadMessageAndPurgesTheTrashAndAMailbox()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            Credential[] users = LogOn("JDOE", "Secret1", "MSMITH", "Secret2");
            Credential john = users[0], mary = users[1];
            var mail = new MailServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8733/Mail"));
            try
            {
                // recalled through John's sent copy: Mary's unread copy is recalled, John's own (read) copy is not
                Send(mail, john, "Wrong roster");
                Guid sent = mail.GetMailListItems(Folder(mail, john, "SENT"), null, false, john).Single().MailboxMessageId;
                Guid inbox = Folder(mail, mary, "INBOX");
                Guid delivered = mail.GetMailListItems(inbox, null, false, mary).Single().MailboxMessageId;
                Assert.True(mail.RecallMessage(sent, john));
                MailMessage recalled = mail.GetMailMessage(delivered, mary);
                Assert.Equal(MailboxMessageStatusType.Recalled, recalled.MailboxMessageStatus);
                Assert.NotNull(recalled.RecalledTimeUTC);
                Assert.Equal(MailboxMessageStatusType.Read, mail.GetMailMessage(sent, john).MailboxMessageStatus);

                // a read message in Mary's trash is purged for good; John's mailbox is purged whole
                Send(mail, john, "Roster");
                Guid item = mail.GetUnreadMailListItems(inbox, null, false, mary).Single(i => i.MailboxMessageId != delivered).MailboxMessageId, trash = Folder(mail, mary, "TRASH");
                Assert.True(mail.UpdateMbMessageStatus(item, MailboxMessageStatusType.Read, MailClientType.MailClient, mary));
                Assert.True(mail.MoveToFolder(item, trash, mary));
                Assert.True(mail.PurgeDeletedMail(mary));
                Assert.Empty(mail.GetMailListItems(trash, null, false, mary));
                Assert.Equal("0", server.Sql("-tAc \"SELECT count(*) FROM MbMessage WHERE MbMessageID = '" + item + "'\"").Trim());
                Assert.Equal(2, mail.GetMailListItems(Folder(mail, john, "SENT"), null, false, john).Count);
                Assert.True(mail.PurgeMailbox(mail.GetUserMailBox(john).Id, john));
                Assert.Empty(mail.GetMailListItems(Folder(mail, john, "SENT"), null, false, john));
            }
            finally { mail.Abort(); }
        }
    }

    // two recipients without a mailbox: each undeliverable notice quotes the message once and names only its own recipient
    [Fact]
    public void EachUndeliverableNoticeQuotesTheMessageOnce()
    {
        using (MailServer server = new MailServer())
        {
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", Guid.NewGuid());
            Credential john = LogOn("JDOE", "Secret1")[0];
            var mail = new MailServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8733/Mail"));
            try
            {
                Assert.True(mail.SendMessage(new MailMessage { MessageId = Guid.NewGuid(), Sender = new Sender { Url = "jdoe@law.ag1.mail", Description = "John Doe" }, SubjectText = "Shift change",
                    Body = "Briefing moves to 0700.", Recipients = new List<Recipient> { new Recipient { Url = "unit7@law.ag1.mail", RecipientType = RecipientType.To },
                        new Recipient { Url = "unit8@law.ag1.mail", RecipientType = RecipientType.To } } }, john));
                List<MailMessage> notices = mail.GetMailMessages(Folder(mail, john, "INBOX"), DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddHours(1), false, john);
                Assert.Equal(2, notices.Count);
                foreach (MailMessage notice in notices)
                {
                    Assert.Single(System.Text.RegularExpressions.Regex.Matches(notice.Body, "could not be delivered"));
                    Assert.Single(System.Text.RegularExpressions.Regex.Matches(notice.Body, "0700"));
                }
            }
            finally { mail.Abort(); }
        }
    }

    [Fact]
    public void SendToAGroupAndSaveADraft()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            server.AddMailUser("BJONES", "B300", "Bob Jones", "Secret3", org);
            Credential[] users = LogOn("JDOE", "Secret1", "MSMITH", "Secret2", "BJONES", "Secret3");
            Credential john = users[0], mary = users[1], bob = users[2];
            var book = new AddressBookServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8735/AddressBook"));
            var mail = new MailServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8733/Mail"));
            try
            {
                MailGroup day = new MailGroup { Id = Guid.NewGuid(), Name = "Day Shift", Organization = org };
                Assert.True(book.ModifyGroup(day, ModifyGroupType.Add, john));
                foreach (ContactListItem c in book.GetContactList(john).Where(c => c.DisplayName != "John Doe"))
                    Assert.True(book.ModifyContactWithinGroup(c.Id, day.Id.Value, ModifyGroupType.Add, john));

                // the group's members become the recipients, as the mail window takes them from the address book
                Guid group = book.GetGroupListByOrganization(org, john).Single().Id;
                MailMessage message = new MailMessage { MessageId = Guid.NewGuid(), Sender = new Sender { Url = "jdoe@law.ag1.mail", Description = "John Doe" }, SubjectText = "Day shift",
                    Body = "Roll call at 0700.", Recipients = book.GetContactsByGroup(group, john).Select(c => new Recipient { Url = c.PrimaryAddress.Url, Description = c.PrimaryAddress.Description, RecipientType = RecipientType.To }).ToList() };
                Assert.True(mail.SendMessage(message, john));
                Assert.Equal("Day shift", mail.GetMailListItems(Folder(mail, mary, "INBOX"), null, false, mary).Single().SubjectText);
                Assert.Equal("Day shift", mail.GetMailListItems(Folder(mail, bob, "INBOX"), null, false, bob).Single().SubjectText);
                Assert.Empty(mail.GetMailListItems(Folder(mail, john, "INBOX"), null, false, john));

                // a saved draft stays with the sender: in Sent Items (where MailBL.SaveMessage files it), created, not delivered
                MailMessage draft = new MailMessage { MessageId = Guid.NewGuid(), Sender = new Sender { Url = "jdoe@law.ag1.mail", Description = "John Doe" }, SubjectText = "Night shift",
                    Body = "Draft.", Recipients = new List<Recipient> { new Recipient { Url = "msmith@law.ag1.mail", Description = "Mary Smith", RecipientType = RecipientType.To } } };
                Assert.True(mail.SaveMessage(draft, john));
                MailMessageListItem saved = mail.GetMailListItems(Folder(mail, john, "SENT"), null, false, john).Single(i => i.SubjectText == "Night shift");
                Assert.Equal(MailboxMessageStatusType.Created, saved.MessageStatus);
                Assert.Equal("Draft.", mail.GetMailMessage(saved.MailboxMessageId, john).Body);
                Assert.Single(mail.GetMailListItems(Folder(mail, mary, "INBOX"), null, false, mary));
            }
            finally { mail.Abort(); book.Abort(); }
        }
    }
}
