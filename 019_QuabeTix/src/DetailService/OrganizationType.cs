using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;

namespace QuabeTix.DetailService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsuredOrganizationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CourtType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CriminalOrganizationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FacilityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnforcementUnitType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleBranderType))]
    public partial class OrganizationType : SuperType {
        
        private TextType organizationNameField;
        
        private IDType organizationIDField;
        
        private IDType organizationORIIDField;
        
        private IDType organizationTaxIDField;
        
        private IDType organizationLocalIDField;
        
        private IDType organizationOtherIDField;
        
        private TextType organizationTypeTextField;
        
        private string organizationTypeCodencicORIAgencyField;
        
        private string organizationTypeCodencicTYPOField;
        
        private LocationType[] organizationLocationField;
        
        private ContactInformationType primaryContactInformationField;
        
        private TextType organizationDoingBusinessAsNameField;
        
        private string organizationGovernmentLevelCodeField;
        
        private TextType organizationUnitNameField;
        
        private TextType organizationSubunitNameField;
        
        private TextType organizationActivityTextField;
        
        private TextType organizationStatusTextField;
        
        private JurisdictionType organizationJurisdictionField;
        
        private AffiliateType organizationParentAffiliateField;
        
        private OrganizationType organizationParentOrganizationField;
        
        private AffiliateType organizationSubsidiaryField;
        
        private AffiliateType[] organizationMemberField;
        
        private AffiliateType[] organizationAffiliateField;
        
        private bool organizationIncorporatedIndicatorField;
        
        private bool organizationIncorporatedIndicatorFieldSpecified;
        
        private System.DateTime organizationEstablishedDateField;
        
        private bool organizationEstablishedDateFieldSpecified;
        
        private System.DateTime organizationTerminationDateField;
        
        private bool organizationTerminationDateFieldSpecified;
        
        private TextType organizationBranchNameField;
        
        private ContactInformationType[] organizationDayContactField;
        
        private ContactInformationType[] organizationEveningContactField;
        
        private ContactInformationType[] organizationNightContactField;
        
        private StructureType[] organizationOccupiedStructureField;
        
        private ContactInformationType[] organizationPrimaryContactField;
        
        private ContactInformationType[] organizationUnspecifiedContactField;
        
        /// <remarks/>
        public TextType OrganizationName {
            get {
                return this.organizationNameField;
            }
            set {
                this.organizationNameField = value;
            }
        }
        
        /// <remarks/>
        public IDType OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType OrganizationTaxID {
            get {
                return this.organizationTaxIDField;
            }
            set {
                this.organizationTaxIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType OrganizationLocalID {
            get {
                return this.organizationLocalIDField;
            }
            set {
                this.organizationLocalIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType OrganizationOtherID {
            get {
                return this.organizationOtherIDField;
            }
            set {
                this.organizationOtherIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType OrganizationTypeText {
            get {
                return this.organizationTypeTextField;
            }
            set {
                this.organizationTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationTypeCode.ncicORIAgency")]
        public string OrganizationTypeCodencicORIAgency {
            get {
                return this.organizationTypeCodencicORIAgencyField;
            }
            set {
                this.organizationTypeCodencicORIAgencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationTypeCode.ncicTYPO")]
        public string OrganizationTypeCodencicTYPO {
            get {
                return this.organizationTypeCodencicTYPOField;
            }
            set {
                this.organizationTypeCodencicTYPOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationLocation")]
        public LocationType[] OrganizationLocation {
            get {
                return this.organizationLocationField;
            }
            set {
                this.organizationLocationField = value;
            }
        }
        
        /// <remarks/>
        public ContactInformationType PrimaryContactInformation {
            get {
                return this.primaryContactInformationField;
            }
            set {
                this.primaryContactInformationField = value;
            }
        }
        
        /// <remarks/>
        public TextType OrganizationDoingBusinessAsName {
            get {
                return this.organizationDoingBusinessAsNameField;
            }
            set {
                this.organizationDoingBusinessAsNameField = value;
            }
        }
        
        /// <remarks/>
        public string OrganizationGovernmentLevelCode {
            get {
                return this.organizationGovernmentLevelCodeField;
            }
            set {
                this.organizationGovernmentLevelCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType OrganizationUnitName {
            get {
                return this.organizationUnitNameField;
            }
            set {
                this.organizationUnitNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType OrganizationSubunitName {
            get {
                return this.organizationSubunitNameField;
            }
            set {
                this.organizationSubunitNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType OrganizationActivityText {
            get {
                return this.organizationActivityTextField;
            }
            set {
                this.organizationActivityTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType OrganizationStatusText {
            get {
                return this.organizationStatusTextField;
            }
            set {
                this.organizationStatusTextField = value;
            }
        }
        
        /// <remarks/>
        public JurisdictionType OrganizationJurisdiction {
            get {
                return this.organizationJurisdictionField;
            }
            set {
                this.organizationJurisdictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationParent.Affiliate")]
        public AffiliateType OrganizationParentAffiliate {
            get {
                return this.organizationParentAffiliateField;
            }
            set {
                this.organizationParentAffiliateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationParent.Organization")]
        public OrganizationType OrganizationParentOrganization {
            get {
                return this.organizationParentOrganizationField;
            }
            set {
                this.organizationParentOrganizationField = value;
            }
        }
        
        /// <remarks/>
        public AffiliateType OrganizationSubsidiary {
            get {
                return this.organizationSubsidiaryField;
            }
            set {
                this.organizationSubsidiaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationMember")]
        public AffiliateType[] OrganizationMember {
            get {
                return this.organizationMemberField;
            }
            set {
                this.organizationMemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationAffiliate")]
        public AffiliateType[] OrganizationAffiliate {
            get {
                return this.organizationAffiliateField;
            }
            set {
                this.organizationAffiliateField = value;
            }
        }
        
        /// <remarks/>
        public bool OrganizationIncorporatedIndicator {
            get {
                return this.organizationIncorporatedIndicatorField;
            }
            set {
                this.organizationIncorporatedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrganizationIncorporatedIndicatorSpecified {
            get {
                return this.organizationIncorporatedIndicatorFieldSpecified;
            }
            set {
                this.organizationIncorporatedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime OrganizationEstablishedDate {
            get {
                return this.organizationEstablishedDateField;
            }
            set {
                this.organizationEstablishedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrganizationEstablishedDateSpecified {
            get {
                return this.organizationEstablishedDateFieldSpecified;
            }
            set {
                this.organizationEstablishedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime OrganizationTerminationDate {
            get {
                return this.organizationTerminationDateField;
            }
            set {
                this.organizationTerminationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrganizationTerminationDateSpecified {
            get {
                return this.organizationTerminationDateFieldSpecified;
            }
            set {
                this.organizationTerminationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType OrganizationBranchName {
            get {
                return this.organizationBranchNameField;
            }
            set {
                this.organizationBranchNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationDayContact")]
        public ContactInformationType[] OrganizationDayContact {
            get {
                return this.organizationDayContactField;
            }
            set {
                this.organizationDayContactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationEveningContact")]
        public ContactInformationType[] OrganizationEveningContact {
            get {
                return this.organizationEveningContactField;
            }
            set {
                this.organizationEveningContactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationNightContact")]
        public ContactInformationType[] OrganizationNightContact {
            get {
                return this.organizationNightContactField;
            }
            set {
                this.organizationNightContactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationOccupiedStructure")]
        public StructureType[] OrganizationOccupiedStructure {
            get {
                return this.organizationOccupiedStructureField;
            }
            set {
                this.organizationOccupiedStructureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationPrimaryContact")]
        public ContactInformationType[] OrganizationPrimaryContact {
            get {
                return this.organizationPrimaryContactField;
            }
            set {
                this.organizationPrimaryContactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationUnspecifiedContact")]
        public ContactInformationType[] OrganizationUnspecifiedContact {
            get {
                return this.organizationUnspecifiedContactField;
            }
            set {
                this.organizationUnspecifiedContactField = value;
            }
        }
    }
}
