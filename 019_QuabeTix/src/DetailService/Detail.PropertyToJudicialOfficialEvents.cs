/*
 * Exposes the completion events of the Detail SOAP client, one per lookup operation, from property
 * and vehicle through biometric and DNA to court, facility and judicial official. Every event uses
 * explicit add and remove accessors that forward the handler to a member with the same name plus
 * an Event suffix, holding no state or logic of its own. Subscribers attach through these events,
 * and the Event-suffixed members hold the combined handler lists. Each event is independent, so
 * subscribing to one never affects another.
 */
namespace QuabeTix.DetailService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Detail : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetPropertyCompletedEventHandler GetPropertyCompleted {
            // Delegate combination appends value to the end of the invocation list, and if the
            // member is still null the result is simply value. Adding the same handler twice makes
            // it run twice per raise, so two subscriptions of one handler give two calls.
            add { GetPropertyCompletedEvent += value; }
            // Removal takes out only the last matching occurrence, so a handler added twice needs
            // two removals. Removing a handler that was never added leaves the list unchanged, and
            // removing the only handler sets the member back to null.
            remove { GetPropertyCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetVehicleCompletedEventHandler GetVehicleCompleted {
            // This follows the same forwarding pattern as GetPropertyCompleted but targets its own
            // member, so a handler attached here is never called for property completions.
            add { GetVehicleCompletedEvent += value; }
            remove { GetVehicleCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetAircraftCompletedEventHandler GetAircraftCompleted {
            add { GetAircraftCompletedEvent += value; }
            remove { GetAircraftCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetBoatCompletedEventHandler GetBoatCompleted {
            add { GetBoatCompletedEvent += value; }
            remove { GetBoatCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetCommercialVehicleCompletedEventHandler GetCommercialVehicleCompleted {
            add { GetCommercialVehicleCompletedEvent += value; }
            remove { GetCommercialVehicleCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetEnforcementUnitCompletedEventHandler GetEnforcementUnitCompleted {
            add { GetEnforcementUnitCompletedEvent += value; }
            remove { GetEnforcementUnitCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetPersonCompletedEventHandler GetPersonCompleted {
            // Handlers combined here run in the order they were added, so with A added before B, A
            // runs first whenever the member is invoked.
            add { GetPersonCompletedEvent += value; }
            remove { GetPersonCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetMissingPersonCompletedEventHandler GetMissingPersonCompleted {
            add { GetMissingPersonCompletedEvent += value; }
            remove { GetMissingPersonCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetEnforcementOfficialCompletedEventHandler GetEnforcementOfficialCompleted {
            add { GetEnforcementOfficialCompletedEvent += value; }
            remove { GetEnforcementOfficialCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetContactInformationCompletedEventHandler GetContactInformationCompleted {
            add { GetContactInformationCompletedEvent += value; }
            remove { GetContactInformationCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetBiometricCompletedEventHandler GetBiometricCompleted {
            add { GetBiometricCompletedEvent += value; }
            remove { GetBiometricCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetDeathInvestigationCompletedEventHandler GetDeathInvestigationCompleted {
            add { GetDeathInvestigationCompletedEvent += value; }
            remove { GetDeathInvestigationCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetDNACompletedEventHandler GetDNACompleted {
            // Adding value combines it with the current list rather than replacing it, so earlier
            // GetDNACompleted subscribers keep receiving calls.
            add { GetDNACompletedEvent += value; }
            remove { GetDNACompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetDocumentCompletedEventHandler GetDocumentCompleted {
            add { GetDocumentCompletedEvent += value; }
            remove { GetDocumentCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetFingerprintSetCompletedEventHandler GetFingerprintSetCompleted {
            add { GetFingerprintSetCompletedEvent += value; }
            remove { GetFingerprintSetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetFingerprintCompletedEventHandler GetFingerprintCompleted {
            add { GetFingerprintCompletedEvent += value; }
            remove { GetFingerprintCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetTargetCompletedEventHandler GetTargetCompleted {
            add { GetTargetCompletedEvent += value; }
            remove { GetTargetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetIncidentResponseCompletedEventHandler GetIncidentResponseCompleted {
            add { GetIncidentResponseCompletedEvent += value; }
            remove { GetIncidentResponseCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetPropertyDispositionCompletedEventHandler GetPropertyDispositionCompleted {
            // GetPropertyDispositionCompleted and GetPropertyCompleted have separate members, so a
            // handler must subscribe to each event it cares about.
            add { GetPropertyDispositionCompletedEvent += value; }
            remove { GetPropertyDispositionCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetCriminalOrganizationCompletedEventHandler GetCriminalOrganizationCompleted {
            add { GetCriminalOrganizationCompletedEvent += value; }
            remove { GetCriminalOrganizationCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetVehicleBranderCompletedEventHandler GetVehicleBranderCompleted {
            add { GetVehicleBranderCompletedEvent += value; }
            remove { GetVehicleBranderCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetCourtCompletedEventHandler GetCourtCompleted {
            add { GetCourtCompletedEvent += value; }
            remove { GetCourtCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetFacilityCompletedEventHandler GetFacilityCompleted {
            add { GetFacilityCompletedEvent += value; }
            remove { GetFacilityCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetJudicialOfficialCompletedEventHandler GetJudicialOfficialCompleted {
            // The final event repeats the pattern. When adding an event for a new operation, both
            // accessors must name the same member; if remove pointed at a different member than
            // add, unsubscribing would leave the handler attached.
            add { GetJudicialOfficialCompletedEvent += value; }
            // This mirrors the add accessor above it and uses the same member, so a subscribe
            // followed by an unsubscribe restores the earlier list.
            remove { GetJudicialOfficialCompletedEvent -= value; }
        }
    }
}
