using System;

namespace VelnoLix.Events
{
    public class LUNameChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the new LU name for the client with this number.
        /// </summary>
        public readonly string LUName;
        public readonly int ClientNumber;
        public LUNameChangedEventArgs(int clientNumber, string newLUName)
        {
            this.ClientNumber = clientNumber;
            this.LUName = newLUName;
        }
    }
}
