namespace QuabeTix.DetailService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class TransportType : SuperType {
        
        private AirCraftType aircraftField;
        
        private BoatType boatField;
        
        private CommercialVehicleType commercialVehicleField;
        
        private VehicleType vehicleField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public AirCraftType Aircraft {
            get {
                return this.aircraftField;
            }
            set {
                this.aircraftField = value;
            }
        }
        
        public BoatType Boat {
            get {
                return this.boatField;
            }
            set {
                this.boatField = value;
            }
        }
        
        public CommercialVehicleType CommercialVehicle {
            get {
                return this.commercialVehicleField;
            }
            set {
                this.commercialVehicleField = value;
            }
        }
        
        public VehicleType Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
    }
}
