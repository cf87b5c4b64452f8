namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class MultipleMiscNumberHitListType
    {

        private string recordClassField;

        private PersonMiscNumberType personMiscNumberRecordField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string RecordClass
        {
            get
            {
                return this.recordClassField;
            }
            set
            {
                this.recordClassField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public PersonMiscNumberType PersonMiscNumberRecord
        {
            get
            {
                return this.personMiscNumberRecordField;
            }
            set
            {
                this.personMiscNumberRecordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileSub
        {
            get
            {
                return this.fileSubField;
            }
            set
            {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class MultipleSSNHitListType : ComplexObjectType
    {

        private string personSSNIDField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string PersonSSNID
        {
            get
            {
                return this.personSSNIDField;
            }
            set
            {
                this.personSSNIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileSub
        {
            get
            {
                return this.fileSubField;
            }
            set
            {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class MultipleVehicleRegHitListType
    {

        private string recordClassField;

        private RegistrationType registrationRecordField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string RecordClass
        {
            get
            {
                return this.recordClassField;
            }
            set
            {
                this.recordClassField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public RegistrationType RegistrationRecord
        {
            get
            {
                return this.registrationRecordField;
            }
            set
            {
                this.registrationRecordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileSub
        {
            get
            {
                return this.fileSubField;
            }
            set
            {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class MultipleVehicleMakeHitListType
    {

        private string makeCodeField;

        private string makeTextField;

        private string modelYearField;

        private string modelCodeField;

        private string styleCodeField;

        private string colorPrimaryCodeField;

        private string colorSecondaryCodeField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string MakeCode
        {
            get
            {
                return this.makeCodeField;
            }
            set
            {
                this.makeCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string MakeText
        {
            get
            {
                return this.makeTextField;
            }
            set
            {
                this.makeTextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ModelYear
        {
            get
            {
                return this.modelYearField;
            }
            set
            {
                this.modelYearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ModelCode
        {
            get
            {
                return this.modelCodeField;
            }
            set
            {
                this.modelCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string StyleCode
        {
            get
            {
                return this.styleCodeField;
            }
            set
            {
                this.styleCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ColorPrimaryCode
        {
            get
            {
                return this.colorPrimaryCodeField;
            }
            set
            {
                this.colorPrimaryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ColorSecondaryCode
        {
            get
            {
                return this.colorSecondaryCodeField;
            }
            set
            {
                this.colorSecondaryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileSub
        {
            get
            {
                return this.fileSubField;
            }
            set
            {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class MultipleVehicleVINHitListType
    {

        private string vINNumberField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string VINNumber
        {
            get
            {
                return this.vINNumberField;
            }
            set
            {
                this.vINNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileSub
        {
            get
            {
                return this.fileSubField;
            }
            set
            {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class MultipleBoatRegHitListType
    {

        private RegistrationType registrationRecordField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public RegistrationType RegistrationRecord
        {
            get
            {
                return this.registrationRecordField;
            }
            set
            {
                this.registrationRecordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileSub
        {
            get
            {
                return this.fileSubField;
            }
            set
            {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class MultipleBoatMakeHitListType
    {

        private string makeCodeField;

        private string modelYearField;

        private string modelCodeField;

        private string boatTypeCodeField;

        private string colorPrimaryCodeField;

        private string colorSecondaryCodeField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string MakeCode
        {
            get
            {
                return this.makeCodeField;
            }
            set
            {
                this.makeCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ModelYear
        {
            get
            {
                return this.modelYearField;
            }
            set
            {
                this.modelYearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ModelCode
        {
            get
            {
                return this.modelCodeField;
            }
            set
            {
                this.modelCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string BoatTypeCode
        {
            get
            {
                return this.boatTypeCodeField;
            }
            set
            {
                this.boatTypeCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ColorPrimaryCode
        {
            get
            {
                return this.colorPrimaryCodeField;
            }
            set
            {
                this.colorPrimaryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string ColorSecondaryCode
        {
            get
            {
                return this.colorSecondaryCodeField;
            }
            set
            {
                this.colorSecondaryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileSub
        {
            get
            {
                return this.fileSubField;
            }
            set
            {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class MultipleBoatHullIDHitListType
    {

        private string hullIDField;

        private string organizationORIIDField;

        private string fileNumberField;

        private string fileSubField;

        private string messageNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string HullID
        {
            get
            {
                return this.hullIDField;
            }
            set
            {
                this.hullIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string FileSub
        {
            get
            {
                return this.fileSubField;
            }
            set
            {
                this.fileSubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class RecentInquiriesType : ComplexObjectType
    {

        private RecentPersonNameInquiry[] recentPersonNameInquiryField;

        private RecentRegInquiry[] recentRegInquiryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RecentPersonNameInquiry")]
        public RecentPersonNameInquiry[] RecentPersonNameInquiry
        {
            get
            {
                return this.recentPersonNameInquiryField;
            }
            set
            {
                this.recentPersonNameInquiryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RecentRegInquiry")]
        public RecentRegInquiry[] RecentRegInquiry
        {
            get
            {
                return this.recentRegInquiryField;
            }
            set
            {
                this.recentRegInquiryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class RecentPersonNameInquiry : ComplexObjectType
    {

        private PersonNameType personNameField;

        private string personBirthDateField;

        private string personSexCodeField;

        private string operatorField;

        private string organizationORIIDField;

        private System.DateTime inquiryDateField;

        private string inquiryTimeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public PersonNameType PersonName
        {
            get
            {
                return this.personNameField;
            }
            set
            {
                this.personNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string PersonBirthDate
        {
            get
            {
                return this.personBirthDateField;
            }
            set
            {
                this.personBirthDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public string PersonSexCode
        {
            get
            {
                return this.personSexCodeField;
            }
            set
            {
                this.personSexCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime InquiryDate
        {
            get
            {
                return this.inquiryDateField;
            }
            set
            {
                this.inquiryDateField = value;
            }
        }

        /// <remarks/>
        public string InquiryTime
        {
            get
            {
                return this.inquiryTimeField;
            }
            set
            {
                this.inquiryTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class RecentRegInquiry : ComplexObjectType
    {

        private RegistrationType registrationRecordField;

        private string operatorField;

        private string organizationORIIDField;

        private System.DateTime inquiryDateField;

        private string inquiryTimeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
        public RegistrationType RegistrationRecord
        {
            get
            {
                return this.registrationRecordField;
            }
            set
            {
                this.registrationRecordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime InquiryDate
        {
            get
            {
                return this.inquiryDateField;
            }
            set
            {
                this.inquiryDateField = value;
            }
        }

        /// <remarks/>
        public string InquiryTime
        {
            get
            {
                return this.inquiryTimeField;
            }
            set
            {
                this.inquiryTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/queries/1.0")]
    public partial class DMVResponseType : ComplexObjectType
    {

        private DmvDriverDetailsType[] driverDetailsField;

        private DmvRegistrationDetailsType[] registrationDetailsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverDetails")]
        public DmvDriverDetailsType[] DriverDetails
        {
            get
            {
                return this.driverDetailsField;
            }
            set
            {
                this.driverDetailsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RegistrationDetails")]
        public DmvRegistrationDetailsType[] RegistrationDetails
        {
            get
            {
                return this.registrationDetailsField;
            }
            set
            {
                this.registrationDetailsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class DmvDriverDetailsType : ComplexObjectType
    {

        private PersonDriverLicenseType personDriverLicenseField;

        private string driverLicenseStatusField;

        private string duplicateLicenseIssuedCodeField;

        private string endorsementField;

        private string restrictionsField;

        private string licenseSuspensionStatusCodeField;

        private string licenseSuspensionItemsAffectedField;

        private string licenseSuspensionDateField;

        private string commercialLicenseStatusField;

        private string publicBranerexTransportPermitStatusField;

        private string cancellationStatusField;

        private string cancellationDateField;

        private string organDonorCodeField;

        private string pendingActionWithdrawField;

        private string dmvIDCardField;

        private string operatorFullNameField;

        private string operatorDateOfBirthField;

        private string operatorSexField;

        private string operatorHeightField;

        private string operatorEyeColorCodeField;

        private AddressType driverMailingAddressField;

        private AddressType driverResidenceAddressField;

        /// <remarks/>
        public PersonDriverLicenseType PersonDriverLicense
        {
            get
            {
                return this.personDriverLicenseField;
            }
            set
            {
                this.personDriverLicenseField = value;
            }
        }

        /// <remarks/>
        public string DriverLicenseStatus
        {
            get
            {
                return this.driverLicenseStatusField;
            }
            set
            {
                this.driverLicenseStatusField = value;
            }
        }

        /// <remarks/>
        public string DuplicateLicenseIssuedCode
        {
            get
            {
                return this.duplicateLicenseIssuedCodeField;
            }
            set
            {
                this.duplicateLicenseIssuedCodeField = value;
            }
        }

        /// <remarks/>
        public string Endorsement
        {
            get
            {
                return this.endorsementField;
            }
            set
            {
                this.endorsementField = value;
            }
        }

        /// <remarks/>
        public string Restrictions
        {
            get
            {
                return this.restrictionsField;
            }
            set
            {
                this.restrictionsField = value;
            }
        }

        /// <remarks/>
        public string LicenseSuspensionStatusCode
        {
            get
            {
                return this.licenseSuspensionStatusCodeField;
            }
            set
            {
                this.licenseSuspensionStatusCodeField = value;
            }
        }

        /// <remarks/>
        public string LicenseSuspensionItemsAffected
        {
            get
            {
                return this.licenseSuspensionItemsAffectedField;
            }
            set
            {
                this.licenseSuspensionItemsAffectedField = value;
            }
        }

        /// <remarks/>
        public string LicenseSuspensionDate
        {
            get
            {
                return this.licenseSuspensionDateField;
            }
            set
            {
                this.licenseSuspensionDateField = value;
            }
        }

        /// <remarks/>
        public string CommercialLicenseStatus
        {
            get
            {
                return this.commercialLicenseStatusField;
            }
            set
            {
                this.commercialLicenseStatusField = value;
            }
        }

        /// <remarks/>
        public string PublicBranerexTransportPermitStatus
        {
            get
            {
                return this.publicBranerexTransportPermitStatusField;
            }
            set
            {
                this.publicBranerexTransportPermitStatusField = value;
            }
        }

        /// <remarks/>
        public string CancellationStatus
        {
            get
            {
                return this.cancellationStatusField;
            }
            set
            {
                this.cancellationStatusField = value;
            }
        }

        /// <remarks/>
        public string CancellationDate
        {
            get
            {
                return this.cancellationDateField;
            }
            set
            {
                this.cancellationDateField = value;
            }
        }

        /// <remarks/>
        public string OrganDonorCode
        {
            get
            {
                return this.organDonorCodeField;
            }
            set
            {
                this.organDonorCodeField = value;
            }
        }

        /// <remarks/>
        public string PendingActionWithdraw
        {
            get
            {
                return this.pendingActionWithdrawField;
            }
            set
            {
                this.pendingActionWithdrawField = value;
            }
        }

        /// <remarks/>
        public string DmvIDCard
        {
            get
            {
                return this.dmvIDCardField;
            }
            set
            {
                this.dmvIDCardField = value;
            }
        }

        /// <remarks/>
        public string OperatorFullName
        {
            get
            {
                return this.operatorFullNameField;
            }
            set
            {
                this.operatorFullNameField = value;
            }
        }

        /// <remarks/>
        public string OperatorDateOfBirth
        {
            get
            {
                return this.operatorDateOfBirthField;
            }
            set
            {
                this.operatorDateOfBirthField = value;
            }
        }

        /// <remarks/>
        public string OperatorSex
        {
            get
            {
                return this.operatorSexField;
            }
            set
            {
                this.operatorSexField = value;
            }
        }

        /// <remarks/>
        public string OperatorHeight
        {
            get
            {
                return this.operatorHeightField;
            }
            set
            {
                this.operatorHeightField = value;
            }
        }

        /// <remarks/>
        public string OperatorEyeColorCode
        {
            get
            {
                return this.operatorEyeColorCodeField;
            }
            set
            {
                this.operatorEyeColorCodeField = value;
            }
        }

        /// <remarks/>
        public AddressType DriverMailingAddress
        {
            get
            {
                return this.driverMailingAddressField;
            }
            set
            {
                this.driverMailingAddressField = value;
            }
        }

        /// <remarks/>
        public AddressType DriverResidenceAddress
        {
            get
            {
                return this.driverResidenceAddressField;
            }
            set
            {
                this.driverResidenceAddressField = value;
            }
        }
    }
}
