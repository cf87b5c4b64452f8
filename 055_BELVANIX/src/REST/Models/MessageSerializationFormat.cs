/*
 * Wire formats for messages; the uppercase names alias Json and Xml.
 */
namespace BELVANIX.REST.Models
{
    public enum MessageSerializationFormat
    {
        Json,
        Xml,
        JSON = Json,
        XML = Xml
    }
}
