/*
 * Records one status event for a message sent to a contact: which message and contact, the
 * severity and status code, when it happened, a description and source, and details of the service
 * used. All strings start empty, the time starts at DateTime.MinValue and the enum fields start at
 * their zero Unknown members. FormattedDescription is the only computed member; on each read it
 * joins the time, contact, status name and description into one line.
 */
using System;
using System.ComponentModel;
using Zalvero.DataModel.Message.Enums;

namespace Zalvero.DataModel.Message
{
    // ========================================
    // Class: MessageStatus
    // ========================================
    public class MessageStatus
    {
        // ----------
        // Public Properties
        // ----------
        public string ContactID
        {
            get
            {
                return m_ContactID;
            }
            set
            {
                m_ContactID = value;
            }
        }

        /// <summary>
        /// Uses the same enum as MessageContact.TransmissionMode, so that contact's mode can be
        /// copied here unchanged.
        /// </summary>
        public MessageTransmissionModeType ContactSendMode
        {
            get
            {
                return m_ContactSendMode;
            }
            set
            {
                m_ContactSendMode = value;
            }
        }

        /// <summary>
        /// Backed by m_ID and equal to Guid.Empty until assigned. It has the same type as
        /// Message.ID.
        /// </summary>
        public Guid MessageID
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

        public MessageStatusSeverityType SeverityLevel
        {
            get
            {
                return m_SeverityLevel;
            }
            set
            {
                m_SeverityLevel = value;
            }
        }

        public MessageStatusType Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
            }
        }

        /// <summary>
        /// Backed by m_StatusDateTime, which starts at DateTime.MinValue. FormattedDescription
        /// prints that value when no time was set.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                return m_StatusDateTime;
            }
            set
            {
                m_StatusDateTime = value;
            }
        }

        public string Description
        {
            get
            {
                return m_StatusDescription;
            }
            set
            {
                m_StatusDescription = value;
            }
        }

        /// <summary>
        /// Computed on every read from the backing fields, with no caching. The time uses the
        /// current culture's default format and the status uses Enum.ToString. An empty ContactID
        /// leaves two spaces in a row. With ContactID "C1", Status MessageSent and Description
        /// "ok", the result is the time text followed by " C1 (MessageSent) ok", though the
        /// brackets may read Accepted or Delivered, since those names share the value 2.
        /// </summary>
        public string FormattedDescription
        {
            get
            {
                return string.Format("{0} {1} ({2}) {3}", m_StatusDateTime.ToString(), m_ContactID,
                        m_Status.ToString(), m_StatusDescription);
            }
        }

        public string ServiceAddress

        {
            get
            {
                return m_ServiceAddress;
            }
            set
            {
                m_ServiceAddress = value;
            }
        }

        public string ServiceID
        {
            get
            {
                return m_ServiceID;
            }
            set
            {
                m_ServiceID = value;
            }
        }

        /// <summary>
        /// ServicePort is stored as a string that starts empty, not as a number, so no range check
        /// applies.
        /// </summary>
        public string ServicePort
        {
            get
            {
                return m_ServicePort;
            }
            set
            {
                m_ServicePort = value;
            }
        }

        public string ServiceProtocol
        {
            get
            {
                return m_ServiceProtocol;
            }
            set
            {
                m_ServiceProtocol = value;
            }
        }

        public string ServiceReturnAddress
        {
            get
            {
                return m_ServiceReturnAddress;
            }
            set
            {
                m_ServiceReturnAddress = value;
            }
        }

        /// <summary>
        /// A string here, while MessageContactService.SequenceNumber is an int, so copying one into
        /// the other needs a conversion.
        /// </summary>
        public string ServiceSeqNumber
        {
            get
            {
                return m_ServiceSeqNumber;
            }
            set
            {
                m_ServiceSeqNumber = value;
            }
        }

        public string Source
        {
            get
            {
                return m_StatusSource;
            }
            set
            {
                m_StatusSource = value;
            }
        }

        // ----------
        // Protected Data Members
        // ----------
        private MessageStatusSeverityType m_SeverityLevel;

        /// <summary>
        /// Both m_SeverityLevel and m_Status start at Unknown (0). Nothing checks that the severity
        /// matches the status code.
        /// </summary>
        private MessageStatusType m_Status;

        private DateTime m_StatusDateTime = DateTime.MinValue;

        private Guid m_ID = Guid.Empty;

        private MessageTransmissionModeType m_ContactSendMode;

        private string m_ContactID = string.Empty;

        private string m_ServiceAddress = string.Empty;
        private string m_ServiceID = string.Empty;
        private string m_ServicePort = string.Empty;
        private string m_ServiceProtocol = string.Empty;
        private string m_ServiceReturnAddress = string.Empty;
        private string m_ServiceSeqNumber = string.Empty;

        private string m_StatusDescription = string.Empty;
        private string m_StatusSource = string.Empty;
    }
}
