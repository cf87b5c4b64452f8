namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="IncidentLocation", Namespace="http://quavevik.com/IQ/2012/8")]
    public class IncidentLocation : ApiAssociationRoot {
        
        [OptionalField()]
        private Location LocationField;

        [DataMemberAttribute()]
        public Location Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="IncidentNarrative", Namespace="http://quavevik.com/IQ/2012/8")]
    public class IncidentNarrative : ApiAssociationRoot {
        
        [OptionalField()]
        private Narrative NarrativeField;

        [DataMemberAttribute()]
        public Narrative Narrative {
            get {
                return this.NarrativeField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativeField, value) != true)) {
                    this.NarrativeField = value;
                    this.RaisePropertyChanged("Narrative");
                }
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="AIncidentOffense", Namespace="http://quavevik.com/IQ/2012/8")]
    public class AIncidentOffense : ApiAssociationRoot {
        
        [OptionalField()]
        private IncidentOffense IncidentOffenseField;

        [DataMemberAttribute()]
        public IncidentOffense IncidentOffense {
            get {
                return this.IncidentOffenseField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentOffenseField, value) != true)) {
                    this.IncidentOffenseField = value;
                    this.RaisePropertyChanged("IncidentOffense");
                }
            }
        }
    }
}
