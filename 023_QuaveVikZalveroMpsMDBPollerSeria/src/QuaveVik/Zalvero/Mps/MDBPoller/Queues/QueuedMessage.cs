/*
 * Carries one message's text together with its method ID, message type and application path as
 * plain settable properties.
 */
using QuaveVik.Zalvero.Common.Security.Messages;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Queues
{
    public class QueuedMessage
    {
        public string MethodID { get; set; }
        public MessageType MessageType { get; set; }
        public string Message { get; set; }
        public string ApplicationPath { get; set; }

        public QueuedMessage() : base() 
        {
        }
    }
}
