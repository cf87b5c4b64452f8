/*
 * Carries the booking and custody details of one jail case on top of the generic case report:
 * identifiers, agencies and statuses as code/description pairs, dates and times kept as plain
 * strings, and an arrest offense plus lists of offenses and offenders. The constructor creates
 * every code/description object, the arrest offense and both lists, and string fields start empty,
 * so a new report has no null members until a setter assigns one. The list properties carry XML
 * attributes that shape their serialized form.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Jms.Objects
{
    [Serializable]
    public class JailReport : DataObjects.GenericCaseReport
    {
        #region Public Properties

        public string InmateId
        {
            get { return _inmateId; }
            set { _inmateId = value; }
        }

        /// <summary>
        /// Returns the object created in the constructor unless a setter has replaced it, so
        /// callers can fill its code and description in place.
        /// </summary>
        public DataObjects.GenericCodeDescription CurrentComplex
        {
            get { return _currentComplex; }
            set { _currentComplex = value; }
        }

        public string CourtNumber
        {
            get { return _courtNumber; }
            set { _courtNumber = value; }
        }

        public string MansNumber
        {
            get { return _mansNumber; }
            set { _mansNumber = value; }
        }

        public string ReferencedArrestNumber
        {
            get { return _referencedArrestNumber; }
            set { _referencedArrestNumber = value; }
        }

        public string ArrestType
        {
            get { return _arrestType; }
            set { _arrestType = value; }
        }

        public DataObjects.GenericCodeDescription BookingReason
        {
            get { return _bookingReason; }
            set { _bookingReason = value; }
        }

        /// <summary>
        /// DeliveringAgency and DeliveredByPersonName are separate fields; nothing links the person
        /// name to the agency code.
        /// </summary>
        public DataObjects.GenericCodeDescription DeliveringAgency
        {
            get { return _deliveringAgency; }
            set { _deliveringAgency = value; }
        }

        public string DeliveredByPersonName
        {
            get { return _deliveredByPersonName; }
            set { _deliveredByPersonName = value; }
        }

        public DataObjects.GenericCodeDescription BillToAgency
        {
            get { return _billToAgency; }
            set { _billToAgency = value; }
        }

        /// <summary>
        /// Held as text with no parsing or format check, so any string, empty included, is
        /// accepted; the same holds for every date and time field here.
        /// </summary>
        public string BillingDate
        {
            get { return _billingDate; }
            set { _billingDate = value; }
        }

        /// <summary>
        /// Status, StatusDate and StatusTime are independent fields; setting one does not update
        /// the others.
        /// </summary>
        public DataObjects.GenericCodeDescription Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }

        public string StatusTime
        {
            get { return _statusTime; }
            set { _statusTime = value; }
        }

        public string ReleaseDate
        {
            get { return _releaseDate; }
            set { _releaseDate = value; }
        }

        public DataObjects.GenericCodeDescription ReleasedToAgency
        {
            get { return _releasedToAgency; }
            set { _releasedToAgency = value; }
        }

        public string FootLockerNumber
        {
            get { return _footLockerNumber; }
            set { _footLockerNumber = value; }
        }

        public string FootLockerCombination
        {
            get { return _footLockerCombination; }
            set { _footLockerCombination = value; }
        }

        public string PhonePinNumber
        {
            get { return _phonePinNumber; }
            set { _phonePinNumber = value; }
        }

        /// <summary>
        /// Boolean fields default to false on a new report.
        /// </summary>
        public bool ArrestInLocalSystem
        {
            get { return _arrestInLocalSystem; }
            set { _arrestInLocalSystem = value; }
        }

        public bool JuvenileOffender
        {
            get { return _juvenileOffender; }
            set { _juvenileOffender = value; }
        }

        public string ArrivedDate
        {
            get { return _arrivedDate; }
            set { _arrivedDate = value; }
        }

        public string ArrivedTime
        {
            get { return _arrivedTime; }
            set { _arrivedTime = value; }
        }

        public string BookedDate
        {
            get { return _bookedDate; }
            set { _bookedDate = value; }
        }

        public string BookedTime
        {
            get { return _bookedTime; }
            set { _bookedTime = value; }
        }

        public string ApprovalDate
        {
            get { return _approvalDate; }
            set { _approvalDate = value; }
        }

        public string ApprovalTime
        {
            get { return _approvalTime; }
            set { _approvalTime = value; }
        }

        public DataObjects.Offense ArrestOffense
        {
            get { return _arrestOffense; }
            set { _arrestOffense = value; }
        }

        /// <summary>
        /// XmlSerializer writes this list as an Offenses element wrapping one Offense element per
        /// item; a null list leaves the wrapper out.
        /// </summary>
        [XmlArray(ElementName = "Offenses")]
        [XmlArrayItem(ElementName = "Offense")]
        public List<DataObjects.Offense> Offenses
        {
            get { return _offenseList; }
            set { _offenseList = value; }
        }

        /// <summary>
        /// Serialized the same way, as an Offenders wrapper with one Offender element per item.
        /// </summary>
        [XmlArray(ElementName = "Offenders")]
        [XmlArrayItem(ElementName = "Offender")]
        public List<DataObjects.Offender> Offenders
        {
            get { return _offenderList; }
            set { _offenderList = value; }
        }

        #endregion

        #region CTORs and DTORs

        /// <summary>
        /// Runs after the base constructor; the string fields already hold empty strings from their
        /// initializers at this point.
        /// </summary>
        public JailReport() : base()
        {
            _currentComplex = new DataObjects.GenericCodeDescription();
            _bookingReason = new DataObjects.GenericCodeDescription();
            _deliveringAgency = new DataObjects.GenericCodeDescription();
            _billToAgency = new DataObjects.GenericCodeDescription();
            _status = new DataObjects.GenericCodeDescription();
            _releasedToAgency = new DataObjects.GenericCodeDescription();
            
            // The arrest offense is a single object kept apart from the Offenses list; nothing
            // here adds it to that list.
            _arrestOffense = new DataObjects.Offense();
            _offenseList = new List<DataObjects.Offense>();
            _offenderList = new List<DataObjects.Offender>();
        }

        /// <summary>
        /// At finalization, disposes the arrest offense if still set and drops the list references;
        /// items inside the lists are not disposed here, and the code/description objects are left
        /// alone.
        /// </summary>
        ~JailReport()
        {
            if (_arrestOffense != null)
            {
                _arrestOffense.Dispose();
                _arrestOffense = null;
            }

            if (_offenseList != null)
            {
                _offenseList = null;
            }

            if (_offenderList != null)
            {
                _offenderList = null;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Code/description fields have no initializer because the constructor creates them.
        /// </summary>
        private DataObjects.GenericCodeDescription _currentComplex;
        private string _inmateId = string.Empty;

        private string _courtNumber = string.Empty;
        private string _mansNumber = string.Empty;
        private string _referencedArrestNumber = string.Empty;
        private string _arrestType = string.Empty;
        private DataObjects.GenericCodeDescription _bookingReason;
        private DataObjects.GenericCodeDescription _deliveringAgency;
        private string _deliveredByPersonName = string.Empty;
        private DataObjects.GenericCodeDescription _billToAgency;
        private string _billingDate = string.Empty;
        private DataObjects.GenericCodeDescription _status;
        private string _statusDate = string.Empty;
        private string _statusTime = string.Empty;
        private string _releaseDate = string.Empty;
        private DataObjects.GenericCodeDescription _releasedToAgency;
        private string _footLockerNumber = string.Empty;
        private string _footLockerCombination = string.Empty;
        private string _phonePinNumber = string.Empty;
        private bool _arrestInLocalSystem;
        private bool _juvenileOffender;
        private string _arrivedDate = string.Empty;
        private string _arrivedTime = string.Empty;
        private string _bookedDate = string.Empty;
        private string _bookedTime = string.Empty;
        private string _approvalDate = string.Empty;
        private string _approvalTime = string.Empty;
        
        /// <summary>
        /// These three are the only members the finalizer releases.
        /// </summary>
        private DataObjects.Offense _arrestOffense;
        private List<DataObjects.Offense> _offenseList;
        private List<DataObjects.Offender> _offenderList;

        #endregion
    }
}
