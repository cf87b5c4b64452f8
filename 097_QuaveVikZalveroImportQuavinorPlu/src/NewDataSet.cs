using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Import.Quavinor.Plugin
{
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class NewDataSet
    {

        private object[] itemsField;

        /// <remarks/>
        [XmlElement("Address", typeof(Address))]
        [XmlElement("ArrestReport", typeof(ArrestReport))]
        [XmlElement("DWIData", typeof(DWIData))]
        [XmlElement("DefendantStatus", typeof(DefendantStatus))]
        [XmlElement("Phone", typeof(Phone))]
        [XmlElement("UCRCode", typeof(UCRCode))]
        public object[] Items
        {
            get
            {
                return itemsField;
            }
            set
            {
                itemsField = value;
            }
        }
    }
}
