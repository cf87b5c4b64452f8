using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// VEH_SCR_NJ: fixed-length string record holding the vehicle information
	/// of a collision (accident) report.
	/// </summary>
	[System.Serializable()]
	public class VehScrNJString : IDisposable, IZalveroCommonObject
	{
		#region Member Variables

		/// <summary>
		/// This equals the sum of the 23 field lengths: Filler starts at 199 and runs 738
		/// characters, and 199 + 738 = 937. GetRecord pads a shorter build up to this length.
		/// </summary>
		private Int16 _fixedRecordLength = 937;
		/// <summary>
		/// This must match the number of cases in tFieldName, tFieldLength, tGetFieldValue and
		/// tSetFieldValue, since the build, split and clear loops run from 0 to this count minus
		/// one.
		/// </summary>
		private int _fieldCount = 23;

		//automatically trim extra spaces from string fields (default = false)
		private bool _autoTrimFields = false;

		private bool _disposed = false;

		//we'll need an extra field to exist holding the record as
		//we want to split it online
		private String _recordToSplit = "";

		//we need to know what our next starting position is in the
		//record as we split the record...every field has a field start
		//number, so we can't just take our position in the for loop
		private Int16 _nextStartField = 1;

		//we'll need an extra field to exist holding the record as
		//we want to build it online
		private String _recordToBuild = "";


		#endregion

		#region Custom Public Properties
		
		/// <summary>
		/// If set to true, strings will be trimmed automatically as they are set.
		/// If set to false, client trimming may be required before a record string
		/// is generated with the tRecBuffer property.  (Default = false)
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}

			set
			{
				_autoTrimFields = value;
				// Assigning the record to itself builds the string and splits it again. Every
				// field then passes back through its setter under the new trim rule. Turning
				// trimming on strips the stored values, and turning it off pads them back to their
				// field lengths.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Returns the number of fields in the record.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <summary>
		/// Returns the fixed record length of the record.
		/// </summary>
		public Int16 tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Represents a delimited string containing all of the fields inside
		/// within the record.  When setting this property, you do not need to
		/// clear out the other values first.  The string will be parsed, and
		/// the property values will be properly inserted in.  Likewise, the
		/// other properties are set to be empty strings so that the client
		/// does not need to parse the string themselves.
		/// </summary>
		public String tRecBuffer
		{
			get
			{
				
				String tempString = String.Empty;
				
				//Prepare for BuildRecord based on how many fields
				//are in the entity object.
				PrepAddToRecord();

				//calculate the value of the entire record as a string
				//add together the string representation of each field
				for (Int16 i = 0; i <= this.tFieldCount-1;i++)
				{
					
					// Each field is padded to its full length by the caller because AddToRecord is
					// passed -1 and adds no padding. PadRight never shortens a value, but every
					// setter caps its value at the field length, so the pieces add up to exactly
					// 937 characters.
					if (this.tFieldName(i) != "VarPortion")
					{
						//when padding with a char, the left side is
						//the length, and the right side is the padding...
						//	so .PadRight(6) means "use 6 spaces to pad right"
						//	 and .PadLeft(6) means "use 6 spaces to pad left"
						//	 and .PadLeft(6, 'x') means "use 6 x's to pad left"
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						//just add the variable portion...no padding
						//needed

						AddToRecord(tGetFieldValue(i), -1);
					}

				}

				//finally, we are done building the record...return it
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
			
				//Prepare for GetField based on value passed in
				//in value
				PrepGetField(value);

				//calculate the value of the entire record
				for (Int16 i = 0; i <= this.tFieldCount-1;i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Fields are read strictly in order from a running position, so the split
						// depends only on the field lengths. tFieldStartPosition is not consulted,
						// and it must agree with the lengths for both to describe the same layout.
						tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}

			}
		}


		#endregion


		#region Microsoft Code Start region for Table Columns (public properties for the fields of each row)

		public String Vehicle
		{
			
			get
			{
				
				return _vehicle;
				
			}
			set
			{

				// Over-long input is cut to 95 characters and is not trimmed, even with
				// AutoTrimFields on. A null value throws here because its length is read first.
				// The other field setters follow the same rule with their own lengths.
				if (value.Length > (95))
				{
					_vehicle = value.Substring(0, (95));
				}
				else
				{
					_vehicle = GetAutoTrimmedField(value, 95);
				}
			}
			
		}

		public String TowedToCode
		{
			
			get
			{
				
				return _towedToCode;
				
			}
			set
			{

				if (value.Length > (5))
				{
					_towedToCode = value.Substring(0, (5));
				}
				else
				{
					_towedToCode = GetAutoTrimmedField(value, 5);
				}
			}
			
		}

		public String TowedToDesc
		{
			
			get
			{
				
				return _towedToDesc;
				
			}
			set
			{

				if (value.Length > (30))
				{
					_towedToDesc = value.Substring(0, (30));
				}
				else
				{
					_towedToDesc = GetAutoTrimmedField(value, 30);
				}
			}
			
		}

		public String TowedByCode
		{
			
			get
			{
				
				return _towedByCode;
				
			}
			set
			{

				if (value.Length > (5))
				{
					_towedByCode = value.Substring(0, (5));
				}
				else
				{
					_towedByCode = GetAutoTrimmedField(value, 5);
				}
			}
			
		}

		public String TowedByDesc
		{
			
			get
			{
				
				return _towedByDesc;
				
			}
			set
			{

				if (value.Length > (30))
				{
					_towedByDesc = value.Substring(0, (30));
				}
				else
				{
					_towedByDesc = GetAutoTrimmedField(value, 30);
				}
			}
			
		}

		public String VehicleType
		{
			
			get
			{
				
				return _vehicleType;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_vehicleType = value.Substring(0, (2));
				}
				else
				{
					_vehicleType = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String VehicleAction
		{
			
			get
			{
				
				return _vehicleAction;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_vehicleAction = value.Substring(0, (2));
				}
				else
				{
					_vehicleAction = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String VehicleDirection
		{
			
			get
			{
				
				return _vehicleDirection;
				
			}
			set
			{

				if (value.Length > (1))
				{
					_vehicleDirection = value.Substring(0, (1));
				}
				else
				{
					_vehicleDirection = GetAutoTrimmedField(value, 1);
				}
			}
			
		}

		public String ContributingCirc
		{
			
			get
			{
				
				return _contributingCirc;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_contributingCirc = value.Substring(0, (2));
				}
				else
				{
					_contributingCirc = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String SequenceOfEvents1
		{
			
			get
			{
				
				return _sequenceOfEvents1;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_sequenceOfEvents1 = value.Substring(0, (2));
				}
				else
				{
					_sequenceOfEvents1 = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String SequenceOfEvents2
		{
			
			get
			{
				
				return _sequenceOfEvents2;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_sequenceOfEvents2 = value.Substring(0, (2));
				}
				else
				{
					_sequenceOfEvents2 = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String SequenceOfEvents3
		{
			
			get
			{
				
				return _sequenceOfEvents3;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_sequenceOfEvents3 = value.Substring(0, (2));
				}
				else
				{
					_sequenceOfEvents3 = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String SequenceOfEvents4
		{
			
			get
			{
				
				return _sequenceOfEvents4;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_sequenceOfEvents4 = value.Substring(0, (2));
				}
				else
				{
					_sequenceOfEvents4 = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String TrafficControls
		{
			
			get
			{
				
				return _trafficControls;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_trafficControls = value.Substring(0, (2));
				}
				else
				{
					_trafficControls = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String InitialImpact
		{
			
			get
			{
				
				return _initialImpact;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_initialImpact = value.Substring(0, (2));
				}
				else
				{
					_initialImpact = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String PrincipleImpact
		{
			
			get
			{
				
				return _principleImpact;
				
			}
			set
			{

				if (value.Length > (2))
				{
					_principleImpact = value.Substring(0, (2));
				}
				else
				{
					_principleImpact = GetAutoTrimmedField(value, 2);
				}
			}
			
		}

		public String Towed
		{
			
			get
			{
				
				return _towed;
				
			}
			set
			{

				if (value.Length > (1))
				{
					_towed = value.Substring(0, (1));
				}
				else
				{
					_towed = GetAutoTrimmedField(value, 1);
				}
			}
			
		}

		public String Driven
		{
			
			get
			{
				
				return _driven;
				
			}
			set
			{

				if (value.Length > (1))
				{
					_driven = value.Substring(0, (1));
				}
				else
				{
					_driven = GetAutoTrimmedField(value, 1);
				}
			}
			
		}

		public String Authority
		{
			
			get
			{
				
				return _authority;
				
			}
			set
			{

				if (value.Length > (1))
				{
					_authority = value.Substring(0, (1));
				}
				else
				{
					_authority = GetAutoTrimmedField(value, 1);
				}
			}
			
		}

		public String HitRun
		{
			
			get
			{
				
				return _hitRun;
				
			}
			set
			{

				if (value.Length > (1))
				{
					_hitRun = value.Substring(0, (1));
				}
				else
				{
					_hitRun = GetAutoTrimmedField(value, 1);
				}
			}
			
		}

		public String RespondingToEmergency
		{
			
			get
			{
				
				return _respondingToEmergency;
				
			}
			set
			{

				if (value.Length > (1))
				{
					_respondingToEmergency = value.Substring(0, (1));
				}
				else
				{
					_respondingToEmergency = GetAutoTrimmedField(value, 1);
				}
			}
			
		}

		public String LicenseExp
		{
			
			get
			{
				
				return _licenseExp;
				
			}
			set
			{

				if (value.Length > (8))
				{
					_licenseExp = value.Substring(0, (8));
				}
				else
				{
					_licenseExp = GetAutoTrimmedField(value, 8);
				}
			}
			
		}

		public String Filler
		{
			
			get
			{
				
				return _filler;
				
			}
			set
			{

				if (value.Length > (738))
				{
					_filler = value.Substring(0, (738));
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 738);
				}
			}
			
		}
		#region Fields

		#region Fields (private member variables for the fields of each row)
		private String _vehicle = String.Empty;
		private String _towedToCode = String.Empty;
		private String _towedToDesc = String.Empty;
		private String _towedByCode = String.Empty;
		private String _towedByDesc = String.Empty;
		private String _vehicleType = String.Empty;
		private String _vehicleAction = String.Empty;
		private String _vehicleDirection = String.Empty;
		private String _contributingCirc = String.Empty;
		private String _sequenceOfEvents1 = String.Empty;
		private String _sequenceOfEvents2 = String.Empty;
		private String _sequenceOfEvents3 = String.Empty;
		private String _sequenceOfEvents4 = String.Empty;
		private String _trafficControls = String.Empty;
		private String _initialImpact = String.Empty;
		private String _principleImpact = String.Empty;
		private String _towed = String.Empty;
		private String _driven = String.Empty;
		private String _authority = String.Empty;
		private String _hitRun = String.Empty;
		private String _respondingToEmergency = String.Empty;
		private String _licenseExp = String.Empty;
		private String _filler = String.Empty;
		#endregion

		#endregion


		#endregion
		
		#region Constructors

		public VehScrNJString()
		{
		}
		#endregion

		#region Get Field Information

		/// <summary>
		/// Field numbers 0 to 22 are shared by tFieldName, tFieldByName, tFieldStartPosition,
		/// tFieldLength, tGetFieldValue and tSetFieldValue, so reordering one table without the
		/// others breaks the layout. Unknown numbers give an empty name.
		/// </summary>
		public String tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "Vehicle";
				case 1:
					return "TowedToCode";
				case 2:
					return "TowedToDesc";
				case 3:
					return "TowedByCode";
				case 4:
					return "TowedByDesc";
				case 5:
					return "VehicleType";
				case 6:
					return "VehicleAction";
				case 7:
					return "VehicleDirection";
				case 8:
					return "ContributingCirc";
				case 9:
					return "SequenceOfEvents1";
				case 10:
					return "SequenceOfEvents2";
				case 11:
					return "SequenceOfEvents3";
				case 12:
					return "SequenceOfEvents4";
				case 13:
					return "TrafficControls";
				case 14:
					return "InitialImpact";
				case 15:
					return "PrincipleImpact";
				case 16:
					return "Towed";
				case 17:
					return "Driven";
				case 18:
					return "Authority";
				case 19:
					return "HitRun";
				case 20:
					return "RespondingToEmergency";
				case 21:
					return "LicenseExp";
				case 22:
					return "Filler";
				default:
					return "";
			}
		}


		/// <summary>
		/// A name not in the list returns -1, and matching is case-sensitive.
		/// </summary>
		public Int16 tFieldByName(String fieldName)
		{
			switch (fieldName)
			{
				case "Vehicle":
					return 0;
				case "TowedToCode":
					return 1;
				case "TowedToDesc":
					return 2;
				case "TowedByCode":
					return 3;
				case "TowedByDesc":
					return 4;
				case "VehicleType":
					return 5;
				case "VehicleAction":
					return 6;
				case "VehicleDirection":
					return 7;
				case "ContributingCirc":
					return 8;
				case "SequenceOfEvents1":
					return 9;
				case "SequenceOfEvents2":
					return 10;
				case "SequenceOfEvents3":
					return 11;
				case "SequenceOfEvents4":
					return 12;
				case "TrafficControls":
					return 13;
				case "InitialImpact":
					return 14;
				case "PrincipleImpact":
					return 15;
				case "Towed":
					return 16;
				case "Driven":
					return 17;
				case "Authority":
					return 18;
				case "HitRun":
					return 19;
				case "RespondingToEmergency":
					return 20;
				case "LicenseExp":
					return 21;
				case "Filler":
					return 22;
				default:
					return -1;
			}
		}




		///<summary>
		/// Gets the starting position of the field as described in the data reference. 
		/// For fields with zero length, the starting positon of the next valid field will
		/// be returned. Object based validation may alter this number further for fields
		///</summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			// Positions are 0-based, and each equals the previous start plus the previous length;
			// for example, TowedToDesc starts at 95 + 5 = 100. Unknown numbers return 0, the same
			// as Vehicle.
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 95;
				case 2:
					return 100;
				case 3:
					return 130;
				case 4:
					return 135;
				case 5:
					return 165;
				case 6:
					return 167;
				case 7:
					return 169;
				case 8:
					return 170;
				case 9:
					return 172;
				case 10:
					return 174;
				case 11:
					return 176;
				case 12:
					return 178;
				case 13:
					return 180;
				case 14:
					return 182;
				case 15:
					return 184;
				case 16:
					return 186;
				case 17:
					return 187;
				case 18:
					return 188;
				case 19:
					return 189;
				case 20:
					return 190;
				case 21:
					return 191;
				case 22:
					return 199;
				default:
					return 0;
			}
		}



		///<summary>
		/// Gets the length of the field as described in the data reference. For variable length
		/// fields, the length will be zero. Use the other methods in this class to get more
		/// detailed information one such fields.
		///</summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			// Unknown numbers return 0, which GetField treats as a request for the rest of the
			// record.
			switch(fieldNumber)
			{
				case 0:
					return 95;
				case 1:
					return 5;
				case 2:
					return 30;
				case 3:
					return 5;
				case 4:
					return 30;
				case 5:
					return 2;
				case 6:
					return 2;
				case 7:
					return 1;
				case 8:
					return 2;
				case 9:
					return 2;
				case 10:
					return 2;
				case 11:
					return 2;
				case 12:
					return 2;
				case 13:
					return 2;
				case 14:
					return 2;
				case 15:
					return 2;
				case 16:
					return 1;
				case 17:
					return 1;
				case 18:
					return 1;
				case 19:
					return 1;
				case 20:
					return 1;
				case 21:
					return 8;
				case 22:
					return 738;
				default:
					return 0;
			}
		}

		#endregion

		#region Get or Set the value of a specific field using the tGetFieldValue and tSetFieldValue methods.
		public String tGetFieldValue(Int16 fieldNumber)
		{
			// Unknown numbers return an empty string.
			switch (fieldNumber)
			{
				case 0:
					return this.Vehicle;
				case 1:
					return this.TowedToCode;
				case 2:
					return this.TowedToDesc;
				case 3:
					return this.TowedByCode;
				case 4:
					return this.TowedByDesc;
				case 5:
					return this.VehicleType;
				case 6:
					return this.VehicleAction;
				case 7:
					return this.VehicleDirection;
				case 8:
					return this.ContributingCirc;
				case 9:
					return this.SequenceOfEvents1;
				case 10:
					return this.SequenceOfEvents2;
				case 11:
					return this.SequenceOfEvents3;
				case 12:
					return this.SequenceOfEvents4;
				case 13:
					return this.TrafficControls;
				case 14:
					return this.InitialImpact;
				case 15:
					return this.PrincipleImpact;
				case 16:
					return this.Towed;
				case 17:
					return this.Driven;
				case 18:
					return this.Authority;
				case 19:
					return this.HitRun;
				case 20:
					return this.RespondingToEmergency;
				case 21:
					return this.LicenseExp;
				case 22:
					return this.Filler;
				default:
					return String.Empty;
			}
		}



		public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
		{

			// Numbers outside 0 to 22 are ignored, and a null value throws in the matching setter.
			switch (fieldNumber)
			{
				case 0:
					this.Vehicle = fieldValue;
					break;
				case 1:
					this.TowedToCode = fieldValue;
					break;
				case 2:
					this.TowedToDesc = fieldValue;
					break;
				case 3:
					this.TowedByCode = fieldValue;
					break;
				case 4:
					this.TowedByDesc = fieldValue;
					break;
				case 5:
					this.VehicleType = fieldValue;
					break;
				case 6:
					this.VehicleAction = fieldValue;
					break;
				case 7:
					this.VehicleDirection = fieldValue;
					break;
				case 8:
					this.ContributingCirc = fieldValue;
					break;
				case 9:
					this.SequenceOfEvents1 = fieldValue;
					break;
				case 10:
					this.SequenceOfEvents2 = fieldValue;
					break;
				case 11:
					this.SequenceOfEvents3 = fieldValue;
					break;
				case 12:
					this.SequenceOfEvents4 = fieldValue;
					break;
				case 13:
					this.TrafficControls = fieldValue;
					break;
				case 14:
					this.InitialImpact = fieldValue;
					break;
				case 15:
					this.PrincipleImpact = fieldValue;
					break;
				case 16:
					this.Towed = fieldValue;
					break;
				case 17:
					this.Driven = fieldValue;
					break;
				case 18:
					this.Authority = fieldValue;
					break;
				case 19:
					this.HitRun = fieldValue;
					break;
				case 20:
					this.RespondingToEmergency = fieldValue;
					break;
				case 21:
					this.LicenseExp = fieldValue;
					break;
				case 22:
					this.Filler = fieldValue;
					break;
			}

		}


		#endregion


		#region Methods
		public void tClearRec()
		{
			for (Int16 i = 0; i <= this.tFieldCount-1; i++)
			{
				// With AutoTrimFields off, each cleared field holds spaces to its full length
				// rather than an empty string.
				tSetFieldValue(i, String.Empty);
			}
		}



		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared. A null source or a different type
					// leaves this record cleared instead of throwing.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the source's built string, so the fields are split
						// again here under this object's AutoTrimFields setting.
						tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = String.Empty;
					}
				}
				else
				{
					tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any exception clears this record, including the one thrown when reading the
				// property from a source whose type shares only the short name.
				tRecBuffer = String.Empty;
			}
		}

		#region Dispose

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}


		private void Dispose(bool disposing)
		{
			// Calling Dispose more than once has no further effect, since only the flag changes.
			if (!(this._disposed))
			{
				this._disposed = true;
			}
		}

		#endregion

		#endregion

		#region Private Methods
		#region BuildRecord Methods
		private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
		{
			// With trimming on, values are stored trimmed and only padded when the record is
			// built. With it off, they are stored padded to the field length, so getters return
			// trailing spaces and an empty string becomes all spaces.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}


		/// <summary>
		/// This must run before each build, since AddToRecord appends and a second read of
		/// tRecBuffer would otherwise double the record.
		/// </summary>
		private void PrepAddToRecord()
		{
			//basically just reset the buffer to nothing
			_recordToBuild = String.Empty;
		}


		/// <summary>
		/// A length of zero or less appends the text unpadded. The record build always passes -1
		/// and pads beforehand.
		/// </summary>
		private void AddToRecord(String field, Int16 fieldLength)
		{

			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}

		}
		#endregion

		#region GetRecord Methods
		/// <summary>
		/// This must run before the first GetField of each record. It restores the 1-based start so
		/// a second split does not continue from where the last one stopped.
		/// </summary>
		private void PrepGetField(String entireRecord)
		{
			//don't want this method to have a return value explicity,
			//so all we're going to do is place the value into a separate
			//field so that the other functions can work with it
			_recordToSplit = entireRecord;

			//reset the _nextStartField on every record set
			_nextStartField = 1;
		}


		//since we're REQUIRING the use of the Private PrepGetField()
		//field, then we
		private String GetField(Int16 fieldLength)
		{
			//really...this is the whole point of everything we are
			//doing here...be careful not to screw up!

			try	//just surround the whole thing, just in case!
			{
				// _nextStartField is 1-based, so one is subtracted before Substring. If the record
				// is too short for the next field, Substring throws, and the catch returns empty
				// and sets -1, so that field and every later one come back empty. For example, a
				// 200-character record fills the fields through LicenseExp, but Filler asks for
				// 738 characters from index 199 and comes back empty. A null or empty record
				// leaves every field empty the same way.
				String tempField = String.Empty;

				//just in case we've passed ourselves
				//_nextStartField should always be > 0
				//	but be 0-bound, so we'll check for -1
				if (_nextStartField > 0)
				{
					//might have more checking to do
					if (fieldLength > 0)
					{
						//this is a valid "case"...fields of
						//length greater than zero

						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						
						//now increment our next field by the length
						//of the field, because we'll need to know
						//where to start at on our next iteration
						_nextStartField += fieldLength;
						
						//if nextStartField ends up greater than the
						//length of the string we're trying to split,
						//treat this as the same behavior as if we've
						//gone PAST the limit.
						if (_nextStartField > _recordToSplit.Length)
						{
							// This marks the record as used up when a field ends exactly at its
							// end, so later fields read as empty without throwing. A 199-character
							// record stops here after LicenseExp, with 192 + 8 = 200 > 199.
							_nextStartField = -1;
						}
					}
					else
					{
						//this is a valid "case"...fields of
						//length zero...just grab the remaining
						//part of the record into our field

						tempField = _recordToSplit.Substring(_nextStartField - 1);

						//now mark the _nextStartField variable
						//with the flag value of -1...meaning no
						//more fields to process
						_nextStartField = -1;
					}
				}

				//lastly, make sure to return the result
				return tempField;
			}
			catch
			{
				//if this fails, set our flag value to -1 so
				//nothing further can be processed
				_nextStartField = -1;
				
				//we'll just return empty as well
				return String.Empty;
			}
		}


		private String GetRecord(Int16 smallestLength)
		{
			//smallestLength will be set if we're using this method along with PrepAddToRecord
			//method.  If we're just wanting to PrepAddToRecord, we'll want to just return blank spaces
			//up to the smallestLength nmbr.
			String tempStr = String.Empty;

			// A shorter build is padded with spaces to smallestLength, while a longer one is
			// returned whole and never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempStr = _recordToBuild;
				}
			}
			else
			{
				tempStr = _recordToBuild;
			}

			return tempStr;
		}
		#endregion
		#endregion

	}
}
