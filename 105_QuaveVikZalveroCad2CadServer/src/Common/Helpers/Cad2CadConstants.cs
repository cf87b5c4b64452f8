namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    /// <summary>
    /// Values shared with the partner CAD's packets: the wire message types of a call sent out, the MDB
    /// record types ("C" created, "E" edited) and the message type of a call resync.
    /// </summary>
    public static class Constants
    {
        public const string CallInfoRecTypeCreate = "C";
        public const string RecordTypeChange = "E";
        public const string CallSyncReSyncMessageType = "CallReSyncUpdate";

        public static class MPSWireMessageType
        {
            public const string CREATE = "CREATE";
            public const string UPDATE = "UPDATE";
        }
    }

    /// <summary>
    /// Names of the MDB (CadEx) trace sources in the program's config.
    /// </summary>
    public static class LogSourceNames
    {
        public const string CAD_EX_TC_SOURCE_NAME = "CadExTraceLogSource";
        public const string CAD_EX_EX_SOURCE_NAME = "CadExErrorLogSource";
    }

    /// <summary>
    /// Event ids of the trace sources.
    /// </summary>
    public enum Codes { Error = 1, XmlDeSerialized = 2 }
    public enum TraceEvents { General = 1 }
    public enum CAD2CADLogEvents { XMLConversion = 3 }
    public enum LogType { PreProcessingLog = 4 }
    public enum XMLHelperEvents { XMLHelperException = 5 }
}
