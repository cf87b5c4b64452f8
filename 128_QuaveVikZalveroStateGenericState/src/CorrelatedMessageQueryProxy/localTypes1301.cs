namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class CollectNameSearchResultsType : ComplexObjectType {
        private string totalNameHitCountField;
        private string startingNameHitCountField;
        private string endingNameHitCountField;
        public string TotalNameHitCount {
            get {
                return this.totalNameHitCountField;
            }
            set {
                this.totalNameHitCountField = value;
            }
        }
        public string StartingNameHitCount {
            get {
                return this.startingNameHitCountField;
            }
            set {
                this.startingNameHitCountField = value;
            }
        }
        public string EndingNameHitCount {
            get {
                return this.endingNameHitCountField;
            }
            set {
                this.endingNameHitCountField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class CollectOLNSearchResultsType : ComplexObjectType {
        private string totalOLNHitCountField;
        private string startingOLNHitCountField;
        private string endingOLNHitCountField;
        public string TotalOLNHitCount {
            get {
                return this.totalOLNHitCountField;
            }
            set {
                this.totalOLNHitCountField = value;
            }
        }
        public string StartingOLNHitCount {
            get {
                return this.startingOLNHitCountField;
            }
            set {
                this.startingOLNHitCountField = value;
            }
        }
        public string EndingOLNHitCount {
            get {
                return this.endingOLNHitCountField;
            }
            set {
                this.endingOLNHitCountField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class CollectVinSearchResultsType : ComplexObjectType {
        private string totalVinHitCountField;
        private string startingVinHitCountField;
        private string endingVinHitCountField;
        public string TotalVinHitCount {
            get {
                return this.totalVinHitCountField;
            }
            set {
                this.totalVinHitCountField = value;
            }
        }
        public string StartingVinHitCount {
            get {
                return this.startingVinHitCountField;
            }
            set {
                this.startingVinHitCountField = value;
            }
        }
        public string EndingVinHitCount {
            get {
                return this.endingVinHitCountField;
            }
            set {
                this.endingVinHitCountField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class CollectZipSearchResultsType : ComplexObjectType {
        private string totalZipHitCountField;
        private string startingZipHitCountField;
        private string endingZipHitCountField;
        public string TotalZipHitCount {
            get {
                return this.totalZipHitCountField;
            }
            set {
                this.totalZipHitCountField = value;
            }
        }
        public string StartingZipHitCount {
            get {
                return this.startingZipHitCountField;
            }
            set {
                this.startingZipHitCountField = value;
            }
        }
        public string EndingZipHitCount {
            get {
                return this.endingZipHitCountField;
            }
            set {
                this.endingZipHitCountField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class CollectSOCSearchResultsType : ComplexObjectType {
        private string totalSOCHitCountField;
        private string startingSOCHitCountField;
        private string endingSOCHitCountField;
        public string TotalSOCHitCount {
            get {
                return this.totalSOCHitCountField;
            }
            set {
                this.totalSOCHitCountField = value;
            }
        }
        public string StartingSOCHitCount {
            get {
                return this.startingSOCHitCountField;
            }
            set {
                this.startingSOCHitCountField = value;
            }
        }
        public string EndingSOCHitCount {
            get {
                return this.endingSOCHitCountField;
            }
            set {
                this.endingSOCHitCountField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://records.agency.example/queries/1.1")]
    public partial class CollectPVOriSearchCountersType : ComplexObjectType {
        private string totalORIHitCountField;
        private string startingORIHitCountField;
        private string endingORIHitCountField;
        public string TotalORIHitCount {
            get {
                return this.totalORIHitCountField;
            }
            set {
                this.totalORIHitCountField = value;
            }
        }
        public string StartingORIHitCount {
            get {
                return this.startingORIHitCountField;
            }
            set {
                this.startingORIHitCountField = value;
            }
        }
        public string EndingORIHitCount {
            get {
                return this.endingORIHitCountField;
            }
            set {
                this.endingORIHitCountField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://records.agency.example/ext/1.1")]
    public partial class DmvDriverDetailsTypeMedical {
        
        private string selfCertificationField;
        
        private string certificationField;
        
        private string certificationExpirationDateField;
        
        private string federalVarianceField;
        
        private string skillPerformanceEvaluationField;
        
        public string SelfCertification {
            get {
                return this.selfCertificationField;
            }
            set {
                this.selfCertificationField = value;
            }
        }
        
        public string Certification {
            get {
                return this.certificationField;
            }
            set {
                this.certificationField = value;
            }
        }
        
        public string CertificationExpirationDate {
            get {
                return this.certificationExpirationDateField;
            }
            set {
                this.certificationExpirationDateField = value;
            }
        }
        
        public string FederalVariance {
            get {
                return this.federalVarianceField;
            }
            set {
                this.federalVarianceField = value;
            }
        }
        
        public string SkillPerformanceEvaluation {
            get {
                return this.skillPerformanceEvaluationField;
            }
            set {
                this.skillPerformanceEvaluationField = value;
            }
        }
    }

}
