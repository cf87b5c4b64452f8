// RWTnAction_Fields: the status codes that the terminal hands to RWTnAction.status, written from Session and
// RWTelnet, which raise and test them.
namespace VelnoLix.TN3270_Terminal
{
    public static class RWTnAction_Fields
    {
        /// <summary>The host restored the keyboard: it waits for input.</summary>
        public const int READY = 0;
        /// <summary>An AID key went to the host: the keyboard is locked until it answers.</summary>
        public const int X_WAIT = 1;
        public const int CONNECTION_ERROR = 2;
        public const int DISCONNECTED_BY_REMOTE_HOST = 3;
    }
}
