namespace QuaveVik.IQ.Common.Search.Structures
{
    /// <summary>
    /// Request for one document (ISearchAPI.SearchForDocument): the UserId, FieldName and
    /// FieldValue of IIQAbstractFullDocumentRequest, as IQDocumentSearchRequest implements them.
    /// </summary>
    public interface IIQDocumentSearchRequest : IIQAbstractFullDocumentRequest
    {
    }
}
