/*
 * Converts an ownership record between fourteen string properties and one fixed-width text line of
 * 288 characters. Properties keep each value within its field width, and AutoTrimFields decides
 * whether a stored value is trimmed or right-padded. Reading tRecBuffer concatenates the fields in
 * index order, each padded to its width. Assigning it slices the string front to back with a
 * cursor shared between PrepGetField and GetField. Field names, widths, offsets and accessors are
 * separate switches over indexes 0 to 13 that must stay in step with _fieldCount and
 * _fixedRecordLength.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class CrOwner : IDisposable, IZalveroCommonObject
	{
		#region Private Members

		private bool _disposed;
		/// <summary>
		/// Selects trimming over padding in GetAutoTrimmedField; changing it re-normalizes every
		/// stored field.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Split state: the input string and the next 1-based start position, set to -1 after the
		/// end or after a failed read so that remaining fields come back empty.
		/// </summary>
		private string _recordToSplit;
		private Int16 _nextStartField;
		/// <summary>
		/// Concatenation target used only while the tRecBuffer getter runs.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// Sum of the fourteen widths: 20+32+32+8+32+1+8+8+4+7+8+4+7+117 = 288.
		/// </summary>
		private Int16 _fixedRecordLength = 288;
		/// <summary>
		/// Loop bound for the buffer, clear and clone paths; it must equal the number of switch
		/// cases in the index methods.
		/// </summary>
		private int _fieldCount = 14;
		private string _caseNum = string.Empty;
		private string _crOwnerGUID = string.Empty;
		private string _ownedPropertyGUID = string.Empty;
		private string _ownedPropertyType = string.Empty;
		private string _ownerGUID = string.Empty;
		private string _ownersOrderIndex = string.Empty;
		private string _ownerType = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;

		#endregion

		#region Properties

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Reading the buffer pads every field to width, and writing it back sends each
				// piece through its setter under the new flag. With trimming on, a stored
				// OwnerType of "ABC" plus five spaces becomes "ABC"; with it off, "ABC" is padded
				// back to 8 characters. Assigning the flag after this line would leave the values
				// in the old form.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		public Int16 tFixedRecLen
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
				string @field;

				PrepAddToRecord();
				for (Int16 fieldLoop = 0; fieldLoop <= tFieldCount - 1; fieldLoop++)
				{
					if (tFieldName(fieldLoop) != "VarPortion")
					{
						field = tGetFieldValue(fieldLoop);
						// Padding here restores full width for values stored trimmed, which keeps
						// each later field at its fixed offset.
						AddToRecord(field.PadRight(tFieldLength(fieldLoop)), -1);
					}
					else
					{
						if (tFieldName(fieldLoop) == "VarPortion")
						{
							field = tGetFieldValue(fieldLoop);
							AddToRecord(field, -1);
						}
					}
				}
				// Fills a short result out to 288 with spaces; a longer result is not cut.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				string @field;

				// Input shorter than 288 characters yields empty values for the field that runs
				// past its end and for every later field. Null input makes each read throw inside
				// GetField, so all fields are cleared.
				PrepGetField(value);
				for (Int16 fieldLoop = 0; fieldLoop <= tFieldCount - 1; fieldLoop++)
				{
					if (tFieldName(fieldLoop) != "VarPortion")
					{
						field = GetField(tFieldLength(fieldLoop));
						// Assigning through the setter applies the current width and trim mode to
						// the parsed piece.
						tSetFieldValue(fieldLoop, field);
					}
					else
					{
						if (tFieldName(fieldLoop) == "VarPortion")
						{
							field = GetField(-1);
							tSetFieldValue(fieldLoop, field);
						}
					}
				}
			}
		}

		public string CaseNum
		{
			get
			{
				return _caseNum;
			}
			// Setters share one rule: too-long input is cut to the width without trimming, even
			// when AutoTrimFields is on, and shorter input is trimmed or padded by
			// GetAutoTrimmedField. Passing null throws, since Length is read before anything else.
			set
			{
				if (value.Length > 20)
				{
					_caseNum = value.Substring(0, 20);
				}
				else
				{
					_caseNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string CrOwnerGUID
		{
			get
			{
				return _crOwnerGUID;
			}
			set
			{
				if (value.Length > 32)
				{
					_crOwnerGUID = value.Substring(0, 32);
				}
				else
				{
					_crOwnerGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
		}
		public string OwnedPropertyGUID
		{
			get
			{
				return _ownedPropertyGUID;
			}
			set
			{
				if (value.Length > 32)
				{
					_ownedPropertyGUID = value.Substring(0, 32);
				}
				else
				{
					_ownedPropertyGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
		}
		public string OwnedPropertyType
		{
			get
			{
				return _ownedPropertyType;
			}
			set
			{
				if (value.Length > 8)
				{
					_ownedPropertyType = value.Substring(0, 8);
				}
				else
				{
					_ownedPropertyType = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string OwnerGUID
		{
			get
			{
				return _ownerGUID;
			}
			set
			{
				if (value.Length > 32)
				{
					_ownerGUID = value.Substring(0, 32);
				}
				else
				{
					_ownerGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
		}
		public string OwnersOrderIndex
		{
			get
			{
				return _ownersOrderIndex;
			}
			// The width is one character, so "12" is stored as "1". An empty value becomes one
			// space, or stays empty in trim mode.
			set
			{
				if (value.Length > 1)
				{
					_ownersOrderIndex = value.Substring(0, 1);
				}
				else
				{
					_ownersOrderIndex = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string OwnerType
		{
			get
			{
				return _ownerType;
			}
			set
			{
				if (value.Length > 8)
				{
					_ownerType = value.Substring(0, 8);
				}
				else
				{
					_ownerType = this.GetAutoTrimmedField(value, 8);
				}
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
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = this.GetAutoTrimmedField(value, 8);
				}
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
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = this.GetAutoTrimmedField(value, 4);
				}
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
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = this.GetAutoTrimmedField(value, 7);
				}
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
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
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
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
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
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = this.GetAutoTrimmedField(value, 7);
				}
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
				// 117 fills the record out to 288 after the first thirteen fields take 171.
				if (value.Length > 117)
				{
					_filler = value.Substring(0, 117);
				}
				else
				{
					_filler = this.GetAutoTrimmedField(value, 117);
				}
			}
		}

		#endregion

		#region Constructor/Destructor

		public CrOwner()
		{
		}
		/// <summary>
		/// Sets the disposed flag and suppresses finalization; no member checks the flag
		/// afterwards.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion

		#region Methods

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		/// <summary>
		/// Indexes outside 0 to 13 return an empty string.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						return "CaseNum";
					}
				case 1:
					{
						return "CrOwnerGUID";
					}
				case 2:
					{
						return "OwnedPropertyGUID";
					}
				case 3:
					{
						return "OwnedPropertyType";
					}
				case 4:
					{
						return "OwnerGUID";
					}
				case 5:
					{
						return "OwnersOrderIndex";
					}
				case 6:
					{
						return "OwnerType";
					}
				case 7:
					{
						return "CreatedDate";
					}
				case 8:
					{
						return "CreatedTime";
					}
				case 9:
					{
						return "CreatedID";
					}
				case 10:
					{
						return "ModifiedDate";
					}
				case 11:
					{
						return "ModifiedTime";
					}
				case 12:
					{
						return "ModifiedID";
					}
				case 13:
					{
						return "Filler";
					}
			}
			return string.Empty;
		}
		/// <summary>
		/// Maps a name back to its index by exact, case-sensitive match; an unrecognized name gives
		/// -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CaseNum":
					{
						return 0;
					}
				case "CrOwnerGUID":
					{
						return 1;
					}
				case "OwnedPropertyGUID":
					{
						return 2;
					}
				case "OwnedPropertyType":
					{
						return 3;
					}
				case "OwnerGUID":
					{
						return 4;
					}
				case "OwnersOrderIndex":
					{
						return 5;
					}
				case "OwnerType":
					{
						return 6;
					}
				case "CreatedDate":
					{
						return 7;
					}
				case "CreatedTime":
					{
						return 8;
					}
				case "CreatedID":
					{
						return 9;
					}
				case "ModifiedDate":
					{
						return 10;
					}
				case "ModifiedTime":
					{
						return 11;
					}
				case "ModifiedID":
					{
						return 12;
					}
				case "Filler":
					{
						return 13;
					}
			}
			return -1;
		}
		/// <summary>
		/// Each offset is 0-based and equals the widths of all earlier fields added together, so
		/// OwnersOrderIndex begins at 20+32+32+8+32 = 124. Out-of-range indexes also return 0,
		/// which cannot be told apart from field 0. Parsing and building ignore these values and
		/// step through widths instead.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						return 0;
					}
				case 1:
					{
						return 20;
					}
				case 2:
					{
						return 52;
					}
				case 3:
					{
						return 84;
					}
				case 4:
					{
						return 92;
					}
				case 5:
					{
						return 124;
					}
				case 6:
					{
						return 125;
					}
				case 7:
					{
						return 133;
					}
				case 8:
					{
						return 141;
					}
				case 9:
					{
						return 145;
					}
				case 10:
					{
						return 152;
					}
				case 11:
					{
						return 160;
					}
				case 12:
					{
						return 164;
					}
				case 13:
					{
						return 171;
					}
			}
			return 0;
		}
		/// <summary>
		/// Width 0 comes back for an unknown index.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						return 20;
					}
				case 1:
					{
						return 32;
					}
				case 2:
					{
						return 32;
					}
				case 3:
					{
						return 8;
					}
				case 4:
					{
						return 32;
					}
				case 5:
					{
						return 1;
					}
				case 6:
					{
						return 8;
					}
				case 7:
					{
						return 8;
					}
				case 8:
					{
						return 4;
					}
				case 9:
					{
						return 7;
					}
				case 10:
					{
						return 8;
					}
				case 11:
					{
						return 4;
					}
				case 12:
					{
						return 7;
					}
				case 13:
					{
						return 117;
					}
			}
			return 0;
		}
		/// <summary>
		/// An out-of-range index returns an empty string.
		/// </summary>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						return CaseNum;
					}
				case 1:
					{
						return CrOwnerGUID;
					}
				case 2:
					{
						return OwnedPropertyGUID;
					}
				case 3:
					{
						return OwnedPropertyType;
					}
				case 4:
					{
						return OwnerGUID;
					}
				case 5:
					{
						return OwnersOrderIndex;
					}
				case 6:
					{
						return OwnerType;
					}
				case 7:
					{
						return CreatedDate;
					}
				case 8:
					{
						return CreatedTime;
					}
				case 9:
					{
						return CreatedID;
					}
				case 10:
					{
						return ModifiedDate;
					}
				case 11:
					{
						return ModifiedTime;
					}
				case 12:
					{
						return ModifiedID;
					}
				case 13:
					{
						return Filler;
					}
			}
			return string.Empty;
		}
		/// <summary>
		/// Routing through the setters applies truncation and trim mode; an out-of-range index is
		/// ignored.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						CaseNum = fieldValue;
						break;
					}
				case 1:
					{
						CrOwnerGUID = fieldValue;
						break;
					}
				case 2:
					{
						OwnedPropertyGUID = fieldValue;
						break;
					}
				case 3:
					{
						OwnedPropertyType = fieldValue;
						break;
					}
				case 4:
					{
						OwnerGUID = fieldValue;
						break;
					}
				case 5:
					{
						OwnersOrderIndex = fieldValue;
						break;
					}
				case 6:
					{
						OwnerType = fieldValue;
						break;
					}
				case 7:
					{
						CreatedDate = fieldValue;
						break;
					}
				case 8:
					{
						CreatedTime = fieldValue;
						break;
					}
				case 9:
					{
						CreatedID = fieldValue;
						break;
					}
				case 10:
					{
						ModifiedDate = fieldValue;
						break;
					}
				case 11:
					{
						ModifiedTime = fieldValue;
						break;
					}
				case 12:
					{
						ModifiedID = fieldValue;
						break;
					}
				case 13:
					{
						Filler = fieldValue;
						break;
					}
			}
		}
		/// <summary>
		/// Afterwards each field holds spaces of its full width, or an empty string if
		/// AutoTrimFields is set.
		/// </summary>
		public void tClearRec()
		{
			for (Int16 fieldLoop = 0; fieldLoop <= tFieldCount - 1; fieldLoop++)
			{
				tSetFieldValue(fieldLoop, string.Empty);
			}
		}
		public void tClone(object sourceRecObj)
		{
            try
            {
                if (sourceRecObj != null)
                {
                    // Matches on the simple type name only, then reads the source's buffer through
                    // this type's tRecBuffer property. Parsing that buffer here applies this
                    // object's AutoTrimFields, so values copied from a padded source arrive
                    // trimmed when this object trims.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Any failure in the type check or the reflective read clears this record, as an
                // empty buffer would.
                tRecBuffer = string.Empty;
            }
        }
		/// <summary>
		/// Trim strips whitespace from both ends, so leading spaces are lost as well. Padding
		/// relies on callers having already cut the value to fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if (_autoTrimFields)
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
		/// Only a positive fieldLength pads here; the tRecBuffer getter pads beforehand and passes
		/// -1.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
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
        /// Must run before the first GetField call of a parse, because it resets the cursor to 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Cuts fieldLength characters at the 1-based cursor and moves the cursor past them; after
		/// OwnerGUID the cursor is 125, so OwnersOrderIndex is Substring(124, 1). Length zero or
		/// less takes everything left. A cursor beyond the string's length becomes -1, after which
		/// calls return empty. A Substring exception from too few remaining characters also yields
		/// empty and stops the cursor.
		/// </summary>
		private string GetField(Int16 fieldLength)
		{
			string result = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						result = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
						_nextStartField = (Int16)(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						result = _recordToSplit.Substring((_nextStartField - 1));
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return result;
		}
		/// <summary>
		/// Strings shorter than smallestLength are right-padded to exactly that length; longer
		/// ones, and any call with smallestLength of zero or less, come back as built.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string result = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = _recordToBuild;
				}
			}
			else
			{
				result = _recordToBuild;
			}
			return result;
		}

		#endregion
	}
}
