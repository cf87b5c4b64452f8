// The web-reference pieces of the Detail proxy that its partial files use and no file held: the
// *CompletedEventHandler delegates and *CompletedEventArgs of the asynchronous calls (all answer a
// SOLRARADetailResponse), and the TestConnection/GetVersion calls with their header and result types.
namespace QuabeTix.DetailService {

    public delegate void GetAircraftCompletedEventHandler(object sender, GetAircraftCompletedEventArgs e);
    public class GetAircraftCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAircraftCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetAlertCompletedEventHandler(object sender, GetAlertCompletedEventArgs e);
    public delegate void GetArrestCompletedEventHandler(object sender, GetArrestCompletedEventArgs e);
    public delegate void GetAuthorizationCompletedEventHandler(object sender, GetAuthorizationCompletedEventArgs e);
    public class GetAuthorizationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAuthorizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetBailCompletedEventHandler(object sender, GetBailCompletedEventArgs e);
    public class GetBailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetBiometricCompletedEventHandler(object sender, GetBiometricCompletedEventArgs e);
    public class GetBiometricCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBiometricCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetBoatCompletedEventHandler(object sender, GetBoatCompletedEventArgs e);
    public class GetBoatCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBoatCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetBondCompletedEventHandler(object sender, GetBondCompletedEventArgs e);
    public class GetBondCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBondCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetBookingCompletedEventHandler(object sender, GetBookingCompletedEventArgs e);
    public class GetBookingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBookingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetCaseCompletedEventHandler(object sender, GetCaseCompletedEventArgs e);
    public class GetCaseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCaseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetCaseOfficialCompletedEventHandler(object sender, GetCaseOfficialCompletedEventArgs e);
    public class GetCaseOfficialCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCaseOfficialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetCommercialVehicleCompletedEventHandler(object sender, GetCommercialVehicleCompletedEventArgs e);
    public class GetCommercialVehicleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCommercialVehicleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetConcealedCarryAuthorizationCompletedEventHandler(object sender, GetConcealedCarryAuthorizationCompletedEventArgs e);
    public class GetConcealedCarryAuthorizationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetConcealedCarryAuthorizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetConcealedCarryPermitCompletedEventHandler(object sender, GetConcealedCarryPermitCompletedEventArgs e);
    public class GetConcealedCarryPermitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetConcealedCarryPermitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetConditionCompletedEventHandler(object sender, GetConditionCompletedEventArgs e);
    public class GetConditionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetConditionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetContactInformationCompletedEventHandler(object sender, GetContactInformationCompletedEventArgs e);
    public class GetContactInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetContactInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetConvictionCompletedEventHandler(object sender, GetConvictionCompletedEventArgs e);
    public class GetConvictionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetConvictionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetCourtCompletedEventHandler(object sender, GetCourtCompletedEventArgs e);
    public class GetCourtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCourtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetCourtEventCompletedEventHandler(object sender, GetCourtEventCompletedEventArgs e);
    public class GetCourtEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCourtEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetCriminalOrganizationCompletedEventHandler(object sender, GetCriminalOrganizationCompletedEventArgs e);
    public class GetCriminalOrganizationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCriminalOrganizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetCustodyTransferCompletedEventHandler(object sender, GetCustodyTransferCompletedEventArgs e);
    public class GetCustodyTransferCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCustodyTransferCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetDNACompletedEventHandler(object sender, GetDNACompletedEventArgs e);
    public class GetDNACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDNACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetDeathInvestigationCompletedEventHandler(object sender, GetDeathInvestigationCompletedEventArgs e);
    public class GetDeathInvestigationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDeathInvestigationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetDocumentCompletedEventHandler(object sender, GetDocumentCompletedEventArgs e);
    public class GetDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetDriverLicenseWithdrawalCompletedEventHandler(object sender, GetDriverLicenseWithdrawalCompletedEventArgs e);
    public class GetDriverLicenseWithdrawalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDriverLicenseWithdrawalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetDrugCompletedEventHandler(object sender, GetDrugCompletedEventArgs e);
    public class GetDrugCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDrugCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetEnforcementOfficialCompletedEventHandler(object sender, GetEnforcementOfficialCompletedEventArgs e);
    public class GetEnforcementOfficialCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetEnforcementOfficialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetEnforcementUnitCompletedEventHandler(object sender, GetEnforcementUnitCompletedEventArgs e);
    public class GetEnforcementUnitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetEnforcementUnitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetEvidenceCompletedEventHandler(object sender, GetEvidenceCompletedEventArgs e);
    public class GetEvidenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetEvidenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetFacilityCompletedEventHandler(object sender, GetFacilityCompletedEventArgs e);
    public class GetFacilityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFacilityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetFieldInterviewCompletedEventHandler(object sender, GetFieldInterviewCompletedEventArgs e);
    public class GetFieldInterviewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFieldInterviewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetFingerprintCompletedEventHandler(object sender, GetFingerprintCompletedEventArgs e);
    public class GetFingerprintCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFingerprintCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetFingerprintSetCompletedEventHandler(object sender, GetFingerprintSetCompletedEventArgs e);
    public class GetFingerprintSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFingerprintSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetFirearmCompletedEventHandler(object sender, GetFirearmCompletedEventArgs e);
    public class GetFirearmCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFirearmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetFirearmRegistrationCompletedEventHandler(object sender, GetFirearmRegistrationCompletedEventArgs e);
    public class GetFirearmRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFirearmRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetForceCompletedEventHandler(object sender, GetForceCompletedEventArgs e);
    public class GetForceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetForceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetIncidentCompletedEventHandler(object sender, GetIncidentCompletedEventArgs e);
    public delegate void GetIncidentResponseCompletedEventHandler(object sender, GetIncidentResponseCompletedEventArgs e);
    public class GetIncidentResponseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetIncidentResponseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetInsuredPersonCompletedEventHandler(object sender, GetInsuredPersonCompletedEventArgs e);
    public class GetInsuredPersonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetInsuredPersonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetIntellectualPropertyCompletedEventHandler(object sender, GetIntellectualPropertyCompletedEventArgs e);
    public class GetIntellectualPropertyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetIntellectualPropertyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetJewelryCompletedEventHandler(object sender, GetJewelryCompletedEventArgs e);
    public class GetJewelryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJewelryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetJewelryStoneCompletedEventHandler(object sender, GetJewelryStoneCompletedEventArgs e);
    public class GetJewelryStoneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJewelryStoneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetJudicialOfficialCompletedEventHandler(object sender, GetJudicialOfficialCompletedEventArgs e);
    public class GetJudicialOfficialCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJudicialOfficialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetLocationCompletedEventHandler(object sender, GetLocationCompletedEventArgs e);
    public delegate void GetMissingPersonCompletedEventHandler(object sender, GetMissingPersonCompletedEventArgs e);
    public class GetMissingPersonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMissingPersonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetOccupantCompletedEventHandler(object sender, GetOccupantCompletedEventArgs e);
    public class GetOccupantCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetOccupantCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetOrganizationCompletedEventHandler(object sender, GetOrganizationCompletedEventArgs e);
    public delegate void GetOrganizationByORICompletedEventHandler(object sender, GetOrganizationByORICompletedEventArgs e);
    public delegate void GetPassagePointCompletedEventHandler(object sender, GetPassagePointCompletedEventArgs e);
    public class GetPassagePointCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPassagePointCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetPawnTransactionCompletedEventHandler(object sender, GetPawnTransactionCompletedEventArgs e);
    public class GetPawnTransactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPawnTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetPersonCompletedEventHandler(object sender, GetPersonCompletedEventArgs e);
    public class GetPersonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPersonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetPleaCompletedEventHandler(object sender, GetPleaCompletedEventArgs e);
    public class GetPleaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPleaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetProgressCompletedEventHandler(object sender, GetProgressCompletedEventArgs e);
    public class GetProgressCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetProgressCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetPropertyCompletedEventHandler(object sender, GetPropertyCompletedEventArgs e);
    public class GetPropertyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPropertyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetPropertyDispositionCompletedEventHandler(object sender, GetPropertyDispositionCompletedEventArgs e);
    public class GetPropertyDispositionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPropertyDispositionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetPropertyRegistrationCompletedEventHandler(object sender, GetPropertyRegistrationCompletedEventArgs e);
    public class GetPropertyRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPropertyRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetPropertyTransactionCompletedEventHandler(object sender, GetPropertyTransactionCompletedEventArgs e);
    public class GetPropertyTransactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPropertyTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetRealEstateCompletedEventHandler(object sender, GetRealEstateCompletedEventArgs e);
    public class GetRealEstateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRealEstateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetRegisteredOffenderCompletedEventHandler(object sender, GetRegisteredOffenderCompletedEventArgs e);
    public class GetRegisteredOffenderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRegisteredOffenderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetReleaseCompletedEventHandler(object sender, GetReleaseCompletedEventArgs e);
    public class GetReleaseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetReleaseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetResidenceCompletedEventHandler(object sender, GetResidenceCompletedEventArgs e);
    public delegate void GetSanctionCompletedEventHandler(object sender, GetSanctionCompletedEventArgs e);
    public class GetSanctionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSanctionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetScheduleDayCompletedEventHandler(object sender, GetScheduleDayCompletedEventArgs e);
    public class GetScheduleDayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetScheduleDayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetSearchWarrantCompletedEventHandler(object sender, GetSearchWarrantCompletedEventArgs e);
    public class GetSearchWarrantCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSearchWarrantCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetSecurityCompletedEventHandler(object sender, GetSecurityCompletedEventArgs e);
    public class GetSecurityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSecurityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetSentenceCompletedEventHandler(object sender, GetSentenceCompletedEventArgs e);
    public class GetSentenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSentenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetServiceCallCompletedEventHandler(object sender, GetServiceCallCompletedEventArgs e);
    public class GetServiceCallCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetServiceCallCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetStructureCompletedEventHandler(object sender, GetStructureCompletedEventArgs e);
    public class GetStructureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStructureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetSubjectCompletedEventHandler(object sender, GetSubjectCompletedEventArgs e);
    public delegate void GetSubmissionCompletedEventHandler(object sender, GetSubmissionCompletedEventArgs e);
    public class GetSubmissionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSubmissionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetTargetCompletedEventHandler(object sender, GetTargetCompletedEventArgs e);
    public class GetTargetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetTargetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetTermCompletedEventHandler(object sender, GetTermCompletedEventArgs e);
    public class GetTermCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetTermCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetVehicleCompletedEventHandler(object sender, GetVehicleCompletedEventArgs e);
    public class GetVehicleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVehicleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetVehicleBranderCompletedEventHandler(object sender, GetVehicleBranderCompletedEventArgs e);
    public class GetVehicleBranderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVehicleBranderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetVehicleRegistrationCompletedEventHandler(object sender, GetVehicleRegistrationCompletedEventArgs e);
    public class GetVehicleRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVehicleRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetVerdictCompletedEventHandler(object sender, GetVerdictCompletedEventArgs e);
    public class GetVerdictCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVerdictCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetVersionCompletedEventHandler(object sender, GetVersionCompletedEventArgs e);
    public class GetVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetVictimCompletedEventHandler(object sender, GetVictimCompletedEventArgs e);
    public class GetVictimCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVictimCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void GetWarrantCompletedEventHandler(object sender, GetWarrantCompletedEventArgs e);
    public delegate void GetWitnessCompletedEventHandler(object sender, GetWitnessCompletedEventArgs e);
    public class GetWitnessCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetWitnessCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }
    public delegate void TestConnectionCompletedEventHandler(object sender, TestConnectionCompletedEventArgs e);
    public class TestConnectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal TestConnectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SOLRARADetailResponse Result { get { this.RaiseExceptionIfNecessary(); return ((SOLRARADetailResponse)(this.results[0])); } }
    }

    public partial class Detail {

        // The handler lists behind the Completed events (raised by the On*OperationCompleted callbacks).
        private GetAircraftCompletedEventHandler GetAircraftCompletedEvent;
        private GetAlertCompletedEventHandler GetAlertCompletedEvent;
        private GetArrestCompletedEventHandler GetArrestCompletedEvent;
        private GetAuthorizationCompletedEventHandler GetAuthorizationCompletedEvent;
        private GetBiometricCompletedEventHandler GetBiometricCompletedEvent;
        private GetBoatCompletedEventHandler GetBoatCompletedEvent;
        private GetCaseOfficialCompletedEventHandler GetCaseOfficialCompletedEvent;
        private GetCommercialVehicleCompletedEventHandler GetCommercialVehicleCompletedEvent;
        private GetConcealedCarryAuthorizationCompletedEventHandler GetConcealedCarryAuthorizationCompletedEvent;
        private GetConcealedCarryPermitCompletedEventHandler GetConcealedCarryPermitCompletedEvent;
        private GetContactInformationCompletedEventHandler GetContactInformationCompletedEvent;
        private GetCourtCompletedEventHandler GetCourtCompletedEvent;
        private GetCriminalOrganizationCompletedEventHandler GetCriminalOrganizationCompletedEvent;
        private GetDNACompletedEventHandler GetDNACompletedEvent;
        private GetDeathInvestigationCompletedEventHandler GetDeathInvestigationCompletedEvent;
        private GetDocumentCompletedEventHandler GetDocumentCompletedEvent;
        private GetDrugCompletedEventHandler GetDrugCompletedEvent;
        private GetEnforcementOfficialCompletedEventHandler GetEnforcementOfficialCompletedEvent;
        private GetEnforcementUnitCompletedEventHandler GetEnforcementUnitCompletedEvent;
        private GetEvidenceCompletedEventHandler GetEvidenceCompletedEvent;
        private GetFacilityCompletedEventHandler GetFacilityCompletedEvent;
        private GetFingerprintCompletedEventHandler GetFingerprintCompletedEvent;
        private GetFingerprintSetCompletedEventHandler GetFingerprintSetCompletedEvent;
        private GetFirearmCompletedEventHandler GetFirearmCompletedEvent;
        private GetFirearmRegistrationCompletedEventHandler GetFirearmRegistrationCompletedEvent;
        private GetIncidentCompletedEventHandler GetIncidentCompletedEvent;
        private GetIncidentResponseCompletedEventHandler GetIncidentResponseCompletedEvent;
        private GetInsuredPersonCompletedEventHandler GetInsuredPersonCompletedEvent;
        private GetIntellectualPropertyCompletedEventHandler GetIntellectualPropertyCompletedEvent;
        private GetJewelryCompletedEventHandler GetJewelryCompletedEvent;
        private GetJewelryStoneCompletedEventHandler GetJewelryStoneCompletedEvent;
        private GetJudicialOfficialCompletedEventHandler GetJudicialOfficialCompletedEvent;
        private GetLocationCompletedEventHandler GetLocationCompletedEvent;
        private GetMissingPersonCompletedEventHandler GetMissingPersonCompletedEvent;
        private GetOccupantCompletedEventHandler GetOccupantCompletedEvent;
        private GetOrganizationByORICompletedEventHandler GetOrganizationByORICompletedEvent;
        private GetOrganizationCompletedEventHandler GetOrganizationCompletedEvent;
        private GetPassagePointCompletedEventHandler GetPassagePointCompletedEvent;
        private GetPersonCompletedEventHandler GetPersonCompletedEvent;
        private GetPropertyCompletedEventHandler GetPropertyCompletedEvent;
        private GetPropertyDispositionCompletedEventHandler GetPropertyDispositionCompletedEvent;
        private GetPropertyRegistrationCompletedEventHandler GetPropertyRegistrationCompletedEvent;
        private GetRealEstateCompletedEventHandler GetRealEstateCompletedEvent;
        private GetRegisteredOffenderCompletedEventHandler GetRegisteredOffenderCompletedEvent;
        private GetResidenceCompletedEventHandler GetResidenceCompletedEvent;
        private GetSearchWarrantCompletedEventHandler GetSearchWarrantCompletedEvent;
        private GetSecurityCompletedEventHandler GetSecurityCompletedEvent;
        private GetStructureCompletedEventHandler GetStructureCompletedEvent;
        private GetSubjectCompletedEventHandler GetSubjectCompletedEvent;
        private GetTargetCompletedEventHandler GetTargetCompletedEvent;
        private GetVehicleBranderCompletedEventHandler GetVehicleBranderCompletedEvent;
        private GetVehicleCompletedEventHandler GetVehicleCompletedEvent;
        private GetVehicleRegistrationCompletedEventHandler GetVehicleRegistrationCompletedEvent;
        private GetVersionCompletedEventHandler GetVersionCompletedEvent;
        private GetVictimCompletedEventHandler GetVictimCompletedEvent;
        private GetWarrantCompletedEventHandler GetWarrantCompletedEvent;
        private GetWitnessCompletedEventHandler GetWitnessCompletedEvent;

        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/TestConnection", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse TestConnection() {
            object[] results = this.Invoke("TestConnection", new object[0]);
            return ((SOLRARADetailResponse)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SOLRARACredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.solrara.org/jxdm/2.1/GetVersion", RequestNamespace="http://xml.solrara.org/jxdm/2.1", ResponseNamespace="http://xml.solrara.org/jxdm/2.1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLRARADetailResponse GetVersion() {
            object[] results = this.Invoke("GetVersion", new object[0]);
            return ((SOLRARADetailResponse)(results[0]));
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://xml.solrara.org/jxdm/2.1", IsNullable=false)]
    public class SOLRARACredentials : System.Web.Services.Protocols.SoapHeader {
        public string Username;
        public string Password;
        public string ORINumber;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class VersionResult {
        public int Major;
        public int Minor;
        public int Revision;
        public int Build;
        public string Environment;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public enum MessageCategory {
        Information,
        Warning,
        Error,
    }
}
