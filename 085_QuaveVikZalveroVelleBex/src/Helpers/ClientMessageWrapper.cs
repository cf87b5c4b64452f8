/*
 * Holds eight string values about a client message (its key, type, correlation ID and body, plus
 * the client's ori, mnemonic, personnel ID and unit ID) as plain get/set properties, with no
 * methods or checks.
 */
namespace QuaveVik.Zalvero.VelleBex.Helpers
{
    public class ClientMessageWrapper
    {
        /// <summary>
        /// Every field starts as null, and each setter stores whatever it is given, null or empty
        /// included, without validating or transforming it, so callers must check for missing
        /// values themselves.
        /// </summary>
        private string messageKey;
        private string messageType;
        private string correlationID;
        private string clientMessage;
        private string clientOri;
        private string clientMnemonic;
        private string personnelID;
        private string unitID;
        
            public string MessageKey
            {
                get { return messageKey; }
                set { messageKey = value; }
            }
            public string MessageType
            {
                get { return messageType; }
                set { messageType = value; }
            }
            public string CorrelationID
            {
                get { return correlationID; }
                set { correlationID = value; }
            }
            public string ClientMessage
            {
                get { return clientMessage; }
                set { clientMessage = value; }
            }
            public string ClientOri
            {
                get { return clientOri; }
                set { clientOri = value; }
            }
            public string ClientMnemonic
            {
                get { return clientMnemonic; }
                set { clientMnemonic = value; }
            }
            public string PersonnelID
            {
                get { return personnelID; }
                set { personnelID = value; }
            }
            public string UnitID
            {
                get { return unitID; }
                set { unitID = value; }
            }
        }
}
