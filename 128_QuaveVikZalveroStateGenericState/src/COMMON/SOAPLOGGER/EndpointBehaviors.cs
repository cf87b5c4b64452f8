using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.SOAPLOGGER
{
    /// <summary>
    /// Client side: sends the interface's network credential with every request to the state's web
    /// services (HTTP basic authorization).
    /// </summary>
    public class RequestEndpointBehavior : IEndpointBehavior, IClientMessageInspector
    {
        private readonly string _authorization;

        public RequestEndpointBehavior(string userName, string password)
        {
            _authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { clientRuntime.MessageInspectors.Add(this); }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint endpoint) { }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            object value;
            HttpRequestMessageProperty http;
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out value))
                http = (HttpRequestMessageProperty)value;
            else
                request.Properties.Add(HttpRequestMessageProperty.Name, http = new HttpRequestMessageProperty());
            http.Headers[HttpRequestHeader.Authorization] = _authorization;
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }
    }

    /// <summary>
    /// Service side of the response web service: the SOAP headers that the state sends with its
    /// replies (security, addressing) are taken as understood, so the reply reaches ResponseWS.
    /// </summary>
    public class ResponseEndpointBehavior : IEndpointBehavior, IDispatchMessageInspector
    {
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this); }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }

        public void Validate(ServiceEndpoint endpoint) { }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            try
            {
                foreach (var header in request.Headers)
                {
                    request.Headers.UnderstoodHeaders.Add(header);
                }
            }
            catch (NotImplementedException)
            {
                // Mono has no UnderstoodHeaders, and its dispatcher checks no mustUnderstand header.
            }
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState) { }
    }
}
