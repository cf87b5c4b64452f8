using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Holds one 82-character record of eleven fields. Numbers 0 to 10 must map to the same field
	/// in every switch below, since tRecBuffer builds and GetField splits in that number order.
	/// </summary>
	[Serializable()]
	public class InjScrMAString : IDisposable, IZalveroCommonObject
	{
		readonly int _fieldCount = 11;
		/// <summary>
		/// Must equal the sum of the field lengths: 1+2+2+2+2+2+5+30+5+30+1 = 82.
		/// </summary>
		readonly short _fixedRecordLength = 82;
		#region Constructor - Destructor

		public InjScrMAString() {}

		#region IDisposable Members

		private bool _disposed = false;

		/// <summary>
		/// Cleans up all memory relating to this object.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Cleans up all memory relating to this object.
		/// </summary>
		/// <param name="disposing">when True, frees other objects.</param>
		private void Dispose(bool disposing)
		{
			if (_disposed == false)
				_disposed = true;
		}
		#endregion

		#endregion

		#region Pass-Through Records Properties

		/// <summary>
		/// Returns the name of the field with the given number.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Ejected";
				case 1:
					return "InjurySeverity";
				case 2:
					return "PersonInjured1";
				case 3:
					return "PersonInjured2";
				case 4:
					return "Restraint1";
				case 5:
					return "Restraint2";
				case 6:
					return "TakenToCode";
				case 7:
					return "TakenToDesc";
				case 8:
					return "TakenByCode";
				case 9:
					return "TakenByDesc";
				case 10:
					return "Ambulance";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive; unknown or null names return -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Ejected":
					return 0;
				case "InjurySeverity":
					return 1;
				case "PersonInjured1":
					return 2;
				case "PersonInjured2":
					return 3;
				case "Restraint1":
					return 4;
				case "Restraint2":
					return 5;
				case "TakenToCode":
					return 6;
				case "TakenToDesc":
					return 7;
				case "TakenByCode":
					return 8;
				case "TakenByDesc":
					return 9;
				case "Ambulance":
					return 10;
				default:
					return -1;
			}
		}

		/// <summary>
		/// These are zero-based offsets, each the previous start plus the previous length:
		/// TakenToDesc starts at 11 + 5 = 16 and Ambulance at 51 + 30 = 81. The split counts its
		/// own position and does not read these, so a length change must be made here as well.
		/// Unknown numbers return 0, the same as Ejected.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 3;
				case 3:
					return 5;
				case 4:
					return 7;
				case 5:
					return 9;
				case 6:
					return 11;
				case 7:
					return 16;
				case 8:
					return 46;
				case 9:
					return 51;
				case 10:
					return 81;
				default:
					return 0;
			}
		}

		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 2;
				case 2:
					return 2;
				case 3:
					return 2;
				case 4:
					return 2;
				case 5:
					return 2;
				case 6:
					return 5;
				case 7:
					return 30;
				case 8:
					return 5;
				case 9:
					return 30;
				case 10:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the whole formatted and padded record.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (Int16 thisFieldNum = 0; thisFieldNum <= tFieldCount - 1; thisFieldNum++)
				{
					if (tFieldName(thisFieldNum) != "VarPortion")
					{
						// Each value is padded back to full width, so a trimmed TakenToDesc of
						// "ER" still fills 30 characters and TakenByCode stays at offset 46.
						AddToRecord(tGetFieldValue(thisFieldNum).PadRight(tFieldLength(thisFieldNum)), -1);
					}
					else if (tFieldName(thisFieldNum) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(thisFieldNum), -1);
					}
				}
				// Every field is already at full width, so the result is exactly 82 characters.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// The split reads fields in order, and characters past the 82nd are ignored. A
				// record cut to 20 characters keeps fields 0 to 6, which end at offset 16.
				// TakenToDesc needs offsets 16 to 45, so it and every later field come back blank.
				// A null record blanks every field.
				PrepGetField(value);
				for (Int16 thisFieldNum = 0; thisFieldNum <= tFieldCount - 1; thisFieldNum++)
				{
					if (tFieldName(thisFieldNum) != "VarPortion")
					{
						tSetFieldValue(thisFieldNum, GetField(tFieldLength(thisFieldNum)));
					}
					else if (tFieldName(thisFieldNum) == "VarPortion")
					{
						tSetFieldValue(thisFieldNum, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Returns the number of top-level fields in the record
		/// </summary>
		public Int32 tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <summary>
		/// Returns the length of the fixed portion of the record.
		/// </summary>
		public Int16 tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Ejected;
				case 1:
					return InjurySeverity;
				case 2:
					return PersonInjured1;
				case 3:
					return PersonInjured2;
				case 4:
					return Restraint1;
				case 5:
					return Restraint2;
				case 6:
					return TakenToCode;
				case 7:
					return TakenToDesc;
				case 8:
					return TakenByCode;
				case 9:
					return TakenByDesc;
				case 10:
					return Ambulance;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Ejected = fieldValue;
					break;
				case 1:
					InjurySeverity = fieldValue;
					break;
				case 2:
					PersonInjured1 = fieldValue;
					break;
				case 3:
					PersonInjured2 = fieldValue;
					break;
				case 4:
					Restraint1 = fieldValue;
					break;
				case 5:
					Restraint2 = fieldValue;
					break;
				case 6:
					TakenToCode = fieldValue;
					break;
				case 7:
					TakenToDesc = fieldValue;
					break;
				case 8:
					TakenByCode = fieldValue;
					break;
				case 9:
					TakenByDesc = fieldValue;
					break;
				case 10:
					Ambulance = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for (Int16 fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
				tSetFieldValue(fieldNum, string.Empty);
		}

		/// <summary>
		/// Types are matched by simple name only, and the property is read through this type. The
		/// copy passes through the text record, so this object's AutoTrimFields decides the stored
		/// form. A null source, another type or any failure blanks every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region Pass-Through Fields

		string _ejected = string.Empty;
		string _injurySeverity = string.Empty;
		string _personInjured1 = string.Empty;
		string _personInjured2 = string.Empty;
		string _restraint1 = string.Empty;
		string _restraint2 = string.Empty;
		string _takenToCode = string.Empty;
		string _takenToDesc = string.Empty;
		string _takenByCode = string.Empty;
		string _takenByDesc = string.Empty;
		string _ambulance = string.Empty;

		private bool _autoTrimFields = false;

		/// <summary>
		/// If True, trims the value of any field to its "smallest length".
		/// Otherwise, pads its value out to occupy its entire space.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// The flag is set first so that the rebuild and re-split push every stored value
				// through its setter under the new mode.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// Returns/sets 1 - 1 Character. 1=Not Ejected, 2=Partially Ejected, 3=Totally Ejected, 4=Trapped By Object, 9=Unknown
		/// </summary>
		public string Ejected
		{
			// All setters share one rule. Input longer than the field keeps its first characters
			// with no trimming, so " 1" stores " ". Shorter input is trimmed or padded by
			// GetAutoTrimmedField. Null input throws on the Length check.
			get { return _ejected; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(0))
					_ejected = value.Substring(0, tFieldLength(0));
				else
					_ejected = GetAutoTrimmedField(value, tFieldLength(0));
			}
		}

		/// <summary>
		/// Returns/sets 2 - 2 Characters. 00=No Apparent, 10=Possible, 12=Suspected Minor, 20=Moderate, 22=Suspected Serious, 30=Severe, 40=Fatality, 99=Unknown. 1st Char=FBI
		/// </summary>
		public string InjurySeverity
		{
			get { return _injurySeverity; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(1))
					_injurySeverity = value.Substring(0, tFieldLength(1));
				else
					_injurySeverity = GetAutoTrimmedField(value, tFieldLength(1));
			}
		}

		/// <summary>
		/// Returns/sets 2 - 2 Characters. 01=Driver,02=Front center OR Not Applicable,03=Passenger, 04=2nd Row Left,05=2nd Row Center,06=2nd Row Right,07=3rd Row Left,08=3rd Row Center,09=3rd Row Right,10=Pedestrian,11=Pedalcyclist,12=Conveyance Operator, 13=Passenger On Conveyance, 99=Unknown
		/// </summary>
		public string PersonInjured1
		{
			get { return _personInjured1; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(2))
					_personInjured1 = value.Substring(0, tFieldLength(2));
				else
					_personInjured1 = GetAutoTrimmedField(value, tFieldLength(2));
			}
		}

		/// <summary>
		/// Returns/sets 2 - 2 Characters. 01=Driver,02=Front center OR Not Applicable,03=Passenger, 04=2nd Row Left,05=2nd Row Center,06=2nd Row Right,07=3rd Row Left,08=3rd Row Center,09=3rd Row Right,10=Pedestrian,11=Pedalcyclist,12=Conveyance Operator, 13=Passenger On Conveyance, 99=Unknown
		/// </summary>
		public string PersonInjured2
		{
			get { return _personInjured2; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(3))
					_personInjured2 = value.Substring(0, tFieldLength(3));
				else
					_personInjured2 = GetAutoTrimmedField(value, tFieldLength(3));
			}
		}

		/// <summary>
		/// Returns/sets 2 - 2 Characters. 1=Lap Belt,2=Belt and Shoulder,3=Shoulder Only,4=Child Seat Back,5=Child Seat Front OR Drivers and Automatic Restraints OR Not Used,6=Safety Lock,9=Unknown
		/// </summary>
		public string Restraint1
		{
			get { return _restraint1; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(4))
					_restraint1 = value.Substring(0, tFieldLength(4));
				else
					_restraint1 = GetAutoTrimmedField(value, tFieldLength(4));
			}
		}

		/// <summary>
		/// Returns/sets 2 - 2 Characters. 1=Lap Belt,2=Belt and Shoulder,3=Shoulder Only,4=Child Seat Back,5=Child Seat Front OR Drivers and Automatic Restraints OR Not Used,6=Safety Lock,9=Unknown
		/// </summary>
		public string Restraint2
		{
			get { return _restraint2; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(5))
					_restraint2 = value.Substring(0, tFieldLength(5));
				else
					_restraint2 = GetAutoTrimmedField(value, tFieldLength(5));
			}
		}

		/// <summary>
		/// Returns/sets 5 - 5 Characters. (NHTSA 5007) Destination (Location to which person is being transported or facility code (is so specify): 1=Home,2=Doctors Office,3=Other,4=Fused for Treatment,5=Refused for Transport,9=Unknown
		/// </summary>
		public string TakenToCode
		{
			get { return _takenToCode; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(6))
					_takenToCode = value.Substring(0, tFieldLength(6));
				else
					_takenToCode = GetAutoTrimmedField(value, tFieldLength(6));
			}
		}

		/// <summary>
		/// Returns/sets 0 - 30 Characters. Location to which person is transported and facility name. This is used to map the Injured/Taken TO site if no code is specified. Either this or TakenToCode field must be specified for service to process the INJURY/SUSPECT SCREEN.
		/// </summary>
		public string TakenToDesc
		{
			// With AutoTrimFields off, a short description is stored padded to 30 characters, so
			// its Length is always 30.
			get { return _takenToDesc; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(7))
					_takenToDesc = value.Substring(0, tFieldLength(7));
				else
					_takenToDesc = GetAutoTrimmedField(value, tFieldLength(7));
			}
		}

		/// <summary>
		/// Returns/sets 5 - 5 Characters. (NHTSA 5006) Taken By: 1=Ambulance,2=Other Law Enforcement,3=Medical Examiner,4=Tow Truck,5=Other OR Voluntary,6=Air Provided,9=Unknown
		/// </summary>
		public string TakenByCode
		{
			get { return _takenByCode; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(8))
					_takenByCode = value.Substring(0, tFieldLength(8));
				else
					_takenByCode = GetAutoTrimmedField(value, tFieldLength(8));
			}
		}

		/// <summary>
		/// Returns/sets 30 - 30 Characters. Text Description of who took the injured party to the incident. This is used to map the Injured/Taken BY site if no code is specified. Either this or TakenByCode field must be specified for service to process the INJURY/SUSPECT SCREEN.
		/// </summary>
		public string TakenByDesc
		{
			get { return _takenByDesc; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(9))
					_takenByDesc = value.Substring(0, tFieldLength(9));
				else
					_takenByDesc = GetAutoTrimmedField(value, tFieldLength(9));
			}
		}

		/// <summary>
		/// Returns/sets 1 - 1 Character. 1=Ambulance,2=Ambulance Refused,3=Fire Ambulance,4=Fire Ambulance Refused,9=Unknown
		/// </summary>
		public string Ambulance
		{
			get { return _ambulance; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(10))
					_ambulance = value.Substring(0, tFieldLength(10));
				else
					_ambulance = GetAutoTrimmedField(value, tFieldLength(10));
			}
		}
		#endregion

		#region Utility Functions and Subs

		#region Field Utility Functions and Subs

		/// <summary>
		/// Trim removes leading spaces too, so " 9" in a 2-character field becomes "9", and a blank
		/// field becomes empty.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if (_autoTrimFields == true)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		#endregion

		#region Record Utility Functions and Subs

		// These are private variables that are used to assist with the assembly and parsing
		// of the record portion of this object into and from its property values.
		private string _recordToBuild = string.Empty;
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// This is the one-based position of the next unread character; -1 means the record is used
		/// up. The state lives in the instance, so one instance builds or splits one record at a
		/// time.
		/// </summary>
		private Int16 _nextStartField = 1;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the piece. tRecBuffer passes -1 because it has already padded
		/// each value.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}

		/// <summary>
		/// Resetting to 1 makes every split start at the first character, even after an earlier
		/// split ended at -1.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(Int16 fieldLength)
		{
			string thisField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// The largest sum is 82 + 1 = 83, which fits in Int16.
						_nextStartField = (Int16)(_nextStartField + fieldLength);
						// Reaching exactly past the last character ends the split, so later fields
						// read empty without an exception.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1; // To signify that there are no more fields in this record
					}
					else // No more fields in the record; just grab what's left
					{
						thisField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1; // To signify that there are no more fields in this record
					}
				}
			}
			catch
			{
				// To signify that there are no more fields in this record
				_nextStartField = -1;
				// A record too short for the field throws in Substring. The catch turns that into
				// an empty field and stops all further reads.
				return string.Empty;
			}
			return thisField;
		}

		/// <summary>
		/// Pads a short record up to smallestLength but never cuts a longer one.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string record = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					record = _recordToBuild;
			}
			else
				record = _recordToBuild;
			return record;
		}
		#endregion

		#endregion
	}
}
