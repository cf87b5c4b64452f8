using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [XmlIncludeAttribute(typeof(VehicleTitleType))]
    [Serializable()]
    public class PropertyTitleType : SuperType {
        
        private LienType[] lienField;
        
        private IDType titleIDField;
        
        private TextType titleTypeTextField;
        
        private System.DateTime titleIssueDateField;
        
        private bool titleIssueDateFieldSpecified;
        
        private TextType titleIssuingAuthorityNameField;
        
        private string titleStatusCodeField;
        
        private TitleStatusType titleStatusField;
        
        private bool titleLienIndicatorField;
        
        private bool titleLienIndicatorFieldSpecified;
        
        private int titleDuplicateQuantityField;
        
        private bool titleDuplicateQuantityFieldSpecified;
        
        private OrganizationType titlePartyOrganizationField;
        
        private PersonType titlePartyPersonField;
        
        private PropertyTitleType titleReplacesTitleField;

        public PropertyTitleType()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute("Lien")]
        public LienType[] Lien {
            
            get {
                return this.lienField;
            }
            set {
                this.lienField = value;
            }
        }
        
        public IDType TitleID {
            get {
                return this.titleIDField;
            }
            set {
                this.titleIDField = value;
            }
        }
        
        public TextType TitleTypeText {
            get {
                return this.titleTypeTextField;
            }
            set {
                this.titleTypeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime TitleIssueDate {
            get {
                return this.titleIssueDateField;
            }
            set {
                this.titleIssueDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TitleIssueDateSpecified {
            get {
                return this.titleIssueDateFieldSpecified;
            }
            set {
                this.titleIssueDateFieldSpecified = value;
            }
        }
        
        public TextType TitleIssuingAuthorityName {
            get {
                return this.titleIssuingAuthorityNameField;
            }
            set {
                this.titleIssuingAuthorityNameField = value;
            }
        }
        
        public string TitleStatusCode {
            get {
                return this.titleStatusCodeField;
            }
            set {
                this.titleStatusCodeField = value;
            }
        }
        
        public TitleStatusType TitleStatus {
            get {
                return this.titleStatusField;
            }
            set {
                this.titleStatusField = value;
            }
        }
        
        public bool TitleLienIndicator {
            get {
                return this.titleLienIndicatorField;
            }
            set {
                this.titleLienIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TitleLienIndicatorSpecified {
            get {
                return this.titleLienIndicatorFieldSpecified;
            }
            set {
                this.titleLienIndicatorFieldSpecified = value;
            }
        }
        
        public int TitleDuplicateQuantity {
            get {
                return this.titleDuplicateQuantityField;
            }
            set {
                this.titleDuplicateQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TitleDuplicateQuantitySpecified {
            get {
                return this.titleDuplicateQuantityFieldSpecified;
            }
            set {
                this.titleDuplicateQuantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TitleParty.Organization")]
        public OrganizationType TitlePartyOrganization {
            get {
                return this.titlePartyOrganizationField;
            }
            set {
                this.titlePartyOrganizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TitleParty.Person")]
        public PersonType TitlePartyPerson {
            get {
                return this.titlePartyPersonField;
            }
            set {
                this.titlePartyPersonField = value;
            }
        }
        
        public PropertyTitleType TitleReplacesTitle {
            get {
                return this.titleReplacesTitleField;
            }
            set {
                this.titleReplacesTitleField = value;
            }
        }
    }
}
