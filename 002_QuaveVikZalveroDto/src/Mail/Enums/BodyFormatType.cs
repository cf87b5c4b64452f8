using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// Serialized by member name, so renaming a member changes the wire value. An unset field is 0,
    /// which is Unknown.
    /// </summary>
    [DataContract(Name = "BodyFormatType")]
    public enum BodyFormatType : int
    {
        /// <summary>
        /// Use an unknown format.
        /// </summary>
        [EnumMember]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Use plain text.
        /// </summary>
        [EnumMember]
        [Description("PlainText")]
        PlainText = 1,

        /// <summary>
        /// Use HTML.
        /// </summary>
        [EnumMember]
        [Description("HTML")]
        HTML = 2,

        /// <summary>
        /// Use rich text.
        /// </summary>
        [EnumMember]
        [Description("RichText")]
        RichText = 3
    }
}
