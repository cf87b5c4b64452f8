/*
 * Maps an inspection record to twenty-four string fields. Twenty-three fixed-width fields fill the
 * first 965 characters, and VarPortion holds whatever text lies beyond them. Field numbers 0 to 23
 * key the lookups for each field's name, 0-based start offset, width, and property get or set.
 * Reading tRecBuffer pads each fixed field to its width and appends VarPortion untouched.
 * Assigning tRecBuffer slices the string with a 1-based cursor in _nextStartField and gives
 * VarPortion the remainder. Fixed-field setters cap values at their widths and trim or pad them
 * per AutoTrimFields, while VarPortion stores its value exactly as given.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class FEqInsp : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// Defaults to false, so fixed-field setters pad short values to full width until trimming
		/// is turned on.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Sum of the 23 fixed widths: 2+10+3+8+7 = 30, plus ten 1-character Inspect fields gives
		/// 40, plus 8+4+7 twice gives 78, plus 137 and 750 gives 965. That is also the offset where
		/// VarPortion starts.
		/// </summary>
		private short _fixedRecordLength = 965;

		/// <summary>
		/// Includes VarPortion. tRecBuffer loops over field numbers 0 to 23 based on this count.
		/// </summary>
		private int _fieldCount = 24;

		private string _recordToSplit;

		/// <summary>
		/// 1-based position of the next unread character in _recordToSplit. It becomes -1 when the
		/// input is used up or a slice fails, after which GetField returns empty strings.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Scratch buffer for a tRecBuffer read; PrepAddToRecord empties it before each build.
		/// </summary>
		private string _recordToBuild;

		private string _equipCat = string.Empty;

		private string _departID = string.Empty;

		private string _seqNum = string.Empty;

		private string _inspectionDate = string.Empty;

		private string _personnelID = string.Empty;

		private string _inspect1PF = string.Empty;

		private string _inspect2PF = string.Empty;

		private string _inspect3PF = string.Empty;

		private string _inspect4PF = string.Empty;

		private string _inspect5PF = string.Empty;

		private string _inspect6PF = string.Empty;

		private string _inspect7PF = string.Empty;

		private string _inspect8PF = string.Empty;

		private string _inspect9PF = string.Empty;

		private string _inspect10PF = string.Empty;

		private string _createdDate = string.Empty;

		private string _createdTime = string.Empty;

		private string _createdID = string.Empty;

		private string _modifiedDate = string.Empty;

		private string _modifiedTime = string.Empty;

		private string _modifiedID = string.Empty;

		private string _filler = string.Empty;

		private string _remark = string.Empty;

		/// <summary>
		/// Unlike the other backing fields, this one has no width cap and is never padded or
		/// trimmed.
		/// </summary>
		private string _varPortion = string.Empty;

		/// <summary> * AutoTrimFields - value that tells whether fields should be automatically * trimmed or not when they are set. </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Reads and re-assigns the whole record so the 23 fixed fields are trimmed or
				// padded again under the new mode. VarPortion is read back as the text after
				// character 965, so it returns unchanged.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary> * tFieldCount - the number of fields in this record object. </summary>
		public int tFieldCount => _fieldCount;

		/// <summary> * tFixedRecLen - the maximum length of all the fields before the last * field. </summary>
		public short tFixedRecLen => _fixedRecordLength;

		/// <summary> * tRecBuffer - the record which contains all * the FEqInsp record fields concatenated together. </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (int i = 0; i <= tFieldCount - 1; i++)
				{
					// Fixed fields are padded so each fills its slot. VarPortion is appended at
					// its own length, so the record grows with it.
					if (tFieldName((short)i) != "VarPortion")
					{
						AddToRecord(tGetFieldValue((short)i).PadRight(tFieldLength((short)i)), -1);
					}
					else if (tFieldName((short)i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue((short)i), -1);
					}
				}
				// The 23 padded fields already make 965 characters, so GetRecord never pads here.
				// The result is 965 characters plus the length of VarPortion.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the first character. Fields must be taken in number order,
				// because each slice starts where the previous one ended. Example: a
				// 1,000-character record fills the fixed fields from its first 965 characters, and
				// VarPortion gets the last 35.
				PrepGetField(value);
				for (int i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName((short)i) != "VarPortion")
					{
						// A record that ends inside Remark, say at 900 characters, makes the
						// 750-character Remark slice at 215 fail, so Remark and VarPortion both
						// end up empty.
						tSetFieldValue((short)i, GetField(tFieldLength((short)i)));
					}
					else if (tFieldName((short)i) == "VarPortion")
					{
						// GetField(-1) takes everything left. A record of exactly 965 characters
						// has already moved the cursor to -1 after Remark, so VarPortion becomes
						// empty.
						tSetFieldValue((short)i, GetField(-1));
					}
				}
			}
		}

		/// <summary> * Public field properties. </summary>
		public string EquipCat
		{
			get
			{
				return _equipCat;
			}
			set
			{
				// value must not be null, because its Length is read first. A longer value keeps
				// its first 2 characters without trimming; shorter or equal values go through
				// GetAutoTrimmedField. Every other fixed-field setter follows the same rule with
				// its own width.
				if (value.Length > 2)
				{
					_equipCat = value.Substring(0, 2);
				}
				else
				{
					_equipCat = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string DepartID
		{
			get
			{
				return _departID;
			}
			set
			{
				if (value.Length > 10)
				{
					_departID = value.Substring(0, 10);
				}
				else
				{
					_departID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string SeqNum
		{
			get
			{
				return _seqNum;
			}
			set
			{
				if (value.Length > 3)
				{
					_seqNum = value.Substring(0, 3);
				}
				else
				{
					_seqNum = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string InspectionDate
		{
			get
			{
				return _inspectionDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_inspectionDate = value.Substring(0, 8);
				}
				else
				{
					_inspectionDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string PersonnelID
		{
			get
			{
				return _personnelID;
			}
			set
			{
				if (value.Length > 7)
				{
					_personnelID = value.Substring(0, 7);
				}
				else
				{
					_personnelID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string Inspect1PF
		{
			get
			{
				return _inspect1PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect1PF = value.Substring(0, 1);
				}
				else
				{
					_inspect1PF = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Inspect2PF
		{
			get
			{
				return _inspect2PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect2PF = value.Substring(0, 1);
				}
				else
				{
					_inspect2PF = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Inspect3PF
		{
			get
			{
				return _inspect3PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect3PF = value.Substring(0, 1);
				}
				else
				{
					_inspect3PF = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Inspect4PF
		{
			get
			{
				return _inspect4PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect4PF = value.Substring(0, 1);
				}
				else
				{
					_inspect4PF = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Inspect5PF
		{
			get
			{
				return _inspect5PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect5PF = value.Substring(0, 1);
				}
				else
				{
					_inspect5PF = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Inspect6PF
		{
			get
			{
				return _inspect6PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect6PF = value.Substring(0, 1);
				}
				else
				{
					_inspect6PF = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Inspect7PF
		{
			get
			{
				return _inspect7PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect7PF = value.Substring(0, 1);
				}
				else
				{
					_inspect7PF = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Inspect8PF
		{
			get
			{
				return _inspect8PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect8PF = value.Substring(0, 1);
				}
				else
				{
					_inspect8PF = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Inspect9PF
		{
			get
			{
				return _inspect9PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect9PF = value.Substring(0, 1);
				}
				else
				{
					_inspect9PF = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Inspect10PF
		{
			get
			{
				return _inspect10PF;
			}
			set
			{
				if (value.Length > 1)
				{
					_inspect10PF = value.Substring(0, 1);
				}
				else
				{
					_inspect10PF = GetAutoTrimmedField(value, 1);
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
					_createdDate = GetAutoTrimmedField(value, 8);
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
					_createdTime = GetAutoTrimmedField(value, 4);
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
					_createdID = GetAutoTrimmedField(value, 7);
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
					_modifiedDate = GetAutoTrimmedField(value, 8);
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
					_modifiedTime = GetAutoTrimmedField(value, 4);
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
					_modifiedID = GetAutoTrimmedField(value, 7);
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
				if (value.Length > 137)
				{
					_filler = value.Substring(0, 137);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 137);
				}
			}
		}

		public string Remark
		{
			get
			{
				return _remark;
			}
			set
			{
				// A remark longer than 750 characters loses the excess; nothing carries it over
				// into VarPortion.
				if (value.Length > 750)
				{
					_remark = value.Substring(0, 750);
				}
				else
				{
					_remark = GetAutoTrimmedField(value, 750);
				}
			}
		}

		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Stored with no cap, trim or padding, and AutoTrimFields has no effect on it.
				_varPortion = value;
			}
		}

		/// <summary> * Class constructor. </summary>
		public FEqInsp()
		{
		}

		/// <summary>
		/// Only the disposed flag changes; fields and tRecBuffer stay usable afterwards.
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

		/// <summary> * tFieldName - returns the name of the field identified by the field number. </summary>
		public string tFieldName(short fieldNumber)
		{
			// Numbers outside 0-23 give an empty name. "VarPortion" is the only name tRecBuffer
			// treats as variable-length, so renaming it here changes how the record is built and
			// split.
			return fieldNumber switch
			{
				0 => "EquipCat", 
				1 => "DepartID", 
				2 => "SeqNum", 
				3 => "InspectionDate", 
				4 => "PersonnelID", 
				5 => "Inspect1PF", 
				6 => "Inspect2PF", 
				7 => "Inspect3PF", 
				8 => "Inspect4PF", 
				9 => "Inspect5PF", 
				10 => "Inspect6PF", 
				11 => "Inspect7PF", 
				12 => "Inspect8PF", 
				13 => "Inspect9PF", 
				14 => "Inspect10PF", 
				15 => "CreatedDate", 
				16 => "CreatedTime", 
				17 => "CreatedID", 
				18 => "ModifiedDate", 
				19 => "ModifiedTime", 
				20 => "ModifiedID", 
				21 => "Filler", 
				22 => "Remark", 
				23 => "VarPortion", 
				_ => string.Empty, 
			};
		}

		/// <summary> * tFieldByName - returns the field number of the field identified by the * field name. </summary>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive; an unknown name gives -1.
			return fieldName switch
			{
				"EquipCat" => 0, 
				"DepartID" => 1, 
				"SeqNum" => 2, 
				"InspectionDate" => 3, 
				"PersonnelID" => 4, 
				"Inspect1PF" => 5, 
				"Inspect2PF" => 6, 
				"Inspect3PF" => 7, 
				"Inspect4PF" => 8, 
				"Inspect5PF" => 9, 
				"Inspect6PF" => 10, 
				"Inspect7PF" => 11, 
				"Inspect8PF" => 12, 
				"Inspect9PF" => 13, 
				"Inspect10PF" => 14, 
				"CreatedDate" => 15, 
				"CreatedTime" => 16, 
				"CreatedID" => 17, 
				"ModifiedDate" => 18, 
				"ModifiedTime" => 19, 
				"ModifiedID" => 20, 
				"Filler" => 21, 
				"Remark" => 22, 
				"VarPortion" => 23, 
				_ => -1, 
			};
		}

		/// <summary> * tFieldStartPosition - returns the start position of the field * identified by the field number. </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are 0-based, and each is the previous start plus the previous width: Filler
			// at 78 + 137 puts Remark at 215, and Remark + 750 puts VarPortion at 965. An unknown
			// number gives 0, the same as EquipCat.
			return fieldNumber switch
			{
				0 => 0, 
				1 => 2, 
				2 => 12, 
				3 => 15, 
				4 => 23, 
				5 => 30, 
				6 => 31, 
				7 => 32, 
				8 => 33, 
				9 => 34, 
				10 => 35, 
				11 => 36, 
				12 => 37, 
				13 => 38, 
				14 => 39, 
				15 => 40, 
				16 => 48, 
				17 => 52, 
				18 => 59, 
				19 => 67, 
				20 => 71, 
				21 => 78, 
				22 => 215, 
				23 => 965, 
				_ => 0, 
			};
		}

		/// <summary> * tFieldLength - returns the maximum length of the field identified by * the field number. </summary>
		public short tFieldLength(short fieldNumber)
		{
			// The first 23 widths must match the setter caps and the offsets above. The 15419 for
			// VarPortion is only reported; tRecBuffer reads VarPortion to the end without using
			// it. Unknown numbers give 0.
			return fieldNumber switch
			{
				0 => 2, 
				1 => 10, 
				2 => 3, 
				3 => 8, 
				4 => 7, 
				5 => 1, 
				6 => 1, 
				7 => 1, 
				8 => 1, 
				9 => 1, 
				10 => 1, 
				11 => 1, 
				12 => 1, 
				13 => 1, 
				14 => 1, 
				15 => 8, 
				16 => 4, 
				17 => 7, 
				18 => 8, 
				19 => 4, 
				20 => 7, 
				21 => 137, 
				22 => 750, 
				23 => 15419, 
				_ => 0, 
			};
		}

		/// <summary> * tGetFieldValue - returns the value of the field identified by the field * number. </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => EquipCat, 
				1 => DepartID, 
				2 => SeqNum, 
				3 => InspectionDate, 
				4 => PersonnelID, 
				5 => Inspect1PF, 
				6 => Inspect2PF, 
				7 => Inspect3PF, 
				8 => Inspect4PF, 
				9 => Inspect5PF, 
				10 => Inspect6PF, 
				11 => Inspect7PF, 
				12 => Inspect8PF, 
				13 => Inspect9PF, 
				14 => Inspect10PF, 
				15 => CreatedDate, 
				16 => CreatedTime, 
				17 => CreatedID, 
				18 => ModifiedDate, 
				19 => ModifiedTime, 
				20 => ModifiedID, 
				21 => Filler, 
				22 => Remark, 
				23 => VarPortion, 
				_ => string.Empty, 
			};
		}

		/// <summary> * tSetFieldValue - sets the value of the field identified by the field * number. </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Unknown numbers are ignored. Each assignment goes through the property setter, so
			// capping and trimming apply.
			switch (fieldNumber)
			{
			case 0:
				EquipCat = fieldValue;
				break;
			case 1:
				DepartID = fieldValue;
				break;
			case 2:
				SeqNum = fieldValue;
				break;
			case 3:
				InspectionDate = fieldValue;
				break;
			case 4:
				PersonnelID = fieldValue;
				break;
			case 5:
				Inspect1PF = fieldValue;
				break;
			case 6:
				Inspect2PF = fieldValue;
				break;
			case 7:
				Inspect3PF = fieldValue;
				break;
			case 8:
				Inspect4PF = fieldValue;
				break;
			case 9:
				Inspect5PF = fieldValue;
				break;
			case 10:
				Inspect6PF = fieldValue;
				break;
			case 11:
				Inspect7PF = fieldValue;
				break;
			case 12:
				Inspect8PF = fieldValue;
				break;
			case 13:
				Inspect9PF = fieldValue;
				break;
			case 14:
				Inspect10PF = fieldValue;
				break;
			case 15:
				CreatedDate = fieldValue;
				break;
			case 16:
				CreatedTime = fieldValue;
				break;
			case 17:
				CreatedID = fieldValue;
				break;
			case 18:
				ModifiedDate = fieldValue;
				break;
			case 19:
				ModifiedTime = fieldValue;
				break;
			case 20:
				ModifiedID = fieldValue;
				break;
			case 21:
				Filler = fieldValue;
				break;
			case 22:
				Remark = fieldValue;
				break;
			case 23:
				VarPortion = fieldValue;
				break;
			}
		}

		/// <summary> * tClearRec - clears all the fields in the record. </summary>
		public void tClearRec()
		{
			// The loop runs from 0 through tFieldCount. Its last pass uses 24, which matches no
			// case in tSetFieldValue, so it changes nothing. Fixed fields end up as full-width
			// blanks, or empty when AutoTrimFields is on, and VarPortion becomes empty.
			for (int i = 0; i <= tFieldCount; i++)
			{
				tSetFieldValue((short)i, string.Empty);
			}
		}

		/// <summary> * tClone - clears this record object and then makes this record object * set equal to the passed in object. </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only short type names are compared. GetValue uses this type's property info,
					// so a different type with the same name throws, and the catch clears this
					// record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// An empty record makes the first slice fail, so every field, VarPortion
						// included, is set empty through its setter.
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

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				// Trim removes blanks at both ends; the other branch right-pads with spaces to the
				// width.
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// tRecBuffer always passes -1, so the text is appended exactly as the caller prepared
			// it.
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
			_recordToSplit = entireRecord;
			// The cursor is 1-based, hence the subtraction in each Substring call in GetField.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;
			try
			{
				// Once the cursor is -1, every later field comes back empty.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// With a 1,000-character record the cursor is 966 after Remark, which is
						// still in range, so VarPortion's GetField(-1) reads characters 966-1000.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Only VarPortion reaches this branch; it takes the text from the cursor
						// to the end.
						returnString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice past the end, or a null record, throws here. The cursor is parked at -1
				// so no later field is read from a shifted position.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnString;
		}

		private string GetRecord(short smallestLength)
		{
			string tempOutString = string.Empty;
			// Shorter records are right-padded to smallestLength; longer ones, such as any record
			// with a non-empty VarPortion, are returned whole.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempOutString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempOutString = _recordToBuild;
				}
			}
			else
			{
				tempOutString = _recordToBuild;
			}
			return tempOutString;
		}
	}
}
