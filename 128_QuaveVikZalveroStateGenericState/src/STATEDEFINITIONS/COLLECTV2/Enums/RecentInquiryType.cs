/*
 * Picks recent person-name or recent registration inquiries, numbered 1 and 2; None is 0, the
 * unset value.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums
{
    public enum RecentInquiryType
    {
        [Description("None")]
        None = 0,
        [Description("RecentPersonNameInquiry")]
        RecentPersonNameInquiry,
        [Description("RecentRegInquiry")]
        RecentRegInquiry,
    }
}
