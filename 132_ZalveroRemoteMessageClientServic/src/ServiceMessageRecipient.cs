/*
 * Holds the per-recipient and per-status records that travel with service messages as
 * DataContracts. The recipient entry carries contact, user, send mode and sequence values plus
 * SMPP and SMTP tracking fields. The two status records, one for SMPP and one for SMTP, are each
 * keyed by message ID and contact ID. All members are plain get/set pairs without validation, and
 * each public property carries DataMember with no explicit Name, so renaming a property changes
 * its name on the wire.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Zalvero.RemoteMessage.Client.Service
{
    /// <summary>
    /// Marked both Serializable and DataContract. The DataContract attribute governs
    /// DataContractSerializer, so that serializer writes only the DataMember properties.
    /// </summary>
    [Serializable()]
    [DataContract(Name="ServiceMessageRecipient")]
    public class ServiceMessageRecipient
    {
        public ServiceMessageRecipient()
        {
        }

        #region property


        private string m_ContactID = string.Empty;                   

        [DataMember]
        public string ContactID                         	
        {
            get { return m_ContactID;}                    
            set { m_ContactID = value;}             
        }

        private string m_SendMode = string.Empty;                   

        [DataMember]
        public string SendMode                         	
        {
            get { return m_SendMode; }                    
            set { m_SendMode = value; }                    
        }

        /// <summary>
        /// Kept as a string, not a number, and starts empty.
        /// </summary>
        private string m_SeqNumber = string.Empty;

        [DataMember]
        public string SeqNumber
        {
            get { return m_SeqNumber; }
            set { m_SeqNumber = value; }
        }

        private string m_UserID = string.Empty;                   

        [DataMember]
        public string UserID                         	
        {
            get { return m_UserID; }                    
            set { m_UserID = value; }                    
        }

        private string m_SmppMessageId = string.Empty;

        [DataMember]
        public string SmppMessageId
        {
            get { return m_SmppMessageId; }
            set { m_SmppMessageId = value; }
        }

        /// <summary>
        /// A new recipient starts with state 7 rather than 0; the value is stored as given and
        /// never interpreted in this class.
        /// </summary>
        private byte m_SmppMessageState = 7;

        [DataMember]
        public byte SmppMessageState
        {
            get { return m_SmppMessageState; }
            set { m_SmppMessageState = value; }
        }

        /// <summary>
        /// DateTime.MinValue until a final time is assigned.
        /// </summary>
        private DateTime m_SmppFinalDateTime = DateTime.MinValue;

        [DataMember]
        public DateTime SmppFinalDateTime
        {
            get { return m_SmppFinalDateTime; }
            set { m_SmppFinalDateTime = value; }
        }

        /// <summary>
        /// The backing field is named for SMTP, but the property is exposed as Status, so the
        /// serialized member is called Status.
        /// </summary>
        private SmtpMessageStatusType m_SmtpStatus;

        [DataMember]
        public SmtpMessageStatusType Status
        {
            get { return m_SmtpStatus; }
            set { m_SmtpStatus = value; }
        }

        #endregion
    }

    /// <summary>
    /// Status snapshot for an SMPP delivery. MessageID and ContactID tie it to a message and a
    /// recipient, SmppMessageStatusCode and CommandStatusCode carry the codes, and DateTime,
    /// Description and Source describe the update.
    /// </summary>
    [DataContract(Name = "SmppMessageStatus")]
    public class SmppMessageStatus
    {
        public SmppMessageStatus()            
        {                                    
        }

        #region Property

        /// <summary>
        /// The class also has a property named DateTime, but C# still resolves DateTime.MinValue to
        /// the static member of the type, because the property's type has the same name.
        /// </summary>
        private DateTime m_StatusDateTime = DateTime.MinValue;           // Status last updated

        [DataMember]
        public DateTime DateTime                  	// Status last updated
        {
            get { return m_StatusDateTime; }     
            set { m_StatusDateTime = value; }    
        }

        private System.Guid m_ID = System.Guid.Empty;

        [DataMember]
        public System.Guid MessageID
        {
            get { return m_ID;}                    
            set { m_ID = value;}         
        }

        private SmppMessageStatusType m_Status;       

        [DataMember]
        public SmppMessageStatusType SmppMessageStatusCode
        {
            get { return m_Status; }                    
            set { m_Status = value; }                    
        }

        private string m_SmppMessageIdentifier = string.Empty;          

        /// <summary>
        /// This exact property name is the serialized member name, so peers must match its spelling
        /// character for character.
        /// </summary>
        [DataMember]
        public string SmppMessaegIdentifier
        {
            get { return m_SmppMessageIdentifier; }           
            set { m_SmppMessageIdentifier = value; }           
        }

        private string m_ContactID = string.Empty;                    

        [DataMember]
        public string ContactID                        
        {
            get { return m_ContactID; }                       
            set { m_ContactID = value; }                      
        }

        /// <summary>
        /// Description and Source start as empty strings and accept any text.
        /// </summary>
        private string m_StatusDescription = string.Empty;           

        [DataMember]
        public string Description                       	
        {
            get { return m_StatusDescription; }              
            set { m_StatusDescription = value;}              
        }

        private string m_StatusSource = string.Empty;                    

        [DataMember]
        public string Source                         	
        {
            get { return m_StatusSource; }                  
            set { m_StatusSource = value; }                 
        }
        #endregion

        /// <summary>
        /// Declared outside the Property region but serialized like the rest; it is an int that
        /// defaults to 0.
        /// </summary>
        private int m_CommandStatusCode;

        [DataMember]
        public int CommandStatusCode
        {
            get { return m_CommandStatusCode; }
            set { m_CommandStatusCode = value; }
        }
    }

    /// <summary>
    /// SMTP counterpart of SmppMessageStatus, with the same keys and descriptive fields but a
    /// single SmtpMessageStatusType status and no command code.
    /// </summary>
    [DataContract(Name = "SmtpMessageStatus")] 
    public class SmtpMessageStatus
    {
        public SmtpMessageStatus()            
        {                                    
        }

        #region Property

        private DateTime m_StatusDateTime = DateTime.MinValue;           // Status last updated

        [DataMember]
        public DateTime DateTime                  		// Time Status last updated
        {
            get { return m_StatusDateTime; }     
            set { m_StatusDateTime = value; }    
        }

        /// <summary>
        /// Guid.Empty until the status is tied to a message.
        /// </summary>
        private System.Guid m_ID = System.Guid.Empty;

        [DataMember]
        public System.Guid MessageID
        {
            get { return m_ID;}                    
            set { m_ID = value;}         
        }

        private SmtpMessageStatusType m_Status;        

        [DataMember]
        public SmtpMessageStatusType Status
        {
            get { return m_Status; }                    
            set { m_Status = value; }                    
        }

        private string m_ContactID = string.Empty;                

        [DataMember]
        public string ContactID                         	// Email Recipient Contact ID
        { 
            get { return m_ContactID; }                      
            set { m_ContactID = value; }                      
        }

        private string m_StatusDescription = string.Empty;                

        [DataMember]
        public string Description                  		// Status Description
        {
            get { return m_StatusDescription; }              
            set { m_StatusDescription = value; }             
        }

        private string m_StatusSource = string.Empty;                    

        [DataMember]
        public string Source
        {
            get { return m_StatusSource; }                  
            set { m_StatusSource = value; }                 
        }
        #endregion
    }
}
