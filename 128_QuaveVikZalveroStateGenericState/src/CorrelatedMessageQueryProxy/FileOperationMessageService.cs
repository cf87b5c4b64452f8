namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class CopyFileOperationRequestType : ComplexObjectType
    {

        private ServiceHeaderType serviceHeaderField;

        private FileOperationMessageType fileOperationMessageField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        public FileOperationMessageType FileOperationMessage
        {
            get
            {
                return this.fileOperationMessageField;
            }
            set
            {
                this.fileOperationMessageField = value;
            }
        }
    }
}


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class FileOperationMessageType : ComplexObjectType
    {

        private string messageNumberField;

        private string routeIDField;

        private string caseTrackingIDField;

        private string activityDateField;

        private string activityTimeField;

        private string operatorField;

        private string organizationORIIDField;

        private string oriDescriptionField;

        private string fileNumberField;

        private string fileDescriptionField;

        private string fileUpdateCounterField;

        private string fileMessageDetailsTextField;

        private RecipientType recipientsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber
        {
            get
            {
                return this.messageNumberField;
            }
            set
            {
                this.messageNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RouteID
        {
            get
            {
                return this.routeIDField;
            }
            set
            {
                this.routeIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CaseTrackingID
        {
            get
            {
                return this.caseTrackingIDField;
            }
            set
            {
                this.caseTrackingIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ActivityDate
        {
            get
            {
                return this.activityDateField;
            }
            set
            {
                this.activityDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ActivityTime
        {
            get
            {
                return this.activityTimeField;
            }
            set
            {
                this.activityTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string Operator
        {
            get
            {
                return this.operatorField;
            }
            set
            {
                this.operatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID
        {
            get
            {
                return this.organizationORIIDField;
            }
            set
            {
                this.organizationORIIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OriDescription
        {
            get
            {
                return this.oriDescriptionField;
            }
            set
            {
                this.oriDescriptionField = value;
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
        public string FileDescription
        {
            get
            {
                return this.fileDescriptionField;
            }
            set
            {
                this.fileDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileUpdateCounter
        {
            get
            {
                return this.fileUpdateCounterField;
            }
            set
            {
                this.fileUpdateCounterField = value;
            }
        }

        /// <remarks/>
        public string FileMessageDetailsText
        {
            get
            {
                return this.fileMessageDetailsTextField;
            }
            set
            {
                this.fileMessageDetailsTextField = value;
            }
        }

        /// <remarks/>
        public RecipientType Recipients
        {
            get
            {
                return this.recipientsField;
            }
            set
            {
                this.recipientsField = value;
            }
        }
    }
}


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class RecentFileOperationsResponseType : ComplexObjectType
    {

        private FileOperationMessageType[] fileOperationMessagesField;

        private ErrorInfoSectionType errorInfoSectionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FileOperationMessages")]
        public FileOperationMessageType[] FileOperationMessages
        {
            get
            {
                return this.fileOperationMessagesField;
            }
            set
            {
                this.fileOperationMessagesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ErrorInfoSectionType ErrorInfoSection
        {
            get
            {
                return this.errorInfoSectionField;
            }
            set
            {
                this.errorInfoSectionField = value;
            }
        }
    }
}


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public partial class RecentFileOperationsRequestType : ComplexObjectType
    {

        private ServiceHeaderType serviceHeaderField;

        private string caseTrackingIDField;

        private string messageNumberField;

        private string routeIDField;

        private string responseLimitField;

        private RecentFileOperationsRequestTypeDirection directionField;

        private bool directionFieldSpecified;

        private RecentFileOperationsRequestTypeFunction functionField;

        private bool functionFieldSpecified;

        private string fileNumberField;

        private string organizationORIIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        public string CaseTrackingID
        {
            get
            {
                return this.caseTrackingIDField;
            }
            set
            {
                this.caseTrackingIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber
        {
            get
            {
                return this.messageNumberField;
            }
            set
            {
                this.messageNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RouteID
        {
            get
            {
                return this.routeIDField;
            }
            set
            {
                this.routeIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ResponseLimit
        {
            get
            {
                return this.responseLimitField;
            }
            set
            {
                this.responseLimitField = value;
            }
        }

        /// <remarks/>
        public RecentFileOperationsRequestTypeDirection Direction
        {
            get
            {
                return this.directionField;
            }
            set
            {
                this.directionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirectionSpecified
        {
            get
            {
                return this.directionFieldSpecified;
            }
            set
            {
                this.directionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public RecentFileOperationsRequestTypeFunction Function
        {
            get
            {
                return this.functionField;
            }
            set
            {
                this.functionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FunctionSpecified
        {
            get
            {
                return this.functionFieldSpecified;
            }
            set
            {
                this.functionFieldSpecified = value;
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
        public string OrganizationORIID
        {
            get
            {
                return this.organizationORIIDField;
            }
            set
            {
                this.organizationORIIDField = value;
            }
        }
    }
}
