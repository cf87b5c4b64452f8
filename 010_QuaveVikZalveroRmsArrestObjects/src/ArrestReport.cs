namespace QuaveVik.Zalvero.Rms.Arrest.Objects
{
	using System;
	using System.Collections.Generic;

	using QuaveVik.Zalvero.DataObjects;

	/// <summary>
	/// Contains information about arrest.
	/// </summary>
	[Serializable()]
	public class ArrestReport : GenericCaseReport
	{
		#region Fields
		/// <summary>
		/// Every string field starts as the empty string rather than null, so a new report reads as
		/// blank and string checks need no null test. The setters still accept null.
		/// </summary>
		private string _arrestType = string.Empty;
		private string _callNumber = string.Empty;
		private string _referencedWarrantNumber = string.Empty;
		private string _referencedIncidentNumber = string.Empty;
		private string _referencedArrestNumber = string.Empty;
		private string _suspectSequenceNumber = string.Empty;
		
		/// <summary>
		/// Holds a code-table value as plain text. Nothing here checks it against the table, so any
		/// string is kept as given.
		/// </summary>
		private string _statusCode = string.Empty;
		
		/// <summary>
		/// Flags default to false, so an unset flag and an explicit "no" cannot be told apart.
		/// </summary>
		private bool _protectiveCustody;
		
		private bool _domesticViolence;
		private bool _juvenileOffender;
		private bool _juvenilesInvolved;
		private bool _gangRelated;
		private bool _sexCrimes;

		private string _juvenileDisposition = string.Empty;
		
		private bool _sensitive;
		private bool _studentInvolved;
		private bool _privateCase;
		private string _stateTrackingNumber = string.Empty;
		private bool _excludeCaseFromDataShare;
		private bool _excludeOfficerInfoDataShare;
		private bool _lawEnforcementSafetyInvolved;
		private bool _summonsComplaint;
		
		/// <summary>
		/// Each date and time is a separate unparsed string. Nothing here checks the format, that a
		/// time has a matching date, or that a start comes before its end. Empty means not entered.
		/// </summary>
		private string _reportedDate = string.Empty;
		private string _reportedTime = string.Empty;
		
		private string _arrestDate = string.Empty;
		private string _arrestTime = string.Empty;
		
		private string _statusDate = string.Empty;
		private string _statusTime = string.Empty;

		private string _incidentStartDate = string.Empty;
		private string _incidentStartTime = string.Empty;
		
		private string _incidentEndDate = string.Empty;
		private string _incidentEndTime = string.Empty;
		
		private string _approvalDate = string.Empty;
		private string _approvalTime = string.Empty;

		private string _stateAgencyID = string.Empty;
		
		private string _courtChargeSummary = string.Empty;
		
		private bool _defendantInCustody;
		
		/// <summary>
		/// The arrest offense is held apart from the offense list. Nothing here requires it to
		/// appear in Offenses or keeps the two in step.
		/// </summary>
		private Offense _arrestOffense = null;
		private List<Offense> _offenseList = null;
		private List<Offender> _offenderList = null;
		private List<InvolvedEntity> _victimList = null;
		private List<InvolvedEntity> _involvedEntitiesList = null;
		
		private Booking _booking = null;
		private Search _search = null;
		
		#endregion
	
		/// <summary>
		/// Gets or sets the call number.
		/// </summary>
		public string CallNumber
		{
			get { return (_callNumber); }
			set { _callNumber = value; }
		}
		
		/// <summary>
		/// Gets or sets the date related to reported activity.
		/// </summary>
		public string ReportedDate
		{
			get { return (_reportedDate); }
			set { _reportedDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time related to reported activity.
		/// </summary>
		public string ReportedTime
		{
			get { return (_reportedTime); }
			set { _reportedTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the date related to arrest.
		/// </summary>
		public string ArrestDate
		{
			get { return (_arrestDate); }
			set { _arrestDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time related to arrest.
		/// </summary>
		public string ArrestTime
		{
			get { return (_arrestTime); }
			set { _arrestTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the date related to initial incident being reported.
		/// </summary>
		public string IncidentStartDate
		{
			get { return (_incidentStartDate); }
			set { _incidentStartDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time related to initial incident being reported.
		/// </summary>
		public string IncidentStartTime
		{
			get { return (_incidentStartTime); }
			set { _incidentStartTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the date incident has ended.
		/// </summary>
		public string IncidentEndDate
		{
			get { return (_incidentEndDate); }
			set { _incidentEndDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time incident has ended.
		/// </summary>
		public string IncidentEndTime
		{
			get { return (_incidentEndTime); }
			set { _incidentEndTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the approval date.
		/// </summary>
		public string ApprovalDate
		{
			get { return (_approvalDate); }
			set { _approvalDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the approval time.
		/// </summary>
		public string ApprovalTime
		{
			get { return (_approvalTime); }
			set { _approvalTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the state agency ID that will be used to execute an e-disposition for arrestee.
		/// </summary>
		public string StateAgencyID
		{
			get { return (_stateAgencyID); }
			set { _stateAgencyID = value; }
		}
		
		/// <summary>
		/// Gets or sets the state tracking number.
		/// </summary>
		public string StateTrackingNumber
		{
			get { return (_stateTrackingNumber); }
			set { _stateTrackingNumber = value; }
		}
		
		/// <summary>
		/// Gets or sets the court charge summary.  Descriptive text explaining offense details.  Required 
		/// only when the state disposition requires a specific court code that is not found in the offense list.
		/// </summary>
		public string CourtChargeSummary
		{
			get { return (_courtChargeSummary); }
			set { _courtChargeSummary = value; }
		}
		

		/// <summary>
		/// Gets or sets arrest offense.
		/// </summary>
		public Offense ArrestOffense
		{
			get { return (_arrestOffense); }
			set { _arrestOffense = value; }
		}
		
		/// <summary>
		/// Gets or sets the offenses.
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="Offenses")]
		[System.Xml.Serialization.XmlArrayItem(ElementName="Offense")]
		public List<Offense> Offenses
		{
			// The XML element names come from the attributes, not from the property name. Renaming
			// the property keeps the saved form, but changing ElementName changes it, and saved
			// XML in the old form will no longer map onto this list.
			get { return (_offenseList); }
			set { _offenseList = value; }
		}
		
		/// <summary>
		/// Gets or sets the offenders.
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="Offenders")]
		[System.Xml.Serialization.XmlArrayItem(ElementName="Offender")]
		public List<Offender> Offenders
		{
			get { return (_offenderList); }
			set { _offenderList = value; }
		}
		
		/// <summary>
		/// Gets or sets the victims.
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="Victims")]
		[System.Xml.Serialization.XmlArrayItem(ElementName="Victim")]
		public List<InvolvedEntity> Victims
		{
			get { return (_victimList); }
			set { _victimList = value; }
		}
		
		/// <summary>
		/// Gets or sets any other remaining involved entities connected to the case.
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="InvolvedEntities")]
		[System.Xml.Serialization.XmlArrayItem(ElementName="InvolvedEntity")]
		public List<InvolvedEntity> InvolvedEntities
		{
			get { return (_involvedEntitiesList); }
			set { _involvedEntitiesList = value; }
		}
		
		/// <summary>
		/// Gets or sets the type of arrest.  See the <see cref="ArrestType">Arrest_Types</see> 
		/// code table enumerations for complete list of available options.
		/// </summary>
		public string ArrestType
		{
			get { return (_arrestType); }
			set { _arrestType = value; }
		}
		
		/// <summary>
		/// Gets or sets the current status of arrest.  See the <see cref="OrriArrestFileStatusTypes">Orri_Arrest_File_Status_Types</see> 
		/// code table enumerations for complete list of available options.
		/// </summary>
		public string StatusCode
		{
			get { return (_statusCode); }
			set { _statusCode = value; }
		}
		
		/// <summary>
		/// Gets or sets the date the arrest status was determined.
		/// </summary>
		public string StatusDate
		{
			get { return (_statusDate); }
			set { _statusDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time the arrest status was determined.
		/// </summary>
		public string StatusTime
		{
			get { return (_statusTime); }
			set { _statusTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the number referencing associated detainer warrant.
		/// </summary>
		public string ReferencedWarrantNumber
		{
			get { return (_referencedWarrantNumber); }
			set { _referencedWarrantNumber = value; }
		}
		
		/// <summary>
		/// Gets or sets the number referencing associated incident report.
		/// </summary>
		public string ReferencedIncidentNumber
		{
			get { return (_referencedIncidentNumber); }
			set { _referencedIncidentNumber = value; }
		}

		/// <summary>
		/// Gets or sets the number referencing associated arrest.
		/// </summary>
		public string ReferencedArrestNumber
		{
			get { return (_referencedArrestNumber); }
			set { _referencedArrestNumber = value; }
		}
		
		/// <summary>
		/// Gets or sets the suspect's sequence number aggregated with suspects arrested during this session.
		/// </summary>
		public string SuspectSequenceNumber
		{
			get { return (_suspectSequenceNumber); }
			set { _suspectSequenceNumber = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not this arrest resulted in a protective custody.
		/// </summary>
		public bool ProtectiveCustody
		{
			get { return (_protectiveCustody); }
			set { _protectiveCustody = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not this arrest is a result of domestic violence.
		/// </summary>
		public bool DomesticViolence
		{
			get { return (_domesticViolence); }
			set { _domesticViolence = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not the arrestee is a juvenile.
		/// </summary>
		public bool JuvenileOffender
		{
			get { return (_juvenileOffender); }
			set { _juvenileOffender = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not the case involves juveniles.
		/// </summary>
		public bool JuvenilesInvolved
		{
			get { return (_juvenilesInvolved); }
			set { _juvenilesInvolved = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not this arrest is gang-related.
		/// </summary>
		public bool GangRelated
		{
			get { return (_gangRelated); }
			set { _gangRelated = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not this arrest involves sex crimes.
		/// </summary>
		public bool SexCrimes
		{
			get { return (_sexCrimes); }
			set { _sexCrimes = value; }
		}

		/// <summary>
		/// Gets or sets juvenile disposition.  See the <see cref="JuvenileDispositionCodes">Juvenile_Disposition_Codes</see> 
		/// code table enumeration for complete list of available options.
		/// </summary>
		public string JuvenileDisposition
		{
			get { return (_juvenileDisposition); }
			set { _juvenileDisposition = value; }
		}

		/// <summary>
		/// Gets or sets whether or not offense is sensitive.
		/// </summary>
		public bool Sensitive
		{
			get { return (_sensitive); }
			set { _sensitive = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not student is involved.
		/// </summary>
		public bool StudentInvolved
		{
			get { return (_studentInvolved); }
			set { _studentInvolved = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not case should be private.
		/// </summary>
		public bool PrivateCase
		{
			get { return (_privateCase); }
			set { _privateCase = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not to exclude case from being shared.
		/// </summary>
		public bool ExcludeFromDataShare
		{
			// The XML element takes the property name, not the field name, so renaming this
			// property changes the saved form.
			get { return (_excludeCaseFromDataShare); }
			set { _excludeCaseFromDataShare = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not to exclude officers info related to case from being shared.
		/// </summary>
		public bool ExcludeOfficerInfo
		{
			// Serialized under the property name ExcludeOfficerInfo, not under the field name.
			get { return (_excludeOfficerInfoDataShare); }
			set { _excludeOfficerInfoDataShare = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not law enforcement safety issues are involved.
		/// </summary>
		public bool LawEnforcementSafetyInvolved
		{
			get { return (_lawEnforcementSafetyInvolved); }
			set { _lawEnforcementSafetyInvolved = value; }
		}

		/// <summary>
		/// Gets or sets whether or not to summons complaint.
		/// </summary>
		public bool SummonsComplaint
		{
			get { return (_summonsComplaint); }
			set { _summonsComplaint = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not arrest defendant is in custody.
		/// </summary>
		public bool DefendantInCustody
		{
			get { return (_defendantInCustody); }
			set { _defendantInCustody = value; }
		}
		

		/// <summary>
		/// See <see cref="Booking" />.
		/// </summary>
		public Booking Booking
		{
			get { return (_booking); }
			set { _booking = value; }
		}
		
		/// <summary>
		/// See <see cref="Search" />.
		/// </summary>
		public Search Search
		{
			get { return (_search); }
			set { _search = value; }
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ArrestReport" /> class.
		/// </summary>
		public ArrestReport() : base()
		{
			// Every child object and list starts non-null, so a new report can be filled in at
			// once and its getters return empty items rather than null. The setters still accept
			// null, and the finalizer checks for that.
			_arrestOffense = new Offense();
			_offenseList = new List<Offense>();
			_offenderList = new List<Offender>();
			_victimList = new List<InvolvedEntity>();
			_involvedEntitiesList = new List<InvolvedEntity>();
			_booking = new Booking();
			_search = new Search();
		}
		
		/// <summary>
		/// System.Object override method, <c>Finalize</c>.
		/// </summary>
		~ArrestReport()
		{
			// Runs when the collector reclaims the report. It disposes the arrest offense, the
			// booking and the search. The lists are only dropped, so the offenses, offenders and
			// involved entities inside them are not disposed here. Each null check covers a child
			// that was replaced with null through its setter.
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
			if (_victimList != null)
			{
				_victimList = null;
			}
			if (_involvedEntitiesList != null)
			{
				_involvedEntitiesList = null;
			}
			if (_booking != null)
			{
				// Booking.Dispose also tells the runtime not to finalize the booking itself.
				_booking.Dispose();
				_booking = null;
			}
			if (_search != null)
			{
				// Search.Dispose passes true, so the three Person objects the search holds are
				// disposed here as well.
				_search.Dispose();
				_search = null;
			}
		}
	}
}
