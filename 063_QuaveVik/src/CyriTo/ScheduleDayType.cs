namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public partial class ScheduleDayType : ComplexObjectType {
        
        private TextType[] scheduleActivityTextField;
        
        private DateType[] scheduleDateField;
        
        private time[] scheduleDayEndTimeField;
        
        private time[] scheduleDayStartTimeField;
        
        private PersonType[] schedulePersonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ScheduleActivityText", IsNullable=true)]
        public TextType[] ScheduleActivityText {
            get {
                return this.scheduleActivityTextField;
            }
            set {
                this.scheduleActivityTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ScheduleDate", IsNullable=true)]
        public DateType[] ScheduleDate {
            get {
                return this.scheduleDateField;
            }
            set {
                this.scheduleDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ScheduleDayEndTime", IsNullable=true)]
        public time[] ScheduleDayEndTime {
            get {
                return this.scheduleDayEndTimeField;
            }
            set {
                this.scheduleDayEndTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ScheduleDayStartTime", IsNullable=true)]
        public time[] ScheduleDayStartTime {
            get {
                return this.scheduleDayStartTimeField;
            }
            set {
                this.scheduleDayStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SchedulePerson", IsNullable=true)]
        public PersonType[] SchedulePerson {
            get {
                return this.schedulePersonField;
            }
            set {
                this.schedulePersonField = value;
            }
        }
    }
}
