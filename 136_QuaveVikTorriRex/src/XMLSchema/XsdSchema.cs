using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace QuaveVik.TorriRex.XMLSchema 
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    public enum EndPointTypeEnum {
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        R,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    public enum ImageTypeEnum {
        
        /// <remarks/>
        MF,
        
        /// <remarks/>
        ML,
        
        /// <remarks/>
        MR,
        
        /// <remarks/>
        SC,
        
        /// <remarks/>
        TA,
        
        /// <remarks/>
        MA,
        
        /// <remarks/>
        OT,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum PersonItemPersonSexCodeType {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Male")]
        M,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Female")]
        F,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Unknown")]
        U,
    }
}
