/*
 * Public events on a SOAP HTTP client proxy class, each with explicit add and remove accessors
 * that forward subscriptions to a delegate field named after the event plus an Event suffix. The
 * accessors keep no state of their own: every subscriber lives in those fields. Because the class
 * is partial, these events become members of the one Detail type along with its other
 * declarations.
 */
namespace QuabeTix.DetailService {
    public partial class Detail : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Adding appends the handler to the end of the field's invocation list, so handlers run in
        /// subscription order when that delegate is invoked. Adding a null handler leaves the field
        /// unchanged.
        /// </summary>
        public event GetCaseOfficialCompletedEventHandler GetCaseOfficialCompleted {
            add { GetCaseOfficialCompletedEvent += value; }
            remove { GetCaseOfficialCompletedEvent -= value; }
        }

        /// <summary>
        /// Subscribing the same handler twice stores it twice, so one invocation calls it twice.
        /// For example, two adds of handler h give the list [h, h].
        /// </summary>
        public event GetWitnessCompletedEventHandler GetWitnessCompleted {
            add { GetWitnessCompletedEvent += value; }
            remove { GetWitnessCompletedEvent -= value; }
        }

        /// <summary>
        /// Removing takes out only the last matching occurrence, so one removal from [h, h] leaves
        /// [h]. Removing a handler that was never added leaves the field as it was.
        /// </summary>
        public event GetVictimCompletedEventHandler GetVictimCompleted {
            add { GetVictimCompletedEvent += value; }
            remove { GetVictimCompletedEvent -= value; }
        }

        /// <summary>
        /// When the last handler is removed, the field goes back to null, the same value it held
        /// before any subscription.
        /// </summary>
        public event GetRegisteredOffenderCompletedEventHandler GetRegisteredOffenderCompleted {
            add { GetRegisteredOffenderCompletedEvent += value; }
            remove { GetRegisteredOffenderCompletedEvent -= value; }
        }

        public event GetOccupantCompletedEventHandler GetOccupantCompleted {
            add { GetOccupantCompletedEvent += value; }
            remove { GetOccupantCompletedEvent -= value; }
        }

        public event GetInsuredPersonCompletedEventHandler GetInsuredPersonCompleted {
            add { GetInsuredPersonCompletedEvent += value; }
            remove { GetInsuredPersonCompletedEvent -= value; }
        }

        public event GetPropertyRegistrationCompletedEventHandler GetPropertyRegistrationCompleted {
            add { GetPropertyRegistrationCompletedEvent += value; }
            remove { GetPropertyRegistrationCompletedEvent -= value; }
        }

        public event GetVehicleRegistrationCompletedEventHandler GetVehicleRegistrationCompleted {
            add { GetVehicleRegistrationCompletedEvent += value; }
            remove { GetVehicleRegistrationCompletedEvent -= value; }
        }

        public event GetFirearmRegistrationCompletedEventHandler GetFirearmRegistrationCompleted {
            add { GetFirearmRegistrationCompletedEvent += value; }
            remove { GetFirearmRegistrationCompletedEvent -= value; }
        }

        /// <summary>
        /// Every pair of accessors here follows one pattern. A new event therefore needs a field of
        /// the same handler type whose name adds the Event suffix, or these accessors will not
        /// compile.
        /// </summary>
        public event GetAuthorizationCompletedEventHandler GetAuthorizationCompleted {
            add { GetAuthorizationCompletedEvent += value; }
            remove { GetAuthorizationCompletedEvent -= value; }
        }

        public event GetConcealedCarryAuthorizationCompletedEventHandler GetConcealedCarryAuthorizationCompleted {
            add { GetConcealedCarryAuthorizationCompletedEvent += value; }
            remove { GetConcealedCarryAuthorizationCompletedEvent -= value; }
        }

        public event GetConcealedCarryPermitCompletedEventHandler GetConcealedCarryPermitCompleted {
            add { GetConcealedCarryPermitCompletedEvent += value; }
            remove { GetConcealedCarryPermitCompletedEvent -= value; }
        }

        /// <summary>
        /// Delegates are immutable, so += and -= store a new delegate in the field rather than
        /// changing the old one. A copy of the field taken before a change keeps its old handler
        /// list.
        /// </summary>
        public event GetEvidenceCompletedEventHandler GetEvidenceCompleted {
            add { GetEvidenceCompletedEvent += value; }
            remove { GetEvidenceCompletedEvent -= value; }
        }

        public event GetFirearmCompletedEventHandler GetFirearmCompleted {
            add { GetFirearmCompletedEvent += value; }
            remove { GetFirearmCompletedEvent -= value; }
        }

        public event GetDrugCompletedEventHandler GetDrugCompleted {
            add { GetDrugCompletedEvent += value; }
            remove { GetDrugCompletedEvent -= value; }
        }

        public event GetJewelryCompletedEventHandler GetJewelryCompleted {
            add { GetJewelryCompletedEvent += value; }
            remove { GetJewelryCompletedEvent -= value; }
        }

        public event GetJewelryStoneCompletedEventHandler GetJewelryStoneCompleted {
            add { GetJewelryStoneCompletedEvent += value; }
            remove { GetJewelryStoneCompletedEvent -= value; }
        }

        public event GetRealEstateCompletedEventHandler GetRealEstateCompleted {
            add { GetRealEstateCompletedEvent += value; }
            remove { GetRealEstateCompletedEvent -= value; }
        }

        public event GetSecurityCompletedEventHandler GetSecurityCompleted {
            add { GetSecurityCompletedEvent += value; }
            remove { GetSecurityCompletedEvent -= value; }
        }

        public event GetStructureCompletedEventHandler GetStructureCompleted {
            add { GetStructureCompletedEvent += value; }
            remove { GetStructureCompletedEvent -= value; }
        }

        public event GetIntellectualPropertyCompletedEventHandler GetIntellectualPropertyCompleted {
            add { GetIntellectualPropertyCompletedEvent += value; }
            remove { GetIntellectualPropertyCompletedEvent -= value; }
        }

        public event GetSearchWarrantCompletedEventHandler GetSearchWarrantCompleted {
            add { GetSearchWarrantCompletedEvent += value; }
            remove { GetSearchWarrantCompletedEvent -= value; }
        }

        /// <summary>
        /// Removal matches by delegate equality, which compares target object and method. A
        /// different delegate instance wrapping the same method on the same object therefore still
        /// unsubscribes the handler.
        /// </summary>
        public event GetPassagePointCompletedEventHandler GetPassagePointCompleted {
            add { GetPassagePointCompletedEvent += value; }
            remove { GetPassagePointCompletedEvent -= value; }
        }
    }
}
