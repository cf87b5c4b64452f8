namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="JailTransportInmate", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class JailTransportInmate : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CurrentInmateBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CurrentInmateWRBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CurrentlyIsolatedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateBeginSuspendField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateEndSuspendField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctorPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FingerprintRegisteredFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InmateCommissaryBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JailInmateLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person PersonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CurrentInmateBalance {
            get {
                return this.CurrentInmateBalanceField;
            }
            set {
                if ((this.CurrentInmateBalanceField.Equals(value) != true)) {
                    this.CurrentInmateBalanceField = value;
                    this.RaisePropertyChanged("CurrentInmateBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CurrentInmateWRBalance {
            get {
                return this.CurrentInmateWRBalanceField;
            }
            set {
                if ((this.CurrentInmateWRBalanceField.Equals(value) != true)) {
                    this.CurrentInmateWRBalanceField = value;
                    this.RaisePropertyChanged("CurrentInmateWRBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CurrentlyIsolatedFlag {
            get {
                return this.CurrentlyIsolatedFlagField;
            }
            set {
                if ((this.CurrentlyIsolatedFlagField.Equals(value) != true)) {
                    this.CurrentlyIsolatedFlagField = value;
                    this.RaisePropertyChanged("CurrentlyIsolatedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateBeginSuspend {
            get {
                return this.DateBeginSuspendField;
            }
            set {
                if ((this.DateBeginSuspendField.Equals(value) != true)) {
                    this.DateBeginSuspendField = value;
                    this.RaisePropertyChanged("DateBeginSuspend");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateEndSuspend {
            get {
                return this.DateEndSuspendField;
            }
            set {
                if ((this.DateEndSuspendField.Equals(value) != true)) {
                    this.DateEndSuspendField = value;
                    this.RaisePropertyChanged("DateEndSuspend");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctorName {
            get {
                return this.DoctorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctorNameField, value) != true)) {
                    this.DoctorNameField = value;
                    this.RaisePropertyChanged("DoctorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctorPhoneNumber {
            get {
                return this.DoctorPhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctorPhoneNumberField, value) != true)) {
                    this.DoctorPhoneNumberField = value;
                    this.RaisePropertyChanged("DoctorPhoneNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedBy {
            get {
                return this.EditedByField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedByField, value) != true)) {
                    this.EditedByField = value;
                    this.RaisePropertyChanged("EditedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedLocation {
            get {
                return this.EditedLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedLocationField, value) != true)) {
                    this.EditedLocationField = value;
                    this.RaisePropertyChanged("EditedLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredBy {
            get {
                return this.EnteredByField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredByField, value) != true)) {
                    this.EnteredByField = value;
                    this.RaisePropertyChanged("EnteredBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredLocation {
            get {
                return this.EnteredLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredLocationField, value) != true)) {
                    this.EnteredLocationField = value;
                    this.RaisePropertyChanged("EnteredLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FingerprintRegisteredFlag {
            get {
                return this.FingerprintRegisteredFlagField;
            }
            set {
                if ((this.FingerprintRegisteredFlagField.Equals(value) != true)) {
                    this.FingerprintRegisteredFlagField = value;
                    this.RaisePropertyChanged("FingerprintRegisteredFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> InmateCommissaryBalance {
            get {
                return this.InmateCommissaryBalanceField;
            }
            set {
                if ((this.InmateCommissaryBalanceField.Equals(value) != true)) {
                    this.InmateCommissaryBalanceField = value;
                    this.RaisePropertyChanged("InmateCommissaryBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JailInmateLink {
            get {
                return this.JailInmateLinkField;
            }
            set {
                if ((this.JailInmateLinkField.Equals(value) != true)) {
                    this.JailInmateLinkField = value;
                    this.RaisePropertyChanged("JailInmateLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterAddressLink {
            get {
                return this.MasterAddressLinkField;
            }
            set {
                if ((this.MasterAddressLinkField.Equals(value) != true)) {
                    this.MasterAddressLinkField = value;
                    this.RaisePropertyChanged("MasterAddressLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterNameLink {
            get {
                return this.MasterNameLinkField;
            }
            set {
                if ((this.MasterNameLinkField.Equals(value) != true)) {
                    this.MasterNameLinkField = value;
                    this.RaisePropertyChanged("MasterNameLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person Person {
            get {
                return this.PersonField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonField, value) != true)) {
                    this.PersonField = value;
                    this.RaisePropertyChanged("Person");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="JailTransportNonInmate", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class JailTransportNonInmate : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person PersonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person Person {
            get {
                return this.PersonField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonField, value) != true)) {
                    this.PersonField = value;
                    this.RaisePropertyChanged("Person");
                }
            }
        }
    }
}
