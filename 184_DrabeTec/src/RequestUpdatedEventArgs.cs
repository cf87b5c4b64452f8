/*
 * Event data for an in-progress request update, holding the output text and an optional client
 * number.
 */
using System;

namespace DrabeTec
{
    public class RequestUpdatedEventArgs : EventArgs
    {
        public readonly string RequestData;
        public readonly int ClientNumber;

        /// <summary>
        /// ClientNumber stays 0 with this overload.
        /// </summary>
        public RequestUpdatedEventArgs(string output)
        {
            this.RequestData = output;
        }
        public RequestUpdatedEventArgs(string output, int clientNumber)
        {
            this.RequestData = output;
            this.ClientNumber = clientNumber;
        }
    }
}
