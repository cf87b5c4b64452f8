namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cjis.ct/niem/racial-profiling/1.0")]
    public class InterventionDispositionType : DispositionType {
        
        private InterventionDispositionCodeType interventionDispositionCodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InterventionDispositionCodeType InterventionDispositionCode {
            get {
                return this.interventionDispositionCodeField;
            }
            set {
                this.interventionDispositionCodeField = value;
            }
        }
    }
}
