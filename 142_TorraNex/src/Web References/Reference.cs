// The proxies of the ValdeRa listener web service (web references ValdeRaWebService, ValdeRaWebServiceEncrypted and
// ValdeRaWebServiceUnencrypted, class Listener): SOAP document/literal clients of the members usrWebServiceUpload
// calls; each answers "SUCCESS" or the listener's error text. The address is the web reference's setting.
namespace TorraNex.ValdeRaWebService
{
    [System.Web.Services.WebServiceBindingAttribute(Name = "ListenerSoap", Namespace = "http://tempuri.org/")]
    public partial class Listener : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public Listener()
        {
            this.Url = global::TorraNex.Properties.Settings.Default.TorraNex_ValdeRaWebService_Listener;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/publishGJXDMI3XML", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string publishGJXDMI3XML(string xmlData, int batchID, string ORI)
        {
            object[] results = this.Invoke("publishGJXDMI3XML", new object[] { xmlData, batchID, ORI });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PublishEncryptedGJXDMI3XML", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PublishEncryptedGJXDMI3XML(string encryptedData, int batchID, string ORI, int keyIndex, string initializationVector)
        {
            object[] results = this.Invoke("PublishEncryptedGJXDMI3XML", new object[] { encryptedData, batchID, ORI, keyIndex, initializationVector });
            return ((string)(results[0]));
        }
    }
}

namespace TorraNex.ValdeRaWebServiceEncrypted
{
    [System.Web.Services.WebServiceBindingAttribute(Name = "ListenerSoap", Namespace = "http://tempuri.org/")]
    public partial class Listener : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public Listener()
        {
            this.Url = global::TorraNex.Properties.Settings.Default.TorraNex_ValdeRaWebServiceEncrypted_Listener;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PublishEncryptedGJXDMI3XML", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PublishEncryptedGJXDMI3XML(string encryptedData, int batchID, string ORI, int keyIndex, string initializationVector)
        {
            object[] results = this.Invoke("PublishEncryptedGJXDMI3XML", new object[] { encryptedData, batchID, ORI, keyIndex, initializationVector });
            return ((string)(results[0]));
        }
    }
}

namespace TorraNex.ValdeRaWebServiceUnencrypted
{
    [System.Web.Services.WebServiceBindingAttribute(Name = "ListenerSoap", Namespace = "http://tempuri.org/")]
    public partial class Listener : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public Listener()
        {
            this.Url = global::TorraNex.Properties.Settings.Default.TorraNex_ValdeRaWebServiceUnencrypted_Listener;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/publishGJXDMI3XML", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string publishGJXDMI3XML(string xmlData, int batchID, string ORI)
        {
            object[] results = this.Invoke("publishGJXDMI3XML", new object[] { xmlData, batchID, ORI });
            return ((string)(results[0]));
        }
    }
}
