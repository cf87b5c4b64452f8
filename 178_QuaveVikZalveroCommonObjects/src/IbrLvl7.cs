using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width arrest record of 104 characters in 16 fields. Field order, lengths and start
	/// positions live in the tField* switches below, and they must agree with each other and with
	/// the property setters.
	/// </summary>
	[Serializable]
	public class IbrLvl7 : IDisposable, IZalveroCommonObject
	{

		#region Local Constants

		/// <summary>
		/// Equals the sum of all field lengths: 9+12+2+8+1+3+4+1+1+1+1+1+2+4+4+50 = 104. If any
		/// field length changes, this must change too.
		/// </summary>
		private short _fixedRecordLength = 104;
		/// <summary>
		/// Must match the number of cases in tFieldName, tFieldLength, tGetFieldValue and
		/// tSetFieldValue. The build and split loops run from 0 to this count minus one.
		/// </summary>
		private int _fieldCount = 16;

		#endregion

		#region Local Instance Variables

		private bool _disposed = false;

		private bool _autoTrimFields = false;

		private string _recordToSplit;
		/// <summary>
		/// One-based cursor into _recordToSplit. A value of -1 means the line is used up or a read
		/// failed, and every later field then reads as empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		// A list of all properties for this class
		// Note the order of these properties is important.

		private string _oRINumber = String.Empty;
		private string _arrestNumber = String.Empty;
		private string _sequenceNumber = String.Empty;
		private string _arrestDate = String.Empty;
		private string _arrestType = String.Empty;
		private string _uCRArrestOffense = String.Empty;
		private string _arresteeAge = String.Empty;
		private string _arresteeSex = String.Empty;
		private string _arresteeRace = String.Empty;
		private string _arresteeEthnicity = String.Empty;
		private string _arresteeResidency = String.Empty;
		private string _dispositionArresteeUnder18 = String.Empty;
		private string _tapeMonth = String.Empty;
		private string _tapeYear = String.Empty;
		private string _cityIndicator = String.Empty;
		private string _filler = String.Empty;


		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// The flag must be set before the round trip below. The rebuild pads every field
				// to full width, and the reparse sends each one back through its setter, which
				// then trims or pads under the new mode.
				_autoTrimFields = value;

				// Force fields to either grow or shrink
				tRecBuffer = tRecBuffer;
			}
		}

		public string tRecBuffer
		{
			get
			{
				string retVal = string.Empty;

				// Start the rec
				PrepAddToRecord();

				// Add the fields
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Padding here keeps each field at full width even when auto-trim has
						// stored a shorter value, so the built line always matches the start
						// positions.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				// Get the complete record
				return GetRecord(tFixedRecLen);
			}

			set
			{
				// Set the record
				PrepGetField(value);

				// Load the fields
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Fields are read strictly in order, each starting where the last one
						// ended. If the line is too short for a field, that field and every field
						// after it are blanked rather than keeping a partial value.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// ORI NUMBER Length Max: 9 Length Min: 9 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>ORI NUMBER</returns>
		public string ORINumber
		{
			get
			{
				return _oRINumber;
			}
			set
			{
				// A value longer than 9 keeps its leftmost 9 characters and is not trimmed, even
				// with auto-trim on. A shorter one is trimmed or padded to 9. The value must not
				// be null, since its Length is read first.
				if (value.Length > 9) _oRINumber = value.Substring(0, 9);
				else _oRINumber = GetAutoTrimmedField(value, 9);
			}
		}

		/// <summary>
		/// ARREST NUMBER Length Max: 12 Length Min: 12 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>ARREST NUMBER</returns>
		public string ArrestNumber
		{
			get
			{
				return _arrestNumber;
			}
			set
			{
				if (value.Length > 12) _arrestNumber = value.Substring(0, 12);
				else _arrestNumber = GetAutoTrimmedField(value, 12);
			}
		}

		/// <summary>
		/// SEQUENCE NUMBER Length Max: 2 Length Min: 2 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>SEQUENCE NUMBER</returns>
		public string SequenceNumber
		{
			get
			{
				return _sequenceNumber;
			}
			set
			{
				if (value.Length > 2) _sequenceNumber = value.Substring(0, 2);
				else _sequenceNumber = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// DATE ARRESTED Length Max: 8 Length Min: 8 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>DATE ARRESTED</returns>
		public string ArrestDate
		{
			get
			{
				return _arrestDate;
			}
			set
			{
				if (value.Length > 8) _arrestDate = value.Substring(0, 8);
				else _arrestDate = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// ARREST TYPE Length Max: 1 Length Min: 1 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>ARREST TYPE</returns>
		public string ArrestType
		{
			get
			{
				return _arrestType;
			}
			set
			{
				if (value.Length > 1) _arrestType = value.Substring(0, 1);
				else _arrestType = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// UCR ARREST OFFENSE CODE Length Max: 3 Length Min: 3 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>UCR ARREST OFFENSE CODE</returns>
		public string UCRArrestOffense
		{
			get
			{
				return _uCRArrestOffense;
			}
			set
			{
				if (value.Length > 3) _uCRArrestOffense = value.Substring(0, 3);
				else _uCRArrestOffense = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// ARRESTEE AGE Length Max: 4 Length Min: 4 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>ARRESTEE AGE</returns>
		public string ArresteeAge
		{
			get
			{
				return _arresteeAge;
			}
			set
			{
				if (value.Length > 4) _arresteeAge = value.Substring(0, 4);
				else _arresteeAge = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// ARRESTEE SEX CODE Length Max: 1 Length Min: 1 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>ARRESTEE SEX CODE</returns>
		public string ArresteeSex
		{
			get
			{
				return _arresteeSex;
			}
			set
			{
				if (value.Length > 1) _arresteeSex = value.Substring(0, 1);
				else _arresteeSex = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// ARRESTEE RACE Length Max: 1 Length Min: 1 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>ARRESTEE RACE</returns>
		public string ArresteeRace
		{
			get
			{
				return _arresteeRace;
			}
			set
			{
				if (value.Length > 1) _arresteeRace = value.Substring(0, 1);
				else _arresteeRace = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// ARRESTEE ETHNICITY Length Max: 1 Length Min: 1 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>ARRESTEE ETHNICITY</returns>
		public string ArresteeEthnicity
		{
			get
			{
				return _arresteeEthnicity;
			}
			set
			{
				if (value.Length > 1) _arresteeEthnicity = value.Substring(0, 1);
				else _arresteeEthnicity = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// ARRESTEE RESIDENCY Length Max: 1 Length Min: 1 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>ARRESTEE RESIDENCY</returns>
		public string ArresteeResidency
		{
			get
			{
				return _arresteeResidency;
			}
			set
			{
				if (value.Length > 1) _arresteeResidency = value.Substring(0, 1);
				else _arresteeResidency = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// DISPOSITION OF ARRESTEE UNDER 18 Length Max: 1 Length Min: 1 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>DISPOSITION OF ARRESTEE UNDER 18</returns>
		public string DispositionArresteeUnder18
		{
			get
			{
				return _dispositionArresteeUnder18;
			}
			set
			{
				if (value.Length > 1) _dispositionArresteeUnder18 = value.Substring(0, 1);
				else _dispositionArresteeUnder18 = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// TAPE MONTH Length Max: 2 Length Min: 2 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>TAPE MONTH</returns>
		public string TapeMonth
		{
			get
			{
				return _tapeMonth;
			}
			set
			{
				if (value.Length > 2) _tapeMonth = value.Substring(0, 2);
				else _tapeMonth = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// TAPE YEAR Length Max: 4 Length Min: 4 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>TAPE YEAR</returns>
		public string TapeYear
		{
			get
			{
				return _tapeYear;
			}
			set
			{
				if (value.Length > 4) _tapeYear = value.Substring(0, 4);
				else _tapeYear = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// NIBRS CITY INDICATOR Length Max: 4 Length Min: 4 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>NIBRS CITY INDICATOR</returns>
		public string CityIndicator
		{
			get
			{
				return _cityIndicator;
			}
			set
			{
				if (value.Length > 4) _cityIndicator = value.Substring(0, 4);
				else _cityIndicator = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// FILLER Length Max: 50 Length Min: 50 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>FILLER</returns>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 50) _filler = value.Substring(0, 50);
				else _filler = GetAutoTrimmedField(value, 50);
			}
		}

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}



		#endregion

		#region Constructors / Destructors

		public IbrLvl7()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion
   
		#region IZalveroCommonObject Implementation

		/// <summary>
		/// The index order here defines the layout. An index outside 0 to 15 gives an empty name.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ORINumber";
				case 1:
					return "ArrestNumber";
				case 2:
					return "SequenceNumber";
				case 3:
					return "ArrestDate";
				case 4:
					return "ArrestType";
				case 5:
					return "UCRArrestOffense";
				case 6:
					return "ArresteeAge";
				case 7:
					return "ArresteeSex";
				case 8:
					return "ArresteeRace";
				case 9:
					return "ArresteeEthnicity";
				case 10:
					return "ArresteeResidency";
				case 11:
					return "DispositionArresteeUnder18";
				case 12:
					return "TapeMonth";
				case 13:
					return "TapeYear";
				case 14:
					return "CityIndicator";
				case 15:
					return "Filler";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Matching is case-sensitive, and an unknown name gives -1.
		/// </summary>
		public short tFieldByName(String fieldName)
		{
			// This routine returns the field number of a field given its name
			switch (fieldName)
			{
				case "ORINumber":
					return 0;
				case "ArrestNumber":
					return 1;
				case "SequenceNumber":
					return 2;
				case "ArrestDate":
					return 3;
				case "ArrestType":
					return 4;
				case "UCRArrestOffense":
					return 5;
				case "ArresteeAge":
					return 6;
				case "ArresteeSex":
					return 7;
				case "ArresteeRace":
					return 8;
				case "ArresteeEthnicity":
					return 9;
				case "ArresteeResidency":
					return 10;
				case "DispositionArresteeUnder18":
					return 11;
				case "TapeMonth":
					return 12;
				case "TapeYear":
					return 13;
				case "CityIndicator":
					return 14;
				case "Filler":
					return 15;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Each start is the sum of the lengths before it, e.g. ArrestDate at 9+12+2 = 23. An
		/// unknown field number also returns 0, the same as ORINumber.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// This routine returns the field's start position in the total record
			// Array indexes are zero based
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 9;
				case 2:
					return 21;
				case 3:
					return 23;
				case 4:
					return 31;
				case 5:
					return 32;
				case 6:
					return 35;
				case 7:
					return 39;
				case 8:
					return 40;
				case 9:
					return 41;
				case 10:
					return 42;
				case 11:
					return 43;
				case 12:
					return 44;
				case 13:
					return 46;
				case 14:
					return 50;
				case 15:
					return 54;
			}
			return 0;
		}

		/// <summary>
		/// An unknown field number gives length 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			// This routine returns the field's length

			switch (fieldNumber)
			{
				case 0:
					return 9;
				case 1:
					return 12;
				case 2:
					return 2;
				case 3:
					return 8;
				case 4:
					return 1;
				case 5:
					return 3;
				case 6:
					return 4;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 2;
				case 13:
					return 4;
				case 14:
					return 4;
				case 15:
					return 50;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return ORINumber;
				case 1:
					return ArrestNumber;
				case 2:
					return SequenceNumber;
				case 3:
					return ArrestDate;
				case 4:
					return ArrestType;
				case 5:
					return UCRArrestOffense;
				case 6:
					return ArresteeAge;
				case 7:
					return ArresteeSex;
				case 8:
					return ArresteeRace;
				case 9:
					return ArresteeEthnicity;
				case 10:
					return ArresteeResidency;
				case 11:
					return DispositionArresteeUnder18;
				case 12:
					return TapeMonth;
				case 13:
					return TapeYear;
				case 14:
					return CityIndicator;
				case 15:
					return Filler;
				default:
					return String.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					ORINumber = fieldValue;
					break;
				case 1:
					ArrestNumber = fieldValue;
					break;
				case 2:
					SequenceNumber = fieldValue;
					break;
				case 3:
					ArrestDate = fieldValue;
					break;
				case 4:
					ArrestType = fieldValue;
					break;
				case 5:
					UCRArrestOffense = fieldValue;
					break;
				case 6:
					ArresteeAge = fieldValue;
					break;
				case 7:
					ArresteeSex = fieldValue;
					break;
				case 8:
					ArresteeRace = fieldValue;
					break;
				case 9:
					ArresteeEthnicity = fieldValue;
					break;
				case 10:
					ArresteeResidency = fieldValue;
					break;
				case 11:
					DispositionArresteeUnder18 = fieldValue;
					break;
				case 12:
					TapeMonth = fieldValue;
					break;
				case 13:
					TapeYear = fieldValue;
					break;
				case 14:
					CityIndicator = fieldValue;
					break;
				case 15:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// With auto-trim off, each field becomes spaces of its full width. With it on, each field
		/// becomes empty, yet tRecBuffer still yields 104 spaces.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
			{
				tSetFieldValue(fieldNumber, String.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared. If a same-named type from another
					// namespace is passed, reading the property through this type's PropertyInfo
					// throws, and the catch below blanks the record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// Copies by round-tripping the source's built line, so the values pass
						// through this object's setters under its own auto-trim mode.
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				// A null source, a different type or any failure leaves this record blank, the
				// same as parsing an empty line.
				tRecBuffer = String.Empty;
			}
		}

		#endregion

		#region Local Methods

		/// <summary>
		/// Trim removes spaces at both ends, while padding only adds spaces on the right.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) return fieldValue.Trim();
			else return fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			// Prepare to build a record
			_recordToBuild = string.Empty;
		}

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

		private void PrepGetField(string entireRecord)
		{
			// Get ready to split a record into fields
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			var retVal = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Get fixed field
						retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Reading a field that ends exactly at the last character also moves the
						// cursor past the end, so any later read returns empty.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Get rest of string 
						retVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when the field runs past the end of the line or the line is
				// null. The cursor is set to -1 so all remaining fields come back empty too.
				_nextStartField = -1;
				return string.Empty;
			}
			return retVal;
		}

		/// <summary>
		/// Pads a short build out to the fixed length, and returns a build that is already that
		/// long or longer unchanged. For example, a 100-character build gets 4 trailing spaces.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retVal = string.Empty;

			// Is the record built shorter than the fixed length?
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// Build fixed record length
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					// Build variable length record (rest of struct)
					retVal = _recordToBuild;
				}
			}
			else
			{
				// Build rec from what was put into it with the structure
				retVal = _recordToBuild;
			}
			return retVal;
		}

		#endregion
	}
}
