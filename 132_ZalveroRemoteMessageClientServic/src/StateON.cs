namespace Zalvero.RemoteMessage.Client.Service
{
    /// <summary>
    /// Send states kept in ServiceMessageRecipient.SmppMessageState. QueueScheduled and Transmitting
    /// are the SMPP message_state values SCHEDULED and ENROUTE; ToSubmit lies outside the SMPP
    /// range, and a new recipient's 7 (UNKNOWN) is none of them.
    /// </summary>
    public static class StateON
    {
        public const byte QueueScheduled = 0;
        public const byte Transmitting = 1;
        public const byte ToSubmit = 255;
    }
}
