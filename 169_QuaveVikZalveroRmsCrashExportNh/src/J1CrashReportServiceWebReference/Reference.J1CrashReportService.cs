#pragma warning disable 1591

namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System;
    using System.IO;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    // The J1 crash report service proxy that Main.DeliverPackage creates, and the J1 message and response that it
    // sends and reads back. Document/literal: the SOAP body holds the PELDEVEXMessage and the answer's body the
    // PELDEVEXMessageResponse, both in the J1 namespace.
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="J1CrashReportServiceSoap", Namespace="http://www.nh.gov/rms/1.0")]
    public partial class J1CrashReportService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private string xmlField = string.Empty;
        
        /// <remarks/>
        public J1CrashReportService(string url) {
            this.Url = url;
        }
        
        /// <summary>
        /// The SOAP text last sent or received by this proxy (the answer once a call has returned).
        /// </summary>
        public string Xml {
            get {
                return this.xmlField;
            }
            set {
                this.xmlField = value;
            }
        }
        
        /// <remarks/>
        [J1SoapCapture()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.nh.gov/rms/1.0/create", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PELDEVEXMessageResponse", Namespace="http://www.nh.gov/rms/1.0")]
        public PELDEVEXMessageResponse create([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.nh.gov/rms/1.0")] PELDEVEXMessage PELDEVEXMessage) {
            object[] results = this.Invoke("create", new object[] {
                        PELDEVEXMessage});
            return ((PELDEVEXMessageResponse)(results[0]));
        }
        
        /// <remarks/>
        [J1SoapCapture()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.nh.gov/rms/1.0/update", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PELDEVEXMessageResponse", Namespace="http://www.nh.gov/rms/1.0")]
        public PELDEVEXMessageResponse update([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.nh.gov/rms/1.0")] PELDEVEXMessage PELDEVEXMessage) {
            object[] results = this.Invoke("update", new object[] {
                        PELDEVEXMessage});
            return ((PELDEVEXMessageResponse)(results[0]));
        }
        
        /// <remarks/>
        [J1SoapCapture()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.nh.gov/rms/1.0/createAttachment", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PELDEVEXMessageResponse", Namespace="http://www.nh.gov/rms/1.0")]
        public PELDEVEXMessageResponse createAttachment([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.nh.gov/rms/1.0")] PELDEVEXMessage PELDEVEXMessage) {
            object[] results = this.Invoke("createAttachment", new object[] {
                        PELDEVEXMessage});
            return ((PELDEVEXMessageResponse)(results[0]));
        }
        
        /// <remarks/>
        [J1SoapCapture()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.nh.gov/rms/1.0/updateAttachment", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PELDEVEXMessageResponse", Namespace="http://www.nh.gov/rms/1.0")]
        public PELDEVEXMessageResponse updateAttachment([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.nh.gov/rms/1.0")] PELDEVEXMessage PELDEVEXMessage) {
            object[] results = this.Invoke("updateAttachment", new object[] {
                        PELDEVEXMessage});
            return ((PELDEVEXMessageResponse)(results[0]));
        }
    }
    
    /// <summary>
    /// Puts the SOAP text of each request and answer of a J1CrashReportService call into its Xml property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class J1SoapCaptureAttribute : SoapExtensionAttribute {
        
        private int priorityField;
        
        public override Type ExtensionType {
            get {
                return typeof(J1SoapCapture);
            }
        }
        
        public override int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
    }
    
    public class J1SoapCapture : SoapExtension {
        
        private Stream wireStream;
        
        private MemoryStream bufferStream;
        
        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute) {
            return null;
        }
        
        public override object GetInitializer(Type serviceType) {
            return null;
        }
        
        public override void Initialize(object initializer) {
        }
        
        public override Stream ChainStream(Stream stream) {
            this.wireStream = stream;
            this.bufferStream = new MemoryStream();
            return this.bufferStream;
        }
        
        public override void ProcessMessage(SoapMessage message) {
            switch (message.Stage) {
                case SoapMessageStage.AfterSerialize:
                    this.Capture(message);
                    this.bufferStream.WriteTo(this.wireStream);
                    break;
                case SoapMessageStage.BeforeDeserialize:
                    this.wireStream.CopyTo(this.bufferStream);
                    this.Capture(message);
                    break;
            }
        }
        
        private void Capture(SoapMessage message) {
            J1CrashReportService client = ((SoapClientMessage)(message)).Client as J1CrashReportService;
            if (client != null) {
                client.Xml = System.Text.Encoding.UTF8.GetString(this.bufferStream.ToArray());
            }
            this.bufferStream.Position = 0;
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal createCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PELDEVEXMessageResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PELDEVEXMessageResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal createAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PELDEVEXMessageResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PELDEVEXMessageResponse)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// The J1 message. Main.PELDEVEXMessageFromXML leaves the root without a namespace and puts the J1
    /// namespace on J1Header and J1Body.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PELDEVEXMessage {
        
        private J1Header j1HeaderField;
        
        private J1Body j1BodyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.nh.gov/rms/1.0")]
        public J1Header J1Header {
            get {
                return this.j1HeaderField;
            }
            set {
                this.j1HeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.nh.gov/rms/1.0")]
        public J1Body J1Body {
            get {
                return this.j1BodyField;
            }
            set {
                this.j1BodyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class J1Header {
        
        private string j1DestinationField;
        
        private string j1EventContentIDField;
        
        private string j1EventCreateDateField;
        
        private string j1EventCreateTimeField;
        
        private string j1OrganizationORIField;
        
        private string j1SourceApplicationNameField;
        
        private Action j1ActionField;
        
        /// <remarks/>
        public string J1Destination {
            get {
                return this.j1DestinationField;
            }
            set {
                this.j1DestinationField = value;
            }
        }
        
        /// <remarks/>
        public string J1EventContentID {
            get {
                return this.j1EventContentIDField;
            }
            set {
                this.j1EventContentIDField = value;
            }
        }
        
        /// <remarks/>
        public string J1EventCreateDate {
            get {
                return this.j1EventCreateDateField;
            }
            set {
                this.j1EventCreateDateField = value;
            }
        }
        
        /// <remarks/>
        public string J1EventCreateTime {
            get {
                return this.j1EventCreateTimeField;
            }
            set {
                this.j1EventCreateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string J1OrganizationORI {
            get {
                return this.j1OrganizationORIField;
            }
            set {
                this.j1OrganizationORIField = value;
            }
        }
        
        /// <remarks/>
        public string J1SourceApplicationName {
            get {
                return this.j1SourceApplicationNameField;
            }
            set {
                this.j1SourceApplicationNameField = value;
            }
        }
        
        /// <remarks/>
        public Action J1Action {
            get {
                return this.j1ActionField;
            }
            set {
                this.j1ActionField = value;
            }
        }
    }
    
    /// <summary>
    /// The J1 answer: the state's CrashID (and CrashAttachmentID for an attachment), or its error list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    public class PELDEVEXMessageResponse {
        
        private J1StatusEnum j1StatusField;
        
        private string crashIDField;
        
        private string crashAttachmentIDField;
        
        private string[] j1ErrorMessagesField;
        
        /// <remarks/>
        public J1StatusEnum J1Status {
            get {
                return this.j1StatusField;
            }
            set {
                this.j1StatusField = value;
            }
        }
        
        /// <remarks/>
        public string CrashID {
            get {
                return this.crashIDField;
            }
            set {
                this.crashIDField = value;
            }
        }
        
        /// <remarks/>
        public string CrashAttachmentID {
            get {
                return this.crashAttachmentIDField;
            }
            set {
                this.crashAttachmentIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("J1ErrorMessage", IsNullable=false)]
        public string[] J1ErrorMessages {
            get {
                return this.j1ErrorMessagesField;
            }
            set {
                this.j1ErrorMessagesField = value;
            }
        }
    }
}

#pragma warning restore 1591
