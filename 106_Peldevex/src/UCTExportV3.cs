using System.Xml.Serialization;

// The version 3 Uniform Charge Table export and NIBRS/UCT map, as 159 reads them: charge and enhancer rows whose
// optional enumerated fields carry ...Specified flags, under the UCTExport root with the release name and type of
// the export. 159 strips the namespaces of a file and gives a UCTExport root the RMS namespace (a NibrsUCTMap root
// none), then tries these before the older forms.
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
[System.Xml.Serialization.XmlRootAttribute("UCTExport", Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
public class UCTExportV3 {
    
    [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
    public typeUniformChargeV3[] UniformChargeCode { get; set; }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
    public typeSentenceEnhancerV3[] SentenceEnhancer { get; set; }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
    public typeInchoate[] Inchoate { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string releaseName { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
public class typeUniformChargeV3 {
    
    public enumVisibility VISIBILITY { get; set; }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool VISIBILITYSpecified { get; set; }
    
    public string SMART_CODE { get; set; }
    
    public string OFFENSE_STATUTE { get; set; }
    
    public string DESCRIPTOR { get; set; }
    
    public enumDegree DEGREE { get; set; }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DEGREESpecified { get; set; }
    
    public enumYesNo INCHOATE_IND { get; set; }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool INCHOATE_INDSpecified { get; set; }
    
    public enumYesNo SENTENCE_ENH_IND { get; set; }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SENTENCE_ENH_INDSpecified { get; set; }
    
    public enumYesNo MUST_APPEAR_IND { get; set; }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MUST_APPEAR_INDSpecified { get; set; }
    
    public string EFFECTIVE_DATE { get; set; }
    
    public string REPEAL_DATE { get; set; }
    
    public string FINE { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort id { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
public class typeSentenceEnhancerV3 {
    
    public string CHAPTER { get; set; }
    
    public string SECTION { get; set; }
    
    public string PARAG { get; set; }
    
    public string DESCRIPTOR { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort id { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("NibrsUCTMap", Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
public class NibrsUCTMapV3 {
    
    [System.Xml.Serialization.XmlElementAttribute("row", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public typeNibrsUCTMap[] row { get; set; }
}
