using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    /// <summary>
    /// Adds no members; all serialized fields come from ExactMatchPersonName.
    /// </summary>
    public class PersonName : ExactMatchPersonName
    {

    }
}
