/*
 * Names the COLLECTV2 request kinds, numbered 1 to 7 after None at 0. Each Description repeats the
 * member's name, so reading the attribute gives the same text as ToString.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums
{
    public enum MessageType
    {
        [Description("None")]
        None = 0,
        /// <summary>
        /// PersonVehicleBoatRequest is 1, and inserting a member above any entry shifts every later
        /// value.
        /// </summary>
        [Description("PersonVehicleBoatRequest")]
        PersonVehicleBoatRequest,
        [Description("CorrelatedMessageRequest")]
        CorrelatedMessageRequest,
        [Description("CaseFileRequest")]
        CaseFileRequest,
        [Description("NameInquiryRequestType")]
        NameInquiryRequestType,
        [Description("SIDInquiryRequestType")]
        SIDInquiryRequestType,
        [Description("FreeFormInquiryRequestType")]
        FreeFormInquiryRequestType,
        [Description("PersonLookupRequestType")]
        PersonLookupRequestType,
    }
}
