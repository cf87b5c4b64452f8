/*
 * Pairs an aggregate response header with its body of items.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IAggregateResponse 
    {
        IAggregateResponseHeader ResponseHeader { get; set; }
        IAggregateResponseBody ResponseBody { get; set; }
    }
}
