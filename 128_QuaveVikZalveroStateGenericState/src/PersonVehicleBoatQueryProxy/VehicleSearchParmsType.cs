using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class BoatSearchParmsType {
        
        private RegistrationType registrationRecordField;
        
        private string hullIDField;
        
        private string modelYearField;
        
        private string styleCodeField;
        
        private string makeCodeField;
        
        private string boatTypeCodeField;
        
        private string lengthMeasureField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string collectREGStartField;
        
        private string collectREGCountField;
        
        private string collectBMAStartField;
        
        private string collectBMACountField;
        
        private string collectBHNStartField;
        
        private string collectBHNCountField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string HullID {
            get {
                return this.hullIDField;
            }
            set {
                this.hullIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string LengthMeasure {
            get {
                return this.lengthMeasureField;
            }
            set {
                this.lengthMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectREGStart {
            get {
                return this.collectREGStartField;
            }
            set {
                this.collectREGStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectREGCount {
            get {
                return this.collectREGCountField;
            }
            set {
                this.collectREGCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectBMAStart {
            get {
                return this.collectBMAStartField;
            }
            set {
                this.collectBMAStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectBMACount {
            get {
                return this.collectBMACountField;
            }
            set {
                this.collectBMACountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectBHNStart {
            get {
                return this.collectBHNStartField;
            }
            set {
                this.collectBHNStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectBHNCount {
            get {
                return this.collectBHNCountField;
            }
            set {
                this.collectBHNCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class VehicleSearchParmsType {
        
        private RegistrationType registrationRecordField;
        
        private string makeCodeField;
        
        private string modelCodeField;
        
        private string styleCodeField;
        
        private string modelYearField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string vINNumberField;
        
        private string permitNumberField;
        
        private string permitTypeField;
        
        private string collectNAMEStartField;
        
        private string collectNAMECountField;
        
        private string collectVINCountField;
        
        private string collectVINStartField;
        
        private string collectVYRCountField;
        
        private string collectVYRStartField;
        
        private string collectOLNCountField;
        
        private string collectOLNStartField;
        
        private string dmvREGStartField;
        
        private string dmvREGCountField;
        
        private string dmvOPLICStartField;
        
        private string dmvOPLICCountField;
        
        private string dmvLicPlateStartField;
        
        private string dmvLicPlateCountField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public RegistrationType RegistrationRecord {
            get {
                return this.registrationRecordField;
            }
            set {
                this.registrationRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MakeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ModelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string StyleCode {
            get {
                return this.styleCodeField;
            }
            set {
                this.styleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorPrimaryCode {
            get {
                return this.colorPrimaryCodeField;
            }
            set {
                this.colorPrimaryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ColorSecondaryCode {
            get {
                return this.colorSecondaryCodeField;
            }
            set {
                this.colorSecondaryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string VINNumber {
            get {
                return this.vINNumberField;
            }
            set {
                this.vINNumberField = value;
            }
        }
        
        public string PermitNumber {
            get {
                return this.permitNumberField;
            }
            set {
                this.permitNumberField = value;
            }
        }
        
        public string PermitType {
            get {
                return this.permitTypeField;
            }
            set {
                this.permitTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectNAMEStart {
            get {
                return this.collectNAMEStartField;
            }
            set {
                this.collectNAMEStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectNAMECount {
            get {
                return this.collectNAMECountField;
            }
            set {
                this.collectNAMECountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectVINCount {
            get {
                return this.collectVINCountField;
            }
            set {
                this.collectVINCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectVINStart {
            get {
                return this.collectVINStartField;
            }
            set {
                this.collectVINStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectVYRCount {
            get {
                return this.collectVYRCountField;
            }
            set {
                this.collectVYRCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectVYRStart {
            get {
                return this.collectVYRStartField;
            }
            set {
                this.collectVYRStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectOLNCount {
            get {
                return this.collectOLNCountField;
            }
            set {
                this.collectOLNCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectOLNStart {
            get {
                return this.collectOLNStartField;
            }
            set {
                this.collectOLNStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvREGStart {
            get {
                return this.dmvREGStartField;
            }
            set {
                this.dmvREGStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvREGCount {
            get {
                return this.dmvREGCountField;
            }
            set {
                this.dmvREGCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvOPLICStart {
            get {
                return this.dmvOPLICStartField;
            }
            set {
                this.dmvOPLICStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvOPLICCount {
            get {
                return this.dmvOPLICCountField;
            }
            set {
                this.dmvOPLICCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvLicPlateStart {
            get {
                return this.dmvLicPlateStartField;
            }
            set {
                this.dmvLicPlateStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvLicPlateCount {
            get {
                return this.dmvLicPlateCountField;
            }
            set {
                this.dmvLicPlateCountField = value;
            }
        }
    }
}
