namespace QuaveVik.Zalvero.ConfigProfilerExt.Enums
{
    /// <summary>
    /// Where a FoxTalk or TTMB manager reads its connection settings. The managers handle the
    /// member names they were written against: Xml/XML and xmlConfig use an XmlConfig,
    /// Settings/INI and settingsConfig a SettingsConfig; the COM entry passes GlobalProfile or
    /// AppSettings.
    /// </summary>
    public enum ConfigFileType
    {
        Unknown = 0,
        Xml,
        XML,
        xmlConfig,
        Settings,
        INI,
        settingsConfig,
        GlobalProfile,
        AppSettings
    }
}

namespace QuaveVik.Zalvero.ConfigProfilerExt.Helpers
{
    /// <summary>
    /// Which profile a SettingsConfig setting lives in. Global, APPSETTING and STRING are the
    /// settings of the whole agency profile; UserSetting those of the user and workstation profile,
    /// which falls back to the agency profile when it holds no value; Both is saved to both and
    /// read like UserSetting.
    /// </summary>
    public enum SettingClassType
    {
        Global = 0,
        APPSETTING,
        STRING,
        UserSetting,
        Both
    }
}

namespace QuaveVik.Zalvero.ConfigProfilerExt.ProfileExt
{
    /// <summary>
    /// The TTMB manager imports this namespace but uses no type of it; it holds no public type in
    /// this build.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
