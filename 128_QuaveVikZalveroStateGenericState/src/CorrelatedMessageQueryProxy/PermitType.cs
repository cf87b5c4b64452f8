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
    [XmlType(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class PermitType
    {
        
        private string permitNumberField;
        
        private string permitType1Field;
        
        private string permitPurposeField;
        
        private string permitStartDateField;
        
        private string permitExpirationField;
        
        public string PermitNumber
        {
            get
            {
                return this.permitNumberField;
            }
            set
            {
                this.permitNumberField = value;
            }
        }
        
        [XmlElement("PermitType")]
        public string PermitType1
        {
            get
            {
                return this.permitType1Field;
            }
            set
            {
                this.permitType1Field = value;
            }
        }
        
        public string PermitPurpose
        {
            get
            {
                return this.permitPurposeField;
            }
            set
            {
                this.permitPurposeField = value;
            }
        }
        
        public string PermitStartDate
        {
            get
            {
                return this.permitStartDateField;
            }
            set
            {
                this.permitStartDateField = value;
            }
        }
        
        public string PermitExpiration
        {
            get
            {
                return this.permitExpirationField;
            }
            set
            {
                this.permitExpirationField = value;
            }
        }
    }
}
