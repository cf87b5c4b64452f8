/*
 * Pairs a 64-bit id with a name for implementing types.
 */
namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface IIdAndNameProperties 
    {
        long Id { get; set; }
        string Name { get; set; }
    }
}
