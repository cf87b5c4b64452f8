/*
 * Holds one gang assessment criteria row as thirteen fixed-width string fields and converts it to
 * and from a single 273-character record string. Each property setter cuts a value to the field's
 * width, then pads or trims it according to AutoTrimFields. The tRecBuffer getter walks fields 0
 * to 12 in order, pads each to tFieldLength and joins them in _recordToBuild. The setter stores
 * the record in _recordToSplit and slices it field by field with GetField, advancing
 * _nextStartField. The numbered t-methods map a field index to its name, width, offset and value,
 * and they must all agree on one field order.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class GangCrit: IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// When false, the default, stored values keep trailing spaces out to their full width.
		/// When true, they are stored trimmed.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// This field and the next two are scratch state shared by every build and parse on this
		/// instance, so those calls must not overlap. _nextStartField is the 1-based position of
		/// the next character to read, or -1 once the record is used up.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;		

		public bool AutoTrimFields
		{
			get { return _autoTrimFields;}
			set
			{
				_autoTrimFields = value;
				// Round-trips the current values through the record so each field is stored again
				// under the new mode. Turning trimming on turns a CreatedTime of "12  " into "12".
				// Turning it off pads "12" back to 4 characters.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount
		{get {return _fieldCount;}}
		public short tFixedRecLen
		{get {return _fixedRecordLength;}}
		public string tRecBuffer
		{
			get
			{
				string record = String.Empty;

				this.PrepAddToRecord();
				// The cast applies before the subtraction, so the bound is 13 - 1 = 12 and each
				// field from 0 to 12 is appended once, in index order.
				for (short i=0; i <= (short) this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// PadRight restores a trimmed value to its width, so every field keeps its
						// position whatever AutoTrimFields is. The -1 tells AddToRecord not to pad
						// again.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);					
					}
				}
				// With every field padded, the built string is already 273 characters. GetRecord
				// only pads a shorter one up to that length.
				return this.GetRecord(this.tFixedRecLen);		
			}
			set
			{
				// Resets the read position to the start of value. Each slice's length then comes
				// from tFieldLength, so the loop order decides where each field is read.
				this.PrepGetField(value);
				for (short i=0; i <= (short) this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Each slice goes through the property setter, so it is trimmed or left
						// padded per AutoTrimFields. A record shorter than 273 characters gives
						// empty strings from the first field that would run past the end. For
						// example, a 40-character record fills field 0 and leaves fields 1 to 12
						// blank.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));				
					}						
				}
			}
		}
		/// <summary>
		/// Equals the sum of all thirteen widths, 32+100+2+1+8+4+7+8+4+7+1+1+98. It also equals the
		/// last start offset, 175, plus its width, 98.
		/// </summary>
		private short _fixedRecordLength = 273;
		private int _fieldCount = 13;

		private string _gangAssessmentCriteriaGUID = string.Empty;

		public string GangAssessmentCriteriaGUID
		{
			get { return _gangAssessmentCriteriaGUID;}
			set
			{
				// Values over 32 characters are cut without being trimmed, and shorter ones go
				// through GetAutoTrimmedField. A null value throws at value.Length. Every property
				// below follows the same pattern with its own width.
				if (value.Length > 32)
				{
					_gangAssessmentCriteriaGUID = value.Substring(0,32);
				}
				else
				{
					_gangAssessmentCriteriaGUID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		private string _gangAssessmentDescription = string.Empty;

		public string GangAssessmentDescription
		{
			get { return _gangAssessmentDescription;}
			set
			{
				if (value.Length > 100)
				{
					_gangAssessmentDescription = value.Substring(0,100);
				}
				else
				{
					_gangAssessmentDescription = GetAutoTrimmedField(value, 100);
				}
			}
		}

		private string _gangAssessmentCriteriaValue = string.Empty;

		public string GangAssessmentCriteriaValue
		{
			get { return _gangAssessmentCriteriaValue;}
			set
			{
				// For example, "A" is stored as "A " with auto-trim off and as "A" with it on.
				if (value.Length > 2)
				{
					_gangAssessmentCriteriaValue = value.Substring(0,2);
				}
				else
				{
					_gangAssessmentCriteriaValue = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _agencyDefinedYN = string.Empty;

		public string AgencyDefinedYN
		{
			get { return _agencyDefinedYN;}
			set
			{
				if (value.Length > 1)
				{
					_agencyDefinedYN = value.Substring(0,1);
				}
				else
				{
					_agencyDefinedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _createdDate = string.Empty;

		public string CreatedDate
		{
			get { return _createdDate;}
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0,8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _createdTime = string.Empty;

		public string CreatedTime
		{
			get { return _createdTime;}
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0,4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _createdID = string.Empty;

		public string CreatedID
		{
			get { return _createdID;}
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0,7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _modifiedDate = string.Empty;

		public string ModifiedDate
		{
			get { return _modifiedDate;}
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0,8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _modifiedTime = string.Empty;

		public string ModifiedTime
		{
			get { return _modifiedTime;}
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0,4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _modifiedID = string.Empty;

		public string ModifiedID
		{
			get { return _modifiedID;}
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0,7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _aorI = string.Empty;

		public string AorI
		{
			get { return _aorI;}
			set
			{
				if (value.Length > 1)
				{
					_aorI = value.Substring(0,1);
				}
				else
				{
					_aorI = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _perTransactionYN = string.Empty;

		public string PerTransactionYN
		{
			get { return _perTransactionYN;}
			set
			{
				if (value.Length > 1)
				{
					_perTransactionYN = value.Substring(0,1);
				}
				else
				{
					_perTransactionYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _filler = string.Empty;

		public string Filler
		{
			get { return _filler;}
			set
			{
				// This width of 98 brings the 175 characters of earlier fields up to the
				// 273-character record length.
				if (value.Length > 98)
				{
					_filler = value.Substring(0,98);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 98);
				}
			}
		}

		/// <summary>
		/// Every field starts as an unpadded empty string until a setter, tClearRec or tRecBuffer
		/// assigns it. The tRecBuffer getter pads them regardless.
		/// </summary>
		public GangCrit()
		{

		}

		/// <summary>
		/// Only marks the instance as disposed, since it holds nothing else to release.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		/// <summary>
		/// Maps an index to a field name, and numbers outside 0 to 12 give an empty string. This
		/// order must match tFieldByName, tFieldLength, tGetFieldValue and tSetFieldValue.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "GangAssessmentCriteriaGUID";
				case 1:
					return "GangAssessmentDescription";
				case 2:
					return "GangAssessmentCriteriaValue";
				case 3:
					return "AgencyDefinedYN";
				case 4:
					return "CreatedDate";
				case 5:
					return "CreatedTime";
				case 6:
					return "CreatedID";
				case 7:
					return "ModifiedDate";
				case 8:
					return "ModifiedTime";
				case 9:
					return "ModifiedID";
				case 10:
					return "AorI";
				case 11:
					return "PerTransactionYN";
				case 12:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. The string switch compares exactly, so unknown or differently
		/// cased names return -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "GangAssessmentCriteriaGUID":
					return 0;
				case "GangAssessmentDescription":
					return 1;
				case "GangAssessmentCriteriaValue":
					return 2;
				case "AgencyDefinedYN":
					return 3;
				case "CreatedDate":
					return 4;
				case "CreatedTime":
					return 5;
				case "CreatedID":
					return 6;
				case "ModifiedDate":
					return 7;
				case "ModifiedTime":
					return 8;
				case "ModifiedID":
					return 9;
				case "AorI":
					return 10;
				case "PerTransactionYN":
					return 11;
				case "Filler":
					return 12;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based offsets, each being the previous offset plus that field's width, for example
		/// 132 = 32 + 100. tRecBuffer walks fields in sequence rather than reading these, so a
		/// width change must be mirrored here and in tFieldLength.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 32;
				case 2:
					return 132;
				case 3:
					return 134;
				case 4:
					return 135;
				case 5:
					return 143;
				case 6:
					return 147;
				case 7:
					return 154;
				case 8:
					return 162;
				case 9:
					return 166;
				case 10:
					return 173;
				case 11:
					return 174;
				case 12:
					return 175;
				default:
					return 0;
			}
		}
		/// <summary>
		/// These widths control both building and slicing. An index outside 0 to 12 gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 32;
				case 1:
					return 100;
				case 2:
					return 2;
				case 3:
					return 1;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 7;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 7;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 98;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.GangAssessmentCriteriaGUID;
				case 1:
					return this.GangAssessmentDescription;
				case 2:
					return this.GangAssessmentCriteriaValue;
				case 3:
					return this.AgencyDefinedYN;
				case 4:
					return this.CreatedDate;
				case 5:
					return this.CreatedTime;
				case 6:
					return this.CreatedID;
				case 7:
					return this.ModifiedDate;
				case 8:
					return this.ModifiedTime;
				case 9:
					return this.ModifiedID;
				case 10:
					return this.AorI;
				case 11:
					return this.PerTransactionYN;
				case 12:
					return this.Filler;
				default:
					return "";
			}
		}
		/// <summary>
		/// Field numbers outside 0 to 12 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.GangAssessmentCriteriaGUID = fieldValue;
					break;
				case 1:
					this.GangAssessmentDescription = fieldValue;
					break;
				case 2:
					this.GangAssessmentCriteriaValue = fieldValue;
					break;
				case 3:
					this.AgencyDefinedYN = fieldValue;
					break;
				case 4:
					this.CreatedDate = fieldValue;
					break;
				case 5:
					this.CreatedTime = fieldValue;
					break;
				case 6:
					this.CreatedID = fieldValue;
					break;
				case 7:
					this.ModifiedDate = fieldValue;
					break;
				case 8:
					this.ModifiedTime = fieldValue;
					break;
				case 9:
					this.ModifiedID = fieldValue;
					break;
				case 10:
					this.AorI = fieldValue;
					break;
				case 11:
					this.PerTransactionYN = fieldValue;
					break;
				case 12:
					this.Filler = fieldValue;
					break;
			}

		}
		/// <summary>
		/// Each field becomes spaces of its full width, or an empty string when AutoTrimFields is
		/// on.
		/// </summary>
		public void tClearRec()
		{
			for (short field = 0; field <= (short) this.tFieldCount - 1; field++)
			{
				this.tSetFieldValue(field, string.Empty);
			}
		}

		/// <summary>
		/// Copies by reading the source's record string and parsing it here, matching on the short
		/// type name only. A null source, a different name or any exception clears the fields
		/// instead. An empty buffer makes the first slice overrun, so every field reads as empty.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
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
				this.tRecBuffer = string.Empty;
			}
		}


		/// <summary>
		/// Trim removes leading as well as trailing spaces. Padding fills to the field's width, so
		/// a 3-character value in an 8-wide field becomes 8 characters.
		/// </summary>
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
		private void PrepAddToRecord()
		{
			//  Be sure there are no left overs
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A width of zero or less appends the text as it is. tRecBuffer always passes -1 because
		/// it has already padded.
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

		private void PrepGetField(string entireRecord)
		{
			//  Set the next field to get
			_recordToSplit = entireRecord;
			_nextStartField = 1; // (VB6 string indexes are 1 based)
		}

		/// <summary>
		/// Returns the next fieldLength characters from _nextStartField, or the rest of the record
		/// when fieldLength is not positive. On a 273-character record, field 0 reads indexes 0 to
		/// 31 and moves the position to 33. After field 12 the position is 274, past the length, so
		/// it becomes -1 and later calls return empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldValue = String.Empty;

			try
			{
				//  If the 'next start field' has been set to minus one, all the
				//  fields in the record have already been retrived.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						//  Get a fixed length field, increment next start field by that length
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						//  Set the next start field to the end if it is past the end of the record
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						//  Get the field that is all that remains of the record
						fieldValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				//  The Substring function was requested to copy a field that is
				//  pass the end of the line.  Simply return an empty string
				_nextStartField = -1;
				return string.Empty;
			}
			return fieldValue;
		}

		/// <summary>
		/// A record at least smallestLength long is returned unchanged, as is any record when
		/// smallestLength is zero or less.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;
			if (_recordToBuild.Length < smallestLength )
			{
				//  Be sure that the returned record has at least the passed length
				if (smallestLength > 0)
				{
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempRecord = _recordToBuild;
				}
			}
			else
			{
				tempRecord = _recordToBuild;
			}
			return tempRecord;
		}
	}
}
