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
    [XmlType(Namespace="https://collect.prodcjis.ct.gov/ctsp/protectiveorder/1.1")]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class ProtectiveOrderRecordType : ComplexObjectType
    {
        
        private CaseType caseInfoField;
        
        private SubjectType1 subjectField;
        
        private PersonType1 subjectPersonField;
        
        private VehicleType vehicleField;
        
        private PersonType1[] personField;
        
        public CaseType CaseInfo
        {
            get
            {
                return this.caseInfoField;
            }
            set
            {
                this.caseInfoField = value;
            }
        }
        
        public SubjectType1 Subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
            }
        }
        
        public PersonType1 SubjectPerson
        {
            get
            {
                return this.subjectPersonField;
            }
            set
            {
                this.subjectPersonField = value;
            }
        }
        
        public VehicleType Vehicle
        {
            get
            {
                return this.vehicleField;
            }
            set
            {
                this.vehicleField = value;
            }
        }
        
        [XmlElement("Person")]
        public PersonType1[] Person
        {
            get
            {
                return this.personField;
            }
            set
            {
                this.personField = value;
            }
        }
    }
}
