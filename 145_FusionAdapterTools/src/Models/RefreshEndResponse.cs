/*
 * Adds no members to FusionResponse; the constructor only hands its argument to the base
 * constructor.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;

namespace FusionAdapterTools.Models
{
    public class RefreshEndResponse : FusionResponse
    {
        public RefreshEndResponse(IFusionResponse fusionResponseAdditionalInfo)
            : base(fusionResponseAdditionalInfo)
        {
        }
    }
}
