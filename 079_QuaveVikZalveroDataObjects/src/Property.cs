/*
 * Property holds the fields shared by every item of property recorded on a case: identity and
 * order, owner and linked offense or person, loss and code values, state and NCIC reference data,
 * damage, recovery and evidence details. PropertyDrug, PropertyOther and Vehicle derive from it
 * and add their own fields, while this base keeps the disposal logic. Its constructor fills every
 * object-typed field with an empty instance, so a new object can be read without null checks.
 * Disposing it disposes the Owner and ReleasedTo instances it holds at that moment, and each
 * subclass calls back into that logic from its own Dispose override.
 */
using System;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// Abstract, so only subclasses such as PropertyDrug, PropertyOther and Vehicle are created;
    /// marked serializable so whole instances, including the nested owner and person objects, can
    /// be serialized.
    /// </summary>
    [Serializable]
    public abstract class Property : DataObject, IDisposable
    {
        /// <summary>
        /// Private to this class. Each subclass keeps its own flag, and this one only guards the
        /// base cleanup in Dispose(bool).
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Starts as Guid.Empty, so an unassigned identifier can be told apart from a real one by
        /// comparing with Guid.Empty.
        /// </summary>
        public Guid PropertyGUID
        {
            get { return _propertyGUID; }
            set { _propertyGUID = value; }
        }

        public int Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }

        public int StateFormItemNumber
        {
            get { return _stateFormItemNumber; }
            set { _stateFormItemNumber = value; }
        }

        /// <summary>
        /// Set by the constructor to a new InvolvedEntity rather than null. Dispose(bool) disposes
        /// whichever instance this property holds when it runs, including one assigned later
        /// through the setter.
        /// </summary>
        public InvolvedEntity Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public string OwnerType
        {
            get { return _ownerType; }
            set { _ownerType = value; }
        }

        public int OwnerOrderIndex
        {
            get { return _ownerOrderIndex; }
            set { _ownerOrderIndex = value; }
        }

        public bool OwnerIsIndividual
        {
            get { return _ownerIsIndividual; }
            set { _ownerIsIndividual = value; }
        }

        public int LinkedToOffenseNumber
        {
            get { return _linkedToOffenseNumber; }
            set { _linkedToOffenseNumber = value; }
        }

        public string LinkedToPersonType
        {
            get { return _linkedToPersonType; }
            set { _linkedToPersonType = value; }
        }

        public int LinkedToPersonNumber
        {
            get { return _linkedToPersonNumber; }
            set { _linkedToPersonNumber = value; }
        }

        public GenericCodeDescription TypeOfLoss
        {
            get { return _typeOfLoss; }
            set { _typeOfLoss = value; }
        }

        public GenericCodeDescription NibrsProperty
        {
            get { return _nibrsProperty; }
            set { _nibrsProperty = value; }
        }

        public string PropertyNumber
        {
            get { return _propertyNumber; }
            set { _propertyNumber = value; }
        }

        public string PropertyDescription
        {
            get { return _propertyDescription; }
            set { _propertyDescription = value; }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string StateReferenceStatus
        {
            get { return _stateReferenceStatus; }
            set { _stateReferenceStatus = value; }
        }

        /// <summary>
        /// Dates in this class are kept as plain strings and never parsed here, so no format is
        /// checked and an empty string means no value.
        /// </summary>
        public string StateReferenceDate
        {
            get { return _stateReferenceDate; }
            set { _stateReferenceDate = value; }
        }

        public string StateReferenceNumber
        {
            get { return _stateReferenceNumber; }
            set { _stateReferenceNumber = value; }
        }

        public string NcicReferenceStatus
        {
            get { return _ncicReferenceStatus; }
            set { _ncicReferenceStatus = value; }
        }

        public string NcicReferenceDate
        {
            get { return _ncicReferenceDate; }
            set { _ncicReferenceDate = value; }
        }

        public string NcicReferenceNumber
        {
            get { return _ncicReferenceNumber; }
            set { _ncicReferenceNumber = value; }
        }

        public string DamageDescription
        {
            get { return _damageDescription; }
            set { _damageDescription = value; }
        }

        public decimal DamageEstimate
        {
            get { return _damageEstimate; }
            set { _damageEstimate = value; }
        }

        public string StateFormTypeCode
        {
            get { return _stateFormTypeCode; }
            set { _stateFormTypeCode = value; }
        }

        public string FeetFromCurb
        {
            get { return _feetFromCurb; }
            set { _feetFromCurb = value; }
        }

        public string PropertyOrIncident
        {
            get { return _propertyOrIncident; }
            set { _propertyOrIncident = value; }
        }

        public string RecoveredDate
        {
            get { return _recoveredDate; }
            set { _recoveredDate = value; }
        }

        public string RecoveredCondition
        {
            get { return _recoveredCondition; }
            set { _recoveredCondition = value; }
        }

        public decimal RecoveredQuantity
        {
            get { return _recoveredQuantity; }
            set { _recoveredQuantity = value; }
        }

        public decimal RecoveredValue
        {
            get { return _recoveredValue; }
            set { _recoveredValue = value; }
        }

        /// <summary>
        /// Like Owner, starts as a new empty Person, and Dispose(bool) disposes whichever instance
        /// is held when it runs.
        /// </summary>
        public Person ReleasedTo
        {
            get { return _releasedTo; }
            set { _releasedTo = value; }
        }

        public string OriginalCaseNumber
        {
            get { return _originalCaseNumber; }
            set { _originalCaseNumber = value; }
        }

        public int OriginalCaseSequence
        {
            get { return _originalCaseSequence; }
            set { _originalCaseSequence = value; }
        }

        public bool CreatedInArrest
        {
            get { return _createdInArrest; }
            set { _createdInArrest = value; }
        }

        public string EnteredDate
        {
            get { return _enteredDate; }
            set { _enteredDate = value; }
        }

        public bool UsedAsEvidence
        {
            get { return _usedAsEvidence; }
            set { _usedAsEvidence = value; }
        }

        /// <summary>
        /// Every string field below is initialised to string.Empty, so its getter returns an empty
        /// string rather than null until a caller assigns null.
        /// </summary>
        private Guid _propertyGUID = Guid.Empty;

        private int _sequence;

        private int _stateFormItemNumber;

        private InvolvedEntity _owner;
        private string _ownerType = string.Empty;
        private int _ownerOrderIndex;
        private bool _ownerIsIndividual;

        private int _linkedToOffenseNumber;
        private string _linkedToPersonType = string.Empty;
        private int _linkedToPersonNumber;
        private GenericCodeDescription _typeOfLoss;
        private GenericCodeDescription _nibrsProperty;
        private string _propertyNumber = string.Empty;
        private string _propertyDescription = string.Empty;
        private string _serialNumber = string.Empty;
        private decimal _quantity;
        private decimal _value;
        private string _stateReferenceStatus = string.Empty;
        private string _stateReferenceDate = string.Empty;
        private string _stateReferenceNumber = string.Empty;
        private string _ncicReferenceStatus = string.Empty;
        private string _ncicReferenceDate = string.Empty;
        private string _ncicReferenceNumber = string.Empty;
        private string _damageDescription = string.Empty;
        private decimal _damageEstimate;
        private string _stateFormTypeCode = string.Empty;
        private string _feetFromCurb = string.Empty;
        private string _propertyOrIncident = string.Empty;
        
        private string _recoveredDate = string.Empty;
        private string _recoveredCondition = string.Empty;
        private decimal _recoveredQuantity;
        private decimal _recoveredValue;
        private Person _releasedTo;

        private string _originalCaseNumber = string.Empty;
        private int _originalCaseSequence;

        private bool _createdInArrest;
        private string _enteredDate = string.Empty;
        private bool _usedAsEvidence;

        /// <summary>
        /// Runs before any subclass constructor, so PropertyDrug, PropertyOther and Vehicle always
        /// start with these four objects already created.
        /// </summary>
        public Property()
        {
            _nibrsProperty = new GenericCodeDescription();
            _owner = new InvolvedEntity();
            _releasedTo = new Person();
            _typeOfLoss = new GenericCodeDescription();
        }

        /// <summary>
        /// Public entry point for deterministic cleanup. It runs the virtual overload with true, so
        /// the override of the actual subclass runs first. It then tells the garbage collector that
        /// no finalization is needed for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The standard dispose pattern. Subclasses override this method, do their own work, and
        /// call back into it. The _disposed check makes a second call do nothing, even when it
        /// comes through a subclass.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Disposes the managed Owner and ReleasedTo objects only when called with true, as
                // Dispose() does. A call with false just sets the flag.
                if (disposing)
                {
                    if (_owner != null)
                    {
                        _owner.Dispose();
                    }

                    if (_releasedTo != null)
                    {
                        _releasedTo.Dispose();
                    }
                }

                // Set whether or not disposing was true, so any later call returns at the first
                // check.
                _disposed = true;
            }
        }
    }
}
