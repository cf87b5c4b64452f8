namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garnonorcrashmanualonline.com/")]
    public class CrashReportCrashHeaderUnits {
        
        private int unitIdField;
        
        private string vehRegNumberField;
        
        private REFPLATETYPE vehRegPlateTypeField;

        private bool vehRegPlateTypeFieldSpecified;

        private REFSTATE vehRegStateCodeField;

        private bool vehRegStateCodeFieldSpecified;

        private string vINField;

        private int vehYearField;

        private bool vehYearFieldSpecified;

        private short vehMakeField;

        private bool vehMakeFieldSpecified;

        private string vehModelField;

        private bool aTVField;

        private bool aTVFieldSpecified;

        private bool snowmobileField;

        private bool snowmobileFieldSpecified;

        private string estimatedSpeedField;

        private REFDIRECTION directionOfTravelField;

        private bool directionOfTravelFieldSpecified;

        private string towedByField;

        private short veh1CollidedWith1Field;

        private bool veh1CollidedWith1FieldSpecified;

        private short veh1CollidedWith2Field;

        private bool veh1CollidedWith2FieldSpecified;

        private short alcoholTestField;

        private bool alcoholTestFieldSpecified;

        private double alcoholTestResultField;

        private bool alcoholTestResultFieldSpecified;

        private short drugTestField;

        private bool drugTestFieldSpecified;

        private short drugTestResult1Field;

        private bool drugTestResult1FieldSpecified;

        private short drugTestResult2Field;

        private bool drugTestResult2FieldSpecified;

        private short defectiveEquipment1Field;

        private bool defectiveEquipment1FieldSpecified;

        private short defectiveEquipment2Field;

        private bool defectiveEquipment2FieldSpecified;

        private short defectiveEquipment3Field;

        private bool defectiveEquipment3FieldSpecified;

        private short apparentOperatorCond1Field;

        private bool apparentOperatorCond1FieldSpecified;

        private short apparentOperatorCond2Field;

        private bool apparentOperatorCond2FieldSpecified;

        private short contribCircumstances1Field;

        private bool contribCircumstances1FieldSpecified;

        private short contribCircumstances2Field;

        private bool contribCircumstances2FieldSpecified;

        private string citationTicket1Field;

        private string citationTicket2Field;

        private string citationTicket3Field;

        private REFVIOLATIONS violationCode1Field;

        private bool violationCode1FieldSpecified;

        private REFVIOLATIONS violationCode2Field;

        private bool violationCode2FieldSpecified;

        private REFVIOLATIONS violationCode3Field;

        private bool violationCode3FieldSpecified;

        private int trailerYearField;

        private bool trailerYearFieldSpecified;

        private string trailerMakeField;

        private string trailerModelField;

        private string trailerPlateNumberField;

        private REFSTATE trailerStateField;

        private bool trailerStateFieldSpecified;

        private bool unOccupiedField;

        private bool unOccupiedFieldSpecified;

        private bool commercialVehicleField;

        private bool commercialVehicleFieldSpecified;

        private CrashReportCrashHeaderUnitsCommercial commercialField;

        private CrashReportCrashHeaderUnitsPersons[] personsField;

        private CrashReportCrashHeaderUnitsVehDamageCode[] vehDamageCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int UnitId {
            get {
                return this.unitIdField;
            }
            set {
                this.unitIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VehRegNumber {
            get {
                return this.vehRegNumberField;
            }
            set {
                this.vehRegNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFPLATETYPE VehRegPlateType {
            get {
                return this.vehRegPlateTypeField;
            }
            set {
                this.vehRegPlateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool VehRegPlateTypeSpecified {
            get {
                return this.vehRegPlateTypeFieldSpecified;
            }
            set {
                this.vehRegPlateTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFSTATE VehRegStateCode {
            get {
                return this.vehRegStateCodeField;
            }
            set {
                this.vehRegStateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool VehRegStateCodeSpecified {
            get {
                return this.vehRegStateCodeFieldSpecified;
            }
            set {
                this.vehRegStateCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VIN {
            get {
                return this.vINField;
            }
            set {
                this.vINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int VehYear {
            get {
                return this.vehYearField;
            }
            set {
                this.vehYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool VehYearSpecified {
            get {
                return this.vehYearFieldSpecified;
            }
            set {
                this.vehYearFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short VehMake {
            get {
                return this.vehMakeField;
            }
            set {
                this.vehMakeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool VehMakeSpecified {
            get {
                return this.vehMakeFieldSpecified;
            }
            set {
                this.vehMakeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VehModel {
            get {
                return this.vehModelField;
            }
            set {
                this.vehModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ATV {
            get {
                return this.aTVField;
            }
            set {
                this.aTVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ATVSpecified {
            get {
                return this.aTVFieldSpecified;
            }
            set {
                this.aTVFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Snowmobile {
            get {
                return this.snowmobileField;
            }
            set {
                this.snowmobileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool SnowmobileSpecified {
            get {
                return this.snowmobileFieldSpecified;
            }
            set {
                this.snowmobileFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EstimatedSpeed {
            get {
                return this.estimatedSpeedField;
            }
            set {
                this.estimatedSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFDIRECTION DirectionOfTravel {
            get {
                return this.directionOfTravelField;
            }
            set {
                this.directionOfTravelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool DirectionOfTravelSpecified {
            get {
                return this.directionOfTravelFieldSpecified;
            }
            set {
                this.directionOfTravelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TowedBy {
            get {
                return this.towedByField;
            }
            set {
                this.towedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Veh1CollidedWith1 {
            get {
                return this.veh1CollidedWith1Field;
            }
            set {
                this.veh1CollidedWith1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool Veh1CollidedWith1Specified {
            get {
                return this.veh1CollidedWith1FieldSpecified;
            }
            set {
                this.veh1CollidedWith1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Veh1CollidedWith2 {
            get {
                return this.veh1CollidedWith2Field;
            }
            set {
                this.veh1CollidedWith2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool Veh1CollidedWith2Specified {
            get {
                return this.veh1CollidedWith2FieldSpecified;
            }
            set {
                this.veh1CollidedWith2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short AlcoholTest {
            get {
                return this.alcoholTestField;
            }
            set {
                this.alcoholTestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool AlcoholTestSpecified {
            get {
                return this.alcoholTestFieldSpecified;
            }
            set {
                this.alcoholTestFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double AlcoholTestResult {
            get {
                return this.alcoholTestResultField;
            }
            set {
                this.alcoholTestResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool AlcoholTestResultSpecified {
            get {
                return this.alcoholTestResultFieldSpecified;
            }
            set {
                this.alcoholTestResultFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DrugTest {
            get {
                return this.drugTestField;
            }
            set {
                this.drugTestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool DrugTestSpecified {
            get {
                return this.drugTestFieldSpecified;
            }
            set {
                this.drugTestFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DrugTestResult1 {
            get {
                return this.drugTestResult1Field;
            }
            set {
                this.drugTestResult1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool DrugTestResult1Specified {
            get {
                return this.drugTestResult1FieldSpecified;
            }
            set {
                this.drugTestResult1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DrugTestResult2 {
            get {
                return this.drugTestResult2Field;
            }
            set {
                this.drugTestResult2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool DrugTestResult2Specified {
            get {
                return this.drugTestResult2FieldSpecified;
            }
            set {
                this.drugTestResult2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DefectiveEquipment1 {
            get {
                return this.defectiveEquipment1Field;
            }
            set {
                this.defectiveEquipment1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool DefectiveEquipment1Specified {
            get {
                return this.defectiveEquipment1FieldSpecified;
            }
            set {
                this.defectiveEquipment1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DefectiveEquipment2 {
            get {
                return this.defectiveEquipment2Field;
            }
            set {
                this.defectiveEquipment2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool DefectiveEquipment2Specified {
            get {
                return this.defectiveEquipment2FieldSpecified;
            }
            set {
                this.defectiveEquipment2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DefectiveEquipment3 {
            get {
                return this.defectiveEquipment3Field;
            }
            set {
                this.defectiveEquipment3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool DefectiveEquipment3Specified {
            get {
                return this.defectiveEquipment3FieldSpecified;
            }
            set {
                this.defectiveEquipment3FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ApparentOperatorCond1 {
            get {
                return this.apparentOperatorCond1Field;
            }
            set {
                this.apparentOperatorCond1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ApparentOperatorCond1Specified {
            get {
                return this.apparentOperatorCond1FieldSpecified;
            }
            set {
                this.apparentOperatorCond1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ApparentOperatorCond2 {
            get {
                return this.apparentOperatorCond2Field;
            }
            set {
                this.apparentOperatorCond2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ApparentOperatorCond2Specified {
            get {
                return this.apparentOperatorCond2FieldSpecified;
            }
            set {
                this.apparentOperatorCond2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ContribCircumstances1 {
            get {
                return this.contribCircumstances1Field;
            }
            set {
                this.contribCircumstances1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ContribCircumstances1Specified {
            get {
                return this.contribCircumstances1FieldSpecified;
            }
            set {
                this.contribCircumstances1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ContribCircumstances2 {
            get {
                return this.contribCircumstances2Field;
            }
            set {
                this.contribCircumstances2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ContribCircumstances2Specified {
            get {
                return this.contribCircumstances2FieldSpecified;
            }
            set {
                this.contribCircumstances2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CitationTicket1 {
            get {
                return this.citationTicket1Field;
            }
            set {
                this.citationTicket1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CitationTicket2 {
            get {
                return this.citationTicket2Field;
            }
            set {
                this.citationTicket2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CitationTicket3 {
            get {
                return this.citationTicket3Field;
            }
            set {
                this.citationTicket3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFVIOLATIONS ViolationCode1 {
            get {
                return this.violationCode1Field;
            }
            set {
                this.violationCode1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ViolationCode1Specified {
            get {
                return this.violationCode1FieldSpecified;
            }
            set {
                this.violationCode1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFVIOLATIONS ViolationCode2 {
            get {
                return this.violationCode2Field;
            }
            set {
                this.violationCode2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ViolationCode2Specified {
            get {
                return this.violationCode2FieldSpecified;
            }
            set {
                this.violationCode2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFVIOLATIONS ViolationCode3 {
            get {
                return this.violationCode3Field;
            }
            set {
                this.violationCode3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ViolationCode3Specified {
            get {
                return this.violationCode3FieldSpecified;
            }
            set {
                this.violationCode3FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int TrailerYear {
            get {
                return this.trailerYearField;
            }
            set {
                this.trailerYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool TrailerYearSpecified {
            get {
                return this.trailerYearFieldSpecified;
            }
            set {
                this.trailerYearFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TrailerMake {
            get {
                return this.trailerMakeField;
            }
            set {
                this.trailerMakeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TrailerModel {
            get {
                return this.trailerModelField;
            }
            set {
                this.trailerModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TrailerPlateNumber {
            get {
                return this.trailerPlateNumberField;
            }
            set {
                this.trailerPlateNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public REFSTATE TrailerState {
            get {
                return this.trailerStateField;
            }
            set {
                this.trailerStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool TrailerStateSpecified {
            get {
                return this.trailerStateFieldSpecified;
            }
            set {
                this.trailerStateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool UnOccupied {
            get {
                return this.unOccupiedField;
            }
            set {
                this.unOccupiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool UnOccupiedSpecified {
            get {
                return this.unOccupiedFieldSpecified;
            }
            set {
                this.unOccupiedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool CommercialVehicle {
            get {
                return this.commercialVehicleField;
            }
            set {
                this.commercialVehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool CommercialVehicleSpecified {
            get {
                return this.commercialVehicleFieldSpecified;
            }
            set {
                this.commercialVehicleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderUnitsCommercial Commercial {
            get {
                return this.commercialField;
            }
            set {
                this.commercialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Persons", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderUnitsPersons[] Persons {
            get {
                return this.personsField;
            }
            set {
                this.personsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VehDamageCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeaderUnitsVehDamageCode[] VehDamageCode {
            get {
                return this.vehDamageCodeField;
            }
            set {
                this.vehDamageCodeField = value;
            }
        }
    }
}
