/*
 * Base record for an item of property attached to a crash: identity (sequence, GUID, number,
 * code), owner link and ordering, damage details, loss and recovery figures, cross-references to
 * offenses, persons and earlier cases, and entry metadata. Every member is a plain field behind a
 * get/set pair, with no validation, conversion or change tracking. The XmlInclude attributes tell
 * XmlSerializer about the CrashPropertyOther and CrashPropertyDrug subclasses. A
 * List<CrashProperty> holding either kind can therefore be written and read back, with each
 * element's concrete type recorded as an xsi:type attribute. Quantities, money and dates are all
 * held as strings and returned exactly as assigned.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    [Serializable]
    [XmlInclude(typeof(CrashPropertyOther))]
    [XmlInclude(typeof(CrashPropertyDrug))]
    public class CrashProperty : CrashObject
    {
        /// <summary>
        /// Unlike the person classes, these strings have no initialiser, so each getter returns
        /// null until a value is assigned.
        /// </summary>
        private string _sequence;
        /// <summary>
        /// Starts as Guid.Empty. Nothing here generates a GUID, so callers assign one.
        /// </summary>
        private Guid _propertyGUID = Guid.Empty;
        /// <summary>
        /// Owner, OwnerType and OwnerOrderIndex are stored independently. Setting Owner does not
        /// fill OwnerType or the index, so callers keep the three in step.
        /// </summary>
        private CrashEntity _owner;
        private string _ownerType;
        /// <summary>
        /// Defaults to 0, which cannot be told apart from a real first position, and nothing here
        /// assigns indexes.
        /// </summary>
        private int _ownerOrderIndex;
        private string _damageDescription;
        /// <summary>
        /// Held as text, so no currency parsing or range check happens. A value like "1,200.00" is
        /// stored and returned verbatim.
        /// </summary>
        private string _damageEstimate;
        private string _stateFormTypeCode;
        /// <summary>
        /// The distance is a string, with no unit conversion or numeric check.
        /// </summary>
        private string _feetFromCurb;
        private string _propertyCode;
        private string _propertyNum;
        private string _propertyDescription;
        private string _propertyOrIncident;
        /// <summary>
        /// The three linked-to fields together form one reference to an offense and a person.
        /// Nothing checks that the referenced numbers exist or that all three are filled.
        /// </summary>
        private string _linkedToOffenseNum;
        private string _linkedToPersonType;
        private string _linkedToPersonNum;
        private string _typeOfLoss;
        /// <summary>
        /// Quantity and Value describe the item as listed, and the Recovered fields hold the
        /// recovered portion separately. Nothing compares them, so recovered amounts are not kept
        /// at or below the originals.
        /// </summary>
        private string _quantity;
        private string _value;
        /// <summary>
        /// Dates are strings with no enforced format, so "2/3" and a full date are both accepted.
        /// </summary>
        private string _recoveredDate;
        private string _recoveredMeasure;
        private string _recoveredQuantity;
        private string _recoveredValue;
        /// <summary>
        /// The original case number and sequence together point to an earlier case entry. Both are
        /// free text and are set separately.
        /// </summary>
        private string _originalCaseNum;
        private string _originalCaseSeq;
        private string _createdInArrest;
        private string _enteredDate;
        private string _usedAsEvidence;
        private string _troop;
        private string _barracks;
        /// <summary>
        /// Stored as a string rather than a bool, so whatever marker text callers use is kept as
        /// given.
        /// </summary>
        private string _ibrDirty;

        /// <summary>
        /// Sequence is text, so ordering by it is textual: ordinal comparison puts "10" before "9"
        /// unless callers pad or convert.
        /// </summary>
        public string Sequence
        {
            get
            {
                return _sequence;
            }
            set
            {
                _sequence = value;
            }
        }
        public Guid PropertyGUID
        {
            get 
            {
                return _propertyGUID;
            }
            set 
            {
                _propertyGUID = value;    
            }
        }
        public CrashEntity Owner
        {
            get 
            { 
                return _owner;  
            }
            set 
            { 
                _owner = value;  
            }
        }
        public string OwnerType 
        {
            get 
            { 
                return _ownerType;  
            }
            set 
            { 
                _ownerType = value;  
            }
        }
        public int OwnerOrderIndex 
        {
            get 
            { 
                return _ownerOrderIndex;  
            }
            set 
            { 
                _ownerOrderIndex = value;  
            }
        }
        public string DamageDescription 
        {
            get 
            { 
                return _damageDescription; 
            }
            set 
            { 
                _damageDescription = value; 
            }
        }
        public string DamageEstimate 
        {
            get 
            { 
                return _damageEstimate;  
            }
            set 
            { 
                _damageEstimate = value;  
            }
        }
        public string StateFormTypeCode 
        {
            get 
            { 
                return _stateFormTypeCode;  
            }
            set 
            { 
                _stateFormTypeCode = value;  
            }
        }
        public string FeetFromCurb 
        {
            get 
            { 
                return _feetFromCurb;  
            }
            set 
            { 
                _feetFromCurb = value;  
            }
        }
        public string PropertyCode 
        {
            get 
            { 
                return _propertyCode;  
            }
            set 
            { 
                _propertyCode = value;  
            }
        }
        public string PropertyNum
        {
            get 
            { 
                return _propertyNum; 
            }
            set 
            { 
                _propertyNum = value;  
            }
        }
        public string PropertyDescription 
        {
            get 
            { 
                return _propertyDescription;  
            }
            set 
            { 
                _propertyDescription = value;  
            }
        }
        public string PropertyOrIncident 
        {
            get 
            { 
                return _propertyOrIncident; 
            }
            set 
            { 
                _propertyOrIncident = value; 
            }
        }
        public string LinkedToOffenseNum 
        {
            get 
            { 
                return _linkedToOffenseNum;  
            }
            set 
            { 
                _linkedToOffenseNum = value; 
            }
        }
        public string LinkedToPersonType 
        {
            get 
            { 
                return _linkedToPersonType; 
            }
            set 
            { 
                _linkedToPersonType = value;  
            }
        }
        public string LinkedToPersonNum 
        {
            get 
            { 
                return _linkedToPersonNum;  
            }
            set 
            { 
                _linkedToPersonNum = value; 
            }
        }
        public string TypeOfLoss 
        {
            get 
            { 
                return _typeOfLoss;  
            }
            set 
            { 
                _typeOfLoss = value;  
            }
        }
        public string Quantity 
        {
            get 
            { 
                return _quantity;  
            }
            set 
            { 
                _quantity = value;  
            }
        }
        public string Value 
        {
            get 
            { 
                return _value;  
            }
            set 
            { 
                _value = value;  
            }
        }
        public string RecoveredDate 
        {
            get 
            { 
                return _recoveredDate;  
            }
            set 
            { 
                _recoveredDate = value;  
            }
        }
        public string RecoveredMeasure 
        {
            get 
            { 
                return _recoveredMeasure; 
            }
            set 
            { 
                _recoveredMeasure = value;  
            }
        }
        public string RecoveredQuantity 
        {
            get 
            { 
                return _recoveredQuantity;  
            }
            set 
            { 
                _recoveredQuantity = value; 
            }
        }
        public string RecoveredValue 
        {
            get 
            { 
                return _recoveredValue; 
            }
            set 
            { 
                _recoveredValue = value;  
            }
        }
        public string OriginalCaseNum 
        {
            get 
            { 
                return _originalCaseNum; 
            }
            set 
            { 
                _originalCaseNum = value;  
            }
        }
        public string OriginalCaseSeq 
        {
            get 
            { 
                return _originalCaseSeq; 
            }
            set 
            { 
                _originalCaseSeq = value; 
            }
        }
        public string CreatedInArrest 
        {
            get 
            { 
                return _createdInArrest;  
            }
            set 
            { 
                _createdInArrest = value;  
            }
        }
        public string EnteredDate 
        {
            get 
            { 
                return _enteredDate;  
            }
            set 
            { 
                _enteredDate = value; 
            }
        }
        public string UsedAsEvidence 
        {
            get 
            { 
                return _usedAsEvidence;  
            }
            set 
            { 
                _usedAsEvidence = value;  
            }
        }
        public string Troop 
        {
            get 
            { 
                return _troop; 
            }
            set 
            { 
                _troop = value;  
            }
        }
        public string Barracks 
        {
            get 
            { 
                return _barracks; 
            }
            set 
            {
                _barracks = value;  
            }
        }
        public string IbrDirty 
        {
            get 
            { 
                return _ibrDirty; 
            }
            set 
            { 
                _ibrDirty = value; 
            }
        }
    }
}
