namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrestReportChargeStatute {
        
        private string cJIS_REC_NUMField;
        
        private string fDLE_REC_NUMField;
        
        private string sTATUTEField;
        
        private string cHAPTERField;
        
        private string sECTIONField;
        
        private string sUB_SECTIONField;
        
        private string iNTENTField;
        
        private string vERSIONField;
        
        private string tYPEField;
        
        private string dEGREEField;
        
        private string dESCRIPTION_SHORTField;
        
        private string dESCRIPTIONField;
        
        private string sTANDARD_BONDField;
        
        private string nCIC_CODEField;
        
        private string cREATED_BYField;
        
        private string cREATED_DATEField;
        
        private string uPDATED_BYField;
        
        private string uPDATED_DATEField;
        
        private string iNACTIVE_BYField;
        
        private string cHARGE_INFO_DESC1Field;
        
        private string cHARGE_INFO_DESC2Field;
        
        private string cHARGE_INFO_DESC3Field;
        
        private string cHARGE_INFO_DESC4Field;
        
        private string oFFENSE_FORM_NUMField;
        
        private string tO_WITField;
        
        private string mUNICIPALITYField;
        
        private string sAO_DISPOField;
        
        private string sENTENCING_GUIDELINE_LEVELField;
        
        private string oFFN_CALL_LEVELField;
        
        private string oFFN_SRS_CATEGORYField;
        
        private string mATRIXField;
        
        private string vR_CATEGORYField;
        
        private string aNTI_MURDERField;
        
        private string cHARGE_ROUTERField;
        
        private string fL_DOC_NUMField;
        
        private UCRCode[] uCRCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CJIS_REC_NUM {
            get {
                return this.cJIS_REC_NUMField;
            }
            set {
                this.cJIS_REC_NUMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FDLE_REC_NUM {
            get {
                return this.fDLE_REC_NUMField;
            }
            set {
                this.fDLE_REC_NUMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STATUTE {
            get {
                return this.sTATUTEField;
            }
            set {
                this.sTATUTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHAPTER {
            get {
                return this.cHAPTERField;
            }
            set {
                this.cHAPTERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SECTION {
            get {
                return this.sECTIONField;
            }
            set {
                this.sECTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SUB_SECTION {
            get {
                return this.sUB_SECTIONField;
            }
            set {
                this.sUB_SECTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INTENT {
            get {
                return this.iNTENTField;
            }
            set {
                this.iNTENTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VERSION {
            get {
                return this.vERSIONField;
            }
            set {
                this.vERSIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TYPE {
            get {
                return this.tYPEField;
            }
            set {
                this.tYPEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DEGREE {
            get {
                return this.dEGREEField;
            }
            set {
                this.dEGREEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DESCRIPTION_SHORT {
            get {
                return this.dESCRIPTION_SHORTField;
            }
            set {
                this.dESCRIPTION_SHORTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STANDARD_BOND {
            get {
                return this.sTANDARD_BONDField;
            }
            set {
                this.sTANDARD_BONDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NCIC_CODE {
            get {
                return this.nCIC_CODEField;
            }
            set {
                this.nCIC_CODEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CREATED_BY {
            get {
                return this.cREATED_BYField;
            }
            set {
                this.cREATED_BYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CREATED_DATE {
            get {
                return this.cREATED_DATEField;
            }
            set {
                this.cREATED_DATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UPDATED_BY {
            get {
                return this.uPDATED_BYField;
            }
            set {
                this.uPDATED_BYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UPDATED_DATE {
            get {
                return this.uPDATED_DATEField;
            }
            set {
                this.uPDATED_DATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INACTIVE_BY {
            get {
                return this.iNACTIVE_BYField;
            }
            set {
                this.iNACTIVE_BYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHARGE_INFO_DESC1 {
            get {
                return this.cHARGE_INFO_DESC1Field;
            }
            set {
                this.cHARGE_INFO_DESC1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHARGE_INFO_DESC2 {
            get {
                return this.cHARGE_INFO_DESC2Field;
            }
            set {
                this.cHARGE_INFO_DESC2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHARGE_INFO_DESC3 {
            get {
                return this.cHARGE_INFO_DESC3Field;
            }
            set {
                this.cHARGE_INFO_DESC3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHARGE_INFO_DESC4 {
            get {
                return this.cHARGE_INFO_DESC4Field;
            }
            set {
                this.cHARGE_INFO_DESC4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFENSE_FORM_NUM {
            get {
                return this.oFFENSE_FORM_NUMField;
            }
            set {
                this.oFFENSE_FORM_NUMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TO_WIT {
            get {
                return this.tO_WITField;
            }
            set {
                this.tO_WITField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MUNICIPALITY {
            get {
                return this.mUNICIPALITYField;
            }
            set {
                this.mUNICIPALITYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SAO_DISPO {
            get {
                return this.sAO_DISPOField;
            }
            set {
                this.sAO_DISPOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SENTENCING_GUIDELINE_LEVEL {
            get {
                return this.sENTENCING_GUIDELINE_LEVELField;
            }
            set {
                this.sENTENCING_GUIDELINE_LEVELField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFN_CALL_LEVEL {
            get {
                return this.oFFN_CALL_LEVELField;
            }
            set {
                this.oFFN_CALL_LEVELField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFN_SRS_CATEGORY {
            get {
                return this.oFFN_SRS_CATEGORYField;
            }
            set {
                this.oFFN_SRS_CATEGORYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MATRIX {
            get {
                return this.mATRIXField;
            }
            set {
                this.mATRIXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VR_CATEGORY {
            get {
                return this.vR_CATEGORYField;
            }
            set {
                this.vR_CATEGORYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ANTI_MURDER {
            get {
                return this.aNTI_MURDERField;
            }
            set {
                this.aNTI_MURDERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHARGE_ROUTER {
            get {
                return this.cHARGE_ROUTERField;
            }
            set {
                this.cHARGE_ROUTERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FL_DOC_NUM {
            get {
                return this.fL_DOC_NUMField;
            }
            set {
                this.fL_DOC_NUMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UCRCode")]
        public UCRCode[] UCRCode {
            get {
                return this.uCRCodeField;
            }
            set {
                this.uCRCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrestReportVehicle {
        
        private string vEH_VINField;
        
        private string vEH_LIC_NUMField;
        
        private string vEH_LIC_STATEField;
        
        private string vEH_MODELField;
        
        private string vEH_MAKEField;
        
        private string vEH_YEARField;
        
        private string vEH_STYLEField;
        
        private string vEH_COLORField;

        private string vEH_LIC_TYPE;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VEH_VIN {
            get {
                return this.vEH_VINField;
            }
            set {
                this.vEH_VINField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VEH_LIC_NUM {
            get {
                return this.vEH_LIC_NUMField;
            }
            set {
                this.vEH_LIC_NUMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VEH_LIC_TYPE
        {
            get { return vEH_LIC_TYPE; }
            set { vEH_LIC_TYPE = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VEH_LIC_STATE {
            get {
                return this.vEH_LIC_STATEField;
            }
            set {
                this.vEH_LIC_STATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VEH_MODEL {
            get {
                return this.vEH_MODELField;
            }
            set {
                this.vEH_MODELField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VEH_MAKE {
            get {
                return this.vEH_MAKEField;
            }
            set {
                this.vEH_MAKEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VEH_YEAR {
            get {
                return this.vEH_YEARField;
            }
            set {
                this.vEH_YEARField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VEH_STYLE {
            get {
                return this.vEH_STYLEField;
            }
            set {
                this.vEH_STYLEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VEH_COLOR {
            get {
                return this.vEH_COLORField;
            }
            set {
                this.vEH_COLORField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrestReportNarrative {
        
        private string rOLE_TYPEField;
        
        private string eX_DATA_URLField;
        
        private string eX_DATAField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ROLE_TYPE {
            get {
                return this.rOLE_TYPEField;
            }
            set {
                this.rOLE_TYPEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EX_DATA_URL {
            get {
                return this.eX_DATA_URLField;
            }
            set {
                this.eX_DATA_URLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EX_DATA {
            get {
                return this.eX_DATAField;
            }
            set {
                this.eX_DATAField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrestReportOfficer {
        
        private string oFFR_TS_USER_IDField;
        
        private string oFFR_BADGE_IDField;
        
        private string oFFR_DEPARTMENTField;
        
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
        
        private string pRS_EXEMPTField;
        
        private DWIData[] dWIDataField;
        
        private Phone[] phoneField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_TS_USER_ID {
            get {
                return this.oFFR_TS_USER_IDField;
            }
            set {
                this.oFFR_TS_USER_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_BADGE_ID {
            get {
                return this.oFFR_BADGE_IDField;
            }
            set {
                this.oFFR_BADGE_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_DEPARTMENT {
            get {
                return this.oFFR_DEPARTMENTField;
            }
            set {
                this.oFFR_DEPARTMENTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_COURT_ID {
            get {
                return this.oFFR_COURT_IDField;
            }
            set {
                this.oFFR_COURT_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_DEPARTMENT_ID {
            get {
                return this.oFFR_DEPARTMENT_IDField;
            }
            set {
                this.oFFR_DEPARTMENT_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_SECTION {
            get {
                return this.oFFR_SECTIONField;
            }
            set {
                this.oFFR_SECTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_ROLE {
            get {
                return this.oFFR_ROLEField;
            }
            set {
                this.oFFR_ROLEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFF_EVIDENCE_CONFISCATED {
            get {
                return this.oFF_EVIDENCE_CONFISCATEDField;
            }
            set {
                this.oFF_EVIDENCE_CONFISCATEDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OFFR_SHIFT {
            get {
                return this.oFFR_SHIFTField;
            }
            set {
                this.oFFR_SHIFTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ROLE_TYPE {
            get {
                return this.rOLE_TYPEField;
            }
            set {
                this.rOLE_TYPEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_ROLE_VICTIM {
            get {
                return this.pRS_ROLE_VICTIMField;
            }
            set {
                this.pRS_ROLE_VICTIMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_ROLE_WITNESS {
            get {
                return this.pRS_ROLE_WITNESSField;
            }
            set {
                this.pRS_ROLE_WITNESSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_ROLE_OWNER {
            get {
                return this.pRS_ROLE_OWNERField;
            }
            set {
                this.pRS_ROLE_OWNERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_NAME_FIRST {
            get {
                return this.pRS_NAME_FIRSTField;
            }
            set {
                this.pRS_NAME_FIRSTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_NAME_LAST {
            get {
                return this.pRS_NAME_LASTField;
            }
            set {
                this.pRS_NAME_LASTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PRS_EXEMPT {
            get {
                return this.pRS_EXEMPTField;
            }
            set {
                this.pRS_EXEMPTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DWIData")]
        public DWIData[] DWIData
        {
            get {
                return this.dWIDataField;
            }
            set {
                this.dWIDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Phone")]
        public Phone[] Phone
        {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrestReportMedicalScreening {
        
        private string mS_LOSS_CONSField;
        
        private string mS_SEIZUREField;
        
        private string mS_RESP_PROBField;
        
        private string mS_INTOXICATIONField;
        
        private string mS_BEHAVIORField;
        
        private string mS_MENTAL_PROBField;
        
        private string mS_TRAUMAField;
        
        private string mS_ILLNESSField;
        
        private string mS_TRAFFICField;
        
        private string mS_DISABILITIESField;
        
        private string mS_PACEMAKERField;
        
        private string mS_CHEMICALField;
        
        private string mS_TARPField;
        
        private string mS_TASERField;
        
        private string mS_BATONField;
        
        private string mS_PRONEField;
        
        private string mS_RESISTANCEField;
        
        private string mS_RESISTANCE_DURATIONField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_LOSS_CONS {
            get {
                return this.mS_LOSS_CONSField;
            }
            set {
                this.mS_LOSS_CONSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_SEIZURE {
            get {
                return this.mS_SEIZUREField;
            }
            set {
                this.mS_SEIZUREField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_RESP_PROB {
            get {
                return this.mS_RESP_PROBField;
            }
            set {
                this.mS_RESP_PROBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_INTOXICATION {
            get {
                return this.mS_INTOXICATIONField;
            }
            set {
                this.mS_INTOXICATIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_BEHAVIOR {
            get {
                return this.mS_BEHAVIORField;
            }
            set {
                this.mS_BEHAVIORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_MENTAL_PROB {
            get {
                return this.mS_MENTAL_PROBField;
            }
            set {
                this.mS_MENTAL_PROBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_TRAUMA {
            get {
                return this.mS_TRAUMAField;
            }
            set {
                this.mS_TRAUMAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_ILLNESS {
            get {
                return this.mS_ILLNESSField;
            }
            set {
                this.mS_ILLNESSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_TRAFFIC {
            get {
                return this.mS_TRAFFICField;
            }
            set {
                this.mS_TRAFFICField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_DISABILITIES {
            get {
                return this.mS_DISABILITIESField;
            }
            set {
                this.mS_DISABILITIESField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_PACEMAKER {
            get {
                return this.mS_PACEMAKERField;
            }
            set {
                this.mS_PACEMAKERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_CHEMICAL {
            get {
                return this.mS_CHEMICALField;
            }
            set {
                this.mS_CHEMICALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_TARP {
            get {
                return this.mS_TARPField;
            }
            set {
                this.mS_TARPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_TASER {
            get {
                return this.mS_TASERField;
            }
            set {
                this.mS_TASERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_BATON {
            get {
                return this.mS_BATONField;
            }
            set {
                this.mS_BATONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_PRONE {
            get {
                return this.mS_PRONEField;
            }
            set {
                this.mS_PRONEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_RESISTANCE {
            get {
                return this.mS_RESISTANCEField;
            }
            set {
                this.mS_RESISTANCEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MS_RESISTANCE_DURATION {
            get {
                return this.mS_RESISTANCE_DURATIONField;
            }
            set {
                this.mS_RESISTANCE_DURATIONField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrestReportSuspectTransport {
        
        private string rOLE_TYPEField;
        
        private string aRR_TRANSPORT_LOCField;
        
        private string aRR_TRANSPORT_DESCField;
        
        private ArrestReportSuspectTransportTransportingOfficer[] transportingOfficerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ROLE_TYPE {
            get {
                return this.rOLE_TYPEField;
            }
            set {
                this.rOLE_TYPEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_TRANSPORT_LOC {
            get {
                return this.aRR_TRANSPORT_LOCField;
            }
            set {
                this.aRR_TRANSPORT_LOCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_TRANSPORT_DESC {
            get {
                return this.aRR_TRANSPORT_DESCField;
            }
            set {
                this.aRR_TRANSPORT_DESCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TransportingOfficer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrestReportSuspectTransportTransportingOfficer[] TransportingOfficer {
            get {
                return this.transportingOfficerField;
            }
            set {
                this.transportingOfficerField = value;
            }
        }
    }
}
