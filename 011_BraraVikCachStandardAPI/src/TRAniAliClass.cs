using System;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Interfaces with the AniAli Object on the CCS Manager Enviornment.
	/// </summary>
	[Guid("7BBF2622-FF5C-491b-AB17-904963F153E0")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class TRAniAliClass
	{
		/// <summary>
		/// The class is Serializable and AutoDual, so renaming fields or reordering public members
		/// changes the serialized form or the COM interface that existing clients bind to.
		/// </summary>
		private string			_ID;
		private Guid			_CACHCallID;
		private int				_PSAP;
		private int				_AnsweringPosition;
		private DateTime		_CallDateTime;
		private string			_CallerName;
		private string			_CallerNumber;
		private string			_CallbackNumber;
		private string			_CallerLocation;
		private string			_CallerLocationComment;
		private double			_CallerLocationLatitude;
		private double			_CallerLocationLongitude;
		private double			_CallerLocationAltitude;
		private string			_IncidentLocation;
		private string			_IncidentLocationComment;
		private double			_IncidentLocationLatitude;
		private double			_IncidentLocationLongitude;
		private double			_IncidentLocationAltitude;
		private string			_IncidentAddress;
		private string			_IncidentTown;
		private string			_IncidentState;
		private string			_IncidentZipcode;
		private string			_NetworkCarrier;
		private string			_CustomField1;
		private string			_CustomField2;
		private string			_CustomField3;
		/// <summary>
		/// Starts as an empty collection, so AliFields is never null unless a caller assigns null.
		/// </summary>
		private TRAliFieldClassCollection _AliFields = new TRAliFieldClassCollection();

		/// <summary>
		/// Base AniAli Constructor
		/// </summary>
		public TRAniAliClass(){}

		/// <summary>
		/// Constructor with the basic minimum parameters supplied.
		/// </summary>
		/// <param name="PSAP">The PSAP Number</param>
		/// <param name="AnsweringPosition">The Answering Position Number</param>
		/// <param name="CallDateTime">DateTime stamp of when the call came into the PSAP.</param>
		public TRAniAliClass(int PSAP, int AnsweringPosition, DateTime CallDateTime)
		{
			// Caller, incident and ID fields stay null, coordinates 0 and CACHCallID the Guid
			// default until set.
			_PSAP = PSAP;
			_AnsweringPosition = AnsweringPosition;
			_CallDateTime = CallDateTime;
		}

		/// <summary>
		/// Constructor with all originally supplied fields.
		/// </summary>
		public TRAniAliClass(string CallerName,
		string CallerNumber,
		string CallbackNumber,
		string CallerLocation,
		string CallerLocationComment,
		double CallerLocationLatitude,
		double CallerLocationLongitude,
		double CallerLocationAltitude,
		string IncidentLocation,
		string IncidentLocationComment,
		double IncidentLocationLatitude,
		double IncidentLocationLongitude,
		double IncidentLocationAltitude,
		string IncidentAddress,
		string IncidentTown,
		string IncidentState,
		string IncidentZipcode,
		string NetworkCarrier
			)
		{
			// PSAP, AnsweringPosition, CallDateTime, ID, CACHCallID and CustomField1-3 are not set
			// here and keep their defaults: 0, DateTime.MinValue, null and the Guid default.
			_CallerName = CallerName;
			_CallerNumber = CallerNumber;
			_CallerLocation = CallerLocation;
			_CallerLocationComment = CallerLocationComment;
			_CallerLocationLatitude = CallerLocationLatitude;
			_CallerLocationLongitude = CallerLocationLongitude;
			_CallerLocationAltitude = CallerLocationAltitude;
			_CallbackNumber = CallbackNumber;
			_IncidentLocation = IncidentLocation;
			_IncidentLocationComment = IncidentLocationComment;
			_IncidentLocationLatitude = IncidentLocationLatitude;
			_IncidentLocationLongitude = IncidentLocationLongitude;
			_IncidentLocationAltitude = IncidentLocationAltitude;
			_IncidentAddress = IncidentAddress;
			_IncidentTown = IncidentTown;
			_IncidentState = IncidentState;
			_IncidentZipcode = IncidentZipcode;
			_NetworkCarrier = NetworkCarrier;
		}

		/// <summary>
		/// Constructor with all originally supplied fields and
		/// CustomField1 - CustomField3 new CCS 2.2 Custom Fields
		/// supplied.
		/// </summary>
		public TRAniAliClass(string CallerName,
		string CallerNumber,
		string CallbackNumber,
		string CallerLocation,
		string CallerLocationComment,
		double CallerLocationLatitude,
		double CallerLocationLongitude,
		double CallerLocationAltitude,
		string IncidentLocation,
		string IncidentLocationComment,
		double IncidentLocationLatitude,
		double IncidentLocationLongitude,
		double IncidentLocationAltitude,
		string IncidentAddress,
		string IncidentTown,
		string IncidentState,
		string IncidentZipcode,
		string NetworkCarrier,
		string CustomField1,
		string CustomField2,
		string CustomField3)
		{
			// Same as the 18-argument form plus the custom fields; PSAP, AnsweringPosition,
			// CallDateTime, ID and CACHCallID still keep their defaults.
			_CallerName = CallerName;
			_CallerNumber = CallerNumber;
			_CallerLocation = CallerLocation;
			_CallerLocationComment = CallerLocationComment;
			_CallerLocationLatitude = CallerLocationLatitude;
			_CallerLocationLongitude = CallerLocationLongitude;
			_CallerLocationAltitude = CallerLocationAltitude;
			_CallbackNumber = CallbackNumber;
			_IncidentLocation = IncidentLocation;
			_IncidentLocationComment = IncidentLocationComment;
			_IncidentLocationLatitude = IncidentLocationLatitude;
			_IncidentLocationLongitude = IncidentLocationLongitude;
			_IncidentLocationAltitude = IncidentLocationAltitude;
			_IncidentAddress = IncidentAddress;
			_IncidentTown = IncidentTown;
			_IncidentState = IncidentState;
			_IncidentZipcode = IncidentZipcode;
			_NetworkCarrier = NetworkCarrier;
			_CustomField1 = CustomField1;
			_CustomField2 = CustomField2;
			_CustomField3 = CustomField3;
		}

		internal TRAniAliClass(TRAniAliClass obj)
		{
			// Copies through the properties. AliFields is assigned by reference, so the copy and
			// the source share one collection, and a field added to either shows in both.
			PSAP = obj.PSAP;
			AnsweringPosition = obj.AnsweringPosition;
			ID = obj.ID;
			CACHCallID = obj.CACHCallID;
			CallDateTime = obj.CallDateTime;
			AliFields = obj.AliFields;
			CallerName = obj.CallerName;
			CallerNumber = obj.CallerNumber;
			CallerLocation = obj.CallerLocation;
			CallerLocationComment = obj.CallerLocationComment;
			CallerLocationLatitude = obj.CallerLocationLatitude;
			CallerLocationLongitude = obj.CallerLocationLongitude;
			CallerLocationAltitude = obj.CallerLocationAltitude;
			CallbackNumber = obj.CallbackNumber;
			IncidentLocation = obj.IncidentLocation;
			IncidentLocationComment = obj.IncidentLocationComment;
			IncidentLocationLatitude = obj.IncidentLocationLatitude;
			IncidentLocationLongitude = obj.IncidentLocationLongitude;
			IncidentLocationAltitude = obj.IncidentLocationAltitude;
			IncidentAddress = obj.IncidentAddress;
			IncidentTown = obj.IncidentTown;
			IncidentState = obj.IncidentState;
			IncidentZipcode = obj.IncidentZipcode;
			NetworkCarrier = obj.NetworkCarrier;
			CustomField1 = obj.CustomField1;
			CustomField2 = obj.CustomField2;
			CustomField3 = obj.CustomField3;
		}

		/// <summary>
		/// Free-form string read by IsEqual; an empty or null ID there counts as no ID.
		/// </summary>
		public string ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}

		/// <summary>
		/// The CACHCallID Generated by the CCS Manager for the ANIALI.
		/// </summary>
		public Guid CACHCallID
		{
			get
			{
				return _CACHCallID;
			}
			set
			{
				_CACHCallID = value;
			}
		}

		public string CACHCallIDString
		{
			// Formats as 32 hex digits with hyphens, the Guid "D" format.
			get
			{
				return _CACHCallID.ToString();
			}
			set
			{
				// Parses with new Guid(string): malformed text throws FormatException and null
				// throws ArgumentNullException, leaving the previous ID unchanged.
				_CACHCallID = new System.Guid(value);
			}
		}

		/// <summary>
		/// DateTime Stamp supplied when the CCS Manager recieved the ANIALI.
		/// </summary>
		public DateTime CallDateTime
		{
			// Defaults to DateTime.MinValue when neither a constructor nor a caller sets it;
			// stored without time zone conversion.
			get
			{
				return _CallDateTime;
			}
			set
			{
				_CallDateTime = value;
			}
		}

		/// <summary>
		/// PSAP Number supplied during client connection negotiations.
		/// </summary>
		public int PSAP
		{
			get
			{
				return _PSAP;
			}
			set
			{
				_PSAP = value;
			}
		}

		/// <summary>
		/// Answering Postion Number supplied during client connection negotiations.
		/// </summary>
		public int AnsweringPosition
		{
			get
			{
				return _AnsweringPosition;
			}
			set
			{
				_AnsweringPosition = value;
			}
		}

		/// <summary>
		/// The Caller Name.
		/// </summary>
		public string CallerName
		{
			get
			{
				return _CallerName;
			}
			set
			{
				_CallerName = value;
			}
		}

		/// <summary>
		/// The Callers Phone Number.
		/// </summary>
		public string CallerNumber
		{
			get
			{
				return _CallerNumber;
			}
			set
			{
				_CallerNumber = value;
			}
		}

		/// <summary>
		/// The Caller's Location
		/// </summary>
		public string CallerLocation
		{
			get
			{
				return _CallerLocation;
			}
			set
			{
				_CallerLocation = value;
			}
		}

		/// <summary>
		/// Comment on the Caller's Location
		/// </summary>
		public string CallerLocationComment
		{
			get
			{
				return _CallerLocationComment;
			}
			set
			{
				_CallerLocationComment = value;
			}
		}

		/// <summary>
		/// ANIALI query latitude location of the Caller's Location
		/// </summary>
		public double CallerLocationLatitude
		{
			// 0 is both the default and a valid coordinate, so an unset position cannot be told
			// apart from one at 0.
			get
			{
				return _CallerLocationLatitude;
			}
			set
			{
				_CallerLocationLatitude = value;
			}
		}

		/// <summary>
		/// ANIALI query longitude location of the Caller's Location
		/// </summary>
		public double CallerLocationLongitude
		{
			get
			{
				return _CallerLocationLongitude;
			}
			set
			{
				_CallerLocationLongitude = value;
			}
		}

		/// <summary>
		/// ANIALI query altitude location of the Caller's Location
		/// </summary>
		public double CallerLocationAltitude
		{
			get
			{
				return _CallerLocationAltitude;
			}
			set
			{
				_CallerLocationAltitude = value;
			}
		}

		/// <summary>
		/// The Callers specified call back number.
		/// </summary>
		public string CallbackNumber
		{
			get
			{
				return _CallbackNumber;
			}
			set
			{
				_CallbackNumber = value;
			}
		}

		/// <summary>
		/// The Incident Location.
		/// </summary>
		public string IncidentLocation
		{
			get
			{
				return _IncidentLocation;
			}
			set
			{
				_IncidentLocation = value;
			}
		}

		/// <summary>
		/// Comment on the Incident Location.
		/// </summary>
		public string IncidentLocationComment
		{
			get
			{
				return _IncidentLocationComment;
			}
			set
			{
				_IncidentLocationComment = value;
			}
		}

        /// <summary>
        /// ANIALI query latitude location of the Incident Location
        /// </summary>
		public double IncidentLocationLatitude
		{
			get
			{
				return _IncidentLocationLatitude;
			}
			set
			{
				_IncidentLocationLatitude = value;
			}
		}

        /// <summary>
        /// ANIALI query longitude location of the Incident Location
        /// </summary>
		public double IncidentLocationLongitude
		{
			get
			{
				return _IncidentLocationLongitude;
			}
			set
			{
				_IncidentLocationLongitude = value;
			}
		}

        /// <summary>
        /// ANIALI query altitude location of the Incident Location
        /// </summary>
		public double IncidentLocationAltitude
		{
			get
			{
				return _IncidentLocationAltitude;
			}
			set
			{
				_IncidentLocationAltitude = value;
			}
		}

		/// <summary>
		/// Incident Address.
		/// </summary>
		public string IncidentAddress
		{
			get
			{
				return _IncidentAddress;
			}
			set
			{
				_IncidentAddress = value;
			}

		}

		/// <summary>
		/// Incident Town.
		/// </summary>
		public string IncidentTown
		{
			get
			{
				return _IncidentTown;
			}
			set
			{
				_IncidentTown = value;
			}
		}

		/// <summary>
		/// Incident State.
		/// </summary>
		public string IncidentState
		{
			get
			{
				return _IncidentState;
			}
			set
			{
				_IncidentState = value;
			}
		}

		/// <summary>
		/// Incident Zipcode.
		/// </summary>
		public string IncidentZipcode
		{
			get
			{
				return _IncidentZipcode;
			}
			set
			{
				_IncidentZipcode = value;
			}
		}

        /// <summary>
        /// Network Carrier.
        /// </summary>
		public string NetworkCarrier
		{
			get
			{
				return _NetworkCarrier;
			}
			set
			{
				_NetworkCarrier = value;
			}
		}

		/// <summary>
		/// If the full ALI Message is availbe, all Fields
		/// in the ALI Message will be supplied here.  This
		/// will not be supplied by all providers, even using
		/// the CCS 2.1 or 2.2
		/// </summary>
		public TRAliFieldClassCollection AliFields
		{
			get
			{
				return _AliFields;
			}
			// Accepts null, which replaces the empty collection created at construction.
			set
			{
				_AliFields = value;
			}
		}

		/// <summary>
		/// Custom Field exposed after CCS Version 2.2
		/// </summary>
		public string CustomField1
		{
			get
			{
				return _CustomField1;
			}
			set
			{
				_CustomField1 = value;
			}
		}

		/// <summary>
		/// Custom Field exposed after CCS Version 2.2
		/// </summary>
		public string CustomField2
		{
			get
			{
				return _CustomField2;
			}
			set
			{
				_CustomField2 = value;
			}
		}

		/// <summary>
		/// Custom Field exposed after CCS Version 2.2
		/// </summary>
		public string CustomField3
		{
			get
			{
				return _CustomField3;
			}
			set
			{
				_CustomField3 = value;
			}
		}

        /// <summary>
        /// Treats two records as the same call when they carry the same non-empty ID, or else when
        /// CallerNumber and CallbackNumber both match. Only the argument's ID is checked for empty
        /// or null, and a failed ID test falls through to the number test. Strings compare
        /// ordinally and case-sensitively.
        /// </summary>
        public bool IsEqual(TRAniAliClass ANIALI)
        {
            if (ANIALI == null) 
                return false;
            else
            {
                // E.g. IDs "7" and "7" match at once; IDs "7" and "8" with equal numbers still
                // match through the second test.
                if (ANIALI.ID != "" && ANIALI.ID != null && ANIALI.ID == ID)
                    return true;
                // Null equals null here, so two records with neither number set compare equal.
                if (ANIALI.CallerNumber == CallerNumber && ANIALI.CallbackNumber == CallbackNumber)
                    return true;
            }
            return false;
        }
	}
}
