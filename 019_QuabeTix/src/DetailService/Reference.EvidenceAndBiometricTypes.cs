namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class EnforcementOfficialType : PersonType {
        
        private TextType enforcementOfficialTypeTextField;
        
        private IDType enforcementOfficialBadgeIDField;
        
        private ScheduleDayType[] enforcementOfficialUnavailableScheduleField;
        
        private EnforcementUnitType enforcementOfficialUnitField;
        
        private TextType enforcementOfficialActivityTypeTextField;
        
        private string enforcementOfficialActivityTypeCodeField;
        
        private TextType enforcementOfficialAssignmentTypeTextField;
        
        private string enforcementOfficialAssignmentTypeCodeField;
        
        /// <remarks/>
        public TextType EnforcementOfficialTypeText {
            get {
                return this.enforcementOfficialTypeTextField;
            }
            set {
                this.enforcementOfficialTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public IDType EnforcementOfficialBadgeID {
            get {
                return this.enforcementOfficialBadgeIDField;
            }
            set {
                this.enforcementOfficialBadgeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementOfficialUnavailableSchedule")]
        public ScheduleDayType[] EnforcementOfficialUnavailableSchedule {
            get {
                return this.enforcementOfficialUnavailableScheduleField;
            }
            set {
                this.enforcementOfficialUnavailableScheduleField = value;
            }
        }
        
        /// <remarks/>
        public EnforcementUnitType EnforcementOfficialUnit {
            get {
                return this.enforcementOfficialUnitField;
            }
            set {
                this.enforcementOfficialUnitField = value;
            }
        }
        
        /// <remarks/>
        public TextType EnforcementOfficialActivityTypeText {
            get {
                return this.enforcementOfficialActivityTypeTextField;
            }
            set {
                this.enforcementOfficialActivityTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string EnforcementOfficialActivityTypeCode {
            get {
                return this.enforcementOfficialActivityTypeCodeField;
            }
            set {
                this.enforcementOfficialActivityTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType EnforcementOfficialAssignmentTypeText {
            get {
                return this.enforcementOfficialAssignmentTypeTextField;
            }
            set {
                this.enforcementOfficialAssignmentTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string EnforcementOfficialAssignmentTypeCode {
            get {
                return this.enforcementOfficialAssignmentTypeCodeField;
            }
            set {
                this.enforcementOfficialAssignmentTypeCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class ScheduleDayType : ActivityType {
        
        private System.DateTime scheduleDateField;

        private bool scheduleDateFieldSpecified;
        
        private System.DateTime scheduleDayStartTimeField;

        private bool scheduleDayStartTimeFieldSpecified;
        
        private System.DateTime scheduleDayEndTimeField;
        
        private bool scheduleDayEndTimeFieldSpecified;
        
        private TextType scheduleActivityTextField;
        
        private PersonType schedulePersonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ScheduleDate {
            get {
                return this.scheduleDateField;
            }
            set {
                this.scheduleDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleDateSpecified {
            get {
                return this.scheduleDateFieldSpecified;
            }
            set {
                this.scheduleDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ScheduleDayStartTime {
            get {
                return this.scheduleDayStartTimeField;
            }
            set {
                this.scheduleDayStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleDayStartTimeSpecified {
            get {
                return this.scheduleDayStartTimeFieldSpecified;
            }
            set {
                this.scheduleDayStartTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime ScheduleDayEndTime {
            get {
                return this.scheduleDayEndTimeField;
            }
            set {
                this.scheduleDayEndTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleDayEndTimeSpecified {
            get {
                return this.scheduleDayEndTimeFieldSpecified;
            }
            set {
                this.scheduleDayEndTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType ScheduleActivityText {
            get {
                return this.scheduleActivityTextField;
            }
            set {
                this.scheduleActivityTextField = value;
            }
        }
        
        /// <remarks/>
        public PersonType SchedulePerson {
            get {
                return this.schedulePersonField;
            }
            set {
                this.schedulePersonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class PassagePointType : ActivityType {
        
        private TextType passagePointTextField;
        
        private TextType passagePointTypeTextField;
        
        private TextType passagePointDescriptionTextField;
        
        private TextType passagePointSecurityTypeTextField;
        
        private TextType passagePointMethodTextField;
        
        private string passagePointMethodCodeField;
        
        private TextType passagePointMethodTextBurglaryAccessField;
        
        private string passagePointMethodCodeBurglaryAccessField;
        
        private TextType passagePointMethodTextBurglaryElevationField;
        
        private string passagePointMethodCodeBurglaryElevationField;
        
        private TextType passagePointMethodTextBurglaryDirectionField;
        
        private string passagePointMethodCodeBurglaryDirectionField;
        
        private TextType passagePointMethodTextVehicleTheftField;
        
        private string passagePointMethodCodeVehicleTheftField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType PassagePointText {
            get {
                return this.passagePointTextField;
            }
            set {
                this.passagePointTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType PassagePointTypeText {
            get {
                return this.passagePointTypeTextField;
            }
            set {
                this.passagePointTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType PassagePointDescriptionText {
            get {
                return this.passagePointDescriptionTextField;
            }
            set {
                this.passagePointDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType PassagePointSecurityTypeText {
            get {
                return this.passagePointSecurityTypeTextField;
            }
            set {
                this.passagePointSecurityTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType PassagePointMethodText {
            get {
                return this.passagePointMethodTextField;
            }
            set {
                this.passagePointMethodTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string PassagePointMethodCode {
            get {
                return this.passagePointMethodCodeField;
            }
            set {
                this.passagePointMethodCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodText.BurglaryAccess")]
        public TextType PassagePointMethodTextBurglaryAccess {
            get {
                return this.passagePointMethodTextBurglaryAccessField;
            }
            set {
                this.passagePointMethodTextBurglaryAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodCode.BurglaryAccess")]
        public string PassagePointMethodCodeBurglaryAccess {
            get {
                return this.passagePointMethodCodeBurglaryAccessField;
            }
            set {
                this.passagePointMethodCodeBurglaryAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodText.BurglaryElevation")]
        public TextType PassagePointMethodTextBurglaryElevation {
            get {
                return this.passagePointMethodTextBurglaryElevationField;
            }
            set {
                this.passagePointMethodTextBurglaryElevationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodCode.BurglaryElevation")]
        public string PassagePointMethodCodeBurglaryElevation {
            get {
                return this.passagePointMethodCodeBurglaryElevationField;
            }
            set {
                this.passagePointMethodCodeBurglaryElevationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodText.BurglaryDirection")]
        public TextType PassagePointMethodTextBurglaryDirection {
            get {
                return this.passagePointMethodTextBurglaryDirectionField;
            }
            set {
                this.passagePointMethodTextBurglaryDirectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodCode.BurglaryDirection")]
        public string PassagePointMethodCodeBurglaryDirection {
            get {
                return this.passagePointMethodCodeBurglaryDirectionField;
            }
            set {
                this.passagePointMethodCodeBurglaryDirectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodText.VehicleTheft")]
        public TextType PassagePointMethodTextVehicleTheft {
            get {
                return this.passagePointMethodTextVehicleTheftField;
            }
            set {
                this.passagePointMethodTextVehicleTheftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodCode.VehicleTheft")]
        public string PassagePointMethodCodeVehicleTheft {
            get {
                return this.passagePointMethodCodeVehicleTheftField;
            }
            set {
                this.passagePointMethodCodeVehicleTheftField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class EvidenceType : SuperType {
        
        private IDType evidenceNumberIDField;
        
        private IDType evidenceReceiptIDField;
        
        private IDType evidenceOtherIDField;
        
        private BiometricType evidenceItemBiometricField;
        
        private PropertyType[] evidenceItemPropertyField;
        
        private TextType evidenceQuantityTextField;
        
        private AmountType evidenceAmountField;
        
        private bool evidenceReturnedIndicatorField;
        
        private bool evidenceReturnedIndicatorFieldSpecified;
        
        private CustodyTransferType evidenceCustodyTransferField;
        
        private PersonType evidenceCollectorField;
        
        private LocationType evidencePreviousLocationField;
        
        private OrganizationType evidenceReturnRecipientOrganizationField;
        
        private PersonType evidenceReturnRecipientPersonField;
        
        private LocationType[] evidenceTakenLocationField;
        
        private OrganizationType evidenceTakenFromOrganizationField;
        
        private PersonType evidenceTakenFromPersonField;
        
        private AssetType[] evidenceItemAssetField;
        
        private System.DateTime evidenceFoundDateField;

        private bool evidenceFoundDateFieldSpecified;
        
        private System.DateTime evidenceFoundTimeField;

        private bool evidenceFoundTimeFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType EvidenceNumberID {
            get {
                return this.evidenceNumberIDField;
            }
            set {
                this.evidenceNumberIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType EvidenceReceiptID {
            get {
                return this.evidenceReceiptIDField;
            }
            set {
                this.evidenceReceiptIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType EvidenceOtherID {
            get {
                return this.evidenceOtherIDField;
            }
            set {
                this.evidenceOtherIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceItem.Biometric", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public BiometricType EvidenceItemBiometric {
            get {
                return this.evidenceItemBiometricField;
            }
            set {
                this.evidenceItemBiometricField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceItem.Property", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] EvidenceItemProperty {
            get {
                return this.evidenceItemPropertyField;
            }
            set {
                this.evidenceItemPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType EvidenceQuantityText {
            get {
                return this.evidenceQuantityTextField;
            }
            set {
                this.evidenceQuantityTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public AmountType EvidenceAmount {
            get {
                return this.evidenceAmountField;
            }
            set {
                this.evidenceAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool EvidenceReturnedIndicator {
            get {
                return this.evidenceReturnedIndicatorField;
            }
            set {
                this.evidenceReturnedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EvidenceReturnedIndicatorSpecified {
            get {
                return this.evidenceReturnedIndicatorFieldSpecified;
            }
            set {
                this.evidenceReturnedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public CustodyTransferType EvidenceCustodyTransfer {
            get {
                return this.evidenceCustodyTransferField;
            }
            set {
                this.evidenceCustodyTransferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PersonType EvidenceCollector {
            get {
                return this.evidenceCollectorField;
            }
            set {
                this.evidenceCollectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public LocationType EvidencePreviousLocation {
            get {
                return this.evidencePreviousLocationField;
            }
            set {
                this.evidencePreviousLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceReturnRecipient.Organization", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType EvidenceReturnRecipientOrganization {
            get {
                return this.evidenceReturnRecipientOrganizationField;
            }
            set {
                this.evidenceReturnRecipientOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceReturnRecipient.Person", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PersonType EvidenceReturnRecipientPerson {
            get {
                return this.evidenceReturnRecipientPersonField;
            }
            set {
                this.evidenceReturnRecipientPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceTakenLocation", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public LocationType[] EvidenceTakenLocation {
            get {
                return this.evidenceTakenLocationField;
            }
            set {
                this.evidenceTakenLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceTakenFrom.Organization", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType EvidenceTakenFromOrganization {
            get {
                return this.evidenceTakenFromOrganizationField;
            }
            set {
                this.evidenceTakenFromOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceTakenFrom.Person", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PersonType EvidenceTakenFromPerson {
            get {
                return this.evidenceTakenFromPersonField;
            }
            set {
                this.evidenceTakenFromPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceItem.Asset")]
        public AssetType[] EvidenceItemAsset {
            get {
                return this.evidenceItemAssetField;
            }
            set {
                this.evidenceItemAssetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EvidenceFoundDate {
            get {
                return this.evidenceFoundDateField;
            }
            set {
                this.evidenceFoundDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EvidenceFoundDateSpecified {
            get {
                return this.evidenceFoundDateFieldSpecified;
            }
            set {
                this.evidenceFoundDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime EvidenceFoundTime {
            get {
                return this.evidenceFoundTimeField;
            }
            set {
                this.evidenceFoundTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EvidenceFoundTimeSpecified {
            get {
                return this.evidenceFoundTimeFieldSpecified;
            }
            set {
                this.evidenceFoundTimeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FingerprintSetType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FingerprintType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DNAType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class BiometricType : SuperType {
        
        private IDType biometricIDField;
        
        private TextType biometricValueTextField;
        
        private TextType biometricEncodingMethodTextField;
        
        private TextType biometricDescriptionTextField;
        
        private StatusType biometricStatusField;
        
        private ImageType biometricImageField;
        
        private BinaryType biometricBinaryField;
        
        private PersonType biometricCapturePersonField;
        
        private OrganizationType biometricCaptureOrganizationField;
        
        private System.DateTime biometricCaptureDateField;

        private bool biometricCaptureDateFieldSpecified;
        
        private System.DateTime biometricCaptureTimeField;

        private bool biometricCaptureTimeFieldSpecified;
        
        private TextType biometricCaptureSourceTextField;
        
        private TextType biometricCaptureDescriptionTextField;
        
        private TextType biometricTestMethodTextField;
        
        private TextType biometricTestDescriptionTextField;
        
        private OrganizationType biometricRepositoryOrganizationField;
        
        private TextType biometricRepositoryDescriptionTextField;

        /// <remarks/>
        public IDType BiometricID {
            get {
                return this.biometricIDField;
            }
            set {
                this.biometricIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType BiometricValueText {
            get {
                return this.biometricValueTextField;
            }
            set {
                this.biometricValueTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType BiometricEncodingMethodText {
            get {
                return this.biometricEncodingMethodTextField;
            }
            set {
                this.biometricEncodingMethodTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType BiometricDescriptionText {
            get {
                return this.biometricDescriptionTextField;
            }
            set {
                this.biometricDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public StatusType BiometricStatus {
            get {
                return this.biometricStatusField;
            }
            set {
                this.biometricStatusField = value;
            }
        }
        
        /// <remarks/>
        public ImageType BiometricImage {
            get {
                return this.biometricImageField;
            }
            set {
                this.biometricImageField = value;
            }
        }
        
        /// <remarks/>
        public BinaryType BiometricBinary {
            get {
                return this.biometricBinaryField;
            }
            set {
                this.biometricBinaryField = value;
            }
        }
        
        /// <remarks/>
        public PersonType BiometricCapturePerson {
            get {
                return this.biometricCapturePersonField;
            }
            set {
                this.biometricCapturePersonField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType BiometricCaptureOrganization {
            get {
                return this.biometricCaptureOrganizationField;
            }
            set {
                this.biometricCaptureOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BiometricCaptureDate {
            get {
                return this.biometricCaptureDateField;
            }
            set {
                this.biometricCaptureDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BiometricCaptureDateSpecified {
            get {
                return this.biometricCaptureDateFieldSpecified;
            }
            set {
                this.biometricCaptureDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime BiometricCaptureTime {
            get {
                return this.biometricCaptureTimeField;
            }
            set {
                this.biometricCaptureTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BiometricCaptureTimeSpecified {
            get {
                return this.biometricCaptureTimeFieldSpecified;
            }
            set {
                this.biometricCaptureTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType BiometricCaptureSourceText {
            get {
                return this.biometricCaptureSourceTextField;
            }
            set {
                this.biometricCaptureSourceTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType BiometricCaptureDescriptionText {
            get {
                return this.biometricCaptureDescriptionTextField;
            }
            set {
                this.biometricCaptureDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType BiometricTestMethodText {
            get {
                return this.biometricTestMethodTextField;
            }
            set {
                this.biometricTestMethodTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType BiometricTestDescriptionText {
            get {
                return this.biometricTestDescriptionTextField;
            }
            set {
                this.biometricTestDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType BiometricRepositoryOrganization {
            get {
                return this.biometricRepositoryOrganizationField;
            }
            set {
                this.biometricRepositoryOrganizationField = value;
            }
        }
        
        /// <remarks/>
        public TextType BiometricRepositoryDescriptionText {
            get {
                return this.biometricRepositoryDescriptionTextField;
            }
            set {
                this.biometricRepositoryDescriptionTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class FingerprintSetType : BiometricType {
        
        private FingerprintType[] fingerprintField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fingerprint")]
        public FingerprintType[] Fingerprint {
            get {
                return this.fingerprintField;
            }
            set {
                this.fingerprintField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class FingerprintType : BiometricType {
        
        private TextType fingerprintFingerTextField;
        
        private string fingerprintFingerCodeField;
        
        private TextType fingerprintClassificationTextField;
        
        private string fingerprintClassificationCodeField;
        
        private TextType fingerprintPatternTextField;
        
        private string fingerprintPatternCodeField;
        
        /// <remarks/>
        public TextType FingerprintFingerText {
            get {
                return this.fingerprintFingerTextField;
            }
            set {
                this.fingerprintFingerTextField = value;
            }
        }
        
        /// <remarks/>
        public string FingerprintFingerCode {
            get {
                return this.fingerprintFingerCodeField;
            }
            set {
                this.fingerprintFingerCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType FingerprintClassificationText {
            get {
                return this.fingerprintClassificationTextField;
            }
            set {
                this.fingerprintClassificationTextField = value;
            }
        }
        
        /// <remarks/>
        public string FingerprintClassificationCode {
            get {
                return this.fingerprintClassificationCodeField;
            }
            set {
                this.fingerprintClassificationCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType FingerprintPatternText {
            get {
                return this.fingerprintPatternTextField;
            }
            set {
                this.fingerprintPatternTextField = value;
            }
        }
        
        /// <remarks/>
        public string FingerprintPatternCode {
            get {
                return this.fingerprintPatternCodeField;
            }
            set {
                this.fingerprintPatternCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class DNAType : BiometricType {
        
        private DNALocusType dNALocusField;
        
        private ImageType dNAImageField;
        
        /// <remarks/>
        public DNALocusType DNALocus {
            get {
                return this.dNALocusField;
            }
            set {
                this.dNALocusField = value;
            }
        }
        
        /// <remarks/>
        public ImageType DNAImage {
            get {
                return this.dNAImageField;
            }
            set {
                this.dNAImageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class DNALocusType : SuperType {
        
        private TextType dNALocusTypeTextField;
        
        private TextType dNALocusValueField;
        
        /// <remarks/>
        public TextType DNALocusTypeText {
            get {
                return this.dNALocusTypeTextField;
            }
            set {
                this.dNALocusTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType DNALocusValue {
            get {
                return this.dNALocusValueField;
            }
            set {
                this.dNALocusValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CustodyTransferType : ActivityType {
        
        private TextType custodyTransferActionTextField;
        
        private EnforcementOfficialType custodyTransferReleasingEnforcementOfficialField;
        
        private OrganizationType custodyTransferReleasingEnforcementAgencyField;
        
        private FacilityType custodyTransferReleasingEnforcementFacilityField;
        
        private EnforcementOfficialType custodyTransferReceivingEnforcementOfficialField;
        
        private OrganizationType custodyTransferReceivingEnforcementAgencyField;
        
        private FacilityType custodyTransferReceivingEnforcementFacilityField;
        
        private SubjectType custodyTransferSubjectField;
        
        private PropertyType[] custodyTransferPropertyField;
        
        private LocationType custodyTransferLocationField;

        /// <remarks/>
        public TextType CustodyTransferActionText {
            get {
                return this.custodyTransferActionTextField;
            }
            set {
                this.custodyTransferActionTextField = value;
            }
        }
        
        /// <remarks/>
        public EnforcementOfficialType CustodyTransferReleasingEnforcementOfficial {
            get {
                return this.custodyTransferReleasingEnforcementOfficialField;
            }
            set {
                this.custodyTransferReleasingEnforcementOfficialField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType CustodyTransferReleasingEnforcementAgency {
            get {
                return this.custodyTransferReleasingEnforcementAgencyField;
            }
            set {
                this.custodyTransferReleasingEnforcementAgencyField = value;
            }
        }
        
        /// <remarks/>
        public FacilityType CustodyTransferReleasingEnforcementFacility {
            get {
                return this.custodyTransferReleasingEnforcementFacilityField;
            }
            set {
                this.custodyTransferReleasingEnforcementFacilityField = value;
            }
        }
        
        /// <remarks/>
        public EnforcementOfficialType CustodyTransferReceivingEnforcementOfficial {
            get {
                return this.custodyTransferReceivingEnforcementOfficialField;
            }
            set {
                this.custodyTransferReceivingEnforcementOfficialField = value;
            }
        }
        
        /// <remarks/>
        public OrganizationType CustodyTransferReceivingEnforcementAgency {
            get {
                return this.custodyTransferReceivingEnforcementAgencyField;
            }
            set {
                this.custodyTransferReceivingEnforcementAgencyField = value;
            }
        }
        
        /// <remarks/>
        public FacilityType CustodyTransferReceivingEnforcementFacility {
            get {
                return this.custodyTransferReceivingEnforcementFacilityField;
            }
            set {
                this.custodyTransferReceivingEnforcementFacilityField = value;
            }
        }
        
        /// <remarks/>
        public SubjectType CustodyTransferSubject {
            get {
                return this.custodyTransferSubjectField;
            }
            set {
                this.custodyTransferSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CustodyTransferProperty")]
        public PropertyType[] CustodyTransferProperty {
            get {
                return this.custodyTransferPropertyField;
            }
            set {
                this.custodyTransferPropertyField = value;
            }
        }
        
        /// <remarks/>
        public LocationType CustodyTransferLocation {
            get {
                return this.custodyTransferLocationField;
            }
            set {
                this.custodyTransferLocationField = value;
            }
        }
    }
}
