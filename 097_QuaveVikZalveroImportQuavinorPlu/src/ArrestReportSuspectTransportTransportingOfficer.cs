using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Import.Quavinor.Plugin
{
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ArrestReportSuspectTransportTransportingOfficer
    {

        private string oFFR_TS_USER_IDField;

        private string oFFR_BADGE_IDField;

        private string oFFR_COURT_IDField;

        private string oFFR_DEPARTMENT_IDField;

        private string oFFR_SECTIONField;

        private string oFFR_ROLEField;

        private string oFF_EVIDENCE_CONFISCATEDField;

        private string oFFR_SHIFTField;

        private string rOLE_TYPEField;

        private string pRS_ROLE_VICTIMField;

        private string pRS_ROLE_WITNESSField;

        private string pRS_ROLE_OWNERField;

        private string pRS_NAME_FIRSTField;

        private string pRS_NAME_LASTField;

        private DWIData[] dWIDataField;

        private Phone[] phoneField;

        private string idField;

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_TS_USER_ID
        {
            get
            {
                return oFFR_TS_USER_IDField;
            }
            set
            {
                oFFR_TS_USER_IDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_BADGE_ID
        {
            get
            {
                return oFFR_BADGE_IDField;
            }
            set
            {
                oFFR_BADGE_IDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_COURT_ID
        {
            get
            {
                return oFFR_COURT_IDField;
            }
            set
            {
                oFFR_COURT_IDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_DEPARTMENT_ID
        {
            get
            {
                return oFFR_DEPARTMENT_IDField;
            }
            set
            {
                oFFR_DEPARTMENT_IDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_SECTION
        {
            get
            {
                return oFFR_SECTIONField;
            }
            set
            {
                oFFR_SECTIONField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_ROLE
        {
            get
            {
                return oFFR_ROLEField;
            }
            set
            {
                oFFR_ROLEField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFF_EVIDENCE_CONFISCATED
        {
            get
            {
                return oFF_EVIDENCE_CONFISCATEDField;
            }
            set
            {
                oFF_EVIDENCE_CONFISCATEDField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_SHIFT
        {
            get
            {
                return oFFR_SHIFTField;
            }
            set
            {
                oFFR_SHIFTField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ROLE_TYPE
        {
            get
            {
                return rOLE_TYPEField;
            }
            set
            {
                rOLE_TYPEField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_ROLE_VICTIM
        {
            get
            {
                return pRS_ROLE_VICTIMField;
            }
            set
            {
                pRS_ROLE_VICTIMField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_ROLE_WITNESS
        {
            get
            {
                return pRS_ROLE_WITNESSField;
            }
            set
            {
                pRS_ROLE_WITNESSField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_ROLE_OWNER
        {
            get
            {
                return pRS_ROLE_OWNERField;
            }
            set
            {
                pRS_ROLE_OWNERField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_NAME_FIRST
        {
            get
            {
                return pRS_NAME_FIRSTField;
            }
            set
            {
                pRS_NAME_FIRSTField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_NAME_LAST
        {
            get
            {
                return pRS_NAME_LASTField;
            }
            set
            {
                pRS_NAME_LASTField = value;
            }
        }

        /// <remarks/>
        [XmlElement("DWIData")]
        public DWIData[] DWIData
        {
            get
            {
                return dWIDataField;
            }
            set
            {
                dWIDataField = value;
            }
        }

        /// <remarks/>
        [XmlElement("Phone")]
        public Phone[] Phone
        {
            get
            {
                return phoneField;
            }
            set
            {
                phoneField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public string id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }
    }

}
