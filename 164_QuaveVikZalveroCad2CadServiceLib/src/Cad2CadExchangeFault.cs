/*
 * Defines the fault contract shared by every operation in ICad2CadExchange. It carries message
 * text, a message type and a Header, and each one is a settable data member. The Message property
 * is backed by the field report.
 */
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Cad2Cad.ServiceLibrary
{
    [DataContract]
    public class Cad2CadExchangeFault
    {
        private string report;
        private string messageType;
        private Header header;
        public Cad2CadExchangeFault(string message, string messageType, Header header)
        {
            this.report = message;
            this.messageType = messageType;
            this.header = header;
        }

        [DataMember]
        public string Message
        {
            get { return this.report; }
            set { this.report = value; }
        }

        [DataMember]
        public string MessageType
        {
            get { return this.messageType; }
            set { this.messageType = value; }
        }

        /// <summary>
        /// Header is marked Serializable rather than DataContract. The data contract serializer
        /// therefore writes its fields, including the auto-property backing fields.
        /// </summary>
        [DataMember]
        public Header Header
        {
            get { return this.header; }
            set { this.header = value; }
        }
    }
}
