/*
 * Wraps a set of SOAP operations so callers can fetch detail records by reporting organization and
 * source ID, either blocking or through completion events. Each operation follows one scheme: the
 * blocking method packs the two strings into an argument array, calls Invoke with the operation
 * name and casts the first result to SOLRARADetailResponse. The Async pair packs the same array
 * and hands it to InvokeAsync with a lazily cached SendOrPostCallback field. Later that callback
 * turns the library's InvokeCompletedEventArgs into a typed event args object and raises the
 * matching Completed event. The callback fields and events are the only state shared between a
 * start call and its completion.
 */
namespace QuabeTix.DetailService {
    public partial class Detail : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Completion callback for GetEnforcementUnit, reached through the SendOrPostCallback that
        /// the async start stored and passed to InvokeAsync; it is only a relay from the library's
        /// untyped argument to the typed event.
        /// </summary>
        private void OnGetEnforcementUnitOperationCompleted(object arg) {
            // With no subscribers the outcome is dropped here, including any error, because
            // nothing else in this class reads the result of an async call.
            if ((this.GetEnforcementUnitCompletedEvent != null)) {
                // The library hands the callback a plain object; for calls started through
                // InvokeAsync it carries results, error, cancel flag and user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values are forwarded as received, so a failed call surfaces as a
                // non-null Error on the event args rather than as an exception thrown from this
                // method.
                this.GetEnforcementUnitCompletedEvent(this, new GetEnforcementUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The header attribute makes the proxy send the member named in the string as a SOAP
        /// header with this call, and every operation in this class carries the same one. The
        /// method attribute sets the SOAPAction URI and the namespaces, and it selects
        /// document/literal wrapped style, so the two strings travel as child elements of one
        /// request element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetPerson", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetPerson(string reportingOrganizationText, string sourceIDText) {
            // The call blocks until the response is parsed. Argument order matters: the array is
            // matched by position to the method's parameters, so swapping the two strings sends
            // them under each other's element names.
            object[] results = this.Invoke("GetPerson", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Under the wrapped style the return value is the first entry of the results array. A
            // SOAP fault makes Invoke throw before this line is reached, and a result of another
            // type would fail the cast with InvalidCastException.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null user state, so the Completed handler cannot tell
        /// this call from other state-less calls of the same operation.
        /// </summary>
        public void GetPersonAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetPersonAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts GetPerson without blocking and returns at once; the result comes only through
        /// GetPersonCompletedEvent, never as a return value.
        /// </summary>
        public void GetPersonAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The delegate is built on first use and then reused. For example, two calls to
            // GetPersonAsync create it on the first call and skip this block on the second, with
            // both passing the same instance to InvokeAsync.
            if ((this.GetPersonOperationCompleted == null)) {
                this.GetPersonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPersonOperationCompleted);
            }
            // The userState given here is handed to the library and comes back as UserState on the
            // completion event args, which is how a handler matches a result to the call that
            // started it.
            this.InvokeAsync("GetPerson", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetPersonOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after a GetPerson call started by GetPersonAsync finishes. The chain is
        /// GetPersonAsync(a, b) to GetPersonAsync(a, b, null) to InvokeAsync, and then to this
        /// method and GetPersonCompletedEvent.
        /// </summary>
        private void OnGetPersonOperationCompleted(object arg) {
            // Same guard as the other callbacks: handlers attached after the call finished will
            // not see this result.
            if ((this.GetPersonCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A handler should check Error and Cancelled before reading the result from the
                // typed args, since all three come from the same completion.
                this.GetPersonCompletedEvent(this, new GetPersonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetMissingPerson has the same request shape and return type as GetPerson and differs
        /// only in operation name and action URI. A new operation added beside it needs all three
        /// attributes values kept in step with the name string used in Invoke and InvokeAsync.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetMissingPerson", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetMissingPerson(string reportingOrganizationText, string sourceIDText) {
            // The operation name string must match the method the attributes describe; Invoke uses
            // it to find the SOAP metadata for this call.
            object[] results = this.Invoke("GetMissingPerson", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Every detail operation returns the same response type, so a caller cannot tell from
            // the type alone which operation produced it.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the three-argument overload with a null state.
        /// </summary>
        public void GetMissingPersonAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetMissingPersonAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Non-blocking counterpart of GetMissingPerson; the caller must subscribe to
        /// GetMissingPersonCompletedEvent beforehand, or the result is lost.
        /// </summary>
        public void GetMissingPersonAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Each operation has its own callback field, so caching here does not affect the
            // delegates of other operations.
            if ((this.GetMissingPersonOperationCompleted == null)) {
                this.GetMissingPersonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMissingPersonOperationCompleted);
            }
            // The arguments are packed in the same order as the blocking call, so both paths send
            // identical request bodies.
            this.InvokeAsync("GetMissingPerson", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetMissingPersonOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the GetMissingPerson completion to its event and does nothing when nobody
        /// listens.
        /// </summary>
        private void OnGetMissingPersonOperationCompleted(object arg) {
            if ((this.GetMissingPersonCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args are built fresh for each completion, so handlers of separate
                // calls never share one args object.
                this.GetMissingPersonCompletedEvent(this, new GetMissingPersonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking request for GetEnforcementOfficial; it carries the same credentials header and
        /// wrapped literal style as the rest.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetEnforcementOfficial", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetEnforcementOfficial(string reportingOrganizationText, string sourceIDText) {
            // Any transport or protocol failure is raised from here to the caller, unlike the
            // async path, where it arrives as Error on the event args.
            object[] results = this.Invoke("GetEnforcementOfficial", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // The cast expects the first result only; wrapped responses of this shape carry no
            // further entries that this method reads.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes null as state; the three-argument overload does the work.
        /// </summary>
        public void GetEnforcementOfficialAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetEnforcementOfficialAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts GetEnforcementOfficial asynchronously; completion is reported through
        /// GetEnforcementOfficialCompletedEvent.
        /// </summary>
        public void GetEnforcementOfficialAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Lazy creation keeps construction of the proxy free of delegate allocation for
            // operations that are never called asynchronously.
            if ((this.GetEnforcementOfficialOperationCompleted == null)) {
                this.GetEnforcementOfficialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnforcementOfficialOperationCompleted);
            }
            // Control returns to the caller as soon as the request is queued; no result or
            // exception for the call itself comes back from this line.
            this.InvokeAsync("GetEnforcementOfficial", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetEnforcementOfficialOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for GetEnforcementOfficial.
        /// </summary>
        private void OnGetEnforcementOfficialOperationCompleted(object arg) {
            if ((this.GetEnforcementOfficialCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Sender is this proxy, so one handler shared by several proxies can tell them
                // apart by the sender argument.
                this.GetEnforcementOfficialCompletedEvent(this, new GetEnforcementOfficialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetContactInformation request with the common credentials header; only the action URI
        /// and operation name differ from its neighbours.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetContactInformation", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetContactInformation(string reportingOrganizationText, string sourceIDText) {
            // The two strings are sent unchanged; any empty or null value is serialized by the
            // library as received, with no checking in this method.
            object[] results = this.Invoke("GetContactInformation", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Returns the parsed response directly, without copying or post-processing.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand for the asynchronous GetContactInformation call.
        /// </summary>
        public void GetContactInformationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetContactInformationAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts GetContactInformation without waiting for the reply.
        /// </summary>
        public void GetContactInformationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Stores the callback on first use so later calls reuse it.
            if ((this.GetContactInformationOperationCompleted == null)) {
                this.GetContactInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContactInformationOperationCompleted);
            }
            // The cached callback, not the event, is what the library invokes; the event is raised
            // from inside that callback.
            this.InvokeAsync("GetContactInformation", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetContactInformationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the GetContactInformation completion into its typed event.
        /// </summary>
        private void OnGetContactInformationOperationCompleted(object arg) {
            if ((this.GetContactInformationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through in that order, matching the
                // event args constructor.
                this.GetContactInformationCompletedEvent(this, new GetContactInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetBiometric request, sent under the same header and binding settings as the other
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetBiometric", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetBiometric(string reportingOrganizationText, string sourceIDText) {
            // Blocks the calling thread for the whole round trip, so calling it from a thread that
            // must stay responsive stalls that thread.
            object[] results = this.Invoke("GetBiometric", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // The typed response is the first element of the results array the library returns.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetBiometricAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetBiometricAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Asynchronous GetBiometric; the outcome reaches GetBiometricCompletedEvent.
        /// </summary>
        public void GetBiometricAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Same first-use caching of the completion delegate as every other async start here.
            if ((this.GetBiometricOperationCompleted == null)) {
                this.GetBiometricOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBiometricOperationCompleted);
            }
            // The operation name must match the one used by the blocking GetBiometric so both
            // paths resolve to the same SOAP method.
            this.InvokeAsync("GetBiometric", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetBiometricOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for GetBiometric.
        /// </summary>
        private void OnGetBiometricOperationCompleted(object arg) {
            if ((this.GetBiometricCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors from the call are carried in the args, not thrown, so a handler that
                // ignores Error treats a failed call as if it returned nothing.
                this.GetBiometricCompletedEvent(this, new GetBiometricCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetDeathInvestigation request, same shape as the other detail lookups.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetDeathInvestigation", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetDeathInvestigation(string reportingOrganizationText, string sourceIDText) {
            // Synchronous invocation by operation name with the two identifying strings.
            object[] results = this.Invoke("GetDeathInvestigation", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Cast of the single wrapped return value.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void GetDeathInvestigationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetDeathInvestigationAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Queues GetDeathInvestigation and returns; the reply arrives on
        /// GetDeathInvestigationCompletedEvent.
        /// </summary>
        public void GetDeathInvestigationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The callback field is created once per proxy instance and then reused.
            if ((this.GetDeathInvestigationOperationCompleted == null)) {
                this.GetDeathInvestigationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeathInvestigationOperationCompleted);
            }
            // Passes the cached callback and the caller's state to the library.
            this.InvokeAsync("GetDeathInvestigation", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetDeathInvestigationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the GetDeathInvestigation completion.
        /// </summary>
        private void OnGetDeathInvestigationOperationCompleted(object arg) {
            if ((this.GetDeathInvestigationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the untyped completion in the operation's own args type.
                this.GetDeathInvestigationCompletedEvent(this, new GetDeathInvestigationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetDNA request, with the shared credentials header and wrapped literal binding.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetDNA", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetDNA(string reportingOrganizationText, string sourceIDText) {
            // Blocking call; a fault from the service surfaces here as an exception.
            object[] results = this.Invoke("GetDNA", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // The response object is returned as the library deserialized it.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Calls the stateful overload with null.
        /// </summary>
        public void GetDNAAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetDNAAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Non-blocking GetDNA; results come only through GetDNACompletedEvent.
        /// </summary>
        public void GetDNAAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Lazily builds the completion delegate.
            if ((this.GetDNAOperationCompleted == null)) {
                this.GetDNAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDNAOperationCompleted);
            }
            // Argument order matches the blocking GetDNA so both send the same body.
            this.InvokeAsync("GetDNA", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetDNAOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for GetDNA.
        /// </summary>
        private void OnGetDNAOperationCompleted(object arg) {
            if ((this.GetDNACompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive this proxy as sender and the forwarded completion data.
                this.GetDNACompletedEvent(this, new GetDNACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetDocument request under the common header and binding.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetDocument", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetDocument(string reportingOrganizationText, string sourceIDText) {
            // Invokes the operation synchronously with the two strings in declared order.
            object[] results = this.Invoke("GetDocument", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Takes the first result as the typed response.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand.
        /// </summary>
        public void GetDocumentAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetDocumentAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts GetDocument asynchronously.
        /// </summary>
        public void GetDocumentAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Creates the completion callback once and reuses it.
            if ((this.GetDocumentOperationCompleted == null)) {
                this.GetDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentOperationCompleted);
            }
            // Hands the request, callback and state to the library and returns immediately.
            this.InvokeAsync("GetDocument", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the GetDocument completion.
        /// </summary>
        private void OnGetDocumentOperationCompleted(object arg) {
            if ((this.GetDocumentCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object exposes the same four values the library reported.
                this.GetDocumentCompletedEvent(this, new GetDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetFingerprintSet request, distinct from GetFingerprint below only by operation name and
        /// action URI.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetFingerprintSet", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetFingerprintSet(string reportingOrganizationText, string sourceIDText) {
            // Synchronous call; keep the name string and the action URI in the attribute
            // consistent when editing.
            object[] results = this.Invoke("GetFingerprintSet", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Returns the first wrapped result.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void GetFingerprintSetAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetFingerprintSetAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Asynchronous GetFingerprintSet, reported through its own Completed event.
        /// </summary>
        public void GetFingerprintSetAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // First-use creation of the callback.
            if ((this.GetFingerprintSetOperationCompleted == null)) {
                this.GetFingerprintSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFingerprintSetOperationCompleted);
            }
            // Queues the call with the cached callback.
            this.InvokeAsync("GetFingerprintSet", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetFingerprintSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the GetFingerprintSet completion.
        /// </summary>
        private void OnGetFingerprintSetOperationCompleted(object arg) {
            if ((this.GetFingerprintSetCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args from the library's values.
                this.GetFingerprintSetCompletedEvent(this, new GetFingerprintSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetFingerprint request; mixing it up with GetFingerprintSet sends a different SOAPAction
        /// and element name to the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetFingerprint", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetFingerprint(string reportingOrganizationText, string sourceIDText) {
            // Blocking invoke by operation name.
            object[] results = this.Invoke("GetFingerprint", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // First result cast to the shared response type.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null state.
        /// </summary>
        public void GetFingerprintAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetFingerprintAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Non-blocking GetFingerprint.
        /// </summary>
        public void GetFingerprintAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Callback cached after first use.
            if ((this.GetFingerprintOperationCompleted == null)) {
                this.GetFingerprintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFingerprintOperationCompleted);
            }
            // Returns before the reply arrives.
            this.InvokeAsync("GetFingerprint", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetFingerprintOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the GetFingerprint completion.
        /// </summary>
        private void OnGetFingerprintOperationCompleted(object arg) {
            if ((this.GetFingerprintCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation and state unchanged.
                this.GetFingerprintCompletedEvent(this, new GetFingerprintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetTarget request under the shared header and binding.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetTarget", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetTarget(string reportingOrganizationText, string sourceIDText) {
            // Synchronous call with the two identifying strings.
            object[] results = this.Invoke("GetTarget", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Returns the wrapped response object.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand.
        /// </summary>
        public void GetTargetAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetTargetAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts GetTarget asynchronously.
        /// </summary>
        public void GetTargetAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Lazily stores the completion delegate.
            if ((this.GetTargetOperationCompleted == null)) {
                this.GetTargetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTargetOperationCompleted);
            }
            // Queues the request.
            this.InvokeAsync("GetTarget", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetTargetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the GetTarget completion.
        /// </summary>
        private void OnGetTargetOperationCompleted(object arg) {
            if ((this.GetTargetCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event for GetTarget handlers.
                this.GetTargetCompletedEvent(this, new GetTargetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetIncidentResponse request; despite the name, its return type is the same detail
        /// response as every other operation here.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetIncidentResponse", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetIncidentResponse(string reportingOrganizationText, string sourceIDText) {
            // Blocking call by operation name.
            object[] results = this.Invoke("GetIncidentResponse", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // First result cast.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void GetIncidentResponseAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetIncidentResponseAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Asynchronous GetIncidentResponse.
        /// </summary>
        public void GetIncidentResponseAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // First-use callback creation.
            if ((this.GetIncidentResponseOperationCompleted == null)) {
                this.GetIncidentResponseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIncidentResponseOperationCompleted);
            }
            // Hands off to the library and returns.
            this.InvokeAsync("GetIncidentResponse", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetIncidentResponseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the GetIncidentResponse completion.
        /// </summary>
        private void OnGetIncidentResponseOperationCompleted(object arg) {
            if ((this.GetIncidentResponseCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args built from the completion values.
                this.GetIncidentResponseCompletedEvent(this, new GetIncidentResponseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetPropertyDisposition request with the shared header and binding.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetPropertyDisposition", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetPropertyDisposition(string reportingOrganizationText, string sourceIDText) {
            // Synchronous invocation.
            object[] results = this.Invoke("GetPropertyDisposition", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Returns the first wrapped result.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null state.
        /// </summary>
        public void GetPropertyDispositionAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetPropertyDispositionAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Starts GetPropertyDisposition asynchronously.
        /// </summary>
        public void GetPropertyDispositionAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Cached callback creation.
            if ((this.GetPropertyDispositionOperationCompleted == null)) {
                this.GetPropertyDispositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPropertyDispositionOperationCompleted);
            }
            // Queues the call with the caller's state.
            this.InvokeAsync("GetPropertyDisposition", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetPropertyDispositionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the GetPropertyDisposition completion.
        /// </summary>
        private void OnGetPropertyDispositionOperationCompleted(object arg) {
            if ((this.GetPropertyDispositionCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the forwarded values.
                this.GetPropertyDispositionCompletedEvent(this, new GetPropertyDispositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetCriminalOrganization request under the common settings.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetCriminalOrganization", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetCriminalOrganization(string reportingOrganizationText, string sourceIDText) {
            // Blocking call by operation name.
            object[] results = this.Invoke("GetCriminalOrganization", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // First result cast to the response type.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand.
        /// </summary>
        public void GetCriminalOrganizationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetCriminalOrganizationAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Asynchronous GetCriminalOrganization.
        /// </summary>
        public void GetCriminalOrganizationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // Callback created on first use.
            if ((this.GetCriminalOrganizationOperationCompleted == null)) {
                this.GetCriminalOrganizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCriminalOrganizationOperationCompleted);
            }
            // Queues the request and returns.
            this.InvokeAsync("GetCriminalOrganization", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetCriminalOrganizationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the GetCriminalOrganization completion.
        /// </summary>
        private void OnGetCriminalOrganizationOperationCompleted(object arg) {
            if ((this.GetCriminalOrganizationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the same four values.
                this.GetCriminalOrganizationCompletedEvent(this, new GetCriminalOrganizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetVehicleBrander request, same two-string shape and credentials header as every other
        /// operation in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetVehicleBrander", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetVehicleBrander(string reportingOrganizationText, string sourceIDText) {
            // Synchronous call; faults are thrown from here.
            object[] results = this.Invoke("GetVehicleBrander", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // Returns the first wrapped result.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the three-argument GetVehicleBranderAsync overload, which
        /// starts the call and reports through its Completed event.
        /// </summary>
        public void GetVehicleBranderAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetVehicleBranderAsync(reportingOrganizationText, sourceIDText, null);
        }
    }
}
