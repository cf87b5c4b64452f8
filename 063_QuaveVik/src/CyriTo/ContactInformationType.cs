namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ContactInformationType : ComplexObjectType {
        
        private object[] itemsField;
        
        private EntityType[] contactEntityField;
        
        private TextType[] contactEntityDescriptionTextField;
        
        private TextType[] contactInformationDescriptionTextField;

        private PersonType[] contactResponderField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactEmailID", typeof(@string), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("ContactMailingAddress", typeof(AddressType), IsNullable=true)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactEntity", IsNullable=true)]
        public EntityType[] ContactEntity {
            get {
                return this.contactEntityField;
            }
            set {
                this.contactEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactEntityDescriptionText", IsNullable=true)]
        public TextType[] ContactEntityDescriptionText {
            get {
                return this.contactEntityDescriptionTextField;
            }
            set {
                this.contactEntityDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactInformationDescriptionText", IsNullable=true)]
        public TextType[] ContactInformationDescriptionText {
            get {
                return this.contactInformationDescriptionTextField;
            }
            set {
                this.contactInformationDescriptionTextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactResponder", IsNullable=true)]
        public PersonType[] ContactResponder {
            get {
                return this.contactResponderField;
            }
            set {
                this.contactResponderField = value;
            }
        }
    }
}
