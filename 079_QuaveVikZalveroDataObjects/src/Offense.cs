/*
 * Gathers what is recorded about one offense: when and where it happened, the charge and docket,
 * coded descriptions such as bias, force and entry method, lists of linked vehicle, drug and other
 * property, enhancers, form-question answers, and yes/no indicators. Properties are plain get/set
 * pairs. The constructor pre-creates every nested object and list so a new Offense can be filled
 * without null checks; only ActionCode and StateCourtID start null. Disposing an Offense also
 * disposes whichever Docket, Charge and Location are assigned at that moment, and XmlArray
 * attributes fix the XML element names for most lists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// DataObject that represents Offense
    /// </summary>
    [Serializable]
    public class Offense : DataObject, IDisposable
    {
        #region Private Fields
        /// <summary>
        /// An int here, while Location keeps its sequence number as text; defaults to 0.
        /// </summary>
        private int _sequenceNumber = 0;
        /// <summary>
        /// Date and time are separate strings with no parsing, so their format is whatever the
        /// caller stores.
        /// </summary>
        private string _occurrenceDate = string.Empty;
        private string _occurrenceTime = string.Empty;
        /// <summary>
        /// The null initializers on this and the other reference fields are replaced by the
        /// constructor before any other code can read them.
        /// </summary>
        private Location _offenseLocation = null;
        private Charge _offenseCharge = null;
        private List<SuspectedOfUsingType> _suspectedOfUsing = null;
        private List<GenericCodeDescription> _biasMotivation = null;
        private List<GenericCodeDescription> _modusOperandi = null;
        private List<GenericCodeDescription> _criminalActivity = null;
        private List<GenericCodeDescription> _forceType = null;
        private bool _outsideOrigination = false;
        private GenericCodeDescription _methodOfEntry = null;
        private bool _cargoTheft = false;
        private bool _chargeExpunged = false;
        private string _referencedCaseNumber = string.Empty;
        private string _referencedCaseSequenceNumber = string.Empty;
        private string _citationReferenceNumber = string.Empty;
        private string _citationReferenceViolationSeqNumber = string.Empty;
        /// <summary>
        /// Has no inline initializer; the constructor creates it and Dispose(bool) disposes it.
        /// </summary>
        private Docket _docket;
        private string _offenseID = string.Empty;
        /// <summary>
        /// Backs the SIN property.
        /// </summary>
        private string _sin = string.Empty;
        private string _smartCode = string.Empty;
        private List<OffenseEnhancer> _offenseEnhancers = null;
        private List<Vehicle> _vehiclePropertyList = null;
        private List<PropertyDrug> _drugPropertyList = null;
        private List<PropertyOther> _otherPropertyList = null;
        private GenericCodeDescription _justifiableHomicide = null;
        private List<GenericCodeDescription> _aggravatedAssaultHomicide = null;
        private bool _gamblingIndicator = false;
        private bool _gangIndicator = false;
        private bool _domesticViolenceIndicator = false;
        private bool _mentalHealthIndicator = false;
        /// <summary>
        /// Stored as text rather than bool, unlike the indicator flags around it.
        /// </summary>
        private string _servedInHand = string.Empty;
        private bool _includeOnComplaint = false;
        /// <summary>
        /// This and _stateCourtID have neither an initializer nor a constructor assignment, so
        /// ActionCode and StateCourtID return null on a new object, not an empty string.
        /// </summary>
        private string _actionCode;
        private string _stateCourtID;
        private List<OffenseDescriptor> _offenseDescriptors;
        private List<GenericCodeDescription> _methodOfOperation;
        private List<GenericCodeDescription> _directionUsed;
        private GenericCodeDescription _motorVehicleEntryMethod;
        private GenericCodeDescription _burglaryFloorEntered;
        private GenericCodeDescription _burglaryEntrywayUsed;
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Fills every list and nested object, so getters such as VehiclePropertyList or Docket
        /// return empty instances on a fresh object, and XmlSerializer adds deserialized list items
        /// into these existing lists.
        /// </summary>
        public Offense()
        {
            // Offense treats this location, the charge and the docket as its own for disposal:
            // Dispose(bool) disposes whichever instances are assigned when it runs.
            _offenseLocation = new Location();
            _offenseCharge = new Charge();
            _suspectedOfUsing = new List<SuspectedOfUsingType>();
            _biasMotivation = new List<GenericCodeDescription>();
            _modusOperandi = new List<GenericCodeDescription>();
            _criminalActivity = new List<GenericCodeDescription>();
            _forceType = new List<GenericCodeDescription>();
            _methodOfEntry = new GenericCodeDescription();
            _docket = new Docket();
            _offenseEnhancers = new List<OffenseEnhancer>();
            _vehiclePropertyList = new List<Vehicle>();
            _drugPropertyList = new List<PropertyDrug>();
            _otherPropertyList = new List<PropertyOther>();
            _justifiableHomicide = new GenericCodeDescription();
            _aggravatedAssaultHomicide = new List<GenericCodeDescription>();
            _methodOfOperation = new List<GenericCodeDescription>();
            _directionUsed = new List<GenericCodeDescription>();
            _motorVehicleEntryMethod = new GenericCodeDescription();
            _burglaryFloorEntered = new GenericCodeDescription();
            _burglaryEntrywayUsed = new GenericCodeDescription();
            _offenseDescriptors = new List<OffenseDescriptor>();
        }

        /// <summary>
        /// Public IDisposable entry point: cleans up the nested objects with disposing true, then
        /// tells the garbage collector that no finalizer call is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, disposes the three nested objects that expose Dispose, each guarded
        /// against null because their setters accept null; list contents such as vehicles or
        /// enhancers are not disposed. The flag is set either way, so a second call does nothing
        /// and each nested object is disposed at most once through this Offense.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // An object replaced through a setter before this point is not disposed here,
                    // and an object still referenced elsewhere is disposed anyway.
                    if (_docket != null) { _docket.Dispose(); }
                    if (_offenseCharge != null) { _offenseCharge.Dispose(); }
                    // For a Location this only sets its disposed flag, so its values stay readable
                    // afterward.
                    if (_offenseLocation != null) { _offenseLocation.Dispose(); }
                }
                _disposed = true;
            }
        }

        private bool _disposed;

        #endregion

        #region Properties
        public int SequenceNumber
        {
            get { return _sequenceNumber; }
            set { _sequenceNumber = value; }
        }
        /// <summary>
        /// Offense Occurence Date
        /// </summary>
        public string OccurrenceDate
        {
            get { return _occurrenceDate; }
            set { _occurrenceDate = value; }
        }
        /// <summary>
        /// Offense Occurence time
        /// </summary>
        public string OccurrenceTime
        {
            get { return _occurrenceTime; }
            set { _occurrenceTime = value; }
        }
        /// <summary>
        /// Offense location
        /// </summary>
        public Location OffenseLocation
        {
            // The setter accepts null or an instance shared with other objects; Dispose(bool)
            // checks for null before disposing it.
            get { return _offenseLocation; }
            set { _offenseLocation = value; }
        }
        /// <summary>
        /// Offense charge
        /// </summary>
        public Charge OffenseCharge
        {
            get { return _offenseCharge; }
            set { _offenseCharge = value; }
        }
        /// <summary>
        /// Suspected of using a computer, firearm or Cargo Theft
        /// </summary>
        [XmlArray(ElementName = "SuspectedOfUsingItems")]
        [XmlArrayItem(ElementName = "SuspectedOfUsingItem")]
        public List<SuspectedOfUsingType> SuspectedOfUsing
        {
            // Serialized under a SuspectedOfUsingItems element with one SuspectedOfUsingItem per
            // entry; the other attributed lists follow the same wrapper-and-item pattern with
            // their own names.
            get { return _suspectedOfUsing; }
            set { _suspectedOfUsing = value; }
        }
        /// <summary>
        /// Bias motivated
        /// </summary>
        [XmlArray(ElementName = "BiasMotivationItems")]
        [XmlArrayItem(ElementName = "BiasMotivationItem")]
        public List<GenericCodeDescription> BiasMotivation
        {
            get { return _biasMotivation; }
            set { _biasMotivation = value; }
        }
        /// <summary>
        /// Modus operandi
        /// </summary>
        [XmlArray(ElementName = "ModusOperandiItems")]
        [XmlArrayItem(ElementName = "ModusOperandiItem")]
        public List<GenericCodeDescription> ModusOperandi
        {
            get { return _modusOperandi; }
            set { _modusOperandi = value; }
        }
        /// <summary>
        /// Criminal activity
        /// </summary>
        [XmlArray(ElementName = "CriminalActivityItems")]
        [XmlArrayItem(ElementName = "CriminalActivityItem")]
        public List<GenericCodeDescription> CriminalActivity
        {
            get { return _criminalActivity; }
            set { _criminalActivity = value; }
        }
        /// <summary>
        /// Force Type
        /// </summary>
        [XmlArray(ElementName = "ForceTypeItems")]
        [XmlArrayItem(ElementName = "ForceTypeItem")]
        public List<GenericCodeDescription> ForceType
        {
            get { return _forceType; }
            set { _forceType = value; }
        }
        /// <summary>
        /// Outside origination
        /// </summary>
        public bool OutsideOrigination
        {
            get { return _outsideOrigination; }
            set { _outsideOrigination = value; }
        }
        /// <summary>
        /// Entry method
        /// </summary>
        public GenericCodeDescription MethodOfEntry
        {
            get { return _methodOfEntry; }
            set { _methodOfEntry = value; }
        }
        /// <summary>
        /// Cargo theft
        /// </summary>
        public bool CargoTheft
        {
            get { return _cargoTheft; }
            set { _cargoTheft = value; }
        }
        /// <summary>
        /// Charge expunged
        /// </summary>
        public bool ChargeExpunged
        {
            get { return _chargeExpunged; }
            set { _chargeExpunged = value; }
        }
        /// <summary>
        /// Referenced case number
        /// </summary>
        public string ReferencedCaseNumber
        {
            get { return _referencedCaseNumber; }
            set { _referencedCaseNumber = value; }
        }
        /// <summary>
        /// Referenced case sequence number
        /// </summary>
        public string ReferencedCaseSequenceNumber
        {
            get { return _referencedCaseSequenceNumber; }
            set { _referencedCaseSequenceNumber = value; }
        }
        /// <summary>
        /// Citation reference number
        /// </summary>
        public string CitationReferenceNumber
        {
            get { return _citationReferenceNumber; }
            set { _citationReferenceNumber = value; }
        }
        /// <summary>
        /// Citation reference violation number
        /// </summary>
        public string CitationReferenceViolationSeqNumber
        {
            get { return _citationReferenceViolationSeqNumber; }
            set { _citationReferenceViolationSeqNumber = value; }
        }
        /// <summary>
        /// Docket object holds Docket number and date and DA code.
        /// </summary>
        public Docket Docket
        {
            // Replacing the docket here does not dispose the previous one.
            get { return _docket; }
            set { _docket = value; }
        }
        /// <summary>
        /// Offense Identifier
        /// </summary>
        public string OffenseID
        {
            get { return _offenseID; }
            set { _offenseID = value; }
        }
        /// <summary>
        /// State Identification Number (SID)
        /// </summary>
        public string SIN
        {
            get { return _sin; }
            set { _sin = value; }
        }
        /// <summary>
        /// A standard short-hand way to write a whole crime to save you from having to copy the actions.
        /// </summary>
        public string SmartCode
        {
            get { return _smartCode; }
            set { _smartCode = value; }
        }

        /// <summary>
        /// Has no XmlArray attributes, so XmlSerializer uses the property name as the wrapper
        /// element and the item type name for each entry.
        /// </summary>
        public List<OffenseEnhancer> OffenseEnhancers
        {
            get { return _offenseEnhancers; }
            set { _offenseEnhancers = value; }
        }
        /// <summary>
        /// Vehicle properties associated with offense
        /// </summary>
        [XmlArray(ElementName = "VehiclePropertyItems")]
        [XmlArrayItem(ElementName = "VehiclePropertyItem")]
        public List<Vehicle> VehiclePropertyList
        {
            get { return _vehiclePropertyList; }
            set { _vehiclePropertyList = value; }
        }
        /// <summary>
        /// Drug properties associated with offense
        /// </summary>
        [XmlArray(ElementName = "DrugPropertyItems")]
        [XmlArrayItem(ElementName = "DrugPropertyItem")]
        public List<PropertyDrug> DrugPropertyList
        {
            get { return _drugPropertyList; }
            set { _drugPropertyList = value; }
        }
        /// <summary>
        /// Other properties associated with offense
        /// </summary>
        [XmlArray(ElementName = "OtherPropertyItems")]
        [XmlArrayItem(ElementName = "OtherPropertyItem")]
        public List<PropertyOther> OtherPropertyList
        {
            get { return _otherPropertyList; }
            set { _otherPropertyList = value; }
        }
        public GenericCodeDescription JustifiableHomicide
        {
            get { return _justifiableHomicide; }
            set { _justifiableHomicide = value; }
        }
        /// <summary>
        /// The XML names come from these attributes, so renaming the property leaves the serialized
        /// element names unchanged.
        /// </summary>
        [XmlArray(ElementName = "AggravatedAssaultHomicideFactors")]
        [XmlArrayItem(ElementName = "AggravatedAssaultHomicideFactor")]
        public List<GenericCodeDescription> AggravatedAssaultHomicideList
        {
            get { return _aggravatedAssaultHomicide; }
            set { _aggravatedAssaultHomicide = value; }
        }
        /// <summary>
        /// This and the three indicators below default to false, so an unset indicator reads the
        /// same as a false one.
        /// </summary>
        public bool GamblingIndicator
        {
            get { return _gamblingIndicator; }
            set { _gamblingIndicator = value; }
        }
        public bool GangIndicator
        {
            get { return _gangIndicator; }
            set { _gangIndicator = value; }
        }
        public bool DomesticViolenceIndicator
        {
            get { return _domesticViolenceIndicator; }
            set { _domesticViolenceIndicator = value; }
        }
        public bool MentalHealthIndicator
        {
            get { return _mentalHealthIndicator; }
            set { _mentalHealthIndicator = value; }
        }
        public string ServedInHand
        {
            get { return _servedInHand; }
            set { _servedInHand = value; }
        }
        /// <summary>
        /// Include on Court Complaint
        /// </summary>
        public bool IncludeOnComplaint
        {
            get { return _includeOnComplaint; }
            set { _includeOnComplaint = value; }
        }
        /// <summary>
        /// Action Code 
        /// </summary>
        public string ActionCode
        {
            // Null until assigned, since the backing field has no initializer.
            get { return _actionCode; }
            set { _actionCode = value; }
        }
        /// <summary>
        /// State Court ID
        /// </summary>
        public string StateCourtID
        {
            get { return _stateCourtID; }
            set { _stateCourtID = value; }
        }
        /// <summary>
        /// This is a custom form question identified by Token which requires information that need to be 
        /// entered in a text field display on the form.
        /// </summary>
        public List<OffenseDescriptor> OffenseDescriptors
        {
            // Like OffenseEnhancers, serialized with default element names because it carries no
            // XmlArray attributes.
            get { return _offenseDescriptors; }
            set { _offenseDescriptors = value; }
        }
        [XmlArray(ElementName = "MethodOfOperationItems")]
        [XmlArrayItem(ElementName = "MethodOfOperationItem")]
        public List<GenericCodeDescription> MethodOfOperation
        {
            get { return _methodOfOperation; }
            set { _methodOfOperation = value; }
        }
        [XmlArray(ElementName = "DirectionUsedItems")]
        [XmlArrayItem(ElementName = "DirectionUsedItem")]
        public List<GenericCodeDescription> DirectionUsed
        {
            get { return _directionUsed; }
            set { _directionUsed = value; }
        }
        /// <summary>
        /// This and the two single code descriptions below are created in the constructor, so they
        /// start as empty instances.
        /// </summary>
        public GenericCodeDescription MotorVehicleEntryMethod
        {
            get { return _motorVehicleEntryMethod; }
            set { _motorVehicleEntryMethod = value; }
        }
        public GenericCodeDescription BurglaryFloorEntered
        {
            get { return _burglaryFloorEntered; }
            set { _burglaryFloorEntered = value; }
        }
        public GenericCodeDescription BurglaryEntrywayUsed
        {
            get { return _burglaryEntrywayUsed; }
            set { _burglaryEntrywayUsed = value; }
        }
        #endregion


    }
}
