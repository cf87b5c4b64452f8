namespace QuaveVik.Zalvero.Rms.Arrest.Objects
{
	using System;

	using QuaveVik.Zalvero.DataObjects;

	/// <summary>
	/// Contains information about arrestee's booking.
	/// </summary>
	[Serializable()]
	public class Booking : DataObject, IDisposable
	{
		#region Fields
		/// <summary>
		/// Date and time are separate unparsed strings, and empty means not entered.
		/// </summary>
		private string _bookedDate = String.Empty;
		private string _bookedTime = String.Empty;
		
		/// <summary>
		/// Nothing ties the wanted and injury descriptions to these flags. A description can be set
		/// while its flag is false.
		/// </summary>
		private bool _positiveIdentificationMade;
		
		private bool _suicideCheckPerformed;
		/// <summary>
		/// Created in the constructor, so it stays non-null until a caller assigns null.
		/// </summary>
		private GenericCodeDescription _personCheckPerformed = null;
		
		private string _personWantedByAgencyDescription = string.Empty;
		private string _personWantedForDescription = string.Empty;
		
		private bool _ncicVehicleCheckMade;
		
		private string _vehicleWantedByAgencyDescription = string.Empty;
		private string _vehicleWantedForDescription = string.Empty;
		
		private bool _visibleInjuryOrIllness;
		
		private string _injuryDescription = string.Empty;
		
		private GenericCodeDescription _personTakenTo = null;
		private GenericCodeDescription _personTakenBy = null;
		
		private string _attendedByPhysician = string.Empty;
		
		private string _attendedDate = string.Empty;
		private string _attendedTime = string.Empty;

		/// <summary>
		/// Set by Dispose(bool). The properties do not check it and keep working after disposal.
		/// </summary>
		private bool _disposed;		
		#endregion
		
		/// <summary>
		/// Gets or sets the date when the arrestee was booked.
		/// </summary>
		public string BookedDate
		{
			get { return (_bookedDate); }
			set { _bookedDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time when the arrestee was booked.
		/// </summary>
		public string BookedTime
		{
			get { return (_bookedTime); }
			set { _bookedTime = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not a positive identification was made.
		/// </summary>
		public bool PositiveIdentificationMade
		{
			get { return (_positiveIdentificationMade); }
			set { _positiveIdentificationMade = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not a suicide check was performed.
		/// </summary>
		public bool SuicideCheckPerformed
		{
			get { return (_suicideCheckPerformed); }
			set { _suicideCheckPerformed = value; }
		}
		
		/// <summary>
		/// Gets or sets the type of personal check that was performed.  See the 
		/// <see cref="ArrestPersonCheckPerformerCodes">Arrest_Person_Check_Performer_Codes</see> 
		/// code table enumerations for complete list of available options.
		/// </summary>
		public GenericCodeDescription PersonCheckPerformed
		{
			get { return (_personCheckPerformed); }
			set { _personCheckPerformed = value; }
		}
		
		/// <summary>
		/// Gets or sets the description of the agency who wanted the arrestee.
		/// </summary>
		public string PersonWantedByAgencyDescription
		{
			get { return (_personWantedByAgencyDescription); }
			set { _personWantedByAgencyDescription = value; }
		}
		
		/// <summary>
		/// Gets or sets the description of reason the arrestee was wanted.
		/// </summary>
		public string PersonWantedForDescription
		{
			get { return (_personWantedForDescription); }
			set { _personWantedForDescription = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not an NCIC vehicle check was made on the arrestee.
		/// </summary>
		public bool NcicVehicleCheckMade
		{
			get { return (_ncicVehicleCheckMade); }
			set { _ncicVehicleCheckMade = value; }
		}
		
		/// <summary>
		/// Gets or sets the description of the agency who wanted the vehicle.
		/// </summary>
		public string VehicleWantedByAgencyDescription
		{
			get { return (_vehicleWantedByAgencyDescription); }
			set { _vehicleWantedByAgencyDescription = value; }
		}
		
		/// <summary>
		/// Gets or sets the description of reason the vehicle was wanted.
		/// </summary>
		public string VehicleWantedForDescription
		{
			get { return (_vehicleWantedForDescription); }
			set { _vehicleWantedForDescription = value; }
		}
		
		/// <summary>
		/// Gets or sets whether or not the arrestee has a visible injury or illness.
		/// </summary>
		public bool VisibleInjuryOrIllness
		{
			get { return (_visibleInjuryOrIllness); }
			set { _visibleInjuryOrIllness = value; }
		}
		
		/// <summary>
		/// Gets or sets the description of the injury.
		/// </summary>
		public string InjuryDescription
		{
			get { return (_injuryDescription); }
			set { _injuryDescription = value; }
		}

		/// <summary>
		/// Gets or sets who the arrestee was taken to.
		/// </summary>
		public GenericCodeDescription PersonTakenTo
		{
			get { return (_personTakenTo); }
			set { _personTakenTo = value; }
		}

		/// <summary>
		/// Gets or sets who the arrestee was taken by.
		/// </summary>
		public GenericCodeDescription PersonTakenBy
		{
			get { return (_personTakenBy); }
			set { _personTakenBy = value; }
		}
	
		/// <summary>
		/// Gets or sets who attended the arrestee as a physician.
		/// </summary>
		public string AttendedByPhysician
		{
			get { return (_attendedByPhysician); }
			set { _attendedByPhysician = value; }
		}

		/// <summary>
		/// Gets or sets the date the arrestee was attended.
		/// </summary>
		public string AttendedDate
		{
			get { return (_attendedDate); }
			set { _attendedDate = value; }
		}
		
		/// <summary>
		/// Gets or sets the time the arrestee was attended.
		/// </summary>
		public string AttendedTime
		{
			get { return (_attendedTime); }
			set { _attendedTime = value; }
		}

		
		/// <summary>
		/// Initializes a new instance of the <see cref="Booking" /> class.
		/// </summary>
		public Booking() : base()
		{
			// The three code descriptions start as empty objects, so callers can set their members
			// without creating them first.
			_personCheckPerformed = new GenericCodeDescription();
			_personTakenTo = new GenericCodeDescription();
			_personTakenBy = new GenericCodeDescription();
		}
		
		/// <summary>
		/// Disposes object resources.
		/// </summary>
		public void Dispose()
		{
			// Calls the overridable Dispose with true, then tells the runtime not to finalize this
			// instance.
			Dispose(true);
			
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Disposes object resources.
		/// </summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param> 
		protected virtual void Dispose(bool disposing)
		{
			// Only marks the booking as disposed. The guard makes repeat calls do nothing, and the
			// code-description children are not disposed. A subclass override should call this
			// method so the flag is still set.
			if (!_disposed)
			{
				_disposed = true;
			}			
		}
        
	}
}
