/*
 * Carries a non-incident message's dispatch center, agency, subject, content and address. The
 * internal constructor copies these from an API NonIncidentMessage, while the public one leaves
 * every property null for callers to fill.
 */
using BELVANIX.CADfusion.API.Models;
using FusionAdapterTools;

namespace FusionAdapterTools.Models
{
    public class FusionNonIncidentMessage
    {
        internal FusionNonIncidentMessage(NonIncidentMessage message)
        {
            DispatchCenter = message.DispatchCenter;
            Agency = message.Agency;
            MessageSubject = message.MessageSubject;
            MessageContent = message.MessageContent;
            Address = message.Address;
        }

        //Public contructor so end users can do whatever they want with the damn thing.
        public FusionNonIncidentMessage() { }

        public string DispatchCenter { get; set; }
        public string Agency { get; set; }
        public string MessageSubject { get; set; }
        public string MessageContent { get; set; }
        public string Address { get; set; }
    }
}
