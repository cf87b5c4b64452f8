using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Services.Contracts
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "sendIJPResponseRequest", WrapperNamespace = "http://IJPResponseWS.ws.ijp.ij.state.ny.us", IsWrapped = true)]
    public class sendIJPResponseRequest
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        [MessageBodyMember(Namespace = "http://IJPResponseWS.ws.ijp.ij.state.ny.us", Order = 0)]
        public XmlDocument sendIJPResponse;

        public sendIJPResponseRequest()
        {
        }

        public sendIJPResponseRequest(XmlDocument sendIJPResponse)
        {
            this.sendIJPResponse = sendIJPResponse;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "sendIJPResponseRequestResponse", WrapperNamespace = "http://IJPResponseWS.ws.ijp.ij.state.ny.us", IsWrapped = true)]
    public class sendIJPResponseResponse
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        [MessageBodyMember(Namespace = "http://IJPResponseWS.ws.ijp.ij.state.ny.us", Order = 0)]
        public string sendIJPResponseRequestReturn;

        public sendIJPResponseResponse()
        {
        }

        public sendIJPResponseResponse(string sendIJPResponseRequestReturn)
        {
            this.sendIJPResponseRequestReturn = sendIJPResponseRequestReturn;
        }
    }
}
