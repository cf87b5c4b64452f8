#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System;
    
    
    /// <summary>
    ///  
    ///  Court Order Bail
    ///  
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class BailType : ActivityType {
        
        private AmountType bailSetAmountField;
        
        private CourtType bailSetCourtField;
        
        private SubjectType bailSubjectField;
        
        private System.DateTime bailHearingDateField;
        
        private bool bailHearingDateFieldSpecified;
        
        private System.DateTime bailPostedDateField;
        
        private bool bailPostedDateFieldSpecified;
        
        private System.DateTime bailRevokedDateField;
        
        private bool bailRevokedDateFieldSpecified;
        
        private TextType bailRequirementTextField;
        
        private TextType bailConditionDescriptionTextField;
        
        private AmountType bailPostedAmountField;
        
        private BondType bailPostedBondField;
        
        /// <remarks/>
        public AmountType BailSetAmount {
            get {
                return this.bailSetAmountField;
            }
            set {
                this.bailSetAmountField = value;
            }
        }
        
        /// <remarks/>
        public CourtType BailSetCourt {
            get {
                return this.bailSetCourtField;
            }
            set {
                this.bailSetCourtField = value;
            }
        }
        
        /// <remarks/>
        public SubjectType BailSubject {
            get {
                return this.bailSubjectField;
            }
            set {
                this.bailSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BailHearingDate {
            get {
                return this.bailHearingDateField;
            }
            set {
                this.bailHearingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BailHearingDateSpecified {
            get {
                return this.bailHearingDateFieldSpecified;
            }
            set {
                this.bailHearingDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BailPostedDate {
            get {
                return this.bailPostedDateField;
            }
            set {
                this.bailPostedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BailPostedDateSpecified {
            get {
                return this.bailPostedDateFieldSpecified;
            }
            set {
                this.bailPostedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BailRevokedDate {
            get {
                return this.bailRevokedDateField;
            }
            set {
                this.bailRevokedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BailRevokedDateSpecified {
            get {
                return this.bailRevokedDateFieldSpecified;
            }
            set {
                this.bailRevokedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType BailRequirementText {
            get {
                return this.bailRequirementTextField;
            }
            set {
                this.bailRequirementTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType BailConditionDescriptionText {
            get {
                return this.bailConditionDescriptionTextField;
            }
            set {
                this.bailConditionDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public AmountType BailPostedAmount {
            get {
                return this.bailPostedAmountField;
            }
            set {
                this.bailPostedAmountField = value;
            }
        }
        
        /// <remarks/>
        public BondType BailPostedBond {
            get {
                return this.bailPostedBondField;
            }
            set {
                this.bailPostedBondField = value;
            }
        }
    }
}

#pragma warning restore 1591
