/*
 * Fetches detail records of fifteen kinds from a remote SOAP service. Each lookup takes a
 * reporting organization text and a source ID text and returns a SOLRARADetailResponse. Every
 * operation has a blocking method built on the base class's Invoke, plus two Async methods that
 * start the call through InvokeAsync and return at once. On the async path each operation keeps
 * one SendOrPostCallback in a field. The base class posts that callback when the reply, fault or
 * cancellation arrives. The callback wraps the raw InvokeCompletedEventArgs in a typed args object
 * and raises the matching event if anyone has subscribed. Every request carries a SOAP header read
 * from the member named SOLRARACredentialsValue.
 */
namespace QuabeTix.DetailService {
    public partial class Detail : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Marks GetServiceCall as a document/literal SOAP operation. The two arguments are
        /// serialized by schema rather than SOAP encoding and wrapped in one request element named
        /// after the operation. The reply is read from one wrapper element in the same namespace.
        /// The header attribute makes the base class send the value of SOLRARACredentialsValue as a
        /// SOAP header, so whatever that member holds at call time is what the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetServiceCall", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetServiceCall(string reportingOrganizationText, string sourceIDText) {
            // Blocks until the reply arrives. The string passed to Invoke must equal this method's
            // C# name, because the base class looks up the SOAP attributes and the parameter list
            // by that name. The array order must match the parameter order: organization first,
            // source ID second. Server faults surface as SoapException and transport failures as
            // WebException.
            object[] results = this.Invoke("GetServiceCall", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // With the wrapped style the reply has one return value, so it sits at index zero. If
            // the reply carries no value, results[0] is null and the cast passes the null through
            // rather than throwing, so callers should check.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with a null user state, so the completed event cannot tell overlapping
        /// GetServiceCall calls apart by UserState.
        /// </summary>
        public void GetServiceCallAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetServiceCallAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once; the result arrives only through
        /// GetServiceCallCompletedEvent. userState comes back unchanged in the event args and can
        /// also be given to the base class's CancelAsync to cancel this particular call.
        /// </summary>
        public void GetServiceCallAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The delegate is built on the first async call and kept in a field, so later calls
            // reuse it instead of allocating a new one each time.
            if ((this.GetServiceCallOperationCompleted == null)) {
                this.GetServiceCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceCallOperationCompleted);
            }
            // The base class creates an AsyncOperation for this call and posts the cached callback
            // through it. The handler therefore runs on the synchronization context that was
            // current when this method was called, such as a UI thread.
            this.InvokeAsync("GetServiceCall", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetServiceCallOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished async GetServiceCall. With no subscriber, the result, error
        /// and cancel flag are dropped silently, so a caller that needs the outcome must subscribe
        /// before starting the call.
        /// </summary>
        private void OnGetServiceCallOperationCompleted(object arg) {
            if ((this.GetServiceCallCompletedEvent != null)) {
                // The base class hands InvokeAsync's completion data to this callback as an
                // InvokeCompletedEventArgs, which is why the plain cast is used.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are forwarded rather than thrown here, so handlers must
                // check them before they read the result.
                this.GetServiceCallCompletedEvent(this, new GetServiceCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding, namespace and credentials header as GetServiceCall. Because of the wrapped
        /// style, the request element is named GetVerdict.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetVerdict", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetVerdict(string reportingOrganizationText, string sourceIDText) {
            // For example, GetVerdict("A", "B") sends a GetVerdict element holding "A" and then
            // "B" and waits for the reply. Renaming this method without changing the string breaks
            // the base class's lookup of its SOAP metadata.
            object[] results = this.Invoke("GetVerdict", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Index zero holds the unwrapped return value; a reply with no value gives null.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the three-argument overload with no user state to return in the event.
        /// </summary>
        public void GetVerdictAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetVerdictAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Returns nothing itself; the outcome is delivered only through GetVerdictCompletedEvent.
        /// </summary>
        public void GetVerdictAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Lazily created delegate, shared by every async GetVerdict call on this instance.
            if ((this.GetVerdictOperationCompleted == null)) {
                this.GetVerdictOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVerdictOperationCompleted);
            }
            // A server fault does not throw from here; it comes back later as the Error of the
            // completed event.
            this.InvokeAsync("GetVerdict", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetVerdictOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for the cached delegate; it does nothing when GetVerdictCompletedEvent has no
        /// subscriber.
        /// </summary>
        private void OnGetVerdictOperationCompleted(object arg) {
            if ((this.GetVerdictCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the raw object array from the base class. The typed args wrap it
                // together with the error, the cancel flag and the caller's userState.
                this.GetVerdictCompletedEvent(this, new GetVerdictCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking lookup of a custody transfer record, sent with the credentials header like
        /// every operation here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetCustodyTransfer", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetCustodyTransfer(string reportingOrganizationText, string sourceIDText) {
            // Holds the calling thread for the whole round trip, so calling it on a UI thread
            // freezes that thread; the Async pair avoids this.
            object[] results = this.Invoke("GetCustodyTransfer", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // The single return value at index zero is cast to the shared response type; a reply
            // with no value yields null.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes null as user state, so this call cannot be cancelled or told apart by a token of
        /// its own.
        /// </summary>
        public void GetCustodyTransferAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetCustodyTransferAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetCustodyTransferAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Created once per instance, then reused by later async calls to this operation.
            if ((this.GetCustodyTransferOperationCompleted == null)) {
                this.GetCustodyTransferOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustodyTransferOperationCompleted);
            }
            // The operation name must match the blocking method's name, because the base class
            // resolves the SOAP metadata from it here too.
            this.InvokeAsync("GetCustodyTransfer", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetCustodyTransferOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion data into GetCustodyTransferCompletedEventArgs, but
        /// only when a handler is attached.
        /// </summary>
        private void OnGetCustodyTransferOperationCompleted(object arg) {
            if ((this.GetCustodyTransferCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustodyTransferCompletedEvent(this, new GetCustodyTransferCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Plea lookup with the same two-string request shape and the same response type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetPlea", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetPlea(string reportingOrganizationText, string sourceIDText) {
            // Organization text goes first and source ID second, matching the declared parameter
            // order that the serializer maps by position.
            object[] results = this.Invoke("GetPlea", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // The cast never fails on null, so an empty reply reaches the caller as null rather
            // than as an exception.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetPleaAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetPleaAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// userState lets the caller match the completed event to this call when several are in
        /// flight.
        /// </summary>
        public void GetPleaAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The field is tested for null so that the delegate is allocated only on the first
            // async call.
            if ((this.GetPleaOperationCompleted == null)) {
                this.GetPleaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPleaOperationCompleted);
            }
            // Queues the request and returns at once; the reply is handled later by the cached
            // callback.
            this.InvokeAsync("GetPlea", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetPleaOperationCompleted, userState);
        }
        
        /// <summary>
        /// The completion is dropped unless GetPleaCompletedEvent has a subscriber.
        /// </summary>
        private void OnGetPleaOperationCompleted(object arg) {
            if ((this.GetPleaCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event's sender is this client instance, so one handler can serve several
                // clients.
                this.GetPleaCompletedEvent(this, new GetPleaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Case lookup; the credentials header is attached by the base class from the member named
        /// in the header attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetCase", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetCase(string reportingOrganizationText, string sourceIDText) {
            // Synchronous round trip; faults are thrown to the caller, not returned in the
            // response.
            object[] results = this.Invoke("GetCase", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Unwraps the single return value at index zero.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetCaseAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetCaseAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Nothing comes back from this method; results, errors and cancellation arrive only in
        /// GetCaseCompletedEvent.
        /// </summary>
        public void GetCaseAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // One callback per operation is enough, because the per-call data travels in userState
            // and the base class's completion args.
            if ((this.GetCaseOperationCompleted == null)) {
                this.GetCaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCaseOperationCompleted);
            }
            // The argument array is built in the same order as in the blocking GetCase.
            this.InvokeAsync("GetCase", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetCaseOperationCompleted, userState);
        }
        
        private void OnGetCaseOperationCompleted(object arg) {
            // The null check keeps a call made with no subscriber from throwing on completion.
            if ((this.GetCaseCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCaseCompletedEvent(this, new GetCaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the same SOLRARADetailResponse type as the other lookups; only the SOAP action
        /// selects the record kind.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetBooking", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetBooking(string reportingOrganizationText, string sourceIDText) {
            // A booking lookup waits here for the wrapped reply.
            object[] results = this.Invoke("GetBooking", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Index zero holds the sole return value of the wrapped reply.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetBookingAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetBookingAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts the booking lookup without blocking; pair it with a handler on
        /// GetBookingCompletedEvent.
        /// </summary>
        public void GetBookingAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Cached delegate; any later async booking call reuses it.
            if ((this.GetBookingOperationCompleted == null)) {
                this.GetBookingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBookingOperationCompleted);
            }
            this.InvokeAsync("GetBooking", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetBookingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Posted by the base class on the caller's synchronization context when the booking call
        /// ends.
        /// </summary>
        private void OnGetBookingOperationCompleted(object arg) {
            if ((this.GetBookingCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBookingCompletedEvent(this, new GetBookingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Force lookup; same document/literal wrapping as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetForce", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetForce(string reportingOrganizationText, string sourceIDText) {
            // The first string passed to Invoke must stay equal to the method name GetForce.
            object[] results = this.Invoke("GetForce", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // A reply with no value gives null here, not an exception.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetForceAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetForceAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetForceAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The delegate is built once, on the first async call, then kept.
            if ((this.GetForceOperationCompleted == null)) {
                this.GetForceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetForceOperationCompleted);
            }
            // Faults and cancellation are reported later through the callback, not thrown from
            // here.
            this.InvokeAsync("GetForce", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetForceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the completion to GetForceCompletedEvent if it has a subscriber, and otherwise
        /// discards it.
        /// </summary>
        private void OnGetForceOperationCompleted(object arg) {
            if ((this.GetForceCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetForceCompletedEvent(this, new GetForceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sanction lookup, sent with the same credentials header as every operation here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetSanction", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetSanction(string reportingOrganizationText, string sourceIDText) {
            // Blocks until the server replies or the base class gives up on the request.
            object[] results = this.Invoke("GetSanction", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// The overload without userState passes null.
        /// </summary>
        public void GetSanctionAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetSanctionAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetSanctionAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Lazy creation keeps the callback allocation off the path of clients that only make
            // synchronous calls.
            if ((this.GetSanctionOperationCompleted == null)) {
                this.GetSanctionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSanctionOperationCompleted);
            }
            this.InvokeAsync("GetSanction", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetSanctionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the untyped callback argument into GetSanctionCompletedEventArgs for subscribers.
        /// </summary>
        private void OnGetSanctionOperationCompleted(object arg) {
            if ((this.GetSanctionCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSanctionCompletedEvent(this, new GetSanctionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sentence lookup; the request element is named GetSentence because of the wrapped
        /// parameter style.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetSentence", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetSentence(string reportingOrganizationText, string sourceIDText) {
            // The parameter array order is positional and must match the method signature.
            object[] results = this.Invoke("GetSentence", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Returns the single unwrapped value from index zero.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetSentenceAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetSentenceAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// The same userState object comes back as UserState in GetSentenceCompletedEventArgs.
        /// </summary>
        public void GetSentenceAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetSentenceOperationCompleted == null)) {
                this.GetSentenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSentenceOperationCompleted);
            }
            // Returns once the request is queued; the handler runs when the reply arrives.
            this.InvokeAsync("GetSentence", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetSentenceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs only through the cached delegate, and only raises the event when a handler is
        /// attached.
        /// </summary>
        private void OnGetSentenceOperationCompleted(object arg) {
            if ((this.GetSentenceCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSentenceCompletedEvent(this, new GetSentenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Condition lookup; organization text and source ID are the only inputs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetCondition", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetCondition(string reportingOrganizationText, string sourceIDText) {
            // Synchronous call; SoapException carries any fault the server returns.
            object[] results = this.Invoke("GetCondition", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetConditionAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetConditionAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Async form of GetCondition; its outcome is read from GetConditionCompletedEvent.
        /// </summary>
        public void GetConditionAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetConditionOperationCompleted == null)) {
                this.GetConditionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConditionOperationCompleted);
            }
            // Uses the cached callback set up just above, so it is never null at this point.
            this.InvokeAsync("GetCondition", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetConditionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds typed args from the base class's raw results and raises the event if anyone
        /// listens.
        /// </summary>
        private void OnGetConditionOperationCompleted(object arg) {
            if ((this.GetConditionCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConditionCompletedEvent(this, new GetConditionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Property transaction lookup, returning the same response type as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetPropertyTransaction", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetPropertyTransaction(string reportingOrganizationText, string sourceIDText) {
            // Blocks until the round trip completes; the operation name must match the method
            // name.
            object[] results = this.Invoke("GetPropertyTransaction", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetPropertyTransactionAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetPropertyTransactionAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Non-blocking start; pass a distinct userState to tell overlapping calls apart.
        /// </summary>
        public void GetPropertyTransactionAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetPropertyTransactionOperationCompleted == null)) {
                this.GetPropertyTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPropertyTransactionOperationCompleted);
            }
            // The request is queued with the cached completion callback.
            this.InvokeAsync("GetPropertyTransaction", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetPropertyTransactionOperationCompleted, userState);
        }
        
        /// <summary>
        /// A completion with no subscriber is ignored.
        /// </summary>
        private void OnGetPropertyTransactionOperationCompleted(object arg) {
            if ((this.GetPropertyTransactionCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPropertyTransactionCompletedEvent(this, new GetPropertyTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Release lookup; the credentials header is attached automatically on each call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetRelease", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetRelease(string reportingOrganizationText, string sourceIDText) {
            // The wrapped reply's sole value is returned from index zero; an empty reply yields
            // null.
            object[] results = this.Invoke("GetRelease", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetReleaseAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetReleaseAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts GetRelease asynchronously; the reply arrives in GetReleaseCompletedEvent.
        /// </summary>
        public void GetReleaseAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Lazily creates the shared callback for release calls.
            if ((this.GetReleaseOperationCompleted == null)) {
                this.GetReleaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReleaseOperationCompleted);
            }
            this.InvokeAsync("GetRelease", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetReleaseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the completed release call to subscribers with its error, cancel flag and
        /// userState.
        /// </summary>
        private void OnGetReleaseOperationCompleted(object arg) {
            if ((this.GetReleaseCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReleaseCompletedEvent(this, new GetReleaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Schedule-day lookup; like every operation here it takes only the organization text and
        /// the source ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetScheduleDay", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetScheduleDay(string reportingOrganizationText, string sourceIDText) {
            // The blocking call maps the two strings to the request element by position.
            object[] results = this.Invoke("GetScheduleDay", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetScheduleDayAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetScheduleDayAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// The non-blocking form; the caller's userState is returned with the result.
        /// </summary>
        public void GetScheduleDayAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetScheduleDayOperationCompleted == null)) {
                this.GetScheduleDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheduleDayOperationCompleted);
            }
            // Queues the request; errors surface later in the event args, not here.
            this.InvokeAsync("GetScheduleDay", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetScheduleDayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetScheduleDayCompletedEvent only when a handler is attached.
        /// </summary>
        private void OnGetScheduleDayOperationCompleted(object arg) {
            if ((this.GetScheduleDayCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheduleDayCompletedEvent(this, new GetScheduleDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Bail lookup over the same document/literal binding and credentials header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetBail", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetBail(string reportingOrganizationText, string sourceIDText) {
            // Blocks for the reply; server faults are thrown as SoapException.
            object[] results = this.Invoke("GetBail", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetBailAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetBailAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Async start; the result is available only through GetBailCompletedEvent.
        /// </summary>
        public void GetBailAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetBailOperationCompleted == null)) {
                this.GetBailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBailOperationCompleted);
            }
            // Queues GetBail with the cached callback and the caller's userState.
            this.InvokeAsync("GetBail", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetBailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion data in GetBailCompletedEventArgs for any subscriber.
        /// </summary>
        private void OnGetBailOperationCompleted(object arg) {
            if ((this.GetBailCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBailCompletedEvent(this, new GetBailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Driver license withdrawal lookup; the final operation shares the same request and
        /// response shape as the rest.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetDriverLicenseWithdrawal", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        public SOLRARADetailResponse GetDriverLicenseWithdrawal(string reportingOrganizationText, string sourceIDText) {
            // Blocks until the reply arrives; the string must stay equal to this method's name for
            // the metadata lookup.
            object[] results = this.Invoke("GetDriverLicenseWithdrawal", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Index zero holds the single unwrapped value; null passes through the cast unchanged.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetDriverLicenseWithdrawalAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetDriverLicenseWithdrawalAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts the withdrawal lookup and returns at once, with userState handed back in the
        /// event.
        /// </summary>
        public void GetDriverLicenseWithdrawalAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Cached once per instance, like the callbacks of every other operation.
            if ((this.GetDriverLicenseWithdrawalOperationCompleted == null)) {
                this.GetDriverLicenseWithdrawalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDriverLicenseWithdrawalOperationCompleted);
            }
            this.InvokeAsync("GetDriverLicenseWithdrawal", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetDriverLicenseWithdrawalOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no subscriber on GetDriverLicenseWithdrawalCompletedEvent, the completed call's
        /// outcome is discarded.
        /// </summary>
        private void OnGetDriverLicenseWithdrawalOperationCompleted(object arg) {
            if ((this.GetDriverLicenseWithdrawalCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled pass through to the typed args, so handlers must check them
                // before using the result.
                this.GetDriverLicenseWithdrawalCompletedEvent(this, new GetDriverLicenseWithdrawalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
