using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using Xunit;

// 032's window, built as its Program builds it, listens for the mobile data computer's link; the test is that
// peer: it answers the window's requests with a mailbox definition and a folder's messages.
public class MobileMailTests
{
    const string Start = "{{", End = "}}";

    static void Pump(Func<bool> until)
    {
        bool done = false;
        for (int i = 0; i < 200 && !(done = until()); i++) { Application.DoEvents(); Thread.Sleep(50); }
        Assert.True(done);
    }

    internal static T Find<T>(Control parent) where T : Control
    {
        foreach (Control c in parent.Controls)
        {
            if (c is T) return (T)c;
            T found = Find<T>(c);
            if (found != null) return found;
        }
        return null;
    }

    [Fact]
    public void FoldersMessagesPreviewAndANewMessageGoOverTheMobileLink()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        UiThread.Run(() =>
        {
            MailBLClientFactory clientFactory = new MailBLClientFactory();
            IMobileConnection connection = clientFactory.NewMobileConnection();
            connection.IPAddress = IPAddress.Loopback;
            connection.Port = port;
            connection.StartOfMessage = Start;
            connection.EndOfMessage = End;
            IMobileAddressBookBusiness addressBook = clientFactory.NewMobileAddressBookBusiness(connection);
            IMobileSecurityBusiness security = clientFactory.NewMobileSecurityBusiness(connection);
            IMobileMailBusiness mail = clientFactory.NewMobileMailBusiness(connection, security.GetUserPermissions());
            Type factoryType = Type.GetType("QuaveVik.Zalvero.Mail.MobileUI.MobileUIFactory, QuaveVik.Zalvero.Mail.MobileUI", true);
            object uiFactory = Activator.CreateInstance(factoryType, security, mail, addressBook, "");
            Form window = (Form)factoryType.GetMethod("NewMainWindow").Invoke(uiFactory, null);
            window.Show();

            using (TcpClient peer = new TcpClient())
            {
                peer.Connect(IPAddress.Loopback, port);
                NetworkStream stream = peer.GetStream();
                StringBuilder received = new StringBuilder();
                Func<MobileMessageTypes, MobileMessage> next = type =>
                {
                    MobileMessage found = null;
                    Pump(() =>
                    {
                        while (peer.Available > 0)
                        {
                            byte[] buffer = new byte[peer.Available];
                            received.Append(Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                        }
                        string text = received.ToString();
                        int s;
                        while ((s = text.IndexOf(Start)) >= 0 && text.IndexOf(End, s) > 0)
                        {
                            int e = text.IndexOf(End, s);
                            MobileMessage m = new MobileMessage(text.Substring(s + Start.Length, e - s - Start.Length));
                            text = text.Substring(e + End.Length);
                            received.Clear().Append(text);
                            if (m.Type == type) { found = m; return true; }
                        }
                        return false;
                    });
                    return found;
                };
                Action<MobileMessage> send = m =>
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(Start + m.MessageBuffer + End);
                    stream.Write(bytes, 0, bytes.Length);
                };

                // The window asks for the mailbox definition as soon as the link is up.
                next(MobileMessageTypes.RequestMailboxDefinition);
                Guid mailbox = Guid.NewGuid(), inbox = Guid.NewGuid(), trash = Guid.NewGuid();
                send(new MobileMessage(MobileMessageTypes.MailboxDefinitionRefresh)
                {
                    Payload = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Mail><Mailbox Id=\"" + mailbox + "\" Name=\"unit12\">" +
                        "<Folder Id=\"" + inbox + "\" Name=\"Inbox\" Type=\"INBOX\" FullCount=\"1\" UnreadCount=\"1\" />" +
                        "<Folder Id=\"" + trash + "\" Name=\"Trash\" Type=\"TRASH\" FullCount=\"0\" UnreadCount=\"0\" /></Mailbox></Mail>"
                });
                TreeView folders = Find<TreeView>(window);
                Pump(() => folders.Nodes.Count == 1 && folders.Nodes[0].Nodes.Count == 2);
                Assert.Equal("Inbox  (1)", folders.Nodes[0].Nodes[0].Text);

                // Choosing the inbox asks for its messages.
                folders.SelectedNode = folders.Nodes[0].Nodes[0];
                MobileMessage request = next(MobileMessageTypes.RequestMessagesInFolder);
                Assert.Contains(inbox.ToString(), request.Payload);

                MailMessageContent message = new MailMessageContent
                {
                    MailboxMessageId = Guid.NewGuid(), MessageId = Guid.NewGuid(), SubjectText = "Road closed",
                    Body = "Main St is closed at 5th.", SenderDescription = "Dispatch", SenderUrl = "dispatch@agency",
                    SentTimeUTC = DateTime.UtcNow, MbMessageStatus = MailboxMessageStatusTypeUIModel.Received,
                    Recipients = new RecipientContent[0]
                };
                send(new MobileMessage(MobileMessageTypes.MessagesInFolderRefresh)
                {
                    Payload = MobileMailBusiness.SerializeObject(new MessagesInFolderContent { MailboxFolderId = inbox, Messages = new[] { message } })
                });
                ListView messages = Find<ListView>(window);
                Pump(() => messages.Items.Count == 1);
                Assert.Equal("Road closed", messages.Items[0].SubItems[1].Text);

                // Selecting it shows it in the preview, and after two seconds it is marked read.
                messages.Items[0].Selected = true;
                Pump(() => Find<RichTextBox>(window) != null && Find<RichTextBox>(window).Text.Contains("Main St is closed"));
                MobileMessage status = next(MobileMessageTypes.UpdateMessageSatus);
                Assert.Contains(message.MailboxMessageId.ToString(), status.Payload);

                // A new message to a contact of the personnel list, chosen by auto-complete, goes out on the link.
                send(new MobileMessage(MobileMessageTypes.PersonnelResponse) { Payload = "Dispatch Desk|dispatch@agency~Unit 7|unit7@agency" });
                for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Find<ToolStrip>(window.Controls.Find("viewToolbar", true)[0]).Items["New"].PerformClick();
                Form editor = null;
                Pump(() => (editor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FloatingMessageEditor")) != null);
                var to = (QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar)editor.Controls.Find("autoCompleteAddressBarTo", true)[0];
                to.Text = "Disp";
                ListBox offered = to.Parent.Controls.OfType<ListBox>().Single(l => l.Visible);
                Assert.Single(offered.Items);
                to.Complete((QuaveVik.Zalvero.WinF.Controls.IAutoCompleteEntry)offered.SelectedItem);
                Assert.Equal("Dispatch Desk <dispatch@agency>; ", to.Text);
                editor.Controls.Find("txtSubject", true)[0].Text = "Unit 12 clear";
                editor.Controls.Find("txtBody", true)[0].Text = "Back in service.";
                ((ToolStrip)editor.Controls.Find("tsMain", true)[0]).Items["stbutSend"].PerformClick();
                MobileMessage sent = next(MobileMessageTypes.SendMessage);
                Assert.Contains("dispatch@agency", sent.Payload);
                Assert.Contains("Unit 12 clear", sent.Payload);

                // A reply goes to its sender also when the sender is no contact of the personnel list.
                message = new MailMessageContent
                {
                    MailboxMessageId = Guid.NewGuid(), MessageId = Guid.NewGuid(), SubjectText = "Tow on scene", Body = "Truck 4 is at 5th.",
                    SenderDescription = "County Tow", SenderUrl = "tow@county", SentTimeUTC = DateTime.UtcNow,
                    MbMessageStatus = MailboxMessageStatusTypeUIModel.Received, Recipients = new RecipientContent[0]
                };
                send(new MobileMessage(MobileMessageTypes.MessagesInFolderRefresh)
                {
                    Payload = MobileMailBusiness.SerializeObject(new MessagesInFolderContent { MailboxFolderId = inbox, Messages = new[] { message } })
                });
                Pump(() => messages.Items.Count == 1 && messages.Items[0].SubItems[1].Text == "Tow on scene");
                messages.Items[0].Selected = true;
                Find<ToolStrip>(window.Controls.Find("viewToolbar", true)[0]).Items["Reply"].PerformClick();
                Pump(() => (editor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FloatingMessageEditor")) != null);
                ((ToolStrip)editor.Controls.Find("tsMain", true)[0]).Items["stbutSend"].PerformClick();
                Assert.Contains("tow@county", next(MobileMessageTypes.SendMessage).Payload);
            }
            window.Close();
        });
    }

    class ChosenContacts : QuaveVik.Zalvero.EventTools.EventBoard.IEventBoardSubscriber
    {
        public QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor.ContactChosenEventArgs Chosen;

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            Chosen = e as QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor.ContactChosenEventArgs ?? Chosen;
        }
    }

    // Double-clicking a contact of the contact list posts it as chosen on the editor's board.
    [Fact]
    public void DoubleClickingAContactPostsItAsChosen()
    {
        UiThread.Run(() =>
        {
            var board = new QuaveVik.Zalvero.EventTools.EventBoard.EventBoard();
            var chosen = new ChosenContacts();
            board.AddSubscriber(chosen);
            var contacts = new System.Collections.Generic.List<QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook.IContact>
            {
                new QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook.Contact(new QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook.ContactListItemUIModel(
                    new QuaveVik.Zalvero.Dto.AddressBook.ContactListItem { DisplayName = "Dispatch Desk", PrimaryAddress = new QuaveVik.Zalvero.Dto.AddressBook.Address { Url = "dispatch@agency" } }))
            };
            Type viewType = Type.GetType("QuaveVik.Zalvero.Mail.MobileUI.Views.ContactListView, QuaveVik.Zalvero.Mail.MobileUI", true);
            Control view = (Control)Activator.CreateInstance(viewType, QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor.TargetContactType.ToRecipients);
            using (Form form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                viewType.GetMethod("Inject").Invoke(view, new object[] { board, contacts });
                ListBox list = Find<ListBox>(view);
                list.SetSelected(0, true);
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                Assert.NotNull(chosen.Chosen);
                Assert.Equal("Dispatch Desk <dispatch@agency>", chosen.Chosen.Contacts.Single().DisplayName);
            }
        });
    }

    // Two requests that reach the link in one read are both handed on.
    [Fact]
    public void TwoMessagesInOneReadAreBothReceived()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        IMobileConnection connection = new MailBLClientFactory().NewMobileConnection();
        connection.IPAddress = IPAddress.Loopback;
        connection.Port = port;
        connection.StartOfMessage = Start;
        connection.EndOfMessage = End;
        var received = new System.Collections.Concurrent.ConcurrentQueue<MobileMessageTypes>();
        connection.MessageReceived += (sender, e) => received.Enqueue(e.Message.Type);
        connection.Start();
        using (TcpClient peer = new TcpClient())
        {
            peer.Connect(IPAddress.Loopback, port);
            byte[] bytes = Encoding.ASCII.GetBytes(Start + new MobileMessage(MobileMessageTypes.RequestMailboxDefinition).MessageBuffer + End
                + Start + new MobileMessage(MobileMessageTypes.RequestMessagesInFolder).MessageBuffer + End);
            peer.GetStream().Write(bytes, 0, bytes.Length);
            for (int i = 0; i < 100 && received.Count < 2; i++) Thread.Sleep(50);
            Assert.Equal(new[] { MobileMessageTypes.RequestMailboxDefinition, MobileMessageTypes.RequestMessagesInFolder }, received.ToArray());
        }
    }
}
