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
    public partial class StreetType : SuperType
    {

        private TextType streetFullTextField;

        private TextType streetNumberTextField;

        private TextType streetPredirectionalTextField;

        private TextType streetNameField;

        private TextType streetTypeTextField;

        private TextType streetPostdirectionalTextField;

        private TextType streetExtensionTextField;

        public StreetType()
        {
        }

        public TextType StreetFullText
        {
            get
            {
                return this.streetFullTextField;
            }
            set
            {
                this.streetFullTextField = value;
            }
        }

        public TextType StreetNumberText
        {
            get
            {
                return this.streetNumberTextField;
            }
            set
            {
                this.streetNumberTextField = value;
            }
        }

        public TextType StreetPredirectionalText
        {
            get
            {
                return this.streetPredirectionalTextField;
            }
            set
            {
                this.streetPredirectionalTextField = value;
            }
        }

        public TextType StreetName
        {
            get
            {
                return this.streetNameField;
            }
            set
            {
                this.streetNameField = value;
            }
        }

        public TextType StreetTypeText
        {
            get
            {
                return this.streetTypeTextField;
            }
            set
            {
                this.streetTypeTextField = value;
            }
        }

        public TextType StreetPostdirectionalText
        {
            get
            {
                return this.streetPostdirectionalTextField;
            }
            set
            {
                this.streetPostdirectionalTextField = value;
            }
        }

        public TextType StreetExtensionText
        {
            get
            {
                return this.streetExtensionTextField;
            }
            set
            {
                this.streetExtensionTextField = value;
            }
        }
    }
}
