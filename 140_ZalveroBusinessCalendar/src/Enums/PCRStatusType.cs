/*
 * Holds patient care report status codes 0 to 4; they match the NFIRS statuses except that code 2
 * is Sealed.
 */
using System.ComponentModel;

namespace Zalvero.Business.Calendar.Enums
{
    public enum  PCRStatusType
    {
        [Description("Not Started")]
        NotStarted = 0,

        [Description("Inprocess")]
        InProcess = 1,

        [Description("Sealed")]
        Sealed = 2,

        [Description("Approved")]
        Approved = 3,

        [Description("Submit")]
        Submit = 4
    }
}
