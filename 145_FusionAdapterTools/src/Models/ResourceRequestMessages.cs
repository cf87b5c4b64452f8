using System;
using BELVANIX.CADfusion.API.Exceptions;
using BELVANIX.CADfusion.API.Models;

namespace FusionAdapterTools.Models
{
    #region Base Class
    /// <summary>
    /// Shared by incoming and outgoing resource requests.
    /// </summary>
    public abstract class ResourceRequestBase
    {
        public Id RequestId { get; set; }  //optional ID, recommended

        //This may be set by the source if it is known, but if not, it will be set by the destination when received.
        public DateTimeOffset? TimeRequested { get; set; }
    }
    #endregion

    #region Incoming Resource Request Class
    public class IncomingResourceRequest : ResourceRequestBase, IHaveInitiatingInterface
    {
        /// <summary>
        /// The call the request is made against.
        /// </summary>
        public Id RequestedOnCallId;
        public string RequestingDispatchCenter; //REMOTE DISPATCH CENTER
        public string PerformedBy; //REMOTE USER

        // Optional, set automatically by destination only, if it needs to be processed.  Less
        //      chance of collision.  
        public string TransactionInitiatingInterface { get; internal set; }
    }
    #endregion

    #region Incoming Capabilities Request
    /// <summary>
    /// Asks for a response type from an agency rather than for a named unit.
    /// </summary>
    public class IncomingCapabilityRequest : IncomingResourceRequest
    {
        public string RequestedCapability; //REQUESTED RESPONSE TYPE
        public string RequestedAgency; //REQUESTED AGENCY
    }
    #endregion

    #region Incoming Unit Request
    /// <summary>
    /// Asks for one specific unit, identified by its Id pair.
    /// </summary>
    public class IncomingUnitRequest : IncomingResourceRequest
    {
        public Id RequestedUnitId;
    }
    #endregion
}
