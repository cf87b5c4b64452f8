namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miamiarrest.ws.ts")]
    public class AuthenticationResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string agencyIdField;
        
        private string agencyNameField;
        
        private string districtIdField;
        
        private string errorCodeField;
        
        private string errorMessageField;
        
        private string initialsField;
        
        private string subAgencyIdField;
        
        private string subAgencyNameField;
        
        private string[] userRolesField;
        
        private string usernameField;
        
        private string tsUserIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string agencyId {
            get {
                return this.agencyIdField;
            }
            set {
                this.agencyIdField = value;
                this.RaisePropertyChanged("agencyId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string agencyName {
            get {
                return this.agencyNameField;
            }
            set {
                this.agencyNameField = value;
                this.RaisePropertyChanged("agencyName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string districtId {
            get {
                return this.districtIdField;
            }
            set {
                this.districtIdField = value;
                this.RaisePropertyChanged("districtId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string errorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
                this.RaisePropertyChanged("errorCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
                this.RaisePropertyChanged("errorMessage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string initials {
            get {
                return this.initialsField;
            }
            set {
                this.initialsField = value;
                this.RaisePropertyChanged("initials");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string subAgencyId {
            get {
                return this.subAgencyIdField;
            }
            set {
                this.subAgencyIdField = value;
                this.RaisePropertyChanged("subAgencyId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string subAgencyName {
            get {
                return this.subAgencyNameField;
            }
            set {
                this.subAgencyNameField = value;
                this.RaisePropertyChanged("subAgencyName");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userRoles", IsNullable=false)]
        public string[] userRoles {
            get {
                return this.userRolesField;
            }
            set {
                this.userRolesField = value;
                this.RaisePropertyChanged("userRoles");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
                this.RaisePropertyChanged("username");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tsUserId {
            get {
                return this.tsUserIdField;
            }
            set {
                this.tsUserIdField = value;
                this.RaisePropertyChanged("tsUserId");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
