namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSInvolvedPatient", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSInvolvedPatient : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlertFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallForServiceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CounterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CriminalHistoryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLastAccessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JacketField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShirtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShoesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatsByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StatsCompleteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TravelDirectionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TravelModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponText1Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ActiveFlag {
            get {
                return this.ActiveFlagField;
            }
            set {
                if ((this.ActiveFlagField.Equals(value) != true)) {
                    this.ActiveFlagField = value;
                    this.RaisePropertyChanged("ActiveFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AlertFlag {
            get {
                return this.AlertFlagField;
            }
            set {
                if ((this.AlertFlagField.Equals(value) != true)) {
                    this.AlertFlagField = value;
                    this.RaisePropertyChanged("AlertFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallForServiceNumber {
            get {
                return this.CallForServiceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CallForServiceNumberField, value) != true)) {
                    this.CallForServiceNumberField = value;
                    this.RaisePropertyChanged("CallForServiceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryCode {
            get {
                return this.CategoryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryCodeField, value) != true)) {
                    this.CategoryCodeField = value;
                    this.RaisePropertyChanged("CategoryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryText {
            get {
                return this.CategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryTextField, value) != true)) {
                    this.CategoryTextField = value;
                    this.RaisePropertyChanged("CategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Counter {
            get {
                return this.CounterField;
            }
            set {
                if ((this.CounterField.Equals(value) != true)) {
                    this.CounterField = value;
                    this.RaisePropertyChanged("Counter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CriminalHistoryFlag {
            get {
                return this.CriminalHistoryFlagField;
            }
            set {
                if ((this.CriminalHistoryFlagField.Equals(value) != true)) {
                    this.CriminalHistoryFlagField = value;
                    this.RaisePropertyChanged("CriminalHistoryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLastAccessed {
            get {
                return this.DateLastAccessedField;
            }
            set {
                if ((this.DateLastAccessedField.Equals(value) != true)) {
                    this.DateLastAccessedField = value;
                    this.RaisePropertyChanged("DateLastAccessed");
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
        public string Hat {
            get {
                return this.HatField;
            }
            set {
                if ((object.ReferenceEquals(this.HatField, value) != true)) {
                    this.HatField = value;
                    this.RaisePropertyChanged("Hat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Jacket {
            get {
                return this.JacketField;
            }
            set {
                if ((object.ReferenceEquals(this.JacketField, value) != true)) {
                    this.JacketField = value;
                    this.RaisePropertyChanged("Jacket");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pants {
            get {
                return this.PantsField;
            }
            set {
                if ((object.ReferenceEquals(this.PantsField, value) != true)) {
                    this.PantsField = value;
                    this.RaisePropertyChanged("Pants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientNumber {
            get {
                return this.PatientNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientNumberField, value) != true)) {
                    this.PatientNumberField = value;
                    this.RaisePropertyChanged("PatientNumber");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shirt {
            get {
                return this.ShirtField;
            }
            set {
                if ((object.ReferenceEquals(this.ShirtField, value) != true)) {
                    this.ShirtField = value;
                    this.RaisePropertyChanged("Shirt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shoes {
            get {
                return this.ShoesField;
            }
            set {
                if ((object.ReferenceEquals(this.ShoesField, value) != true)) {
                    this.ShoesField = value;
                    this.RaisePropertyChanged("Shoes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatsBy {
            get {
                return this.StatsByField;
            }
            set {
                if ((object.ReferenceEquals(this.StatsByField, value) != true)) {
                    this.StatsByField = value;
                    this.RaisePropertyChanged("StatsBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StatsCompleteFlag {
            get {
                return this.StatsCompleteFlagField;
            }
            set {
                if ((this.StatsCompleteFlagField.Equals(value) != true)) {
                    this.StatsCompleteFlagField = value;
                    this.RaisePropertyChanged("StatsCompleteFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelDirectionText {
            get {
                return this.TravelDirectionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TravelDirectionTextField, value) != true)) {
                    this.TravelDirectionTextField = value;
                    this.RaisePropertyChanged("TravelDirectionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelMode {
            get {
                return this.TravelModeField;
            }
            set {
                if ((object.ReferenceEquals(this.TravelModeField, value) != true)) {
                    this.TravelModeField = value;
                    this.RaisePropertyChanged("TravelMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponText1 {
            get {
                return this.WeaponText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponText1Field, value) != true)) {
                    this.WeaponText1Field = value;
                    this.RaisePropertyChanged("WeaponText1");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSInvolvedPerson", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSInvolvedPerson : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlertFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallForServiceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CounterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CriminalHistoryFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateLastAccessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JacketField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Person PersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShirtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShoesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatsByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StatsCompleteFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TravelDirectionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TravelModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeaponText1Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ActiveFlag {
            get {
                return this.ActiveFlagField;
            }
            set {
                if ((this.ActiveFlagField.Equals(value) != true)) {
                    this.ActiveFlagField = value;
                    this.RaisePropertyChanged("ActiveFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AlertFlag {
            get {
                return this.AlertFlagField;
            }
            set {
                if ((this.AlertFlagField.Equals(value) != true)) {
                    this.AlertFlagField = value;
                    this.RaisePropertyChanged("AlertFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallForServiceNumber {
            get {
                return this.CallForServiceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CallForServiceNumberField, value) != true)) {
                    this.CallForServiceNumberField = value;
                    this.RaisePropertyChanged("CallForServiceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryCode {
            get {
                return this.CategoryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryCodeField, value) != true)) {
                    this.CategoryCodeField = value;
                    this.RaisePropertyChanged("CategoryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryText {
            get {
                return this.CategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryTextField, value) != true)) {
                    this.CategoryTextField = value;
                    this.RaisePropertyChanged("CategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Counter {
            get {
                return this.CounterField;
            }
            set {
                if ((this.CounterField.Equals(value) != true)) {
                    this.CounterField = value;
                    this.RaisePropertyChanged("Counter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CriminalHistoryFlag {
            get {
                return this.CriminalHistoryFlagField;
            }
            set {
                if ((this.CriminalHistoryFlagField.Equals(value) != true)) {
                    this.CriminalHistoryFlagField = value;
                    this.RaisePropertyChanged("CriminalHistoryFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateLastAccessed {
            get {
                return this.DateLastAccessedField;
            }
            set {
                if ((this.DateLastAccessedField.Equals(value) != true)) {
                    this.DateLastAccessedField = value;
                    this.RaisePropertyChanged("DateLastAccessed");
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
        public string Hat {
            get {
                return this.HatField;
            }
            set {
                if ((object.ReferenceEquals(this.HatField, value) != true)) {
                    this.HatField = value;
                    this.RaisePropertyChanged("Hat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Jacket {
            get {
                return this.JacketField;
            }
            set {
                if ((object.ReferenceEquals(this.JacketField, value) != true)) {
                    this.JacketField = value;
                    this.RaisePropertyChanged("Jacket");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pants {
            get {
                return this.PantsField;
            }
            set {
                if ((object.ReferenceEquals(this.PantsField, value) != true)) {
                    this.PantsField = value;
                    this.RaisePropertyChanged("Pants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientNumber {
            get {
                return this.PatientNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientNumberField, value) != true)) {
                    this.PatientNumberField = value;
                    this.RaisePropertyChanged("PatientNumber");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shirt {
            get {
                return this.ShirtField;
            }
            set {
                if ((object.ReferenceEquals(this.ShirtField, value) != true)) {
                    this.ShirtField = value;
                    this.RaisePropertyChanged("Shirt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shoes {
            get {
                return this.ShoesField;
            }
            set {
                if ((object.ReferenceEquals(this.ShoesField, value) != true)) {
                    this.ShoesField = value;
                    this.RaisePropertyChanged("Shoes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatsBy {
            get {
                return this.StatsByField;
            }
            set {
                if ((object.ReferenceEquals(this.StatsByField, value) != true)) {
                    this.StatsByField = value;
                    this.RaisePropertyChanged("StatsBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StatsCompleteFlag {
            get {
                return this.StatsCompleteFlagField;
            }
            set {
                if ((this.StatsCompleteFlagField.Equals(value) != true)) {
                    this.StatsCompleteFlagField = value;
                    this.RaisePropertyChanged("StatsCompleteFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelDirectionText {
            get {
                return this.TravelDirectionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TravelDirectionTextField, value) != true)) {
                    this.TravelDirectionTextField = value;
                    this.RaisePropertyChanged("TravelDirectionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TravelMode {
            get {
                return this.TravelModeField;
            }
            set {
                if ((object.ReferenceEquals(this.TravelModeField, value) != true)) {
                    this.TravelModeField = value;
                    this.RaisePropertyChanged("TravelMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeaponText1 {
            get {
                return this.WeaponText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.WeaponText1Field, value) != true)) {
                    this.WeaponText1Field = value;
                    this.RaisePropertyChanged("WeaponText1");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSInvolvedProperty", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSInvolvedProperty : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Property PropertyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Property Property {
            get {
                return this.PropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyField, value) != true)) {
                    this.PropertyField = value;
                    this.RaisePropertyChanged("Property");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSInvolvedVehicle", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSInvolvedVehicle : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BOLOFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvolvementTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterNameLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RecordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TowedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Vehicle VehicleField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BOLOFlag {
            get {
                return this.BOLOFlagField;
            }
            set {
                if ((this.BOLOFlagField.Equals(value) != true)) {
                    this.BOLOFlagField = value;
                    this.RaisePropertyChanged("BOLOFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentID {
            get {
                return this.IncidentIDField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentIDField, value) != true)) {
                    this.IncidentIDField = value;
                    this.RaisePropertyChanged("IncidentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvolvementTypeText {
            get {
                return this.InvolvementTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvementTypeTextField, value) != true)) {
                    this.InvolvementTypeTextField = value;
                    this.RaisePropertyChanged("InvolvementTypeText");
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
        public System.Nullable<int> Record {
            get {
                return this.RecordField;
            }
            set {
                if ((this.RecordField.Equals(value) != true)) {
                    this.RecordField = value;
                    this.RaisePropertyChanged("Record");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TowedFlag {
            get {
                return this.TowedFlagField;
            }
            set {
                if ((this.TowedFlagField.Equals(value) != true)) {
                    this.TowedFlagField = value;
                    this.RaisePropertyChanged("TowedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Vehicle Vehicle {
            get {
                return this.VehicleField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleField, value) != true)) {
                    this.VehicleField = value;
                    this.RaisePropertyChanged("Vehicle");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSInvolvedWeapon", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSInvolvedWeapon : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Property PropertyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Property Property {
            get {
                return this.PropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyField, value) != true)) {
                    this.PropertyField = value;
                    this.RaisePropertyChanged("Property");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSLocation : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressChangePerformedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateAddressChangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FixedDateAddressChangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressChangePerformedBy {
            get {
                return this.AddressChangePerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressChangePerformedByField, value) != true)) {
                    this.AddressChangePerformedByField = value;
                    this.RaisePropertyChanged("AddressChangePerformedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateAddressChange {
            get {
                return this.DateAddressChangeField;
            }
            set {
                if ((this.DateAddressChangeField.Equals(value) != true)) {
                    this.DateAddressChangeField = value;
                    this.RaisePropertyChanged("DateAddressChange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateTime {
            get {
                return this.DateTimeField;
            }
            set {
                if ((this.DateTimeField.Equals(value) != true)) {
                    this.DateTimeField = value;
                    this.RaisePropertyChanged("DateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FixedDateAddressChange {
            get {
                return this.FixedDateAddressChangeField;
            }
            set {
                if ((this.FixedDateAddressChangeField.Equals(value) != true)) {
                    this.FixedDateAddressChangeField = value;
                    this.RaisePropertyChanged("FixedDateAddressChange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentNumber {
            get {
                return this.IncidentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentNumberField, value) != true)) {
                    this.IncidentNumberField = value;
                    this.RaisePropertyChanged("IncidentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSNG911Information", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSNG911Information : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.NG911 NG911Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.NG911 NG911 {
            get {
                return this.NG911Field;
            }
            set {
                if ((object.ReferenceEquals(this.NG911Field, value) != true)) {
                    this.NG911Field = value;
                    this.RaisePropertyChanged("NG911");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NG911EventHistory", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class NG911EventHistory : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.NG911History NG911HistoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.NG911History NG911History {
            get {
                return this.NG911HistoryField;
            }
            set {
                if ((object.ReferenceEquals(this.NG911HistoryField, value) != true)) {
                    this.NG911HistoryField = value;
                    this.RaisePropertyChanged("NG911History");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NG911Note", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class NG911Note : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Narrative NarrativeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Narrative Narrative {
            get {
                return this.NarrativeField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativeField, value) != true)) {
                    this.NarrativeField = value;
                    this.RaisePropertyChanged("Narrative");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NG911TDDText", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class NG911TDDText : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.NG911TDD NG911TDDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.NG911TDD NG911TDD {
            get {
                return this.NG911TDDField;
            }
            set {
                if ((object.ReferenceEquals(this.NG911TDDField, value) != true)) {
                    this.NG911TDDField = value;
                    this.RaisePropertyChanged("NG911TDD");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSNarrative : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Narrative NarrativeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Narrative Narrative {
            get {
                return this.NarrativeField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativeField, value) != true)) {
                    this.NarrativeField = value;
                    this.RaisePropertyChanged("Narrative");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSResponseDestinationLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSResponseDestinationLocation : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location LocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Location Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CFSTow", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class CFSTow : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.TowRecord TowRecordField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.TowRecord TowRecord {
            get {
                return this.TowRecordField;
            }
            set {
                if ((object.ReferenceEquals(this.TowRecordField, value) != true)) {
                    this.TowRecordField = value;
                    this.RaisePropertyChanged("TowRecord");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowCompany", Namespace="http://quavevik.com/IQ/2012/8")]
    public partial class TowCompany : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization OrganizationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.Organization Organization {
            get {
                return this.OrganizationField;
            }
            set {
                if ((object.ReferenceEquals(this.OrganizationField, value) != true)) {
                    this.OrganizationField = value;
                    this.RaisePropertyChanged("Organization");
                }
            }
        }
    }
}
