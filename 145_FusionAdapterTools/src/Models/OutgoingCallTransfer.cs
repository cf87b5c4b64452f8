using BELVANIX.CADfusion.API.Models;
using FusionAdapterTools.AdapterInterfaces;

// ReSharper disable once CheckNamespace
namespace FusionAdapterTools.Models
{
    /// <summary>
    /// Defines an outgoing transfer request.  
    /// </summary>
    public class OutgoingCallTransfer
    {
        //-- the source data ------
        public string PerformedBy { get; set; }
        public Id PerformedById { get; set; }  //UserId  (if this field is needed, let us know)
        public Id PerformedByWorkstationId { get; set; } //WorkstationId (if this field is needed, let us know)
        /// <summary>
        /// The call being moved. The destination is named only by center and agency strings, not by
        /// Id pairs.
        /// </summary>
        public Id SourceCall; //SOURCE CallID

        //-- the destination data ---
        public string DestinationDispatchCenter; //DESTINATION DispatchCenterName
        public string DestinationAgency; //DESTINATION Agency
    }
}
