/*
 * Converts an organization record between eleven string properties and one fixed-width text line
 * of 345 characters. Each property setter cuts its value to the field width and then trims it or
 * right-pads it, depending on AutoTrimFields. The tRecBuffer getter joins the fields in index
 * order, each padded to its width. Its setter walks an incoming string with a 1-based cursor and
 * cuts one width at a time. The index-based members are parallel switches over indexes 0 to 10, so
 * moving or adding a field means changing every switch, _fieldCount and _fixedRecordLength
 * together.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class CrOrg : IDisposable, IZalveroCommonObject
	{
		#region Private Members

		private bool _disposed;
		/// <summary>
		/// When true, setters store trimmed values instead of width-padded ones; read only by
		/// GetAutoTrimmedField.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Parse state shared by PrepGetField and GetField: the string being split and the 1-based
		/// position of the next field, which becomes -1 once the end is passed or a read fails.
		/// </summary>
		private string _recordToSplit;
		private Int16 _nextStartField;
		/// <summary>
		/// Output buffer reset by PrepAddToRecord, grown by AddToRecord and finished by GetRecord.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// Equals the sum of the field widths: 20+32+45+32+8+4+7+8+4+7+178 = 345.
		/// </summary>
		private Int16 _fixedRecordLength = 345;
		/// <summary>
		/// Must match the number of cases in tFieldName and the other index switches, since the
		/// buffer loops run from 0 to this value minus one.
		/// </summary>
		private int _fieldCount = 11;
		private string _caseNum = string.Empty;
		private string _crOrgGUID = string.Empty;
		private string _organizationName = string.Empty;
		private string _principalPersonGUID = string.Empty;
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
				// Round-trips the current values through the record: the getter emits each field
				// padded to width, and the setter re-parses them through the property setters,
				// which now apply the new mode. Turning trimming off turns a stored "AB" in
				// CaseNum back into 20 characters; turning it on strips that padding. The flag has
				// to be assigned before this line, or the old mode would be reapplied.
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
						// Pads trimmed values back to full width so every field starts at its
						// fixed offset; setters keep values no longer than the width, so nothing
						// spills into the next field.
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
				// Pads a short result up to 345; a longer one would be returned unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				string @field;

				// A string shorter than the layout leaves the field that crosses its end, and all
				// later fields, empty rather than partial; a null string makes every read fail and
				// clears all fields.
				PrepGetField(value);
				for (Int16 fieldLoop = 0; fieldLoop <= tFieldCount - 1; fieldLoop++)
				{
					if (tFieldName(fieldLoop) != "VarPortion")
					{
						field = GetField(tFieldLength(fieldLoop));
						// Goes through the property setter, so the parsed piece is trimmed or
						// padded under the current AutoTrimFields setting.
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
			// Every field setter follows this pattern: a value longer than the width is cut to the
			// width and not trimmed, even in trim mode, while a shorter one is trimmed or
			// right-padded by GetAutoTrimmedField. A null value throws here, because Length is
			// read first.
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
		public string CrOrgGUID
		{
			get
			{
				return _crOrgGUID;
			}
			set
			{
				if (value.Length > 32)
				{
					_crOrgGUID = value.Substring(0, 32);
				}
				else
				{
					_crOrgGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
		}
		public string OrganizationName
		{
			get
			{
				return _organizationName;
			}
			set
			{
				if (value.Length > 45)
				{
					_organizationName = value.Substring(0, 45);
				}
				else
				{
					_organizationName = this.GetAutoTrimmedField(value, 45);
				}
			}
		}
		public string PrincipalPersonGUID
		{
			get
			{
				return _principalPersonGUID;
			}
			set
			{
				if (value.Length > 32)
				{
					_principalPersonGUID = value.Substring(0, 32);
				}
				else
				{
					_principalPersonGUID = this.GetAutoTrimmedField(value, 32);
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
				// 178 is what remains of the 345-character record after the other ten fields take
				// 167.
				if (value.Length > 178)
				{
					_filler = value.Substring(0, 178);
				}
				else
				{
					_filler = this.GetAutoTrimmedField(value, 178);
				}
			}
		}

		#endregion

		#region Constructor/Destructor

		public CrOrg()
		{
		}
		/// <summary>
		/// Only marks the instance disposed; no other member checks the flag.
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
		/// Any index outside 0 to 10 yields an empty string.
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
						return "CrOrgGUID";
					}
				case 2:
					{
						return "OrganizationName";
					}
				case 3:
					{
						return "PrincipalPersonGUID";
					}
				case 4:
					{
						return "CreatedDate";
					}
				case 5:
					{
						return "CreatedTime";
					}
				case 6:
					{
						return "CreatedID";
					}
				case 7:
					{
						return "ModifiedDate";
					}
				case 8:
					{
						return "ModifiedTime";
					}
				case 9:
					{
						return "ModifiedID";
					}
				case 10:
					{
						return "Filler";
					}
			}
			return string.Empty;
		}
		/// <summary>
		/// Inverse of tFieldName; names match case-sensitively and an unknown name returns -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CaseNum":
					{
						return 0;
					}
				case "CrOrgGUID":
					{
						return 1;
					}
				case "OrganizationName":
					{
						return 2;
					}
				case "PrincipalPersonGUID":
					{
						return 3;
					}
				case "CreatedDate":
					{
						return 4;
					}
				case "CreatedTime":
					{
						return 5;
					}
				case "CreatedID":
					{
						return 6;
					}
				case "ModifiedDate":
					{
						return 7;
					}
				case "ModifiedTime":
					{
						return 8;
					}
				case "ModifiedID":
					{
						return 9;
					}
				case "Filler":
					{
						return 10;
					}
			}
			return -1;
		}
		/// <summary>
		/// Gives a 0-based offset equal to the sum of earlier widths, so field 2 starts at 20+32 =
		/// 52. An unknown index also returns 0, the same as field 0. The buffer code does not call
		/// this; it derives positions from tFieldLength in order.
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
						return 97;
					}
				case 4:
					{
						return 129;
					}
				case 5:
					{
						return 137;
					}
				case 6:
					{
						return 141;
					}
				case 7:
					{
						return 148;
					}
				case 8:
					{
						return 156;
					}
				case 9:
					{
						return 160;
					}
				case 10:
					{
						return 167;
					}
			}
			return 0;
		}
		/// <summary>
		/// An unknown index has width 0.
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
						return 45;
					}
				case 3:
					{
						return 32;
					}
				case 4:
					{
						return 8;
					}
				case 5:
					{
						return 4;
					}
				case 6:
					{
						return 7;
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
						return 178;
					}
			}
			return 0;
		}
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
						return CrOrgGUID;
					}
				case 2:
					{
						return OrganizationName;
					}
				case 3:
					{
						return PrincipalPersonGUID;
					}
				case 4:
					{
						return CreatedDate;
					}
				case 5:
					{
						return CreatedTime;
					}
				case 6:
					{
						return CreatedID;
					}
				case 7:
					{
						return ModifiedDate;
					}
				case 8:
					{
						return ModifiedTime;
					}
				case 9:
					{
						return ModifiedID;
					}
				case 10:
					{
						return Filler;
					}
			}
			return string.Empty;
		}
		/// <summary>
		/// Assigns through the property setters so truncation and trim mode apply; an unknown index
		/// changes nothing.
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
						CrOrgGUID = fieldValue;
						break;
					}
				case 2:
					{
						OrganizationName = fieldValue;
						break;
					}
				case 3:
					{
						PrincipalPersonGUID = fieldValue;
						break;
					}
				case 4:
					{
						CreatedDate = fieldValue;
						break;
					}
				case 5:
					{
						CreatedTime = fieldValue;
						break;
					}
				case 6:
					{
						CreatedID = fieldValue;
						break;
					}
				case 7:
					{
						ModifiedDate = fieldValue;
						break;
					}
				case 8:
					{
						ModifiedTime = fieldValue;
						break;
					}
				case 9:
					{
						ModifiedID = fieldValue;
						break;
					}
				case 10:
					{
						Filler = fieldValue;
						break;
					}
			}
		}
		/// <summary>
		/// Each field ends up as spaces of its full width, or as an empty string when
		/// AutoTrimFields is on.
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
                    // Compares only simple type names, then reads the source's tRecBuffer through
                    // this type's property. The copy is re-parsed under this instance's trim mode,
                    // not the source's.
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
                // Any exception during the copy, including a reflection failure, leaves this
                // record cleared as if given an empty buffer.
                tRecBuffer = string.Empty;
            }
        }
		/// <summary>
		/// Trim removes leading as well as trailing whitespace; callers only pass values no longer
		/// than fieldLength, so padding never exceeds the width.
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
		/// A positive fieldLength pads the piece first; the buffer getter passes -1 because it has
		/// already padded.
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
        private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Reads fieldLength characters at the 1-based cursor and advances it: after CaseNum the
		/// cursor is 21, so CrOrgGUID is Substring(20, 32). A non-positive length takes the rest of
		/// the string. Once the cursor passes the end it is -1 and later calls return empty. If too
		/// few characters remain, Substring throws, and the field comes back empty and the cursor
		/// stops.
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
		/// Right-pads a short buffer to smallestLength; records at least that long, and a
		/// non-positive smallestLength, pass through unchanged.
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
