namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Disposition", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public class Disposition : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallDispositionPerformedByField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallForServiceNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseDispositionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseDispositionCodeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseDispositionTextField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseStatusCode1Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseStatusCode2Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseStatusCode3Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseStatusText1Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseText1Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseText2Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseText3Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateDispositionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFinalDispositionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCodeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCodeTextField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionCourtTextField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionStatusCodeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionStatusText1Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionStatusText2Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispositionStatusText3Field;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinalDispositionCodeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinalDispositionTextField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InitialDispositionCodeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InitialDispositionTextField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitCallSignField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallDispositionPerformedBy {
            get {
                return this.CallDispositionPerformedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CallDispositionPerformedByField, value) != true)) {
                    this.CallDispositionPerformedByField = value;
                    this.RaisePropertyChanged("CallDispositionPerformedBy");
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
        public string CaseDisposition {
            get {
                return this.CaseDispositionField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseDispositionField, value) != true)) {
                    this.CaseDispositionField = value;
                    this.RaisePropertyChanged("CaseDisposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseDispositionCode {
            get {
                return this.CaseDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseDispositionCodeField, value) != true)) {
                    this.CaseDispositionCodeField = value;
                    this.RaisePropertyChanged("CaseDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseDispositionText {
            get {
                return this.CaseDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseDispositionTextField, value) != true)) {
                    this.CaseDispositionTextField = value;
                    this.RaisePropertyChanged("CaseDispositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseStatusCode1 {
            get {
                return this.CaseStatusCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseStatusCode1Field, value) != true)) {
                    this.CaseStatusCode1Field = value;
                    this.RaisePropertyChanged("CaseStatusCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseStatusCode2 {
            get {
                return this.CaseStatusCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseStatusCode2Field, value) != true)) {
                    this.CaseStatusCode2Field = value;
                    this.RaisePropertyChanged("CaseStatusCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseStatusCode3 {
            get {
                return this.CaseStatusCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseStatusCode3Field, value) != true)) {
                    this.CaseStatusCode3Field = value;
                    this.RaisePropertyChanged("CaseStatusCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseStatusText1 {
            get {
                return this.CaseStatusText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseStatusText1Field, value) != true)) {
                    this.CaseStatusText1Field = value;
                    this.RaisePropertyChanged("CaseStatusText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseText1 {
            get {
                return this.CaseText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseText1Field, value) != true)) {
                    this.CaseText1Field = value;
                    this.RaisePropertyChanged("CaseText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseText2 {
            get {
                return this.CaseText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseText2Field, value) != true)) {
                    this.CaseText2Field = value;
                    this.RaisePropertyChanged("CaseText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseText3 {
            get {
                return this.CaseText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseText3Field, value) != true)) {
                    this.CaseText3Field = value;
                    this.RaisePropertyChanged("CaseText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateDisposition {
            get {
                return this.DateDispositionField;
            }
            set {
                if ((this.DateDispositionField.Equals(value) != true)) {
                    this.DateDispositionField = value;
                    this.RaisePropertyChanged("DateDisposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateFinalDisposition {
            get {
                return this.DateFinalDispositionField;
            }
            set {
                if ((this.DateFinalDispositionField.Equals(value) != true)) {
                    this.DateFinalDispositionField = value;
                    this.RaisePropertyChanged("DateFinalDisposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCode {
            get {
                return this.DispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCodeField, value) != true)) {
                    this.DispositionCodeField = value;
                    this.RaisePropertyChanged("DispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCodeText {
            get {
                return this.DispositionCodeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCodeTextField, value) != true)) {
                    this.DispositionCodeTextField = value;
                    this.RaisePropertyChanged("DispositionCodeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionCourtText {
            get {
                return this.DispositionCourtTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionCourtTextField, value) != true)) {
                    this.DispositionCourtTextField = value;
                    this.RaisePropertyChanged("DispositionCourtText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionDescription {
            get {
                return this.DispositionDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionDescriptionField, value) != true)) {
                    this.DispositionDescriptionField = value;
                    this.RaisePropertyChanged("DispositionDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionStatusCode {
            get {
                return this.DispositionStatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionStatusCodeField, value) != true)) {
                    this.DispositionStatusCodeField = value;
                    this.RaisePropertyChanged("DispositionStatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionStatusText1 {
            get {
                return this.DispositionStatusText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionStatusText1Field, value) != true)) {
                    this.DispositionStatusText1Field = value;
                    this.RaisePropertyChanged("DispositionStatusText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionStatusText2 {
            get {
                return this.DispositionStatusText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionStatusText2Field, value) != true)) {
                    this.DispositionStatusText2Field = value;
                    this.RaisePropertyChanged("DispositionStatusText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispositionStatusText3 {
            get {
                return this.DispositionStatusText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DispositionStatusText3Field, value) != true)) {
                    this.DispositionStatusText3Field = value;
                    this.RaisePropertyChanged("DispositionStatusText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinalDispositionCode {
            get {
                return this.FinalDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FinalDispositionCodeField, value) != true)) {
                    this.FinalDispositionCodeField = value;
                    this.RaisePropertyChanged("FinalDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinalDispositionText {
            get {
                return this.FinalDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FinalDispositionTextField, value) != true)) {
                    this.FinalDispositionTextField = value;
                    this.RaisePropertyChanged("FinalDispositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InitialDispositionCode {
            get {
                return this.InitialDispositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InitialDispositionCodeField, value) != true)) {
                    this.InitialDispositionCodeField = value;
                    this.RaisePropertyChanged("InitialDispositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InitialDispositionText {
            get {
                return this.InitialDispositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InitialDispositionTextField, value) != true)) {
                    this.InitialDispositionTextField = value;
                    this.RaisePropertyChanged("InitialDispositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitCallSign {
            get {
                return this.UnitCallSignField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitCallSignField, value) != true)) {
                    this.UnitCallSignField = value;
                    this.RaisePropertyChanged("UnitCallSign");
                }
            }
        }
    }
}
