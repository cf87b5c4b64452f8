namespace FusionAdapterTools.Models
{
    /// <summary>
    /// ToString is sealed, so subclasses can change their text only through ResourceSummary.
    /// </summary>
    public abstract class OutgoingResourceRequest : ResourceRequestBase
    {
        public Id RequestedFromCallId;

        //-- destination data ----
        public string PerformedBy { get; set; } // THis would be the dispatcher name that initiated the action
        public Id PerformedById { get; set; }
        public Id PerformedByWorkstationId { get; set; }
        public string DestinationDispatchCenter { get; set; } // mapped from DestinationHTTPHeaderInformation

        protected abstract string ResourceSummary();

        public sealed override string ToString()
        {

            return ResourceSummary();
        }
    }


    //NOTE:  These are essetially the same class, but we have chose to implement and instance of each,
    //       so that the API's created from these can have proper names and extensions on the stout
    //       types.






    public class OutgoingCapabilityRequest : OutgoingResourceRequest
    {
        public string DestinationAgency { get; set; } // mapped from RequestedResource.RequestedFromAgency
        public string RequestedCapability { get; set; } // mapped from RequestedResource.RequestedResponseType

        protected sealed override string ResourceSummary()
        {
            // Example: agency "Fire" and capability "ENGINE" give "Fire/ENGINE". A null part
            // leaves an empty side of the slash.
            return $"{DestinationAgency}/{RequestedCapability}";
        }
    }


    public class OutgoingUnitRequest : OutgoingResourceRequest
    {
        public Id RequestedUnit; // mapped from RequestedResource.RequestedUnitNumber + DestinationHttpHeaderInformation

        protected override string ResourceSummary()
        {
            // RequestedUnit must be set before ToString is called. A null value throws
            // NullReferenceException.
            return RequestedUnit.CadId;
        }
    }
}
