/*
 * Reuses every TransportBase field for one leg, and a leg holds no nested legs.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class TransportLeg : TransportBase
    {

    }
}
