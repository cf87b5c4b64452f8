using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy
{
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    [GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class TotalHitCountType
    {
        
        private TotalHitCountTypeHitListCategory hitListCategoryField;
        
        private string valueField;
        
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TotalHitCountTypeHitListCategory HitListCategory
        {
            get
            {
                return this.hitListCategoryField;
            }
            set
            {
                this.hitListCategoryField = value;
            }
        }
        
        [XmlText()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
