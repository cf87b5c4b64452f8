/*
 * Writes entries to the Windows event log through one shared static EventLog. Each call sets
 * Source on that shared object, then writes.
 */
using System.Diagnostics;

namespace QuaveVik.Zalvero.Common
{
  public sealed class EventLogger
  {
    private static EventLog _eventLog = new EventLog() ;

    private EventLogger()
    {

    }


    public static void LogEvent(string message, EventLogEntryType eventType, string source)
    {
      _eventLog.Source = source;
      _eventLog.WriteEntry(message, eventType);
    }
  }
}
