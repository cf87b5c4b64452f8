/*
 * Queues CADfusion messages and returns a task for each typed response; pending messages can be
 * paused, resumed, cleared or pruned against a call list.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API.Connection
{
    public interface ICADfusionMessageService : IDisposable
    {
        Task<Response<T>> TryQueueMessage<T>(CADfusionMessage message);
        event EventHandler MessageFailed;

        void Clear();
        void Pause();
        void Resume();
        void RemoveMessagesThatDoNotHaveAMatchingCall(List<CADCall> calls);
    }
}
