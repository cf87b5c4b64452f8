/*
 * Runs an action only for the first caller that atomically flips a shared counter from 0 to 1;
 * later calls do nothing.
 */
using System;
using System.Threading;

namespace BELVANIX.CADfusion.API.Utility
{
  internal static class ThreadingUtilities
  {
    public static void RunThisActionOnlyOnce( ref int numberOfTimesThisActionHasBeenRun, Action actionToRun )
    {
      if ( Interlocked.CompareExchange( ref numberOfTimesThisActionHasBeenRun, 1, 0 ) == 0 )
        actionToRun( );
    }
  }
}
