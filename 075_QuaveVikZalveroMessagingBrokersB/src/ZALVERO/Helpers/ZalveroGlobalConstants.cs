using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers
{
    /// <summary>
    /// Used instead of a Static Class .  The "Static" way causes a new instance to be blank if the value is initialized to a value.
    /// </summary>
    public class ZalveroGlobalConstants
    {
        /// <summary>
        /// Instance fields rather than static ones. ZalveroInterfaceSettingsStruct returns a fresh
        /// instance on each read, so changing a field on it affects only that instance.
        /// </summary>
        public string cSettingHubAgencyID = "MSGXAHUBID";
        public string cSettingHubID = "MSGSVRHUBI";
        public string cSettingHub2HubID = "MSGSVRH2HS";
        public string cSettingXAFromID = "MSGXAFRMID";
        public string cSettingMsgServerConnections = "MsgSvrDef";
        public string cSettingMsgServerAdvanced = "MsgADVSvr";
        // The cross-agency region definitions file, named through the class by 013's region setup.
        public const string cMasterXARegDefFileName = "XAREGDEF";
    }
}
