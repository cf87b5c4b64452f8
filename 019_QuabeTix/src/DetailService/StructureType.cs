using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;

namespace QuabeTix.DetailService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class StructureType : PropertyType {
        
        private bool structureCommercialIndicatorField;
        
        private bool structureCommercialIndicatorFieldSpecified;
        
        private OrganizationType[] structureOrganizationField;
        
        private LocationType[] structureLocationField;
        
        private PropertyType[] structureContainsPropertyField;
        
        private OrganizationType[] structureOccupantOrganizationField;
        
        private PersonType[] structureOccupantPersonField;
        
        private PersonType[] structureResidentField;
        
        private PersonType[] structureWorkerField;
        
        /// <remarks/>
        public bool StructureCommercialIndicator {
            get {
                return this.structureCommercialIndicatorField;
            }
            set {
                this.structureCommercialIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StructureCommercialIndicatorSpecified {
            get {
                return this.structureCommercialIndicatorFieldSpecified;
            }
            set {
                this.structureCommercialIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StructureOrganization")]
        public OrganizationType[] StructureOrganization {
            get {
                return this.structureOrganizationField;
            }
            set {
                this.structureOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StructureLocation")]
        public LocationType[] StructureLocation {
            get {
                return this.structureLocationField;
            }
            set {
                this.structureLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StructureContainsProperty")]
        public PropertyType[] StructureContainsProperty {
            get {
                return this.structureContainsPropertyField;
            }
            set {
                this.structureContainsPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StructureOccupant.Organization")]
        public OrganizationType[] StructureOccupantOrganization {
            get {
                return this.structureOccupantOrganizationField;
            }
            set {
                this.structureOccupantOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StructureOccupant.Person")]
        public PersonType[] StructureOccupantPerson {
            get {
                return this.structureOccupantPersonField;
            }
            set {
                this.structureOccupantPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StructureResident")]
        public PersonType[] StructureResident {
            get {
                return this.structureResidentField;
            }
            set {
                this.structureResidentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StructureWorker")]
        public PersonType[] StructureWorker {
            get {
                return this.structureWorkerField;
            }
            set {
                this.structureWorkerField = value;
            }
        }
    }
}
