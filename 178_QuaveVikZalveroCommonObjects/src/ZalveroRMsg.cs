using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace ZalveroRMsg
{
    /// <summary>
    /// The ZALVERO message types of the product's own message library, under both sets of names
    /// its users give them: the "enmt" names (067) and the descriptive ones (136). The numbers are
    /// the ones that travel in mhMsgType, as ZalveroMessageType holds them.
    /// </summary>
    public enum enMessageType
    {
        enmtAllSystem = ZalveroMessageType.SystemLevel, All_System_Level = enmtAllSystem,
        enmtInitSwitch = ZalveroMessageType.InitSwitchConnection, Init_Other_Switch = enmtInitSwitch,
        enmtInitModule = ZalveroMessageType.InitModuleConnection, Init_Module = enmtInitModule,
        enmtInitClient = ZalveroMessageType.InitClientConnection, Init_Client_Connection = enmtInitClient,
        enmtInitClientReply = ZalveroMessageType.InitClientReply, Client_Init_Reply = enmtInitClientReply,
        enmtSwitchShutDown = ZalveroMessageType.SwitchShutDown, Switch_ShutDown = enmtSwitchShutDown,
        enmtSwitchShutDownWarning = ZalveroMessageType.SwitchShutdownWarning, Switch_ShutDown_Warning = enmtSwitchShutDownWarning,
        enmtClientShutDown = ZalveroMessageType.ClientShutDown, Client_ShutDown = enmtClientShutDown,
        enmtLogOnRequest = ZalveroMessageType.ClientLogOn, Log_ON_Request = enmtLogOnRequest,
        enmtLogOffRequest = ZalveroMessageType.ClientLogOff, Log_OFF_Request = enmtLogOffRequest,
        enmtModuleUserList = ZalveroMessageType.ModuleUserList, Module_User_List = enmtModuleUserList,
        enmtLogOnReply = ZalveroMessageType.LogONReply, Log_ON_Reply = enmtLogOnReply,
        enmtErrorMsg = ZalveroMessageType.ErrorMsg, Error_Message = enmtErrorMsg,
        enmtStatusMsg = ZalveroMessageType.StatusMsg, Status_Message = enmtStatusMsg,
        enmtUserListReq = ZalveroMessageType.UserListRequest, User_List_Request = enmtUserListReq,
        enmtUserListReply = ZalveroMessageType.UserListReply, User_List_Reply = enmtUserListReply,
        enmtSwitchPipeCommunication = ZalveroMessageType.PCStatus, Switch_Pipe_Communication = enmtSwitchPipeCommunication,
        enmtInitHub = ZalveroMessageType.OSHubInit, ZalveroCrossAgencyExchangeInitSwitch = enmtInitHub,
        enmtInitHubReply = ZalveroMessageType.OSHubReply, ZalveroCrossAgencyExchangeInitSwitchReply = enmtInitHubReply,
        enmtInitSwitchReply = ZalveroMessageType.InitSwitchReply, Switch_Init_Reply = enmtInitSwitchReply,
        enmtSyncLogOnData = ZalveroMessageType.SyncLogOnData, Sync_LogOn_Data_To_Server = enmtSyncLogOnData,
        enmtSyncLogOnDataReply = ZalveroMessageType.SyncLogOnReply, LogOn_Data_Sync_Reply_to_Mobile = enmtSyncLogOnDataReply,
        enmtSyncMsgWksData = ZalveroMessageType.SyncMsgWksData, Sync_MsgWks_File_Data_To_Server = enmtSyncMsgWksData,
        enmtSyncMsgWksReply = ZalveroMessageType.SyncMsgWksReply, MsgWks_Data_Sync_Reply_to_Mobile = enmtSyncMsgWksReply,
        enmtUpdateStatus = ZalveroMessageType.UpdateStatus, Update_Status = enmtUpdateStatus,
        enmtAllDotNetMail = ZalveroMessageType.DotNETMailAll, All_DotNET_Mail_Messages = enmtAllDotNetMail,
        enmtSendMessage = ZalveroMessageType.SendMessage, New_Mail_Message = enmtSendMessage,
        enmtSaveMessage = ZalveroMessageType.SaveMessage, Save_as_draft_Mail_Message = enmtSaveMessage,
        enmtGetMailListItems = ZalveroMessageType.GetMailListItems, Request_list_of_Mail_Messages = enmtGetMailListItems,
        enmtMailListItems = ZalveroMessageType.MailListItemsReply, List_of_Mail_Messages = enmtMailListItems,
        enmtGetMailMessage = ZalveroMessageType.GetMailMessage, Request_Get_Mail_Message = enmtGetMailMessage,
        enmtMarkMailReceived = ZalveroMessageType.MarkMailReceived, Mail_Message_Mobile_Received = enmtMarkMailReceived,
        enmtMarkMailRead = ZalveroMessageType.MarkMailRead, Mail_Message_Mobile_Read = enmtMarkMailRead,
        enmtUpdateMessageStatus = ZalveroMessageType.UpdateMessageStatus, Mail_Message_Mobile_New_Status = enmtUpdateMessageStatus,
        enmtMoveToFolder = ZalveroMessageType.MoveToFolder, Move_Mail_Message = enmtMoveToFolder,
        enmtNewMailExists = ZalveroMessageType.NewMailExists, Mobile_New_Mail_Notice = enmtNewMailExists,
        enmtGetMailboxDefinition = ZalveroMessageType.GetMailboxDefinition, DotNetMail_List_Folders = enmtGetMailboxDefinition,
        enmtMailboxDefinition = ZalveroMessageType.MailboxDefinitionReply, DotNetMail_List_Folders_Response = enmtMailboxDefinition,
        enmtAddMailboxItem = ZalveroMessageType.AddFolder, DotNetMail_Move_Folder_In = enmtAddMailboxItem,
        enmtMoveMailboxItem = ZalveroMessageType.MoveFolder, DotNetMail_Move_Folder_From = enmtMoveMailboxItem,
        enmtChangeMailboxItem = ZalveroMessageType.RenameFolder, DotNetMail_Rename_Folder = enmtChangeMailboxItem,
        enmtEmptyTrashFolder = ZalveroMessageType.EmptyTrashFolder, DotNetMail_Empty_Trash_Folder = enmtEmptyTrashFolder,
        enmtEmptyFolder = ZalveroMessageType.EmptyFolder, DotNetMail_Empty_Folder = enmtEmptyFolder,
        enmtMailOperationReply = ZalveroMessageType.MailOperationReply, DotNetMail_Generic_Response = enmtMailOperationReply,
        enmtGetContacts = ZalveroMessageType.GetContactList, DotNetMail_List_Contacts = enmtGetContacts,
        enmtContactItems = ZalveroMessageType.ContactListReply, DotNetMail_List_Contacts_Response = enmtContactItems,
        enmtGetContact = ZalveroMessageType.GetContact, DotNetMail_Good_View_Contact = enmtGetContact,
        enmtContact = ZalveroMessageType.ContactReply, DotNetMail_Good_View_Contact_Response = enmtContact,
        enmtGetAddresses = ZalveroMessageType.GetAddressList, DotNetMail_List_Addresses = enmtGetAddresses,
        enmtAddresses = ZalveroMessageType.AddressListReply, DotNetMail_List_Addresses_Response = enmtAddresses,
        enmtGetGroups = ZalveroMessageType.GetGroupList, DotNetMail_List_Groups = enmtGetGroups,
        enmtGroups = ZalveroMessageType.GroupListReply, DotNetMail_List_Groups_Response = enmtGroups,
        enmtGetLoggedInUser = ZalveroMessageType.GetLoggedInUser, DotNetMail_Get_Login = enmtGetLoggedInUser,
        enmtLoggedInUser = ZalveroMessageType.LoggedInUserReply, DotNetMail_Login_Response = enmtLoggedInUser,
        enmtLogon = ZalveroMessageType.LoginUser, DotNetMail_Control_Login = enmtLogon,
        enmtLogoff = ZalveroMessageType.LogoffUser, DotNetMail_Control_Logoff = enmtLogoff,
        enmtShutdownDotNETMailGUI = ZalveroMessageType.ShutdownDotNETMailGUI, DotNetMail_Control_Shutdown = enmtShutdownDotNETMailGUI,
        enmtRMSALLMessages = ZalveroMessageType.RMSAll, All_RMS_Messages = enmtRMSALLMessages,
        All_Cross_Agency_Messages = ZalveroMessageType.XAQueryAll,
        Cross_Agency_Master_Names_Simple_Query_old = ZalveroMessageType.XAMNSimpleQryOld,
        Cross_Agency_Master_Names_Simple_Response_old = ZalveroMessageType.XAMNSimpleRspOld,
        Cross_Agency_Master_Names_Detail_Query_old = ZalveroMessageType.XAMNDetailQryOld,
        Cross_Agency_Master_Names_Detail_Response_old = ZalveroMessageType.XAMNDetailRspOld,
        Cross_Agency_Case_Report_Request_old = ZalveroMessageType.XAReportRequestOld,
        Cross_Agency_Case_Report_Response_old = ZalveroMessageType.XAReportReplyOld,
        Cross_Agency_Image_Request_old = ZalveroMessageType.XAImageRequestOld,
        Cross_Agency_Image_Reply_old = ZalveroMessageType.XAImageReplyOld,
        ZalveroCrossAgencyExchangeSearchPersonQuery = ZalveroMessageType.XAMNSimpleQry,
        Cross_Agency_Extended_Person_Request = ZalveroMessageType.XAExtPerQry,
        ZalveroCrossAgencyExchangeSpecificPersonDetailQuery = ZalveroMessageType.XAMNDetailQry,
        Cross_Agency_Case_Report_Request = ZalveroMessageType.XAReportRequest,
        ZalveroCrossAgencyExchangeSpecificPersonImageQuery = ZalveroMessageType.XAImageRequest,
        ZalveroCrossAgencyExchangeSearchPersonReply = ZalveroMessageType.XAMNSimpleRsp,
        ZalveroCrossAgencyExchangeSpecificPersonDetailReply = ZalveroMessageType.XAMNDetailRsp,
        Cross_Agency_Case_Report_Response = ZalveroMessageType.XAReportReply,
        ZalveroCrossAgencyExchangeSpecificPersonImageReply = ZalveroMessageType.XAImageReply,
        Cross_Agency_Extended_Person_Response = ZalveroMessageType.XAExtPerRsp,
        All_Cross_Agency_Local_Processing_Messages = ZalveroMessageType.XAQueryLocal,
        Init_Cross_Agency_Table_Sync = ZalveroMessageType.TableSyncXAInit,
        Cross_Agency_Table_Sync_Reply = ZalveroMessageType.TableSyncXAReply,
        Cross_Agency_Simple_Master_Names_Request = ZalveroMessageType.MNXASRequest,
        Cross_Agency_Simple_Master_Names_Response = ZalveroMessageType.MNXASReply,
        Cross_Agency_Detail_Master_Names_Request = ZalveroMessageType.MNXADRequest,
        Cross_Agency_Detail_Master_Names_Response = ZalveroMessageType.MNXADReply,
        Cross_Agency_Local_Extended_Person_Request = ZalveroMessageType.XALocalExtPersonQry,
        Cross_Agency_Local_Extended_Person_Response = ZalveroMessageType.XALocalExtPersonReply
    }

    /// <summary>
    /// A ZALVERO message as its V2 ("3.0") header record with the body in VarPortion: tRecBuffer
    /// gives or takes the whole record, the fields are read and set by name.
    /// </summary>
    public interface strMsgZALVEROMessageV2 : IZalveroCommonObject
    {
        string mhMSGVersion { get; set; }
        string mhPriority { get; set; }
        string mhMsgType { get; set; }
        string mhDeliveryFlag { get; set; }
        string mhAdditionalHeaders { get; set; }
        string mhMsgBodyLength { get; set; }
        string mhZALVERORoutingAgencyFrom { get; set; }
        string mhIPConnectTypeLM { get; set; }
        string mhDeviceIDFrom { get; set; }
        string mhIPAddressFrom { get; set; }
        string mhStateORIFrom { get; set; }
        string mhMsgID { get; set; }
        string mhMsgRefID { get; set; }
        string mhZALVERORoutingAgencyTo { get; set; }
        string mhDeviceIDTo { get; set; }
        string mhUnitID { get; set; }
        string mhAdditionalHub { get; set; }
        string mhLogOnID { get; set; }
        string VarPortion { get; set; }
    }

    /// <summary>
    /// The message with the V1 ("2.1") header.
    /// </summary>
    public interface strMsgZALVEROMessage : IZalveroCommonObject
    {
    }

    // The classes are the records of this assembly under the library's names.
    public class strMsgZALVEROMessageV2Class : MsgZALVEROMessageV2String, strMsgZALVEROMessageV2
    {
    }

    public class strMsgZALVEROMessageClass : MsgZALVEROMessageString, strMsgZALVEROMessage
    {
    }

    public class strMSGStateReplyClass : MSGStateReplyString
    {
    }
}
