namespace QuaveVik.TorriRex.XMLSchema {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SpecificPersonImageReplyInformationType {
        
        private ImageItemType imageItemField;
        
        private digitalImageType digitalImageField;
        
        private PersonType personTypeField;

        private string replyMessageField;

        public SpecificPersonImageReplyInformationType()
        {
            this.imageItemField = new ImageItemType();
            this.digitalImageField = new digitalImageType();
            this.personTypeField = new PersonType();
            this.replyMessageField = string.Empty;
        }
        
        /// <remarks/>
        public ImageItemType ImageItem
        {
            get
            {
                return this.imageItemField;
            }
            set
            {
                this.imageItemField = value;
            }
        }
        
        /// <remarks/>
        public digitalImageType DigitalImage
        {
            get
            {
                return this.digitalImageField;
            }
            set
            {
                this.digitalImageField = value;
            }
        }
        
        /// <remarks/>
        public PersonType PersonType
        {
            get
            {
                return this.personTypeField;
            }
            set
            {
                this.personTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReplyMessage {
            get {
                return this.replyMessageField;
            }
            set {
                this.replyMessageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ZalveroCrossAgencyExchangeSpecificPersonImageReply", Namespace="", IsNullable=false)]
    public partial class SpecificPersonImageReplyType
    {
        private RoutingInformationType routingInformationField;

        private SpecificPersonImageReplyInformationType replyInformationField;

        public SpecificPersonImageReplyType()
        {
            this.routingInformationField = new RoutingInformationType();
            this.replyInformationField = new SpecificPersonImageReplyInformationType();
        }
        /// <remarks/>
        public RoutingInformationType RoutingInformation
        {
            get
            {
                return this.routingInformationField;
            }
            set
            {
                this.routingInformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SpecificPersonImageReplyInformationType ReplyInformation {
            get {
                return this.replyInformationField;
            }
            set {
                this.replyInformationField = value;
            }
        }
    }
}
