/*
 * Describes one outbound message for a remote messaging service as a DataContract. It holds the
 * text, subject and sender fields, the account, address, port and protocol settings, length and
 * per-session limits, and a list of recipients. Every member is a plain get/set pair with no
 * checks, so any value, including null, is accepted and passed through unchanged. The members that
 * carry DataMember are every property plus the Recipient list, and only those take part in
 * serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Zalvero.RemoteMessage.Client.Service
{
    /// <summary>
    /// The Name argument pins the contract name to "ServiceMessage", so renaming the class does not
    /// change what a serialized peer expects. Member names are not pinned this way and travel as
    /// the property names.
    /// </summary>
    [DataContract(Name = "ServiceMessage")] 
    public class ServiceMessage
    {
        public  ServiceMessage()            
        {                                    
        }

        /// <summary>
        /// A public field rather than a property, but it is still serialized because it carries
        /// DataMember. It starts as an empty list, so a message built in code can take Add calls at
        /// once. DataContractSerializer skips field initializers when it rebuilds an object, so
        /// after deserialization the list holds whatever the payload held.
        /// </summary>
        [DataMember]
        public List<ServiceMessageRecipient> Recipient = new List<ServiceMessageRecipient>();

        #region Property

        private bool m_IsLongMessageSupported;

        [DataMember]
        public bool IsLongMessageSupported
        {
            get { return m_IsLongMessageSupported; }
            set { m_IsLongMessageSupported = value; }
        }

        private bool m_IsSSLRequired;

        [DataMember]
        public bool IsSSLRequired
        {
            get { return m_IsSSLRequired; }
            set { m_IsSSLRequired = value; }
        }

        /// <summary>
        /// Defaults to 0, like the other int settings, until a caller assigns it; nothing here
        /// compares MessageText against it.
        /// </summary>
        private int m_MaximumMessageLength;

        [DataMember]
        public int MaximumMessageLength
        {
            get { return m_MaximumMessageLength; }
            set { m_MaximumMessageLength = value; }
        }

        private int m_MaximumMessagePerSession;

        [DataMember]
        public int MaximumMessagePerSession
        {
            get { return m_MaximumMessagePerSession; }
            set { m_MaximumMessagePerSession = value; }
        }

        /// <summary>
        /// Guid.Empty until assigned, so an unset identifier can be told apart from a generated
        /// one.
        /// </summary>
        private System.Guid m_MessageID = System.Guid.Empty;

        [DataMember]
        public System.Guid MessageID
        {
            get { return m_MessageID; }
            set { m_MessageID = value; }
        }

        private int m_Port;

        [DataMember]
        public int Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        /// <summary>
        /// For objects created through the constructor, the string settings start as string.Empty
        /// rather than null.
        /// </summary>
        private string m_AccountName = string.Empty;

        [DataMember]
        public string AccountName
        {
            get { return m_AccountName; }
            set { m_AccountName = value; }
        }

        private string m_AccountPassword = string.Empty;

        [DataMember]
        public string AccountPassword
        {
            get { return m_AccountPassword; }
            set { m_AccountPassword = value; }
        }

        private string m_Address = string.Empty;                   

        [DataMember]
        public string Address                         	
        {
            get { return m_Address; }                    
            set { m_Address = value; }                   
        }

        private string m_MessageText = string.Empty;                    

        [DataMember]
        public string MessageText                             	
        {
            get { return m_MessageText;}                     
            set { m_MessageText = value;}                     
        }

        private string m_Protocol = string.Empty;

        [DataMember]
        public string Protocol
        {
            get { return m_Protocol; }
            set { m_Protocol = value; }
        }

        private string m_SenderDomain = string.Empty;                    

        [DataMember]
        public string SenderDomain                             	
        {
            get { return m_SenderDomain;}                     
            set { m_SenderDomain = value;}                     
        }

        private string m_SenderReturnAddress = string.Empty;                    

        [DataMember]
        public string SenderReturnAddress                 
        {
            get { return m_SenderReturnAddress; }                    
            set { m_SenderReturnAddress = value; }                   
        }

        private string m_ServiceID = string.Empty;

        [DataMember]
        public string ServiceID
        {
            get { return m_ServiceID; }
            set { m_ServiceID = value; }
        }

        private string m_Subject = string.Empty;                    

        [DataMember]
        public string Subject                               	
        {
            get { return m_Subject; }                    
            set {  m_Subject = value; }                    
        }
 
        #endregion
    }
}
