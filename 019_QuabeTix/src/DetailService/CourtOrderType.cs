#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System;
    
    
    /// <summary>
    ///  
    ///  Court Order extension to Justice XML
    ///  
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WarrantType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchWarrantType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CourtOrderType : ActivityType {
        
        private SubjectType[] courtOrderDesignatedSubjectField;
        
        private LocationType[] courtOrderDesignatedLocationField;
        
        private OrganizationType[] courtOrderDesignatedOrganizationField;
        
        private PropertyType[] courtOrderDesignatedPropertyField;
        
        private CourtType courtOrderIssuingCourtField;
        
        private JudicialOfficialType courtOrderIssuingJudicialOfficialField;
        
        private System.DateTime courtOrderIssuingDateField;
        
        private bool courtOrderIssuingDateFieldSpecified;
        
        private JurisdictionType courtOrderJurisdictionField;
        
        private OrganizationType courtOrderEnforcementAgencyField;
        
        private System.DateTime courtOrderRecallDateField;
        
        private bool courtOrderRecallDateFieldSpecified;
        
        private TextType courtOrderRecallReasonTextField;
        
        private System.DateTime courtOrderRequestDateField;
        
        private bool courtOrderRequestDateFieldSpecified;
        
        private TextType courtOrderRequestReasonTextField;
        
        private OrganizationType courtOrderRequestActorOrganizationField;
        
        private PropertyType[] courtOrderRequestActorPropertyField;
        
        private System.DateTime courtOrderServiceDateField;
        
        private bool courtOrderServiceDateFieldSpecified;
        
        private System.DateTime courtOrderServiceAttemptedDateField;
        
        private bool courtOrderServiceAttemptedDateFieldSpecified;
        
        private System.DateTime courtOrderServiceReceivedDateField;
        
        private bool courtOrderServiceReceivedDateFieldSpecified;
        
        private TextType courtOrderServiceCautionTextField;
        
        private TextType courtOrderServiceDescriptionTextField;
        
        private TextType courtOrderServiceRestrictionTextField;
        
        private EnforcementOfficialType courtOrderServiceOfficialEnforcementField;
        
        private JudicialOfficialType courtOrderServiceOfficialJudicialField;
        
        private ConditionType courtOrderConditionField;
        
        private StatusType courtOrderStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CourtOrderDesignatedSubject")]
        public SubjectType[] CourtOrderDesignatedSubject {
            get {
                return this.courtOrderDesignatedSubjectField;
            }
            set {
                this.courtOrderDesignatedSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CourtOrderDesignatedLocation")]
        public LocationType[] CourtOrderDesignatedLocation {
            get {
                return this.courtOrderDesignatedLocationField;
            }
            set {
                this.courtOrderDesignatedLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CourtOrderDesignatedOrganization")]
        public OrganizationType[] CourtOrderDesignatedOrganization {
            get {
                return this.courtOrderDesignatedOrganizationField;
            }
            set {
                this.courtOrderDesignatedOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CourtOrderDesignatedProperty")]
        public PropertyType[] CourtOrderDesignatedProperty {
            get {
                return this.courtOrderDesignatedPropertyField;
            }
            set {
                this.courtOrderDesignatedPropertyField = value;
            }
        }
        
        /// <remarks/>
        public CourtType CourtOrderIssuingCourt {
            get {
                return this.courtOrderIssuingCourtField;
            }
            set {
                this.courtOrderIssuingCourtField = value;
            }
        }
        
        /// <remarks/>
        public JudicialOfficialType CourtOrderIssuingJudicialOfficial {
            get {
                return this.courtOrderIssuingJudicialOfficialField;
            }
            set {
                this.courtOrderIssuingJudicialOfficialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CourtOrderIssuingDate {
            get {
                return this.courtOrderIssuingDateField;
            }
            set {
                this.courtOrderIssuingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CourtOrderIssuingDateSpecified {
            get {
                return this.courtOrderIssuingDateFieldSpecified;
            }
            set {
                this.courtOrderIssuingDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public JurisdictionType CourtOrderJurisdiction {
            get {
                return this.courtOrderJurisdictionField;
            }
            set {
                this.courtOrderJurisdictionField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType CourtOrderEnforcementAgency {
            get {
                return this.courtOrderEnforcementAgencyField;
            }
            set {
                this.courtOrderEnforcementAgencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CourtOrderRecallDate {
            get {
                return this.courtOrderRecallDateField;
            }
            set {
                this.courtOrderRecallDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CourtOrderRecallDateSpecified {
            get {
                return this.courtOrderRecallDateFieldSpecified;
            }
            set {
                this.courtOrderRecallDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType CourtOrderRecallReasonText {
            get {
                return this.courtOrderRecallReasonTextField;
            }
            set {
                this.courtOrderRecallReasonTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CourtOrderRequestDate {
            get {
                return this.courtOrderRequestDateField;
            }
            set {
                this.courtOrderRequestDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CourtOrderRequestDateSpecified {
            get {
                return this.courtOrderRequestDateFieldSpecified;
            }
            set {
                this.courtOrderRequestDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType CourtOrderRequestReasonText {
            get {
                return this.courtOrderRequestReasonTextField;
            }
            set {
                this.courtOrderRequestReasonTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CourtOrderRequestActor.Organization")]
        public OrganizationType CourtOrderRequestActorOrganization {
            get {
                return this.courtOrderRequestActorOrganizationField;
            }
            set {
                this.courtOrderRequestActorOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CourtOrderRequestActor.Property")]
        public PropertyType[] CourtOrderRequestActorProperty {
            get {
                return this.courtOrderRequestActorPropertyField;
            }
            set {
                this.courtOrderRequestActorPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CourtOrderServiceDate {
            get {
                return this.courtOrderServiceDateField;
            }
            set {
                this.courtOrderServiceDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CourtOrderServiceDateSpecified {
            get {
                return this.courtOrderServiceDateFieldSpecified;
            }
            set {
                this.courtOrderServiceDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CourtOrderServiceAttemptedDate {
            get {
                return this.courtOrderServiceAttemptedDateField;
            }
            set {
                this.courtOrderServiceAttemptedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CourtOrderServiceAttemptedDateSpecified {
            get {
                return this.courtOrderServiceAttemptedDateFieldSpecified;
            }
            set {
                this.courtOrderServiceAttemptedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CourtOrderServiceReceivedDate {
            get {
                return this.courtOrderServiceReceivedDateField;
            }
            set {
                this.courtOrderServiceReceivedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CourtOrderServiceReceivedDateSpecified {
            get {
                return this.courtOrderServiceReceivedDateFieldSpecified;
            }
            set {
                this.courtOrderServiceReceivedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType CourtOrderServiceCautionText {
            get {
                return this.courtOrderServiceCautionTextField;
            }
            set {
                this.courtOrderServiceCautionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CourtOrderServiceDescriptionText {
            get {
                return this.courtOrderServiceDescriptionTextField;
            }
            set {
                this.courtOrderServiceDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CourtOrderServiceRestrictionText {
            get {
                return this.courtOrderServiceRestrictionTextField;
            }
            set {
                this.courtOrderServiceRestrictionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CourtOrderServiceOfficial.Enforcement")]
        public EnforcementOfficialType CourtOrderServiceOfficialEnforcement {
            get {
                return this.courtOrderServiceOfficialEnforcementField;
            }
            set {
                this.courtOrderServiceOfficialEnforcementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CourtOrderServiceOfficial.Judicial")]
        public JudicialOfficialType CourtOrderServiceOfficialJudicial {
            get {
                return this.courtOrderServiceOfficialJudicialField;
            }
            set {
                this.courtOrderServiceOfficialJudicialField = value;
            }
        }
        
        /// <remarks/>
        public ConditionType CourtOrderCondition {
            get {
                return this.courtOrderConditionField;
            }
            set {
                this.courtOrderConditionField = value;
            }
        }
        
        /// <remarks/>
        public StatusType CourtOrderStatus {
            get {
                return this.courtOrderStatusField;
            }
            set {
                this.courtOrderStatusField = value;
            }
        }
    }
}

#pragma warning restore 1591
