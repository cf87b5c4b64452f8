/*
 * Declares an empty class whose only constructor does nothing.
 */
namespace Zalvero.Business.Calendar
{
    public class WriteXml
    {
        public WriteXml()
        { }
    }
}
