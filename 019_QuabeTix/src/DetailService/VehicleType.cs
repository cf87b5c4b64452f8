namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CommercialVehicleType))]
    public partial class VehicleType : VehicleBasicsType {
        
        private DrivingJurisdictionAuthorityIDType vehicleIDField;
        
        private TextType vehicleVINATextField;
        
        private string vehicleMakeCodeField;
        
        private string vehicleModelCodeField;

        private int vehicleModelYearDateField;
        
        private bool vehicleModelYearDateFieldSpecified;
        
        private TextType vehicleModelCodeTextField;
        
        private string vehicleStyleCodeField;
        
        private TextType vehicleColorPrimaryTextField;
        
        private string vehicleColorPrimaryCodeField;
        
        private TextType vehicleColorSecondaryTextField;
        
        private string vehicleColorSecondaryCodeField;
        
        private TextType vehicleColorInteriorTextField;
        
        private int vehicleDoorQuantityField;
        
        private bool vehicleDoorQuantityFieldSpecified;
        
        private int vehicleEmissionInspectionQuantityField;
        
        private bool vehicleEmissionInspectionQuantityFieldSpecified;
        
        private int vehicleEngineCylinderQuantityField;
        
        private bool vehicleEngineCylinderQuantityFieldSpecified;
        
        private bool vehicleGarageIndicatorField;
        
        private bool vehicleGarageIndicatorFieldSpecified;

        private MeasureType vehicleOdometerReadingMeasureField;
        
        private int vehicleSeatingQuantityField;
        
        private bool vehicleSeatingQuantityFieldSpecified;
        
        private string vehiclePassengerSafeQuantityField;
        
        private TextType vehicleTransmissionTypeTextField;
        
        private string vehicleTransmissionTypeCodeField;
        
        private AmountType vehicleMSRPAmountField;
        
        private AmountType vehicleTaxableAmountField;
        
        private StructureType[] vehicleGarageField;
        
        private IDType vehicleLicensePlateIDField;
        
        private LocationType vehicleRegistrationLocationField;
        
        private OrganizationType vehicleTowerField;
        
        private VehicleBrandType vehicleBrandField;
        
        private VehicleBranderType vehicleBranderField;
        
        private bool vehicleCMVIndicatorField;
        
        private bool vehicleCMVIndicatorFieldSpecified;
        
        private TextType vehicleMakeTextField;
        
        private TextType vehicleStyleTextField;
        
        private bool vehicleLockedIndicatorField;
        
        private bool vehicleLockedIndicatorFieldSpecified;
        
        private bool vehicleKeysInVehicleIndicatorField;
        
        private bool vehicleKeysInVehicleIndicatorFieldSpecified;
        
        private bool vehicleHoldIndicatorField;
        
        private bool vehicleHoldIndicatorFieldSpecified;
        
        private bool vehicleReleaseContentsIndicatorField;
        
        private bool vehicleReleaseContentsIndicatorFieldSpecified;
        
        private bool vehicleBatteryIndicatorField;
        
        private bool vehicleBatteryIndicatorFieldSpecified;
        
        private bool vehicleRadioIndicatorField;
        
        private bool vehicleRadioIndicatorFieldSpecified;
        
        private TextType vehicleDamageAreaTextField;
        
        private TextType vehicleInteriorDamageTextField;
        
        private AssetType[] vehicleAssetField;
        
        private OrganizationType vehiclePermitHolderOrganizationField;
        
        private OccupantType[] vehicleOccupantField;
        
        private VehicleType[] vehicleTrailerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public DrivingJurisdictionAuthorityIDType VehicleID {
            get {
                return this.vehicleIDField;
            }
            set {
                this.vehicleIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType VehicleVINAText {
            get {
                return this.vehicleVINATextField;
            }
            set {
                this.vehicleVINATextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VehicleMakeCode {
            get {
                return this.vehicleMakeCodeField;
            }
            set {
                this.vehicleMakeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VehicleModelCode {
            get {
                return this.vehicleModelCodeField;
            }
            set {
                this.vehicleModelCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public int VehicleModelYearDate {
            get {
                return this.vehicleModelYearDateField;
            }
            set {
                this.vehicleModelYearDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleModelYearDateSpecified {
            get {
                return this.vehicleModelYearDateFieldSpecified;
            }
            set {
                this.vehicleModelYearDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType VehicleModelCodeText {
            get {
                return this.vehicleModelCodeTextField;
            }
            set {
                this.vehicleModelCodeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VehicleStyleCode {
            get {
                return this.vehicleStyleCodeField;
            }
            set {
                this.vehicleStyleCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType VehicleColorPrimaryText {
            get {
                return this.vehicleColorPrimaryTextField;
            }
            set {
                this.vehicleColorPrimaryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VehicleColorPrimaryCode {
            get {
                return this.vehicleColorPrimaryCodeField;
            }
            set {
                this.vehicleColorPrimaryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType VehicleColorSecondaryText {
            get {
                return this.vehicleColorSecondaryTextField;
            }
            set {
                this.vehicleColorSecondaryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VehicleColorSecondaryCode {
            get {
                return this.vehicleColorSecondaryCodeField;
            }
            set {
                this.vehicleColorSecondaryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType VehicleColorInteriorText {
            get {
                return this.vehicleColorInteriorTextField;
            }
            set {
                this.vehicleColorInteriorTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public int VehicleDoorQuantity {
            get {
                return this.vehicleDoorQuantityField;
            }
            set {
                this.vehicleDoorQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleDoorQuantitySpecified {
            get {
                return this.vehicleDoorQuantityFieldSpecified;
            }
            set {
                this.vehicleDoorQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public int VehicleEmissionInspectionQuantity {
            get {
                return this.vehicleEmissionInspectionQuantityField;
            }
            set {
                this.vehicleEmissionInspectionQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleEmissionInspectionQuantitySpecified {
            get {
                return this.vehicleEmissionInspectionQuantityFieldSpecified;
            }
            set {
                this.vehicleEmissionInspectionQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public int VehicleEngineCylinderQuantity {
            get {
                return this.vehicleEngineCylinderQuantityField;
            }
            set {
                this.vehicleEngineCylinderQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleEngineCylinderQuantitySpecified {
            get {
                return this.vehicleEngineCylinderQuantityFieldSpecified;
            }
            set {
                this.vehicleEngineCylinderQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool VehicleGarageIndicator {
            get {
                return this.vehicleGarageIndicatorField;
            }
            set {
                this.vehicleGarageIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleGarageIndicatorSpecified {
            get {
                return this.vehicleGarageIndicatorFieldSpecified;
            }
            set {
                this.vehicleGarageIndicatorFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public MeasureType VehicleOdometerReadingMeasure {
            get
            {
                return vehicleOdometerReadingMeasureField;
            }
            set
            {
                vehicleOdometerReadingMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public int VehicleSeatingQuantity {
            get {
                return this.vehicleSeatingQuantityField;
            }
            set {
                this.vehicleSeatingQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleSeatingQuantitySpecified {
            get {
                return this.vehicleSeatingQuantityFieldSpecified;
            }
            set {
                this.vehicleSeatingQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="integer")]
        public string VehiclePassengerSafeQuantity {
            get {
                return this.vehiclePassengerSafeQuantityField;
            }
            set {
                this.vehiclePassengerSafeQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType VehicleTransmissionTypeText {
            get {
                return this.vehicleTransmissionTypeTextField;
            }
            set {
                this.vehicleTransmissionTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VehicleTransmissionTypeCode {
            get {
                return this.vehicleTransmissionTypeCodeField;
            }
            set {
                this.vehicleTransmissionTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public AmountType VehicleMSRPAmount {
            get {
                return this.vehicleMSRPAmountField;
            }
            set {
                this.vehicleMSRPAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public AmountType VehicleTaxableAmount {
            get {
                return this.vehicleTaxableAmountField;
            }
            set {
                this.vehicleTaxableAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleGarage", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public StructureType[] VehicleGarage {
            get {
                return this.vehicleGarageField;
            }
            set {
                this.vehicleGarageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType VehicleLicensePlateID {
            get {
                return this.vehicleLicensePlateIDField;
            }
            set {
                this.vehicleLicensePlateIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public LocationType VehicleRegistrationLocation {
            get {
                return this.vehicleRegistrationLocationField;
            }
            set {
                this.vehicleRegistrationLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType VehicleTower {
            get {
                return this.vehicleTowerField;
            }
            set {
                this.vehicleTowerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public VehicleBrandType VehicleBrand {
            get {
                return this.vehicleBrandField;
            }
            set {
                this.vehicleBrandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public VehicleBranderType VehicleBrander {
            get {
                return this.vehicleBranderField;
            }
            set {
                this.vehicleBranderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool VehicleCMVIndicator {
            get {
                return this.vehicleCMVIndicatorField;
            }
            set {
                this.vehicleCMVIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleCMVIndicatorSpecified {
            get {
                return this.vehicleCMVIndicatorFieldSpecified;
            }
            set {
                this.vehicleCMVIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType VehicleMakeText {
            get {
                return this.vehicleMakeTextField;
            }
            set {
                this.vehicleMakeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType VehicleStyleText {
            get {
                return this.vehicleStyleTextField;
            }
            set {
                this.vehicleStyleTextField = value;
            }
        }
        
        /// <remarks/>
        public bool VehicleLockedIndicator {
            get {
                return this.vehicleLockedIndicatorField;
            }
            set {
                this.vehicleLockedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleLockedIndicatorSpecified {
            get {
                return this.vehicleLockedIndicatorFieldSpecified;
            }
            set {
                this.vehicleLockedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool VehicleKeysInVehicleIndicator {
            get {
                return this.vehicleKeysInVehicleIndicatorField;
            }
            set {
                this.vehicleKeysInVehicleIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleKeysInVehicleIndicatorSpecified {
            get {
                return this.vehicleKeysInVehicleIndicatorFieldSpecified;
            }
            set {
                this.vehicleKeysInVehicleIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool VehicleHoldIndicator {
            get {
                return this.vehicleHoldIndicatorField;
            }
            set {
                this.vehicleHoldIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleHoldIndicatorSpecified {
            get {
                return this.vehicleHoldIndicatorFieldSpecified;
            }
            set {
                this.vehicleHoldIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool VehicleReleaseContentsIndicator {
            get {
                return this.vehicleReleaseContentsIndicatorField;
            }
            set {
                this.vehicleReleaseContentsIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleReleaseContentsIndicatorSpecified {
            get {
                return this.vehicleReleaseContentsIndicatorFieldSpecified;
            }
            set {
                this.vehicleReleaseContentsIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool VehicleBatteryIndicator {
            get {
                return this.vehicleBatteryIndicatorField;
            }
            set {
                this.vehicleBatteryIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleBatteryIndicatorSpecified {
            get {
                return this.vehicleBatteryIndicatorFieldSpecified;
            }
            set {
                this.vehicleBatteryIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool VehicleRadioIndicator {
            get {
                return this.vehicleRadioIndicatorField;
            }
            set {
                this.vehicleRadioIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleRadioIndicatorSpecified {
            get {
                return this.vehicleRadioIndicatorFieldSpecified;
            }
            set {
                this.vehicleRadioIndicatorFieldSpecified = value;
            }
        }

        /// <remarks/>
        public TextType VehicleDamageAreaText {
            get {
                return this.vehicleDamageAreaTextField;
            }
            set {
                this.vehicleDamageAreaTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType VehicleInteriorDamageText {
            get {
                return this.vehicleInteriorDamageTextField;
            }
            set {
                this.vehicleInteriorDamageTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleAsset")]
        public AssetType[] VehicleAsset {
            get {
                return this.vehicleAssetField;
            }
            set {
                this.vehicleAssetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehiclePermitHolder.Organization")]
        public OrganizationType VehiclePermitHolderOrganization {
            get {
                return this.vehiclePermitHolderOrganizationField;
            }
            set {
                this.vehiclePermitHolderOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleOccupant")]
        public OccupantType[] VehicleOccupant {
            get {
                return this.vehicleOccupantField;
            }
            set {
                this.vehicleOccupantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleTrailer")]
        public VehicleType[] VehicleTrailer {
            get {
                return this.vehicleTrailerField;
            }
            set {
                this.vehicleTrailerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class VehicleBrandType : SuperType {
        
        private TextType vehicleBrandTextField;
        
        private string vehicleBrandCodeField;
        
        private System.DateTime vehicleBrandDateField;
        
        private bool vehicleBrandDateFieldSpecified;
        
        private TextType vehicleBrandVehicleSourceNameField;
        
        private TextType vehicleBrandVehicleDispositionTextField;
        
        private string vehicleBrandVehicleDispositionCodeField;
        
        private TextType vehicleBrandDamagePercentageTypeTextField;
        
        private string vehicleBrandDamagePercentageTypeCodeField;
        
        private PercentageType vehicleBrandSalvagePercentageField;
        
        private VehicleBranderType vehicleBranderField;
        
        /// <remarks/>
        public TextType VehicleBrandText {
            get {
                return this.vehicleBrandTextField;
            }
            set {
                this.vehicleBrandTextField = value;
            }
        }
        
        /// <remarks/>
        public string VehicleBrandCode {
            get {
                return this.vehicleBrandCodeField;
            }
            set {
                this.vehicleBrandCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime VehicleBrandDate {
            get {
                return this.vehicleBrandDateField;
            }
            set {
                this.vehicleBrandDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleBrandDateSpecified {
            get {
                return this.vehicleBrandDateFieldSpecified;
            }
            set {
                this.vehicleBrandDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType VehicleBrandVehicleSourceName {
            get {
                return this.vehicleBrandVehicleSourceNameField;
            }
            set {
                this.vehicleBrandVehicleSourceNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType VehicleBrandVehicleDispositionText {
            get {
                return this.vehicleBrandVehicleDispositionTextField;
            }
            set {
                this.vehicleBrandVehicleDispositionTextField = value;
            }
        }
        
        /// <remarks/>
        public string VehicleBrandVehicleDispositionCode {
            get {
                return this.vehicleBrandVehicleDispositionCodeField;
            }
            set {
                this.vehicleBrandVehicleDispositionCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType VehicleBrandDamagePercentageTypeText {
            get {
                return this.vehicleBrandDamagePercentageTypeTextField;
            }
            set {
                this.vehicleBrandDamagePercentageTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string VehicleBrandDamagePercentageTypeCode {
            get {
                return this.vehicleBrandDamagePercentageTypeCodeField;
            }
            set {
                this.vehicleBrandDamagePercentageTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public PercentageType VehicleBrandSalvagePercentage {
            get {
                return this.vehicleBrandSalvagePercentageField;
            }
            set {
                this.vehicleBrandSalvagePercentageField = value;
            }
        }
        
        /// <remarks/>
        public VehicleBranderType VehicleBrander {
            get {
                return this.vehicleBranderField;
            }
            set {
                this.vehicleBranderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class VehicleBranderType : OrganizationType {
        
        private IDType branderIDField;
        
        private string branderTypeCodeField;
        
        /// <remarks/>
        public IDType BranderID {
            get {
                return this.branderIDField;
            }
            set {
                this.branderIDField = value;
            }
        }
        
        /// <remarks/>
        public string BranderTypeCode {
            get {
                return this.branderTypeCodeField;
            }
            set {
                this.branderTypeCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class OccupantType : PersonType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class CommercialVehicleType : VehicleType {
        
        private int vehicleAxleQuantityField;
        
        private bool vehicleAxleQuantityFieldSpecified;
        
        private WeightMeasureType vehicleCurrentWeightMeasureField;
        
        private WeightMeasureType vehicleGrossLadenUnitWeightMeasureField;
        
        private WeightMeasureType vehicleGrossLadenSumWeightMeasureField;
        
        private WeightMeasureType vehicleUnladenWeightMeasureField;
        
        private WeightMeasureType vehicleMaximumLoadWeightMeasureField;
        
        private IDType commercialVehicleUSDOTIDField;
        
        private IDType commercialVehicleICCMCIDField;
        
        private IDType commercialVehiclePUCOIDField;
        
        private TextType commercialVehicleCargoBodyTypeTextField;
        
        private TextType commercialVehicleHazMatTextField;
        
        private string commercialVehicleHazMatCodeField;
        
        private IDType commercialVehicleHazMatPlacardIDField;
        
        private TextType commercialVehicleHazMatDiamondTextField;
        
        private CommercialVehicleType[] commercialVehicleTrailerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public int VehicleAxleQuantity {
            get {
                return this.vehicleAxleQuantityField;
            }
            set {
                this.vehicleAxleQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleAxleQuantitySpecified {
            get {
                return this.vehicleAxleQuantityFieldSpecified;
            }
            set {
                this.vehicleAxleQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public WeightMeasureType VehicleCurrentWeightMeasure {
            get {
                return this.vehicleCurrentWeightMeasureField;
            }
            set {
                this.vehicleCurrentWeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public WeightMeasureType VehicleGrossLadenUnitWeightMeasure {
            get {
                return this.vehicleGrossLadenUnitWeightMeasureField;
            }
            set {
                this.vehicleGrossLadenUnitWeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public WeightMeasureType VehicleGrossLadenSumWeightMeasure {
            get {
                return this.vehicleGrossLadenSumWeightMeasureField;
            }
            set {
                this.vehicleGrossLadenSumWeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public WeightMeasureType VehicleUnladenWeightMeasure {
            get {
                return this.vehicleUnladenWeightMeasureField;
            }
            set {
                this.vehicleUnladenWeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public WeightMeasureType VehicleMaximumLoadWeightMeasure {
            get {
                return this.vehicleMaximumLoadWeightMeasureField;
            }
            set {
                this.vehicleMaximumLoadWeightMeasureField = value;
            }
        }
        
        /// <remarks/>
        public IDType CommercialVehicleUSDOTID {
            get {
                return this.commercialVehicleUSDOTIDField;
            }
            set {
                this.commercialVehicleUSDOTIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType CommercialVehicleICCMCID {
            get {
                return this.commercialVehicleICCMCIDField;
            }
            set {
                this.commercialVehicleICCMCIDField = value;
            }
        }
        
        /// <remarks/>
        public IDType CommercialVehiclePUCOID {
            get {
                return this.commercialVehiclePUCOIDField;
            }
            set {
                this.commercialVehiclePUCOIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType CommercialVehicleCargoBodyTypeText {
            get {
                return this.commercialVehicleCargoBodyTypeTextField;
            }
            set {
                this.commercialVehicleCargoBodyTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CommercialVehicleHazMatText {
            get {
                return this.commercialVehicleHazMatTextField;
            }
            set {
                this.commercialVehicleHazMatTextField = value;
            }
        }
        
        /// <remarks/>
        public string CommercialVehicleHazMatCode {
            get {
                return this.commercialVehicleHazMatCodeField;
            }
            set {
                this.commercialVehicleHazMatCodeField = value;
            }
        }
        
        /// <remarks/>
        public IDType CommercialVehicleHazMatPlacardID {
            get {
                return this.commercialVehicleHazMatPlacardIDField;
            }
            set {
                this.commercialVehicleHazMatPlacardIDField = value;
            }
        }
        
        /// <remarks/>
        public TextType CommercialVehicleHazMatDiamondText {
            get {
                return this.commercialVehicleHazMatDiamondTextField;
            }
            set {
                this.commercialVehicleHazMatDiamondTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CommercialVehicleTrailer")]
        public CommercialVehicleType[] CommercialVehicleTrailer {
            get {
                return this.commercialVehicleTrailerField;
            }
            set {
                this.commercialVehicleTrailerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class DrugType : PropertyType {
        
        private DrugMeasurementType drugQuantityMeasureField;
        
        private string drugTypeCodeField;
        
        private TextType drugSubstanceFormTextField;
        
        private TextType drugContainerDescriptionTextField;
        
        private TextType drugFoundDescriptionTextField;
        
        private TextType drugCompositionDescriptionTextField;
        
        private DrugMeasurementType drugPackageMeasureField;
        
        private TextType drugTypeTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public DrugMeasurementType DrugQuantityMeasure {
            get {
                return this.drugQuantityMeasureField;
            }
            set {
                this.drugQuantityMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string DrugTypeCode {
            get {
                return this.drugTypeCodeField;
            }
            set {
                this.drugTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType DrugSubstanceFormText {
            get {
                return this.drugSubstanceFormTextField;
            }
            set {
                this.drugSubstanceFormTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType DrugContainerDescriptionText {
            get {
                return this.drugContainerDescriptionTextField;
            }
            set {
                this.drugContainerDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType DrugFoundDescriptionText {
            get {
                return this.drugFoundDescriptionTextField;
            }
            set {
                this.drugFoundDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType DrugCompositionDescriptionText {
            get {
                return this.drugCompositionDescriptionTextField;
            }
            set {
                this.drugCompositionDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public DrugMeasurementType DrugPackageMeasure {
            get {
                return this.drugPackageMeasureField;
            }
            set {
                this.drugPackageMeasureField = value;
            }
        }
        
        /// <remarks/>
        public TextType DrugTypeText {
            get {
                return this.drugTypeTextField;
            }
            set {
                this.drugTypeTextField = value;
            }
        }
    }
}
