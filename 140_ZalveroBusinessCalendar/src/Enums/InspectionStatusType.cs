/*
 * Gives inspection status codes, each with a Description used for display text.
 */
using System.ComponentModel;

namespace Zalvero.Business.Calendar.Enums
{
    public enum InspectionStatusType
    {
        [Description("Pending")]
        Pending = 0,

        [Description("Cancelled")]
        Cancelled = 1,

        [Description("Complete")]
        Complete = 2,
       
        /// <summary>
        /// Overdue jumps to 5, so 3 and 4 match no member.
        /// </summary>
        [Description("Overdue")] 
        Overdue =5
    }
}
