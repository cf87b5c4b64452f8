using System.ComponentModel;

namespace QuaveVik.Zalvero.PelvirelServer.Data.Enums
{
    /// <summary>
    /// Output command formats whose values equal the format numbers. Value 2 has no member, and
    /// None (0) means no format.
    /// </summary>
    public enum FormatType
    {
        /// <summary>
        /// FormatType.None
        /// </summary>
        [Description("None")]
        None = 0,

        /// <summary>
        /// FormatType.Format1
        /// </summary>
        [Description("Format 1")]
        Format1 = 1,            //The output command is a Pulse Command

        /// <summary>
        /// FormatType.Format3
        /// </summary>
        [Description("Format 3")]
        Format3 = 3,

        /// <summary>
        /// FormatType.Format4
        /// </summary>
        [Description("Format 4")]
        Format4 = 4,            //The output command is a simple ON/OFF command

        /// <summary>
        /// FormatType.Format5
        /// </summary>
        [Description("Format 5")]
        Format5 = 5             //The output command is a CODE command
    }
}
