namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ContactInformationType : SuperType {
        
        private TextType contactInformationDescriptionTextField;
        
        private PersonType[] contactPersonField;
        
        private TextType contactPersonDescriptionTextField;
        
        private TelephoneNumberType[] contactTelephoneNumberField;
        
        private TelephoneNumberType[] contactFacsimileNumberField;
        
        private TelephoneNumberType[] contactPagerNumberField;
        
        private TelephoneNumberType[] contactMobileTelephoneNumberField;
        
        private ContactRadioType[] contactRadioField;
        
        private IDType[] contactEmailIDField;
        
        private IDType[] contactWebsiteIDField;
        
        private AddressType[] contactMailingAddressField;
        
        private IDType[] contactOtherIDField;
        
        private PersonType[] contactResponderField;
        
        private OrganizationType[] contactOrganizationField;

        public TextType ContactInformationDescriptionText {
            get {
                return this.contactInformationDescriptionTextField;
            }
            set {
                this.contactInformationDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactPerson")]
        public PersonType[] ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }

        public TextType ContactPersonDescriptionText {
            get {
                return this.contactPersonDescriptionTextField;
            }
            set {
                this.contactPersonDescriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactTelephoneNumber")]
        public TelephoneNumberType[] ContactTelephoneNumber {
            get {
                return this.contactTelephoneNumberField;
            }
            set {
                this.contactTelephoneNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactFacsimileNumber")]
        public TelephoneNumberType[] ContactFacsimileNumber {
            get {
                return this.contactFacsimileNumberField;
            }
            set {
                this.contactFacsimileNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactPagerNumber")]
        public TelephoneNumberType[] ContactPagerNumber {
            get {
                return this.contactPagerNumberField;
            }
            set {
                this.contactPagerNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactMobileTelephoneNumber")]
        public TelephoneNumberType[] ContactMobileTelephoneNumber {
            get {
                return this.contactMobileTelephoneNumberField;
            }
            set {
                this.contactMobileTelephoneNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactRadio")]
        public ContactRadioType[] ContactRadio {
            get {
                return this.contactRadioField;
            }
            set {
                this.contactRadioField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactEmailID")]
        public IDType[] ContactEmailID {
            get {
                return this.contactEmailIDField;
            }
            set {
                this.contactEmailIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactWebsiteID")]
        public IDType[] ContactWebsiteID {
            get {
                return this.contactWebsiteIDField;
            }
            set {
                this.contactWebsiteIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactMailingAddress")]
        public AddressType[] ContactMailingAddress {
            get {
                return this.contactMailingAddressField;
            }
            set {
                this.contactMailingAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactOtherID")]
        public IDType[] ContactOtherID {
            get {
                return this.contactOtherIDField;
            }
            set {
                this.contactOtherIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactResponder")]
        public PersonType[] ContactResponder {
            get {
                return this.contactResponderField;
            }
            set {
                this.contactResponderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ContactOrganization")]
        public OrganizationType[] ContactOrganization {
            get {
                return this.contactOrganizationField;
            }
            set {
                this.contactOrganizationField = value;
            }
        }
    }
}
