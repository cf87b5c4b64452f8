#region Using Directives

using System;

#endregion Using Directives

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class MoveInfo : IDisposable, IZalveroCommonObject
	{
		#region Private Variables

		private bool _disposed;
		private bool _autoTrimFields;

		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		#region Table MOVES

		/// <summary>
		/// The record length is the sum of the 14 field widths.
		/// </summary>
		private short _fixedRecordLength = 158;
		/// <summary>
		/// This count must match the cases in the field-number switches below.
		/// </summary>
		private int _fieldCount = 14;

		private string _unitCode = string.Empty;
		private string _currentUnitStatus = string.Empty;
		private string _fromJurisdiction = string.Empty;
		private string _fromStation = string.Empty;
		private string _fromStationSlot = string.Empty;
		private string _toJurisdiction = string.Empty;
		private string _apparatusType = string.Empty;
		private string _toStation = string.Empty;
		private string _toStationSlot = string.Empty;
		private string _dutyCode = string.Empty;
		private string _forCallNum = string.Empty;
		private string _sinceorCheckedDate = string.Empty;
		private string _sinceorCheckedTime = string.Empty;
		private string _filler = string.Empty;

		#endregion Table MOVES

		#endregion Private Variables

		#region Constructor

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		public MoveInfo()
		{ }

		#endregion Constructor

		#region IDisposable

		/// <summary>
		/// Release instance resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region Non-overridden to Mimic Dispose Pattern

		/// <summary>
		/// Disposes of resources used by this instance.
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(Boolean disposing)
		{
			// Only a flag is set, so a second call does nothing more.
			if (!_disposed)
			{
				// Indicate that the instance has been disposed.
				_disposed = true;
			}
		}

		#endregion

		#endregion IDisposable

		#region IZalveroObject Properties

		/// <summary>
		/// Gets and sets a value indicating wether leading and trailing whitespace should be automatically trimmed from field values.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// The flag must be stored before the buffer is reread below, because each field
				// setter consults it when the fields are reassigned. Turning trimming off pads
				// every field back to its full width.
				_autoTrimFields = value;

				// Set the record buffer to itself causing the object to parse it and give the newly set auto trim boolean value a chance to alter the behavior.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Gets the number of fields found in this class.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Gets the number of characters in the fixed data record.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Gets and sets the entire record buffer.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Each value is padded to its width here, so AddToRecord gets -1 and
						// appends it unchanged. Trimmed values therefore still fill their full
						// column in the record.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);

				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					// Fields must be read in field-number order, because GetField advances a
					// cursor by each length that tFieldLength returns.
					if (tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		#endregion IZalveroObject Properties

		#region Public Properties

		#region MOVES Properties

		#region Unit Code

		/// <summary>
		/// Gets and sets unit code value.
		/// </summary>
		public string UnitCode
		{
			get
			{
				return _unitCode;
			}
			set
			{
				// Values longer than the field are cut to its width and are not trimmed, even with
				// AutoTrimFields on. Shorter values are trimmed or padded. A null value throws
				// here, since Length is read first. Every field setter below follows the same
				// rule.
				if (value.Length > 7)
				{
					_unitCode = value.Substring(0, 7);
				}
				else
				{
					_unitCode = GetAutoTrimmedField(value, 7);
				}
			}
		}

		#endregion Unit Code

		#region Current Unit Status

		/// <summary>
		/// Gets and sets current unit status value.
		/// </summary>
		public string CurrentUnitStatus
        {
			get
			{
				return _currentUnitStatus;
			}
			set
			{
				if (value.Length > 1)
				{
					_currentUnitStatus = value.Substring(0, 1);
				}
				else
				{
					_currentUnitStatus = GetAutoTrimmedField(value, 1);
				}
			}
		}

		#endregion Current Unit Status

		#region From Jurisdiction

		/// <summary>
		/// Gets and sets from jurisdiction value.
		/// </summary>
		public string FromJurisdiction
		{
			get
			{
				return _fromJurisdiction;
			}
			set
			{
				if (value.Length > 3)
				{
					_fromJurisdiction = value.Substring(0, 3);
				}
				else
				{
					_fromJurisdiction = GetAutoTrimmedField(value, 3);
				}
			}
		}

		#endregion From Jurisdiction

		#region From Station

		/// <summary>
		/// Gets and sets from station value.
		/// </summary>
		public string FromStation
		{
			get
			{
				return _fromStation;
			}
			set
			{
				if (value.Length > 6)
				{
					_fromStation = value.Substring(0, 6);
				}
				else
				{
					_fromStation = GetAutoTrimmedField(value, 6);
				}
			}
		}

		#endregion From Station

		#region From Station Slot

		/// <summary>
		/// Gets and sets from station slot value.
		/// </summary>
		public string FromStationSlot
		{
			get
			{
				return _fromStationSlot;
			}
			set
			{
				if (value.Length > 1)
				{
					_fromStationSlot = value.Substring(0, 1);
				}
				else
				{
					_fromStationSlot = GetAutoTrimmedField(value, 1);
				}
			}
		}

		#endregion From Station Slot

		#region To Jurisdiction

		/// <summary>
		/// Gets and sets to jurisdiction value.
		/// </summary>
		public string ToJurisdiction
		{
			get
			{
				return _toJurisdiction;
			}
			set
			{
				if (value.Length > 3)
				{
					_toJurisdiction = value.Substring(0, 3);
				}
				else
				{
					_toJurisdiction = GetAutoTrimmedField(value, 3);
				}
			}
		}

		#endregion To Jurisdiction

		#region Apparatus Type

		/// <summary>
		/// Gets and sets apparatus type value.
		/// </summary>
		public string ApparatusType
		{
			get
			{
				return _apparatusType;
			}
			set
			{
				if (value.Length > 1)
				{
					_apparatusType = value.Substring(0, 1);
				}
				else
				{
					_apparatusType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		#endregion Apparatus Type

		#region To Station

		/// <summary>
		/// Gets and sets to station value.
		/// </summary>
		public string ToStation
		{
			get
			{
				return _toStation;
			}
			set
			{
				if (value.Length > 6)
				{
					_toStation = value.Substring(0, 6);
				}
				else
				{
					_toStation = GetAutoTrimmedField(value, 6);
				}
			}
		}

		#endregion To Station

		#region To Station Slot

		/// <summary>
		/// Gets and sets to station slot value.
		/// </summary>
		public string ToStationSlot
		{
			get
			{
				return _toStationSlot;
			}
			set
			{
				if (value.Length > 1)
				{
					_toStationSlot = value.Substring(0, 1);
				}
				else
				{
					_toStationSlot = GetAutoTrimmedField(value, 1);
				}
			}
		}

		#endregion To Station Slot

		#region Duty Code

		/// <summary>
		/// Gets and sets duty code value.
		/// </summary>
		public string DutyCode
		{
			get
			{
				return _dutyCode;
			}
			set
			{
				if (value.Length > 2)
				{
					_dutyCode = value.Substring(0, 2);
				}
				else
				{
					_dutyCode = GetAutoTrimmedField(value, 2);
				}
			}
		}

		#endregion Duty Code

		#region For Call Number

		/// <summary>
		/// Gets and sets for call number value.
		/// </summary>
		public string ForCallNum
		{
			get
			{
				return _forCallNum;
			}
			set
			{
				if (value.Length > 15)
				{
					_forCallNum = value.Substring(0, 15);
				}
				else
				{
					_forCallNum = GetAutoTrimmedField(value, 15);
				}
			}
		}

		#endregion For Call Number

		#region Since or Checked Date

		/// <summary>
		/// Gets and sets since or checked date value.
		/// </summary>
		public string SinceorCheckedDate
		{
			get
			{
				return _sinceorCheckedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_sinceorCheckedDate = value.Substring(0, 8);
				}
				else
				{
					_sinceorCheckedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		#endregion Since or Checked Date

		#region Since or Checked Time

		/// <summary>
		/// Gets and sets since or checked time value.
		/// </summary>
		public string SinceorCheckedTime
		{
			get
			{
				return _sinceorCheckedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_sinceorCheckedTime = value.Substring(0, 4);
				}
				else
				{
					_sinceorCheckedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		#endregion Since or Checked Time

		#region Filler

		/// <summary>
		/// Gets and sets filler value.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 100)
				{
					_filler = value.Substring(0, 100);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 100);
				}
			}
		}

		#endregion Filler

		#endregion MOVES Properties

		#endregion Public Properties

		#region Public Methods

		#region IZalveroObject Methods

		/// <summary>
		/// Returns the field name based on the passed fields number.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "UnitCode";
				case 1:
					return "CurrentUnitStatus";
				case 2:
					return "FromJurisdiction";
				case 3:
					return "FromStation";
				case 4:
					return "FromStationSlot";
				case 5:
					return "ToJurisdiction";
				case 6:
					return "ApparatusType";
				case 7:
					return "ToStation";
				case 8:
					return "ToStationSlot";
				case 9:
					return "DutyCode";
				case 10:
					return "ForCallNum";
				case 11:
					return "SinceorCheckedDate";
				case 12:
					return "SinceorCheckedTime";
				case 13:
					return "Filler";
			}

			// An unknown field number gives an empty name.
			return string.Empty;
		}

		/// <summary>
		/// Returns the field number based on the passed field name.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "UnitCode":
					return 0;
				case "CurrentUnitStatus":
					return 1;
				case "FromJurisdiction":
					return 2;
				case "FromStation":
					return 3;
				case "FromStationSlot":
					return 4;
				case "ToJurisdiction":
					return 5;
				case "ApparatusType":
					return 6;
				case "ToStation":
					return 7;
				case "ToStationSlot":
					return 8;
				case "DutyCode":
					return 9;
				case "ForCallNum":
					return 10;
				case "SinceorCheckedDate":
					return 11;
				case "SinceorCheckedTime":
					return 12;
				case "Filler":
					return 13;
			}

			// -1 marks an unknown name. Names are matched case-sensitively.
			return -1;
		}

		/// <summary>
		/// Returns the index of the start of the passed field number.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each start is the previous start plus the previous length. For example, field 11
			// starts at 31 + 15 = 46, and Filler at 58 plus 100 ends the record at 158.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 8;
				case 3:
					return 11;
				case 4:
					return 17;
				case 5:
					return 18;
				case 6:
					return 21;
				case 7:
					return 22;
				case 8:
					return 28;
				case 9:
					return 29;
				case 10:
					return 31;
				case 11:
					return 46;
				case 12:
					return 54;
				case 13:
					return 58;
			}

			// An unknown field number gives start 0 rather than an error.
			return 0;
		}

		/// <summary>
		/// Returns the number of characters or bytes in the passed field number.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			// These widths sum to 158, the fixed record length, and must equal the width each
			// property setter enforces.
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 1;
				case 2:
					return 3;
				case 3:
					return 6;
				case 4:
					return 1;
				case 5:
					return 3;
				case 6:
					return 1;
				case 7:
					return 6;
				case 8:
					return 1;
				case 9:
					return 2;
				case 10:
					return 15;
				case 11:
					return 8;
				case 12:
					return 4;
				case 13:
					return 100;
			}

			// An unknown field number gives length 0, so it adds nothing to a built record.
			return 0;
		}

		/// <summary>
		/// Returns the field value of the passed field number.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return UnitCode;
				case 1:
					return CurrentUnitStatus;
				case 2:
					return FromJurisdiction;
				case 3:
					return FromStation;
				case 4:
					return FromStationSlot;
				case 5:
					return ToJurisdiction;
				case 6:
					return ApparatusType;
				case 7:
					return ToStation;
				case 8:
					return ToStationSlot;
				case 9:
					return DutyCode;
				case 10:
					return ForCallNum;
				case 11:
					return SinceorCheckedDate;
				case 12:
					return SinceorCheckedTime;
				case 13:
					return Filler;
			}

			return string.Empty;
		}

		/// <summary>
		/// Sets the passed fields value based on the passed field number.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					UnitCode = fieldValue;
					break;
				case 1:
					CurrentUnitStatus = fieldValue;
					break;
				case 2:
					FromJurisdiction = fieldValue;
					break;
				case 3:
					FromStation = fieldValue;
					break;
				case 4:
					FromStationSlot = fieldValue;
					break;
				case 5:
					ToJurisdiction = fieldValue;
					break;
				case 6:
					ApparatusType = fieldValue;
					break;
				case 7:
					ToStation = fieldValue;
					break;
				case 8:
					ToStationSlot = fieldValue;
					break;
				case 9:
					DutyCode = fieldValue;
					break;
				case 10:
					ForCallNum = fieldValue;
					break;
				case 11:
					SinceorCheckedDate = fieldValue;
					break;
				case 12:
					SinceorCheckedTime = fieldValue;
					break;
				case 13:
					Filler = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Clears all field values for this object.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= (tFieldCount - 1); i++)
			{
				// With AutoTrimFields off, each cleared field becomes spaces of its full width,
				// not an empty string.
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Clones the fields of the passed record into this objects fields.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared. The property is then read through this
					// object's type, so a source of a different type with the same name makes
					// GetValue throw, and the catch clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// A mismatched source clears this record rather than leaving old values.
						// An empty buffer gives every field an empty value, which its setter then
						// trims or pads.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion IZalveroObject Methods

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Returns field values that have been trimmed or padded to the full field length.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// With trimming on, " AB " becomes "AB", shorter than the field. With it off, "AB"
			// becomes "AB" plus 5 spaces for a 7-character field.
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
		/// Preps the record for fields to be added to the record.
		/// Clears the _recordToBuild variable.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Builds an entire record from the individual field values, appending them one by one.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		/// <summary>
		/// Preps the passed entire record for fields to be pulled from it.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Reading starts at position 1, the first character.
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns a single field from the passed entire record.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string _field = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Positions here are 1-based, so Substring gets one less. A field that
						// runs past the end of a short record throws. The catch returns empty and
						// ends reading, so every later field is also empty. With a 50-character
						// record, fields 0 to 10 are kept and SinceorCheckedDate onward are lost,
						// even though 4 of its characters are present. A null record throws on the
						// first field and leaves all fields empty.
						_field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// Once the record is used up, later calls return empty. For a
						// 158-character record this happens right after Filler.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A negative length reads the rest of the record into one field and ends
						// reading.
						_field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return _field;
		}

		/// <summary>
		/// Returns the built record, padded to at least the passed smallest length.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string _recBuffer = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// A short build is padded to 158 characters, and a longer one is returned
					// whole. Every setter caps its field at its width, so the built record is
					// exactly 158.
					_recBuffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					_recBuffer = _recordToBuild;
				}
			}
			else
			{
				_recBuffer = _recordToBuild;
			}

			return _recBuffer;
		}

		#endregion Private Methods
	}
}
