using System;
using System.Linq;
using System.Xml;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    /// <summary>
    /// A plain holder with no checks of its own. MessageID stays null and MessageType keeps its
    /// enum default until they are set.
    /// </summary>
    public class QueuedMessage
    {
        /// <summary>
        /// MessageID read from the Response xml - MessageID from NYSHeader Section, add under respective NYSPayload response message
        /// Send to Mobile only for final response message
        /// Don't send this to Mobile for initial message
        /// </summary>
        public string MessageID { get; set; }

        /// <summary>
        /// Type of the response message
        /// Don't send this to Mobile
        /// </summary>
        public Enums.MessageType MessageType { get; set; }

        /// <summary>
        /// Mandatory field set from StateDefinition
        /// </summary>
        public XmlDocument Message { get; set; }
    }
}
