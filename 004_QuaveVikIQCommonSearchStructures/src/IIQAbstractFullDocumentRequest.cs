/*
 * Carries a user id with a field name and value.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IIQAbstractFullDocumentRequest 
    {
        string UserId { get; set; }
        string FieldValue { get; set; }
        string FieldName { get; set; }

    }
}
