/*
 * Holds one 165-character fixed-width record of fourteen text fields and converts it to and from a
 * single string. Each property setter either cuts its value to the field's width or passes it to
 * GetAutoTrimmedField, which trims or right-pads it according to AutoTrimFields. The tRecBuffer
 * getter pads the fields and joins them in field-number order. Its setter walks a cursor through
 * the string and hands each slice to the matching setter through tSetFieldValue. Building and
 * parsing keep their progress in private instance fields rather than locals, and the numbered
 * lookup methods let callers treat fields generically by index 0 to 13.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[System.Serializable()]
	public class NCICodes : IDisposable, IZalveroCommonObject
	{
		public bool AutoTrimFields
		{
			get { return _autoTrimFields;}
			// Assigning the buffer to itself rebuilds the record string and reparses it, so every
			// stored field passes through its setter again under the new mode: for the 4-wide
			// CodeAutoID, "AB  " becomes "AB" when trimming is turned on, and "AB" becomes "AB  "
			// when it is turned off.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen { get { return _fixedRecordLength; } }
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				// Each value is right-padded to its width, and setters never store more than that
				// width, so the joined result is 165 characters whose offsets match
				// tFieldStartPosition.
				for (short x=0; x <= tFieldCount - 1; x++)
				{
					// var portion is not right justified...
					if (tFieldName(x) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
					}
					else if (tFieldName(x) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(x), -1);
					}
				}
				// GetRecord pads only when the built string is shorter than 165 and never
				// truncates a longer one.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// The cursor restarts at the first character, and each GetField call consumes the
				// next tFieldLength characters, so the field-number order alone decides which
				// slice lands in which field.
				PrepGetField(value);
				for (short x=0; x <= tFieldCount - 1; x++)
				{
					// var portion is not right justified...
					if (tFieldName(x) != "VarPortion")
					{
						// A string too short for this field gives an empty value for it and every
						// later field. For a 10-character input, fields 0 and 1 take 9 characters,
						// and field 2 comes back empty even though one character remains.
						tSetFieldValue(x, GetField(tFieldLength(x)));
					}
					else if (tFieldName(x) == "VarPortion")
					{
						tSetFieldValue(x, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Equals the sum of the fourteen widths in tFieldLength; it is exposed through
		/// tFixedRecLen and used by the buffer getter.
		/// </summary>
		private short _fixedRecordLength = 165;
		/// <summary>
		/// The buffer and clearing loops run field numbers 0 to _fieldCount - 1, so this count must
		/// match the cases in the lookup methods.
		/// </summary>
		private int _fieldCount = 14;

		private string _codeAutoID = string.Empty;
		private string _table = string.Empty;
		private string _category = string.Empty;
		private string _keyCode = string.Empty;
		private string _description = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _aorI = string.Empty;
		private string _deletedYN = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _filler = string.Empty;

		public string CodeAutoID
		{
			get { return _codeAutoID; }
			set
			{
				// An over-long value is cut to the 4-character width without trimming, so a cut
				// that ends in spaces keeps them even with AutoTrimFields on. A null value throws
				// on Length.
				if (value.Length > 4)
				{
					_codeAutoID = value.Substring(0, 4);
				}
				else
				{
					_codeAutoID = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string Table
		{
			get { return _table; }
			set
			{
				if (value.Length > 5)
				{
					_table = value.Substring(0, 5);
				}
				else
				{
					_table = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string Category
		{
			get { return _category; }
			set
			{
				if (value.Length > 2)
				{
					_category = value.Substring(0, 2);
				}
				else
				{
					_category = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string KeyCode
		{
			get { return _keyCode; }
			set
			{
				if (value.Length > 10)
				{
					_keyCode = value.Substring(0, 10);
				}
				else
				{
					_keyCode = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string Description
		{
			get { return _description; }
			set
			{
				if (value.Length > 75)
				{
					_description = value.Substring(0, 75);
				}
				else
				{
					_description = GetAutoTrimmedField(value, 75);
				}
			}
		}
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string AorI
		{
			get { return _aorI; }
			set
			{
				if (value.Length > 1)
				{
					_aorI = value.Substring(0, 1);
				}
				else
				{
					_aorI = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string DeletedYN
		{
			get { return _deletedYN; }
			set
			{
				if (value.Length > 1)
				{
					_deletedYN = value.Substring(0, 1);
				}
				else
				{
					_deletedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string CreatedTime
		{
			get { return _createdTime; }
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedID
		{
			get { return _createdID; }
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 29)
				{
					_filler = value.Substring(0, 29);
				}
				else
				{
					// This last 29-character field brings the running total of widths to 165.
					_filler = GetAutoTrimmedField(value, 29);				
				}
			}
		}

		public NCICodes()
		{
		}
		private bool _disposed;
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only sets the flag; no fields are cleared or released.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Maps field numbers 0 to 13 to property names, and any other number gives an empty
		/// string. tFieldByName is its inverse, returning -1 for an unknown name, and its names are
		/// matched case-sensitively.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return "CodeAutoID";
				case 1: return "Table";
				case 2: return "Category";
				case 3: return "KeyCode";
				case 4: return "Description";
				case 5: return "ModifiedDate";
				case 6: return "ModifiedTime";
				case 7: return "ModifiedID";
				case 8: return "AorI";
				case 9: return "DeletedYN";
				case 10: return "CreatedDate";
				case 11: return "CreatedTime";
				case 12: return "CreatedID";
				case 13: return "Filler"; }
			return string.Empty;
		}
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "CodeAutoID": return 0;
				case "Table": return 1;
				case "Category": return 2;
				case "KeyCode": return 3;
				case "Description": return 4;
				case "ModifiedDate": return 5;
				case "ModifiedTime": return 6;
				case "ModifiedID": return 7;
				case "AorI": return 8;
				case "DeletedYN": return 9;
				case "CreatedDate": return 10;
				case "CreatedTime": return 11;
				case "CreatedID": return 12;
				case "Filler": return 13; }
			return -1;
		}
		/// <summary>
		/// Zero-based offsets into tRecBuffer, each the running sum of the earlier widths, so
		/// Description starts at 4+5+2+10 = 21. An unknown number returns 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return 0;
				case 1: return 4;
				case 2: return 9;
				case 3: return 11;
				case 4: return 21;
				case 5: return 96;
				case 6: return 104;
				case 7: return 108;
				case 8: return 115;
				case 9: return 116;
				case 10: return 117;
				case 11: return 125;
				case 12: return 129;
				case 13: return 136; }
			return 0;
		}
		/// <summary>
		/// These widths are used both for padding when building and for slicing when parsing; an
		/// unknown number gives 0.
		/// </summary>
		public short tFieldLength (short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return 4;
				case 1: return 5;
				case 2: return 2;
				case 3: return 10;
				case 4: return 75;
				case 5: return 8;
				case 6: return 4;
				case 7: return 7;
				case 8: return 1;
				case 9: return 1;
				case 10: return 8;
				case 11: return 4;
				case 12: return 7;
				case 13: return 29; }
			return 0;
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 : return CodeAutoID;
				case 1 : return Table;
				case 2 : return Category;
				case 3 : return KeyCode;
				case 4 : return Description;
				case 5 : return ModifiedDate;
				case 6 : return ModifiedTime;
				case 7 : return ModifiedID;
				case 8 : return AorI;
				case 9 : return DeletedYN;
				case 10 : return CreatedDate;
				case 11 : return CreatedTime;
				case 12 : return CreatedID;
				case 13 : return Filler; }
			return string.Empty;
		}
		/// <summary>
		/// Routes through the property setters so their cut and trim rules apply; numbers outside 0
		/// to 13 are ignored without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
				switch(fieldNumber)
			{
				case 0 : CodeAutoID = fieldValue; break;
				case 1 : Table = fieldValue; break;
				case 2 : Category = fieldValue; break;
				case 3 : KeyCode = fieldValue; break;
				case 4 : Description = fieldValue; break;
				case 5 : ModifiedDate = fieldValue; break;
				case 6 : ModifiedTime = fieldValue; break;
				case 7 : ModifiedID = fieldValue; break;
				case 8 : AorI = fieldValue; break;
				case 9 : DeletedYN = fieldValue; break;
				case 10 : CreatedDate = fieldValue; break;
				case 11 : CreatedTime = fieldValue; break;
				case 12 : CreatedID = fieldValue; break;
				case 13 : Filler = fieldValue; break; }
		}

		/// <summary>
		/// Empty values pass through the setters, so with AutoTrimFields off each field ends as
		/// spaces of its width, and with it on as an empty string. The built record is 165 spaces
		/// in both cases.
		/// </summary>
		public void tClearRec()
		{
			short x;
			for (x=0; x <= tFieldCount - 1; x++)
			{
				tSetFieldValue(x, string.Empty);
			}
		}

		/// <summary>
		/// Copies by reading the source's record string and parsing it here, so this instance's
		/// AutoTrimFields decides the padding. Types are matched by simple name only. A null
		/// source, a different name, or any exception during the reflective read clears this record
		/// instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						return;
					}
				}
			}
			catch { }
			tRecBuffer = string.Empty;
		}

		private bool _autoTrimFields = false;
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// A 1-based cursor into _recordToSplit; -1 means the string is used up or a read failed,
		/// after which GetField returns empty strings.
		/// </summary>
		private short _nextStartField = -1;
		private string _recordToBuild = string.Empty;

		/// <summary>
		/// With trimming on, both leading and trailing blanks are removed. With it off, the value
		/// is right-padded to the width, and the setters call this only for values no longer than
		/// the width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A positive length pads the field first. The buffer getter passes -1 after padding the
		/// value itself, so the field is appended as given.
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

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Reads fieldLength characters at the cursor and advances it, while a non-positive length
		/// takes the rest of the string. Once the cursor passes the end, for example reaching 166
		/// after the last field of a 165-character string, it becomes -1. A slice that would run
		/// past the end, or a null record, throws inside Substring; the catch turns that into an
		/// empty result with the cursor at -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}						
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return tempField;
		}
		/// <summary>
		/// Pads a shorter record to exactly smallestLength. A record already at or above that
		/// length, or a non-positive length, is returned unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recToReturn = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recToReturn = _recordToBuild;
				}
			}
			else
			{
				recToReturn = _recordToBuild;
			}
			return recToReturn;
		}
	}
}
