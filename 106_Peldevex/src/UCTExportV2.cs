using System.Xml.Serialization;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
public class NibrsUCTMap {
    
    private typeNibrsUCTMap[] rowField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("row")]
    public typeNibrsUCTMap[] row {
        get {
            return this.rowField;
        }
        set {
            this.rowField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
public class typeNibrsUCTMap {
    
    private string sMART_CODEField;
    
    private string nIBRS_CODEField;
    
    private string eFFECTIVE_DATEField;
    
    private byte dbIdField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string SMART_CODE {
        get {
            return this.sMART_CODEField;
        }
        set {
            this.sMART_CODEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string NIBRS_CODE {
        get {
            return this.nIBRS_CODEField;
        }
        set {
            this.nIBRS_CODEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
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
    public byte dbId {
        get {
            return this.dbIdField;
        }
        set {
            this.dbIdField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
public class typeInchoate {
    
    private string cHAPTERField;
    
    private string sECTIONField;
    
    private string pARAGField;
    
    private string iNCHOATE_STATUTEField;
    
    private enumInchoateDescriptor dESCRIPTORField;
    
    private byte idField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string CHAPTER {
        get {
            return this.cHAPTERField;
        }
        set {
            this.cHAPTERField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string SECTION {
        get {
            return this.sECTIONField;
        }
        set {
            this.sECTIONField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string PARAG {
        get {
            return this.pARAGField;
        }
        set {
            this.pARAGField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string INCHOATE_STATUTE {
        get {
            return this.iNCHOATE_STATUTEField;
        }
        set {
            this.iNCHOATE_STATUTEField = value;
        }
    }
    
    /// <remarks/>
    public enumInchoateDescriptor DESCRIPTOR {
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
public class typeSentenceEnhancer {
    
    private string cHAPTERField;
    
    private string sECTIONField;
    
    private string pARAGField;
    
    private string sENT_ENH_STATUTEField;
    
    private string dESCRIPTORField;
    
    private byte idField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string CHAPTER {
        get {
            return this.cHAPTERField;
        }
        set {
            this.cHAPTERField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string SECTION {
        get {
            return this.sECTIONField;
        }
        set {
            this.sECTIONField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string PARAG {
        get {
            return this.pARAGField;
        }
        set {
            this.pARAGField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string SENT_ENH_STATUTE {
        get {
            return this.sENT_ENH_STATUTEField;
        }
        set {
            this.sENT_ENH_STATUTEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
public class typeUniformCharge {
    
    private enumVisibility vISIBILITYField;
    
    private string sMART_CODEField;
    
    private string oFFENSE_STATUTEField;
    
    private string dESCRIPTORField;
    
    private string sTATUTE_TITLEField;
    
    private enumDegree dEGREEField;
    
    private enumYesNo iNCHOATE_INDField;
    
    private enumYesNo sENTENCE_ENH_INDField;
    
    private enumYesNo mUST_APPEAR_INDField;
    
    private string oDDSY_CODEField;
    
    private string eFFECTIVE_DATEField;
    
    private string rEPEAL_DATEField;
    
    private string pENALTY_STATUTEField;
    
    private string fINEField;
    
    private string cHARGING_LANGUAGEField;
    
    private typeUniformChargeNIBRS_CODE[] nIBRS_CODESField;
    
    private ushort idField;
    
    /// <remarks/>
    public enumVisibility VISIBILITY {
        get {
            return this.vISIBILITYField;
        }
        set {
            this.vISIBILITYField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string SMART_CODE {
        get {
            return this.sMART_CODEField;
        }
        set {
            this.sMART_CODEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string OFFENSE_STATUTE {
        get {
            return this.oFFENSE_STATUTEField;
        }
        set {
            this.oFFENSE_STATUTEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string DESCRIPTOR {
        get {
            return this.dESCRIPTORField;
        }
        set {
            this.dESCRIPTORField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string STATUTE_TITLE {
        get {
            return this.sTATUTE_TITLEField;
        }
        set {
            this.sTATUTE_TITLEField = value;
        }
    }
    
    /// <remarks/>
    public enumDegree DEGREE {
        get {
            return this.dEGREEField;
        }
        set {
            this.dEGREEField = value;
        }
    }
    
    /// <remarks/>
    public enumYesNo INCHOATE_IND {
        get {
            return this.iNCHOATE_INDField;
        }
        set {
            this.iNCHOATE_INDField = value;
        }
    }
    
    /// <remarks/>
    public enumYesNo SENTENCE_ENH_IND {
        get {
            return this.sENTENCE_ENH_INDField;
        }
        set {
            this.sENTENCE_ENH_INDField = value;
        }
    }
    
    /// <remarks/>
    public enumYesNo MUST_APPEAR_IND {
        get {
            return this.mUST_APPEAR_INDField;
        }
        set {
            this.mUST_APPEAR_INDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string ODDSY_CODE {
        get {
            return this.oDDSY_CODEField;
        }
        set {
            this.oDDSY_CODEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string EFFECTIVE_DATE {
        get {
            return this.eFFECTIVE_DATEField;
        }
        set {
            this.eFFECTIVE_DATEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string REPEAL_DATE {
        get {
            return this.rEPEAL_DATEField;
        }
        set {
            this.rEPEAL_DATEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string PENALTY_STATUTE {
        get {
            return this.pENALTY_STATUTEField;
        }
        set {
            this.pENALTY_STATUTEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string FINE {
        get {
            return this.fINEField;
        }
        set {
            this.fINEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string CHARGING_LANGUAGE {
        get {
            return this.cHARGING_LANGUAGEField;
        }
        set {
            this.cHARGING_LANGUAGEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("NIBRS_CODE", IsNullable=false)]
    public typeUniformChargeNIBRS_CODE[] NIBRS_CODES {
        get {
            return this.nIBRS_CODESField;
        }
        set {
            this.nIBRS_CODESField = value;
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
public class typeUniformChargeNIBRS_CODE {
    
    private string codeField;
    
    private string descriptionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
    public string code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
public class UCTExportV2 {
    
    private typeUniformCharge[] uniformChargeCodeField;
    
    private typeSentenceEnhancer[] sentenceEnhancerField;
    
    private typeInchoate[] inchoateField;
    
    private string targetNamespaceField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string releaseName { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type { get; set; }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
    public typeUniformCharge[] UniformChargeCode {
        get {
            return this.uniformChargeCodeField;
        }
        set {
            this.uniformChargeCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
    public typeSentenceEnhancer[] SentenceEnhancer {
        get {
            return this.sentenceEnhancerField;
        }
        set {
            this.sentenceEnhancerField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
    public typeInchoate[] Inchoate {
        get {
            return this.inchoateField;
        }
        set {
            this.inchoateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
    public string targetNamespace {
        get {
            return this.targetNamespaceField;
        }
        set {
            this.targetNamespaceField = value;
        }
    }
}
