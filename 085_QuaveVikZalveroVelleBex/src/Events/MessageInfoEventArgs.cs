using System;

namespace QuaveVik.Zalvero.VelleBex.Events
{
    public delegate void SentMessageInfoEventHandler(object sender, SentMessageInfoEventArgs e);

    public delegate void ReceiveMessageInfoEventHandler(object sender, ReceiveMessageInfoEventArgs e);

    /// <summary>
    /// A message sent to the message broker, as TTMBMessageQueue and TTMBMessageManager raise it.
    /// </summary>
    public class SentMessageInfoEventArgs : EventArgs
    {
        public string ClientMessage { get; set; }
        public string ClientOri { get; set; }
        public string CorrelationID { get; set; }
        public string TTMBMessageType { get; set; }
    }

    /// <summary>
    /// A message received from the message broker ("TTMB") or a connection change ("STATUS").
    /// </summary>
    public class ReceiveMessageInfoEventArgs : EventArgs
    {
        public string ClientMessage { get; set; }
        public string TTMBFormattedMessage { get; set; }
        public string TTMBMessageType { get; set; }
    }
}
