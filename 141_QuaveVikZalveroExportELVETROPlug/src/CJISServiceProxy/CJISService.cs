namespace QuaveVik.Zalvero.Export.ELVETRO.Plugin.CJISServiceProxy
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Client proxy of the MA CJIS criminal complaint web service (SOAP document/literal, bare), the calls of
    /// the CJISServiceSoapBinding contract that MACJISWebServiceHelper makes. Url is set before each call.
    /// </summary>
    [WebServiceBinding(Name = "CJISServiceSoapBinding", Namespace = "http://server.service.cjis.telredex.com/")]
    public class CJISService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("/processRequest", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("strResponse", Namespace = "http://server.service.cjis.telredex.com/", IsNullable = true)]
        public string processRequest([XmlElement(Namespace = "http://server.service.cjis.telredex.com/", IsNullable = true)] string strRequestArg)
        {
            object[] results = Invoke("processRequest", new object[] { strRequestArg });
            return (string)results[0];
        }
    }
}
