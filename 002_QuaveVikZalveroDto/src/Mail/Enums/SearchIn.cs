using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// 0 is SubjectOnly, so an unset value means SubjectOnly.
    /// </summary>
    [DataContract(Name = "SearchIn")]
    public enum SearchIn : int
    {
        /// <summary>
        /// Search mail message subject only.
        /// </summary>
        [EnumMember]
        [Description("Subject Only")]
        SubjectOnly = 0,

        /// <summary>
        /// Search mail message subject and body.
        /// </summary>
        [EnumMember]
        [Description("Subject and Body")]
        SubjectAndBody = 1
    }
}
