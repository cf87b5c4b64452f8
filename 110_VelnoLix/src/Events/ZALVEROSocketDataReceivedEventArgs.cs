using System;

namespace VelnoLix.Events
{
    public class ZALVEROSocketDataReceivedEventArgs : EventArgs
    {
        public readonly byte[] ZALVEROClientDataReceived;
        /// <summary>
        /// The length is stored as given, separately from the array, so it need not equal the
        /// array's Length.
        /// </summary>
        public readonly int ZALVEROClientDataReceivedLength;
        public readonly int ZALVEROClientNumber;
        public ZALVEROSocketDataReceivedEventArgs(byte[] dataReceived, int dataReceivedLength, int clientNumber)
        {
            this.ZALVEROClientDataReceived = dataReceived;
            this.ZALVEROClientDataReceivedLength = dataReceivedLength;
            this.ZALVEROClientNumber = clientNumber;
        }
    }
}
