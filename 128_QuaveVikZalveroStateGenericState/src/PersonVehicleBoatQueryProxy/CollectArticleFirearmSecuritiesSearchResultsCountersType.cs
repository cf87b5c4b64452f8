namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectArticleFirearmSecuritiesSearchResultsCountersType : ComplexObjectType {
        
        private string totalArticleHitCountField;
        
        private string startingArticleHitCountField;
        
        private string endingArticleHitCountField;
        
        private string totalSecurityHitCountField;
        
        private string startingSecurityHitCountField;
        
        private string endingSecurityHitCountField;
        
        private string totalGunHitCountField;
        
        private string startingGunHitCountField;
        
        private string endingGunHitCountField;
        
        private string totalModusHitCountField;
        
        private string startingModusHitCountField;
        
        private string endingModusHitCountField;
        
        private string totalOwnerTypeHitCountField;
        
        private string startingOwnerTypeHitCountField;
        
        private string endingOwnerTypeHitCountField;
        
        private string totalOwnerCaseHitCountField;
        
        private string startingOwnerCaseHitCountField;
        
        private string endingOwnerCaseHitCountField;
        
        private string totalOwnerSocHitCountField;
        
        private string startingOwnerSocHitCountField;
        
        private string endingOwnerSocHitCountField;
        
        public string TotalArticleHitCount {
            get {
                return this.totalArticleHitCountField;
            }
            set {
                this.totalArticleHitCountField = value;
            }
        }
        
        public string StartingArticleHitCount {
            get {
                return this.startingArticleHitCountField;
            }
            set {
                this.startingArticleHitCountField = value;
            }
        }
        
        public string EndingArticleHitCount {
            get {
                return this.endingArticleHitCountField;
            }
            set {
                this.endingArticleHitCountField = value;
            }
        }
        
        public string TotalSecurityHitCount {
            get {
                return this.totalSecurityHitCountField;
            }
            set {
                this.totalSecurityHitCountField = value;
            }
        }
        
        public string StartingSecurityHitCount {
            get {
                return this.startingSecurityHitCountField;
            }
            set {
                this.startingSecurityHitCountField = value;
            }
        }
        
        public string EndingSecurityHitCount {
            get {
                return this.endingSecurityHitCountField;
            }
            set {
                this.endingSecurityHitCountField = value;
            }
        }
        
        public string TotalGunHitCount {
            get {
                return this.totalGunHitCountField;
            }
            set {
                this.totalGunHitCountField = value;
            }
        }
        
        public string StartingGunHitCount {
            get {
                return this.startingGunHitCountField;
            }
            set {
                this.startingGunHitCountField = value;
            }
        }
        
        public string EndingGunHitCount {
            get {
                return this.endingGunHitCountField;
            }
            set {
                this.endingGunHitCountField = value;
            }
        }
        
        public string TotalModusHitCount {
            get {
                return this.totalModusHitCountField;
            }
            set {
                this.totalModusHitCountField = value;
            }
        }
        
        public string StartingModusHitCount {
            get {
                return this.startingModusHitCountField;
            }
            set {
                this.startingModusHitCountField = value;
            }
        }
        
        public string EndingModusHitCount {
            get {
                return this.endingModusHitCountField;
            }
            set {
                this.endingModusHitCountField = value;
            }
        }
        
        public string TotalOwnerTypeHitCount {
            get {
                return this.totalOwnerTypeHitCountField;
            }
            set {
                this.totalOwnerTypeHitCountField = value;
            }
        }
        
        public string StartingOwnerTypeHitCount {
            get {
                return this.startingOwnerTypeHitCountField;
            }
            set {
                this.startingOwnerTypeHitCountField = value;
            }
        }
        
        public string EndingOwnerTypeHitCount {
            get {
                return this.endingOwnerTypeHitCountField;
            }
            set {
                this.endingOwnerTypeHitCountField = value;
            }
        }
        
        public string TotalOwnerCaseHitCount {
            get {
                return this.totalOwnerCaseHitCountField;
            }
            set {
                this.totalOwnerCaseHitCountField = value;
            }
        }
        
        public string StartingOwnerCaseHitCount {
            get {
                return this.startingOwnerCaseHitCountField;
            }
            set {
                this.startingOwnerCaseHitCountField = value;
            }
        }
        
        public string EndingOwnerCaseHitCount {
            get {
                return this.endingOwnerCaseHitCountField;
            }
            set {
                this.endingOwnerCaseHitCountField = value;
            }
        }
        
        public string TotalOwnerSocHitCount {
            get {
                return this.totalOwnerSocHitCountField;
            }
            set {
                this.totalOwnerSocHitCountField = value;
            }
        }
        
        public string StartingOwnerSocHitCount {
            get {
                return this.startingOwnerSocHitCountField;
            }
            set {
                this.startingOwnerSocHitCountField = value;
            }
        }
        
        public string EndingOwnerSocHitCount {
            get {
                return this.endingOwnerSocHitCountField;
            }
            set {
                this.endingOwnerSocHitCountField = value;
            }
        }
    }
}
