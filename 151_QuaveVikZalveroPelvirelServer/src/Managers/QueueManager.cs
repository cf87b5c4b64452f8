/*
 * Wraps a command queue and a response queue and reports their sizes through two events. Every
 * enqueue, dequeue and purge reads the queue's count right after the change and raises the
 * matching count event with that number, so a subscriber can track live sizes. Peeks and the count
 * properties raise nothing. Both events are raised with a null sender.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.PelvirelServer.Enums;
using QuaveVik.Zalvero.PelvirelServer.Data;

namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public class CommandCountChangedEventArgs : EventArgs
    {
        public int CommandItemsCount { get; set; }
    }

    public class ResponseCountChangedEventArgs : EventArgs
    {
        public int ResponseItemsCount { get; set; }
    }

    public class QueueManager
    {
        private CommandQueue _commandQueue;
        private ResponseQueue _responseQueue;

        /// <summary>
        /// The queues are supplied by the caller, so changes made through other references to the
        /// same queue objects raise no count event here.
        /// </summary>
        public QueueManager(CommandQueue commandQueue, ResponseQueue responseQueue)
        {
            _commandQueue = commandQueue;
            _responseQueue = responseQueue;
        }

        public event ResponseCountChangedEventHandler ResponseCount;

        /// <summary>
        /// With no subscriber this does nothing; otherwise handlers run synchronously before the
        /// queue operation returns.
        /// </summary>
        public void OnResponseCount(object sender, int responseItemCount)
        {
            if (ResponseCount != null)
            {
                ResponseCountChangedEventArgs args = new ResponseCountChangedEventArgs();
                args.ResponseItemsCount = responseItemCount;
                ResponseCount(sender, args);
            }
        }

        public event CommandCountChangedEventHandler CommandCount;

        public void OnCommandCount(object sender, int commandItemCount)
        {
            if (CommandCount != null)
            {
                CommandCountChangedEventArgs args = new CommandCountChangedEventArgs();
                args.CommandItemsCount = commandItemCount;
                CommandCount(sender, args);
            }
        }

        public void EnqueueCommand(CommandPacket commandPacket)
        {
            _commandQueue.Enqueue(commandPacket);
            // Count is read after Enqueue, so handlers see the size including the new packet; a
            // count of 3 becomes 4.
            OnCommandCount(null, _commandQueue.Count());
        }

        public CommandPacket DequeueCommand()
        {
            // If Dequeue throws, the exception propagates before the count event is raised.
            CommandPacket commandPacket = _commandQueue.Dequeue();
            OnCommandCount(null, _commandQueue.Count());
            return commandPacket;
        }

        public CommandPacket PeekCommand()
        {
            return _commandQueue.Peek();
        }

        /// <summary>
        /// Purging raises the event even when the queue was already empty, reporting whatever Count
        /// then returns.
        /// </summary>
        public void PurgeCommandQueue()
        {
            _commandQueue.Purge();
            OnCommandCount(null, _commandQueue.Count());
        }

        public int CommandQueueCount
        {
            get { return _commandQueue.Count(); }
        }

        public void EnqueueResponse(ResponsePacket responsePacket)
        {
            _responseQueue.Enqueue(responsePacket);
            OnResponseCount(null, _responseQueue.Count());
        }

        public ResponsePacket DequeueResponse()
        {
            ResponsePacket responsePacket = _responseQueue.Dequeue();
            OnResponseCount(null, _responseQueue.Count());
            return responsePacket;
        }

        public ResponsePacket PeekResponse()
        {
            return _responseQueue.Peek();
        }

        public void PurgeResponseQueue()
        {
            _responseQueue.Purge();
            OnResponseCount(null, _responseQueue.Count());
        }

        public int ResponseQueueCount
        {
            get {return _responseQueue.Count(); }
        }
    }
}
