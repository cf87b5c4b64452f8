/*
 * Carries one client message together with seven related values as a mutable data holder. Each
 * public property reads and writes only its own private backing field, with no validation or
 * conversion, so setting one property never changes another and any string may be null or empty.
 */
using QuaveVik.Zalvero.FoxTalkManager.Enums;

namespace QuaveVik.Zalvero.FoxTalkManager.Helpers
{
    public class ClientMessageWrapper
    {
        /// <summary>
        /// Until assigned, every string field here is null rather than empty, so code reading these
        /// properties must handle null.
        /// </summary>
        private string messageKey;
        private string messageType;
        private string correlationID;
        private string clientMessage;
        private string clientOri;
        private string clientMnemonic;
        private string foxTalkFormattedMessage;
        /// <summary>
        /// Left unset, this holds the enum's zero value, since enum fields default to 0.
        /// </summary>
        private OFMLType oFMLType;

        public string MessageKey
        {
            get
            {
                return this.messageKey;
            }
            set
            {
                this.messageKey = value;
            }
        }
        public string MessageType
        {
            get
            {
                return this.messageType;
            }
            set
            {
                this.messageType = value;
            }
        }
        public string CorrelationID
        {
            get
            {
                return this.correlationID;
            }
            set
            {
                this.correlationID = value;
            }
        }
        public string ClientMessage
        {
            get
            {
                return this.clientMessage;
            }
            set
            {
                this.clientMessage = value;
            }
        }
        public string ClientOri
        {
            get
            {
                return this.clientOri;
            }
            set
            {
                this.clientOri = value;
            }
        }
        public string ClientMnemonic
        {
            get
            {
                return this.clientMnemonic;
            }
            set
            {
                this.clientMnemonic = value;
            }
        }
        public string FoxTalkFormattedMessage
        {
            get
            {
                return this.foxTalkFormattedMessage;
            }
            set
            {
                this.foxTalkFormattedMessage = value;
            }
        }
        public OFMLType OFMLType
        {
            get
            {
                return this.oFMLType;
            }
            set
            {
                this.oFMLType = value;
            }
        }
    }
}
