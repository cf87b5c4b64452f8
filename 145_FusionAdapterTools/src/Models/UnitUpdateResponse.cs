/*
 * Wraps a FusionResponse<UnitUpdate> and exposes its UpdatedObject as Unit; the public constructor
 * allows object initializers, as MessageExtensions uses, while the two-argument one is internal.
 */
using BELVANIX.CADfusion.API.Models;

namespace FusionAdapterTools.Models
{
    public class UnitUpdateResponse : FusionResponse<UnitUpdate>
    {
        public UnitUpdateResponse() { }
        internal UnitUpdateResponse(IFusionResponse fusionResponse, FusionResponse<UnitUpdate> unitUpdateResponse) : base(fusionResponse, unitUpdateResponse)
        {
        }

        public UnitUpdate Unit
        {
            get { return UpdatedObject; }
            internal set { UpdatedObject = value; }
        }
    }
}
