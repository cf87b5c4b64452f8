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
    public class MultipleBoatMakeHitListType
    {
        
        private string makeCodeField;
        
        private string modelYearField;
        
        private string modelCodeField;
        
        private string boatTypeCodeField;
        
        private string lengthMeasureField;
        
        private string colorPrimaryCodeField;
        
        private string colorSecondaryCodeField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string LengthMeasure
        {
            get
            {
                return this.lengthMeasureField;
            }
            set
            {
                this.lengthMeasureField = value;
            }
        }
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
        
        [XmlElement(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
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
