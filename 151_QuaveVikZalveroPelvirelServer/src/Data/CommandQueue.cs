/*
 * Wraps a first-in, first-out queue of CommandPacket. Its hiding methods forward to the base
 * Queue; it adds Count as a method and Purge as another name for Clear.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.PelvirelServer.Data
{
    public class CommandQueue : Queue<CommandPacket>
    {
        public new void Enqueue(CommandPacket commandPacket)
        {
            base.Enqueue(commandPacket);
        }

        /// <summary>
        /// Like the base queue, throws InvalidOperationException when the queue is empty; Peek
        /// behaves the same way.
        /// </summary>
        public new CommandPacket Dequeue()
        {
            return base.Dequeue();
        }

        public new CommandPacket Peek()
        {
            return base.Peek();
        }

        public new int Count()
        {
            return base.Count;
        }

        public void Purge()
        {
            Clear();
        }
    }
}
