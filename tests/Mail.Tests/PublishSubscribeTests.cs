using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.MailServiceProxy;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts;
using PubSub = QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;
using Xunit;

// A mail sent through 005 is re-published by 188 to the duplex subscriber of the recipient's mailbox.
[Collection("MailHost")]
public class PublishSubscribeTests
{
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    class Subscriber : IPublishing
    {
        public readonly ManualResetEvent Received = new ManualResetEvent(false);
        public PubSub.MailSubscriptionDTO Event;

        public void Publish(PubSub.MailSubscriptionDTO e, PubSub.EventIDType eventIDType)
        {
            if (eventIDType == PubSub.EventIDType.NewMbMessageAdded) { Event = e; Received.Set(); }
        }
    }

    [Fact]
    public void TheRecipientsSubscriberReceivesTheNewMessage()
    {
        using (MailServer server = new MailServer())
        {
            Guid org = Guid.NewGuid();
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", org);
            server.AddMailUser("MSMITH", "M200", "Mary Smith", "Secret2", org);
            Credential[] users = AddressBookServiceTests.LogOn("JDOE", "Secret1", "MSMITH", "Secret2");
            var mail = new MailServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8733/Mail"));
            Subscriber sink = new Subscriber();
            var factory = new DuplexChannelFactory<ISubscription>(new InstanceContext(sink), new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8731/Subscription"));
            try
            {
                Guid box = mail.GetUserMailBox(users[1]).Id;
                factory.CreateChannel().Subscribe(PubSub.EventIDType.NewMbMessageAdded, new PubSub.MailSubscription { SubscriptionID = box, NewMbMessageAdded = true });
                MailMessage message = new MailMessage { MessageId = Guid.NewGuid(), Sender = new Sender { Url = "jdoe@law.ag1.mail", Description = "John Doe" }, SubjectText = "Roll call",
                    Body = "0600.", Recipients = new List<Recipient> { new Recipient { Url = "msmith@law.ag1.mail", Description = "Mary Smith", RecipientType = RecipientType.To } } };
                Assert.True(mail.SendMessage(message, users[0]));
                Assert.True(sink.Received.WaitOne(20000), "no event");
                Assert.Equal(box, sink.Event.MailboxId);
                Assert.Equal("Roll call", sink.Event.MailMessageListItem.SubjectText);
            }
            finally { factory.Abort(); mail.Abort(); }
        }
    }
}
