/*
 * Holds one fixed-width text record of twenty fixed fields, 265 characters in all, followed by a
 * free-length tail kept in VarPortion, and converts between that text and string properties. Each
 * fixed-field setter cuts its value to the field width, then trims it or pads it with spaces
 * depending on AutoTrimFields. The tRecBuffer getter walks the fields by index, padding each fixed
 * field and appending the tail. Its setter cuts an incoming string back into fields in the same
 * order. The index-keyed lookups for name, start, width and value must stay in step with each
 * other and with the properties.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class N5_11b : IDisposable, IZalveroCommonObject
	{
		#region Object Variables
		private bool _disposed;
		/// <summary>
		/// When true, setters trim values that fit the width; when false, they pad them to the
		/// width with spaces. Values longer than the width are cut without trimming in either mode.
		/// </summary>
		private bool _autoTrimFields;

		//Private Variables for Each Fixed String Field
		private string _deptState = string.Empty;
		private string _deptFDID = string.Empty;
		private string _incidentNum = string.Empty;
		private string _exposure = string.Empty;
		private string _seqDate = string.Empty;
		private string _seqTime = string.Empty;
		private string _age = string.Empty;
		private string _dOB = string.Empty;
		private string _gender = string.Empty;
		private string _race = string.Empty;
		private string _ethnicity = string.Empty;
		private string _familyType = string.Empty;
		private string _disposition = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;

		//Private Variables for Each Variable String Field
		private string _varPortion = string.Empty;

		//Private Variables for Record Property and Methods
		private short _fixedRecordLength = 265;
		/// <summary>
		/// One-based read position in _recordToSplit used by GetField; -1 means the text is used up
		/// or a read failed, after which GetField returns empty strings.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Twenty fixed fields plus VarPortion, so field loops run over indices 0 through 20.
		/// </summary>
		private int _fieldCount = 21;
		/// <summary>
		/// Working text for the build pass of the tRecBuffer getter, reset by PrepAddToRecord.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// Input text for the split pass of the tRecBuffer setter, set by PrepGetField.
		/// </summary>
		private string _recordToSplit;
		#endregion
		#region Properties
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Assigning tRecBuffer to itself rebuilds the text from the current values and splits
			// it back through every setter, so existing fields are re-trimmed or re-padded under
			// the new mode; e.g. DeptState "A" becomes "A " when trimming is turned off.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}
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
			get
			{
				String Field;
				Field = string.Empty;

				PrepAddToRecord();
				// Fixed fields are padded to their width so each lands at its tFieldStartPosition
				// offset; VarPortion is appended as is, giving 265 characters plus the tail
				// length.
				for (var i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName((short)i) != "VarPortion")
						AddToRecord(tGetFieldValue((short)i).PadRight(tFieldLength((short)i)), -1);
					else if (tFieldName((short)i) == "VarPortion")
						AddToRecord(tGetFieldValue((short)i), -1);
				}
				// GetRecord pads only when the text is shorter than 265 characters; longer text is
				// returned whole, tail included.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Fields must be read strictly in index order, since GetField keeps a running
				// position. For example, a 10-character input gives DeptState from characters 1-2
				// and DeptFDID from 3-7, then IncidentNum and every later field come back empty
				// and are padded or trimmed by the setters like any other value.
				PrepGetField(value);
				for (var i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName((short)i) != "VarPortion")
						tSetFieldValue((short)i, GetField(tFieldLength((short)i)));
					else if (tFieldName((short)i) == "VarPortion")

						tSetFieldValue((short)i, GetField(-1));
				}
			}
		}
		public string DeptState
		{
			get { return _deptState; }
			set
			{
				// The same pattern holds in every fixed-field setter: a value over the width keeps
				// only its first characters, otherwise GetAutoTrimmedField trims or pads it. The
				// value must not be null, since Length is read first.
				if (value.Length > 2)
				{
					_deptState = value.Substring(0, 2);
				}
				else
				{
					_deptState = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string DeptFDID
		{
			get { return _deptFDID; }
			set
			{
				if (value.Length > 5)
				{
					_deptFDID = value.Substring(0, 5);
				}
				else
				{
					_deptFDID = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string IncidentNum
		{
			get { return _incidentNum; }
			set
			{
				if (value.Length > 20)
				{
					_incidentNum = value.Substring(0, 20);
				}
				else
				{
					_incidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string Exposure
		{
			get { return _exposure; }
			set
			{
				if (value.Length > 3)
				{
					_exposure = value.Substring(0, 3);
				}
				else
				{
					_exposure = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string SeqDate
		{
			get { return _seqDate; }
			set
			{
				if (value.Length > 8)
				{
					_seqDate = value.Substring(0, 8);
				}
				else
				{
					_seqDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string SeqTime
		{
			get { return _seqTime; }
			set
			{
				if (value.Length > 6)
				{
					_seqTime = value.Substring(0, 6);
				}
				else
				{
					_seqTime = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string Age
		{
			get { return _age; }
			set
			{
				if (value.Length > 3)
				{
					_age = value.Substring(0, 3);
				}
				else
				{
					_age = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string DOB
		{
			get { return _dOB; }
			set
			{
				if (value.Length > 8)
				{
					_dOB = value.Substring(0, 8);
				}
				else
				{
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string Gender
		{
			get { return _gender; }
			set
			{
				if (value.Length > 2)
				{
					_gender = value.Substring(0, 2);
				}
				else
				{
					_gender = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Race
		{
			get { return _race; }
			set
			{
				if (value.Length > 2)
				{
					_race = value.Substring(0, 2);
				}
				else
				{
					_race = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Ethnicity
		{
			get { return _ethnicity; }
			set
			{
				if (value.Length > 2)
				{
					_ethnicity = value.Substring(0, 2);
				}
				else
				{
					_ethnicity = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string FamilyType
		{
			get { return _familyType; }
			set
			{
				if (value.Length > 2)
				{
					_familyType = value.Substring(0, 2);
				}
				else
				{
					_familyType = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Disposition
		{
			get { return _disposition; }
			set
			{
				if (value.Length > 2)
				{
					_disposition = value.Substring(0, 2);
				}
				else
				{
					_disposition = GetAutoTrimmedField(value, 2);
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
		public string Filler
		{
			get { return _filler; }
			set
			{
				// Filler is the widest fixed field and fills the record out to 265 characters.
				if (value.Length > 162)
				{
					_filler = value.Substring(0, 162);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 162);
				}
			}
		}
		public string VarPortion
		{
			get { return _varPortion; }
			// The tail gets no width check here; tFieldLength reports 16119 for it, but neither
			// this setter nor the record builder enforces that.
			set { _varPortion = value; }
		}
		#endregion
		#region Constructors
		public N5_11b()
		{
		}
		#endregion
		#region IDisposable Methods
		public void Dispose()
		{
			// Only sets _disposed the first time it runs; no resources are released.
			Dispose(true);
			// Take yourself off of the Finalization queue to prevent finalization code for this object from executing a second time.    
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			// If you need thread safety, use a lock around these so that only 1 thread can access this method at a time.
			if (!_disposed)
			{
				// Indicate that the instance has been disposed.
				_disposed = true;
			}
		}
		#endregion
		#region IZalveroCommonObject Methods
		/// <summary>
		/// Maps an index to its property name; indices outside 0-20 give an empty string. The
		/// tRecBuffer accessors test for "VarPortion" through this method, so renaming that entry
		/// would make the tail be padded to 16119 characters like a fixed field.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "DeptState";
				case 1:
					return "DeptFDID";
				case 2:
					return "IncidentNum";
				case 3:
					return "Exposure";
				case 4:
					return "SeqDate";
				case 5:
					return "SeqTime";
				case 6:
					return "Age";
				case 7:
					return "DOB";
				case 8:
					return "Gender";
				case 9:
					return "Race";
				case 10:
					return "Ethnicity";
				case 11:
					return "FamilyType";
				case 12:
					return "Disposition";
				case 13:
					return "CreatedDate";
				case 14:
					return "CreatedTime";
				case 15:
					return "CreatedID";
				case 16:
					return "ModifiedDate";
				case 17:
					return "ModifiedTime";
				case 18:
					return "ModifiedID";
				case 19:
					return "Filler";
				case 20:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Inverse of tFieldName; an unknown or differently cased name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "DeptState":
					return 0;
				case "DeptFDID":
					return 1;
				case "IncidentNum":
					return 2;
				case "Exposure":
					return 3;
				case "SeqDate":
					return 4;
				case "SeqTime":
					return 5;
				case "Age":
					return 6;
				case "DOB":
					return 7;
				case "Gender":
					return 8;
				case "Race":
					return 9;
				case "Ethnicity":
					return 10;
				case "FamilyType":
					return 11;
				case "Disposition":
					return 12;
				case "CreatedDate":
					return 13;
				case "CreatedTime":
					return 14;
				case "CreatedID":
					return 15;
				case "ModifiedDate":
					return 16;
				case "ModifiedTime":
					return 17;
				case "ModifiedID":
					return 18;
				case "Filler":
					return 19;
				case "VarPortion":
					return 20;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based offsets, each the sum of the earlier widths; e.g. IncidentNum starts at 7 = 2
		/// + 5. Building and splitting don't read these, they rely on the widths taken in order.
		/// Unknown indices return 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 2;
				case 2:
					return 7;
				case 3:
					return 27;
				case 4:
					return 30;
				case 5:
					return 38;
				case 6:
					return 44;
				case 7:
					return 47;
				case 8:
					return 55;
				case 9:
					return 57;
				case 10:
					return 59;
				case 11:
					return 61;
				case 12:
					return 63;
				case 13:
					return 65;
				case 14:
					return 73;
				case 15:
					return 77;
				case 16:
					return 84;
				case 17:
					return 92;
				case 18:
					return 96;
				case 19:
					return 103;
				case 20:
					return 265;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Widths of fields 0-19 add up to 265, matching _fixedRecordLength; changing one needs the
		/// matching setter limit and the later start positions changed too.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 2;
				case 1:
					return 5;
				case 2:
					return 20;
				case 3:
					return 3;
				case 4:
					return 8;
				case 5:
					return 6;
				case 6:
					return 3;
				case 7:
					return 8;
				case 8:
					return 2;
				case 9:
					return 2;
				case 10:
					return 2;
				case 11:
					return 2;
				case 12:
					return 2;
				case 13:
					return 8;
				case 14:
					return 4;
				case 15:
					return 7;
				case 16:
					return 8;
				case 17:
					return 4;
				case 18:
					return 7;
				case 19:
					return 162;
				case 20:
					return 16119;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Reads go through the public properties, so values come back already cut, trimmed or
		/// padded by the setters. Unknown indices return an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return DeptState;
				case 1:
					return DeptFDID;
				case 2:
					return IncidentNum;
				case 3:
					return Exposure;
				case 4:
					return SeqDate;
				case 5:
					return SeqTime;
				case 6:
					return Age;
				case 7:
					return DOB;
				case 8:
					return Gender;
				case 9:
					return Race;
				case 10:
					return Ethnicity;
				case 11:
					return FamilyType;
				case 12:
					return Disposition;
				case 13:
					return CreatedDate;
				case 14:
					return CreatedTime;
				case 15:
					return CreatedID;
				case 16:
					return ModifiedDate;
				case 17:
					return ModifiedTime;
				case 18:
					return ModifiedID;
				case 19:
					return Filler;
				case 20:
					return VarPortion;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Writes go through the property setters so width limits and trim mode apply; unknown
		/// indices are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					DeptState = fieldValue;
					break;
				case 1:
					DeptFDID = fieldValue;
					break;
				case 2:
					IncidentNum = fieldValue;
					break;
				case 3:
					Exposure = fieldValue;
					break;
				case 4:
					SeqDate = fieldValue;
					break;
				case 5:
					SeqTime = fieldValue;
					break;
				case 6:
					Age = fieldValue;
					break;
				case 7:
					DOB = fieldValue;
					break;
				case 8:
					Gender = fieldValue;
					break;
				case 9:
					Race = fieldValue;
					break;
				case 10:
					Ethnicity = fieldValue;
					break;
				case 11:
					FamilyType = fieldValue;
					break;
				case 12:
					Disposition = fieldValue;
					break;
				case 13:
					CreatedDate = fieldValue;
					break;
				case 14:
					CreatedTime = fieldValue;
					break;
				case 15:
					CreatedID = fieldValue;
					break;
				case 16:
					ModifiedDate = fieldValue;
					break;
				case 17:
					ModifiedTime = fieldValue;
					break;
				case 18:
					ModifiedID = fieldValue;
					break;
				case 19:
					Filler = fieldValue;
					break;
				case 20:
					VarPortion = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Sets every field to empty through its setter, so with AutoTrimFields off each fixed
		/// field becomes spaces of its width, while VarPortion becomes empty. Index 21 matches no
		/// case and changes nothing.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}
		/// <summary>
		/// Copies another record by reading its tRecBuffer through reflection and splitting that
		/// text here. Types are matched by simple name only. A null source, a name mismatch or any
		/// exception during the copy resets this record by parsing an empty string, which leaves
		/// the fields empty or all spaces.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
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
				tRecBuffer = string.Empty;
			}
		}
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trimming removes spaces from both ends; padding adds spaces only on the right.
			return AutoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}
		
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A width of zero or less appends the text unchanged; the getter always passes -1 and pads
		/// fixed fields itself.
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
			// Starts at 1 because GetField subtracts one before each Substring.
			_nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			var field = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain. The
						// catch then returns empty and stops all later reads, so a partly present
						// field is dropped rather than returned short.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reaching exactly the end also stops reading; e.g. position 266 after
						// Filler on a 265-character record gives -1, so VarPortion comes back
						// empty.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A width of zero or less takes the rest of the text, which is how
						// VarPortion is read; e.g. a 270-character record gives it the last 5
						// characters.
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return field;
		}
		private string GetRecord(short smallestLength)
		{
			var recordToReturn = string.Empty;
			// Short text is padded with spaces up to smallestLength. Text already at least that
			// long, or a non-positive length, is returned unchanged, so nothing is cut off.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = _recordToBuild;
				}
			}
			else
			{
				recordToReturn = _recordToBuild;
			}
			return recordToReturn;
		}
		#endregion
	}
}
