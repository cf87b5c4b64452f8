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
    public class MultipleMiscNumberHitListType
    {
        
        private string recordClassField;
        
        private PersonMiscNumberType personMiscNumberRecordField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
