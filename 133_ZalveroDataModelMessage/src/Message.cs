/*
 * Represents one outgoing message: sender details, subject and text, a type, the contacts it goes
 * to and the status records gathered for it. The constructor gives each instance a fresh Guid and
 * empty Contacts and Status collections. CreateTime is left at DateTime.MinValue until a caller
 * sets it. MessageStatus has a Guid MessageID of the same type as ID.
 */
using Zalvero.DataModel.Common;
using Zalvero.DataModel.Message.Enums;
using System;
using System.Collections.ObjectModel;

namespace Zalvero.DataModel.Message
{
    public class Message
    {
        public Message()
        {
            // Overwrites the Guid.Empty field initializer, which runs before the constructor body,
            // so each new message gets its own ID unless a caller assigns one.
            ID = Guid.NewGuid();
            // ObservableCollection raises CollectionChanged on each add, remove or replace, so
            // listeners can follow changes to the list itself. Edits made inside a MessageContact
            // raise nothing here.
            Contacts = new ObservableCollection<MessageContact>();
            Status = new ObservableCollection<MessageStatus>();
        }


        // ----------
        // Public Properties
        // ----------
        public DateTime CreateTime
            {
                get
                {
                    return m_CreateTime;
                }
                set
                {
                    m_CreateTime = value;
                }
            }

        public Guid ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public string SenderDomain
        {
            get
            {
                return m_SenderDomain;
            }
            set
            {
                m_SenderDomain = value;
            }
        }

        public string SenderReturnAddress
        {
            get
            {
                return m_SenderReturnAddress;
            }
            set
            {
                m_SenderReturnAddress = value;
            }
        }

        public string Subject
        {
            get
            {
                return m_Subject;
            }
            set
            {
                m_Subject = value;
            }
        }

        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }

        public MessageType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        // ----------
        // Public Data Members
        // ----------
        public ObservableCollection<MessageContact> Contacts;

        public ObservableCollection<MessageStatus> Status;

        public UserCredential User = new UserCredential();

        // ----------
        // Protected Data Members
        // ----------
        private DateTime m_CreateTime = DateTime.MinValue;

        private Guid m_ID = Guid.Empty;

        private string m_SenderDomain = string.Empty;
        private string m_SenderReturnAddress = string.Empty;
        private string m_Subject = string.Empty;
        private string m_Text = string.Empty;

        /// <summary>
        /// With no initializer, Type starts at MessageType.Unknown (0).
        /// </summary>
        private MessageType m_Type;
    }
}
