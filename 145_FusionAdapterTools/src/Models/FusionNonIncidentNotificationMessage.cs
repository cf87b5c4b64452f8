/*
 * Holds the same fields as the plain non-incident message plus the originating dispatch center.
 * The internal constructor copies them from an API NonIncidentNotificationMessage.
 */
using BELVANIX.CADfusion.API.Models;

namespace FusionAdapterTools.Models
{
    public class FusionNonIncidentNotificationMessage : IHaveInitiatingInterface
    {
        internal FusionNonIncidentNotificationMessage(NonIncidentNotificationMessage message)
        {
            DispatchCenter = message.DispatchCenter;
            Agency = message.Agency;
            MessageSubject = message.MessageSubject;
            MessageContent = message.MessageContent;
            Address = message.Address;
            OriginatingDispatchCenter = message.OriginatingDispatchCenter;
        }

        //Public contructor so end users can do whatever they want with the damn thing.
        public FusionNonIncidentNotificationMessage() { }

        public string DispatchCenter { get; set; }
        public string Agency { get; set; }
        public string MessageSubject { get; set; }
        public string MessageContent { get; set; }
        public string Address { get; set; }
        public string OriginatingDispatchCenter { get; set; }
        /// <summary>
        /// The internal constructor does not set this, and it can only be assigned inside the
        /// assembly, so it stays null until library code sets it after construction.
        /// </summary>
        public string TransactionInitiatingInterface { get; internal set; }
    }
}
