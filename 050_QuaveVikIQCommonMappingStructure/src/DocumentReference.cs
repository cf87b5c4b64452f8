/*
 * Extends the event key with an event type and a free-text description.
 */
using QuaveVik.IQ.Common.Core;

namespace QuaveVik.IQ.Common.Mapping.Structures
{
    public class DocumentReference : EventKey
    {
        public EnumEventType EventType { get; set; }
        public string Description { get; set; }
    }
}
