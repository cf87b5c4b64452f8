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
    [XmlType(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class BuildingType : SuperType
    {

        private TextType buildingFullTextField;

        private TextType buildingNameField;

        private TextType buildingNumberTextField;

        private TextType buildingSubUnitTextField;

        public BuildingType()
        {
        }

        public TextType BuildingFullText
        {
            get
            {
                return this.buildingFullTextField;
            }
            set
            {
                this.buildingFullTextField = value;
            }
        }

        public TextType BuildingName
        {
            get
            {
                return this.buildingNameField;
            }
            set
            {
                this.buildingNameField = value;
            }
        }

        public TextType BuildingNumberText
        {
            get
            {
                return this.buildingNumberTextField;
            }
            set
            {
                this.buildingNumberTextField = value;
            }
        }

        public TextType BuildingSubUnitText
        {
            get
            {
                return this.buildingSubUnitTextField;
            }
            set
            {
                this.buildingSubUnitTextField = value;
            }
        }
    }
}
