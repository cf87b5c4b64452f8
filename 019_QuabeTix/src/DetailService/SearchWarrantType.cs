#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System;
    
    
    /// <summary>
    ///  
    ///  Search Warrant extension to Justice XML
    ///  
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class SearchWarrantType : WarrantType {
    }
}

#pragma warning restore 1591
