using System;
using BELVANIX.CADfusion.API.Models;

namespace FusionAdapterTools.Models
{
    /// <summary>
    /// Error notice data, either copied from a received CADErrorMessage or built by the user.
    /// </summary>
    public class FusionErrorMessage
    {
        internal FusionErrorMessage(CADErrorMessage message)
        {
            // Requires a non-null ErrorTimeUTC; .Value on a null time throws
            // InvalidOperationException.
            ErrorTimeUTC = message.ErrorTimeUTC.Value;
            ErrorCode = message.Code;
            Description = message.Description;
        }

        //Public contructor so end users can do whatever they want with the damn thing.
        public FusionErrorMessage() {}
        /// <summary>
        /// The public constructor leaves this at default(DateTime).
        /// </summary>
        public DateTime ErrorTimeUTC { get; set; }
        public string ErrorCode { get; set; }
        public string Description { get; set; }
    }
}
