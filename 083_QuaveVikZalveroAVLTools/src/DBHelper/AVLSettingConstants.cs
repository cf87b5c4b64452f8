using System;

namespace QuaveVik.Zalvero.AVL.Tools.DBHelper
{
    public static class AVLSettingConstants
    {
        /// <summary>
        /// These two are const, so they can be used where a constant is required. The setting keys
        /// below are plain static fields and can be changed at runtime.
        /// </summary>
        public const string EnvVarExeRunningPath = "ZalveroExeRunningPath";
        public const string EnvVarExeDataPath = "ZalveroDataPath";

        #region Cad AVL

        /// <summary>
        /// Every key here is ten characters or fewer.
        /// </summary>
        public static string AVLSvrServerIPAddress = "AVLSVRIPS"; // AVLServerSettings
        /// <summary>
        /// The IPv6 key adds "6" to the IPv4 key. Where that would pass ten characters, it replaces
        /// the last character instead, as "AVLCLIMAPI" becomes "AVLCLIMAP6".
        /// </summary>
        public static string AVLSvrServerIPv6Address = "AVLSVRIPS6"; // AVLServerSettings

        public static string AVLSvrClientConnectionIPAddress = "AVLSVRIPC"; // AVLClientSettings
        public static string AVLSvrClientConnectionIPv6Address = "AVLSVRIPC6"; // AVLClientSettings

        public static string AVLClientMapIPSetting = "AVLCLIMAPI"; // AVLClientSettings
        public static string AVLClientMapIPv6Setting = "AVLCLIMAP6"; // AVLClientSettings

        public static string AVLClientLocalSettings="AVLCLILSET"; // AVLClientSettings
        public static string AVLServerIDDefinitions = "AVLSVRDEF"; // AVLClientSettings
        public static string AVLClientComPortSettings = "AVLCLICOMP"; // AVLClientSettings
        public static string AVLCurrentClientServerID = "AVLCLISVRI"; // AVLServerSettings

        public static string AVLSvrMapIPSetting = "AVLSVRMAPI"; // AVLClientSettings
        public static string AVLSvrMapIPv6Setting = "AVLSVRMAP6"; // AVLClientSettings

        public static string AVLMapConnection = "AVLSMAPCON"; //AVLServerSettings
        public static string AVLSvrDBConnection = "AVLSVRDBCN"; //AVLServerSettings
        public static string AVLClientInterval = "AVLINTERVL"; // ClientSettings
        public static string AVLMobDiscTimes = "AVLMOBDISC"; // ClientSettings

        #endregion
    }
}

/*  * AVLSVRDEF - Defines valid Server IDs to use in setting file.
    * AVLCLISVRI - The current Server that the client is connected to.
    * AVLSMAPCON - Server connection settings for settings to the LiveMaps
    * AVLSVRDBCN - Server Database Connection String
    * AVLCLIMAPI - Client Map server Ip settings
    * AVLCLILSET - Client's local settings (Com port, classification, description).
    * AVLCLICOMP - Client's Available Com port settings
    * AVLSVRIPC - AVL Server's Client socket connection settings (ip, port)
    * AVLSVRIPS - AVL Server's AVL Server socket connection settings (ip, port)
*/
