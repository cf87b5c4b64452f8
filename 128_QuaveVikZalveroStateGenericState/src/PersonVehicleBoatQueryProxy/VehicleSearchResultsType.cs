using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectVinSearchResultsType : ComplexObjectType {
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectOLNSearchResultsType : ComplexObjectType {
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectZipSearchResultsType : ComplexObjectType {
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectPVOriSearchCountersType : ComplexObjectType {
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectSOCSearchResultsType : ComplexObjectType {
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectVYRSearchResultsType : ComplexObjectType {
        
        private string totalVYRHitCountField;
        
        private string startingVYRHitCountField;
        
        private string endingVYRHitCountField;
        
        public string TotalVYRHitCount {
            get {
                return this.totalVYRHitCountField;
            }
            set {
                this.totalVYRHitCountField = value;
            }
        }
        
        public string StartingVYRHitCount {
            get {
                return this.startingVYRHitCountField;
            }
            set {
                this.startingVYRHitCountField = value;
            }
        }
        
        public string EndingVYRHitCount {
            get {
                return this.endingVYRHitCountField;
            }
            set {
                this.endingVYRHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectFBISearchResultsType : ComplexObjectType {
        
        private string totalFBIHitCountField;
        
        private string startingFBIHitCountField;
        
        private string endingFBIHitCountField;
        
        public string TotalFBIHitCount {
            get {
                return this.totalFBIHitCountField;
            }
            set {
                this.totalFBIHitCountField = value;
            }
        }
        
        public string StartingFBIHitCount {
            get {
                return this.startingFBIHitCountField;
            }
            set {
                this.startingFBIHitCountField = value;
            }
        }
        
        public string EndingFBIHitCount {
            get {
                return this.endingFBIHitCountField;
            }
            set {
                this.endingFBIHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectMNUSearchResultsType : ComplexObjectType {
        
        private string totalMNUHitCountField;
        
        private string startingMNUHitCountField;
        
        private string endingMNUHitCountField;
        
        public string TotalMNUHitCount {
            get {
                return this.totalMNUHitCountField;
            }
            set {
                this.totalMNUHitCountField = value;
            }
        }
        
        public string StartingMNUHitCount {
            get {
                return this.startingMNUHitCountField;
            }
            set {
                this.startingMNUHitCountField = value;
            }
        }
        
        public string EndingMNUHitCount {
            get {
                return this.endingMNUHitCountField;
            }
            set {
                this.endingMNUHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class RegistrationSearchResultsType : ComplexObjectType {
        
        private string totalRegHitCountField;
        
        private string startingRegHitCountField;
        
        private string endingRegHitCountField;
        
        public string TotalRegHitCount {
            get {
                return this.totalRegHitCountField;
            }
            set {
                this.totalRegHitCountField = value;
            }
        }
        
        public string StartingRegHitCount {
            get {
                return this.startingRegHitCountField;
            }
            set {
                this.startingRegHitCountField = value;
            }
        }
        
        public string EndingRegHitCount {
            get {
                return this.endingRegHitCountField;
            }
            set {
                this.endingRegHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class OperatorLicenseSearchResultsType : ComplexObjectType {
        
        private string totalOpLicHitCountField;
        
        private string startingOpLicHitCountField;
        
        private string endingOpLicHitCountField;
        
        public string TotalOpLicHitCount {
            get {
                return this.totalOpLicHitCountField;
            }
            set {
                this.totalOpLicHitCountField = value;
            }
        }
        
        public string StartingOpLicHitCount {
            get {
                return this.startingOpLicHitCountField;
            }
            set {
                this.startingOpLicHitCountField = value;
            }
        }
        
        public string EndingOpLicHitCount {
            get {
                return this.endingOpLicHitCountField;
            }
            set {
                this.endingOpLicHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class DMVLicensePlateSearchResultsType : ComplexObjectType {
        
        private string totalPlateHitCountField;
        
        private string startingPlateHitCountField;
        
        private string endingPlateHitCountField;
        
        public string TotalPlateHitCount {
            get {
                return this.totalPlateHitCountField;
            }
            set {
                this.totalPlateHitCountField = value;
            }
        }
        
        public string StartingPlateHitCount {
            get {
                return this.startingPlateHitCountField;
            }
            set {
                this.startingPlateHitCountField = value;
            }
        }
        
        public string EndingPlateHitCount {
            get {
                return this.endingPlateHitCountField;
            }
            set {
                this.endingPlateHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectREGSearchResultsType : ComplexObjectType {
        
        private string totalREGHitCountField;
        
        private string startingREGHitCountField;
        
        private string endingREGHitCountField;
        
        public string TotalREGHitCount {
            get {
                return this.totalREGHitCountField;
            }
            set {
                this.totalREGHitCountField = value;
            }
        }
        
        public string StartingREGHitCount {
            get {
                return this.startingREGHitCountField;
            }
            set {
                this.startingREGHitCountField = value;
            }
        }
        
        public string EndingREGHitCount {
            get {
                return this.endingREGHitCountField;
            }
            set {
                this.endingREGHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectBMASearchResultsType : ComplexObjectType {
        
        private string totalBMAHitCountField;
        
        private string startingBMAHitCountField;
        
        private string endingBMAHitCountField;
        
        public string TotalBMAHitCount {
            get {
                return this.totalBMAHitCountField;
            }
            set {
                this.totalBMAHitCountField = value;
            }
        }
        
        public string StartingBMAHitCount {
            get {
                return this.startingBMAHitCountField;
            }
            set {
                this.startingBMAHitCountField = value;
            }
        }
        
        public string EndingBMAHitCount {
            get {
                return this.endingBMAHitCountField;
            }
            set {
                this.endingBMAHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectBHNSearchResultsType : ComplexObjectType {
        
        private string totalBHNHitCountField;
        
        private string startingBHNHitCountField;
        
        private string endingBHNHitCountField;
        
        public string TotalBHNHitCount {
            get {
                return this.totalBHNHitCountField;
            }
            set {
                this.totalBHNHitCountField = value;
            }
        }
        
        public string StartingBHNHitCount {
            get {
                return this.startingBHNHitCountField;
            }
            set {
                this.startingBHNHitCountField = value;
            }
        }
        
        public string EndingBHNHitCount {
            get {
                return this.endingBHNHitCountField;
            }
            set {
                this.endingBHNHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectCertificateSearchResultsType : ComplexObjectType {
        
        private string totalCertificateHitCountField;
        
        private string startingCertificateHitCountField;
        
        private string endingCertificateHitCountField;
        
        public string TotalCertificateHitCount {
            get {
                return this.totalCertificateHitCountField;
            }
            set {
                this.totalCertificateHitCountField = value;
            }
        }
        
        public string StartingCertificateHitCount {
            get {
                return this.startingCertificateHitCountField;
            }
            set {
                this.startingCertificateHitCountField = value;
            }
        }
        
        public string EndingCertificateHitCount {
            get {
                return this.endingCertificateHitCountField;
            }
            set {
                this.endingCertificateHitCountField = value;
            }
        }
    }
}
