// The web-reference proxy of the SOLRARA SearchService service (usrSOLRARAWebServices calls it): the calls, the
// SOLRARACredentials SOAP header and the answer types that the screen reads, as wsdl.exe writes them.
namespace QuabeTix.SearchService {

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SearchSoap", Namespace="http://xml.solrara.org/jxdm/2.1")]
    public partial class Search : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public Search() {
            this.Url = global::QuabeTix.My.MySettings.Default.QuabeTix_SearchService_Search;
        }

        /// <remarks/>
        public SOLRARACredentials SOLRARACredentialsValue { get; set; }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/TestConnection", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARASearchResponse TestConnection() {
            object[] results = this.Invoke("TestConnection", new object[] {});
            return ((SOLRARASearchResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetVersion", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARASearchResponse GetVersion() {
            object[] results = this.Invoke("GetVersion", new object[] {});
            return ((SOLRARASearchResponse)(results[0]));
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://xml.solrara.org/jxdm/2.1", IsNullable=false)]
    public class SOLRARACredentials : System.Web.Services.Protocols.SoapHeader {
        public string Username;
        public string Password;
        public string ORINumber;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class VersionResult {
        public int Major;
        public int Minor;
        public int Revision;
        public int Build;
        public string Environment;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public enum MessageCategory {
        Information,
        Warning,
        Error,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARASearchMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARASearchResults))]
    public class SOLRARASearchResponse {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARASearchMessage : SOLRARASearchResponse {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string Message;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public MessageCategory Category;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARASearchResults : SOLRARASearchResponse {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public VersionResult Version;
    }
}
