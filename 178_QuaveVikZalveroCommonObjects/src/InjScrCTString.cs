using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Holds one 8-character record of six coded fields. Field numbers 0 to 5 must mean the same
	/// field in every switch below, because tRecBuffer walks the fields by number in that order.
	/// </summary>
	[Serializable()]
	public class InjScrCTString : IDisposable, IZalveroCommonObject
	{
		readonly int _fieldCount = 6;
		/// <summary>
		/// Must equal the sum of the field lengths: 1+2+1+1+1+2 = 8.
		/// </summary>
		readonly short _fixedRecordLength = 8;
		#region Constructor - Destructor

		public InjScrCTString() {}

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
					return "InjurySeverity";
				case 1:
					return "SeatPos";
				case 2:
					return "ProtectionSystemUsed";
				case 3:
					return "Airbag";
				case 4:
					return "Ejection";
				case 5:
					return "PedManeuver";
				default:
					return string.Empty;
			}
		}

		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "InjurySeverity":
					return 0;
				case "SeatPos":
					return 1;
				case "ProtectionSystemUsed":
					return 2;
				case "Airbag":
					return 3;
				case "Ejection":
					return 4;
				case "PedManeuver":
					return 5;
				default:
					return -1;
			}
		}

		/// <summary>
		/// These are zero-based offsets, and each start is the previous start plus the previous
		/// length. For example, SeatPos starts at 1 and is 2 long, so ProtectionSystemUsed starts
		/// at 3. tRecBuffer does not read these values, so a changed length must also be changed
		/// here. Unknown numbers return 0, the same as field 0.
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
					return 4;
				case 4:
					return 5;
				case 5:
					return 6;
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
					return 1;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 2;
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
						// Each value is padded back to its full length even when AutoTrimFields
						// stored it trimmed, so every field keeps its offset.
						AddToRecord(tGetFieldValue(thisFieldNum).PadRight(tFieldLength(thisFieldNum)), -1);
					}
					else if (tFieldName(thisFieldNum) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(thisFieldNum), -1);
					}
				}
				// Every field is already at full width, so the result is exactly 8 characters.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// The split reads left to right, and characters past the eighth are ignored. A
				// field that runs past the end comes back blank, and so does every field after it.
				// For example, "1A" gives InjurySeverity "1" and leaves SeatPos and the rest
				// blank. A null record blanks every field.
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
					return InjurySeverity;
				case 1:
					return SeatPos;
				case 2:
					return ProtectionSystemUsed;
				case 3:
					return Airbag;
				case 4:
					return Ejection;
				case 5:
					return PedManeuver;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					InjurySeverity = fieldValue;
					break;
				case 1:
					SeatPos = fieldValue;
					break;
				case 2:
					ProtectionSystemUsed = fieldValue;
					break;
				case 3:
					Airbag = fieldValue;
					break;
				case 4:
					Ejection = fieldValue;
					break;
				case 5:
					PedManeuver = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for (Int16 fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
				tSetFieldValue(fieldNum, string.Empty);
		}

		/// <summary>
		/// Types are matched by simple name only. The copy goes through the text record, so values
		/// are re-formatted under this object's AutoTrimFields, not the source's. A null source,
		/// another type or any failure blanks every field.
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

		string _injurySeverity = string.Empty;
		string _seatPos = string.Empty;
		string _protectionSystemUsed = string.Empty;
		string _airbag = string.Empty;
		string _ejection = string.Empty;
		string _pedManeuver = string.Empty;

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
				// The flag is set first so that rebuilding and re-splitting the record runs every
				// stored value back through its setter under the new mode.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// Returns/sets 1 - 1 Character. Severity of injury based upon FBI-CODE field. Used for 'Victim Total' and 'Accident Total' Injury (DOT FORM NHTSA, NA-16) counts. 0='None', 1='Low', 2='Mod', 3='High', 4='Fatality', 9='Unknown'
		/// </summary>
		public string InjurySeverity
		{
			// All setters share one rule. Input longer than the field keeps its first characters
			// untouched, so " 5" in this 1-character field stores " ". Shorter input goes to
			// GetAutoTrimmedField. Null input throws on the Length check.
			get { return _injurySeverity; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(0))
					_injurySeverity = value.Substring(0, tFieldLength(0));
				else
					_injurySeverity = GetAutoTrimmedField(value, tFieldLength(0));
			}
		}

		/// <summary>
		/// Returns/sets 2 - 2 Characters. Seating position of the victim in the vehicle. If the person is a pedestrian, pedial cyclist, motorcyclist, etc., specify PedManeuver instead.
		/// </summary>
		public string SeatPos
		{
			get { return _seatPos; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(1))
					_seatPos = value.Substring(0, tFieldLength(1));
				else
					_seatPos = GetAutoTrimmedField(value, tFieldLength(1));
			}
		}

		/// <summary>
		/// Returns/sets 1 - 1 Character. Code depicting first protection system used by vehicle occupant. If the person is a pedestrian, pedial cyclist, motorcyclist, etc., specify PedManeuver instead.
		/// </summary>
		public string ProtectionSystemUsed
		{
			get { return _protectionSystemUsed; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(2))
					_protectionSystemUsed = value.Substring(0, tFieldLength(2));
				else
					_protectionSystemUsed = GetAutoTrimmedField(value, tFieldLength(2));
			}
		}

		/// <summary>
		/// Returns/sets 1 - 1 Character. Code depicting airbag status. If the person is a pedestrian, pedial cyclist, motorcyclist, etc., specify PedManeuver instead.
		/// </summary>
		public string Airbag
		{
			get { return _airbag; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(3))
					_airbag = value.Substring(0, tFieldLength(3));
				else
					_airbag = GetAutoTrimmedField(value, tFieldLength(3));
			}
		}

		/// <summary>
		/// Returns/sets 1 - 1 Character. Code depicting ejection of this passenger from the vehicle. If the person is a pedestrian, pedial cyclist, motorcyclist, etc., specify PedManeuver instead.
		/// </summary>
		public string Ejection
		{
			get { return _ejection; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(4))
					_ejection = value.Substring(0, tFieldLength(4));
				else
					_ejection = GetAutoTrimmedField(value, tFieldLength(4));
			}
		}

		/// <summary>
		/// Returns/sets 2 - 2 Characters. Code depicting pedestrian, bicyclist, motocyclist, driver/passenger in vehicle-not-in-transport or other injury subject maneuver.
		/// </summary>
		public string PedManeuver
		{
			get { return _pedManeuver; }
			set
			{
				// Fixed-Length String
				if (value.Length > tFieldLength(5))
					_pedManeuver = value.Substring(0, tFieldLength(5));
				else
					_pedManeuver = GetAutoTrimmedField(value, tFieldLength(5));
			}
		}
		#endregion

		#region Utility Functions and Subs

		#region Field Utility Functions and Subs

		/// <summary>
		/// Trim also strips leading spaces, so " 5" in a 2-character field becomes "5", and an
		/// all-blank field becomes empty.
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
		/// This is the one-based position of the next unread character; -1 means nothing is left to
		/// read. The state lives in the instance, so one instance builds or splits one record at a
		/// time.
		/// </summary>
		private Int16 _nextStartField = 1;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, Int16 fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}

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
						_nextStartField = (Int16)(_nextStartField + fieldLength);
						// Reading exactly to the last character also ends the split, so later
						// fields come back empty without an exception.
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
