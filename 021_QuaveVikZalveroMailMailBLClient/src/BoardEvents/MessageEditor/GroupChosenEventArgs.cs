using System;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor
{
    /// <summary>
    /// Unlike the contact event, this one is built empty and filled through setters, so Group and
    /// DisplayName stay null until they are set.
    /// </summary>
    public class GroupChosenEventArgs : EventArgs
    {
        private IGroup _group;
        private string _displayName;

        /// <summary>
        /// Fires after someone has selected a group from the address book
        /// </summary>
        public GroupChosenEventArgs() { }

        public IGroup Group 
        { 
            get { return _group; }
            set { _group = value; }
        }

        public string DisplayName 
        { 
            get { return _displayName; } 
            set { _displayName = value; }
        }
    }
}
