/*
 * Pairs a queued message with its resend count; the generic subclass adds the typed completion
 * source a caller awaits and the queue time used for the stale check.
 */
using System;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Connection
{
    public class CADfusionMessageWithSendInformation
    {
        public CADfusionMessage Message { get; set; }
        public int NumSendAttempts { get; set; }
    } 
    public class CADfusionMessageWithSendInformation<T> : CADfusionMessageWithSendInformation
    {
        public TaskCompletionSource<Response<T>> TaskCompletionSource { get; set; }

        public DateTimeOffset QueuedTime { get; set; }
    }
}
