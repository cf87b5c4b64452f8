/*
 * File kinds; each Description holds the file name that getFileType matches with its own literal.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.InstallationConfig
{
    public enum ZalveroFileTypes { [Description("Unknown")]Unknown,[Description("ffcodes")]Personnel,[Description("security")]Security,[Description("mail")]LegacyMail,[Description("admin")]Admin}
}
