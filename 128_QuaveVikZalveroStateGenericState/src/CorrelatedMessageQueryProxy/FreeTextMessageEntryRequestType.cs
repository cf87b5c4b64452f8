namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class FreeTextMessageEntryRequestType : ComplexObjectType
    {

        private ServiceHeaderType serviceHeaderField;

        private string fileNumberField;

        private string messageAttentionToField;

        private string authorizedByField;

        private string messageTextField;

        /// <remarks/>
        public ServiceHeaderType ServiceHeader
        {
            get
            {
                return this.serviceHeaderField;
            }
            set
            {
                this.serviceHeaderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber
        {
            get
            {
                return this.fileNumberField;
            }
            set
            {
                this.fileNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageAttentionTo
        {
            get
            {
                return this.messageAttentionToField;
            }
            set
            {
                this.messageAttentionToField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string AuthorizedBy
        {
            get
            {
                return this.authorizedByField;
            }
            set
            {
                this.authorizedByField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageText
        {
            get
            {
                return this.messageTextField;
            }
            set
            {
                this.messageTextField = value;
            }
        }
    }
}
