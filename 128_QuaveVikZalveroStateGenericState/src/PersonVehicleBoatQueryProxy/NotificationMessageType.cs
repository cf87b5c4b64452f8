namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://query.example/svc/messages/1.1")]
    public class NotificationMessageType : ComplexObjectType {
        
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
        
        public string UnsolicitedMessageNumber {
            get {
                return this.unsolicitedMessageNumberField;
            }
            set {
                this.unsolicitedMessageNumberField = value;
            }
        }
        
        public string CorrelationID {
            get {
                return this.correlationIDField;
            }
            set {
                this.correlationIDField = value;
            }
        }
        
        public string MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        public string ActionStatus {
            get {
                return this.actionStatusField;
            }
            set {
                this.actionStatusField = value;
            }
        }
        
        public string DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        public string FromORI {
            get {
                return this.fromORIField;
            }
            set {
                this.fromORIField = value;
            }
        }
        
        public string ToORI {
            get {
                return this.toORIField;
            }
            set {
                this.toORIField = value;
            }
        }
        
        public string MessagePriority {
            get {
                return this.messagePriorityField;
            }
            set {
                this.messagePriorityField = value;
            }
        }
        
        public string MessagePriorityDescription {
            get {
                return this.messagePriorityDescriptionField;
            }
            set {
                this.messagePriorityDescriptionField = value;
            }
        }
        
        public string MessageFormat {
            get {
                return this.messageFormatField;
            }
            set {
                this.messageFormatField = value;
            }
        }
        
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
