using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService
{

    [GeneratedCode("System.Xml", "4.7.2053.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
    [XmlInclude(typeof(ConcealedCarryIssuingAuthorityIDType))]
    [XmlInclude(typeof(DrivingJurisdictionAuthorityIDType))]
    [XmlInclude(typeof(PersonOtherIDType))]
    public partial class IDType : SuperType
    {

        private TextType idField;

        private TextType iDTypeTextField;

        private TextType iDTypeDescriptionTextField;

        private TextType iDTypeCodeTextField;

        private System.DateTime iDEffectiveDateField;

        private bool iDEffectiveDateFieldSpecified;

        private System.DateTime iDExpirationDateField;

        private bool iDExpirationDateFieldSpecified;

        private TextType iDIssuingAuthorityTextField;

        private TextType iDJurisdictionTextField;

        private string iDJurisdictionCodencicLISField;

        private TextType iDSourceTextField;

        public IDType()
        {
        }

        public TextType ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public TextType IDTypeText
        {
            get
            {
                return this.iDTypeTextField;
            }
            set
            {
                this.iDTypeTextField = value;
            }
        }

        public TextType IDTypeDescriptionText
        {
            get
            {
                return this.iDTypeDescriptionTextField;
            }
            set
            {
                this.iDTypeDescriptionTextField = value;
            }
        }

        public TextType IDTypeCodeText
        {
            get
            {
                return this.iDTypeCodeTextField;
            }
            set
            {
                this.iDTypeCodeTextField = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime IDEffectiveDate
        {
            get
            {
                return this.iDEffectiveDateField;
            }
            set
            {
                this.iDEffectiveDateField = value;
            }
        }

        [XmlIgnore()]
        public bool IDEffectiveDateSpecified
        {
            get
            {
                return this.iDEffectiveDateFieldSpecified;
            }
            set
            {
                this.iDEffectiveDateFieldSpecified = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime IDExpirationDate
        {
            get
            {
                return this.iDExpirationDateField;
            }
            set
            {
                this.iDExpirationDateField = value;
            }
        }

        [XmlIgnore()]
        public bool IDExpirationDateSpecified
        {
            get
            {
                return this.iDExpirationDateFieldSpecified;
            }
            set
            {
                this.iDExpirationDateFieldSpecified = value;
            }
        }

        public TextType IDIssuingAuthorityText
        {
            get
            {
                return this.iDIssuingAuthorityTextField;
            }
            set
            {
                this.iDIssuingAuthorityTextField = value;
            }
        }

        public TextType IDJurisdictionText
        {
            get
            {
                return this.iDJurisdictionTextField;
            }
            set
            {
                this.iDJurisdictionTextField = value;
            }
        }

        [XmlElement("IDJurisdictionCode.ncicLIS")]
        public string IDJurisdictionCodencicLIS
        {
            get
            {
                return this.iDJurisdictionCodencicLISField;
            }
            set
            {
                this.iDJurisdictionCodencicLISField = value;
            }
        }

        public TextType IDSourceText
        {
            get
            {
                return this.iDSourceTextField;
            }
            set
            {
                this.iDSourceTextField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "4.7.2053.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class ConcealedCarryIssuingAuthorityIDType : IDType
    {

        private TextType concealedCarryIssuingAuthorityCountyNameField;

        private string concealedCarryIssuingAuthorityCountyCodeField;

        public ConcealedCarryIssuingAuthorityIDType()
        {
        }

        public TextType ConcealedCarryIssuingAuthorityCountyName
        {
            get
            {
                return this.concealedCarryIssuingAuthorityCountyNameField;
            }
            set
            {
                this.concealedCarryIssuingAuthorityCountyNameField = value;
            }
        }

        public string ConcealedCarryIssuingAuthorityCountyCode
        {
            get
            {
                return this.concealedCarryIssuingAuthorityCountyCodeField;
            }
            set
            {
                this.concealedCarryIssuingAuthorityCountyCodeField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "4.7.2053.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class DrivingJurisdictionAuthorityIDType : IDType
    {

        public DrivingJurisdictionAuthorityIDType()
        {
        }
    }

    [GeneratedCode("System.Xml", "4.7.2053.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class PersonOtherIDType : IDType
    {

        private string personIDTypeCodeField;

        public PersonOtherIDType()
        {
        }

        public string PersonIDTypeCode
        {
            get
            {
                return this.personIDTypeCodeField;
            }
            set
            {
                this.personIDTypeCodeField = value;
            }
        }
    }
}
