using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy
{
    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public enum CancellationReasonCodeType
    {
        O,
        A,
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public enum CaveatTextTypeAlertStyleCode
    {
        INFO,
        MEDIUM,
        HIGH,
        SEVERE,
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public enum ConfirmationCode
    {
        CONFIRM,
        REJECT,
        DELAYED,
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        DaysBack,
        FromDate,
        MessageType,
        SearchKeywords,
        ToDate,
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public enum OperationStatusType
    {
        SUCCESS,
        FAILED,
        [XmlEnumAttribute("NO RESPONSE")]
        NORESPONSE,
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void PersonVehicleBoatQueryOperationCompletedEventHandler(object sender, PersonVehicleBoatQueryOperationCompletedEventArgs e);

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public enum RecentFileOperationsRequestTypeDirection
    {
        N,
        P,
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public enum RecentFileOperationsRequestTypeFunction
    {
        C,
        L,
        R,
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public enum RequestPriorityCode
    {
        URGENT,
        ROUTINE,
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public enum TotalHitCountTypeHitListCategory
    {
        [XmlEnumAttribute("PERSON-NAME")]
        PERSONNAME,
        [XmlEnumAttribute("VEHICLE-MAKE")]
        VEHICLEMAKE,
        [XmlEnumAttribute("VEHICLE-VIN")]
        VEHICLEVIN,
        [XmlEnumAttribute("DMV-REG")]
        DMVREG,
        [XmlEnumAttribute("DMV-DRIVER")]
        DMVDRIVER,
        ADDRESS,
    }
}
