using System;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Enumeration of Message Delivery Flags
    /// </summary>
    public enum ZalveroMsgDeliveryFlagType
    {
        /// <summary>
        /// Requires notification of successful delivery
        /// </summary>
        [PerformEnumeration("", "endfReqNotify", "", "")]
        ReqNotify = 1,
        /// <summary>
        /// No notification of successful delivery is required
        /// </summary>
        [PerformEnumeration("", "endfNoNotify", "", "")]
        NoNotify = 3,
        /// <summary>
        /// Values are 1, 3 and 5, and no member is 0, so an unset field of this type matches no
        /// named flag.
        /// </summary>
        [PerformEnumeration("", "endfDispose", "", "")]
        Dispose = 5
        
        
    }
}
