namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ReleaseType : ActivityType {
        
        private PersonType[] releasePersonField;
        
        private LocationType[] releaseFromLocationField;
        
        private EntityType[] releaseIssuerField;
        
        private PropertyType[] releasePropertyField;
        
        private EntityType[] releaseRecipientField;
        
        private LocationType[] releaseToLocationField;

        private EntityType[] releaseSupervisorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleasePerson", IsNullable=true)]
        public PersonType[] ReleasePerson {
            get {
                return this.releasePersonField;
            }
            set {
                this.releasePersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseFromLocation", IsNullable=true)]
        public LocationType[] ReleaseFromLocation {
            get {
                return this.releaseFromLocationField;
            }
            set {
                this.releaseFromLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseIssuer", IsNullable=true)]
        public EntityType[] ReleaseIssuer {
            get {
                return this.releaseIssuerField;
            }
            set {
                this.releaseIssuerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseProperty", IsNullable=true)]
        public PropertyType[] ReleaseProperty {
            get {
                return this.releasePropertyField;
            }
            set {
                this.releasePropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseRecipient", IsNullable=true)]
        public EntityType[] ReleaseRecipient {
            get {
                return this.releaseRecipientField;
            }
            set {
                this.releaseRecipientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseToLocation", IsNullable=true)]
        public LocationType[] ReleaseToLocation {
            get {
                return this.releaseToLocationField;
            }
            set {
                this.releaseToLocationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseSupervisor", IsNullable=true)]
        public EntityType[] ReleaseSupervisor {
            get {
                return this.releaseSupervisorField;
            }
            set {
                this.releaseSupervisorField = value;
            }
        }
    }
}
