// The web-reference proxy of the SOLRARA UploadService service (usrSOLRARAWebServices calls it): the calls, the
// SOLRARACredentials SOAP header and the answer types that the screen reads, as wsdl.exe writes them.
namespace QuabeTix.UploadService {

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UploadSoap", Namespace="http://xml.solrara.org/jxdm/2.1")]
    public partial class Upload : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public Upload() {
            this.Url = global::QuabeTix.My.MySettings.Default.QuabeTix_UploadService_Upload;
        }

        /// <remarks/>
        public SOLRARACredentials SOLRARACredentialsValue { get; set; }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/TestConnection", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAUploadResponse TestConnection() {
            object[] results = this.Invoke("TestConnection", new object[] {});
            return ((SOLRARAUploadResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetVersion", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAUploadResponse GetVersion() {
            object[] results = this.Invoke("GetVersion", new object[] {});
            return ((SOLRARAUploadResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetUploadStatus", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAUploadResponse GetUploadStatus(string FileName) {
            object[] results = this.Invoke("GetUploadStatus", new object[] {FileName});
            return ((SOLRARAUploadResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetValidationLog", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAUploadResponse GetValidationLog(string FileName) {
            object[] results = this.Invoke("GetValidationLog", new object[] {FileName});
            return ((SOLRARAUploadResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/FileUpload", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARAUploadResponse FileUpload([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] FileData, string FileName) {
            object[] results = this.Invoke("FileUpload", new object[] {FileData, FileName});
            return ((SOLRARAUploadResponse)(results[0]));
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARAUploadMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARAUploadResult))]
    public class SOLRARAUploadResponse {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARAUploadMessage : SOLRARAUploadResponse {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public string Message;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public MessageCategory Category;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    public class SOLRARAUploadResult : SOLRARAUploadResponse {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public VersionResult Version;
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public UploadStatusResult UploadStatus;
        [System.Xml.Serialization.XmlElementAttribute("ValidationLog", Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
        public ValidationLogResult[] ValidationLog;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class UploadStatusResult {
        public string FileName;
        public string Status;
        public int ErrorCount;
        public bool ErrorCountSpecified;
        public int WarningCount;
        public bool WarningCountSpecified;
        public string MD5;
        public System.DateTime UploadDate;
        public bool UploadDateSpecified;
        public string Message;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class ValidationLogResult {
        public MessageCategory Category;
        public int ObjectPosition;
        public string ObjectType;
        public string Message;
    }
}
