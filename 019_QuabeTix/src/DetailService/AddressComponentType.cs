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
    public partial class AddressComponentType : SuperType
    {

        private TextType addressComponentTextField;

        private TextType addressComponentDescriptionTextField;

        public AddressComponentType()
        {
        }

        public TextType AddressComponentText
        {
            get
            {
                return this.addressComponentTextField;
            }
            set
            {
                this.addressComponentTextField = value;
            }
        }

        public TextType AddressComponentDescriptionText
        {
            get
            {
                return this.addressComponentDescriptionTextField;
            }
            set
            {
                this.addressComponentDescriptionTextField = value;
            }
        }
    }
}
