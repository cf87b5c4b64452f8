/*
 * Extends the recipient record with a transmission mode and the list of services that reach the
 * contact, so a MessageContact can be used wherever a ContactForPages is expected.
 */
using Zalvero.DataModel.Message.Enums;
using System.Collections.Generic;

namespace Zalvero.DataModel.Message
{
    public class MessageContact : ContactForPages
    {
        public MessageContact() : base()
        {
            // The list starts empty and is not sorted here. Each MessageContactService carries its
            // own SequenceNumber.
            Services = new List<MessageContactService>();
        }


        // ----------
        // Public Properties
        // ----------
        public MessageTransmissionModeType TransmissionMode
        {
            get
            {
                return m_TransmissionMode;
            }
            set
            {
                m_TransmissionMode = value;
            }
        }

        // ----------
        // Public Data Members
        // ----------
        public List<MessageContactService> Services;

        // ----------
        // Protected Data Members
        // ----------
        private MessageTransmissionModeType m_TransmissionMode;
    }
}
