using System;

namespace DrabeTec
{
    /// <summary>
    /// A state reply on the response queue with the times of its query: SendRequestV2 sets the four
    /// times before it calls the service and the reply text (XMLStr) after.
    /// </summary>
    public class ElapsedTime
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime InvokeStartTime { get; set; }
        public DateTime InvokeEndTime { get; set; }
        public string XMLStr { get; set; }
    }
}
