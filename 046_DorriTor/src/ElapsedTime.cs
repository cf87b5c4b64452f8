using System;

namespace DorriTor
{
    /// <summary>
    /// A state reply on the response queue with the times of its query: SendRequest sets the four
    /// times around the service call and the reply text (XMLStr) after.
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
