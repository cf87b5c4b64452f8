using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width record of 628 characters in 7 fields. Most of it is one 600-character LEOKA data
	/// block, stored as a single field.
	/// </summary>
	[Serializable]
	public class IbrLvlL : IDisposable, IZalveroCommonObject
	{

		#region Local Constants

		/// <summary>
		/// Equals the sum of the field lengths: 9+8+1+600+2+4+4 = 628.
		/// </summary>
		private short _fixedRecordLength = 628;
		/// <summary>
		/// Must match the cases in the tField* switches, and the loops use it as their upper bound.
		/// </summary>
		private int _fieldCount = 7;

		#endregion

		#region Local Instance Variables

		private bool _disposed = false;

		private bool _autoTrimFields = false;

		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		// A list of all properties for this class
		// Note the order of these properties is important.

		private string _oRINumber = String.Empty;
		private string _submitDate = String.Empty;
		private string _fILLER = String.Empty;
		private string _lEOKADATA = String.Empty;
		private string _tapeMonth = String.Empty;
		private string _tapeYear = String.Empty;
		private string _cityIndicator = String.Empty;


		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// Set the flag first. The round trip below rebuilds the padded line and reparses
				// it, so every field is trimmed or padded under the new mode.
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
						// A line shorter than 628 blanks the first field that runs past its end
						// and every field after it. A 618-character line, for example, keeps
						// LEOKADATA but leaves TapeMonth, TapeYear and CityIndicator blank.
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
				if (value.Length > 9) _oRINumber = value.Substring(0, 9);
				else _oRINumber = GetAutoTrimmedField(value, 9);
			}
		}

		/// <summary>
		/// DATE SUBMITTED Length Max: 8 Length Min: 8 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>DATE SUBMITTED</returns>
		public string SubmitDate
		{
			get
			{
				return _submitDate;
			}
			set
			{
				if (value.Length > 8) _submitDate = value.Substring(0, 8);
				else _submitDate = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// FILLER Length Max: 1 Length Min: 1 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>FILLER</returns>
		public string FILLER
		{
			get
			{
				return _fILLER;
			}
			set
			{
				if (value.Length > 1) _fILLER = value.Substring(0, 1);
				else _fILLER = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// LEOKA DATA Length Max: 600 Length Min: 600 Decimal Max: 0 Decimal Min: 0 Default: " "
		/// </summary>
		/// <returns>LEOKA DATA</returns>
		public string LEOKADATA
		{
			get
			{
				return _lEOKADATA;
			}
			set
			{
				// The block is kept whole, and its inner layout is not split here. A longer value
				// keeps its leftmost 600 characters, untrimmed.
				if (value.Length > 600) _lEOKADATA = value.Substring(0, 600);
				else _lEOKADATA = GetAutoTrimmedField(value, 600);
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

		public IbrLvlL()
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

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ORINumber";
				case 1:
					return "SubmitDate";
				case 2:
					return "FILLER";
				case 3:
					return "LEOKADATA";
				case 4:
					return "TapeMonth";
				case 5:
					return "TapeYear";
				case 6:
					return "CityIndicator";
				default:
					return String.Empty;
			}
		}

		public short tFieldByName(String fieldName)
		{
			// This routine returns the field number of a field given its name
			switch (fieldName)
			{
				case "ORINumber":
					return 0;
				case "SubmitDate":
					return 1;
				case "FILLER":
					return 2;
				case "LEOKADATA":
					return 3;
				case "TapeMonth":
					return 4;
				case "TapeYear":
					return 5;
				case "CityIndicator":
					return 6;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Starts are zero-based, each the sum of the earlier lengths, e.g. TapeMonth at 9+8+1+600
		/// = 618. An unknown number also returns 0.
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
					return 17;
				case 3:
					return 18;
				case 4:
					return 618;
				case 5:
					return 620;
				case 6:
					return 624;
			}
			return 0;
		}

		public short tFieldLength(short fieldNumber)
		{
			// This routine returns the field's length

			switch (fieldNumber)
			{
				case 0:
					return 9;
				case 1:
					return 8;
				case 2:
					return 1;
				case 3:
					return 600;
				case 4:
					return 2;
				case 5:
					return 4;
				case 6:
					return 4;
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
					return SubmitDate;
				case 2:
					return FILLER;
				case 3:
					return LEOKADATA;
				case 4:
					return TapeMonth;
				case 5:
					return TapeYear;
				case 6:
					return CityIndicator;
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
					SubmitDate = fieldValue;
					break;
				case 2:
					FILLER = fieldValue;
					break;
				case 3:
					LEOKADATA = fieldValue;
					break;
				case 4:
					TapeMonth = fieldValue;
					break;
				case 5:
					TapeYear = fieldValue;
					break;
				case 6:
					CityIndicator = fieldValue;
					break;
			}
		}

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
					// Only the simple type name is compared. A same-named type from elsewhere
					// makes the reflective read throw, and the catch blanks the record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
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
				// A null source, another type or any failure leaves the record as if an empty line
				// had been parsed.
				tRecBuffer = String.Empty;
			}
		}

		#endregion

		#region Local Methods

		/// <summary>
		/// With auto-trim on, values are trimmed at both ends and stored shorter, and the record
		/// builder pads them back to full width.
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
						// The cast is needed because short + short yields int. The largest cursor
						// here is 629, well within the range of short.
						_nextStartField = (short)(_nextStartField + fieldLength);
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
				// Substring throws when a field runs past the end or the line is null. Setting the
				// cursor to -1 blanks every later field.
				_nextStartField = -1;
				return string.Empty;
			}
			return retVal;
		}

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
