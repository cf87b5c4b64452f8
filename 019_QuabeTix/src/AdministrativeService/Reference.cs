// The web-reference proxy of the SOLRARA AdministrativeService service (usrSOLRARAWebServices calls it): the calls, the
// SOLRARACredentials SOAP header and the answer types that the screen reads, as wsdl.exe writes them.
namespace QuabeTix.AdministrativeService {

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AdministrativeSoap", Namespace="http://xml.solrara.org/jxdm/2.1")]
    public partial class Administrative : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public Administrative() {
            this.Url = global::QuabeTix.My.MySettings.Default.QuabeTix_AdministrativeService_Administrative;
        }

        /// <remarks/>
        public SOLRARACredentials SOLRARACredentialsValue { get; set; }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/TestConnection", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAAdminResponse TestConnection() {
            object[] results = this.Invoke("TestConnection", new object[] {});
            return ((SOLRARAAdminResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetVersion", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAAdminResponse GetVersion() {
            object[] results = this.Invoke("GetVersion", new object[] {});
            return ((SOLRARAAdminResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetUsePolicy", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAAdminResponse GetUsePolicy() {
            object[] results = this.Invoke("GetUsePolicy", new object[] {});
            return ((SOLRARAAdminResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetMyDetails", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAAdminResponse GetMyDetails() {
            object[] results = this.Invoke("GetMyDetails", new object[] {});
            return ((SOLRARAAdminResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/ListProviders", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAAdminResponse ListProviders() {
            object[] results = this.Invoke("ListProviders", new object[] {});
            return ((SOLRARAAdminResponse)(results[0]));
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARAAdminMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARAAdminResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARAUserDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARAProviders))]
    public class SOLRARAAdminResponse {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARAAdminMessage : SOLRARAAdminResponse {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string Message;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public MessageCategory Category;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARAAdminResult : SOLRARAAdminResponse {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public VersionResult Version;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public UsePolicyResult Policy;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARAUserDetail : SOLRARAAdminResponse {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string DepartmentNumber;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string SN;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string GivenName;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string UID;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string CN;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string Mail;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public System.DateTime LoginTime;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string Language;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARAProviders : SOLRARAAdminResponse {
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public Provider[] ProviderList;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class UsePolicyResult {
        public string Statement;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class Provider {
        public string AgencyName;
        public System.DateTime LastUploaded;
        public int ActivitiesProcessedInLastUpload;
        public int ErrorsInLastUpload;
    }
}
