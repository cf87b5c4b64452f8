using System.Net;
using System.Web.Services.Protocols;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.NETProxies
{
    // The COLLECT web services as the session manager calls them: each proxy is bound to the service URL of
    // the settings and to the network credential of the interface.

    public class NETPersonVehicleBoayQueryProxy : PersonVehicleBoatQueryService
    {
        public NETPersonVehicleBoayQueryProxy(string url, EventBoard eventBoard) { Url = url; }

        public void SetPersonVehicleBoatCredentials(string name, string password) { Credentials = new NetworkCredential(name, password); }
    }

    public class NETCorrelatedMessageProxy : CorrelatedMessageService
    {
        public NETCorrelatedMessageProxy(string url) { Url = url; }

        public void SetCorrelatedMessageCredentials(string name, string password) { Credentials = new NetworkCredential(name, password); }
    }

    public class NETCaseFileProxy : CaseFileQueryService
    {
        public NETCaseFileProxy(string url) { Url = url; }

        public void SetCaseFileCredentials(string name, string password) { Credentials = new NetworkCredential(name, password); }
    }

    [System.Web.Services.WebServiceBinding(Name = "CriminalHistoryQueryServiceSoapBinding", Namespace = "https://collect.prodcjis.ct.gov/ctsp/NLETS/1.1")]
    public class NETCriminalHistoryQueryProxy : SoapHttpClientProtocol
    {
        private const string Ns = "https://collect.prodcjis.ct.gov/ctsp/NLETS/1.1";

        public NETCriminalHistoryQueryProxy(string url, EventBoard eventBoard) { Url = url; }

        public void SetCriminalHistoryCredentials(string name, string password) { Credentials = new NetworkCredential(name, password); }

        [SoapDocumentMethod("urn:NameQueryOperation", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElement("NLETSResponse", Namespace = Ns)]
        public NLETSResponseType NameQueryOperation([System.Xml.Serialization.XmlElement(Namespace = Ns)] NameInquiryRequestType NameInquiryRequest)
        {
            return (NLETSResponseType)Invoke("NameQueryOperation", new object[] { NameInquiryRequest })[0];
        }

        [SoapDocumentMethod("urn:SIDQueryOperation", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElement("NLETSResponse", Namespace = Ns)]
        public NLETSResponseType SIDQueryOperation([System.Xml.Serialization.XmlElement(Namespace = Ns)] SIDInquiryRequestType SIDInquiryRequest)
        {
            return (NLETSResponseType)Invoke("SIDQueryOperation", new object[] { SIDInquiryRequest })[0];
        }

        [SoapDocumentMethod("urn:FreeFormQueryOperation", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElement("NLETSResponse", Namespace = Ns)]
        public NLETSResponseType FreeFormQueryOperation([System.Xml.Serialization.XmlElement(Namespace = Ns)] FreeFormInquiryRequestType FreeFormInquiryRequest)
        {
            return (NLETSResponseType)Invoke("FreeFormQueryOperation", new object[] { FreeFormInquiryRequest })[0];
        }
    }

    [System.Web.Services.WebServiceBinding(Name = "StatePolicePersonLookupServiceSoapBinding", Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public class NETStatePolicePersonLookupQueryProxy : SoapHttpClientProtocol
    {
        private const string Ns = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1";

        public NETStatePolicePersonLookupQueryProxy(string url, EventBoard eventBoard) { Url = url; }

        public void SetStatePolicePersonLookupCredentials(string name, string password) { Credentials = new NetworkCredential(name, password); }

        [SoapDocumentMethod("urn:PersonLookupOperation", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElement("PersonLookupResponse", Namespace = Ns)]
        public PersonLookupResponseType PersonLookupOperation([System.Xml.Serialization.XmlElement(Namespace = Ns)] PersonLookupRequestType PersonLookupRequest)
        {
            return (PersonLookupResponseType)Invoke("PersonLookupOperation", new object[] { PersonLookupRequest })[0];
        }

        [SoapDocumentMethod("urn:RapSheetLookupOperation", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElement("RapSheetResponse", Namespace = Ns)]
        public RapSheetResponseType RapSheetLookupOperation([System.Xml.Serialization.XmlElement(Namespace = Ns)] RapSheetLookupRequestType RapSheetLookupRequest)
        {
            return (RapSheetResponseType)Invoke("RapSheetLookupOperation", new object[] { RapSheetLookupRequest })[0];
        }

        [SoapDocumentMethod("urn:AliasLookupOperation", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElement("AliasResponse", Namespace = Ns)]
        public AliasResponseType AliasLookupOperation([System.Xml.Serialization.XmlElement(Namespace = Ns)] AliasRequestType AliasRequest)
        {
            return (AliasResponseType)Invoke("AliasLookupOperation", new object[] { AliasRequest })[0];
        }
    }
}
