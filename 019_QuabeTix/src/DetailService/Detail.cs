namespace QuabeTix.DetailService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DetailSoap", Namespace="http://xml.solrara.org/jxdm/2.1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumericType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuperType))]
    public partial class Detail : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private SOLRARACredentials solraRaCredentialsValueField;
        
        private System.Threading.SendOrPostCallback GetAlertOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArrestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIncidentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWarrantOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOrganizationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOrganizationByORIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLocationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAircraftOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBoatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCommercialVehicleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnforcementUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPersonOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMissingPersonOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnforcementOfficialOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContactInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBiometricOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeathInvestigationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDNAOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFingerprintSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFingerprintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTargetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIncidentResponseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPropertyDispositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCriminalOrganizationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleBranderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCourtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJudicialOfficialOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCaseOfficialOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWitnessOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVictimOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegisteredOffenderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOccupantOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInsuredPersonOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPropertyRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFirearmRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAuthorizationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConcealedCarryAuthorizationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConcealedCarryPermitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEvidenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFirearmOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDrugOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJewelryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJewelryStoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRealEstateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSecurityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStructureOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntellectualPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSearchWarrantOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPassagePointOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConvictionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFieldInterviewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPawnTransactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVerdictOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustodyTransferOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPleaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBookingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetForceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSanctionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSentenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConditionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPropertyTransactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReleaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScheduleDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDriverLicenseWithdrawalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCourtEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProgressOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTermOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBondOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestConnectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersionOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public Detail() {
            this.Url = global::QuabeTix.My.MySettings.Default.QuabeTix_DetailService_Detail;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public SOLRARACredentials SOLRARACredentialsValue
        {
            get
            {
                return this.solraRaCredentialsValueField;
            }
            set
            {
                this.solraRaCredentialsValueField = value;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event GetAlertCompletedEventHandler GetAlertCompleted { add { GetAlertCompletedEvent += value; } remove { GetAlertCompletedEvent -= value; } }
        
        public event GetArrestCompletedEventHandler GetArrestCompleted { add { GetArrestCompletedEvent += value; } remove { GetArrestCompletedEvent -= value; } }
        
        public event GetIncidentCompletedEventHandler GetIncidentCompleted { add { GetIncidentCompletedEvent += value; } remove { GetIncidentCompletedEvent -= value; } }
        
        public event GetWarrantCompletedEventHandler GetWarrantCompleted { add { GetWarrantCompletedEvent += value; } remove { GetWarrantCompletedEvent -= value; } }
        
        public event GetSubjectCompletedEventHandler GetSubjectCompleted { add { GetSubjectCompletedEvent += value; } remove { GetSubjectCompletedEvent -= value; } }
        
        public event GetOrganizationCompletedEventHandler GetOrganizationCompleted { add { GetOrganizationCompletedEvent += value; } remove { GetOrganizationCompletedEvent -= value; } }
        
        public event GetOrganizationByORICompletedEventHandler GetOrganizationByORICompleted { add { GetOrganizationByORICompletedEvent += value; } remove { GetOrganizationByORICompletedEvent -= value; } }
        
        public event GetLocationCompletedEventHandler GetLocationCompleted { add { GetLocationCompletedEvent += value; } remove { GetLocationCompletedEvent -= value; } }
        
        public event GetResidenceCompletedEventHandler GetResidenceCompleted { add { GetResidenceCompletedEvent += value; } remove { GetResidenceCompletedEvent -= value; } }
    }
}
