/*
 * A first-in, first-out store of parsed response packets built on Queue, with wrappers that behave
 * like the members they hide. Count is a method here, Purge empties the queue, and Dequeue or Peek
 * on an empty queue throws InvalidOperationException.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.PelvirelServer.Data
{
    public class ResponseQueue : Queue<ResponsePacket>
    {
        public new void Enqueue(ResponsePacket responsePacket)
        {
            base.Enqueue(responsePacket);
        }

        public new ResponsePacket Dequeue()
        {
            return base.Dequeue();
        }

        public new ResponsePacket Peek()
        {
            return base.Peek();
        }

        public new int Count()
        {
            return base.Count;
        }

        public void Purge()
        {
            this.Clear();
        }
    }
}
