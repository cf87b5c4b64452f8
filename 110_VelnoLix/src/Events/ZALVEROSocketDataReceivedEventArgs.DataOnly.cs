using System;

namespace VelnoLix.Events
{
    /// <summary>
    /// Notification of Incoming data on a stream socket.
    /// </summary>
    public class ZALVEROSocketDataReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new ZALVEROSocketDataReceivedEventArgs object.
        /// </summary>
        /// <param name="data">the complete received array of bytes.</param>
        public ZALVEROSocketDataReceivedEventArgs(byte[] data)
        {
            // The reference is kept as passed and no copy is made, so later writes to the sender's
            // array show through Data.
            Data = data;
        }

        /// <summary>
        /// get a count of the number of bytes received.
        /// </summary>
        /// <returns>int - the number of bytes in the message.</returns>
        public int GetByteCount()
        {
            // A null array passed to the constructor throws NullReferenceException here; an empty
            // array gives 0.
            return Data.Length;
        }
        /// <summary>
        /// The received array of bytes.
        /// </summary>
        public byte[] Data
        {
            get; private set;
        }
    }
}
