/*
 * Payload for a contact pick, pairing a TargetContactType (To, CC or BCC) with the list of chosen
 * IContact items.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor
{
    public class ContactChosenEventArgs : EventArgs
    {
        /// <summary>
        /// The list reference is stored, not copied, so later edits to the caller's list show
        /// through Contacts, and a null list reaches handlers as null.
        /// </summary>
        private List<IContact> _contacts;
        private TargetContactType _contactType;

        /// <summary>
        /// Fires after someone has selected a contact from the address book
        /// </summary>
        /// <param name="contactType"></param>
        /// <param name="contacts"></param>
        public ContactChosenEventArgs(TargetContactType contactType, List<IContact> contacts)
        {
            this._contactType = contactType;
            this._contacts = contacts;
        }

        public List<IContact> Contacts
        {
            get { return _contacts; }
        }

        public TargetContactType ContactType
        {
            get { return _contactType; }
        }
    }
}
