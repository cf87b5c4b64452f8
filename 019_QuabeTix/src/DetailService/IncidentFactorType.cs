using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService
{

    [GeneratedCode("System.Xml", "4.7.2053.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class IncidentFactorType : SuperType
    {

        private TextType incidentFactorTextField;

        private string incidentFactorCodeField;

        private string incidentFactorCodenibrsAggravatedAssaultHomicideField;

        private string incidentFactorCodenibrsJustifiableHomicideField;

        private TextType incidentFactorDescriptionTextField;

        private bool incidentFactorKnownIndicatorField;

        private bool incidentFactorKnownIndicatorFieldSpecified;

        private string[] incidentFactorCodeBiasMotivationField;

        public IncidentFactorType()
        {
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType IncidentFactorText
        {
            get
            {
                return this.incidentFactorTextField;
            }
            set
            {
                this.incidentFactorTextField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string IncidentFactorCode
        {
            get
            {
                return this.incidentFactorCodeField;
            }
            set
            {
                this.incidentFactorCodeField = value;
            }
        }

        [XmlElement("IncidentFactorCode.nibrsAggravatedAssaultHomicide", Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string IncidentFactorCodenibrsAggravatedAssaultHomicide
        {
            get
            {
                return this.incidentFactorCodenibrsAggravatedAssaultHomicideField;
            }
            set
            {
                this.incidentFactorCodenibrsAggravatedAssaultHomicideField = value;
            }
        }

        [XmlElement("IncidentFactorCode.nibrsJustifiableHomicide", Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public string IncidentFactorCodenibrsJustifiableHomicide
        {
            get
            {
                return this.incidentFactorCodenibrsJustifiableHomicideField;
            }
            set
            {
                this.incidentFactorCodenibrsJustifiableHomicideField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType IncidentFactorDescriptionText
        {
            get
            {
                return this.incidentFactorDescriptionTextField;
            }
            set
            {
                this.incidentFactorDescriptionTextField = value;
            }
        }

        [XmlElement(Namespace = "http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool IncidentFactorKnownIndicator
        {
            get
            {
                return this.incidentFactorKnownIndicatorField;
            }
            set
            {
                this.incidentFactorKnownIndicatorField = value;
            }
        }

        [XmlIgnore()]
        public bool IncidentFactorKnownIndicatorSpecified
        {
            get
            {
                return this.incidentFactorKnownIndicatorFieldSpecified;
            }
            set
            {
                this.incidentFactorKnownIndicatorFieldSpecified = value;
            }
        }

        [XmlElement("IncidentFactorCode.BiasMotivation")]
        public string[] IncidentFactorCodeBiasMotivation
        {
            get
            {
                return this.incidentFactorCodeBiasMotivationField;
            }
            set
            {
                this.incidentFactorCodeBiasMotivationField = value;
            }
        }
    }
}
