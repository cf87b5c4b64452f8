namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/queries/1.1")]
    public class DMVResponseType : ComplexObjectType {
        
        private DmvDriverDetailsType[] driverDetailsField;
        
        private DmvRegistrationDetailsType[] registrationDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute("DriverDetails")]
        public DmvDriverDetailsType[] DriverDetails {
            get {
                return this.driverDetailsField;
            }
            set {
                this.driverDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RegistrationDetails")]
        public DmvRegistrationDetailsType[] RegistrationDetails {
            get {
                return this.registrationDetailsField;
            }
            set {
                this.registrationDetailsField = value;
            }
        }
    }
}
