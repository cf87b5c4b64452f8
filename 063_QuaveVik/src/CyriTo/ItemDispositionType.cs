namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ItemDispositionType : DispositionType {
        
        private LocationType[] itemDispositionLocationField;
        
        private ItemType[] itemField;
        
        private OrganizationType[] itemHoldingOrganizationField;
        
        private OrganizationType[] itemMovingOrganizationField;
        
        [System.Xml.Serialization.XmlElementAttribute("ItemDispositionLocation", IsNullable=true)]
        public LocationType[] ItemDispositionLocation {
            get {
                return this.itemDispositionLocationField;
            }
            set {
                this.itemDispositionLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Item", IsNullable=true)]
        public ItemType[] Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemHoldingOrganization", IsNullable=true)]
        public OrganizationType[] ItemHoldingOrganization {
            get {
                return this.itemHoldingOrganizationField;
            }
            set {
                this.itemHoldingOrganizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemMovingOrganization", IsNullable=true)]
        public OrganizationType[] ItemMovingOrganization {
            get {
                return this.itemMovingOrganizationField;
            }
            set {
                this.itemMovingOrganizationField = value;
            }
        }
    }
}
