/*
 * Lists the message type codes, each tagged with a PerformEnumeration attribute whose second
 * argument is a label string. Every code is an explicit integer, and codes are grouped in blocks.
 * Connection and switch control start at 100, chat at 2000 and mail at 2500. Then come RMS, MPS,
 * FMS, INV, EMS and CIV, cross-agency queries, state queries and an outside vendor, and broker
 * kinds from 11000. Near the end, alias members give existing codes second names used by two
 * brokers. Because an alias shares its value, comparisons treat both names as one type.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Enumeration of possible message types
    /// </summary>
    public enum ZalveroMessageType
    {
        /// <summary>
        /// SystemLevel = 1 is the lowest code, and no member has the value 0. So
        /// default(ZalveroMessageType), or any unset field, names no member: Enum.IsDefined returns
        /// false for it and ToString() gives "0". Casting any int succeeds, so
        /// (ZalveroMessageType)130 is accepted even though no member has that value.
        /// </summary>
        [PerformEnumeration("","enmtSystemLevel","","")]
        SystemLevel = 1,
        /// <summary>
        /// Every code from 100 to 129 is written out. A member added without a value takes the
        /// previous value plus one, and C# accepts duplicate values silently. One inserted after
        /// TimeSync (104) would get 105 and become the same type as SwitchShutDown. One added after
        /// OSHub2HubReply (129) would get the unused 130.
        /// </summary>
        [PerformEnumeration("", "enmtInitSwitchConnection", "", "")]
        InitSwitchConnection = 100,
        [PerformEnumeration("", "enmtInitModuleConnection", "", "")]
        InitModuleConnection = 101,
        [PerformEnumeration("", "enmtInitClientConnection", "", "")]
        InitClientConnection = 102,
        [PerformEnumeration("", "enmtInitClientReply", "", "")]
        InitClientReply = 103,
        [PerformEnumeration("", "enmtTimeSync", "", "")]
        TimeSync = 104,
        [PerformEnumeration("", "enmtSwitchShutDown", "", "")]
        SwitchShutDown = 105,
        [PerformEnumeration("", "enmtSwitchShutdownWarning", "", "")]
        SwitchShutdownWarning = 106,
        [PerformEnumeration("", "enmtClientShutDown", "", "")]
        ClientShutDown = 107,
        [PerformEnumeration("", "enmtClientLogOn", "", "")]
        ClientLogOn = 108,
        [PerformEnumeration("", "enmtClientLogOff", "", "")]
        ClientLogOff = 109,
        [PerformEnumeration("", "enmtModuleUserList", "", "")]
        ModuleUserList = 110,
        [PerformEnumeration("", "enmtLogONReply", "", "")]
        LogONReply = 111,
        /// <summary>
        /// ErrorMsg (112) is also reachable as CadStateError further down. A comparison on either
        /// name matches messages made with the other, and a switch with case labels for both names
        /// does not compile, because they are the same constant.
        /// </summary>
        [PerformEnumeration("", "enmtErrorMsg", "", "")]
        ErrorMsg = 112,
        [PerformEnumeration("", "enmtStatusMsg", "", "")]
        StatusMsg = 113,
        [PerformEnumeration("", "enmtTableSyncCMNInit", "", "")]
        TableSyncCMNInit = 114,
        [PerformEnumeration("", "enmtTableSyncCMNReply", "", "")]
        TableSyncCMNReply = 115,
        [PerformEnumeration("", "enmtUserListRequest", "", "")]
        UserListRequest = 116,
        [PerformEnumeration("", "enmtUserListReply", "", "")]
        UserListReply = 117,
        [PerformEnumeration("", "enmtPCStatus", "", "")]
        PCStatus = 118,
        [PerformEnumeration("", "enmtTimeSyncRequest", "", "")]
        TimeSyncRequest = 119,
        /// <summary>
        /// OSHubInit and OSHubReply (120, 121), like OSHub2HubInit, OSHub2HubReply and
        /// InitSwitchReply, have alias names in the CadXASW group near the end. Each alias is
        /// defined by naming its member, not by a number, so renumbering a member moves its alias
        /// with it.
        /// </summary>
        [PerformEnumeration("", "enmtOSHubInit", "", "")]
        OSHubInit = 120,
        [PerformEnumeration("", "enmtOSHubReply", "", "")]
        OSHubReply = 121,
        [PerformEnumeration("", "enmtInitSwitchReply", "", "")]
        InitSwitchReply = 122,
        [PerformEnumeration("", "enmtSyncLogOnData", "", "")]
        SyncLogOnData = 123,
        [PerformEnumeration("", "enmtSyncLogOnReply", "", "")]
        SyncLogOnReply = 124,
        [PerformEnumeration("", "enmtSyncMsgWksData", "", "")]
        SyncMsgWksData = 125,
        /// <summary>
        /// Unlike its neighbours, this label is the bare member name without the enmt prefix, and
        /// the same holds for UseNetMail next. A search for enmt-prefixed labels, or a label built
        /// by prefixing the member name, does not match these two.
        /// </summary>
        [PerformEnumeration("", "SyncMsgWksReply", "", "")]
        SyncMsgWksReply = 126,
        [PerformEnumeration("", "UseNetMail", "", "")]
        UseNetMail = 127,
        [PerformEnumeration("", "enmtOSHub2HubInit", "", "")]
        OSHub2HubInit = 128,
        [PerformEnumeration("", "enmtOSHub2HubReply", "", "")]
        OSHub2HubReply = 129,
        /// <summary>
        /// Chat codes run from 2000 to 2008. Unlike the mail, RMS, MPS, FMS, INV, EMS and CIV
        /// groups, this group does not open with an All member at its round number; ChatModeInit
        /// takes 2000 itself.
        /// </summary>
        [PerformEnumeration("", "enmtChatModeInit", "", "")]
        ChatModeInit = 2000,
        [PerformEnumeration("", "enmtChatModeReply", "", "")]
        ChatModeReply = 2001,
        [PerformEnumeration("", "enmtChatModeData", "", "")]
        ChatModeData = 2002,
        [PerformEnumeration("", "enmtUpdateStatus", "", "")]
        UpdateStatus = 2003,
        [PerformEnumeration("", "enmtChatLogQuery", "", "")]
        ChatLogQuery = 2004,
        [PerformEnumeration("", "enmtChatLogReply", "", "")]
        ChatLogReply = 2005,
        [PerformEnumeration("", "enmtChatXWData", "", "")]
        ChatXWData = 2006,
        [PerformEnumeration("", "enmtChatXWUserListQuery", "", "")]
        ChatXWUserListQuery = 2007,
        [PerformEnumeration("", "enmtChatXWUserListResponse", "", "")]
        ChatXWUserListResponse = 2008,
        /// <summary>
        /// Mail codes run from 2500 to 2531, headed by DotNETMailAll. Each group leaves unused
        /// numbers before the next: 2009 to 2499 after chat and 2532 to 2999 after mail. A new
        /// member can take its group's next free number without reaching another group.
        /// </summary>
        [PerformEnumeration("", "enmtDotNETMailAll", "", "")]
        DotNETMailAll = 2500,
        [PerformEnumeration("", "enmtSendMessage", "", "")]
        SendMessage = 2501,
        [PerformEnumeration("", "enmtSaveMessage", "", "")]
        SaveMessage = 2502,
        [PerformEnumeration("", "enmtGetMailListItems", "", "")]
        GetMailListItems = 2503,
        [PerformEnumeration("", "enmtMailListItemsReply", "", "")]
        MailListItemsReply = 2504,
        [PerformEnumeration("", "enmtGetMailMessage", "", "")]
        GetMailMessage = 2505,
        [PerformEnumeration("", "enmtMarkMailReceived", "", "")]
        MarkMailReceived = 2506,
        [PerformEnumeration("", "enmtMarkMailRead", "", "")]
        MarkMailRead = 2507,
        [PerformEnumeration("", "enmtUpdateMessageStatus", "", "")]
        UpdateMessageStatus = 2508,
        [PerformEnumeration("", "enmtMoveToFolder", "", "")]
        MoveToFolder = 2509,
        [PerformEnumeration("", "enmtNewMailExists", "", "")]
        NewMailExists = 2510,
        [PerformEnumeration("", "enmtGetMailboxDefinition", "", "")]
        GetMailboxDefinition = 2511,
        [PerformEnumeration("", "enmtMailboxDefinitionReply", "", "")]
        MailboxDefinitionReply = 2512,
        [PerformEnumeration("", "enmtAddFolder", "", "")]
        AddFolder = 2513,
        [PerformEnumeration("", "enmtMoveFolder", "", "")]
        MoveFolder = 2514,
        [PerformEnumeration("", "enmtRenameFolder", "", "")]
        RenameFolder = 2515,
        [PerformEnumeration("", "enmtEmptyTrashFolder", "", "")]
        EmptyTrashFolder = 2516,
        [PerformEnumeration("", "enmtEmptyFolder", "", "")]
        EmptyFolder = 2517,
        [PerformEnumeration("", "enmtMailOperationReply", "", "")]
        MailOperationReply = 2518,
        [PerformEnumeration("", "enmtGetContactList", "", "")]
        GetContactList = 2519,
        [PerformEnumeration("", "enmtContactListReply", "", "")]
        ContactListReply = 2520,
        [PerformEnumeration("", "enmtGetContact", "", "")]
        GetContact = 2521,
        [PerformEnumeration("", "enmtContactReply", "", "")]
        ContactReply = 2522,
        [PerformEnumeration("", "enmtGetAddressList", "", "")]
        GetAddressList = 2523,
        [PerformEnumeration("", "enmtAddressListReply", "", "")]
        AddressListReply = 2524,
        [PerformEnumeration("", "enmtGetGroupList", "", "")]
        GetGroupList = 2525,
        [PerformEnumeration("", "enmtGroupListReply", "", "")]
        GroupListReply = 2526,
        [PerformEnumeration("", "enmtGetLoggedInUser", "", "")]
        GetLoggedInUser = 2527,
        [PerformEnumeration("", "enmtLoggedInUserReply", "", "")]
        LoggedInUserReply = 2528,
        [PerformEnumeration("", "enmtLoginUser", "", "")]
        LoginUser = 2529,
        [PerformEnumeration("", "enmtLogoffUser", "", "")]
        LogoffUser = 2530,
        [PerformEnumeration("", "enmtShutdownDotNETMailGUI", "", "")]
        ShutdownDotNETMailGUI = 2531,
        [PerformEnumeration("", "enmtRMSAll", "", "")]
        RMSAll = 3000,
        [PerformEnumeration("", "enmtTableSyncRMSInit", "", "")]
        TableSyncRMSInit = 3001,
        [PerformEnumeration("", "enmtTableSyncRMSReply", "", "")]
        TableSyncRMSReply = 3002,
        [PerformEnumeration("", "enmtRecCheckRequest", "", "")]
        RecCheckRequest = 3003,
        [PerformEnumeration("", "enmtRecCheckMatchList", "", "")]
        RecCheckMatchList = 3004,
        [PerformEnumeration("", "enmtRecCheckReply", "", "")]
        RecCheckReply = 3005,
        /// <summary>
        /// The case set of transfer, request, success and override recurs in other groups under
        /// different codes and in different orders. Here transfer is 3006 and request 3007, but
        /// INVCaseRequest is 6003 and INVCaseTransfer 6004. RMSCaseOverRide is 3008 and
        /// RMSCaseSuccess 3009, while FMSCaseSuccess is 5005 and FMSCaseOverRide 5006. So no code
        /// can be derived from another group's code by a fixed offset.
        /// </summary>
        [PerformEnumeration("", "enmtRMSCaseTransfer", "", "")]
        RMSCaseTransfer = 3006,
        [PerformEnumeration("", "enmtRMSCaseRequest", "", "")]
        RMSCaseRequest = 3007,
        [PerformEnumeration("", "enmtRMSCaseOverRide", "", "")]
        RMSCaseOverRide = 3008,
        [PerformEnumeration("", "enmtRMSCaseSuccess", "", "")]
        RMSCaseSuccess = 3009,
        [PerformEnumeration("", "enmtRMSReportRequest", "", "")]
        RMSReportRequest = 3010,
        [PerformEnumeration("", "enmtRMSReportData", "", "")]
        RMSReportData = 3011,
        [PerformEnumeration("", "enmtMailListRMS", "", "")]
        MailListRMS = 3012,
        [PerformEnumeration("", "enmtMailRecRMS", "", "")]
        MailRecRMS = 3013,
        [PerformEnumeration("", "enmtCMListRMS", "", "")]
        CMListRMS = 3014,
        [PerformEnumeration("", "enmtImageRequest", "", "")]
        ImageRequest = 3015,
        [PerformEnumeration("", "enmtImageData", "", "")]
        ImageData = 3016,
        [PerformEnumeration("", "enmtVehicleCheckRequest", "", "")]
        VehicleCheckRequest = 3017,
        [PerformEnumeration("", "enmtVehicleCheckList", "", "")]
        VehicleCheckList = 3018,
        [PerformEnumeration("", "enmtSiteRequest", "", "")]
        SiteRequest = 3019,
        [PerformEnumeration("", "enmtSiteMatchList", "", "")]
        SiteMatchList = 3020,
        [PerformEnumeration("", "enmtSiteReply", "", "")]
        SiteReply = 3021,
        [PerformEnumeration("", "enmtMNStateRequest", "", "")]
        MNStateRequest = 3022,
        [PerformEnumeration("", "enmtMNStateReply", "", "")]
        MNStateReply = 3023,
        [PerformEnumeration("", "enmtRMSECitRequest", "", "")]
        RMSECitRequest = 3024,
        [PerformEnumeration("", "enmtRMSTSPolicyInit", "", "")]
        RMSTSPolicyInit = 3025,
        [PerformEnumeration("", "enmtRMSTSPolicyReply", "", "")]
        RMSTSPolicyReply = 3026,
        [PerformEnumeration("", "enmtRMSTSSiteInit", "", "")]
        RMSTSSiteInit = 3027,
        [PerformEnumeration("", "enmtRMSTSSiteReply", "", "")]
        RMSTSSiteReply = 3028,
        [PerformEnumeration("", "enmtGangPersonQuery", "", "")]
        GangPersonQuery = 3029,
        [PerformEnumeration("", "enmtGangVehicleQuery", "", "")]
        GangVehicleQuery = 3030,
        [PerformEnumeration("", "enmtGangListReply", "", "")]
        GangListReply = 3031,
        [PerformEnumeration("", "enmtGangReportRequest", "", "")]
        GangReportRequest = 3032,
        [PerformEnumeration("", "enmtGangReportData", "", "")]
        GangReportData = 3033,
        [PerformEnumeration("", "enmtReportImageRequest", "", "")]
        ReportImageRequest = 3034,
        [PerformEnumeration("", "enmtReportImageReply", "", "")]
        ReportImageReply = 3035,
        /// <summary>
        /// The V2 record-check kinds take new codes, 3036 to 3038, instead of reusing 3003 to 3005.
        /// RecCheckRequest and RecCheckRequestV2 are therefore distinct types: a comparison or
        /// switch case on one never matches the other, and each needs its own branch.
        /// </summary>
        [PerformEnumeration("", "enmtRecCheckRequestV2", "", "")]
        RecCheckRequestV2 = 3036,
        [PerformEnumeration("", "enmtRecCheckMatchListV2", "", "")]
        RecCheckMatchListV2 = 3037,
        [PerformEnumeration("", "enmtRecCheckReplyV2", "", "")]
        RecCheckReplyV2 = 3038,
        /// <summary>
        /// MPS codes run from 4000 to 4034, headed by MPSAll. MPSInfoBarDataV2 at 4034 is separate
        /// from MPSInfoBarData at 4016, as with the RMS V2 kinds.
        /// </summary>
        [PerformEnumeration("", "enmtMPSAll", "", "")]
        MPSAll = 4000,
        [PerformEnumeration("", "enmtTableSyncMPSInit", "", "")]
        TableSyncMPSInit = 4001,
        [PerformEnumeration("", "enmtTableSyncMPSReply", "", "")]
        TableSyncMPSReply = 4002,
        [PerformEnumeration("", "enmtMPSCaseTransfer", "", "")]
        MPSCaseTransfer = 4003,
        [PerformEnumeration("", "enmtMPSCaseRequest", "", "")]
        MPSCaseRequest = 4004,
        [PerformEnumeration("", "enmtMPSResponderAction", "", "")]
        MPSResponderAction = 4005,
        [PerformEnumeration("", "enmtMPSCallReport", "", "")]
        MPSCallReport = 4006,
        [PerformEnumeration("", "enmtMPSCallDataModified", "", "")]
        MPSCallDataModified = 4007,
        [PerformEnumeration("", "enmtMPSCallDataNew", "", "")]
        MPSCallDataNew = 4008,
        [PerformEnumeration("", "enmtMPSCallRequest", "", "")]
        MPSCallRequest = 4009,
        [PerformEnumeration("", "enmtMPSCallEditList", "", "")]
        MPSCallEditList = 4010,
        [PerformEnumeration("", "enmtMPSCallResponder", "", "")]
        MPSCallResponder = 4011,
        [PerformEnumeration("", "enmtMPSCallCheckClose", "", "")]
        MPSCallCheckClose = 4012,
        [PerformEnumeration("", "enmtMPSAssignData", "", "")]
        MPSAssignData = 4013,
        [PerformEnumeration("", "enmtMPSAssignStatus", "", "")]
        MPSAssignStatus = 4014,
        [PerformEnumeration("", "enmtMPSAssignDutyGasODO", "", "")]
        MPSAssignDutyGasODO = 4015,
        [PerformEnumeration("", "enmtMPSInfoBarData", "", "")]
        MPSInfoBarData = 4016,
        [PerformEnumeration("", "enmtMPSCallSearchList", "", "")]
        MPSCallSearchList = 4017,
        [PerformEnumeration("", "enmtMPSReDispatch", "", "")]
        MPSReDispatch = 4018,
        [PerformEnumeration("", "enmtMailListMPS", "", "")]
        MailListMPS = 4019,
        [PerformEnumeration("", "enmtMailRecMPS", "", "")]
        MailRecMPS = 4020,
        [PerformEnumeration("", "enmtMPSReportRequest", "", "")]
        MPSReportRequest = 4021,
        [PerformEnumeration("", "enmtMPSReportData", "", "")]
        MPSReportData = 4022,
        [PerformEnumeration("", "enmtMPSECitRequest", "", "")]
        MPSECitRequest = 4023,
        [PerformEnumeration("", "enmtMPSECitReply", "", "")]
        MPSECitReply = 4024,
        [PerformEnumeration("", "enmtMPSCitNewNumRequest", "", "")]
        MPSCitNewNumRequest = 4025,
        [PerformEnumeration("", "enmtMPSSiteRequest", "", "")]
        MPSSiteRequest = 4026,
        [PerformEnumeration("", "enmtMPSCallDataRequest", "", "")]
        MPSCallDataRequest = 4027,
        [PerformEnumeration("", "enmtMPSCallData", "", "")]
        MPSCallData = 4028,
        [PerformEnumeration("", "enmtMPSTSSiteInit", "", "")]
        MPSTSSiteInit = 4029,
        [PerformEnumeration("", "enmtMPSTSSiteReply", "", "")]
        MPSTSSiteReply = 4030,
        [PerformEnumeration("", "enmtMPSDelResponder", "", "")]
        MPSDelResponder = 4031,
        [PerformEnumeration("", "enmtMPSOpenCallRequest", "", "")]
        MPSOpenCallRequest = 4032,
        [PerformEnumeration("", "enmtMPSOpenCallReply", "", "")]
        MPSOpenCallReply = 4033,
        [PerformEnumeration("", "enmtMPSInfoBarDataV2", "", "")]
        MPSInfoBarDataV2 = 4034,
        /// <summary>
        /// FMS codes run from 5000 to 5016 and INV codes from 6000 to 6007, each group headed by
        /// its All member. FMS, EMS and RMS each carry TSPolicyInit and TSPolicyReply kinds, at
        /// 5015, 7015 and 3025 respectively, so these too differ by group.
        /// </summary>
        [PerformEnumeration("", "enmtFMSAll", "", "")]
        FMSAll = 5000,
        [PerformEnumeration("", "enmtTableSyncFMSInit", "", "")]
        TableSyncFMSInit = 5001,
        [PerformEnumeration("", "enmtTableSyncFMSReply", "", "")]
        TableSyncFMSReply = 5002,
        [PerformEnumeration("", "enmtFMSCaseTransfer", "", "")]
        FMSCaseTransfer = 5003,
        [PerformEnumeration("", "enmtFMSCaseRequest", "", "")]
        FMSCaseRequest = 5004,
        [PerformEnumeration("", "enmtFMSCaseSuccess", "", "")]
        FMSCaseSuccess = 5005,
        [PerformEnumeration("", "enmtFMSCaseOverRide", "", "")]
        FMSCaseOverRide = 5006,
        [PerformEnumeration("", "enmtMailListFMS", "", "")]
        MailListFMS = 5007,
        [PerformEnumeration("", "enmtMailRecFMS", "", "")]
        MailRecFMS = 5008,
        [PerformEnumeration("", "enmtCMListFMS", "", "")]
        CMListFMS = 5009,
        [PerformEnumeration("", "enmtFMSGroupQuery", "", "")]
        FMSGroupQuery = 5010,
        [PerformEnumeration("", "enmtFMSGroupReply", "", "")]
        FMSGroupReply = 5011,
        [PerformEnumeration("", "enmtFMSReportRequest", "", "")]
        FMSReportRequest = 5012,
        [PerformEnumeration("", "enmtFMSReportReply", "", "")]
        FMSReportReply = 5013,
        [PerformEnumeration("", "enmtFMSHazardInquiry", "", "")]
        FMSHazardInquiry = 5014,
        [PerformEnumeration("", "enmtFMSTSPolicyInit", "", "")]
        FMSTSPolicyInit = 5015,
        [PerformEnumeration("", "enmtFMSTSPolicyReply", "", "")]
        FMSTSPolicyReply = 5016,
        [PerformEnumeration("", "enmtINVAll", "", "")]
        INVAll = 6000,
        [PerformEnumeration("", "enmtTableSyncINVInit", "", "")]
        TableSyncINVInit = 6001,
        [PerformEnumeration("", "enmtTableSyncINVReply", "", "")]
        TableSyncINVReply = 6002,
        [PerformEnumeration("", "enmtINVCaseRequest", "", "")]
        INVCaseRequest = 6003,
        [PerformEnumeration("", "enmtINVCaseTransfer", "", "")]
        INVCaseTransfer = 6004,
        [PerformEnumeration("", "enmtINVCaseSuccess", "", "")]
        INVCaseSuccess = 6005,
        [PerformEnumeration("", "enmtINVCaseOverRide", "", "")]
        INVCaseOverRide = 6006,
        [PerformEnumeration("", "enmtCMListINV", "", "")]
        CMListINV = 6007,
        /// <summary>
        /// EMS codes run from 7000 to 7018 and share the 7000s with CIV, which starts at 7500. An
        /// EMS member added without a value after EMSPListReplyV2 gets 7019. EMS has room only up
        /// to 7499 before a new code would equal a CIV one.
        /// </summary>
        [PerformEnumeration("", "enmtEMSAll", "", "")]
        EMSAll = 7000,
        [PerformEnumeration("", "enmtTableSyncEMSInit", "", "")]
        TableSyncEMSInit = 7001,
        [PerformEnumeration("", "enmtTableSyncEMSReply", "", "")]
        TableSyncEMSReply = 7002,
        [PerformEnumeration("", "enmtEMSCaseRequest", "", "")]
        EMSCaseRequest = 7003,
        [PerformEnumeration("", "enmtEMSCaseTransfer", "", "")]
        EMSCaseTransfer = 7004,
        [PerformEnumeration("", "enmtEMSCaseSuccess", "", "")]
        EMSCaseSuccess = 7005,
        [PerformEnumeration("", "enmtEMSCaseOverRide", "", "")]
        EMSCaseOverRide = 7006,
        [PerformEnumeration("", "enmtEMSReportRequest", "", "")]
        EMSReportRequest = 7007,
        [PerformEnumeration("", "enmtEMSReportData", "", "")]
        EMSReportData = 7008,
        [PerformEnumeration("", "enmtMailListEMS", "", "")]
        MailListEMS = 7009,
        [PerformEnumeration("", "enmtMailRecEMS", "", "")]
        MailRecEMS = 7010,
        [PerformEnumeration("", "enmtEMSPListQuery", "", "")]
        EMSPListQuery = 7011,
        [PerformEnumeration("", "enmtEMSPListReply", "", "")]
        EMSPListReply = 7012,
        [PerformEnumeration("", "enmtEMSPDataQuery", "", "")]
        EMSPDataQuery = 7013,
        [PerformEnumeration("", "enmtEMSPDataReply", "", "")]
        EMSPDataReply = 7014,
        [PerformEnumeration("", "enmtEMSTSPolicyInit", "", "")]
        EMSTSPolicyInit = 7015,
        [PerformEnumeration("", "enmtEMSTSPolicyReply", "", "")]
        EMSTSPolicyReply = 7016,
        [PerformEnumeration("", "enmtEMSPListQueryV2", "", "")]
        EMSPListQueryV2 = 7017,
        [PerformEnumeration("", "enmtEMSPListReplyV2", "", "")]
        EMSPListReplyV2 = 7018,
        /// <summary>
        /// CIV codes run from 7500 to 7510, headed by CIVAll, and include mail list and mail record
        /// kinds like the RMS, MPS, FMS and EMS groups.
        /// </summary>
        [PerformEnumeration("", "enmtCIVAll", "", "")]
        CIVAll = 7500,
        [PerformEnumeration("", "enmtTableSyncCIVInit", "", "")]
        TableSyncCIVInit = 7501,
        [PerformEnumeration("", "enmtTableSyncCIVReply", "", "")]
        TableSyncCIVReply = 7502,
        [PerformEnumeration("", "enmtCIVCaseRequest", "", "")]
        CIVCaseRequest = 7503,
        [PerformEnumeration("", "enmtCIVCaseTransfer", "", "")]
        CIVCaseTransfer = 7504,
        [PerformEnumeration("", "enmtCIVCaseSuccess", "", "")]
        CIVCaseSuccess = 7505,
        [PerformEnumeration("", "enmtCIVCaseOverRide", "", "")]
        CIVCaseOverRide = 7506,
        [PerformEnumeration("", "enmtCIVReportRequest", "", "")]
        CIVReportRequest = 7507,
        [PerformEnumeration("", "enmtCIVReportData", "", "")]
        CIVReportData = 7508,
        [PerformEnumeration("", "enmtMailListCIV", "", "")]
        MailListCIV = 7509,
        [PerformEnumeration("", "enmtMailRecCIV", "", "")]
        MailRecCIV = 7510,
        /// <summary>
        /// Cross-agency codes fill 8000 to 8764 in sub-groups, each opening at a round number: 8000
        /// with the Old kinds, 8100 XAQueryExplode, 8200 XAQueryPass, 8300 XAQueryResponse, 8400 a
        /// single member and 8750 XAQueryLocal. An Old member and its namesake are different codes;
        /// for example, XAMNSimpleQryOld is 8001 and XAMNSimpleQry is 8101.
        /// </summary>
        [PerformEnumeration("", "enmtXAQueryAll", "", "")]
        XAQueryAll = 8000,
        [PerformEnumeration("", "enmtXAMNSimpleQryOld", "", "")]
        XAMNSimpleQryOld = 8001,
        [PerformEnumeration("", "enmtXAMNSimpleRspOld", "", "")]
        XAMNSimpleRspOld = 8002,
        [PerformEnumeration("", "enmtXAMNDetailQryOld", "", "")]
        XAMNDetailQryOld = 8003,
        [PerformEnumeration("", "enmtXAMNDetailRspOld", "", "")]
        XAMNDetailRspOld = 8004,
        [PerformEnumeration("", "enmtXAMNExtendQryOld", "", "")]
        XAMNExtendQryOld = 8005,
        [PerformEnumeration("", "enmtXAMNExtendRspOld", "", "")]
        XAMNExtendRspOld = 8006,
        [PerformEnumeration("", "enmtXAReportRequestOld", "", "")]
        XAReportRequestOld = 8007,
        [PerformEnumeration("", "enmtXAReportReplyOld", "", "")]
        XAReportReplyOld = 8008,
        [PerformEnumeration("", "enmtXAImageRequestOld", "", "")]
        XAImageRequestOld = 8009,
        [PerformEnumeration("", "enmtXAImageReplyOld", "", "")]
        XAImageReplyOld = 8010,
        [PerformEnumeration("", "enmtXAQueryExplode", "", "")]
        XAQueryExplode = 8100,
        [PerformEnumeration("", "enmtXAMNSimpleQry", "", "")]
        XAMNSimpleQry = 8101,
        [PerformEnumeration("", "enmtXAExtPerQry", "", "")]
        XAExtPerQry = 8102,
        [PerformEnumeration("", "enmtXAVehicleQry", "", "")]
        XAVehicleQry = 8103,
        [PerformEnumeration("", "enmtXASiteQuery", "", "")]
        XASiteQuery = 8104,
        [PerformEnumeration("", "enmtXAQueryPass", "", "")]
        XAQueryPass = 8200,
        [PerformEnumeration("", "enmtXAMNDetailQry", "", "")]
        XAMNDetailQry = 8201,
        [PerformEnumeration("", "enmtXAReportRequest", "", "")]
        XAReportRequest = 8202,
        [PerformEnumeration("", "enmtXAImageRequest", "", "")]
        XAImageRequest = 8203,
        [PerformEnumeration("", "enmtXASiteDetailQuery", "", "")]
        XASiteDetailQuery = 8204,
        [PerformEnumeration("", "enmtXASingleAgencySiteQuery", "", "")]
        XASingleAgencySiteQuery = 8205,
        /// <summary>
        /// Reply codes sit at no fixed distance from their queries. XAMNSimpleQry (8101) and
        /// XAMNSimpleRsp (8301) are 200 apart, but XAVehicleQry (8103) and XAVehicleReply (8306)
        /// are 203 apart, as are XASiteQuery (8104) and XASiteReply (8307). A reply type must
        /// therefore be chosen by name, not computed from the query code.
        /// </summary>
        [PerformEnumeration("", "enmtXAQueryResponse", "", "")]
        XAQueryResponse = 8300,
        [PerformEnumeration("", "enmtXAMNSimpleRsp", "", "")]
        XAMNSimpleRsp = 8301,
        [PerformEnumeration("", "enmtXAMNDetailRsp", "", "")]
        XAMNDetailRsp = 8302,
        [PerformEnumeration("", "enmtXAReportReply", "", "")]
        XAReportReply = 8303,
        [PerformEnumeration("", "enmtXAImageReply", "", "")]
        XAImageReply = 8304,
        [PerformEnumeration("", "enmtXAExtPerRsp", "", "")]
        XAExtPerRsp = 8305,
        [PerformEnumeration("", "enmtXAVehicleReply", "", "")]
        XAVehicleReply = 8306,
        [PerformEnumeration("", "enmtXASiteReply", "", "")]
        XASiteReply = 8307,
        [PerformEnumeration("", "enmtXASiteDetailReply", "", "")]
        XASiteDetailReply = 8308,
        [PerformEnumeration("", "enmtXAQueryPlaceH", "", "")]
        XAQueryPlaceH = 8400,
        /// <summary>
        /// The local group runs from 8750 to 8764. It repeats the query kinds of the 8100 to 8308
        /// range under XALocal and MNXA names with their own codes, so XALocalExtPersonQry (8757)
        /// never compares equal to XAExtPerQry (8102).
        /// </summary>
        [PerformEnumeration("", "enmtXAQueryLocal", "", "")]
        XAQueryLocal = 8750,
        [PerformEnumeration("", "enmtTableSyncXAInit", "", "")]
        TableSyncXAInit = 8751,
        [PerformEnumeration("", "enmtTableSyncXAReply", "", "")]
        TableSyncXAReply = 8752,
        [PerformEnumeration("", "enmtMNXASRequest", "", "")]
        MNXASRequest = 8753,
        [PerformEnumeration("", "enmtMNXASReply", "", "")]
        MNXASReply = 8754,
        [PerformEnumeration("", "enmtMNXADRequest", "", "")]
        MNXADRequest = 8755,
        [PerformEnumeration("", "enmtMNXADReply", "", "")]
        MNXADReply = 8756,
        [PerformEnumeration("", "enmtXALocalExtPersonQry", "", "")]
        XALocalExtPersonQry = 8757,
        [PerformEnumeration("", "enmtXALocalExtPersonReply", "", "")]
        XALocalExtPersonReply = 8758,
        [PerformEnumeration("", "enmtXALocalVehicleQry", "", "")]
        XALocalVehicleQry = 8759,
        [PerformEnumeration("", "enmtXALocaVehicleReply", "", "")]
        XALocaVehicleReply = 8760,
        [PerformEnumeration("", "enmtXALocalSiteQuery", "", "")]
        XALocalSiteQuery = 8761,
        [PerformEnumeration("", "enmtXALocalSiteDetailQuery", "", "")]
        XALocalSiteDetailQuery = 8762,
        [PerformEnumeration("", "enmtXALocalSiteReply", "", "")]
        XALocalSiteReply = 8763,
        [PerformEnumeration("", "enmtXALocalSiteDetailReply", "", "")]
        XALocalSiteDetailReply = 8764,
        /// <summary>
        /// OtherQueryAll at 9000 stands alone; codes 9001 to 9499 are unused.
        /// </summary>
        [PerformEnumeration("", "enmtOtherQueryAll", "", "")]
        OtherQueryAll = 9000,
        /// <summary>
        /// State codes run from 9500 to 9505. StateRequest through StateAuditResponse also carry
        /// the STATE_ names further down and share their values, so 9501 is both StateRequest and
        /// STATE_INQUIRY. StateQueryAll has no such alias.
        /// </summary>
        [PerformEnumeration("", "enmtStateQueryAll", "", "")]
        StateQueryAll = 9500,
        [PerformEnumeration("", "enmtStateRequest", "", "")]
        StateRequest = 9501,
        [PerformEnumeration("", "enmtStateReply", "", "")]
        StateReply = 9502,
        [PerformEnumeration("", "enmtStatePrintRequest", "", "")]
        StatePrintRequest = 9503,
        [PerformEnumeration("", "enmtStateAuditQuery", "", "")]
        StateAuditQuery = 9504,
        [PerformEnumeration("", "enmtStateAuditResponse", "", "")]
        StateAuditResponse = 9505,
        /// <summary>
        /// OutsideVendor at 9950 is the last code below the broker group, which starts at 11000;
        /// 9951 to 10999 are unused.
        /// </summary>
        [PerformEnumeration("", "enmtOutsideVendor", "", "")]
        OutsideVendor = 9950,


        /// <summary>
        /// Codes from 11000 to 11016 are the broker kinds. Their labels are spaced words, so unlike
        /// most labels above, a label here cannot be turned into the member name by dropping the
        /// enmt prefix.
        /// </summary>
        [PerformEnumeration("", "Message Arrived", "", "")]
        MessageArrived = 11000,
        [PerformEnumeration("", "Admin Message", "", "")]
        AdminMessage = 11001,
        [PerformEnumeration("", "Mobile State Query", "", "")]
        MobileStateQuery = 11002,
        /// <summary>
        /// The state-interface names of the messaging broker (075): the state kinds under the
        /// names it switches on, then the device and web kinds it hands on.
        /// </summary>
        STATE_INQUIRY = StateRequest,
        /// <summary>
        /// These alias fields carry no PerformEnumeration attribute; the attribute sits only on the
        /// StateRequest family's fields. Because the value is shared, ToString() or Enum.GetName on
        /// 9502 may return either StateReply or STATE_MESSAGE_RECEIVED. Code that reads the
        /// attribute through the returned name can therefore find none.
        /// </summary>
        STATE_MESSAGE_RECEIVED = StateReply,
        STATE_PRINT_MESSAGE = StatePrintRequest,
        STATE_PREVIOUS_QUERY = StateAuditQuery,
        STATE_PREVIOUS_QUERY_RESPONSE = StateAuditResponse,
        /// <summary>
        /// TERMINATE_REQUEST needs its explicit 11003, which continues MobileStateQuery (11002).
        /// Without a value, a member takes the previous member's value plus one. The previous
        /// member is the alias STATE_PREVIOUS_QUERY_RESPONSE (9505), so this one would become 9506.
        /// </summary>
        [PerformEnumeration("", "Terminate Request", "", "")]
        TERMINATE_REQUEST = 11003,
        [PerformEnumeration("", "Heartbeat Message", "", "")]
        HEARTBEAT_MESSAGE = 11004,
        [PerformEnumeration("", "Device Heartbeat Message", "", "")]
        DEVICE_HEARTBEAT_MESSAGE = 11005,
        [PerformEnumeration("", "Device Message Sent", "", "")]
        DEVICE_MESSAGE_SENT = 11006,
        [PerformEnumeration("", "Device Message Received", "", "")]
        DEVICE_MESSAGE_RECEIVED = 11007,
        /// <summary>
        /// The web kinds take 11008 to 11013. The NCIC kinds at 11011 to 11013 list the same three
        /// report forms as 11008 to 11010, but in reverse order. Auto accident pairs 11008 with
        /// 11013 and misc report 11010 with 11011, so no fixed offset links a form to its NCIC
        /// counterpart.
        /// </summary>
        [PerformEnumeration("", "Web Auto Accident", "", "")]
        WEB_AUTO_ACCIDENT = 11008,
        [PerformEnumeration("", "Web Revolving Record", "", "")]
        WEB_REVOLVING_RECORD = 11009,
        [PerformEnumeration("", "Web Misc Report", "", "")]
        WEB_MISC_REPORT = 11010,
        [PerformEnumeration("", "Web NCIC Misc Report", "", "")]
        WEB_NCIC_MISC_REPORT = 11011,
        [PerformEnumeration("", "Web NCIC Revolving Record", "", "")]
        WEB_NCIC_REVOLVING_RECORD = 11012,
        [PerformEnumeration("", "Web NCIC Auto Accident", "", "")]
        WEB_NCIC_AUTO_ACCIDENT = 11013,
        /// <summary>
        /// The names of the hub-to-hub broker's provider link (013): the hub and hub-to-hub
        /// handshakes under their CAD cross-agency names, then its own kinds.
        /// </summary>
        CadXASWInitialization = OSHubInit,
        CadXASWInitializationReply = OSHubReply,
        CadXASWHub2HubInitialization = OSHub2HubInit,
        CadXASWHub2HubInitializationReply = OSHub2HubReply,
        CadXASWInitSwitchReply = InitSwitchReply,
        /// <summary>
        /// CadInitializationHandshake is InitSwitchConnection (100), while CadXASWInitSwitchReply,
        /// two lines up, is InitSwitchReply (122), so these two are 22 apart rather than adjacent.
        /// </summary>
        CadInitializationHandshake = InitSwitchConnection,
        CadStateError = ErrorMsg,
        /// <summary>
        /// SmartHubAliveSpecifyPort needs its explicit 11014. The member before it is the alias
        /// CadStateError, which is ErrorMsg (112). Without a value this member would become 113 and
        /// silently be the same type as StatusMsg. The same holds for any new member placed
        /// directly after an alias.
        /// </summary>
        [PerformEnumeration("", "Smart Hub Alive Specify Port", "", "")]
        SmartHubAliveSpecifyPort = 11014,
        [PerformEnumeration("", "Addressed Status List Request", "", "")]
        AddressedStatusListRequestMsg = 11015,
        /// <summary>
        /// AddressedStatusRequestMsg holds the highest code, 11016. A member added after it without
        /// a value gets 11017, which no other member uses.
        /// </summary>
        [PerformEnumeration("", "Addressed Status Request", "", "")]
        AddressedStatusRequestMsg = 11016


    }
}
