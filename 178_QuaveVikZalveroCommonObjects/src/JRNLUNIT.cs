/*
 * Maps one fixed-width text record of 590 characters onto ten string properties and back. Each
 * property setter cuts its value to the field's width and then either pads it with spaces or trims
 * it, depending on AutoTrimFields. Reading tRecBuffer pads the fields in number order and joins
 * them. Writing tRecBuffer splits the text with a 1-based cursor that PrepGetField sets and
 * GetField moves. The name, position, length and value lookups all key on field numbers 0 to 9, so
 * a layout change must be made in each of them and in the record length.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// This code is specific to the JRNLUNIT data file object.
	/// </summary>

	using System;

	[Serializable()]
	public class JRNLUNIT: IDisposable, IZalveroCommonObject
	{	

		public bool AutoTrimFields
		{
			set
			{
				_autoTrimFields = value;
				// Reads the record and writes it straight back, so every stored value passes
				// through its setter again and takes the padded or trimmed form of the new mode.
				tRecBuffer = tRecBuffer;
			}
			get
			{
				return _autoTrimFields;
			}
		}

		public int tFieldCount	
		{
			get
			{
				return _fieldCount;
			}
		} 


		public short tFixedRecLen	
		{
			get
			{
				return _fixedRecordLength;
			}
		} 


		public string tRecBuffer
		{
			get 
			{
				//	reset buffer and indicate that it is available to pad/append
				PrepAddToRecord();
			
				// append record fields to local buffer
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					// No field is named "VarPortion", so every value takes this branch and is
					// padded to its width.
					if (tFieldName(i) != "VarPortion")
					{
						// Width -1 makes AddToRecord append unchanged, so a trimmed 3-character
						// value in the 10-wide UnitID slot still fills 10 characters.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
			
				// Pads a shorter build to 590; because each setter caps its field, a fully built
				// record already has exactly 590 characters.
				return GetRecord(tFixedRecLen);
			}
			set 
			{
				//	Set the record buffer and indicate that it is available to read
				PrepGetField(value);
			
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Each field consumes its width in order, so input must follow the layout
						// exactly. A 100-character record fills fields 0 to 8 (90 characters), but
						// Filler overruns and comes back empty, as does any field after an
						// overrun.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}


		public string JournalID
		{
			get
			{
				return _journalID;
			}
			set
			{
				// Over-long values are cut to 32 without trimming, so leading spaces survive even
				// with auto-trim on. A null value throws when its Length is read.
				if (value.Length > 32)
					_journalID = value.Substring(0, 32);
				else
					_journalID = GetAutoTrimmedField(value, 32);
			}
		}


		public string UnitID
		{
			get
			{
				return _unitID;
			}
			set
			{
				// Example: "ABCDEFGHIJK" becomes "ABCDEFGHIJ", while "AB" becomes "AB" plus eight
				// spaces, or just "AB" with auto-trim on.
				if (value.Length > 10)
					_unitID = value.Substring(0, 10);
				else
					_unitID = GetAutoTrimmedField(value, 10);
			}
		}


		public string AgencyCode
		{
			get
			{
				return _agencyCode;
			}
			set
			{
				if (value.Length > 10)
					_agencyCode = value.Substring(0, 10);
				else
					_agencyCode = GetAutoTrimmedField(value, 10);
			}
		}


		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if (value.Length > 8)
					_createdDate = value.Substring(0, 8);
				else
					_createdDate = GetAutoTrimmedField(value, 8);
			}
		}


		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if (value.Length > 4)
					_createdTime = value.Substring(0, 4);
				else
					_createdTime = GetAutoTrimmedField(value, 4);
			}
		}


		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if (value.Length > 7)
					_createdID = value.Substring(0, 7);
				else
					_createdID = GetAutoTrimmedField(value, 7);
			}
		}


		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else
					_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}


		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if (value.Length > 4)
					_modifiedTime = value.Substring(0, 4);
				else
					_modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}


		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if (value.Length > 7)
					_modifiedID = value.Substring(0, 7);
				else
					_modifiedID = GetAutoTrimmedField(value, 7);
			}
		}


		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 500)
					_filler = value.Substring(0, 500);
				else
					_filler = GetAutoTrimmedField(value, 500);
			}
		}


		// *** "MEMBER VARIABLES" for holding the values of the fields ***

		private bool _disposed = false;
		/// <summary>
		/// When true, setters keep trimmed values instead of space-padded ones; tRecBuffer pads
		/// them again on output either way.
		/// </summary>
		private bool _autoTrimFields =  false;
		private string _recordToSplit;		// used to hold value of record being split
		/// <summary>
		/// 1-based; zero or below means the split has ended and GetField returns empty.
		/// </summary>
		private short _nextStartField;		// used to manage offset of next char in record to split
		private string _recordToBuild;		// used to build a new record
		/// <summary>
		/// Sum of the ten widths: 32+10+10+8+4+7+8+4+7+500 = 590.
		/// </summary>
		private short _fixedRecordLength = 590;
		private int _fieldCount = 10;
		
		// journal id  
		private string _journalID = string.Empty;
		// unit id  
		private string _unitID = string.Empty;
		// agency code  
		private string _agencyCode = string.Empty;
		// created date  
		private string _createdDate = string.Empty;
		// created time  
		private string _createdTime = string.Empty;
		// created id  
		private string _createdID = string.Empty;
		// modified date  
		private string _modifiedDate = string.Empty;
		// modified time  
		private string _modifiedTime = string.Empty;
		// modified id  
		private string _modifiedID = string.Empty;
		// filler  500 bytes
		private string _filler = string.Empty;
		

		public JRNLUNIT()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only marks the object disposed; later calls find the flag set and do nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}


		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber) {
				case 0:
					return "JournalID";
				case 1:
					return "UnitID";
				case 2:
					return "AgencyCode";
				case 3:
					return "CreatedDate";
				case 4:
					return "CreatedTime";
				case 5:
					return "CreatedID";
				case 6:
					return "ModifiedDate";
				case 7:
					return "ModifiedTime";
				case 8:
					return "ModifiedID";
				case 9:
					return "Filler";
				default:
					return string.Empty;
			}		
		}


		/// <summary>
		/// Case-sensitive match on the property names; any other name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName) {
				case "JournalID":
					return 0;
				case "UnitID":
					return 1;
				case "AgencyCode":
					return 2;
				case "CreatedDate":
					return 3;
				case "CreatedTime":
					return 4;
				case "CreatedID":
					return 5;
				case "ModifiedDate":
					return 6;
				case "ModifiedTime":
					return 7;
				case "ModifiedID":
					return 8;
				case "Filler":
					return 9;
				default:
					return (-1);		// the invalid position: not found
			}		
		}


		/// <summary>
		/// Zero-based offsets, each the sum of the earlier widths, e.g. AgencyCode at 32+10 = 42.
		/// Unknown numbers give 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 32;
				case 2:
					return 42;
				case 3:
					return 52;
				case 4:
					return 60;
				case 5:
					return 64;
				case 6:
					return 71;
				case 7:
					return 79;
				case 8:
					return 83;
				case 9:
					return 90;
				default:
					return 0;
			}		
		}


		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber) {
				case 0:
					return 32;
				case 1:
					return 10;
				case 2:
					return 10;
				case 3:
					return 8;
				case 4:
					return 4;
				case 5:
					return 7;
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 7;
				case 9:
					return 500;
				default:
					return 0;
			}		
		}


		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return this.JournalID;
				case 1:
					return this.UnitID;
				case 2:
					return this.AgencyCode;
				case 3:
					return this.CreatedDate;
				case 4:
					return this.CreatedTime;
				case 5:
					return this.CreatedID;
				case 6:
					return this.ModifiedDate;
				case 7:
					return this.ModifiedTime;
				case 8:
					return this.ModifiedID;
				case 9:
					return this.Filler;
            default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Goes through the property setters, so truncation and padding or trimming apply; numbers
		/// outside 0 to 9 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.JournalID = fieldValue;
					break;
				case 1:
					this.UnitID = fieldValue;
					break;
				case 2:
					this.AgencyCode = fieldValue;
					break;
				case 3:
					this.CreatedDate = fieldValue;
					break;
				case 4:
					this.CreatedTime = fieldValue;
					break;
				case 5:
					this.CreatedID = fieldValue;
					break;
				case 6:
					this.ModifiedDate = fieldValue;
					break;
				case 7:
					this.ModifiedTime = fieldValue;
					break;
				case 8:
					this.ModifiedID = fieldValue;
					break;
				case 9:
					this.Filler = fieldValue;
					break;
			}
		}


		/// <summary>
		/// Leaves each field as spaces of full width, or as an empty string when auto-trim is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= (tFieldCount - 1); i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}


		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null) 
				{
					// Types are matched by simple name only. Any failure, a null source or another
					// name gives an empty buffer, and the first GetField on it fails, so every
					// field is cleared.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}
		

		/// <summary>
		/// PadRight never shortens, which is why the setters cap the value first; Trim removes
		/// leading as well as trailing whitespace.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}


		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}


		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild	= _recordToBuild + field;
		}


		private void PrepGetField(string entireRecord)
		{
			// Must precede the GetField calls, which read this text from position 1.
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}


		/// <summary>
		/// A positive width reads that many characters and advances the cursor; zero or less takes
		/// the rest. On a 590-character record the cursor reaches 91+500 = 591 after Filler, past
		/// the length, so it becomes -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldValue	= string.Empty;
		
			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = Convert.ToInt16(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else {
						fieldValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch {
				_nextStartField = -1;
				return string.Empty;
			}

			return fieldValue;
		}
		

		/// <summary>
		/// Only pads: a longer build, or any build when smallestLength is zero or less, is returned
		/// as is.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;

			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = _recordToBuild;
				}
			}
			else
			{
				record = _recordToBuild;
			}

			return record;
		}

	}

}
