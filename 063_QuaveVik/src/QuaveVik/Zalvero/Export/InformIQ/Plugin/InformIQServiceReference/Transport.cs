namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Transport", Namespace="http://quavevik.com/IQ/2012/8")]
    public class Transport : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AdvancedScheduleTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArrivedAtDestinationPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuthorizationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallEscortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CallTakenTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallTakingPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClearedThisDestinationPerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DelayedAvailablePerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeparturePerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TransportDestinationAddress DestinationAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DestinationChangedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DestinationChangedReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElapsedHospitalTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElapsedTransportTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Escort1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Escort2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> IncidentAppointmentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> IncidentPromisedPickupTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> IncidentRequestedPickupTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> IncidentReturnTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsurancePlanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsurancePolicyNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceSubTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LegNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NeedMobileFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TransportPatient PatientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresEKGFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresFamilyRiderFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresIVFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresOxygenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresParamedicField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresPortACotFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresRestraintFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresStretcherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresSuctionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PatientRequiresWheelchairField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicianField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TransportPickupAddress PickupAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferringPhysicianField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TransportResponseTime ResponseTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseTreatmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TransportResponseUnit ResponseUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TransportSecondaryDestinationAddress SecondaryDestinationAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TransportSecondaryPickupAddress SecondaryPickupAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialEquipmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransportMileageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransportModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransportProtocolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TripTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WaitAndReturnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarnOnLastCallField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AdvancedScheduleTime {
            get {
                return this.AdvancedScheduleTimeField;
            }
            set {
                if ((this.AdvancedScheduleTimeField.Equals(value) != true)) {
                    this.AdvancedScheduleTimeField = value;
                    this.RaisePropertyChanged("AdvancedScheduleTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArrivedAtDestinationPerformedBy {
            get {
                return this.ArrivedAtDestinationPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ArrivedAtDestinationPerformedByField, value) != true)) {
                    this.ArrivedAtDestinationPerformedByField = value;
                    this.RaisePropertyChanged("ArrivedAtDestinationPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistedBy {
            get {
                return this.AssistedByField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistedByField, value) != true)) {
                    this.AssistedByField = value;
                    this.RaisePropertyChanged("AssistedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthorizationNumber {
            get {
                return this.AuthorizationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthorizationNumberField, value) != true)) {
                    this.AuthorizationNumberField = value;
                    this.RaisePropertyChanged("AuthorizationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallEscort {
            get {
                return this.CallEscortField;
            }
            set {
                if ((object.ReferenceEquals(this.CallEscortField, value) != true)) {
                    this.CallEscortField = value;
                    this.RaisePropertyChanged("CallEscort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallStatusText {
            get {
                return this.CallStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CallStatusTextField, value) != true)) {
                    this.CallStatusTextField = value;
                    this.RaisePropertyChanged("CallStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CallTakenTime {
            get {
                return this.CallTakenTimeField;
            }
            set {
                if ((this.CallTakenTimeField.Equals(value) != true)) {
                    this.CallTakenTimeField = value;
                    this.RaisePropertyChanged("CallTakenTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallTakingPerformedBy {
            get {
                return this.CallTakingPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CallTakingPerformedByField, value) != true)) {
                    this.CallTakingPerformedByField = value;
                    this.RaisePropertyChanged("CallTakingPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClearedThisDestinationPerformedBy {
            get {
                return this.ClearedThisDestinationPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ClearedThisDestinationPerformedByField, value) != true)) {
                    this.ClearedThisDestinationPerformedByField = value;
                    this.RaisePropertyChanged("ClearedThisDestinationPerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DelayedAvailablePerformedBy {
            get {
                return this.DelayedAvailablePerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.DelayedAvailablePerformedByField, value) != true)) {
                    this.DelayedAvailablePerformedByField = value;
                    this.RaisePropertyChanged("DelayedAvailablePerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeparturePerformedBy {
            get {
                return this.DeparturePerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.DeparturePerformedByField, value) != true)) {
                    this.DeparturePerformedByField = value;
                    this.RaisePropertyChanged("DeparturePerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransportDestinationAddress DestinationAddress {
            get {
                return this.DestinationAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.DestinationAddressField, value) != true)) {
                    this.DestinationAddressField = value;
                    this.RaisePropertyChanged("DestinationAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DestinationChangedFlag {
            get {
                return this.DestinationChangedFlagField;
            }
            set {
                if ((this.DestinationChangedFlagField.Equals(value) != true)) {
                    this.DestinationChangedFlagField = value;
                    this.RaisePropertyChanged("DestinationChangedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationChangedReason {
            get {
                return this.DestinationChangedReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.DestinationChangedReasonField, value) != true)) {
                    this.DestinationChangedReasonField = value;
                    this.RaisePropertyChanged("DestinationChangedReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedHospitalTime {
            get {
                return this.ElapsedHospitalTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ElapsedHospitalTimeField, value) != true)) {
                    this.ElapsedHospitalTimeField = value;
                    this.RaisePropertyChanged("ElapsedHospitalTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElapsedTransportTime {
            get {
                return this.ElapsedTransportTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ElapsedTransportTimeField, value) != true)) {
                    this.ElapsedTransportTimeField = value;
                    this.RaisePropertyChanged("ElapsedTransportTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Escort1 {
            get {
                return this.Escort1Field;
            }
            set {
                if ((this.Escort1Field.Equals(value) != true)) {
                    this.Escort1Field = value;
                    this.RaisePropertyChanged("Escort1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Escort2 {
            get {
                return this.Escort2Field;
            }
            set {
                if ((this.Escort2Field.Equals(value) != true)) {
                    this.Escort2Field = value;
                    this.RaisePropertyChanged("Escort2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> IncidentAppointmentTime {
            get {
                return this.IncidentAppointmentTimeField;
            }
            set {
                if ((this.IncidentAppointmentTimeField.Equals(value) != true)) {
                    this.IncidentAppointmentTimeField = value;
                    this.RaisePropertyChanged("IncidentAppointmentTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> IncidentPromisedPickupTime {
            get {
                return this.IncidentPromisedPickupTimeField;
            }
            set {
                if ((this.IncidentPromisedPickupTimeField.Equals(value) != true)) {
                    this.IncidentPromisedPickupTimeField = value;
                    this.RaisePropertyChanged("IncidentPromisedPickupTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> IncidentRequestedPickupTime {
            get {
                return this.IncidentRequestedPickupTimeField;
            }
            set {
                if ((this.IncidentRequestedPickupTimeField.Equals(value) != true)) {
                    this.IncidentRequestedPickupTimeField = value;
                    this.RaisePropertyChanged("IncidentRequestedPickupTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> IncidentReturnTime {
            get {
                return this.IncidentReturnTimeField;
            }
            set {
                if ((this.IncidentReturnTimeField.Equals(value) != true)) {
                    this.IncidentReturnTimeField = value;
                    this.RaisePropertyChanged("IncidentReturnTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceGroup {
            get {
                return this.InsuranceGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceGroupField, value) != true)) {
                    this.InsuranceGroupField = value;
                    this.RaisePropertyChanged("InsuranceGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsurancePlan {
            get {
                return this.InsurancePlanField;
            }
            set {
                if ((object.ReferenceEquals(this.InsurancePlanField, value) != true)) {
                    this.InsurancePlanField = value;
                    this.RaisePropertyChanged("InsurancePlan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsurancePolicyNumber {
            get {
                return this.InsurancePolicyNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InsurancePolicyNumberField, value) != true)) {
                    this.InsurancePolicyNumberField = value;
                    this.RaisePropertyChanged("InsurancePolicyNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceSubType {
            get {
                return this.InsuranceSubTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceSubTypeField, value) != true)) {
                    this.InsuranceSubTypeField = value;
                    this.RaisePropertyChanged("InsuranceSubType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InsuranceTypeText {
            get {
                return this.InsuranceTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceTypeTextField, value) != true)) {
                    this.InsuranceTypeTextField = value;
                    this.RaisePropertyChanged("InsuranceTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LegNumber {
            get {
                return this.LegNumberField;
            }
            set {
                if ((this.LegNumberField.Equals(value) != true)) {
                    this.LegNumberField = value;
                    this.RaisePropertyChanged("LegNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NeedMobileFlag {
            get {
                return this.NeedMobileFlagField;
            }
            set {
                if ((this.NeedMobileFlagField.Equals(value) != true)) {
                    this.NeedMobileFlagField = value;
                    this.RaisePropertyChanged("NeedMobileFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransportPatient Patient {
            get {
                return this.PatientField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientField, value) != true)) {
                    this.PatientField = value;
                    this.RaisePropertyChanged("Patient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientData {
            get {
                return this.PatientDataField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientDataField, value) != true)) {
                    this.PatientDataField = value;
                    this.RaisePropertyChanged("PatientData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresEKGFlag {
            get {
                return this.PatientRequiresEKGFlagField;
            }
            set {
                if ((this.PatientRequiresEKGFlagField.Equals(value) != true)) {
                    this.PatientRequiresEKGFlagField = value;
                    this.RaisePropertyChanged("PatientRequiresEKGFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresFamilyRiderFlag {
            get {
                return this.PatientRequiresFamilyRiderFlagField;
            }
            set {
                if ((this.PatientRequiresFamilyRiderFlagField.Equals(value) != true)) {
                    this.PatientRequiresFamilyRiderFlagField = value;
                    this.RaisePropertyChanged("PatientRequiresFamilyRiderFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresIVFlag {
            get {
                return this.PatientRequiresIVFlagField;
            }
            set {
                if ((this.PatientRequiresIVFlagField.Equals(value) != true)) {
                    this.PatientRequiresIVFlagField = value;
                    this.RaisePropertyChanged("PatientRequiresIVFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresOxygenFlag {
            get {
                return this.PatientRequiresOxygenFlagField;
            }
            set {
                if ((this.PatientRequiresOxygenFlagField.Equals(value) != true)) {
                    this.PatientRequiresOxygenFlagField = value;
                    this.RaisePropertyChanged("PatientRequiresOxygenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresParamedic {
            get {
                return this.PatientRequiresParamedicField;
            }
            set {
                if ((this.PatientRequiresParamedicField.Equals(value) != true)) {
                    this.PatientRequiresParamedicField = value;
                    this.RaisePropertyChanged("PatientRequiresParamedic");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresPortACotFlag {
            get {
                return this.PatientRequiresPortACotFlagField;
            }
            set {
                if ((this.PatientRequiresPortACotFlagField.Equals(value) != true)) {
                    this.PatientRequiresPortACotFlagField = value;
                    this.RaisePropertyChanged("PatientRequiresPortACotFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresRestraintFlag {
            get {
                return this.PatientRequiresRestraintFlagField;
            }
            set {
                if ((this.PatientRequiresRestraintFlagField.Equals(value) != true)) {
                    this.PatientRequiresRestraintFlagField = value;
                    this.RaisePropertyChanged("PatientRequiresRestraintFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresStretcher {
            get {
                return this.PatientRequiresStretcherField;
            }
            set {
                if ((this.PatientRequiresStretcherField.Equals(value) != true)) {
                    this.PatientRequiresStretcherField = value;
                    this.RaisePropertyChanged("PatientRequiresStretcher");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresSuction {
            get {
                return this.PatientRequiresSuctionField;
            }
            set {
                if ((this.PatientRequiresSuctionField.Equals(value) != true)) {
                    this.PatientRequiresSuctionField = value;
                    this.RaisePropertyChanged("PatientRequiresSuction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PatientRequiresWheelchair {
            get {
                return this.PatientRequiresWheelchairField;
            }
            set {
                if ((this.PatientRequiresWheelchairField.Equals(value) != true)) {
                    this.PatientRequiresWheelchairField = value;
                    this.RaisePropertyChanged("PatientRequiresWheelchair");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Physician {
            get {
                return this.PhysicianField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicianField, value) != true)) {
                    this.PhysicianField = value;
                    this.RaisePropertyChanged("Physician");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransportPickupAddress PickupAddress {
            get {
                return this.PickupAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.PickupAddressField, value) != true)) {
                    this.PickupAddressField = value;
                    this.RaisePropertyChanged("PickupAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferringPhysician {
            get {
                return this.ReferringPhysicianField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferringPhysicianField, value) != true)) {
                    this.ReferringPhysicianField = value;
                    this.RaisePropertyChanged("ReferringPhysician");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransportResponseTime ResponseTime {
            get {
                return this.ResponseTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseTimeField, value) != true)) {
                    this.ResponseTimeField = value;
                    this.RaisePropertyChanged("ResponseTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseTreatment {
            get {
                return this.ResponseTreatmentField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseTreatmentField, value) != true)) {
                    this.ResponseTreatmentField = value;
                    this.RaisePropertyChanged("ResponseTreatment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransportResponseUnit ResponseUnit {
            get {
                return this.ResponseUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseUnitField, value) != true)) {
                    this.ResponseUnitField = value;
                    this.RaisePropertyChanged("ResponseUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransportSecondaryDestinationAddress SecondaryDestinationAddress {
            get {
                return this.SecondaryDestinationAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryDestinationAddressField, value) != true)) {
                    this.SecondaryDestinationAddressField = value;
                    this.RaisePropertyChanged("SecondaryDestinationAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransportSecondaryPickupAddress SecondaryPickupAddress {
            get {
                return this.SecondaryPickupAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryPickupAddressField, value) != true)) {
                    this.SecondaryPickupAddressField = value;
                    this.RaisePropertyChanged("SecondaryPickupAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SequenceNumber {
            get {
                return this.SequenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceNumberField, value) != true)) {
                    this.SequenceNumberField = value;
                    this.RaisePropertyChanged("SequenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialEquipment {
            get {
                return this.SpecialEquipmentField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialEquipmentField, value) != true)) {
                    this.SpecialEquipmentField = value;
                    this.RaisePropertyChanged("SpecialEquipment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportMileage {
            get {
                return this.TransportMileageField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportMileageField, value) != true)) {
                    this.TransportMileageField = value;
                    this.RaisePropertyChanged("TransportMileage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportMode {
            get {
                return this.TransportModeField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportModeField, value) != true)) {
                    this.TransportModeField = value;
                    this.RaisePropertyChanged("TransportMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportProtocol {
            get {
                return this.TransportProtocolField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportProtocolField, value) != true)) {
                    this.TransportProtocolField = value;
                    this.RaisePropertyChanged("TransportProtocol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TripType {
            get {
                return this.TripTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TripTypeField, value) != true)) {
                    this.TripTypeField = value;
                    this.RaisePropertyChanged("TripType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WaitAndReturn {
            get {
                return this.WaitAndReturnField;
            }
            set {
                if ((this.WaitAndReturnField.Equals(value) != true)) {
                    this.WaitAndReturnField = value;
                    this.RaisePropertyChanged("WaitAndReturn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarnOnLastCall {
            get {
                return this.WarnOnLastCallField;
            }
            set {
                if ((object.ReferenceEquals(this.WarnOnLastCallField, value) != true)) {
                    this.WarnOnLastCallField = value;
                    this.RaisePropertyChanged("WarnOnLastCall");
                }
            }
        }
    }
}
