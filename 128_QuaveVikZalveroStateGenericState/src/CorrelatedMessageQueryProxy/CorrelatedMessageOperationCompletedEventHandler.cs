namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    public delegate void CorrelatedMessageOperationCompletedEventHandler(object sender, CorrelatedMessageOperationCompletedEventArgs e);

    [System.Xml.Serialization.XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public enum ResponseFormatType
    {
        XML,
        TEXT,
    }
}

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public enum InterfaceAgencyNameType
    {
        NCIC,
        NLETS,
        PRAWN,
        WEAPONS,
        DMV,
    }
}
