using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCorrelatedMessageProxy
{
    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public enum WarrantTypeCode
    {
        X,
        N,
        T,
        J,
    }
}
