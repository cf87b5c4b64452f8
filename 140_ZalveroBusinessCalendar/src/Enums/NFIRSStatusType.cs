/*
 * Holds status codes 0 to 4 for NFIRS incident reports, each with display text; the type itself is
 * spelled NFIRSSTatusType.
 */
using System.ComponentModel;

namespace Zalvero.Business.Calendar.Enums
{
    public enum NFIRSSTatusType
    {
        [Description("Not Started")]
        NotStarted = 0,

        [Description("Inprocess")]
        InProcess = 1,

        [Description("Complete")]
        Complete = 2,

        [Description("Approved")]
        Approved = 3,
        
        [Description("Submit")] 
        Submit=4
    }
}
