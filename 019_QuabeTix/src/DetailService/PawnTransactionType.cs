namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class PawnTransactionType : ActivityType {
        
        private InsuredOrganizationType[] pawnTransactionPledgerOrganizationField;
        
        private InsuredPersonType[] pawnTransactionPledgerPersonField;
        
        private FinancialObligationType pawnTransactionFeeDetailedField;
        
        private AmountType pawnTransactionChargeAmountField;
        
        private PercentageType pawnTransactionMonthlyPercentageField;
        
        private AssetType[] pawnTransactionInvolvedAssetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PawnTransactionPledger.Organization")]
        public InsuredOrganizationType[] PawnTransactionPledgerOrganization {
            get {
                return this.pawnTransactionPledgerOrganizationField;
            }
            set {
                this.pawnTransactionPledgerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PawnTransactionPledger.Person")]
        public InsuredPersonType[] PawnTransactionPledgerPerson {
            get {
                return this.pawnTransactionPledgerPersonField;
            }
            set {
                this.pawnTransactionPledgerPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PawnTransactionFee.Detailed")]
        public FinancialObligationType PawnTransactionFeeDetailed {
            get {
                return this.pawnTransactionFeeDetailedField;
            }
            set {
                this.pawnTransactionFeeDetailedField = value;
            }
        }
        
        /// <remarks/>
        public AmountType PawnTransactionChargeAmount {
            get {
                return this.pawnTransactionChargeAmountField;
            }
            set {
                this.pawnTransactionChargeAmountField = value;
            }
        }
        
        /// <remarks/>
        public PercentageType PawnTransactionMonthlyPercentage {
            get {
                return this.pawnTransactionMonthlyPercentageField;
            }
            set {
                this.pawnTransactionMonthlyPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PawnTransactionInvolvedAsset")]
        public AssetType[] PawnTransactionInvolvedAsset {
            get {
                return this.pawnTransactionInvolvedAssetField;
            }
            set {
                this.pawnTransactionInvolvedAssetField = value;
            }
        }
    }
}
