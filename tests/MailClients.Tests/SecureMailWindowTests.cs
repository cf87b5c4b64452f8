using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.WinF.Controls;
using Xunit;
using static MobileMailTests;
using static UiThread;

// 059's Secure Mail window, made as its Program makes it after login (UIFormsFactory.NewMainWindow) on the windows'
// thread (UiThread), driven through its menus against 117's services. John has mailed Mary "Shift change" and "Road
// closed"; Mary's window reads, replies, forwards, deletes, searches, moves, and edits the address book's groups.
[Collection("MailHost")]
public class SecureMailWindowTests
{
    sealed class Session
    {
        public MailServer Server;
        public IMailBusiness John, Mary, WindowMail;
        public Form Window;
        public ListView List;
        public TreeView Folders;

        public ToolStripItem Menu(string name) { return (ToolStripItem)Window.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Window); }

        public void SelectFolder(string name)
        {
            On(() => Folders.SelectedNode = Folders.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith(name)));
        }

        public Form OpenForm(string what, Func<Form, bool> which)
        {
            Form form = null;
            Wait(what, () => (form = (Form)On(() => Application.OpenForms.Cast<Form>().FirstOrDefault(which))) != null);
            return form;
        }
    }

    static void WithMarysWindow(Action<Session> test, string createSql = "")
    {
        using (MailServer server = new MailServer())
        {
            Session s = new Session() { Server = server };
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            Guid maryId = server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            if (createSql != "") server.Sql("-c \"" + createSql.Replace("@mary", maryId.ToString()) + "\"");
            MailBLClientFactory factory = new MailBLClientFactory() { CmnDataPath = server.CmnData };
            CredentialUIModel john = factory.NewSecurityBusiness().GetUserCredential("JDOE", "Secret1", "RMS", "", "AG1");
            CredentialUIModel mary = factory.NewSecurityBusiness().GetUserCredential("MSMITH", "Secret2", "RMS", "", "AG1");
            s.John = factory.NewMailBusiness(john);
            MailToMary(s.John, "Road closed", "Main St is closed at 5th.");
            MailToMary(s.John, "Shift change", "Briefing moves to 0700.");

            // the test reads Mary's mailbox through a business of its own, as a second client would
            s.Mary = factory.NewMailBusiness(mary);
            s.Window = (Form)On(() =>
            {
                Type formsFactory = Type.GetType("QuaveVik.Zalvero.Mail.UI.UIFormsFactory, QuaveVik.Zalvero.Mail.UI", true);
                object forms = Activator.CreateInstance(formsFactory, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { s.WindowMail = factory.NewMailBusiness(mary), factory.NewAddressBookBusiness(mary), factory.NewUserPermissions(mary.Permissions),
                        mary.User.Organization, mary, new MailDtoFactory(), new AddressBookDtoFactory(), server.CmnData }, null);
                Form window = (Form)formsFactory.GetMethod("NewMainWindow", Type.EmptyTypes).Invoke(forms, null);
                window.Show();
                return window;
            });
            try
            {
                s.List = (ListView)On(() => s.Window.Controls.Find("lvwMessages", true)[0]);
                s.Folders = (TreeView)On(() => Find<TreeView>(s.Window.Controls.Find("viewFolderList", true)[0]));
                Wait("the folder list", () => (bool)On(() => s.Folders.Nodes.Count > 0 && s.Folders.Nodes[0].Nodes.Count >= 3));
                s.SelectFolder("Inbox");
                Wait("the message list", () => (bool)On(() => s.List.Items.Count == 2));
                test(s);
            }
            finally
            {
                On(() => { s.Window.Close(); return null; });
                // the businesses go with the window, as they go with 059's process
                foreach (IMailBusiness business in new[] { s.John, s.Mary, s.WindowMail }) ((IDisposable)business).Dispose();
            }
        }
    }

    static void MailToMary(IMailBusiness john, string subject, string body)
    {
        MailMessageUIModel message = john.GetNewMailMessage(new SenderUIModel(new MailDtoFactory()) { Url = "jdoe@law.ag1.mail", Description = "John Doe" });
        message.Recipients.Add(new RecipientUIModel(new MailDtoFactory()) { RecipientType = RecipientTypeUIModel.To, Url = "msmith@law.ag1.mail", Description = "Mary Smith" });
        message.SubjectText = subject;
        message.Body = body;
        Assert.True(john.SendMessage(message));
    }

    static Guid Inbox(IMailBusiness mail)
    {
        return new Guid((string)XElement.Parse(mail.GetMailboxDefinition()).Descendants("Folder").Single(f => (string)f.Attribute("Type") == "INBOX").Attribute("Id"));
    }

    static void Wait(string what, Func<bool> until)
    {
        bool done = false;
        for (int i = 0; i < 300 && !(done = until()); i++) Thread.Sleep(100);
        Assert.True(done, what);
    }

    // A left click on a row: the list loads a preview only for a selection made with the left button.
    static object Click(Session s, string subject)
    {
        ListViewItem row = s.List.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == subject);
        typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s.List, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        return row.Selected = true;
    }

    // The list shows a message read once it has been shown a while (and only such a message may be moved or deleted).
    static void WaitRead(Session s, string subject)
    {
        Wait(subject + " is read", () => (bool)On(() => s.List.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == subject
            && ((MailMessageListItemUIModel)i.Tag).MessageStatus == MailboxMessageStatusTypeUIModel.Read)));
    }

    static void Send(Session s, Form editor)
    {
        On(() => { ((ToolStrip)editor.Controls.Find("tsMain", true)[0]).Items["stbutSend"].PerformClick(); return null; });
        Wait("the editor closes", () => (bool)On(() => !Application.OpenForms.Cast<Form>().Contains(editor)));
    }

    [Fact]
    public void AMessageIsReadRepliedToForwardedAndDeletedInTheWindow()
    {
        WithMarysWindow(s =>
        {
            On(() => Click(s, "Shift change"));
            Wait("the preview", () => (bool)On(() => ((RichTextBox)s.Window.Controls.Find("richBody", true)[0]).Text.Contains("Briefing moves to 0700.")));
            WaitRead(s, "Shift change");

            // a reply is addressed to the sender
            On(() => { s.Menu("mnuReply").PerformClick(); return null; });
            Form reply = s.OpenForm("the reply's editor", f => f.GetType().Name == "FloatingMessageEditor");
            Assert.Equal("John Doe <jdoe@law.ag1.mail>; ", On(() => reply.Controls.Find("autoCompleteAddressBarTo", true)[0].Text));
            Assert.Equal("Re: Shift change", On(() => reply.Controls.Find("txtSubject", true)[0].Text));
            // Dan Doe's address is part of John's: the reply goes to John alone
            Control editor = (Control)On(() => { Control v = reply.Controls.Find("txtSubject", true)[0]; while (v.GetType().Name != "MessageEditorView") v = v.Parent; return v; });
            Send(s, reply);
            Assert.Equal(new[] { "jdoe@law.ag1.mail" }, ((MailMessageUIModel)editor.GetType().GetField("_message", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor)).Recipients.Select(r => r.Url));
            Wait("John gets the reply", () => s.John.GetMailListItems(Inbox(s.John), null, false).Count() == 1);

            // a forward's address is completed from the address book as it is typed
            On(() => { s.Menu("mnuForward").PerformClick(); return null; });
            Form forward = s.OpenForm("the forward's editor", f => f.GetType().Name == "FloatingMessageEditor");
            Assert.Equal("John Doe <jdoe@law.ag1.mail>; ", On(() =>
            {
                var to = (AutoCompleteAddressBar)forward.Controls.Find("autoCompleteAddressBarTo", true)[0];
                to.Text = "Jo";
                ListBox offered = to.Parent.Controls.OfType<ListBox>().Single(l => l.Visible);
                Assert.Equal("John Doe", ((IAutoCompleteEntry)offered.Items.Cast<object>().Single()).DisplayName);
                to.Complete((IAutoCompleteEntry)offered.SelectedItem);
                return to.Text;
            }));
            Send(s, forward);
            Wait("John gets the forward", () => s.John.GetMailListItems(Inbox(s.John), null, false).Count() == 2);
            Assert.Equal(new[] { "Fwd: Shift change", "Re: Shift change" }, s.John.GetMailListItems(Inbox(s.John), null, false).Select(m => m.SubjectText).OrderBy(t => t));

            // deleted, the read message leaves the inbox for the trash
            On(() => { Click(s, "Shift change"); s.Menu("mnuDelete").PerformClick(); return null; });
            Wait("the message leaves the list", () => (bool)On(() => s.List.Items.Count == 1));
            Assert.Equal("Road closed", On(() => s.List.Items[0].SubItems[1].Text));
        }, "INSERT INTO Contact (ContactID, OrganizationID, DisplayName) SELECT 'd0e00000-0000-0000-0000-000000000001', OrganizationID, 'Dan Doe' FROM Organization;" +
            " INSERT INTO ContactAddress (ContactID, AddressURL, Description) VALUES ('d0e00000-0000-0000-0000-000000000001', 'doe@law.ag1.mail', 'Dan Doe')");
    }

    [Fact]
    public void MailArrivingShowsInTheOpenFolderAndRefreshReadsTheFolderAgain()
    {
        WithMarysWindow(s =>
        {
            MailToMary(s.John, "Roll call", "0600 in the yard.");
            Wait("the new message in the open inbox", () => (bool)On(() => s.List.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "Roll call")));

            // changed behind the window's back, the message shows as it is once the window is refreshed
            s.Server.Sql("-c \"UPDATE Message SET SubjectText = 'Roll call moved' WHERE SubjectText = 'Roll call'\"");
            On(() => { s.Menu("mnuRefresh").PerformClick(); return null; });
            Wait("the refreshed inbox", () => (bool)On(() => s.List.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "Roll call moved")));
        });
    }

    [Fact]
    public void ASearchListsTheMatchingMessagesAndOneIsMovedToAFolder()
    {
        WithMarysWindow(s =>
        {
            // Find: the criteria view searches the inbox for words of the subject or body
            On(() => { s.Menu("mnuFind").PerformClick(); return null; });
            Control criteria = (Control)On(() => s.Window.Controls.Find("txtFind", true)[0]);
            Wait("the criteria view", () => (bool)On(() => criteria.Visible));
            On(() => { criteria.Text = "Road"; ((Button)s.Window.Controls.Find("btnFindNow", true)[0]).PerformClick(); return null; });
            Wait("the results", () => (bool)On(() => s.List.Visible && s.List.Items.Count == 1));
            Assert.Equal("Road closed", On(() => s.List.Items[0].SubItems[1].Text));

            // Move to Folder: a message of the inbox, once read, goes to the folder chosen in the dialog
            s.SelectFolder("Inbox");
            Wait("the inbox", () => (bool)On(() => s.List.Items.Count == 2));
            On(() => Click(s, "Road closed"));
            WaitRead(s, "Road closed");
            s.Window.BeginInvoke((MethodInvoker)delegate { s.Menu("mnuMove").PerformClick(); }); // its dialog is modal
            Form dialog = s.OpenForm("the folder dialog", f => f.Text == "Choose Folder");
            On(() =>
            {
                TreeView tree = Find<TreeView>(dialog);
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("Cases"));
                ((Button)dialog.AcceptButton).PerformClick();
                return null;
            });
            Wait("the message leaves the inbox", () => (bool)On(() => s.List.Items.Count == 1));
            Assert.Equal("Shift change", On(() => s.List.Items[0].SubItems[1].Text));
            Wait("the message is in Cases", () =>
            {
                string definition = s.Mary.GetMailboxDefinition();
                XElement cases = string.IsNullOrEmpty(definition) ? null : XElement.Parse(definition).Descendants("Folder").Single(f => (string)f.Attribute("Name") == "Cases");
                return cases != null && s.Mary.GetMailListItems(new Guid((string)cases.Attribute("Id")), null, false)?.Single().SubjectText == "Road closed";
            });
        }, "INSERT INTO MbFolder (MbFolderID, OrganizationID, MailboxID, DisplayNameShort, DisplayNameLong, SiblingPosition, FolderType, ModifiedUserID)" +
            " SELECT gen_random_uuid(), OrganizationID, MailboxID, 'Cases', 'Cases', 5, 0, '@mary' FROM Mailbox WHERE UserID = '@mary'");
    }

    [Fact]
    public void TheAddressBookMakesAGroupAndAddsAndRemovesItsMembers()
    {
        WithMarysWindow(s =>
        {
            On(() => { s.Menu("mnuAddressBook").PerformClick(); return null; });
            Form book = s.OpenForm("the address book", f => f.GetType().Name == "FloatingAddressBook");
            Func<string, ListBox> list = name => (ListBox)On(() =>
            {
                Control view = book.Controls.Find("butAdd", true)[0].Parent;
                while (view.GetType().Name != "GroupEditorView") view = view.Parent;
                return view.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            });
            ListBox groups = list("_groups"), members = list("_members"), contacts = list("_contacts");
            Func<ListBox, string[]> names = box => (string[])On(() => box.Items.Cast<object>().Select(i => box.GetItemText(i)).ToArray());
            Assert.Equal(new[] { "John Doe", "Mary Smith" }, names(contacts));

            On(() =>
            {
                book.Controls.Find("butNewGroup", true)[0].Parent.Controls.OfType<TextBox>().Single().Text = "Night Shift";
                ((Button)book.Controls.Find("butNewGroup", true)[0]).PerformClick();
                return null;
            });
            Assert.Equal(new[] { "Night Shift" }, names(groups));
            On(() => { groups.SelectedIndex = 0; contacts.SelectedIndex = 0; ((Button)book.Controls.Find("butAdd", true)[0]).PerformClick(); return null; });
            Assert.Equal(new[] { "John Doe" }, names(members));
            On(() => { members.SelectedIndex = 0; ((Button)book.Controls.Find("butRemove", true)[0]).PerformClick(); return null; });
            Assert.Empty(names(members));
            On(() => { book.Close(); return null; });
        });
    }
}
