namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("D6731C19-C821-467A-B3B6-1C58D331F684")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class NibrsUCTMap {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NibrsUCTMapRow[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("row", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NibrsUCTMapRow[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("20242B08-1457-4471-9B02-CFF73655EA01")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class NibrsUCTMapRow {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string sMART_CODEField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string nIBRS_CODEField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string eFFECTIVE_DATEField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string dbIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SMART_CODE {
            get {
                return this.sMART_CODEField;
            }
            set {
                this.sMART_CODEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NIBRS_CODE {
            get {
                return this.nIBRS_CODEField;
            }
            set {
                this.nIBRS_CODEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EFFECTIVE_DATE {
            get {
                return this.eFFECTIVE_DATEField;
            }
            set {
                this.eFFECTIVE_DATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dbId {
            get {
                return this.dbIdField;
            }
            set {
                this.dbIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("137058BA-5A88-4F7A-B370-150752782D94")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class UCTExport {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public UCTExportRow[] uniformChargeCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public UCTExportRow1[] sentenceEnhancerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public UCTExportRow2[] inchoateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public UCTExportRow[] UniformChargeCode {
            get {
                return this.uniformChargeCodeField;
            }
            set {
                this.uniformChargeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public UCTExportRow1[] SentenceEnhancer {
            get {
                return this.sentenceEnhancerField;
            }
            set {
                this.sentenceEnhancerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public UCTExportRow2[] Inchoate {
            get {
                return this.inchoateField;
            }
            set {
                this.inchoateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("0867C07C-AE33-482F-9D6D-017D3FDE4C6D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class UCTExportRow {
        
        private string vISABILITYField;
        
        private string sMART_CODEField;
        
        private string oFFENSE_STATUTEField;
        
        private string dESCRIPTORField;
        
        private string sTATUTE_TITLEField;
        
        private string pENALTY_STATUTEField;
        
        private string dEGREEField;
        
        private string iNCHOATE_INDField;
        
        private string sENTENCE_ENH_INDField;
        
        private string fINEField;
        
        private string nCIC_CODEField;
        
        private string mUST_APPEAR_INDField;
        
        private string oDDSY_CODEField;
        
        private string sEQField;
        
        private string eFFECTIVE_DATEField;
        
        private string rEPEAL_DATEField;
        
        private ushort idField;
        
        /// <remarks/>
        public string VISABILITY {
            get {
                return this.vISABILITYField;
            }
            set {
                this.vISABILITYField = value;
            }
        }
        
        /// <remarks/>
        public string SMART_CODE {
            get {
                return this.sMART_CODEField;
            }
            set {
                this.sMART_CODEField = value;
            }
        }
        
        /// <remarks/>
        public string OFFENSE_STATUTE {
            get {
                return this.oFFENSE_STATUTEField;
            }
            set {
                this.oFFENSE_STATUTEField = value;
            }
        }
        
        /// <remarks/>
        public string DESCRIPTOR {
            get {
                return this.dESCRIPTORField;
            }
            set {
                this.dESCRIPTORField = value;
            }
        }
        
        /// <remarks/>
        public string STATUTE_TITLE {
            get {
                return this.sTATUTE_TITLEField;
            }
            set {
                this.sTATUTE_TITLEField = value;
            }
        }
        
        /// <remarks/>
        public string PENALTY_STATUTE {
            get {
                return this.pENALTY_STATUTEField;
            }
            set {
                this.pENALTY_STATUTEField = value;
            }
        }
        
        /// <remarks/>
        public string DEGREE {
            get {
                return this.dEGREEField;
            }
            set {
                this.dEGREEField = value;
            }
        }
        
        /// <remarks/>
        public string INCHOATE_IND {
            get {
                return this.iNCHOATE_INDField;
            }
            set {
                this.iNCHOATE_INDField = value;
            }
        }
        
        /// <remarks/>
        public string SENTENCE_ENH_IND {
            get {
                return this.sENTENCE_ENH_INDField;
            }
            set {
                this.sENTENCE_ENH_INDField = value;
            }
        }
        
        /// <remarks/>
        public string FINE {
            get {
                return this.fINEField;
            }
            set {
                this.fINEField = value;
            }
        }
        
        /// <remarks/>
        public string NCIC_CODE {
            get {
                return this.nCIC_CODEField;
            }
            set {
                this.nCIC_CODEField = value;
            }
        }
        
        /// <remarks/>
        public string MUST_APPEAR_IND {
            get {
                return this.mUST_APPEAR_INDField;
            }
            set {
                this.mUST_APPEAR_INDField = value;
            }
        }
        
        /// <remarks/>
        public string ODDSY_CODE {
            get {
                return this.oDDSY_CODEField;
            }
            set {
                this.oDDSY_CODEField = value;
            }
        }
        
        /// <remarks/>
        public string SEQ {
            get {
                return this.sEQField;
            }
            set {
                this.sEQField = value;
            }
        }
        
        /// <remarks/>
        public string EFFECTIVE_DATE {
            get {
                return this.eFFECTIVE_DATEField;
            }
            set {
                this.eFFECTIVE_DATEField = value;
            }
        }
        
        /// <remarks/>
        public string REPEAL_DATE {
            get {
                return this.rEPEAL_DATEField;
            }
            set {
                this.rEPEAL_DATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("C201F3EB-6CB6-438C-8EE3-B40504E542BF")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class UCTExportRow1 {
        
        private string cHAPTERField;
        
        private string sECTIONField;
        
        private string pARAGField;
        
        private string sENT_ENH_STATUTEField;
        
        private string dESCRIPTORField;
        
        private byte idField;
        
        /// <remarks/>
        public string CHAPTER {
            get {
                return this.cHAPTERField;
            }
            set {
                this.cHAPTERField = value;
            }
        }
        
        /// <remarks/>
        public string SECTION {
            get {
                return this.sECTIONField;
            }
            set {
                this.sECTIONField = value;
            }
        }
        
        /// <remarks/>
        public string PARAG {
            get {
                return this.pARAGField;
            }
            set {
                this.pARAGField = value;
            }
        }
        
        /// <remarks/>
        public string SENT_ENH_STATUTE {
            get {
                return this.sENT_ENH_STATUTEField;
            }
            set {
                this.sENT_ENH_STATUTEField = value;
            }
        }
        
        /// <remarks/>
        public string DESCRIPTOR {
            get {
                return this.dESCRIPTORField;
            }
            set {
                this.dESCRIPTORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("2DDE1957-D744-4B25-98B4-135DA4B879E5")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class UCTExportRow2 {
        
        private string cHAPTERField;
        
        private string sECTIONField;
        
        private string pARAGField;
        
        private string iNCHOATE_STATUTEField;
        
        private string dESCRIPTORField;
        
        private byte idField;
        
        /// <remarks/>
        public string CHAPTER {
            get {
                return this.cHAPTERField;
            }
            set {
                this.cHAPTERField = value;
            }
        }
        
        /// <remarks/>
        public string SECTION {
            get {
                return this.sECTIONField;
            }
            set {
                this.sECTIONField = value;
            }
        }
        
        /// <remarks/>
        public string PARAG {
            get {
                return this.pARAGField;
            }
            set {
                this.pARAGField = value;
            }
        }
        
        /// <remarks/>
        public string INCHOATE_STATUTE {
            get {
                return this.iNCHOATE_STATUTEField;
            }
            set {
                this.iNCHOATE_STATUTEField = value;
            }
        }
        
        /// <remarks/>
        public string DESCRIPTOR {
            get {
                return this.dESCRIPTORField;
            }
            set {
                this.dESCRIPTORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
