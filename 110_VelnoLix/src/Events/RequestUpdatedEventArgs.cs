using System;

namespace VelnoLix.Events
{
    public class RequestUpdatedEventArgs : EventArgs
    {
        public readonly string RequestData;
        public readonly int ClientNumber;

        /// <summary>
        /// With this overload ClientNumber stays at its default of zero.
        /// </summary>
        public RequestUpdatedEventArgs(string output)
        {
            RequestData = output;
        }
        public RequestUpdatedEventArgs(string output, int clientNumber)
        {
            RequestData = output;
            ClientNumber = clientNumber;
        }
    }
}
