namespace QuabeTix.DetailService {
    public partial class Detail : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public void GetVehicleBranderAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetVehicleBranderOperationCompleted == null)) {
                this.GetVehicleBranderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVehicleBranderOperationCompleted);
            }
            this.InvokeAsync("GetVehicleBrander", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetVehicleBranderOperationCompleted, userState);
        }
        private void OnGetVehicleBranderOperationCompleted(object arg) {
            if ((this.GetVehicleBranderCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVehicleBranderCompletedEvent(this, new GetVehicleBranderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetCourt", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetCourt(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetCourt", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetCourtAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetCourtAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetCourtAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetCourtOperationCompleted == null)) {
                this.GetCourtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCourtOperationCompleted);
            }
            this.InvokeAsync("GetCourt", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetCourtOperationCompleted, userState);
        }
        private void OnGetCourtOperationCompleted(object arg) {
            if ((this.GetCourtCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCourtCompletedEvent(this, new GetCourtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetFacility", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetFacility(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetFacility", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetFacilityAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetFacilityAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetFacilityAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetFacilityOperationCompleted == null)) {
                this.GetFacilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFacilityOperationCompleted);
            }
            this.InvokeAsync("GetFacility", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetFacilityOperationCompleted, userState);
        }
        private void OnGetFacilityOperationCompleted(object arg) {
            if ((this.GetFacilityCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFacilityCompletedEvent(this, new GetFacilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetJudicialOfficial", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetJudicialOfficial(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetJudicialOfficial", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetJudicialOfficialAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetJudicialOfficialAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetJudicialOfficialAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetJudicialOfficialOperationCompleted == null)) {
                this.GetJudicialOfficialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJudicialOfficialOperationCompleted);
            }
            this.InvokeAsync("GetJudicialOfficial", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetJudicialOfficialOperationCompleted, userState);
        }
        private void OnGetJudicialOfficialOperationCompleted(object arg) {
            if ((this.GetJudicialOfficialCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJudicialOfficialCompletedEvent(this, new GetJudicialOfficialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetCaseOfficial", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetCaseOfficial(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetCaseOfficial", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetCaseOfficialAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetCaseOfficialAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetCaseOfficialAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetCaseOfficialOperationCompleted == null)) {
                this.GetCaseOfficialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCaseOfficialOperationCompleted);
            }
            this.InvokeAsync("GetCaseOfficial", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetCaseOfficialOperationCompleted, userState);
        }
        private void OnGetCaseOfficialOperationCompleted(object arg) {
            if ((this.GetCaseOfficialCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCaseOfficialCompletedEvent(this, new GetCaseOfficialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetWitness", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetWitness(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetWitness", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetWitnessAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetWitnessAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetWitnessAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetWitnessOperationCompleted == null)) {
                this.GetWitnessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWitnessOperationCompleted);
            }
            this.InvokeAsync("GetWitness", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetWitnessOperationCompleted, userState);
        }
        private void OnGetWitnessOperationCompleted(object arg) {
            if ((this.GetWitnessCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWitnessCompletedEvent(this, new GetWitnessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetVictim", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetVictim(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetVictim", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetVictimAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetVictimAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetVictimAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetVictimOperationCompleted == null)) {
                this.GetVictimOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVictimOperationCompleted);
            }
            this.InvokeAsync("GetVictim", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetVictimOperationCompleted, userState);
        }
        private void OnGetVictimOperationCompleted(object arg) {
            if ((this.GetVictimCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVictimCompletedEvent(this, new GetVictimCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetRegisteredOffender", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetRegisteredOffender(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetRegisteredOffender", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetRegisteredOffenderAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetRegisteredOffenderAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetRegisteredOffenderAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetRegisteredOffenderOperationCompleted == null)) {
                this.GetRegisteredOffenderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegisteredOffenderOperationCompleted);
            }
            this.InvokeAsync("GetRegisteredOffender", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetRegisteredOffenderOperationCompleted, userState);
        }
        private void OnGetRegisteredOffenderOperationCompleted(object arg) {
            if ((this.GetRegisteredOffenderCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegisteredOffenderCompletedEvent(this, new GetRegisteredOffenderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetOccupant", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetOccupant(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetOccupant", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetOccupantAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetOccupantAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetOccupantAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetOccupantOperationCompleted == null)) {
                this.GetOccupantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOccupantOperationCompleted);
            }
            this.InvokeAsync("GetOccupant", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetOccupantOperationCompleted, userState);
        }
        private void OnGetOccupantOperationCompleted(object arg) {
            if ((this.GetOccupantCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOccupantCompletedEvent(this, new GetOccupantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetInsuredPerson", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetInsuredPerson(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetInsuredPerson", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetInsuredPersonAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetInsuredPersonAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetInsuredPersonAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetInsuredPersonOperationCompleted == null)) {
                this.GetInsuredPersonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInsuredPersonOperationCompleted);
            }
            this.InvokeAsync("GetInsuredPerson", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetInsuredPersonOperationCompleted, userState);
        }
        private void OnGetInsuredPersonOperationCompleted(object arg) {
            if ((this.GetInsuredPersonCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInsuredPersonCompletedEvent(this, new GetInsuredPersonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetPropertyRegistration", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetPropertyRegistration(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetPropertyRegistration", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetPropertyRegistrationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetPropertyRegistrationAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetPropertyRegistrationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetPropertyRegistrationOperationCompleted == null)) {
                this.GetPropertyRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPropertyRegistrationOperationCompleted);
            }
            this.InvokeAsync("GetPropertyRegistration", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetPropertyRegistrationOperationCompleted, userState);
        }
        private void OnGetPropertyRegistrationOperationCompleted(object arg) {
            if ((this.GetPropertyRegistrationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPropertyRegistrationCompletedEvent(this, new GetPropertyRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetVehicleRegistration", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetVehicleRegistration(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetVehicleRegistration", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetVehicleRegistrationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetVehicleRegistrationAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetVehicleRegistrationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetVehicleRegistrationOperationCompleted == null)) {
                this.GetVehicleRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVehicleRegistrationOperationCompleted);
            }
            this.InvokeAsync("GetVehicleRegistration", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetVehicleRegistrationOperationCompleted, userState);
        }
        private void OnGetVehicleRegistrationOperationCompleted(object arg) {
            if ((this.GetVehicleRegistrationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVehicleRegistrationCompletedEvent(this, new GetVehicleRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetFirearmRegistration", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetFirearmRegistration(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetFirearmRegistration", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetFirearmRegistrationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetFirearmRegistrationAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetFirearmRegistrationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetFirearmRegistrationOperationCompleted == null)) {
                this.GetFirearmRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFirearmRegistrationOperationCompleted);
            }
            this.InvokeAsync("GetFirearmRegistration", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetFirearmRegistrationOperationCompleted, userState);
        }
        private void OnGetFirearmRegistrationOperationCompleted(object arg) {
            if ((this.GetFirearmRegistrationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFirearmRegistrationCompletedEvent(this, new GetFirearmRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetAuthorization", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetAuthorization(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetAuthorization", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetAuthorizationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetAuthorizationAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetAuthorizationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetAuthorizationOperationCompleted == null)) {
                this.GetAuthorizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuthorizationOperationCompleted);
            }
            this.InvokeAsync("GetAuthorization", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetAuthorizationOperationCompleted, userState);
        }
        private void OnGetAuthorizationOperationCompleted(object arg) {
            if ((this.GetAuthorizationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAuthorizationCompletedEvent(this, new GetAuthorizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetConcealedCarryAuthorization", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetConcealedCarryAuthorization(string reportingOrganizationText, string sourceIDText) {
            object[] results = this.Invoke("GetConcealedCarryAuthorization", new object[] {
                        reportingOrganizationText,
                        sourceIDText});
            return ((SOLRARADetailResponse)(results[0]));
        }
        /// <remarks/>
        public void GetConcealedCarryAuthorizationAsync(string reportingOrganizationText, string sourceIDText) {
            this.GetConcealedCarryAuthorizationAsync(reportingOrganizationText, sourceIDText, null);
        }
        /// <remarks/>
        public void GetConcealedCarryAuthorizationAsync(string reportingOrganizationText, string sourceIDText, object userState) {
            if ((this.GetConcealedCarryAuthorizationOperationCompleted == null)) {
                this.GetConcealedCarryAuthorizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConcealedCarryAuthorizationOperationCompleted);
            }
            this.InvokeAsync("GetConcealedCarryAuthorization", new object[] {
                        reportingOrganizationText,
                        sourceIDText}, this.GetConcealedCarryAuthorizationOperationCompleted, userState);
        }

        private void OnGetConcealedCarryAuthorizationOperationCompleted(object arg) {
            if ((this.GetConcealedCarryAuthorizationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConcealedCarryAuthorizationCompletedEvent(this, new GetConcealedCarryAuthorizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
