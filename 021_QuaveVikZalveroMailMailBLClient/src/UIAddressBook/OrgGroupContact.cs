/*
 * Read-only adapter that exposes an OrgGroupContactListItemUIModel through IOrgGroupContact. Each
 * property forwards to the wrapped model every time it is read, so it always shows the model's
 * current values rather than a snapshot taken at construction. One row carries organization, mail
 * group, contact and contact address identifiers, together with their names or descriptions.
 * Because the wrapped model's setters raise no notification, changes made there appear here only
 * on the next read.
 */
using System;

using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook
{
    public class OrgGroupContact : IOrgGroupContact
    {
        OrgGroupContactListItemUIModel _orgGroupContactListItem;

        /// <summary>
        /// The argument is not checked for null. With a null model, the first property read throws
        /// rather than the constructor.
        /// </summary>
        public OrgGroupContact(OrgGroupContactListItemUIModel orgGroupContactListItem)
        {
            _orgGroupContactListItem = orgGroupContactListItem;
        }

        public Guid OrganizationID
        {
            get { return _orgGroupContactListItem.OrganizationID; }
        }

        public string OrgNameShort
        {
            get { return _orgGroupContactListItem.OrgNameShort; }
        }

        public string OrgNameLong
        {
            get { return _orgGroupContactListItem.OrgNameLong; }
        }

        public Guid MailGroupID
        {
            get { return _orgGroupContactListItem.MailGroupID; }
        }

        public string GroupName
        {
            get { return _orgGroupContactListItem.GroupName; }
        }

        public Guid ContactID
        {
            get { return _orgGroupContactListItem.ContactID; }
        }

        public string DisplayName
        {
            get { return _orgGroupContactListItem.DisplayName; }
        }

        public Guid ContactAddressURLID
        {
            get { return _orgGroupContactListItem.ContactAddressURLID; }
        }

        public string AddressURL
        {
            get { return _orgGroupContactListItem.AddressURL; }
        }

        public string AddressURLDescription
        {
            get { return _orgGroupContactListItem.AddressURLDescription; }
        }
    }
}
