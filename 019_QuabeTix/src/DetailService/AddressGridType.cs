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
    public partial class AddressGridType : SuperType
    {

        private TextType addressGridTextField;

        private IDType addressGridIDField;

        public AddressGridType()
        {
        }

        public TextType AddressGridText
        {
            get
            {
                return this.addressGridTextField;
            }
            set
            {
                this.addressGridTextField = value;
            }
        }

        public IDType AddressGridID
        {
            get
            {
                return this.addressGridIDField;
            }
            set
            {
                this.addressGridIDField = value;
            }
        }
    }
}
