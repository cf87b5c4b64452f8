/*
 * Message holding error text, set by the constructor and mapped in XML to cf:Error.
 */
using BELVANIX.Xml;

namespace BELVANIX.REST.Models
{
    public class ErrorResponse : Message
    {
        public ErrorResponse(string message)
        {
            this.Message = message;
        }

        [XPath("cf:Error", DefaultBehavior.Ignore)]
        public string Message { get; set; }
    }
}
