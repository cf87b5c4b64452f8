namespace QuabeTix.DetailService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class IntoxicationType : SuperType {
        
        private TextType intoxicationTestTypeTextField;
        
        private TextType intoxicationTestDescriptionTextField;
        
        private PersonType intoxicationTestAdministratorField;
        
        private System.DateTime intoxicationTestDateField;
        
        private bool intoxicationTestDateFieldSpecified;
        
        private System.DateTime intoxicationTestTimeField;
        
        private bool intoxicationTestTimeFieldSpecified;
        
        private TextType intoxicationLevelTextField;
        
        private TextType intoxicationIntoxicantTypeTextField;
        
        private string intoxicationIntoxicantTypeCodeField;
        
        private bool intoxicationOverLimitIndicatorField;
        
        private bool intoxicationOverLimitIndicatorFieldSpecified;
        
        private bool intoxicationDrugInvolvedIndicatorField;
        
        private bool intoxicationDrugInvolvedIndicatorFieldSpecified;
        
        private bool intoxicationAlcoholInvolvedIndicatorField;
        
        private bool intoxicationAlcoholInvolvedIndicatorFieldSpecified;
        
        private bool intoxicationIntoxicantIllegalIndicatorField;
        
        private bool intoxicationIntoxicantIllegalIndicatorFieldSpecified;

        /// <remarks/>
        public TextType IntoxicationTestTypeText {
            get {
                return this.intoxicationTestTypeTextField;
            }
            set {
                this.intoxicationTestTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType IntoxicationTestDescriptionText {
            get {
                return this.intoxicationTestDescriptionTextField;
            }
            set {
                this.intoxicationTestDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public PersonType IntoxicationTestAdministrator {
            get {
                return this.intoxicationTestAdministratorField;
            }
            set {
                this.intoxicationTestAdministratorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime IntoxicationTestDate {
            get {
                return this.intoxicationTestDateField;
            }
            set {
                this.intoxicationTestDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntoxicationTestDateSpecified {
            get {
                return this.intoxicationTestDateFieldSpecified;
            }
            set {
                this.intoxicationTestDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime IntoxicationTestTime {
            get {
                return this.intoxicationTestTimeField;
            }
            set {
                this.intoxicationTestTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntoxicationTestTimeSpecified {
            get {
                return this.intoxicationTestTimeFieldSpecified;
            }
            set {
                this.intoxicationTestTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType IntoxicationLevelText {
            get {
                return this.intoxicationLevelTextField;
            }
            set {
                this.intoxicationLevelTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType IntoxicationIntoxicantTypeText {
            get {
                return this.intoxicationIntoxicantTypeTextField;
            }
            set {
                this.intoxicationIntoxicantTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string IntoxicationIntoxicantTypeCode {
            get {
                return this.intoxicationIntoxicantTypeCodeField;
            }
            set {
                this.intoxicationIntoxicantTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool IntoxicationOverLimitIndicator {
            get {
                return this.intoxicationOverLimitIndicatorField;
            }
            set {
                this.intoxicationOverLimitIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntoxicationOverLimitIndicatorSpecified {
            get {
                return this.intoxicationOverLimitIndicatorFieldSpecified;
            }
            set {
                this.intoxicationOverLimitIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool IntoxicationDrugInvolvedIndicator {
            get {
                return this.intoxicationDrugInvolvedIndicatorField;
            }
            set {
                this.intoxicationDrugInvolvedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntoxicationDrugInvolvedIndicatorSpecified {
            get {
                return this.intoxicationDrugInvolvedIndicatorFieldSpecified;
            }
            set {
                this.intoxicationDrugInvolvedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool IntoxicationAlcoholInvolvedIndicator {
            get {
                return this.intoxicationAlcoholInvolvedIndicatorField;
            }
            set {
                this.intoxicationAlcoholInvolvedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntoxicationAlcoholInvolvedIndicatorSpecified {
            get {
                return this.intoxicationAlcoholInvolvedIndicatorFieldSpecified;
            }
            set {
                this.intoxicationAlcoholInvolvedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool IntoxicationIntoxicantIllegalIndicator {
            get {
                return this.intoxicationIntoxicantIllegalIndicatorField;
            }
            set {
                this.intoxicationIntoxicantIllegalIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntoxicationIntoxicantIllegalIndicatorSpecified {
            get {
                return this.intoxicationIntoxicantIllegalIndicatorFieldSpecified;
            }
            set {
                this.intoxicationIntoxicantIllegalIndicatorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class RegisteredOffenderType : PersonType {
        
        private IDType registeredOffenderIDField;
        
        private TextType registeredOffenderTypeTextField;
        
        private TextType registeredOffenderDescriptionField;
        
        private System.DateTime registeredOffenderEntryDateField;
        
        private bool registeredOffenderEntryDateFieldSpecified;
        
        private System.DateTime registeredOffenderStartDateField;
        
        private bool registeredOffenderStartDateFieldSpecified;
        
        private System.DateTime registeredOffenderEndDateField;
        
        private bool registeredOffenderEndDateFieldSpecified;
        
        private TextType registeredOffenderReportingCriteriaTextField;
        
        private TextType registeredOffenderReportingProfessionNameField;
        
        private CourtOrderType registeredOffenderCourtOrderField;
        
        private ConvictionType registeredOffenderConvictionField;

        /// <remarks/>
        public IDType RegisteredOffenderID {
            get {
                return this.registeredOffenderIDField;
            }
            set {
                this.registeredOffenderIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType RegisteredOffenderTypeText {
            get {
                return this.registeredOffenderTypeTextField;
            }
            set {
                this.registeredOffenderTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType RegisteredOffenderDescription {
            get {
                return this.registeredOffenderDescriptionField;
            }
            set {
                this.registeredOffenderDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime RegisteredOffenderEntryDate {
            get {
                return this.registeredOffenderEntryDateField;
            }
            set {
                this.registeredOffenderEntryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegisteredOffenderEntryDateSpecified {
            get {
                return this.registeredOffenderEntryDateFieldSpecified;
            }
            set {
                this.registeredOffenderEntryDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime RegisteredOffenderStartDate {
            get {
                return this.registeredOffenderStartDateField;
            }
            set {
                this.registeredOffenderStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegisteredOffenderStartDateSpecified {
            get {
                return this.registeredOffenderStartDateFieldSpecified;
            }
            set {
                this.registeredOffenderStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime RegisteredOffenderEndDate {
            get {
                return this.registeredOffenderEndDateField;
            }
            set {
                this.registeredOffenderEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegisteredOffenderEndDateSpecified {
            get {
                return this.registeredOffenderEndDateFieldSpecified;
            }
            set {
                this.registeredOffenderEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType RegisteredOffenderReportingCriteriaText {
            get {
                return this.registeredOffenderReportingCriteriaTextField;
            }
            set {
                this.registeredOffenderReportingCriteriaTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType RegisteredOffenderReportingProfessionName {
            get {
                return this.registeredOffenderReportingProfessionNameField;
            }
            set {
                this.registeredOffenderReportingProfessionNameField = value;
            }
        }
        
        /// <remarks/>
        public CourtOrderType RegisteredOffenderCourtOrder {
            get {
                return this.registeredOffenderCourtOrderField;
            }
            set {
                this.registeredOffenderCourtOrderField = value;
            }
        }
        
        /// <remarks/>
        public ConvictionType RegisteredOffenderConviction {
            get {
                return this.registeredOffenderConvictionField;
            }
            set {
                this.registeredOffenderConvictionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class TelephoneNumberType : SuperType {
        
        private string telephoneNumberFullIDField;
        
        private TextType telephoneNumberCommentTextField;
        
        private string telephoneCountryCodeIDField;
        
        private string telephoneCityCodeIDField;
        
        private string telephoneAreaCodeIDField;
        
        private string telephoneExchangeIDField;
        
        private string telephoneSubscriberIDField;
        
        private string telephoneSuffixIDField;

        /// <remarks/>
        public string TelephoneNumberFullID {
            get {
                return this.telephoneNumberFullIDField;
            }
            set {
                this.telephoneNumberFullIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType TelephoneNumberCommentText {
            get {
                return this.telephoneNumberCommentTextField;
            }
            set {
                this.telephoneNumberCommentTextField = value;
            }
        }
        
        /// <remarks/>
        public string TelephoneCountryCodeID {
            get {
                return this.telephoneCountryCodeIDField;
            }
            set {
                this.telephoneCountryCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public string TelephoneCityCodeID {
            get {
                return this.telephoneCityCodeIDField;
            }
            set {
                this.telephoneCityCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public string TelephoneAreaCodeID {
            get {
                return this.telephoneAreaCodeIDField;
            }
            set {
                this.telephoneAreaCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public string TelephoneExchangeID {
            get {
                return this.telephoneExchangeIDField;
            }
            set {
                this.telephoneExchangeIDField = value;
            }
        }
        
        /// <remarks/>
        public string TelephoneSubscriberID {
            get {
                return this.telephoneSubscriberIDField;
            }
            set {
                this.telephoneSubscriberIDField = value;
            }
        }
        
        /// <remarks/>
        public string TelephoneSuffixID {
            get {
                return this.telephoneSuffixIDField;
            }
            set {
                this.telephoneSuffixIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ContactRadioType : SuperType {
        
        private TextType contactRadioTypeTextField;
        
        private TextType contactRadioChannelTextField;
        
        private IDType contactRadioCallSignIDField;

        /// <remarks/>
        public TextType ContactRadioTypeText {
            get {
                return this.contactRadioTypeTextField;
            }
            set {
                this.contactRadioTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ContactRadioChannelText {
            get {
                return this.contactRadioChannelTextField;
            }
            set {
                this.contactRadioChannelTextField = value;
            }
        }
        
        /// <remarks/>
        public IDType ContactRadioCallSignID {
            get {
                return this.contactRadioCallSignIDField;
            }
            set {
                this.contactRadioCallSignIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class CrossStreetType : SuperType {
        
        private StreetType streetField;
        
        private TextType crossStreetDescriptionTextField;
        
        private RelativeLocationType crossStreetRelativeLocationField;

        /// <remarks/>
        public StreetType Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        /// <remarks/>
        public TextType CrossStreetDescriptionText {
            get {
                return this.crossStreetDescriptionTextField;
            }
            set {
                this.crossStreetDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public RelativeLocationType CrossStreetRelativeLocation {
            get {
                return this.crossStreetRelativeLocationField;
            }
            set {
                this.crossStreetRelativeLocationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class RelativeLocationType : SuperType {
        
        private TextType relativeLocationDescriptionTextField;
        
        private TextType relativeLocationDirectionTextField;
        
        private string relativeLocationDirectionCodeField;
        
        private TextType relativeLocationDistanceTextField;
        
        private RelativeLocationHeadingType relativeLocationHeadingValueField;
        
        private LocationType relativeLocationReferencePointField;

        /// <remarks/>
        public TextType RelativeLocationDescriptionText {
            get {
                return this.relativeLocationDescriptionTextField;
            }
            set {
                this.relativeLocationDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType RelativeLocationDirectionText {
            get {
                return this.relativeLocationDirectionTextField;
            }
            set {
                this.relativeLocationDirectionTextField = value;
            }
        }
        
        /// <remarks/>
        public string RelativeLocationDirectionCode {
            get {
                return this.relativeLocationDirectionCodeField;
            }
            set {
                this.relativeLocationDirectionCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType RelativeLocationDistanceText {
            get {
                return this.relativeLocationDistanceTextField;
            }
            set {
                this.relativeLocationDistanceTextField = value;
            }
        }
        
        /// <remarks/>
        public RelativeLocationHeadingType RelativeLocationHeadingValue {
            get {
                return this.relativeLocationHeadingValueField;
            }
            set {
                this.relativeLocationHeadingValueField = value;
            }
        }
        
        /// <remarks/>
        public LocationType RelativeLocationReferencePoint {
            get {
                return this.relativeLocationReferencePointField;
            }
            set {
                this.relativeLocationReferencePointField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class HighwayType : SuperType {
        
        private TextType highwayFullTextField;
        
        private TextType highwayNameField;
        
        private IDType highwayIDField;
        
        private TextType highwayPositionTextField;

        /// <remarks/>
        public TextType HighwayFullText {
            get {
                return this.highwayFullTextField;
            }
            set {
                this.highwayFullTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType HighwayName {
            get {
                return this.highwayNameField;
            }
            set {
                this.highwayNameField = value;
            }
        }
        
        /// <remarks/>
        public IDType HighwayID {
            get {
                return this.highwayIDField;
            }
            set {
                this.highwayIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType HighwayPositionText {
            get {
                return this.highwayPositionTextField;
            }
            set {
                this.highwayPositionTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class LocaleType : SuperType {
        
        private TextType localeDescriptionTextField;
        
        private TextType localeCommunityNameField;
        
        private TextType localeDistrictNameField;
        
        private TextType localeSubdivisionNameField;
        
        private TextType localeJudicialDistrictCodeTextField;
        
        private TextType localeJudicialDistrictNameField;
        
        private TextType localePoliceGridTextField;
        
        private TextType localePoliceBeatTextField;
        
        private IDType localePoliceJurisdictionIDField;
        
        private TextType localeRegionNameField;
        
        private TextType localeZoneNameField;

        /// <remarks/>
        public TextType LocaleDescriptionText {
            get {
                return this.localeDescriptionTextField;
            }
            set {
                this.localeDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocaleCommunityName {
            get {
                return this.localeCommunityNameField;
            }
            set {
                this.localeCommunityNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocaleDistrictName {
            get {
                return this.localeDistrictNameField;
            }
            set {
                this.localeDistrictNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocaleSubdivisionName {
            get {
                return this.localeSubdivisionNameField;
            }
            set {
                this.localeSubdivisionNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocaleJudicialDistrictCodeText {
            get {
                return this.localeJudicialDistrictCodeTextField;
            }
            set {
                this.localeJudicialDistrictCodeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocaleJudicialDistrictName {
            get {
                return this.localeJudicialDistrictNameField;
            }
            set {
                this.localeJudicialDistrictNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocalePoliceGridText {
            get {
                return this.localePoliceGridTextField;
            }
            set {
                this.localePoliceGridTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocalePoliceBeatText {
            get {
                return this.localePoliceBeatTextField;
            }
            set {
                this.localePoliceBeatTextField = value;
            }
        }
        
        /// <remarks/>
        public IDType LocalePoliceJurisdictionID {
            get {
                return this.localePoliceJurisdictionIDField;
            }
            set {
                this.localePoliceJurisdictionIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocaleRegionName {
            get {
                return this.localeRegionNameField;
            }
            set {
                this.localeRegionNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType LocaleZoneName {
            get {
                return this.localeZoneNameField;
            }
            set {
                this.localeZoneNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class MGRSCoordinateType : UTMCoordinateType {
        
        private IDType mGRSCoordinateIDField;
        
        private IDType mGRSCoordinateSquareIDField;

        /// <remarks/>
        public IDType MGRSCoordinateID {
            get {
                return this.mGRSCoordinateIDField;
            }
            set {
                this.mGRSCoordinateIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType MGRSCoordinateSquareID {
            get {
                return this.mGRSCoordinateSquareIDField;
            }
            set {
                this.mGRSCoordinateSquareIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MGRSCoordinateType))]
    public partial class UTMCoordinateType : SuperType {
        
        private IDType uTMCoordinateIDField;
        
        private IDType uTMDatumIDField;
        
        private IDType uTMGridZoneIDField;
        
        private IDType uTMGridZoneSquareIDField;
        
        private string uTMEastingValueField;
        
        private string uTMNorthingValueField;

        /// <remarks/>
        public IDType UTMCoordinateID {
            get {
                return this.uTMCoordinateIDField;
            }
            set {
                this.uTMCoordinateIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType UTMDatumID {
            get {
                return this.uTMDatumIDField;
            }
            set {
                this.uTMDatumIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType UTMGridZoneID {
            get {
                return this.uTMGridZoneIDField;
            }
            set {
                this.uTMGridZoneIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType UTMGridZoneSquareID {
            get {
                return this.uTMGridZoneSquareIDField;
            }
            set {
                this.uTMGridZoneSquareIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UTMEastingValue {
            get {
                return this.uTMEastingValueField;
            }
            set {
                this.uTMEastingValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UTMNorthingValue {
            get {
                return this.uTMNorthingValueField;
            }
            set {
                this.uTMNorthingValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARADetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOLRARADetailMessage))]
    public partial class SOLRARADetailResponse {
    }
}
