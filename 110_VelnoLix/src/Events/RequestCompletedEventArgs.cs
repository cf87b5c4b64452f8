using System;

namespace VelnoLix.Events
{
    public class RequestCompletedEventArgs : EventArgs
    {
        public readonly string RequestData;
        public readonly int ClientNumber;

        /// <summary>
        /// With this overload ClientNumber stays at its default of zero.
        /// </summary>
        public RequestCompletedEventArgs(string output)
        {
            RequestData = output;
        }
        public RequestCompletedEventArgs(string output, int clientNumber)
        {
            RequestData = output;
            ClientNumber = clientNumber;
        }
    }
}
