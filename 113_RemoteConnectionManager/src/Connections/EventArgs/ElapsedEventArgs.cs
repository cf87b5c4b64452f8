/*
 * Immutable clock-tick argument: the constructor fixes the signal time, and the property exposes
 * it read-only.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
   public class ElapsedEventArgs : System.EventArgs
   {
      private DateTime signalTime;

      public DateTime SignalTime
      {
         get { return signalTime; }
      }

      public ElapsedEventArgs(DateTime signalTime)
      {
         this.signalTime = signalTime;
      }
   }
}
