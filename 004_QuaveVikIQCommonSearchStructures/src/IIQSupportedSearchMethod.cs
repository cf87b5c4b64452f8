/*
 * Read-only description of a search method: name, minimum and maximum parameter counts, and
 * FieldNameIfFixed.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IIQSupportedSearchMethod 
    {
        string MethodName { get; }
        int MinimumParameterCount { get; }
        int MaximumParameterCount { get; }
        string FieldNameIfFixed { get; }
    }
}
