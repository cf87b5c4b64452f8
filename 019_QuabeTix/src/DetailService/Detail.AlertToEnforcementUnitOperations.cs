/*
 * Exposes remote lookup operations as methods on a SOAP client proxy built on
 * SoapHttpClientProtocol, each returning a SOLRARADetailResponse. Each operation has a blocking
 * method that calls Invoke and casts the first result, and an asynchronous starter that calls
 * InvokeAsync with a per-operation callback created on first use. Most also have a private
 * completion handler that rewraps the library's InvokeCompletedEventArgs into typed event args and
 * raises the matching event. All calls read the same credentials header member, and asynchronous
 * calls share the callback and event fields of this instance.
 */
#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;

    public partial class Detail : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Handlers are stored in the GetVersionCompletedEvent field, not a field-like event. This
        /// lets a completion handler test and invoke that field directly. Whether a handler is
        /// attached when the call finishes decides whether its result is delivered.
        /// </summary>
        public event GetVersionCompletedEventHandler GetVersionCompleted {
            add {
                // Delegate combination adds the handler to the end of the invocation list, so
                // handlers run in the order they were added. Adding the same handler twice makes
                // it run twice.
                this.GetVersionCompletedEvent += value;
            }
            remove {
                // Delegate subtraction removes the last matching occurrence. Removing a handler
                // that was never added leaves the field unchanged rather than failing.
                this.GetVersionCompletedEvent -= value;
            }
        }
        
        /// <summary>
        /// The header is read from the member named SOLRARACredentialsValue at the moment each
        /// call starts, so that member must be set on this instance before any Get call, blocking
        /// or asynchronous. With Literal use and Wrapped style, the two arguments travel as child
        /// elements of a GetAlert element in the request namespace. Those elements are named after
        /// the C# parameters, so renaming a parameter changes what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetAlert", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetAlert(string reportingOrganizationText, string sourceIDText) {
            // Invoke finds this method's SOAP attributes by the name string, so the string must
            // match the C# method name. The values map to elements by position in the array. The
            // call blocks the calling thread until a reply arrives or Timeout elapses; with the
            // default of 100000 ms, a reply slower than 100 seconds fails. A SOAP fault surfaces
            // as a SoapException and a transport failure as a WebException.
            object[] results = this.Invoke("GetAlert", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // The single return value sits at index 0, deserialized as SOLRARADetailResponse.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null state, so a caller with two GetAlert calls outstanding cannot tell their
        /// completion events apart. Use the three-argument overload when more than one call may be
        /// pending.
        /// </summary>
        public void GetAlertAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetAlertAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// userState is carried untouched to the UserState of the completion event, which lets a
        /// caller match each GetAlertCompleted event to the call that started it.
        /// </summary>
        public void GetAlertAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The callback delegate is created once and kept in a field, so every later GetAlert
            // call on this instance reuses it rather than allocating a new one.
            if ((this.GetAlertOperationCompleted == null)) {
                this.GetAlertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlertOperationCompleted);
            }
            // InvokeAsync returns at once. The library posts the completion callback through the
            // synchronization context that was current when this call was made, so in a UI
            // application the handler runs on the thread that started the call.
            this.InvokeAsync("GetAlert", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetAlertOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync supplies the completion data as an InvokeCompletedEventArgs boxed as object.
        /// This handler casts it back and copies its four parts into the typed args that
        /// GetAlertCompleted subscribers receive.
        /// </summary>
        private void OnGetAlertOperationCompleted(object arg) {
            // With no subscriber attached, the results, any error and the cancelled flag are
            // dropped without notice. A failure of the remote call is never thrown here; it
            // travels in Error.
            if ((this.GetAlertCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is passed on, so the typed args get the same array whose
                // first element the blocking GetAlert casts to SOLRARADetailResponse.
                this.GetAlertCompletedEvent(this, new GetAlertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as GetAlert: the header comes from SOLRARACredentialsValue and there
        /// are two wrapped literal string elements. The response wrapper uses the default name, the
        /// method name followed by Response.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetArrest", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetArrest(string reportingOrganizationText, string sourceIDText) {
            // With wrapped style, element names come from the parameters by position. Swapping the
            // two values here would send each one under the other's element name.
            object[] results = this.Invoke("GetArrest", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // A null entry passes the cast as null rather than throwing, so callers should be
            // ready for a null response as well as a populated one.
            return ((SOLRARADetailResponse )(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null state. The completion event then cannot be tied to a particular
        /// GetArrest call if several are pending.
        /// </summary>
        public void GetArrestAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetArrestAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetArrestAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The null check means only the first asynchronous GetArrest call on this instance
            // creates the delegate. After that the field is never cleared, so the same callback
            // serves every later call.
            if ((this.GetArrestOperationCompleted == null)) {
                this.GetArrestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArrestOperationCompleted);
            }
            // The operation name string selects the GetArrest SOAP attributes, including the
            // header and namespaces. It must stay in step with the blocking method's Invoke name.
            this.InvokeAsync("GetArrest", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetArrestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the posted callback once the GetArrest exchange ends, whether it succeeded,
        /// failed or was cancelled. All three outcomes reach subscribers through the same event.
        /// </summary>
        private void OnGetArrestOperationCompleted(object arg) {
            if ((this.GetArrestCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy instance, so a handler shared across several proxies
                // can tell which one finished.
                this.GetArrestCompletedEvent(this, new GetArrestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the other operations here, this one expects the response wrapper element to be
        /// named GetIncidentResp instead of the default GetIncidentResponse. A reply using the
        /// default name would not match this method's response mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetIncident", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseElementName="GetIncidentResp", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetIncident(string reportingOrganizationText, string sourceIDText) {
            // The request side keeps the default naming: a GetIncident wrapper in the request
            // namespace holding the two string elements. Only the response element name differs.
            object[] results = this.Invoke("GetIncident", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// The two-argument overload exists for callers that do not need to tell concurrent
        /// GetIncident calls apart; it always sends a null state.
        /// </summary>
        public void GetIncidentAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetIncidentAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetIncidentAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The callback field is written without a lock. If two threads start the first
            // GetIncident call at once, each may create a delegate, and the last one written is
            // kept.
            if ((this.GetIncidentOperationCompleted == null)) {
                this.GetIncidentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIncidentOperationCompleted);
            }
            // Any failure in sending or receiving is not thrown to the caller of this method. It
            // comes back later through the Error of GetIncidentCompleted.
            this.InvokeAsync("GetIncident", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetIncidentOperationCompleted, userState);
        }
        
        private void OnGetIncidentOperationCompleted(object arg) {
            // The event field is read at completion time, not when the call starts. A handler
            // attached after GetIncidentAsync returns but before the reply arrives still receives
            // the result.
            if ((this.GetIncidentCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIncidentCompletedEvent(this, new GetIncidentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Carries the same credentials header and wrapped literal binding as the other
        /// two-argument lookups; only the action and operation name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetWarrant", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetWarrant(string reportingOrganizationText, string sourceIDText) {
            // Blocking form: the values are serialized into the GetWarrant request body in the
            // order given, and the thread waits for the reply.
            object[] results = this.Invoke("GetWarrant", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Null state is passed through, which makes UserState null in the matching
        /// GetWarrantCompleted event.
        /// </summary>
        public void GetWarrantAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetWarrantAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetWarrantAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetWarrantOperationCompleted == null)) {
                this.GetWarrantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWarrantOperationCompleted);
            }
            // The GetWarrant callback field passed here is the one set just above, so completion
            // always routes to OnGetWarrantOperationCompleted.
            this.InvokeAsync("GetWarrant", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetWarrantOperationCompleted, userState);
        }
        
        private void OnGetWarrantOperationCompleted(object arg) {
            // The subscriber check guards against a null delegate, since invoking an unset event
            // field would throw a NullReferenceException.
            if ((this.GetWarrantCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWarrantCompletedEvent(this, new GetWarrantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as GetAlert. The header member must hold credentials before this call
        /// starts, because it is read when the request is built.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetSubject", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetSubject(string reportingOrganizationText, string sourceIDText) {
            // Each call sends a fresh request; nothing from earlier GetSubject calls is cached by
            // this method.
            object[] results = this.Invoke("GetSubject", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetSubjectAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetSubjectAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Passing the same userState to overlapping GetSubject calls makes their completion events
        /// indistinguishable to the caller.
        /// </summary>
        public void GetSubjectAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetSubjectOperationCompleted == null)) {
                this.GetSubjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubjectOperationCompleted);
            }
            this.InvokeAsync("GetSubject", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetSubjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// The cast of arg assumes the value posted by InvokeAsync, since this handler is only
        /// wired to the GetSubject callback field.
        /// </summary>
        private void OnGetSubjectOperationCompleted(object arg) {
            if ((this.GetSubjectCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubjectCompletedEvent(this, new GetSubjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same two-argument request shape; the action string that goes into the
        /// SOAPAction header names GetOrganization.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetOrganization", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetOrganization(string reportingOrganizationText, string sourceIDText) {
            // The returned array holds the deserialized return value at index 0; any other out
            // values would follow it, and this operation defines none.
            object[] results = this.Invoke("GetOrganization", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetOrganizationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetOrganizationAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// The per-operation callback field keeps GetOrganization completions separate from the
        /// other operations' callbacks on the same instance.
        /// </summary>
        public void GetOrganizationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetOrganizationOperationCompleted == null)) {
                this.GetOrganizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrganizationOperationCompleted);
            }
            this.InvokeAsync("GetOrganization", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetOrganizationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers results only to GetOrganizationCompleted handlers. Handlers of other
        /// operations' events on this proxy are not invoked.
        /// </summary>
        private void OnGetOrganizationOperationCompleted(object arg) {
            if ((this.GetOrganizationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrganizationCompletedEvent(this, new GetOrganizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This lookup takes a single argument. It is sent as one child element named ORI after the
        /// parameter, so the request wrapper holds one element rather than two.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetOrganizationByORI", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetOrganizationByORI(string ORI) {
            // The argument array has one entry to match the single parameter. Adding a second
            // value without a second parameter would not line up with the method's message
            // description.
            object[] results = this.Invoke("GetOrganizationByORI", new object[] {
                        ORI});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the two-argument overload with a null state, following the same pattern as
        /// the other lookups with one fewer parameter.
        /// </summary>
        public void GetOrganizationByORIAsync(string ORI) {
            this.GetOrganizationByORIAsync(ORI, null);
        }
        
        /// <summary>
        /// The userState argument sits in second position here because this operation has only one
        /// request value.
        /// </summary>
        public void GetOrganizationByORIAsync(string ORI, object userState) {
            if ((this.GetOrganizationByORIOperationCompleted == null)) {
                this.GetOrganizationByORIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrganizationByORIOperationCompleted);
            }
            // Starts the GetOrganizationByORI exchange using the callback field checked just
            // above; completion is posted back through OnGetOrganizationByORIOperationCompleted.
            this.InvokeAsync("GetOrganizationByORI", new object[] {
                        ORI}, this.GetOrganizationByORIOperationCompleted, userState);
        }
        
        /// <summary>
        /// Rewraps the completion data into GetOrganizationByORICompletedEventArgs, so subscribers
        /// of this event get the same four parts as the other operations.
        /// </summary>
        private void OnGetOrganizationByORIOperationCompleted(object arg) {
            if ((this.GetOrganizationByORICompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrganizationByORICompletedEvent(this, new GetOrganizationByORICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another two-argument lookup with the shared header and the default response wrapper
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetLocation", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetLocation(string reportingOrganizationText, string sourceIDText) {
            // Blocking call; a slow service holds the calling thread for up to Timeout before
            // failing.
            object[] results = this.Invoke("GetLocation", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetLocationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetLocationAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// The first call sets the GetLocation callback and every later call reuses it. Overlapping
        /// calls therefore share the delegate but keep separate states.
        /// </summary>
        public void GetLocationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetLocationOperationCompleted == null)) {
                this.GetLocationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocationOperationCompleted);
            }
            this.InvokeAsync("GetLocation", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetLocationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for GetLocation only; an exception raised by a subscriber here propagates
        /// from the posted callback rather than being caught.
        /// </summary>
        private void OnGetLocationOperationCompleted(object arg) {
            if ((this.GetLocationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLocationCompletedEvent(this, new GetLocationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding pattern; the action and operation name select GetResidence.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetResidence", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetResidence(string reportingOrganizationText, string sourceIDText) {
            // Values are sent as the two wrapped string elements in the request namespace given on
            // the attribute.
            object[] results = this.Invoke("GetResidence", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetResidenceAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetResidenceAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// userState is opaque to the proxy and is only handed back in the completion event.
        /// </summary>
        public void GetResidenceAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetResidenceOperationCompleted == null)) {
                this.GetResidenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidenceOperationCompleted);
            }
            this.InvokeAsync("GetResidence", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetResidenceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetResidenceCompleted with a sender of this proxy and the unchanged error and
        /// cancelled flag.
        /// </summary>
        private void OnGetResidenceOperationCompleted(object arg) {
            if ((this.GetResidenceCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidenceCompletedEvent(this, new GetResidenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding pattern as the other two-argument lookups, here for GetProperty.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetProperty", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetProperty(string reportingOrganizationText, string sourceIDText) {
            // The name string passed to Invoke must equal the method name for the attribute lookup
            // to find this method's SOAP settings.
            object[] results = this.Invoke("GetProperty", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetPropertyAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetPropertyAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Returns immediately after queuing the request; the result comes only through
        /// GetPropertyCompleted.
        /// </summary>
        public void GetPropertyAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetPropertyOperationCompleted == null)) {
                this.GetPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPropertyOperationCompleted);
            }
            this.InvokeAsync("GetProperty", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetPropertyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the completion when no GetPropertyCompleted handler is attached at the moment the
        /// reply is processed.
        /// </summary>
        private void OnGetPropertyOperationCompleted(object arg) {
            if ((this.GetPropertyCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPropertyCompletedEvent(this, new GetPropertyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding pattern, for GetVehicle.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetVehicle", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetVehicle(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetVehicle", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetVehicleAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetVehicleAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Reuses one callback delegate for all GetVehicle calls on this instance, created on first
        /// use.
        /// </summary>
        public void GetVehicleAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetVehicleOperationCompleted == null)) {
                this.GetVehicleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVehicleOperationCompleted);
            }
            this.InvokeAsync("GetVehicle", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetVehicleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards Results, Error, Cancelled and UserState unchanged into
        /// GetVehicleCompletedEventArgs.
        /// </summary>
        private void OnGetVehicleOperationCompleted(object arg) {
            if ((this.GetVehicleCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVehicleCompletedEvent(this, new GetVehicleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding pattern, for GetAircraft.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetAircraft", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetAircraft(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetAircraft", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetAircraftAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetAircraftAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Null or shared userState values leave overlapping GetAircraft completions
        /// indistinguishable to the caller.
        /// </summary>
        public void GetAircraftAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetAircraftOperationCompleted == null)) {
                this.GetAircraftOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAircraftOperationCompleted);
            }
            this.InvokeAsync("GetAircraft", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetAircraftOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the boxed completion data and raises GetAircraftCompleted when it has
        /// subscribers.
        /// </summary>
        private void OnGetAircraftOperationCompleted(object arg) {
            if ((this.GetAircraftCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAircraftCompletedEvent(this, new GetAircraftCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding pattern, for GetBoat.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetBoat", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetBoat(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetBoat", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetBoatAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetBoatAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Lazily creates the GetBoat callback, then starts the exchange without blocking.
        /// </summary>
        public void GetBoatAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetBoatOperationCompleted == null)) {
                this.GetBoatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBoatOperationCompleted);
            }
            this.InvokeAsync("GetBoat", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetBoatOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the GetBoat outcome, including any error, to GetBoatCompleted handlers.
        /// </summary>
        private void OnGetBoatOperationCompleted(object arg) {
            if ((this.GetBoatCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBoatCompletedEvent(this, new GetBoatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding pattern, for GetCommercialVehicle.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetCommercialVehicle", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetCommercialVehicle(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetCommercialVehicle", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetCommercialVehicleAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetCommercialVehicleAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Lazily creates the GetCommercialVehicle callback on first use and starts the exchange
        /// without blocking.
        /// </summary>
        public void GetCommercialVehicleAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetCommercialVehicleOperationCompleted == null)) {
                this.GetCommercialVehicleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCommercialVehicleOperationCompleted);
            }
            this.InvokeAsync("GetCommercialVehicle", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetCommercialVehicleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCommercialVehicleCompleted only when a handler is attached, carrying the error
        /// rather than throwing it.
        /// </summary>
        private void OnGetCommercialVehicleOperationCompleted(object arg) {
            if ((this.GetCommercialVehicleCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCommercialVehicleCompletedEvent(this, new GetCommercialVehicleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same header and binding as the other two-argument lookups, for GetEnforcementUnit.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.example/jxdm/2.1/GetEnforcementUnit", RequestNamespace="http://xml.solrara.example/jxdm/2.1", ResponseNamespace="http://xml.solrara.example/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetEnforcementUnit(string reportingOrganizationText, string sourceIDText) {
            // Blocks until the GetEnforcementUnit reply arrives, then returns the first result as
            // SOLRARADetailResponse.
            object[] results = this.Invoke("GetEnforcementUnit", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetEnforcementUnitAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetEnforcementUnitAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Creates the GetEnforcementUnit callback on first use and reuses it afterward.
        /// </summary>
        public void GetEnforcementUnitAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetEnforcementUnitOperationCompleted == null)) {
                this.GetEnforcementUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnforcementUnitOperationCompleted);
            }
            // Starts the exchange and returns at once; completion is posted to
            // OnGetEnforcementUnitOperationCompleted with the caller's userState.
            this.InvokeAsync("GetEnforcementUnit", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetEnforcementUnitOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
