// The data-contract base classes of the InformIQ service reference and the contracts that its classes name and no
// file holds, written from their callers (RaisePropertyChanged, ExtensionData): the members that are used.
namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;

    [DataContract(Name = "ApiEntityRoot", Namespace = "http://quavevik.com/IQ/2012/8")]
    public partial class ApiEntityRoot : object, IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerialized] private ExtensionDataObject extensionDataField;

        public ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DataContract(Name = "ApiAssociationRoot", Namespace = "http://quavevik.com/IQ/2012/8")]
    public partial class ApiAssociationRoot : ApiEntityRoot { }

    [DataContract(Name = "ACitationCharge", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ACitationCharge : ApiAssociationRoot { }
    [DataContract(Name = "ACitationFee", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ACitationFee : ApiAssociationRoot { }
    [DataContract(Name = "ActivityLog", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ActivityLog : ApiEntityRoot { }
    [DataContract(Name = "ArrestNarrative", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ArrestNarrative : ApiAssociationRoot { }
    [DataContract(Name = "ArrestParentAddress1", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ArrestParentAddress1 : ApiAssociationRoot { }
    [DataContract(Name = "ArrestParentAddress2", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ArrestParentAddress2 : ApiAssociationRoot { }
    [DataContract(Name = "CFSTransport", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CFSTransport : ApiAssociationRoot { }
    [DataContract(Name = "CFSUnitHistory", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CFSUnitHistory : ApiAssociationRoot { }
    [DataContract(Name = "CaseAttachment", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CaseAttachment : ApiAssociationRoot { }
    [DataContract(Name = "CaseImage", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CaseImage : ApiAssociationRoot { }
    [DataContract(Name = "CaseInvolvedArrest", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CaseInvolvedArrest : ApiAssociationRoot { }
    [DataContract(Name = "CaseInvolvedIncident", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CaseInvolvedIncident : ApiAssociationRoot { }
    [DataContract(Name = "CitationAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CitationAddress : ApiAssociationRoot { }
    [DataContract(Name = "CitationAttachment", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CitationAttachment : ApiAssociationRoot { }
    [DataContract(Name = "CitationChargeAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CitationChargeAddress : ApiAssociationRoot { }
    [DataContract(Name = "CitationChargeCourtAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CitationChargeCourtAddress : ApiAssociationRoot { }
    [DataContract(Name = "CitationChargeCourtInformation", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CitationChargeCourtInformation : ApiAssociationRoot { }
    [DataContract(Name = "CitationChargeDisposition", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CitationChargeDisposition : ApiAssociationRoot { }
    [DataContract(Name = "CitationCourtAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CitationCourtAddress : ApiAssociationRoot { }
    [DataContract(Name = "CitationCourtInformation", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CitationCourtInformation : ApiAssociationRoot { }
    [DataContract(Name = "CitationDisposition", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CitationDisposition : ApiAssociationRoot { }
    [DataContract(Name = "CivilStatusSubAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CivilStatusSubAddress : ApiAssociationRoot { }
    [DataContract(Name = "CivilStatusSubstitute", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class CivilStatusSubstitute : ApiAssociationRoot { }
    [DataContract(Name = "ConfinementApprovedVisitor", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ConfinementApprovedVisitor : ApiAssociationRoot { }
    [DataContract(Name = "ConfinementNarrative", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ConfinementNarrative : ApiAssociationRoot { }
    [DataContract(Name = "ConfinementVisitLog", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ConfinementVisitLog : ApiAssociationRoot { }
    [DataContract(Name = "ConfinementWeekenderLog", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class ConfinementWeekenderLog : ApiAssociationRoot { }
    [DataContract(Name = "FieldInterviewAttachment", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class FieldInterviewAttachment : ApiAssociationRoot { }
    [DataContract(Name = "FieldReportAttachment", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class FieldReportAttachment : ApiAssociationRoot { }
    [DataContract(Name = "IncidentAttachment", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class IncidentAttachment : ApiAssociationRoot { }
    [DataContract(Name = "IncidentDisposition", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class IncidentDisposition : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationAlert", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationAlert : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationAssociatedVehicle", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationAssociatedVehicle : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationAttachment", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationAttachment : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationConfinement", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationConfinement : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationCurrentConfinement", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationCurrentConfinement : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationCurrentImage", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationCurrentImage : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationImage", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationImage : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationInvolvedArrest", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationInvolvedArrest : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationInvolvedCitation", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationInvolvedCitation : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationInvolvedCivilPaper", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationInvolvedCivilPaper : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationInvolvedFieldInterview", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationInvolvedFieldInterview : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationInvolvedIncident", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationInvolvedIncident : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationInvolvedWarrant", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationInvolvedWarrant : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationInvolvement", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationInvolvement : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationMasterPerson", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationMasterPerson : ApiAssociationRoot { }
    [DataContract(Name = "MasterLocationNarrative", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterLocationNarrative : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonAlias", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonAlias : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonImage", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonImage : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonInvolvedArrest", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonInvolvedArrest : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonInvolvedCitation", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonInvolvedCitation : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonInvolvedCivilPaper", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonInvolvedCivilPaper : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonInvolvedFieldInterview", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonInvolvedFieldInterview : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonInvolvedIncident", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonInvolvedIncident : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonInvolvedVehicle", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonInvolvedVehicle : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonInvolvedWarrant", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonInvolvedWarrant : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonInvolvement", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonInvolvement : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonKnownAssociate", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonKnownAssociate : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonMO", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonMO : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonNarrative", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonNarrative : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonPreviousAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonPreviousAddress : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonRelativeAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonRelativeAddress : ApiAssociationRoot { }
    [DataContract(Name = "MasterPersonStreetName", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPersonStreetName : ApiAssociationRoot { }
    [DataContract(Name = "MasterPropertyCurrentConfinement", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPropertyCurrentConfinement : ApiAssociationRoot { }
    [DataContract(Name = "MasterPropertyCurrentImage", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPropertyCurrentImage : ApiAssociationRoot { }
    [DataContract(Name = "MasterPropertyImage", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPropertyImage : ApiAssociationRoot { }
    [DataContract(Name = "MasterPropertyInvolvedArrest", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class MasterPropertyInvolvedArrest : ApiAssociationRoot { }
    [DataContract(Name = "Organization", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class Organization : ApiEntityRoot { }
    [DataContract(Name = "PersonAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonAddress : ApiAssociationRoot { }
    [DataContract(Name = "PersonAttorney", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonAttorney : ApiAssociationRoot { }
    [DataContract(Name = "PersonBusinessAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonBusinessAddress : ApiAssociationRoot { }
    [DataContract(Name = "PersonCurrentLocation", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonCurrentLocation : ApiAssociationRoot { }
    [DataContract(Name = "PersonDoctorAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonDoctorAddress : ApiAssociationRoot { }
    [DataContract(Name = "PersonEmployerAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonEmployerAddress : ApiAssociationRoot { }
    [DataContract(Name = "PersonFraudulentInformation", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonFraudulentInformation : ApiAssociationRoot { }
    [DataContract(Name = "PersonGangInformation", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonGangInformation : ApiAssociationRoot { }
    [DataContract(Name = "PersonGuardian", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonGuardian : ApiAssociationRoot { }
    [DataContract(Name = "PersonGuardianAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonGuardianAddress : ApiAssociationRoot { }
    [DataContract(Name = "PersonMailAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonMailAddress : ApiAssociationRoot { }
    [DataContract(Name = "PersonRelativeAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonRelativeAddress : ApiAssociationRoot { }
    [DataContract(Name = "PersonRelativeAddress2", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonRelativeAddress2 : ApiAssociationRoot { }
    [DataContract(Name = "PersonSMTs", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class PersonSMTs : ApiAssociationRoot { }
    [DataContract(Name = "TowVehicle", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class TowVehicle : ApiAssociationRoot { }
    [DataContract(Name = "TowVehicleDriver", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class TowVehicleDriver : ApiAssociationRoot { }
    [DataContract(Name = "TowVehicleOwner", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class TowVehicleOwner : ApiAssociationRoot { }
    [DataContract(Name = "TransportResponseUnit", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class TransportResponseUnit : ApiAssociationRoot { }
    [DataContract(Name = "TransportSecondaryDestinationAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class TransportSecondaryDestinationAddress : ApiAssociationRoot { }
    [DataContract(Name = "TransportSecondaryPickupAddress", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class TransportSecondaryPickupAddress : ApiAssociationRoot { }
    [DataContract(Name = "UnitCallDisposition", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class UnitCallDisposition : ApiAssociationRoot { }
    [DataContract(Name = "UnitCurrentLocation", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class UnitCurrentLocation : ApiAssociationRoot { }
    [DataContract(Name = "UnitHistoricalCFS", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class UnitHistoricalCFS : ApiAssociationRoot { }
    [DataContract(Name = "UnitUnitHistory", Namespace = "http://quavevik.com/IQ/2012/8")] public partial class UnitUnitHistory : ApiAssociationRoot { }
}
