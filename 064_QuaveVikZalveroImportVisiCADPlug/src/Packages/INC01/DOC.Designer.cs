#pragma warning disable 1591

namespace QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC01 {
    using System.Xml.Serialization;
    
    // The INC01 package root: a HEADER (destination and packet type), then the incident ROW.
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DOC {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("HEADER", typeof(DOCHEADER), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("ROW", typeof(DOCROW), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DOCHEADER {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DESTINATIONNAME { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PACKETYPE { get; set; }
    }
}

#pragma warning restore 1591
