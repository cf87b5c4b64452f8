#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System;
    
    
    /// <summary>
    ///  
    ///  Court Order - Warrant extension to Justice XML
    ///  
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchWarrantType))]
    public class WarrantType : CourtOrderType {
        
        private BailType warrantAppearanceBailField;
        
        private TextType warrantAppearanceBailForfeitTextField;
        
        private TextType warrantFurtherProcessingTextField;
        
        private TextType warrantLevelTextField;
        
        private TextType warrantExtraditionStateNameField;
        
        private TextType warrantExtraditionLimitationTextField;
        
        private string warrantExtraditionLimitationCodeField;
        
        private TextType warrantProbableCauseTextField;
        
        private ChargeType[] warrantChargeField;
        
        private AssetType[] warrantDesignatedAssetField;
        
        private TextType warrantPossibleDestinationTextField;
        
        private FinancialObligationType warrantServiceFeeDetailedField;
        
        private LengthMeasureType warrantServiceMileageMeasureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public BailType WarrantAppearanceBail {
            get {
                return this.warrantAppearanceBailField;
            }
            set {
                this.warrantAppearanceBailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType WarrantAppearanceBailForfeitText {
            get {
                return this.warrantAppearanceBailForfeitTextField;
            }
            set {
                this.warrantAppearanceBailForfeitTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType WarrantFurtherProcessingText {
            get {
                return this.warrantFurtherProcessingTextField;
            }
            set {
                this.warrantFurtherProcessingTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType WarrantLevelText {
            get {
                return this.warrantLevelTextField;
            }
            set {
                this.warrantLevelTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType WarrantExtraditionStateName {
            get {
                return this.warrantExtraditionStateNameField;
            }
            set {
                this.warrantExtraditionStateNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType WarrantExtraditionLimitationText {
            get {
                return this.warrantExtraditionLimitationTextField;
            }
            set {
                this.warrantExtraditionLimitationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string WarrantExtraditionLimitationCode {
            get {
                return this.warrantExtraditionLimitationCodeField;
            }
            set {
                this.warrantExtraditionLimitationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType WarrantProbableCauseText {
            get {
                return this.warrantProbableCauseTextField;
            }
            set {
                this.warrantProbableCauseTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WarrantCharge")]
        public ChargeType[] WarrantCharge {
            get {
                return this.warrantChargeField;
            }
            set {
                this.warrantChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WarrantDesignatedAsset")]
        public AssetType[] WarrantDesignatedAsset {
            get {
                return this.warrantDesignatedAssetField;
            }
            set {
                this.warrantDesignatedAssetField = value;
            }
        }
        
        /// <remarks/>
        public TextType WarrantPossibleDestinationText {
            get {
                return this.warrantPossibleDestinationTextField;
            }
            set {
                this.warrantPossibleDestinationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WarrantServiceFee.Detailed")]
        public FinancialObligationType WarrantServiceFeeDetailed {
            get {
                return this.warrantServiceFeeDetailedField;
            }
            set {
                this.warrantServiceFeeDetailedField = value;
            }
        }
        
        /// <remarks/>
        public LengthMeasureType WarrantServiceMileageMeasure {
            get {
                return this.warrantServiceMileageMeasureField;
            }
            set {
                this.warrantServiceMileageMeasureField = value;
            }
        }
    }
}

#pragma warning restore 1591
