/*
 * Wraps a SOAP detail service as a client proxy whose fifteen operations all take a reporting
 * organization text and a source ID text and return a SOLRARADetailResponse. Each operation has a
 * blocking method that calls Invoke with its own name and casts the first result. It also has two
 * asynchronous overloads: the shorter forwards with a null user state, and the longer caches a
 * per-operation SendOrPostCallback and starts InvokeAsync. When the call finishes, that callback's
 * handler copies the framework's InvokeCompletedEventArgs into the operation's own completed-event
 * arguments and raises the matching event if anyone has subscribed. Every call shares the
 * instance's endpoint address, timeout and credentials header.
 */
namespace QuabeTix.DetailService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Detail : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Every operation sends the object held in the member named SOLRARACredentialsValue as a
        /// SOAP header, read when the call is made, so it has to be assigned before the first
        /// request on this instance. The action URI must match the one the service declares,
        /// character for character. With Literal use and Wrapped style, the two arguments travel as
        /// child elements of a wrapper named after the operation in the jxdm 2.1 namespace. The
        /// parameter names are those element names, so renaming a parameter changes what goes on
        /// the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetConcealedCarryPermit", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetConcealedCarryPermit(string reportingOrganizationText, string sourceIDText) {
            // Invoke finds the client method by this string and reads its attributes, so the
            // string has to equal the C# method name, and the array is matched to the parameters
            // by position. The call blocks until a reply arrives or the inherited Timeout runs
            // out. A SOAP fault surfaces as a SoapException and a transport failure as a
            // WebException.
            object[] results = this.Invoke("GetConcealedCarryPermit", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // The return value is slot 0 of the results, and with no out or ref parameters it is
            // the only slot. The attribute sets no element names, so the reply is read from a
            // GetConcealedCarryPermitResponse wrapper holding a GetConcealedCarryPermitResult
            // element.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with no user state. To tell overlapping calls apart in the completed
        /// event, or to cancel one of them with CancelAsync, use the overload that takes a distinct
        /// userState.
        /// </summary>
        public void GetConcealedCarryPermitAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetConcealedCarryPermitAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// The userState object comes back untouched as UserState in the completed event arguments.
        /// InvokeAsync throws if the same object is still tied to an unfinished call on this
        /// instance, so reuse a state only after its event has fired.
        /// </summary>
        public void GetConcealedCarryPermitAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The completion delegate is built on the first asynchronous call and kept in a member
            // of this instance, so later calls reuse it instead of allocating a new one each time.
            if ((this.GetConcealedCarryPermitOperationCompleted == null)) {
                this.GetConcealedCarryPermitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConcealedCarryPermitOperationCompleted);
            }
            // InvokeAsync returns at once. It looks the method up by the same name as Invoke, so
            // the attributes on GetConcealedCarryPermit govern this request too. It posts the
            // callback through the SynchronizationContext current at this call, so in a UI
            // application the handler runs on the UI thread.
            this.InvokeAsync("GetConcealedCarryPermit", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetConcealedCarryPermitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished GetConcealedCarryPermitAsync call, whether it succeeded,
        /// failed or was cancelled. arg is typed object because SendOrPostCallback takes object,
        /// and InvokeAsync hands it an InvokeCompletedEventArgs.
        /// </summary>
        private void OnGetConcealedCarryPermitOperationCompleted(object arg) {
            // Without a subscriber the outcome is dropped, any error included, and nothing is
            // thrown, so attach handlers before the call starts.
            if ((this.GetConcealedCarryPermitCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged. A handler should
                // check Error and Cancelled before reading the result, because a failed or
                // cancelled call has no response to read.
                this.GetConcealedCarryPermitCompletedEvent(this, new GetConcealedCarryPermitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetEvidence differs from GetConcealedCarryPermit only in the action name, the wrapper
        /// element name and the name passed to Invoke. All three must stay in step; the rest of the
        /// request is built the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetEvidence", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetEvidence(string reportingOrganizationText, string sourceIDText) {
            // The array order decides what each element carries. With { "orgA", "42" } the request
            // holds reportingOrganizationText orgA and sourceIDText 42, and swapping the two
            // entries would swap the values on the wire without any error.
            object[] results = this.Invoke("GetEvidence", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // The serializer builds the reply object from this method's return type, which is what
            // lets the cast succeed. A null slot casts to null without throwing.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null state, so the GetEvidenceCompletedEvent handler sees UserState as
        /// null for calls started here.
        /// </summary>
        public void GetEvidenceAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetEvidenceAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Each call starts its own HTTP request, so several GetEvidence calls can be pending at
        /// once on this instance as long as their userState objects differ.
        /// </summary>
        public void GetEvidenceAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // This test runs before every call, but the assignment happens only once. The cached
            // delegate points at OnGetEvidenceOperationCompleted on this same instance.
            if ((this.GetEvidenceOperationCompleted == null)) {
                this.GetEvidenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEvidenceOperationCompleted);
            }
            // The callback passed here is the cached member, not a fresh delegate. The request
            // uses the attributes declared on GetEvidence, credentials header included.
            this.InvokeAsync("GetEvidence", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetEvidenceOperationCompleted, userState);
        }
        
        /// <summary>
        /// All operations share SOLRARADetailResponse, so the event raised, not the response type,
        /// tells which record kind came back.
        /// </summary>
        private void OnGetEvidenceOperationCompleted(object arg) {
            // Completions of other operations never reach this handler, because each operation
            // registers its own cached callback.
            if ((this.GetEvidenceCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetEvidenceCompletedEventArgs receives the raw results array. When present, slot
                // 0 is the SOLRARADetailResponse that the synchronous GetEvidence would have
                // returned.
                this.GetEvidenceCompletedEvent(this, new GetEvidenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetFirearm sends an action URI made of the shared namespace plus its own name. A service
        /// that routes on SOAPAction will reject or misroute the call if that value differs, even
        /// when the body is right.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetFirearm", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetFirearm(string reportingOrganizationText, string sourceIDText) {
            // Both arguments go out as element text, and this method does not check them. For
            // example, an empty source ID is written as an empty element and sent anyway.
            object[] results = this.Invoke("GetFirearm", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            // By the time the cast runs, the whole reply has been read and deserialized, so the
            // returned object no longer depends on the connection.
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Its completion arrives on GetFirearmCompletedEvent with a null UserState.
        /// </summary>
        public void GetFirearmAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetFirearmAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// With no GetFirearmCompletedEvent subscriber the request is still sent; only the result
        /// goes unseen.
        /// </summary>
        public void GetFirearmAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            // The first GetFirearmAsync call on an instance creates the delegate, and it stays for
            // the life of the instance.
            if ((this.GetFirearmOperationCompleted == null)) {
                this.GetFirearmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFirearmOperationCompleted);
            }
            // The string must be GetFirearm exactly, because the attributes found through it
            // supply the action, the namespaces and the header for this asynchronous request.
            this.InvokeAsync("GetFirearm", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetFirearmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when GetFirearmAsync was called, once the reply, SOAP fault
        /// or cancellation is known.
        /// </summary>
        private void OnGetFirearmOperationCompleted(object arg) {
            if ((this.GetFirearmCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy, so one handler attached to several instances can tell
                // them apart by sender.
                this.GetFirearmCompletedEvent(this, new GetFirearmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The header attribute names a member of this class as a string. Renaming that member
        /// without updating the string breaks every operation, not just GetDrug.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetDrug", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetDrug(string reportingOrganizationText, string sourceIDText) {
            // On a SOAP fault the thrown SoapException carries the code and detail the service
            // sent, and no value is returned.
            object[] results = this.Invoke("GetDrug", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        /// <summary>
        /// Calls started here reach GetDrugCompletedEvent with UserState null.
        /// </summary>
        public void GetDrugAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetDrugAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// To cancel a pending GetDrug call, pass its userState to the inherited CancelAsync; the
        /// handler then runs with Cancelled set to true.
        /// </summary>
        public void GetDrugAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetDrugOperationCompleted == null)) {
                this.GetDrugOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrugOperationCompleted);
            }
            this.InvokeAsync("GetDrug", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetDrugOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles GetDrug completions only, through the delegate cached in
        /// GetDrugOperationCompleted.
        /// </summary>
        private void OnGetDrugOperationCompleted(object arg) {
            if ((this.GetDrugCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDrugCompletedEvent(this, new GetDrugCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetJewelry and GetJewelryStone are separate operations with separate action URIs and
        /// wrapper elements, even though their names share a prefix. Each needs its own attributes.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetJewelry", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetJewelry(string reportingOrganizationText, string sourceIDText) {
            // The request goes to the inherited Url as it stands when Invoke runs. Pointing the
            // instance at another endpoint moves every operation, not only this one.
            object[] results = this.Invoke("GetJewelry", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetJewelryAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetJewelryAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// The state lets one handler tell which request a finished GetJewelry call answered, for
        /// example an object that records the source ID sent.
        /// </summary>
        public void GetJewelryAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetJewelryOperationCompleted == null)) {
                this.GetJewelryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJewelryOperationCompleted);
            }
            this.InvokeAsync("GetJewelry", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetJewelryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetJewelryCompletedEvent only when a handler is attached.
        /// </summary>
        private void OnGetJewelryOperationCompleted(object arg) {
            if ((this.GetJewelryCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJewelryCompletedEvent(this, new GetJewelryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request wrapper here is GetJewelryStone and the reply wrapper
        /// GetJewelryStoneResponse, both in the namespace set in the attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetJewelryStone", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetJewelryStone(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetJewelryStone", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetJewelryStoneAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetJewelryStoneAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Sends the same two strings as GetJewelryStone but reports back through
        /// GetJewelryStoneCompletedEvent instead of returning a value.
        /// </summary>
        public void GetJewelryStoneAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetJewelryStoneOperationCompleted == null)) {
                this.GetJewelryStoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJewelryStoneOperationCompleted);
            }
            this.InvokeAsync("GetJewelryStone", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetJewelryStoneOperationCompleted, userState);
        }
        
        private void OnGetJewelryStoneOperationCompleted(object arg) {
            if ((this.GetJewelryStoneCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJewelryStoneCompletedEvent(this, new GetJewelryStoneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetRealEstate", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetRealEstate(string reportingOrganizationText, string sourceIDText) {
            // If the service answers with a SOAP fault, Invoke throws before this line returns, so
            // the cast below never runs.
            object[] results = this.Invoke("GetRealEstate", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetRealEstateAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetRealEstateAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Like the other three-argument overloads, this returns before the reply is known. Any
        /// result or error reaches the caller only through GetRealEstateCompletedEvent.
        /// </summary>
        public void GetRealEstateAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetRealEstateOperationCompleted == null)) {
                this.GetRealEstateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRealEstateOperationCompleted);
            }
            this.InvokeAsync("GetRealEstate", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetRealEstateOperationCompleted, userState);
        }
        
        private void OnGetRealEstateOperationCompleted(object arg) {
            if ((this.GetRealEstateCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRealEstateCompletedEvent(this, new GetRealEstateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Each operation carries its own header attribute. Only methods that have it send the
        /// credentials header, so a new operation added without it would go out with no
        /// credentials.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetSecurity", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetSecurity(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetSecurity", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetSecurityAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetSecurityAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Reuses the cached GetSecurityOperationCompleted delegate after the first call.
        /// </summary>
        public void GetSecurityAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetSecurityOperationCompleted == null)) {
                this.GetSecurityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSecurityOperationCompleted);
            }
            this.InvokeAsync("GetSecurity", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetSecurityOperationCompleted, userState);
        }
        
        private void OnGetSecurityOperationCompleted(object arg) {
            if ((this.GetSecurityCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSecurityCompletedEvent(this, new GetSecurityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetStructure", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetStructure(string reportingOrganizationText, string sourceIDText) {
            // GetStructure passes the two strings in declaration order, reportingOrganizationText
            // first.
            object[] results = this.Invoke("GetStructure", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetStructureAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetStructureAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// An unfinished GetStructure call started with a given userState blocks any new call that
        /// uses that same object until the first one completes.
        /// </summary>
        public void GetStructureAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetStructureOperationCompleted == null)) {
                this.GetStructureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStructureOperationCompleted);
            }
            this.InvokeAsync("GetStructure", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetStructureOperationCompleted, userState);
        }
        
        private void OnGetStructureOperationCompleted(object arg) {
            if ((this.GetStructureCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStructureCompletedEvent(this, new GetStructureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetIntellectualProperty", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetIntellectualProperty(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetIntellectualProperty", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetIntellectualPropertyAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetIntellectualPropertyAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Like every async overload here, the request carries the credentials header from the
        /// attributes on the synchronous GetIntellectualProperty.
        /// </summary>
        public void GetIntellectualPropertyAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetIntellectualPropertyOperationCompleted == null)) {
                this.GetIntellectualPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntellectualPropertyOperationCompleted);
            }
            this.InvokeAsync("GetIntellectualProperty", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetIntellectualPropertyOperationCompleted, userState);
        }
        
        private void OnGetIntellectualPropertyOperationCompleted(object arg) {
            if ((this.GetIntellectualPropertyCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIntellectualPropertyCompletedEvent(this, new GetIntellectualPropertyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetSearchWarrant", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetSearchWarrant(string reportingOrganizationText, string sourceIDText) {
            // This blocks the calling thread; on a UI thread, GetSearchWarrantAsync keeps the
            // interface responsive instead.
            object[] results = this.Invoke("GetSearchWarrant", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetSearchWarrantAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetSearchWarrantAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetSearchWarrantAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetSearchWarrantOperationCompleted == null)) {
                this.GetSearchWarrantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchWarrantOperationCompleted);
            }
            // The completion is posted back through GetSearchWarrantOperationCompleted, which
            // leads to OnGetSearchWarrantOperationCompleted.
            this.InvokeAsync("GetSearchWarrant", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetSearchWarrantOperationCompleted, userState);
        }
        
        private void OnGetSearchWarrantOperationCompleted(object arg) {
            if ((this.GetSearchWarrantCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchWarrantCompletedEvent(this, new GetSearchWarrantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetPassagePoint", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetPassagePoint(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetPassagePoint", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetPassagePointAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetPassagePointAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetPassagePointAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetPassagePointOperationCompleted == null)) {
                this.GetPassagePointOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPassagePointOperationCompleted);
            }
            // The name passed here selects the GetPassagePoint attributes, so a typo would make
            // InvokeAsync fail to find the method.
            this.InvokeAsync("GetPassagePoint", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetPassagePointOperationCompleted, userState);
        }
        
        private void OnGetPassagePointOperationCompleted(object arg) {
            if ((this.GetPassagePointCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPassagePointCompletedEvent(this, new GetPassagePointCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetConviction", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetConviction(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetConviction", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetConvictionAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetConvictionAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetConvictionAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetConvictionOperationCompleted == null)) {
                this.GetConvictionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConvictionOperationCompleted);
            }
            this.InvokeAsync("GetConviction", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetConvictionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes only GetConviction results, because the cached delegate is unique to this
        /// operation.
        /// </summary>
        private void OnGetConvictionOperationCompleted(object arg) {
            if ((this.GetConvictionCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConvictionCompletedEvent(this, new GetConvictionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetFieldInterview", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetFieldInterview(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetFieldInterview", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetFieldInterviewAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetFieldInterviewAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        /// <summary>
        /// Forwards to InvokeAsync with the cached delegate for GetFieldInterview.
        /// </summary>
        public void GetFieldInterviewAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetFieldInterviewOperationCompleted == null)) {
                this.GetFieldInterviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldInterviewOperationCompleted);
            }
            this.InvokeAsync("GetFieldInterview", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetFieldInterviewOperationCompleted, userState);
        }
        
        private void OnGetFieldInterviewOperationCompleted(object arg) {
            if ((this.GetFieldInterviewCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFieldInterviewCompletedEvent(this, new GetFieldInterviewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetPawnTransaction", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetPawnTransaction(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetPawnTransaction", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        
        public void GetPawnTransactionAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetPawnTransactionAsync(reportingOrganizationText, sourceIDText, null);
        }
        
        public void GetPawnTransactionAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetPawnTransactionOperationCompleted == null)) {
                this.GetPawnTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPawnTransactionOperationCompleted);
            }
            // GetPawnTransaction follows the same pattern as the other fourteen operations: the
            // same two arguments, the same header and namespaces, and its own action and event.
            this.InvokeAsync("GetPawnTransaction", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetPawnTransactionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs for every finished GetPawnTransactionAsync call and passes the outcome to
        /// GetPawnTransactionCompletedEvent subscribers.
        /// </summary>
        private void OnGetPawnTransactionOperationCompleted(object arg) {
            if ((this.GetPawnTransactionCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments wrap the same results array that the synchronous
                // GetPawnTransaction reads slot 0 from.
                this.GetPawnTransactionCompletedEvent(this, new GetPawnTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
