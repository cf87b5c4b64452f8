/*
 * Holds one order report as a serializable object built on GenericCaseReport. It carries reference
 * numbers, order, extension, disposition and final-disposition dates and times, case flags, and
 * lists of offenders, victims and other involved entities. The constructor gives the order type
 * and the three people lists empty objects, so a new report can be filled in without null checks
 * on those members. All properties read and write their backing field directly, with no validation
 * or conversion. XML serialization attributes on the list properties fix the element names used
 * for those collections.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms.Order.Objects
{
    /// <summary>
    /// Marks the type for runtime serialization; the XML element names for the collections come
    /// from the attributes on the list properties further down.
    /// </summary>
    [Serializable]
    public class OrderReport : GenericCaseReport
    {
        /// <summary>
        /// Creates an empty order type and three empty lists so callers can add offenders, victims
        /// and involved entities right away; OrderCodes is not created here and stays null until
        /// assigned.
        /// </summary>
        public OrderReport()
        {
            _orderType           = new GenericCodeDescription();
            _offenderList        = new List<Offender>();
            _victimList          = new List<InvolvedEntity>();
            _involvedEntitiesList= new List<InvolvedEntity>();
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the instance. It clears only the three list
        /// references and leaves every other field as it is.
        /// </summary>
        ~OrderReport()
        {
            if (_offenderList != null)
            {
                _offenderList = null;
            }
            if (_victimList != null)
            {
                _victimList = null;
            }
            if (_involvedEntitiesList != null)
            {
                _involvedEntitiesList = null;
            }
        }

        /// <summary>
        /// Every string field starts as an empty string rather than null, so an unset value reads
        /// back as "" unless a caller assigns null through its setter.
        /// </summary>
        private string _callNumber                            = string.Empty;
        /// <summary>
        /// Starts null here but is replaced by the constructor, so a freshly built report exposes
        /// an empty GenericCodeDescription.
        /// </summary>
        private GenericCodeDescription _orderType             = null;
        private string _referencedIncidentNumber              = string.Empty;
        private string _referencedArrestNumber                = string.Empty;
        private string _suspectSequenceNumber                 = string.Empty;
        /// <summary>
        /// Dates and times are kept as separate plain strings with no parsing, so no format is
        /// enforced; an order date and its time are read and written through two independent
        /// properties.
        /// </summary>
        private string _orderDate                             = string.Empty;
        private string _orderTime                             = string.Empty;
        private string _orderExpirationDate                   = string.Empty;
        private string _orderExpirationTime                   = string.Empty;
        /// <summary>
        /// Unlike the other collections, this list is never created by the constructor, so
        /// OrderCodes returns null until a caller assigns a list.
        /// </summary>
        private List<string> _orderCodes                      = null;
        private string _extensionDate                         = string.Empty;
        private string _extensionTime                         = string.Empty;
        private string _extensionExpirationDate               = string.Empty;
        private string _extensionExpirationTime               = string.Empty;
        /// <summary>
        /// All six case flags default to false and stay false unless set.
        /// </summary>
        private bool _alcoholInvolved                         = false;
        private bool _drugsInvolved                           = false;
        private bool _illness                                 = false;
        private bool _childrenInvolved                        = false;
        private bool _juvenilesInvolved                       = false;
        private bool _sexCrimes                               = false;
        private string _statusCode                            = string.Empty;
        private string _dispositionDate                       = string.Empty;
        private string _dispositionTime                       = string.Empty;
        private string _nCICRefStatus                         = string.Empty;
        private string _nCICRefNumber                         = string.Empty;
        private string _nCICREfDate                           = string.Empty;
        private string _finalDispositionStatus                = string.Empty;
        private string _finalDispositionStatusDescription     = string.Empty;
        private string _finalDispositionServed                = string.Empty;
        private string _finalDispositionDate                  = string.Empty;
        private string _finalDispositionTime                  = string.Empty;
        private string _finalDispositionComments              = string.Empty;
        /// <summary>
        /// These three start null but the constructor replaces each one with an empty list.
        /// </summary>
        private List<Offender> _offenderList                  = null;
        private List<InvolvedEntity> _victimList              = null;
        private List<InvolvedEntity> _involvedEntitiesList    = null;

        public string CallNumber
        {
            get { return _callNumber; }
            set { _callNumber = value; }
        }

        /// <summary>
        /// The setter stores whatever is passed, including null, replacing the empty object the
        /// constructor created.
        /// </summary>
        public GenericCodeDescription OrderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }

        public string ReferencedIncidentNumber
        {
            get { return _referencedIncidentNumber; }
            set { _referencedIncidentNumber = value; }
        }

        public string ReferencedArrestNumber
        {
            get { return _referencedArrestNumber; }
            set { _referencedArrestNumber = value; }
        }

        public string SuspectSequenceNumber
        {
            get { return _suspectSequenceNumber; }
            set { _suspectSequenceNumber = value; }
        }

        public string OrderDate
        {
            get { return _orderDate; }
            set { _orderDate = value; }
        }

        public string OrderTime
        {
            get { return _orderTime; }
            set { _orderTime = value; }
        }

        public string OrderExpirationDate
        {
            get { return _orderExpirationDate; }
            set { _orderExpirationDate = value; }
        }

        public string OrderExpirationTime
        {
            get { return _orderExpirationTime; }
            set { _orderExpirationTime = value; }
        }

        /// <summary>
        /// Returns the stored reference itself, so callers add codes to the same list the report
        /// holds; on a new report this is null, so assign a list before adding.
        /// </summary>
        public List<string> OrderCodes
        {
            get { return _orderCodes; }
            set { _orderCodes = value; }
        }

        public string ExtensionDate
        {
            get { return _extensionDate; }
            set { _extensionDate = value; }
        }

        public string ExtensionTime
        {
            get { return _extensionTime; }
            set { _extensionTime = value; }
        }

        public string ExtensionExpirationDate
        {
            get { return _extensionExpirationDate; }
            set { _extensionExpirationDate = value; }
        }

        public string ExtensionExpirationTime
        {
            get { return _extensionExpirationTime; }
            set { _extensionExpirationTime = value; }
        }

        /// <summary>
        /// Plain flag pair of getter and setter; setting one flag does not affect any other.
        /// </summary>
        public bool AlcoholInvolved
        {
            get { return _alcoholInvolved; }
            set { _alcoholInvolved = value; }
        }

        public bool DrugsInvolved
        {
            get { return _drugsInvolved; }
            set { _drugsInvolved = value; }
        }

        public bool Illness
        {
            get { return _illness; }
            set { _illness = value; }
        }

        public bool ChildrenInvolved
        {
            get { return _childrenInvolved; }
            set { _childrenInvolved = value; }
        }

        public bool JuvenilesInvolved
        {
            get { return _juvenilesInvolved; }
            set { _juvenilesInvolved = value; }
        }

        public bool SexCrimes
        {
            get { return _sexCrimes; }
            set { _sexCrimes = value; }
        }

        public string StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        public string DispositionDate
        {
            get { return _dispositionDate; }
            set { _dispositionDate = value; }
        }

        public string DispositionTime
        {
            get { return _dispositionTime; }
            set { _dispositionTime = value; }
        }

        /// <summary>
        /// These three fields and properties hold an NCIC reference status, number and date as free
        /// text.
        /// </summary>
        public string NCICRefStatus
        {
            get { return _nCICRefStatus; }
            set { _nCICRefStatus = value; }
        }

        public string NCICRefNumber
        {
            get { return _nCICRefNumber; }
            set { _nCICRefNumber = value; }
        }

        /// <summary>
        /// The property name keeps the mixed casing of its field, and because the name is public it
        /// is the name serializers and callers see.
        /// </summary>
        public string NCICREfDate
        {
            get { return _nCICREfDate; }
            set { _nCICREfDate = value; }
        }

        /// <summary>
        /// The final-disposition status, description, served value, date, time and comments are
        /// separate free-text values; nothing keeps them consistent with each other or with
        /// StatusCode.
        /// </summary>
        public string FinalDispositionStatus
        {
            get { return _finalDispositionStatus; }
            set { _finalDispositionStatus = value; }
        }

        public string FinalDispositionStatusDescription
        {
            get { return _finalDispositionStatusDescription; }
            set { _finalDispositionStatusDescription = value; }
        }

        public string FinalDispositionServed
        {
            get { return _finalDispositionServed; }
            set { _finalDispositionServed = value; }
        }

        public string FinalDispositionDate
        {
            get { return _finalDispositionDate; }
            set { _finalDispositionDate = value; }
        }

        public string FinalDispositionTime
        {
            get { return _finalDispositionTime; }
            set { _finalDispositionTime = value; }
        }

        public string FinalDispositionComments
        {
            get { return _finalDispositionComments; }
            set { _finalDispositionComments = value; }
        }

        /// <summary>
        /// With XmlSerializer, these attributes wrap the list in an Offenders element and name each
        /// item Offender; for example, two offenders serialize as an Offenders element containing
        /// two Offender elements.
        /// </summary>
        [System.Xml.Serialization.XmlArray(ElementName = "Offenders")]
        [System.Xml.Serialization.XmlArrayItem(ElementName = "Offender")]
        public List<Offender> Offenders
        {
            // Hands out the held list itself, not a copy, so changes made through it change the
            // report.
            get { return _offenderList; }
            set { _offenderList = value; }
        }

        /// <summary>
        /// Victims and InvolvedEntities share the InvolvedEntity item type; only these element
        /// names, Victims/Victim versus InvolvedEntities/InvolvedEntity, tell the two lists apart
        /// in XML.
        /// </summary>
        [System.Xml.Serialization.XmlArray(ElementName = "Victims")]
        [System.Xml.Serialization.XmlArrayItem(ElementName = "Victim")]
        public List<InvolvedEntity> Victims
        {
            get { return _victimList; }
            // Replaces the whole list; assigning null removes the empty list the constructor
            // created.
            set { _victimList = value; }
        }

        /// <summary>
        /// Serialized as an InvolvedEntities element whose children are each named InvolvedEntity.
        /// </summary>
        [System.Xml.Serialization.XmlArray(ElementName = "InvolvedEntities")]
        [System.Xml.Serialization.XmlArrayItem(ElementName = "InvolvedEntity")]
        public List<InvolvedEntity> InvolvedEntities
        {
            get { return _involvedEntitiesList; }
            // Like the other list setters, it accepts null without a check, so later readers of
            // InvolvedEntities get null.
            set { _involvedEntitiesList = value; }
        }
    }
}
