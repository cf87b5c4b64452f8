namespace QuaveVik.Zalvero.Rms.Arrest.Objects
{
	using System;
	using System.Collections.Generic;

	using QuaveVik.Zalvero.DataObjects;

	/// <summary>
	/// Contains information about arrestee's search.
	/// </summary>
	[Serializable()]
	public class Search : DataObject, IDisposable
	{
		#region Fields
		/// <summary>
		/// Each flag is independent of its date and time. A date can be filled in while its flag is
		/// false, and nothing here clears it.
		/// </summary>
		private bool _mirandaRightsGiven;
		private string _mirandaRightsDate = string.Empty;
		private string _mirandaRightsTime = string.Empty;
		
		private bool _phoneUsed;
		private string _phoneUsedDate = string.Empty;
		private string _phoneUsedTime = string.Empty;
		
		/// <summary>
		/// Created in the constructor rather than here. Items are code-table values held as plain
		/// strings, with no check against the table and duplicates allowed.
		/// </summary>
		private List<string> _collectedProperty;
		
		private string _searchDate = string.Empty;
		private string _searchTime = string.Empty;
		
		private string _releaseDate = string.Empty;
		private string _releaseTime = string.Empty;
		
		private GenericCodeDescription _releaseAgency;
		
		private string _returnedDate = string.Empty;
		private string _returnedTime = string.Empty;
		
		private string _notifiedDate = string.Empty;
		private string _notifiedTime = string.Empty;
		
		private GenericCodeDescription _mostSeriousOffense;
		
		private string _bailCommissioner = string.Empty;
		
		/// <summary>
		/// The bail amount is free text. No numeric parsing or range check happens here.
		/// </summary>
		private string _bailAmount = string.Empty;
		private string _bailDate = string.Empty;
		private string _bailTime = string.Empty;
		
		private bool _arresteeSecured;
	
		private string _cell = string.Empty;
		private string _cellDate = string.Empty;
		private string _cellTime = string.Empty;
		
		/// <summary>
		/// The setter accepts any value. Keeping this system-generated name unchanged is left to
		/// callers.
		/// </summary>
		private string _bookingVideo = string.Empty;
		
		private bool _transferred;
		
		private GenericCodeDescription _transferFacility;
		
		/// <summary>
		/// The three Person objects are owned by the search. Dispose(true) disposes whatever is
		/// assigned at that time, including objects passed in through the setters.
		/// </summary>
		private Person _personNotified;
		
		private Person _personReleasedTo;
		
		private Person _probationOfficer;

		private bool _disposed;		
		#endregion
		
		/// <summary>
		/// Gets or sets whether or not arrestee was provided with their miranda rights.
		/// </summary>
		public bool MirandaRightsGiven
		{
			get { return (_mirandaRightsGiven); }
			set { _mirandaRightsGiven = value; }
		}
		
		/// <summary>
		/// Gets or sets the date when the arrestee was provided with their miranda rights.
		/// </summary>
		public string MirandaRightsDate
		{
			get { return (_mirandaRightsDate); }
			set { _mirandaRightsDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time when the arrestee was provided with their miranda rights.
		/// </summary>
		public string MirandaRightsTime
		{
			get { return (_mirandaRightsTime); }
			set { _mirandaRightsTime = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not the arrestee wanted to use the phone.
		/// </summary>
		public bool PhoneUsed
		{
			get { return (_phoneUsed); }
			set { _phoneUsed = value; }
		}
		
		/// <summary>
		/// Gets or sets the date when the arrestee used the phone.
		/// </summary>
		public string PhoneUsedDate
		{
			get { return (_phoneUsedDate); }
			set { _phoneUsedDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time when the arrestee used the phone.
		/// </summary>
		public string PhoneUsedTime
		{
			get { return (_phoneUsedTime); }
			set { _phoneUsedTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the property collected during the arrestee's search.  
		/// See the <see cref="SearchCollectedPropertyDescriptions">Search_Collected_Property_Descriptions</see> 
		/// code table enumerations for complete list of available options.
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="CollectedPropertyItems")]
		[System.Xml.Serialization.XmlArrayItem(ElementName="CollectedPropertyItem")]
		public List<String> CollectedProperty
		{
			get { return (_collectedProperty); }
			set { _collectedProperty = value; }
		}
		
		/// <summary>
		/// Gets or sets the date when the arrestee was searched.
		/// </summary>
		public string SearchDate
		{
			get { return (_searchDate); }
			set { _searchDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time when the arrestee was searched.
		/// </summary>
		public string SearchTime
		{
			get { return (_searchTime); }
			set { _searchTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the date when the arrestee was released from custody.
		/// </summary>
		public string ReleaseDate
		{
			get { return (_releaseDate); }
			set { _releaseDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time when the arrestee was released from custody.
		/// </summary>
		public string ReleaseTime
		{
			get { return (_releaseTime); }
			set { _releaseTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the agency who released the arrestee.  See the 
		/// <see cref="ArrestReleaseAgencyCodes">Arrest_Release_Agency_Codes</see> 
		/// code table enumerations for complete list of available options.
		/// </summary>
		public GenericCodeDescription ReleaseAgency
		{
			get { return (_releaseAgency); }
			set { _releaseAgency = value; }
		}
		
		/// <summary>
		/// Gets or sets the date when the arrestee returned to their house.
		/// </summary>
		public string ReturnedDate
		{
			get { return (_returnedDate); }
			set { _returnedDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time when the arrestee returned to their house.
		/// </summary>
		public string ReturnedTime
		{
			get { return (_returnedTime); }
			set { _returnedTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the date when someone was notified about the arrestee.
		/// </summary>
		public string NotifiedDate
		{
			get { return (_notifiedDate); }
			set { _notifiedDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time when someone was notified about the arrestee.
		/// </summary>
		public string NotifiedTime
		{
			get { return (_notifiedTime); }
			set { _notifiedTime = value; }

		}
		
		/// <summary>
		/// Gets or sets the most serious charge for the arrestee.
		/// </summary>
		public GenericCodeDescription MostSeriousOffense
		{
			get { return (_mostSeriousOffense); }
			set { _mostSeriousOffense = value; }
		}
		
		/// <summary>
		/// Gets or sets the Bail Commissioner for the arrestee.
		/// </summary>
		public string BailCommissioner
		{
			get { return (_bailCommissioner); }
			set { _bailCommissioner = value; }
		}
		
		/// <summary>
		/// Gets or sets the amount of bail set by the Bail Commissioner.
		/// </summary>
		public string BailAmount
		{
			get { return (_bailAmount); }
			set { _bailAmount = value; }
		}
		
		/// <summary>
		/// Gets or sets the date of the Bail Commissioners decision.
		/// </summary>
		public string BailDate
		{
			get { return (_bailDate); }
			set { _bailDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time of the Bail Commissioners decision.
		/// </summary>
		public string BailTime
		{
			get { return (_bailTime); }
			set { _bailTime = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not the arrestee was secured.
		/// </summary>
		public bool ArresteeSecured
		{
			get { return (_arresteeSecured); }
			set { _arresteeSecured = value; }
		}
		
		/// <summary>
		/// Gets or sets the designation of where the arrestee was confined (i.e. "4-B").
		/// </summary>
		public string Cell
		{
			get { return (_cell); }
			set { _cell = value; }
		}
		
		/// <summary>
		/// Gets or sets the date when the arrestee was placed in a cell.
		/// </summary>
		public string CellDate
		{
			get { return (_cellDate); }
			set { _cellDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time when the arrestee was placed in a cell.
		/// </summary>
		public string CellTime
		{
			get { return (_cellTime); }
			set { _cellTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the filename of arrestee's booking video.  This value is automatically 
		/// generated by the system and should NOT be changed.
		/// </summary>
		public string BookingVideo
		{
			get { return (_bookingVideo); }
			set { _bookingVideo = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not the arrestee was transferred to another facility.
		/// </summary>
		public bool Transferred
		{
			get { return (_transferred); }
			set { _transferred = value; }
		}
		
		/// <summary>
		/// Gets or sets the facility the arrestee was transferred to.
		/// </summary>
		public GenericCodeDescription TransferFacility
		{
			get { return (_transferFacility); }
			set { _transferFacility = value; }
		}
		
		/// <summary>
		/// Gets or sets the person who was notified of the arrestee's impending arrest.
		/// </summary>
		public Person PersonNotified
		{
			get { return (_personNotified); }
			set { _personNotified = value; }
		}
		
		/// <summary>
		/// Gets or sets the person who the arrestee was released to.
		/// </summary>
		public Person PersonReleasedTo
		{
			get { return (_personReleasedTo); }
			set { _personReleasedTo = value; }
		}
		
		/// <summary>
		/// Gets or sets the arrestee's probation officer.
		/// </summary>
		public Person ProbationOfficer
		{
			get { return (_probationOfficer); }
			set { _probationOfficer = value; }
		}
		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Search" /> class.
		/// </summary>
		public Search() : base()
		{
			// Every child starts non-null. Dispose(true) relies on the three Person objects still
			// being non-null when it runs.
			_collectedProperty = new List<string>();
			_releaseAgency = new GenericCodeDescription();
			_mostSeriousOffense = new GenericCodeDescription();
			_transferFacility = new GenericCodeDescription();
			_personNotified = new Person();
			_personReleasedTo = new Person();
			_probationOfficer = new Person();
		}
		
		/// <summary>
		/// Disposes object resources.
		/// </summary>
		public void Dispose()
		{
			// Calls Dispose(true), so the Person children are disposed, then tells the runtime not
			// to finalize this instance.
			Dispose(true);
			
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Disposes object resources.
		/// </summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param> 
		protected virtual void Dispose(bool disposing)
		{
			// The flag makes a second call do nothing, so the Person children are disposed at most
			// once through this object.
			if (!_disposed)
			{
				// Only the explicit path disposes the Person children. With false they may already
				// have been reclaimed, so they are left alone.
				if (disposing)
				{
					// A null here throws NullReferenceException, so these three must be non-null
					// when Dispose runs, even though the setters accept null. A Person shared with
					// another object is disposed for both.
					_personNotified.Dispose();
					_personReleasedTo.Dispose();
					_probationOfficer.Dispose();
				}
				
				_disposed = true;
			}			
		}
        
	}
}
