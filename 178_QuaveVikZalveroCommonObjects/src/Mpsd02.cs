using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// One 34-character fixed-width line holding ten fields, read and written in field-number
	/// order. The lengths 3,3,4,2,4,2,3,1,6,6 sum to 34, so any change to a length must also change
	/// _fixedRecordLength.
	/// </summary>
	[Serializable]
	public class Mpsd02 : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;

		#region Record Buffer Variables

		// Record Fields
		private short _fixedRecordLength = 34;
		/// <summary>
		/// This must equal the number of cases in the field switches. The parse, build and clear
		/// loops run field numbers 0 to _fieldCount - 1.
		/// </summary>
		private int _fieldCount = 10;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _forYear = string.Empty;
		private string _forMonth = string.Empty;
		private string _reason = string.Empty;
		private string _hourOfDay = string.Empty;
		private string _jur = string.Empty;
		private string _service = string.Empty;
		private string _occurences = string.Empty;
		private string _dupOccurences = string.Empty;

		#endregion Record Buffer Variables

		#region Private Processing Variables

		/// <summary>
		/// When this is false, every setter pads its value with trailing blanks to the full field
		/// width.
		/// </summary>
		private bool _autoTrimFields = false;

		// Buffer Manipulation
		private string _recordToSplit = null;				//object of record to split into fields
		private short _nextStartField = 0;					//start of next field to retrieve
		private string _recordToBuild = string.Empty;		//record being built from fields

		#endregion Private Processing Variables

		#region Public Properties

		public bool AutoTrimFields
		{
			set
			{
				// The flag is set before re-parsing so that the setters apply the new mode. Trim
				// also drops leading blanks, so a right-aligned "  5" is stored as "5" and rebuilt
				// as "5  ".
				_autoTrimFields = value;

				// re-populate the record buffer so the field values will be new values with or without trailing spaces
				this.tRecBuffer = this.tRecBuffer;
			}
			get { return _autoTrimFields; }
		}

		#region IZalveroCommonObject Properties

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer
		{
			set
			{
				// prepare to parse the record
				this.PrepGetField(value);

				// get each fields from the record
				for (short currentField = 0; currentField <= this.tFieldCount - 1; currentField++)
				{
					// if not variable fields
					if (tFieldName(currentField) != "VarPortion")
					{
						// Fields are taken one after another from the cursor, not from
						// tFieldStartPosition. A 12-character line ends at a field boundary, so
						// every field after ForMonth comes back blank. A 14-character line ends
						// inside Reason, so Reason and every later field come back blank and the
						// two extra characters are lost. Characters past position 34 are ignored.
						tSetFieldValue(currentField, this.GetField(tFieldLength(currentField)));
					}
					else if (tFieldName(currentField) == "VarPortion")
					{
						// get the rest of the record as the variable portion
						tSetFieldValue(currentField, this.GetField(-1));
					}
				}
			}
			get
			{
				// prepare to create a record
				this.PrepAddToRecord();		

				// No stored value is longer than its field, so padding makes every piece exactly
				// its width. The built line is therefore exactly 34 characters.
				for (short currentField = 0; currentField <= this.tFieldCount - 1; currentField++)
				{
					if (tFieldName(currentField) != "VarPortion")
					{
						this.AddToRecord(tGetFieldValue(currentField).PadRight(tFieldLength(currentField)), -1);
					}
					else if (tFieldName(currentField) == "VarPortion")
					{
						this.AddToRecord(tGetFieldValue(currentField), -1);		// Add Variable Length Portion
					}
				}

				return GetRecord(this.tFixedRecLen);
			}
		}

		#endregion IZalveroCommonObject Properties

		public string Troop
		{
			get { return _troop; }
			set
			{
				// An over-long value is cut without trimming, even when AutoTrimFields is on. For
				// example, "AB  " is stored as "AB ". A null value throws here.
				if (value.Length > 3)
				{
					_troop = value.Substring(0, 3);
				}
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string Barracks
		{
			get { return _barracks; }
			set
			{
				if (value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string ForYear
		{
			get { return _forYear; }
			set
			{
				if (value.Length > 4)
				{
					_forYear = value.Substring(0, 4);
				}
				else
				{
					_forYear = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ForMonth
		{
			get { return _forMonth; }
			set
			{
				if (value.Length > 2)
				{
					_forMonth = value.Substring(0, 2);
				}
				else
				{
					_forMonth = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Reason
		{
			get { return _reason; }
			set
			{
				if (value.Length > 4)
				{
					_reason = value.Substring(0, 4);
				}
				else
				{
					_reason = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string HourOfDay
		{
			get { return _hourOfDay; }
			set
			{
				if (value.Length > 2)
				{
					_hourOfDay = value.Substring(0, 2);
				}
				else
				{
					_hourOfDay = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Jur
		{
			get { return _jur; }
			set
			{
				if (value.Length > 3)
				{
					_jur = value.Substring(0, 3);
				}
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string Service
		{
			get { return _service; }
			set
			{
				if (value.Length > 1)
				{
					_service = value.Substring(0, 1);
				}
				else
				{
					_service = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Occurences
		{
			get { return _occurences; }
			set
			{
				if (value.Length > 6)
				{
					_occurences = value.Substring(0, 6);
				}
				else
				{
					_occurences = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string DupOccurences
		{
			get { return _dupOccurences; }
			set
			{
				if (value.Length > 6)
				{
					_dupOccurences = value.Substring(0, 6);
				}
				else
				{
					_dupOccurences = GetAutoTrimmedField(value, 6);
				}
			}
		}

		#endregion Public Properties

		#region Constructors

		public Mpsd02()
		{
		}

		#endregion Constructors

		#region IDisposable Implementation

		/// <summary>
		/// Nothing is released. This call only marks the object as disposed.
		/// </summary>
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

		#endregion IDisposable Implementation

		#region IZalveroCommonObject Methods

		/// <summary>
		/// These names must match the property names and the cases in tFieldByName, so that a name
		/// maps to its number and back.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Troop";
				case 1:
					return "Barracks";
				case 2:
					return "ForYear";
				case 3:
					return "ForMonth";
				case 4:
					return "Reason";
				case 5:
					return "HourOfDay";
				case 6:
					return "Jur";
				case 7:
					return "Service";
				case 8:
					return "Occurences";
				case 9:
					return "DupOccurences";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Matching is case-sensitive, and an unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Troop":
					return 0;
				case "Barracks":
					return 1;
				case "ForYear":
					return 2;
				case "ForMonth":
					return 3;
				case "Reason":
					return 4;
				case "HourOfDay":
					return 5;
				case "Jur":
					return 6;
				case "Service":
					return 7;
				case "Occurences":
					return 8;
				case "DupOccurences":
					return 9;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Offsets are zero-based, each being the previous offset plus the previous length; for
		/// example, Occurences is at 21 + 1 = 22. An unknown number gives 0, the same as Troop.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 3;
				case 2:
					return 6;
				case 3:
					return 10;
				case 4:
					return 12;
				case 5:
					return 16;
				case 6:
					return 18;
				case 7:
					return 21;
				case 8:
					return 22;
				case 9:
					return 28;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 3;
				case 1:
					return 3;
				case 2:
					return 4;
				case 3:
					return 2;
				case 4:
					return 4;
				case 5:
					return 2;
				case 6:
					return 3;
				case 7:
					return 1;
				case 8:
					return 6;
				case 9:
					return 6;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Troop;
				case 1:
					return Barracks;
				case 2:
					return ForYear;
				case 3:
					return ForMonth;
				case 4:
					return Reason;
				case 5:
					return HourOfDay;
				case 6:
					return Jur;
				case 7:
					return Service;
				case 8:
					return Occurences;
				case 9:
					return DupOccurences;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// An unknown field number changes nothing and raises no error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Troop = fieldValue;
					break;
				case 1:
					Barracks = fieldValue;
					break;
				case 2:
					ForYear = fieldValue;
					break;
				case 3:
					ForMonth = fieldValue;
					break;
				case 4:
					Reason = fieldValue;
					break;
				case 5:
					HourOfDay = fieldValue;
					break;
				case 6:
					Jur = fieldValue;
					break;
				case 7:
					Service = fieldValue;
					break;
				case 8:
					Occurences = fieldValue;
					break;
				case 9:
					DupOccurences = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for (short I = 0; I <= this.tFieldCount - 1; I++)
			{
				tSetFieldValue(I, string.Empty);
			}
		}

		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared. For an object of a same-named type,
					// the property read below runs against this type and throws into the catch.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the text line, so the source's AutoTrimFields is
						// not carried over and this object's own setting applies.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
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
				// Parsing an empty line fails on the first field, which leaves every field blank.
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion IZalveroCommonObject Methods

		#region Private Methods

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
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
		/// set the record to build to an empty string
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// add the passed string to the record to build
		/// if the field length is greater than 0, pad the field to the field length with blanks
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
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

		/// <summary>
		/// start field one in the record to split
		/// </summary>
		/// <param name="entireRecord"></param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based, so GetField reads from _nextStartField - 1. A value of -1
			// means the line is used up.
			_nextStartField = 1;
		}

		/// <summary>
		/// return the field as the specified length from the record being split
		/// </summary>
		/// <returns></returns>
		private string GetField(short fieldLength)
		{
			string returnField = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					// if the field length is greater than 0
					if (fieldLength > 0)
					{
						// get the next field using the fieldLength
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						// set the next start field point
						_nextStartField += fieldLength;

						// if end of record then set next start field to -1 so no more fields can be returned
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// get the rest of the record as the field			
						returnField = _recordToSplit.Substring(_nextStartField - 1);

						// set the next start field to -1 so no more fields can be returned
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// error encountered so set the next start field to -1 so no more fields can be returned
				_nextStartField = -1;
				// A null line also ends up here, so assigning null to tRecBuffer blanks all
				// fields.
				return string.Empty;
			}

			// return the spliced field
			return returnField;
		}

		/// <summary>
		/// ensure the record built is at least the passed smallestLength
		/// </summary>
		/// <param name="smallestLength"></param>
		/// <returns></returns>
		private string GetRecord(short smallestLength)
		{
			string returnRecord = string.Empty;

			// A shorter line is padded with blanks to smallestLength. A longer one is returned
			// whole and never cut.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// return the record built padded to the smallest length
					returnRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					// return the record built
					returnRecord = this._recordToBuild;
				}
			}
			else
			{
				// return the record built
				returnRecord = this._recordToBuild;
			}

			return returnRecord;
		}

		#endregion Private Methods

	}
}
