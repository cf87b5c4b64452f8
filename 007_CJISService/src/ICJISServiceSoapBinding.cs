namespace CJISService
{
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	using System.ComponentModel;
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
	[System.Web.Services.WebServiceBindingAttribute(Name="CJISServiceSoapBinding", Namespace="http://server.service.cjis.telredex.com/")]
	public interface ICJISServiceSoapBinding
	{

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(Description="Processes an incoming event (not currently implemented)", EnableSession=false)]

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("/processEvent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]

        [return: System.Xml.Serialization.XmlElementAttribute("strResponse", Namespace="http://server.service.cjis.telredex.com/", IsNullable=true)]

        string processEvent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://server.service.cjis.telredex.com/", IsNullable=true)] string strEventArg);
		
		/// <remarks/>
		[System.Web.Services.WebMethodAttribute(Description="Processes an incoming response", EnableSession=false)]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("/processResponse", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("strResponse", Namespace="http://server.service.cjis.telredex.com/", IsNullable=true)]
		string processResponse([System.Xml.Serialization.XmlElementAttribute(Namespace="http://server.service.cjis.telredex.com/", IsNullable=true)] string strResponseArg);
		
		/// <remarks/>
		[System.Web.Services.WebMethodAttribute(Description="Verifies that the WebService is active.", EnableSession=false)]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("/verify", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("strResponse", Namespace="http://server.service.cjis.telredex.com/", IsNullable=true)]
		string verify();

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(Description="Processes an incoming request (not currently implemented)", EnableSession=false)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("/processRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("strResponse", Namespace="http://server.service.cjis.telredex.com/", IsNullable=true)]
        string processRequest([System.Xml.Serialization.XmlElementAttribute(Namespace="http://server.service.cjis.telredex.com/", IsNullable=true)] string strRequestArg);
    }
}
