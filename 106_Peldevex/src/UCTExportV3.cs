using System.Xml.Serialization;

// The version 3 Uniform Charge Table export and NIBRS/UCT map, as 159 reads them: the V2 charge, enhancer and
// inchoate rows under the UCTExport root, with the release name and type of the export.
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
[System.Xml.Serialization.XmlRootAttribute("UCTExport", Namespace="http://www.nh.gov/rms/1.0", IsNullable=false)]
public class UCTExportV3 {
    
    [System.Xml.Serialization.XmlElementAttribute("UniformChargeCode")]
    public typeUniformCharge[] UniformChargeCode { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("SentenceEnhancer")]
    public typeSentenceEnhancer[] SentenceEnhancer { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("Inchoate")]
    public typeInchoate[] Inchoate { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string releaseName { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("NibrsUCTMap", Namespace="", IsNullable=false)]
public class NibrsUCTMapV3 {
    
    [System.Xml.Serialization.XmlElementAttribute("row", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public typeNibrsUCTMap[] row { get; set; }
}
