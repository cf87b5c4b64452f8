namespace QuaveVik.Zalvero.Import.Peldevex.Plugin
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class J1Header {
        
        private string j1DestinationField;
        
        private string j1EventContentIDField;
        
        private string j1EventCreateDateField;
        
        private string j1EventCreateTimeField;
        
        private string j1OrganizationORIField;
        
        private string j1SourceApplicationNameField;
        
        private string j1SourceApplicationSequenceField;
        
        private Action j1ActionField;
        
        private J1StatusEnum j1StatusField;
        
        private bool j1StatusFieldSpecified;

        /// <remarks/>
        public string J1Destination {
            get {
                return this.j1DestinationField;
            }
            set {
                this.j1DestinationField = value;
            }
        }

        /// <remarks/>
        public string J1EventContentID {
            get {
                return this.j1EventContentIDField;
            }
            set {
                this.j1EventContentIDField = value;
            }
        }

        /// <remarks/>
        public string J1EventCreateDate {
            get {
                return this.j1EventCreateDateField;
            }
            set {
                this.j1EventCreateDateField = value;
            }
        }

        /// <remarks/>
        public string J1EventCreateTime {
            get {
                return this.j1EventCreateTimeField;
            }
            set {
                this.j1EventCreateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string J1OrganizationORI {
            get {
                return this.j1OrganizationORIField;
            }
            set {
                this.j1OrganizationORIField = value;
            }
        }

        /// <remarks/>
        public string J1SourceApplicationName {
            get {
                return this.j1SourceApplicationNameField;
            }
            set {
                this.j1SourceApplicationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string J1SourceApplicationSequence {
            get {
                return this.j1SourceApplicationSequenceField;
            }
            set {
                this.j1SourceApplicationSequenceField = value;
            }
        }

        /// <remarks/>
        public Action J1Action {
            get {
                return this.j1ActionField;
            }
            set {
                this.j1ActionField = value;
            }
        }

        /// <remarks/>
        public J1StatusEnum J1Status {
            get {
                return this.j1StatusField;
            }
            set {
                this.j1StatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool J1StatusSpecified {
            get {
                return this.j1StatusFieldSpecified;
            }
            set {
                this.j1StatusFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class Language {
        
        private LanguageType[] languageTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LanguageType", IsNullable=true)]
        public LanguageType[] LanguageType {
            get {
                return this.languageTypeField;
            }
            set {
                this.languageTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class ScarMarkTattoo {
        
        private string[] scarMarkTattooTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ScarMarkTattooType", IsNullable=true)]
        public string[] ScarMarkTattooType {
            get {
                return this.scarMarkTattooTypeField;
            }
            set {
                this.scarMarkTattooTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class SID {
        
        private string iDNumberField;
        
        private StateCodeEnum stateCodeField;

        public SID() {
            this.stateCodeField = StateCodeEnum.NH;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string IDNumber {
            get {
                return this.iDNumberField;
            }
            set {
                this.iDNumberField = value;
            }
        }
        
        /// <remarks/>
        public StateCodeEnum StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class J1Complaint {
        
        private CourtToAppearRMS courtToAppearRMSField;
        
        private Subject subjectField;
        
        private ComplaintIncident complaintIncidentField;
        
        private ComplaintEnum complaintTypeField;

        /// <remarks/>
        public CourtToAppearRMS CourtToAppearRMS {
            get {
                return this.courtToAppearRMSField;
            }
            set {
                this.courtToAppearRMSField = value;
            }
        }
        
        /// <remarks/>
        public Subject Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }

        /// <remarks/>
        public ComplaintIncident ComplaintIncident {
            get {
                return this.complaintIncidentField;
            }
            set {
                this.complaintIncidentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ComplaintEnum ComplaintType {
            get {
                return this.complaintTypeField;
            }
            set {
                this.complaintTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class CourtToAppearRMS {
        
        private ResponseEnum responseTypeField;
        
        private string courtAppearORIField;
        
        private string courtAppearNameField;
        
        private string courtAppearDateField;
        
        private string courtAppearTimeField;

        public CourtToAppearRMS() {
            this.responseTypeField = ResponseEnum.MA;
        }
        
        /// <remarks/>
        public ResponseEnum ResponseType {
            get {
                return this.responseTypeField;
            }
            set {
                this.responseTypeField = value;
            }
        }

        /// <remarks/>
        public string CourtAppearORI {
            get {
                return this.courtAppearORIField;
            }
            set {
                this.courtAppearORIField = value;
            }
        }

        /// <remarks/>
        public string CourtAppearName {
            get {
                return this.courtAppearNameField;
            }
            set {
                this.courtAppearNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtAppearDate {
            get {
                return this.courtAppearDateField;
            }
            set {
                this.courtAppearDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtAppearTime {
            get {
                return this.courtAppearTimeField;
            }
            set {
                this.courtAppearTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class ComplaintIncident {
        
        private string sINField;
        
        private string tenPrintTrackingNumberField;
        
        private string incidentDateField;
        
        private string incidentEndDateField;
        
        private IndicatorEnum dateOnOrAboutFlagField;
        
        private string incidentTimeField;
        
        private string incidentEndTimeField;
        
        private IndicatorEnum timeAtOrAboutFlagField;
        
        private bool timeAtOrAboutFlagFieldSpecified;
        
        private IndicatorEnum servedInHandFlagField;
        
        private DrivingIncident drivingIncidentField;
        
        private IncidentLocation incidentLocationField;
        
        private IncidentArrest incidentArrestField;
        
        private string incidentDescriptionField;
        
        private IncidentCharge incidentChargeField;

        public ComplaintIncident() {
            this.dateOnOrAboutFlagField = IndicatorEnum.N;
            this.timeAtOrAboutFlagField = IndicatorEnum.N;
        }
        
        /// <remarks/>
        public string SIN {
            get {
                return this.sINField;
            }
            set {
                this.sINField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TenPrintTrackingNumber {
            get {
                return this.tenPrintTrackingNumberField;
            }
            set {
                this.tenPrintTrackingNumberField = value;
            }
        }
        
        /// <remarks/>
        public string IncidentDate {
            get {
                return this.incidentDateField;
            }
            set {
                this.incidentDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentEndDate {
            get {
                return this.incidentEndDateField;
            }
            set {
                this.incidentEndDateField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum DateOnOrAboutFlag {
            get {
                return this.dateOnOrAboutFlagField;
            }
            set {
                this.dateOnOrAboutFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentTime {
            get {
                return this.incidentTimeField;
            }
            set {
                this.incidentTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentEndTime {
            get {
                return this.incidentEndTimeField;
            }
            set {
                this.incidentEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum TimeAtOrAboutFlag {
            get {
                return this.timeAtOrAboutFlagField;
            }
            set {
                this.timeAtOrAboutFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeAtOrAboutFlagSpecified {
            get {
                return this.timeAtOrAboutFlagFieldSpecified;
            }
            set {
                this.timeAtOrAboutFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum ServedInHandFlag {
            get {
                return this.servedInHandFlagField;
            }
            set {
                this.servedInHandFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DrivingIncident DrivingIncident {
            get {
                return this.drivingIncidentField;
            }
            set {
                this.drivingIncidentField = value;
            }
        }
        
        /// <remarks/>
        public IncidentLocation IncidentLocation {
            get {
                return this.incidentLocationField;
            }
            set {
                this.incidentLocationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IncidentArrest IncidentArrest {
            get {
                return this.incidentArrestField;
            }
            set {
                this.incidentArrestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentDescription {
            get {
                return this.incidentDescriptionField;
            }
            set {
                this.incidentDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public IncidentCharge IncidentCharge {
            get {
                return this.incidentChargeField;
            }
            set {
                this.incidentChargeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class J1CAAFF {
        
        private CourtToAppearFiling courtToAppearFilingField;
        
        private ChargeFiling[] chargeFilingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CourtToAppearFiling CourtToAppearFiling {
            get {
                return this.courtToAppearFilingField;
            }
            set {
                this.courtToAppearFilingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChargeFiling", IsNullable=true)]
        public ChargeFiling[] ChargeFiling {
            get {
                return this.chargeFilingField;
            }
            set {
                this.chargeFilingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class CourtToAppearFiling {
        
        private string courtAppearORIField;
        
        private string courtAppearNameField;
        
        private string courtCaseNumberField;
        
        private string courtCaseFilingDateField;

        /// <remarks/>
        public string CourtAppearORI {
            get {
                return this.courtAppearORIField;
            }
            set {
                this.courtAppearORIField = value;
            }
        }
        
        /// <remarks/>
        public string CourtAppearName {
            get {
                return this.courtAppearNameField;
            }
            set {
                this.courtAppearNameField = value;
            }
        }
        
        /// <remarks/>
        public string CourtCaseNumber {
            get {
                return this.courtCaseNumberField;
            }
            set {
                this.courtCaseNumberField = value;
            }
        }

        /// <remarks/>
        public string CourtCaseFilingDate {
            get {
                return this.courtCaseFilingDateField;
            }
            set {
                this.courtCaseFilingDateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class ChargeFiling {
        
        private string sINField;
        
        private string tenPrintTrackingNumberField;
        
        private System.Nullable<GrandJuryEnum> grandJuryStatusField;
        
        private bool grandJuryStatusFieldSpecified;
        
        private string filingAgencyORIField;
        
        private string courtChargeFilingDateField;
        
        private string courtChargeIDField;
        
        private string incidentChargeTimestampField;

        public ChargeFiling() {
            this.grandJuryStatusField = GrandJuryEnum.Item;
        }
        
        /// <remarks/>
        public string SIN {
            get {
                return this.sINField;
            }
            set {
                this.sINField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TenPrintTrackingNumber {
            get {
                return this.tenPrintTrackingNumberField;
            }
            set {
                this.tenPrintTrackingNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<GrandJuryEnum> GrandJuryStatus {
            get {
                return this.grandJuryStatusField;
            }
            set {
                this.grandJuryStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrandJuryStatusSpecified {
            get {
                return this.grandJuryStatusFieldSpecified;
            }
            set {
                this.grandJuryStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string FilingAgencyORI {
            get {
                return this.filingAgencyORIField;
            }
            set {
                this.filingAgencyORIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtChargeFilingDate {
            get {
                return this.courtChargeFilingDateField;
            }
            set {
                this.courtChargeFilingDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtChargeID {
            get {
                return this.courtChargeIDField;
            }
            set {
                this.courtChargeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentChargeTimestamp {
            get {
                return this.incidentChargeTimestampField;
            }
            set {
                this.incidentChargeTimestampField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class J1CAAFFCHRI {
        
        private CourtToAppearCMS courtToAppearCMSField;
        
        private Subject subjectField;
        
        private ChriIncident[] chriIncidentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CourtToAppearCMS CourtToAppearCMS {
            get {
                return this.courtToAppearCMSField;
            }
            set {
                this.courtToAppearCMSField = value;
            }
        }

        /// <remarks/>
        public Subject Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChriIncident")]
        public ChriIncident[] ChriIncident {
            get {
                return this.chriIncidentField;
            }
            set {
                this.chriIncidentField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=true)]
    public partial class CourtToAppearCMS {
        
        private string courtAppearORIField;
        
        private string courtAppearNameField;
        
        private string courtCaseNumberField;
        
        private string courtCaseFilingDateField;

        /// <remarks/>
        public string CourtAppearORI {
            get {
                return this.courtAppearORIField;
            }
            set {
                this.courtAppearORIField = value;
            }
        }
        
        /// <remarks/>
        public string CourtAppearName {
            get {
                return this.courtAppearNameField;
            }
            set {
                this.courtAppearNameField = value;
            }
        }
        
        /// <remarks/>
        public string CourtCaseNumber {
            get {
                return this.courtCaseNumberField;
            }
            set {
                this.courtCaseNumberField = value;
            }
        }

        /// <remarks/>
        public string CourtCaseFilingDate {
            get {
                return this.courtCaseFilingDateField;
            }
            set {
                this.courtCaseFilingDateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class ChriIncident {
        
        private string sINField;
        
        private string courtChargeIDField;
        
        private string courtChargeFilingDateField;
        
        private string tenPrintTrackingNumberField;
        
        private string incidentDateField;
        
        private string incidentEndDateField;
        
        private IndicatorEnum dateOnOrAboutFlagField;
        
        private string incidentTimeField;
        
        private string incidentEndTimeField;
        
        private IndicatorEnum timeAtOrAboutFlagField;
        
        private bool timeAtOrAboutFlagFieldSpecified;
        
        private IndicatorEnum servedInHandFlagField;
        
        private bool servedInHandFlagFieldSpecified;
        
        private IncidentLocation incidentLocationField;
        
        private IncidentArrest incidentArrestField;
        
        private string incidentDescriptionField;
        
        private IncidentCharge incidentChargeField;
        
        private GrandJury grandJuryField;
        
        private opEnum opField;
        
        private bool opFieldSpecified;

        public ChriIncident() {
            this.dateOnOrAboutFlagField = IndicatorEnum.N;
            this.timeAtOrAboutFlagField = IndicatorEnum.N;
        }
        
        /// <remarks/>
        public string SIN {
            get {
                return this.sINField;
            }
            set {
                this.sINField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtChargeID {
            get {
                return this.courtChargeIDField;
            }
            set {
                this.courtChargeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CourtChargeFilingDate {
            get {
                return this.courtChargeFilingDateField;
            }
            set {
                this.courtChargeFilingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TenPrintTrackingNumber {
            get {
                return this.tenPrintTrackingNumberField;
            }
            set {
                this.tenPrintTrackingNumberField = value;
            }
        }
        
        /// <remarks/>
        public string IncidentDate {
            get {
                return this.incidentDateField;
            }
            set {
                this.incidentDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentEndDate {
            get {
                return this.incidentEndDateField;
            }
            set {
                this.incidentEndDateField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum DateOnOrAboutFlag {
            get {
                return this.dateOnOrAboutFlagField;
            }
            set {
                this.dateOnOrAboutFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentTime {
            get {
                return this.incidentTimeField;
            }
            set {
                this.incidentTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentEndTime {
            get {
                return this.incidentEndTimeField;
            }
            set {
                this.incidentEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum TimeAtOrAboutFlag {
            get {
                return this.timeAtOrAboutFlagField;
            }
            set {
                this.timeAtOrAboutFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeAtOrAboutFlagSpecified {
            get {
                return this.timeAtOrAboutFlagFieldSpecified;
            }
            set {
                this.timeAtOrAboutFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IndicatorEnum ServedInHandFlag {
            get {
                return this.servedInHandFlagField;
            }
            set {
                this.servedInHandFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServedInHandFlagSpecified {
            get {
                return this.servedInHandFlagFieldSpecified;
            }
            set {
                this.servedInHandFlagFieldSpecified = value;
            }
        }

        /// <remarks/>
        public IncidentLocation IncidentLocation {
            get {
                return this.incidentLocationField;
            }
            set {
                this.incidentLocationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public IncidentArrest IncidentArrest {
            get {
                return this.incidentArrestField;
            }
            set {
                this.incidentArrestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentDescription {
            get {
                return this.incidentDescriptionField;
            }
            set {
                this.incidentDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public IncidentCharge IncidentCharge {
            get {
                return this.incidentChargeField;
            }
            set {
                this.incidentChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GrandJury GrandJury {
            get {
                return this.grandJuryField;
            }
            set {
                this.grandJuryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public opEnum Op {
            get {
                return this.opField;
            }
            set {
                this.opField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpSpecified {
            get {
                return this.opFieldSpecified;
            }
            set {
                this.opFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class PELDEVEXMessage {
        
        private J1Header j1HeaderField;
        
        private J1Body j1BodyField;
        
        /// <remarks/>
        public J1Header J1Header {
            get {
                return this.j1HeaderField;
            }
            set {
                this.j1HeaderField = value;
            }
        }
        
        /// <remarks/>
        public J1Body J1Body {
            get {
                return this.j1BodyField;
            }
            set {
                this.j1BodyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public partial class J1Body {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("J1CAAFF", typeof(J1CAAFF))]
        [System.Xml.Serialization.XmlElementAttribute("J1CAAFFCHRI", typeof(J1CAAFFCHRI))]
        [System.Xml.Serialization.XmlElementAttribute("J1Complaint", typeof(J1Complaint))]
        [System.Xml.Serialization.XmlElementAttribute("J1Disposition", typeof(J1Disposition))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
