/*
 * Names one document type for a search to cover.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IDocumentTypeToQuery
    {
        string DocumentType { get; set; }
    }
}
