/*
 * Adds nothing to TransportBase; a leg holds the shared transport fields without a nested list of
 * legs.
 */
namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class TransportLeg : TransportBase
    {
    }
}
