/*
 * Event data for a finished request, holding the request's output text and an optional client
 * number.
 */
using System;

namespace DrabeTec
{
    public class RequestCompletedEventArgs : EventArgs
    {
        public readonly string RequestData;

        public readonly int ClientNumber;

        /// <summary>
        /// ClientNumber keeps its default of 0 when this overload is used.
        /// </summary>
        public RequestCompletedEventArgs(string output)
        {
            this.RequestData = output;
        }

        public RequestCompletedEventArgs(string output, int clientNumber)
        {
            this.RequestData = output;
            this.ClientNumber = clientNumber;
        }



    }
}
