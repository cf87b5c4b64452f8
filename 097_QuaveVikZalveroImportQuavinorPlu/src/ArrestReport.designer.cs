#pragma warning disable 1591

namespace QuaveVik.Zalvero.Import.Quavinor.Plugin
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Phone {
        
        private string pHO_AREAField;
        
        private string pHO_NUMBERField;
        
        private string rOLE_TYPEField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PHO_AREA {
            get {
                return this.pHO_AREAField;
            }
            set {
                this.pHO_AREAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PHO_NUMBER {
            get {
                return this.pHO_NUMBERField;
            }
            set {
                this.pHO_NUMBERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ROLE_TYPE {
            get {
                return this.rOLE_TYPEField;
            }
            set {
                this.rOLE_TYPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class AddressCoordinate {
        
        private string cOOR_XField;
        
        private string cOOR_YField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COOR_X {
            get {
                return this.cOOR_XField;
            }
            set {
                this.cOOR_XField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COOR_Y {
            get {
                return this.cOOR_YField;
            }
            set {
                this.cOOR_YField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class AddressGPSPoint {
        
        private string gPSPOINT_LATField;
        
        private string gPSPOINT_LONGField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GPSPOINT_LAT {
            get {
                return this.gPSPOINT_LATField;
            }
            set {
                this.gPSPOINT_LATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GPSPOINT_LONG {
            get {
                return this.gPSPOINT_LONGField;
            }
            set {
                this.gPSPOINT_LONGField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class UCRCode {
        
        private string uCR_NAMEField;
        
        private string uCR_CODEField;
        
        private string uCR_CATEGORYField;
        
        private string uCR_CODE_DESCRIPTIONField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UCR_NAME {
            get {
                return this.uCR_NAMEField;
            }
            set {
                this.uCR_NAMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UCR_CODE {
            get {
                return this.uCR_CODEField;
            }
            set {
                this.uCR_CODEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UCR_CATEGORY {
            get {
                return this.uCR_CATEGORYField;
            }
            set {
                this.uCR_CATEGORYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UCR_CODE_DESCRIPTION {
            get {
                return this.uCR_CODE_DESCRIPTIONField;
            }
            set {
                this.uCR_CODE_DESCRIPTIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DWIData {
        
        private string dWI_WHEEL_OFFICERField;
        
        private string dWI_PERFORMED_ROADSIDEField;
        
        private string dWI_PERFORMED_BREATH_TESTField;
        
        private string dWI_MAINTENANCEField;
        
        private string dWI_MIRANDA_WARNINGField;
        
        private string dWI_IMPLIED_CONSENTField;
        
        private string dWI_IMPLIED_CONSENT_WITNESSField;
        
        private string dWI_BREATH_AFFIDAVITField;
        
        private string dWI_BREATH_AFFIDAVIT_WITNESSField;
        
        private string dWI_DRUG_RECOGNITION_EXPERTField;
        
        private string dWI_OBSERVField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_WHEEL_OFFICER {
            get {
                return this.dWI_WHEEL_OFFICERField;
            }
            set {
                this.dWI_WHEEL_OFFICERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_PERFORMED_ROADSIDE {
            get {
                return this.dWI_PERFORMED_ROADSIDEField;
            }
            set {
                this.dWI_PERFORMED_ROADSIDEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_PERFORMED_BREATH_TEST {
            get {
                return this.dWI_PERFORMED_BREATH_TESTField;
            }
            set {
                this.dWI_PERFORMED_BREATH_TESTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_MAINTENANCE {
            get {
                return this.dWI_MAINTENANCEField;
            }
            set {
                this.dWI_MAINTENANCEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_MIRANDA_WARNING {
            get {
                return this.dWI_MIRANDA_WARNINGField;
            }
            set {
                this.dWI_MIRANDA_WARNINGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_IMPLIED_CONSENT {
            get {
                return this.dWI_IMPLIED_CONSENTField;
            }
            set {
                this.dWI_IMPLIED_CONSENTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_IMPLIED_CONSENT_WITNESS {
            get {
                return this.dWI_IMPLIED_CONSENT_WITNESSField;
            }
            set {
                this.dWI_IMPLIED_CONSENT_WITNESSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_BREATH_AFFIDAVIT {
            get {
                return this.dWI_BREATH_AFFIDAVITField;
            }
            set {
                this.dWI_BREATH_AFFIDAVITField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_BREATH_AFFIDAVIT_WITNESS {
            get {
                return this.dWI_BREATH_AFFIDAVIT_WITNESSField;
            }
            set {
                this.dWI_BREATH_AFFIDAVIT_WITNESSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_DRUG_RECOGNITION_EXPERT {
            get {
                return this.dWI_DRUG_RECOGNITION_EXPERTField;
            }
            set {
                this.dWI_DRUG_RECOGNITION_EXPERTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DWI_OBSERV {
            get {
                return this.dWI_OBSERVField;
            }
            set {
                this.dWI_OBSERVField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ArrestReport {
        
        private string aRR_SKIP_PC_NUM_VALField;
        
        private string aRR_VEH_ON_SCENEField;
        
        private string aRR_REQ_BK_ATTNField;
        
        private string aRR_IS_REFERRALField;
        
        private string aRR_IS_CIVIL_CITATIONField;
        
        private string aRR_DATE_STARTField;
        
        private string aRR_TIME_STARTField;
        
        private string aRR_REPORT_TYPEField;
        
        private string aRR_OFF_DATE_STARTField;
        
        private string aRR_OFF_TIME_STARTField;
        
        private string aRR_MENTAL_HEALTH_DISABField;
        
        private string aRR_SPECIAL_OPERATIONField;
        
        private string aRR_MD_POLICE_REC_IDField;
        
        private string aRR_GANG_RELATEDField;
        
        private string aRR_FRAUD_RELATEDField;
        
        private string aRR_INFLUENCE_ALCOHOLField;
        
        private string aRR_INFLUENCE_DRUGSField;
        
        private string aRR_APPROVE_DATETIMEField;
        
        private string aRR_DCF_CONTACTEDField;
        
        private string aRR_ARMEDField;
        
        private string aRR_WEAPON_USEDField;
        
        private string aRR_CASE_NUMField;
        
        private string aRR_AGENCY_SUB_IDField;
        
        private string lAST_UPDATEDField;
        
        private string aRR_CUEField;
        
        private string iNC_IDField;
        
        private string iNC_AGENCYField;
        
        private ArrestReportDefendant[] defendantField;
        
        private ArrestReportInvolvedPerson[] involvedPersonField;

        private ArrestReportCharge[] chargeField;

        private ArrestReportVehicle[] vehicleField;
        
        private ArrestReportNarrative[] narrativeField;

        private Address[] addressField;

        private ArrestReportOfficer[] officerField;
        
        private ArrestReportMedicalScreening[] medicalScreeningField;

        private ArrestReportSuspectTransport[] suspectTransportField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_SKIP_PC_NUM_VAL {
            get {
                return this.aRR_SKIP_PC_NUM_VALField;
            }
            set {
                this.aRR_SKIP_PC_NUM_VALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_VEH_ON_SCENE {
            get {
                return this.aRR_VEH_ON_SCENEField;
            }
            set {
                this.aRR_VEH_ON_SCENEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_REQ_BK_ATTN {
            get {
                return this.aRR_REQ_BK_ATTNField;
            }
            set {
                this.aRR_REQ_BK_ATTNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_IS_REFERRAL {
            get {
                return this.aRR_IS_REFERRALField;
            }
            set {
                this.aRR_IS_REFERRALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_IS_CIVIL_CITATION {
            get {
                return this.aRR_IS_CIVIL_CITATIONField;
            }
            set {
                this.aRR_IS_CIVIL_CITATIONField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_REPORT_TYPE {
            get {
                return this.aRR_REPORT_TYPEField;
            }
            set {
                this.aRR_REPORT_TYPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_DATE_START {
            get {
                return this.aRR_DATE_STARTField;
            }
            set {
                this.aRR_DATE_STARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_TIME_START {
            get {
                return this.aRR_TIME_STARTField;
            }
            set {
                this.aRR_TIME_STARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_OFF_DATE_START {
            get {
                return this.aRR_OFF_DATE_STARTField;
            }
            set {
                this.aRR_OFF_DATE_STARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_OFF_TIME_START {
            get {
                return this.aRR_OFF_TIME_STARTField;
            }
            set {
                this.aRR_OFF_TIME_STARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_MENTAL_HEALTH_DISAB {
            get {
                return this.aRR_MENTAL_HEALTH_DISABField;
            }
            set {
                this.aRR_MENTAL_HEALTH_DISABField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_SPECIAL_OPERATION {
            get {
                return this.aRR_SPECIAL_OPERATIONField;
            }
            set {
                this.aRR_SPECIAL_OPERATIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_MD_POLICE_REC_ID {
            get {
                return this.aRR_MD_POLICE_REC_IDField;
            }
            set {
                this.aRR_MD_POLICE_REC_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_GANG_RELATED {
            get {
                return this.aRR_GANG_RELATEDField;
            }
            set {
                this.aRR_GANG_RELATEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_FRAUD_RELATED {
            get {
                return this.aRR_FRAUD_RELATEDField;
            }
            set {
                this.aRR_FRAUD_RELATEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_INFLUENCE_ALCOHOL {
            get {
                return this.aRR_INFLUENCE_ALCOHOLField;
            }
            set {
                this.aRR_INFLUENCE_ALCOHOLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_INFLUENCE_DRUGS {
            get {
                return this.aRR_INFLUENCE_DRUGSField;
            }
            set {
                this.aRR_INFLUENCE_DRUGSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_APPROVE_DATETIME {
            get {
                return this.aRR_APPROVE_DATETIMEField;
            }
            set {
                this.aRR_APPROVE_DATETIMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_DCF_CONTACTED {
            get {
                return this.aRR_DCF_CONTACTEDField;
            }
            set {
                this.aRR_DCF_CONTACTEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_ARMED {
            get {
                return this.aRR_ARMEDField;
            }
            set {
                this.aRR_ARMEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_WEAPON_USED {
            get {
                return this.aRR_WEAPON_USEDField;
            }
            set {
                this.aRR_WEAPON_USEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_CASE_NUM {
            get {
                return this.aRR_CASE_NUMField;
            }
            set {
                this.aRR_CASE_NUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_AGENCY_SUB_ID {
            get {
                return this.aRR_AGENCY_SUB_IDField;
            }
            set {
                this.aRR_AGENCY_SUB_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LAST_UPDATED {
            get {
                return this.lAST_UPDATEDField;
            }
            set {
                this.lAST_UPDATEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARR_CUE {
            get {
                return this.aRR_CUEField;
            }
            set {
                this.aRR_CUEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INC_ID {
            get {
                return this.iNC_IDField;
            }
            set {
                this.iNC_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INC_AGENCY {
            get {
                return this.iNC_AGENCYField;
            }
            set {
                this.iNC_AGENCYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Defendant", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrestReportDefendant[] Defendant {
            get {
                return this.defendantField;
            }
            set {
                this.defendantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InvolvedPerson", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrestReportInvolvedPerson[] InvolvedPerson {
            get {
                return this.involvedPersonField;
            }
            set {
                this.involvedPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Charge", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrestReportCharge[] Charge {
            get {
                return this.chargeField;
            }
            set {
                this.chargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vehicle", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrestReportVehicle[] Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Narrative", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrestReportNarrative[] Narrative {
            get {
                return this.narrativeField;
            }
            set {
                this.narrativeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Address")]
        public Address[] Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Officer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrestReportOfficer[] Officer {
            get {
                return this.officerField;
            }
            set {
                this.officerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MedicalScreening", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrestReportMedicalScreening[] MedicalScreening {
            get {
                return this.medicalScreeningField;
            }
            set {
                this.medicalScreeningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SuspectTransport", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ArrestReportSuspectTransport[] SuspectTransport {
            get {
                return this.suspectTransportField;
            }
            set {
                this.suspectTransportField = value;
            }
        }
    }
}

#pragma warning restore 1591
