/*
 * Adds a collection of TransportLeg entries to TransportBase, with each leg carrying the same
 * fields for one stage.
 */
using System.Collections.Generic;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class Transport : TransportBase
    {
        public ICollection<TransportLeg> CADTransportLegs { get; set; }
    }
}
