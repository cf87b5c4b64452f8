// Client proxy of the state's OBSANO SOAP service (web reference OBSANOService; its Reference.cs is absent), with the
// contract that 184 DrabeTec's CJISService proxy and stubs/Obsano use (CJISServiceSoapBinding, literal, bare).
// SendRequest calls processRequest late-bound with the request and two ByRef invoke time stamps.
namespace DorriTor.OBSANOService {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [WebServiceBinding(Name="CJISServiceSoapBinding", Namespace=OBSANOService.Ns)]
    [DesignerCategory("code")]
    public class OBSANOService : SoapHttpClientProtocol {
        internal const string Ns = "http://server.service.cjis.telredex.com/";
        
        public OBSANOService() {
            this.Url = "http://127.0.0.1:8080/OBSANOService";
        }
        
        [SoapDocumentMethod("/processRequest", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("strResponse", Namespace=Ns, IsNullable=true)]
        public string processRequest([XmlElement(Namespace=Ns, IsNullable=true)] string strRequestArg) {
            return (string)this.Invoke("processRequest", new object[] { strRequestArg })[0];
        }
        
        // The request with the times the call went out and came back.
        public string processRequest(string strRequestArg, ref System.DateTime InvokeTimeStampStart, ref System.DateTime InvokeTimeStampEnd) {
            InvokeTimeStampStart = System.DateTime.Now;
            string result = this.processRequest(strRequestArg);
            InvokeTimeStampEnd = System.DateTime.Now;
            return result;
        }
    }
}

namespace DorriTor.OBSANOSimulator {
    // The web reference to the OBSANO simulator service; the program calls none of its methods.
    [System.ComponentModel.DesignerCategory("code")]
    public class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public Service1() {
            this.Url = "http://127.0.0.1:8080/Service1.asmx";
        }
    }
}
