namespace Melvato.Connector.DTO.InterfaceConfiguration
{
    /// <summary>
    /// IMPORTANT NOTE:
    /// We have to assign explicit values so that
    /// when stored in the state file, new fields can be added later without 
    /// shifting the numbering around, otherwise we'd break deserialization
    /// </summary>
    public enum CustomerInterfaceConfigurationKeyV1
    {
        /// <summary>
        /// These values are persisted in the state file, so never renumber or reuse one. A new key
        /// takes the next unused value, 19.
        /// </summary>
        CustomerInterfaceLogging = 0,
        PushIntervalInMilliseconds = 1,
        CommunicationMelvatoResponseTimeoutInMilliSeconds = 2,
        CommunicationMaxMelvatoImportExecutionDelays = 3,
        CommunicationAllowMelvatoToRequestMoreTime = 4,
        MorseLSupportMaxBatchByteSize = 5,
        MorseLMaxRecordBatch = 6,
        MorseLMaxRecordBatchByteSize = 7,
        MorseLTimeoutInMilliSeconds = 8,
        ExistenceCheckPeriodInSeconds = 9,
        PositionPushIntervalInSeconds = 10,
        InitialBackoffInSeconds = 11,
        MaxBackoffInSeconds = 12,
        MaxRecoverAttempts = 13,
        DefaultDocumentSourceCacheCapacity = 14,
        ImportFailureCacheCapacity = 15,
        ImportFailureThreshold = 16,
        DangerouslyEnableDebugLoggingForPatching = 17,
        DisableDocumentPatching = 18,
    }
}
