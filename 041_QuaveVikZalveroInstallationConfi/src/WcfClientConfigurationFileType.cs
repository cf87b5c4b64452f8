/*
 * Kinds of WCF client configuration file; only Mail is recognised when parsing.
 */
namespace QuaveVik.Zalvero.InstallationConfig
{
    public enum WcfClientConfigurationFileType { Unknown, Mail };
}
