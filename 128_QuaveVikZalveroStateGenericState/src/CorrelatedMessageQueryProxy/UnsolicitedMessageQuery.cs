#pragma warning disable 1591

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NotificationMessageResponseType : ComplexObjectType {

        private NotificationMessageType[] messagesField;

        private ErrorInfoSectionType errorInfoSectionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Messages")]
        public NotificationMessageType[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection {
            get {
                return this.errorInfoSectionField;
            }
            set {
                this.errorInfoSectionField = value;
            }
        }
    }
}


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NotificationMessageType : ComplexObjectType {

        private string unsolicitedMessageNumberField;

        private string correlationIDField;

        private string messageTypeField;

        private string actionStatusField;

        private string dateTimeField;

        private string fromORIField;

        private string toORIField;

        private string messagePriorityField;

        private string messagePriorityDescriptionField;

        private string messageFormatField;

        private string messageDataField;

        /// <remarks/>
        public string UnsolicitedMessageNumber {
            get {
                return this.unsolicitedMessageNumberField;
            }
            set {
                this.unsolicitedMessageNumberField = value;
            }
        }

        /// <remarks/>
        public string CorrelationID {
            get {
                return this.correlationIDField;
            }
            set {
                this.correlationIDField = value;
            }
        }

        /// <remarks/>
        public string MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }

        /// <remarks/>
        public string ActionStatus {
            get {
                return this.actionStatusField;
            }
            set {
                this.actionStatusField = value;
            }
        }

        /// <remarks/>
        public string DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }

        /// <remarks/>
        public string FromORI {
            get {
                return this.fromORIField;
            }
            set {
                this.fromORIField = value;
            }
        }

        /// <remarks/>
        public string ToORI {
            get {
                return this.toORIField;
            }
            set {
                this.toORIField = value;
            }
        }

        /// <remarks/>
        public string MessagePriority {
            get {
                return this.messagePriorityField;
            }
            set {
                this.messagePriorityField = value;
            }
        }

        /// <remarks/>
        public string MessagePriorityDescription {
            get {
                return this.messagePriorityDescriptionField;
            }
            set {
                this.messagePriorityDescriptionField = value;
            }
        }

        /// <remarks/>
        public string MessageFormat {
            get {
                return this.messageFormatField;
            }
            set {
                this.messageFormatField = value;
            }
        }

        /// <remarks/>
        public string MessageData {
            get {
                return this.messageDataField;
            }
            set {
                this.messageDataField = value;
            }
        }
    }
}


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class NotificationMessageRequestType : ComplexObjectType {

        private ServiceHeaderType serviceHeaderField;

        private string[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        /// <remarks/>
        public ServiceHeaderType ServiceHeader {
            get {
                return this.serviceHeaderField;
            }
            set {
                this.serviceHeaderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DaysBack", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("FromDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("MessageType", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("SearchKeywords", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ToDate", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
