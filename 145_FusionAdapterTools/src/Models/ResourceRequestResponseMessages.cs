using System;

// ReSharper disable once CheckNamespace
namespace FusionAdapterTools.Models
{
    #region Base Class

    /// <summary>
    /// Base for replies to a resource request. RequestId ties the reply back to the request.
    /// </summary>
    public class ResourceRequestResponse : IHaveInitiatingInterface
    {
        public Id RequestId;
        public string PerformedBy { get; set; }

        public DateTimeOffset? TimeResponded;

        // Optional, set automatically by destination only, if it needs to be processed.  Less
        //      chance of collision.  
        public string TransactionInitiatingInterface { get; internal set; }

    }

    #endregion

    #region Grant class

    public class ResourceRequestGrant : ResourceRequestResponse
    {
        /// <summary>
        /// The unit sent and the call it is attached to.
        /// </summary>
        public Id RespondingUnitId;
        public Id CallId;
    }

    public class ResourceRequestGrantedNotification : ResourceRequestResponse
    {
        public Id RespondingUnitId;
        /// <summary>
        /// Adds the unit's common number alongside its Id pair.
        /// </summary>
        public string RespondingCommonUnitNumber;
    }
    #endregion
}
