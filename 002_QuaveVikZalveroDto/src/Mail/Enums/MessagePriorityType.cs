using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// Numbers do not follow urgency: Normal is 0 and Low is 1, so comparing values does not order
    /// by priority. An unset value means Normal.
    /// </summary>
    [DataContract(Name = "MessagePriorityType")]
    public enum MessagePriorityType : int
    {
        /// <summary>
        /// Use when the message is of normal priority.
        /// </summary>
        [EnumMember]
        [Description("Normal")]
        Normal = 0,

        /// <summary>
        /// Use when the message is of low priority.
        /// </summary>
        [EnumMember]
        [Description("Low")]
        Low = 1,

        /// <summary>
        /// Use when the message is of high priority.
        /// </summary>
        [EnumMember]
        [Description("High")]
        High = 2,

        /// <summary>
        /// Use when the message is of urgent priority.
        /// </summary>
        [EnumMember]
        [Description("Urgent")]
        Urgent = 3
    }
}
