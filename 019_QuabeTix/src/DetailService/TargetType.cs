using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService
{

    [GeneratedCode("System.Xml", "4.7.2053.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class TargetType : SuperType
    {

        private TextType targetNameField;

        private TextType targetTypeTextField;

        private TextType targetDescriptionTextField;

        private TextType targetReasonTextField;

        private LocationType targetLocationField;

        private OrganizationType targetOrganizationField;

        private PersonType targetPersonField;

        private PropertyType targetPropertyField;

        private AssetType targetAssetField;

        public TargetType()
        {
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType TargetName
        {
            get
            {
                return this.targetNameField;
            }
            set
            {
                this.targetNameField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType TargetTypeText
        {
            get
            {
                return this.targetTypeTextField;
            }
            set
            {
                this.targetTypeTextField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType TargetDescriptionText
        {
            get
            {
                return this.targetDescriptionTextField;
            }
            set
            {
                this.targetDescriptionTextField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType TargetReasonText
        {
            get
            {
                return this.targetReasonTextField;
            }
            set
            {
                this.targetReasonTextField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public LocationType TargetLocation
        {
            get
            {
                return this.targetLocationField;
            }
            set
            {
                this.targetLocationField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType TargetOrganization
        {
            get
            {
                return this.targetOrganizationField;
            }
            set
            {
                this.targetOrganizationField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public PersonType TargetPerson
        {
            get
            {
                return this.targetPersonField;
            }
            set
            {
                this.targetPersonField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType TargetProperty
        {
            get
            {
                return this.targetPropertyField;
            }
            set
            {
                this.targetPropertyField = value;
            }
        }

        public AssetType TargetAsset
        {
            get
            {
                return this.targetAssetField;
            }
            set
            {
                this.targetAssetField = value;
            }
        }
    }
}
