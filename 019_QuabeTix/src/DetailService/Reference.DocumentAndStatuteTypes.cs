namespace QuabeTix.DetailService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class DocumentType : SuperType {
        
        private BinaryType[] documentBinaryField;
        
        private DocumentControlMetadataType documentControlMetadataField;
        
        private DocumentDescriptiveMetadataType documentDescriptiveMetadataField;
        
        private OrganizationType[] documentSourceOrganizationField;
        
        private PersonType[] documentSourcePersonField;
        
        private OrganizationType[] documentSubjectOrganizationField;
        
        private PersonType[] documentSubjectPersonField;
        
        private PersonType[] documentEnteredByField;
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentBinary")]
        public BinaryType[] DocumentBinary {
            get {
                return this.documentBinaryField;
            }
            set {
                this.documentBinaryField = value;
            }
        }
        
        public DocumentControlMetadataType DocumentControlMetadata {
            get {
                return this.documentControlMetadataField;
            }
            set {
                this.documentControlMetadataField = value;
            }
        }
        
        public DocumentDescriptiveMetadataType DocumentDescriptiveMetadata {
            get {
                return this.documentDescriptiveMetadataField;
            }
            set {
                this.documentDescriptiveMetadataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentSource.Organization")]
        public OrganizationType[] DocumentSourceOrganization {
            get {
                return this.documentSourceOrganizationField;
            }
            set {
                this.documentSourceOrganizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentSource.Person")]
        public PersonType[] DocumentSourcePerson {
            get {
                return this.documentSourcePersonField;
            }
            set {
                this.documentSourcePersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentSubject.Organization")]
        public OrganizationType[] DocumentSubjectOrganization {
            get {
                return this.documentSubjectOrganizationField;
            }
            set {
                this.documentSubjectOrganizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentSubject.Person")]
        public PersonType[] DocumentSubjectPerson {
            get {
                return this.documentSubjectPersonField;
            }
            set {
                this.documentSubjectPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentEnteredBy")]
        public PersonType[] DocumentEnteredBy {
            get {
                return this.documentEnteredByField;
            }
            set {
                this.documentEnteredByField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class BinaryType : SuperType {
        
        private IDType binaryIDField;
        
        private byte[] binaryObjectBase64Field;
        
        private byte[] binaryObjectHexField;
        
        private TextType binaryFormatTypeTextField;
        
        private TextType binaryFormatTextField;
        
        private string binarySizeValueField;
        
        private TextType binaryTypeTextField;
        
        private TextType binaryDescriptionTextField;
        
        private IDType binaryReferenceIDField;
        
        private System.DateTime binaryCaptureDateField;
        
        private bool binaryCaptureDateFieldSpecified;
        
        private System.DateTime binaryCaptureTimeField;
        
        private bool binaryCaptureTimeFieldSpecified;
        
        public IDType BinaryID {
            get {
                return this.binaryIDField;
            }
            set {
                this.binaryIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryObject.Base64", DataType="base64Binary")]
        public byte[] BinaryObjectBase64 {
            get {
                return this.binaryObjectBase64Field;
            }
            set {
                this.binaryObjectBase64Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryObject.Hex", DataType="hexBinary")]
        public byte[] BinaryObjectHex {
            get {
                return this.binaryObjectHexField;
            }
            set {
                this.binaryObjectHexField = value;
            }
        }
        
        public TextType BinaryFormatTypeText {
            get {
                return this.binaryFormatTypeTextField;
            }
            set {
                this.binaryFormatTypeTextField = value;
            }
        }
        
        public TextType BinaryFormatText {
            get {
                return this.binaryFormatTextField;
            }
            set {
                this.binaryFormatTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string BinarySizeValue {
            get {
                return this.binarySizeValueField;
            }
            set {
                this.binarySizeValueField = value;
            }
        }
        
        public TextType BinaryTypeText {
            get {
                return this.binaryTypeTextField;
            }
            set {
                this.binaryTypeTextField = value;
            }
        }
        
        public TextType BinaryDescriptionText {
            get {
                return this.binaryDescriptionTextField;
            }
            set {
                this.binaryDescriptionTextField = value;
            }
        }
        
        public IDType BinaryReferenceID {
            get {
                return this.binaryReferenceIDField;
            }
            set {
                this.binaryReferenceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BinaryCaptureDate {
            get {
                return this.binaryCaptureDateField;
            }
            set {
                this.binaryCaptureDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BinaryCaptureDateSpecified {
            get {
                return this.binaryCaptureDateFieldSpecified;
            }
            set {
                this.binaryCaptureDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime BinaryCaptureTime {
            get {
                return this.binaryCaptureTimeField;
            }
            set {
                this.binaryCaptureTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BinaryCaptureTimeSpecified {
            get {
                return this.binaryCaptureTimeFieldSpecified;
            }
            set {
                this.binaryCaptureTimeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class ImageType : BinaryType {
        
        private string imageHeightValueField;
        
        private string imageWidthValueField;
        
        private string imageTypeCodeField;
        
        private TextType imageFacialTextField;
        
        private TextType imagePoseTextField;
        
        private string imagePoseCodeField;
        
        private bool imageJuvenileIndicatorField;
        
        private bool imageJuvenileIndicatorFieldSpecified;
        
        private LocationType imageLocationField;
        
        private PersonType imageOperatorField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ImageHeightValue {
            get {
                return this.imageHeightValueField;
            }
            set {
                this.imageHeightValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ImageWidthValue {
            get {
                return this.imageWidthValueField;
            }
            set {
                this.imageWidthValueField = value;
            }
        }
        
        public string ImageTypeCode {
            get {
                return this.imageTypeCodeField;
            }
            set {
                this.imageTypeCodeField = value;
            }
        }
        
        public TextType ImageFacialText {
            get {
                return this.imageFacialTextField;
            }
            set {
                this.imageFacialTextField = value;
            }
        }
        
        public TextType ImagePoseText {
            get {
                return this.imagePoseTextField;
            }
            set {
                this.imagePoseTextField = value;
            }
        }
        
        public string ImagePoseCode {
            get {
                return this.imagePoseCodeField;
            }
            set {
                this.imagePoseCodeField = value;
            }
        }
        
        public bool ImageJuvenileIndicator {
            get {
                return this.imageJuvenileIndicatorField;
            }
            set {
                this.imageJuvenileIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageJuvenileIndicatorSpecified {
            get {
                return this.imageJuvenileIndicatorFieldSpecified;
            }
            set {
                this.imageJuvenileIndicatorFieldSpecified = value;
            }
        }
        
        public LocationType ImageLocation {
            get {
                return this.imageLocationField;
            }
            set {
                this.imageLocationField = value;
            }
        }
        
        public PersonType ImageOperator {
            get {
                return this.imageOperatorField;
            }
            set {
                this.imageOperatorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class DocumentControlMetadataType : SuperType {
        
        private TextType documentCategoryNameField;
        
        public TextType DocumentCategoryName {
            get {
                return this.documentCategoryNameField;
            }
            set {
                this.documentCategoryNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class DocumentDescriptiveMetadataType : SuperType {
        
        private IDType documentIDField;
        
        private IDType documentGroupIDField;
        
        private TextType documentFileNameField;
        
        private TextType documentFileExtensionTextField;
        
        private TextType documentTitleTextField;
        
        private TextType documentDescriptionTextField;
        
        private TextType documentTypeTextField;
        
        private TextType documentFormatTextField;
        
        private TextType documentFormatTypeTextField;
        
        private System.DateTime documentCreationDateField;
        
        private bool documentCreationDateFieldSpecified;
        
        private System.DateTime documentEffectiveDateField;
        
        private bool documentEffectiveDateFieldSpecified;
        
        private System.DateTime documentExpirationDateField;
        
        private bool documentExpirationDateFieldSpecified;
        
        private System.DateTime documentFiledDateField;
        
        private bool documentFiledDateFieldSpecified;
        
        private System.DateTime documentLastModifiedDateField;
        
        private bool documentLastModifiedDateFieldSpecified;
        
        private System.DateTime documentFiledTimeField;
        
        private bool documentFiledTimeFieldSpecified;
        
        private System.DateTime documentPostDateField;
        
        private bool documentPostDateFieldSpecified;
        
        private System.DateTime documentPublicationDateField;
        
        private bool documentPublicationDateFieldSpecified;
        
        private System.DateTime documentReceivedDateField;
        
        private bool documentReceivedDateFieldSpecified;
        
        private TextType documentSourceTextField;
        
        private bool documentDisputedIndicatorField;
        
        private bool documentDisputedIndicatorFieldSpecified;
        
        private TextType documentDisputedReasonTextField;
        
        public IDType DocumentID {
            get {
                return this.documentIDField;
            }
            set {
                this.documentIDField = value;
            }
        }
        
        public IDType DocumentGroupID {
            get {
                return this.documentGroupIDField;
            }
            set {
                this.documentGroupIDField = value;
            }
        }
        
        public TextType DocumentFileName {
            get {
                return this.documentFileNameField;
            }
            set {
                this.documentFileNameField = value;
            }
        }
        
        public TextType DocumentFileExtensionText {
            get {
                return this.documentFileExtensionTextField;
            }
            set {
                this.documentFileExtensionTextField = value;
            }
        }
        
        public TextType DocumentTitleText {
            get {
                return this.documentTitleTextField;
            }
            set {
                this.documentTitleTextField = value;
            }
        }
        
        public TextType DocumentDescriptionText {
            get {
                return this.documentDescriptionTextField;
            }
            set {
                this.documentDescriptionTextField = value;
            }
        }
        
        public TextType DocumentTypeText {
            get {
                return this.documentTypeTextField;
            }
            set {
                this.documentTypeTextField = value;
            }
        }
        
        public TextType DocumentFormatText {
            get {
                return this.documentFormatTextField;
            }
            set {
                this.documentFormatTextField = value;
            }
        }
        
        public TextType DocumentFormatTypeText {
            get {
                return this.documentFormatTypeTextField;
            }
            set {
                this.documentFormatTypeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentCreationDate {
            get {
                return this.documentCreationDateField;
            }
            set {
                this.documentCreationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentCreationDateSpecified {
            get {
                return this.documentCreationDateFieldSpecified;
            }
            set {
                this.documentCreationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentEffectiveDate {
            get {
                return this.documentEffectiveDateField;
            }
            set {
                this.documentEffectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentEffectiveDateSpecified {
            get {
                return this.documentEffectiveDateFieldSpecified;
            }
            set {
                this.documentEffectiveDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentExpirationDate {
            get {
                return this.documentExpirationDateField;
            }
            set {
                this.documentExpirationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentExpirationDateSpecified {
            get {
                return this.documentExpirationDateFieldSpecified;
            }
            set {
                this.documentExpirationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentFiledDate {
            get {
                return this.documentFiledDateField;
            }
            set {
                this.documentFiledDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentFiledDateSpecified {
            get {
                return this.documentFiledDateFieldSpecified;
            }
            set {
                this.documentFiledDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentLastModifiedDate {
            get {
                return this.documentLastModifiedDateField;
            }
            set {
                this.documentLastModifiedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentLastModifiedDateSpecified {
            get {
                return this.documentLastModifiedDateFieldSpecified;
            }
            set {
                this.documentLastModifiedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime DocumentFiledTime {
            get {
                return this.documentFiledTimeField;
            }
            set {
                this.documentFiledTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentFiledTimeSpecified {
            get {
                return this.documentFiledTimeFieldSpecified;
            }
            set {
                this.documentFiledTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentPostDate {
            get {
                return this.documentPostDateField;
            }
            set {
                this.documentPostDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentPostDateSpecified {
            get {
                return this.documentPostDateFieldSpecified;
            }
            set {
                this.documentPostDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentPublicationDate {
            get {
                return this.documentPublicationDateField;
            }
            set {
                this.documentPublicationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentPublicationDateSpecified {
            get {
                return this.documentPublicationDateFieldSpecified;
            }
            set {
                this.documentPublicationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentReceivedDate {
            get {
                return this.documentReceivedDateField;
            }
            set {
                this.documentReceivedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentReceivedDateSpecified {
            get {
                return this.documentReceivedDateFieldSpecified;
            }
            set {
                this.documentReceivedDateFieldSpecified = value;
            }
        }
        
        public TextType DocumentSourceText {
            get {
                return this.documentSourceTextField;
            }
            set {
                this.documentSourceTextField = value;
            }
        }
        
        public bool DocumentDisputedIndicator {
            get {
                return this.documentDisputedIndicatorField;
            }
            set {
                this.documentDisputedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentDisputedIndicatorSpecified {
            get {
                return this.documentDisputedIndicatorFieldSpecified;
            }
            set {
                this.documentDisputedIndicatorFieldSpecified = value;
            }
        }
        
        public TextType DocumentDisputedReasonText {
            get {
                return this.documentDisputedReasonTextField;
            }
            set {
                this.documentDisputedReasonTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class ChargeReportingType : SuperType {
        
        private string chargeNCICCodeField;
        
        private string chargeUCRCodeField;
        
        private NonStandardCodeType chargeLocalCodeField;
        
        private TextType chargeUCRCrimeTypeTextField;
        
        public string ChargeNCICCode {
            get {
                return this.chargeNCICCodeField;
            }
            set {
                this.chargeNCICCodeField = value;
            }
        }
        
        public string ChargeUCRCode {
            get {
                return this.chargeUCRCodeField;
            }
            set {
                this.chargeUCRCodeField = value;
            }
        }
        
        public NonStandardCodeType ChargeLocalCode {
            get {
                return this.chargeLocalCodeField;
            }
            set {
                this.chargeLocalCodeField = value;
            }
        }
        
        public TextType ChargeUCRCrimeTypeText {
            get {
                return this.chargeUCRCrimeTypeTextField;
            }
            set {
                this.chargeUCRCrimeTypeTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class NonStandardCodeType : SuperType {
        
        private TextType nonStandardCodeField;
        
        private TextType nonStandardCodeValueDescriptionTextField;
        
        public TextType NonStandardCode {
            get {
                return this.nonStandardCodeField;
            }
            set {
                this.nonStandardCodeField = value;
            }
        }
        
        public TextType NonStandardCodeValueDescriptionText {
            get {
                return this.nonStandardCodeValueDescriptionTextField;
            }
            set {
                this.nonStandardCodeValueDescriptionTextField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ViolatedStatuteType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class StatuteType : SuperType {
        
        private IDType statuteCodeIDField;
        
        private IDType statuteCodeSectionIDField;
        
        private IDType statuteOffenseIDField;
        
        private string statuteOffenseCodeField;
        
        private TextType statuteTextField;
        
        private TextType statuteTypeTextField;
        
        private string statuteTypeCodeField;
        
        private TextType statuteLevelTextField;
        
        private TextType statuteDescriptionTextField;
        
        private TextType statuteKeywordTextField;
        
        private StatusType statuteStatusField;
        
        private JurisdictionType statuteJurisdictionField;
        
        private TextType statuteCommentTextField;
        
        public IDType StatuteCodeID {
            get {
                return this.statuteCodeIDField;
            }
            set {
                this.statuteCodeIDField = value;
            }
        }
        
        public IDType StatuteCodeSectionID {
            get {
                return this.statuteCodeSectionIDField;
            }
            set {
                this.statuteCodeSectionIDField = value;
            }
        }
        
        public IDType StatuteOffenseID {
            get {
                return this.statuteOffenseIDField;
            }
            set {
                this.statuteOffenseIDField = value;
            }
        }
        
        public string StatuteOffenseCode {
            get {
                return this.statuteOffenseCodeField;
            }
            set {
                this.statuteOffenseCodeField = value;
            }
        }
        
        public TextType StatuteText {
            get {
                return this.statuteTextField;
            }
            set {
                this.statuteTextField = value;
            }
        }
        
        public TextType StatuteTypeText {
            get {
                return this.statuteTypeTextField;
            }
            set {
                this.statuteTypeTextField = value;
            }
        }
        
        public string StatuteTypeCode {
            get {
                return this.statuteTypeCodeField;
            }
            set {
                this.statuteTypeCodeField = value;
            }
        }
        
        public TextType StatuteLevelText {
            get {
                return this.statuteLevelTextField;
            }
            set {
                this.statuteLevelTextField = value;
            }
        }
        
        public TextType StatuteDescriptionText {
            get {
                return this.statuteDescriptionTextField;
            }
            set {
                this.statuteDescriptionTextField = value;
            }
        }
        
        public TextType StatuteKeywordText {
            get {
                return this.statuteKeywordTextField;
            }
            set {
                this.statuteKeywordTextField = value;
            }
        }
        
        public StatusType StatuteStatus {
            get {
                return this.statuteStatusField;
            }
            set {
                this.statuteStatusField = value;
            }
        }
        
        public JurisdictionType StatuteJurisdiction {
            get {
                return this.statuteJurisdictionField;
            }
            set {
                this.statuteJurisdictionField = value;
            }
        }
        
        public TextType StatuteCommentText {
            get {
                return this.statuteCommentTextField;
            }
            set {
                this.statuteCommentTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class ViolatedStatuteType : StatuteType {
        
        private SubjectType subjectField;
        
        private VictimType victimEntityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public SubjectType Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        public VictimType VictimEntity {
            get {
                return this.victimEntityField;
            }
            set {
                this.victimEntityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class SubjectType : PersonType {
        
        private IDType subjectIDField;
        
        private TextType subjectOffenderNoticeTextField;
        
        private string subjectCautionInformationCodeField;
        
        private TextType subjectWarrantTypeDescriptionTextField;
        
        private StatusType subjectStatusField;
        
        private string subjectCriminalOrganizationInvolvementCodeField;
        
        private CriminalOrganizationType subjectInvolvementCriminalOrganizationField;
        
        private PersonType subjectInvolvementPersonField;
        
        private CriminalTraitDetailsType subjectCriminalTraitDetailsField;
        
        private LocationType subjectDetainmentLocationField;
        
        private PropertyType subjectArmedWeaponField;
        
        public IDType SubjectID {
            get {
                return this.subjectIDField;
            }
            set {
                this.subjectIDField = value;
            }
        }
        
        public TextType SubjectOffenderNoticeText {
            get {
                return this.subjectOffenderNoticeTextField;
            }
            set {
                this.subjectOffenderNoticeTextField = value;
            }
        }
        
        public string SubjectCautionInformationCode {
            get {
                return this.subjectCautionInformationCodeField;
            }
            set {
                this.subjectCautionInformationCodeField = value;
            }
        }
        
        public TextType SubjectWarrantTypeDescriptionText {
            get {
                return this.subjectWarrantTypeDescriptionTextField;
            }
            set {
                this.subjectWarrantTypeDescriptionTextField = value;
            }
        }
        
        public StatusType SubjectStatus {
            get {
                return this.subjectStatusField;
            }
            set {
                this.subjectStatusField = value;
            }
        }
        
        public string SubjectCriminalOrganizationInvolvementCode {
            get {
                return this.subjectCriminalOrganizationInvolvementCodeField;
            }
            set {
                this.subjectCriminalOrganizationInvolvementCodeField = value;
            }
        }
        
        public CriminalOrganizationType SubjectInvolvementCriminalOrganization {
            get {
                return this.subjectInvolvementCriminalOrganizationField;
            }
            set {
                this.subjectInvolvementCriminalOrganizationField = value;
            }
        }
        
        public PersonType SubjectInvolvementPerson {
            get {
                return this.subjectInvolvementPersonField;
            }
            set {
                this.subjectInvolvementPersonField = value;
            }
        }
        
        public CriminalTraitDetailsType SubjectCriminalTraitDetails {
            get {
                return this.subjectCriminalTraitDetailsField;
            }
            set {
                this.subjectCriminalTraitDetailsField = value;
            }
        }
        
        public LocationType SubjectDetainmentLocation {
            get {
                return this.subjectDetainmentLocationField;
            }
            set {
                this.subjectDetainmentLocationField = value;
            }
        }
        
        public PropertyType SubjectArmedWeapon {
            get {
                return this.subjectArmedWeaponField;
            }
            set {
                this.subjectArmedWeaponField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class CriminalOrganizationType : OrganizationType {
        
        private IDType criminalOrganizationNCICIDField;
        
        private TextType criminalOrganizationCautionTextField;
        
        private TextType criminalOrganizationObjectiveTextField;
        
        private CriminalTraitDetailsType criminalOrganizationTraitDetailsField;
        
        private TextType criminalOrganizationMembershipHighQuantityTextField;
        
        private TextType criminalOrganizationMembershipLowQuantityTextField;
        
        private TextType criminalOrganizationMembershipInitiationTextField;
        
        public IDType CriminalOrganizationNCICID {
            get {
                return this.criminalOrganizationNCICIDField;
            }
            set {
                this.criminalOrganizationNCICIDField = value;
            }
        }
        
        public TextType CriminalOrganizationCautionText {
            get {
                return this.criminalOrganizationCautionTextField;
            }
            set {
                this.criminalOrganizationCautionTextField = value;
            }
        }
        
        public TextType CriminalOrganizationObjectiveText {
            get {
                return this.criminalOrganizationObjectiveTextField;
            }
            set {
                this.criminalOrganizationObjectiveTextField = value;
            }
        }
        
        public CriminalTraitDetailsType CriminalOrganizationTraitDetails {
            get {
                return this.criminalOrganizationTraitDetailsField;
            }
            set {
                this.criminalOrganizationTraitDetailsField = value;
            }
        }
        
        public TextType CriminalOrganizationMembershipHighQuantityText {
            get {
                return this.criminalOrganizationMembershipHighQuantityTextField;
            }
            set {
                this.criminalOrganizationMembershipHighQuantityTextField = value;
            }
        }
        
        public TextType CriminalOrganizationMembershipLowQuantityText {
            get {
                return this.criminalOrganizationMembershipLowQuantityTextField;
            }
            set {
                this.criminalOrganizationMembershipLowQuantityTextField = value;
            }
        }
        
        public TextType CriminalOrganizationMembershipInitiationText {
            get {
                return this.criminalOrganizationMembershipInitiationTextField;
            }
            set {
                this.criminalOrganizationMembershipInitiationTextField = value;
            }
        }
    }
}
