namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://miamiarrest.ws.ts")]
    public class ArrestReports : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ArrestReportSummary[] arrestReportSummariesField;
        
        private System.Nullable<System.DateTime> searchDateField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("arrestReportSummaries", IsNullable=false)]
        public ArrestReportSummary[] arrestReportSummaries {
            get {
                return this.arrestReportSummariesField;
            }
            set {
                this.arrestReportSummariesField = value;
                this.RaisePropertyChanged("arrestReportSummaries");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> searchDate {
            get {
                return this.searchDateField;
            }
            set {
                this.searchDateField = value;
                this.RaisePropertyChanged("searchDate");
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
