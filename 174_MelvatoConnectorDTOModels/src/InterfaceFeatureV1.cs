/*
 * Interface feature names numbered implicitly in declaration order from None at zero, so each
 * value depends on its position.
 */
namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Features supported by a 1st party software interface
    /// </summary>
    public enum InterfaceFeatureV1
    {
        /// <summary>   An enum constant representing the none option. </summary>
        None,

        /// <summary>
        /// Value 1; counting on from here, MediaUpload is 5 and Query is 13.
        /// </summary>
        GeneralAvailability,

        AddNarrativeToCfs,
        Statusing,
        UserAssignToEmergencyResource,

        /// <summary>
        /// Removing this obsolete member would move CaseSearch from 6 to 5 and shift every later
        /// value.
        /// </summary>
        [System.Obsolete("Use the specific 'AcceptsXXMediaType' item types instead")]
        MediaUpload,

        CaseSearch,
        PositionsAvl,
        UserLogoff,
        DeviceAvlTransmission,
        UserNotificationMessages,
        RespectsCommandCategoryForAssignedIncident,
        RespectsAllowDispatch,
        /// <summary>
        /// Like MediaUpload, this obsolete member still holds its slot, value 13.
        /// </summary>
        [System.Obsolete("Use NcicQuery or RecordQuery instead.")]
        Query,
        InterconnectedCad_Incidents,
        AllowViewingClosedCalls,
        AcceptsPhotoMediaType,
        AcceptsAudioRecordingMediaType,
        AcceptsNoteMediaType,
        AcceptsNarrativeMediaType,
        Dispatch,
        EndToEndAuthenticationEncryption,
        NcicQuery,
        RecordQuery,
        ClientCreateIncident,
        RuntimeConfigurationOverride,
        JointDocumentUpdate,
        Identities,
        PersonSummaryQueries,
        PersonDetailQueries,
        SendPositions,
        SyncTransitions,
        Messaging,
        QueriedPush,
        QueriedPull,
        MelvatoIsTheSourceOfTruthForMapping,
        RecordSearchingSubjectQueries,
        AdditionalSubjectToNcicSummaryQueries,
        /// <summary>
        /// New members appended after this one leave all existing values unchanged.
        /// </summary>
        AdditionalIndividualToNcicSummaryQueries
    }
}
