namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.Properties
{
    /// <summary>
    /// The web-reference URL settings of the COLLECT proxies (applicationSettings of the host's .exe.config,
    /// section QuaveVik.Zalvero.State.Generic.StatesLibrary.Properties.Settings).
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.SpecialSetting(System.Configuration.SpecialSetting.WebServiceUrl)]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8996/PersonVehicleBoatQueryService")]
        public string QuaveVik_Zalvero_State_Generic_StatesLibrary_PersonVehicleBoatQueryProxy_PersonVehicleBoatQueryService
        {
            get { return (string)this["QuaveVik_Zalvero_State_Generic_StatesLibrary_PersonVehicleBoatQueryProxy_PersonVehicleBoatQueryService"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.SpecialSetting(System.Configuration.SpecialSetting.WebServiceUrl)]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8996/CaseFileQueryService")]
        public string QuaveVik_Zalvero_State_Generic_StatesLibrary_CaseFileQueryProxy_CaseFileQueryService
        {
            get { return (string)this["QuaveVik_Zalvero_State_Generic_StatesLibrary_CaseFileQueryProxy_CaseFileQueryService"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.SpecialSetting(System.Configuration.SpecialSetting.WebServiceUrl)]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8996/CorrelatedMessageService")]
        public string QuaveVik_Zalvero_State_Generic_StatesLibrary_CorrelatedMessageQueryProxy_CorrelatedMessageService
        {
            get { return (string)this["QuaveVik_Zalvero_State_Generic_StatesLibrary_CorrelatedMessageQueryProxy_CorrelatedMessageService"]; }
        }
    }
}
