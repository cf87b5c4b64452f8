/*
 * Keeps a sender and a contact list in step with a mobile connection. On connect or a LoggedIn
 * message it asks for the logged-in user and the personnel list; replies come back through
 * MessageReceived and their delimited payloads are parsed into _sender and _contacts. The getters
 * hand out these same objects, which are then changed in place. Groups and organizations start
 * empty and nothing here fills them.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness
{
    public class MobileAddressBookBusiness : IMobileAddressBookBusiness
    {
        private IMobileConnection _connection;
        /// <summary>
        /// Created once and only ever changed field by field, so a reference taken from GetSender
        /// shows later updates.
        /// </summary>
        private SenderUIModel _sender = new SenderUIModel(new QuaveVik.Zalvero.Dto.Mail.Sender());
        private List<ContactListItemUIModel> _contacts = new List<ContactListItemUIModel>();
        private List<GroupListItemUIModel> _groups = new List<GroupListItemUIModel>();
        private List<OrganizationUIModel> _organizations = new List<OrganizationUIModel>();

        public MobileAddressBookBusiness(IMobileConnection connection)
        {
            _connection = connection;
            // Both handlers are wired here, so the connection passed in must be non-null.
            _connection.MessageReceived += onMessageReceived;
            _connection.Connected += onConnected;
        }

        private void onMessageReceived(object sender, MessageReceivedEventArgs e)
        {
            // Message types other than these four are ignored.
            switch (e.Message.Type)
            {
                case MobileMessageTypes.LoggedIn:
                    processLogin();
                    break;

                case MobileMessageTypes.LoggedOff:
                    processLogOff();
                    break;

                case MobileMessageTypes.PersonnelResponse:
                    processPersonnel(e.Message.Payload);
                    break;

                case MobileMessageTypes.LoggedInUserResponse:
                    processLoggedInUser(e.Message.Payload);
                    break;

            }
        }

        private void onConnected(object sender, EventArgs e)
        {
            processLogin();
        }

        /// <summary>
        /// Each connect and each LoggedIn message sends both requests.
        /// </summary>
        private void processLogin()
        {
            _connection.SendMessage(new MobileMessage(MobileMessageTypes.RequestLoggedInUser));
            _connection.SendMessage(new MobileMessage(MobileMessageTypes.RequestPersonnel));
        }

        private void processLogOff()
        {
            // Log-off blanks the sender but leaves the contact list as it was.
            _sender.Description = "";
            _sender.Url = "";
        }

        private void processLoggedInUser(string payload)
        {
            string[] data = payload.Split('|');
            // Only a seven-field payload is used: "f0|f1|f2|f3|f4|f5|f6" sets Description "f1" and
            // Url "f2"; any other count leaves the sender unchanged.
            if (data.Length == 7)
            {
                _sender.Description = data[1];
                _sender.Url = data[2];
            }
        }

        private void processPersonnel(string payload)
        {
            // Entries are split on '~' and fields on '|': "Ann|u1~Bob" makes a contact from
            // "Ann|u1" and skips "Bob", which has one field; fields past the second are ignored.
            string[] list = payload.Split('~');
            string[] item;

            // Clearing first makes each reply replace the list rather than add to it; a payload
            // with no two-field entry leaves it empty.
            _contacts.Clear();

            for (int i = 0; i < list.Length; i++)
            {
                item = list[i].Split('|');
                if (item.Length > 1)
                {
                    ContactListItemUIModel contact = new ContactListItemUIModel(new QuaveVik.Zalvero.Dto.AddressBook.ContactListItem());
                    contact.DisplayName = item[0];
                    // Contacts built from this payload carry no id, so each contact and its
                    // address get Guid.Empty.
                    contact.Id = Guid.Empty;
                    AddressUIModel address = new AddressUIModel(new QuaveVik.Zalvero.Dto.AddressBook.Address());
                    address.ContactId = Guid.Empty;
                    address.Description = contact.DisplayName;
                    address.Url = item[1];
                    contact.PrimaryAddress = address;
                    _contacts.Add(contact);
                }
            }
        }

        public SenderUIModel GetSender()
        {
            return _sender;
        }

        public List<ContactListItemUIModel> GetContactList()
        {
            return _contacts;
        }

        public List<GroupListItemUIModel> GetGroupList()
        {
            return _groups;
        }

        public List<OrganizationUIModel> GetOrganizations()
        {
            return _organizations;
        }
    }
}
