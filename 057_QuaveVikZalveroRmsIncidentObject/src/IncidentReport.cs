/*
 * Holds one incident case report as a data object on top of GenericCaseReport. It adds a call
 * number and status, paired date and time strings for each stage of the case, yes/no flags for
 * case traits and data-sharing limits, and four lists: offenses, offenders, victims and other
 * involved entities. The object has no behavior beyond get and set, so callers fill it property by
 * property and serializers read it back through the public properties. The list properties carry
 * XmlSerializer attributes, so with that serializer each list becomes a wrapper element holding
 * one child per item, while the other public properties are written under their own names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using QuaveVik.Zalvero.DataObjects;


namespace QuaveVik.Zalvero.Rms.Incident.Objects
{
    [Serializable]
    public class IncidentReport : GenericCaseReport
    {
        /// <summary>
        /// Every date and time is kept as its own string, starting empty rather than null; nothing
        /// here parses or checks them, so the format is whatever the caller sets.
        /// </summary>
        string _callNumber = string.Empty;
        string _statusCode = string.Empty;
        string _reportedDate = string.Empty;
        string _reportedTime = string.Empty;
        string _reportDate = string.Empty;
        string _reportTime = string.Empty;
        string _incidentStartDate = string.Empty;
        string _incidentStartTime = string.Empty;
        string _incidentEndDate = string.Empty;
        string _incidentEndTime = string.Empty;
        string _statusDate = string.Empty;
        string _statusTime = string.Empty;
        string _approvedDate = string.Empty;
        string _approvedTime = string.Empty;
        string _clearanceDate = string.Empty;
        string _clearanceTime = string.Empty;

        /// <summary>
        /// Starts as null here, but the constructor replaces it with an empty
        /// GenericCodeDescription, so a newly built report returns null for ExceptionalClearing
        /// only if a caller sets it so.
        /// </summary>
        GenericCodeDescription _exceptionalClearing = null;

        bool _domesticViolence = false;
        bool _sexCrimes = false;
        bool _gangRelated = false;
        bool _juvenilesInvolved = false;
        bool _sensitive = false;
        bool _cleryReportingOnly = false;
        bool _studentInvolved = false;
        bool _privateCase = false;
        bool _excludeCaseFromDataShare = false;
        bool _excludeOfficerInfoDataShare = false;
        /// <summary>
        /// Has no initializer, unlike the flags above, but a bool field still starts as false, so
        /// all eleven flags begin false.
        /// </summary>
        bool _lawEnforcementSafetyInvolved;

        /// <summary>
        /// Victims and other involved entities both use InvolvedEntity; only the list they sit in,
        /// and so their XML element name, tells them apart.
        /// </summary>
        List<Offense> _offenseList;
        List<Offender> _offenderList;
        List<InvolvedEntity> _victimList;
        List<InvolvedEntity> _involvedEntitiesList;

        /// <summary>
        /// Public and parameterless, which XmlSerializer needs to build the object; it makes the
        /// exceptional clearing and all four lists non-null so callers can add items at once.
        /// </summary>
        public IncidentReport() 
            : base()
        {
            _exceptionalClearing = new GenericCodeDescription();

            _offenseList = new List<Offense>();
            _offenderList = new List<Offender>();
            _victimList = new List<InvolvedEntity>();
            _involvedEntitiesList = new List<InvolvedEntity>();
        }
        /// <summary>
        /// Runs when the garbage collector finalizes the object and sets each list reference to
        /// null; the null checks skip lists already set to null through their properties.
        /// </summary>
        ~IncidentReport()
        {
            if (_offenseList != null)
            {
                _offenseList = null;
            }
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
        /// Setters store any value as given, including null or an empty string, with no check.
        /// </summary>
        public string CallNumber
        {
            get { return _callNumber; }
            set { _callNumber = value; }
        }

        public string StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        public GenericCodeDescription ExceptionalClearing
        {
            get { return _exceptionalClearing; }
            set { _exceptionalClearing = value; }
        }

        public string ReportedDate
        {
            get { return _reportedDate; }
            set { _reportedDate = value; }
        }

        public string ReportedTime
        {
            get { return _reportedTime; }
            set { _reportedTime = value; }
        }

        public string ReportDate
        {
            get { return _reportDate; }
            set { _reportDate = value; }
        }

        public string ReportTime
        {
            get { return _reportTime; }
            set { _reportTime = value; }
        }

        public string IncidentStartDate
        {
            get { return _incidentStartDate; }
            set { _incidentStartDate = value; }
        }

        public string IncidentStartTime
        {
            get { return _incidentStartTime; }
            set { _incidentStartTime = value; }
        }

        public string IncidentEndDate
        {
            get { return _incidentEndDate; }
            set { _incidentEndDate = value; }
        }

        public string IncidentEndTime
        {
            get { return _incidentEndTime; }
            set { _incidentEndTime = value; }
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

        public string ApprovedDate
        {
            get { return _approvedDate; }
            set { _approvedDate = value; }
        }

        public string ApprovedTime
        {
            get { return _approvedTime; }
            set { _approvedTime = value; }
        }

        public string ClearanceDate
        {
            get { return _clearanceDate; }
            set { _clearanceDate = value; }
        }

        public string ClearanceTime
        {
            get { return _clearanceTime; }
            set { _clearanceTime = value; }
        }

        /// <summary>
        /// Flag setters store the value directly; nothing here ties one flag to another.
        /// </summary>
        public bool DomesticViolence
        {
            get { return _domesticViolence; }
            set { _domesticViolence = value; }
        }

        public bool SexCrimes
        {
            get { return _sexCrimes; }
            set { _sexCrimes = value; }
        }

        public bool GangRelated
        {
            get { return _gangRelated; }
            set { _gangRelated = value; }
        }

        public bool JuvenilesInvolved
        {
            get { return _juvenilesInvolved; }
            set { _juvenilesInvolved = value; }
        }

        public bool Sensitive
        {
            get { return _sensitive; }
            set { _sensitive = value; }
        }

        public bool CleryReportingOnly
        {
            get { return _cleryReportingOnly; }
            set { _cleryReportingOnly = value; }
        }

        public bool StudentInvolved
        {
            get { return _studentInvolved; }
            set { _studentInvolved = value; }
        }

        public bool PrivateCase
        {
            get { return _privateCase; }
            set { _privateCase = value; }
        }

        /// <summary>
        /// The property name differs from its field name; XmlSerializer writes the property name by
        /// default, so renaming this property changes the element name in serialized output.
        /// </summary>
        public bool ExcludeFromDataShare
        {
            get { return _excludeCaseFromDataShare; }
            set { _excludeCaseFromDataShare = value; }
        }

        public bool ExcludeOfficerInfo
        {
            get { return _excludeOfficerInfoDataShare; }
            set { _excludeOfficerInfoDataShare = value; }
        }

        public bool LawEnforcementSafetyInvolved
        {
            get { return _lawEnforcementSafetyInvolved; }
            set { _lawEnforcementSafetyInvolved = value; }
        }

        /// <summary>
        /// XmlArray names the wrapper element and XmlArrayItem names each child, so two offenses
        /// serialize as an Offenses element holding two Offense elements. The setter accepts null,
        /// which replaces the constructor's empty list.
        /// </summary>
        [XmlArray(ElementName = "Offenses")]
        [XmlArrayItem(ElementName = "Offense")]
        public List<Offense> Offenses
        {
            get { return _offenseList; }
            set { _offenseList = value; }
        }

        [XmlArray(ElementName = "Offenders")]
        [XmlArrayItem(ElementName = "Offender")]
        public List<Offender> Offenders
        {
            get { return _offenderList; }
            set { _offenderList = value; }
        }

        /// <summary>
        /// Uses the same item type as InvolvedEntities; the Victims and Victim element names are
        /// what keep the two lists apart in XML.
        /// </summary>
        [XmlArray(ElementName = "Victims")]
        [XmlArrayItem(ElementName = "Victim")]
        public List<InvolvedEntity> Victims
        {
            get { return _victimList; }
            set { _victimList = value; }
        }
        /// <summary>
        /// Same pattern as the other lists; setting it to null makes later reads of
        /// InvolvedEntities return null.
        /// </summary>
        [XmlArray(ElementName = "InvolvedEntities")]
        [XmlArrayItem(ElementName = "InvolvedEntity")]
        public List<InvolvedEntity> InvolvedEntities
        {
            get { return _involvedEntitiesList; }
            set { _involvedEntitiesList = value; }
        }
    }
}
