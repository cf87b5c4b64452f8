/*
 * Database kinds parsed from a type attribute; Unknown marks unrecognised values.
 */
namespace QuaveVik.Zalvero.InstallationConfig
{
    public enum DatabaseTypes
    {
        Unknown,
        Mail,
        Common,
        System
    };
}
