using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class MultipleBoatRegHitListType
    {
        
        private RegistrationType registrationRecordField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
}
