/*
 * Holds one 152-character fixed-width record as twenty string properties, running from FieldNum at
 * offset 0 to Filler at offset 120. Lookup methods keyed by field number give each field's name,
 * offset, width and value. tRecBuffer uses them either to join all the fields into one padded
 * string or to split a string back into fields 0 to 19 in order. Field setters cut overlong input
 * to width and pad or trim the rest according to AutoTrimFields, so the joined record is always
 * exactly 152 characters. Private scratch fields link the build helpers with each other, and the
 * split helpers with each other.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// This is the Field Interview class definition.
	/// </summary>
	[Serializable]
	public class FI : IDisposable, IZalveroCommonObject
	{
		#region Public
		#region Constructors/Destructors/Overloaded Operators
		/// <summary>
		/// Class Constructor
		/// </summary>
		public FI()
		{
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes of this object.
		/// </summary>
		public void Dispose()
		{
			// The private overload only sets the disposed flag; nothing else is freed.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Setting this also normalizes the values already stored, not just future assignments.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// The getter emits every field padded to its width, and the setter re-parses that
				// string. This sends each field through GetAutoTrimmedField with the new flag. For
				// example, Troop "A" becomes "A  " when trimming is switched off, and "A" again
				// when it is switched on.
				tRecBuffer = tRecBuffer;
			}
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		/// <summary>
		/// Fixed at 20; field numbers run from 0 to 19.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// The sum of all twenty widths is 152, so every record this class builds has this length.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				// Resets the build buffer so that text from an earlier read is not carried over.
				PrepAddToRecord();
				// No field in this class is named VarPortion, so each value goes through the
				// padded branch. Stored values never exceed their widths, so the result is 152
				// characters.
				for (short counter = 0; counter <= tFieldCount - 1; counter++)
					if (tFieldName(counter) != "VarPortion")
						AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
					else if (tFieldName(counter) == "VarPortion")
						AddToRecord(tGetFieldValue(counter), -1);
				// The built record already has 152 characters, so it is returned unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Starts the read cursor at the first character of the input.
				PrepGetField(value);
				// Every field takes the next tFieldLength characters in field order. A shorter
				// input fills only the fields that fit completely, and the rest get an empty
				// value. For example, a 40-character input fills FieldNum (20) and CallNum (ends
				// at 35); ReportedDate needs offsets 35 to 42, so it and every later field come
				// back empty.
				for (short counter = 0; counter <= tFieldCount - 1; counter++)
					if (tFieldName(counter) != "VarPortion")
						tSetFieldValue(counter, GetField(tFieldLength(counter)));
					else if (tFieldName(counter) == "VarPortion")
						tSetFieldValue(counter, GetField(-1));
			}
		}

		#region Field Properties
		/// <summary>
		/// Same rule for every field property below. The value must not be null because Length is
		/// read first. Longer input is cut to width without trimming, and shorter input is padded
		/// or trimmed by GetAutoTrimmedField. For example, a 25-character FieldNum keeps its first
		/// 20 characters, while " X" becomes " X" padded to 20, or "X" when trimming is on.
		/// </summary>
		public string FieldNum
		{
			get { return _fieldNum; }
			set
			{
				if (value.Length > 20)
					_fieldNum = value.Substring(0, 20);
				else
					_fieldNum = GetAutoTrimmedField(value, 20);
			}
		}

		public string CallNum
		{
			get { return _callNum; }
			set
			{
				if (value.Length > 15)
					_callNum = value.Substring(0, 15);
				else
					_callNum = GetAutoTrimmedField(value, 15);
			}
		}

		public string ReportedDate
		{
			get { return _reportedDate; }
			set
			{
				if (value.Length > 8)
					_reportedDate = value.Substring(0, 8);
				else
					_reportedDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string ReportedTime
		{
			get { return _reportedTime; }
			set
			{
				if (value.Length > 4)
					_reportedTime = value.Substring(0, 4);
				else
					_reportedTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string InterviewedDate
		{
			get { return _interviewedDate; }
			set
			{
				if (value.Length > 8)
					_interviewedDate = value.Substring(0, 8);
				else
					_interviewedDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string InterviewedTime
		{
			get { return _interviewedTime; }
			set
			{
				if (value.Length > 4)
					_interviewedTime = value.Substring(0, 4);
				else
					_interviewedTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string InterviewingId
		{
			get { return _interviewingId; }
			set
			{
				if (value.Length > 7)
					_interviewingId = value.Substring(0, 7);
				else
					_interviewingId = GetAutoTrimmedField(value, 7);
			}
		}

		public string AssistingID
		{
			get { return _assistingID; }
			set
			{
				if (value.Length > 7)
					_assistingID = value.Substring(0, 7);
				else
					_assistingID = GetAutoTrimmedField(value, 7);
			}
		}

		public string GangRelatedYN
		{
			get { return _gangRelatedYN; }
			set
			{
				if (value.Length > 1)
					_gangRelatedYN = value.Substring(0, 1);
				else
					_gangRelatedYN = GetAutoTrimmedField(value, 1);
			}
		}

		public string InterviewType
		{
			get { return _interviewType; }
			set
			{
				if (value.Length > 1)
					_interviewType = value.Substring(0, 1);
				else
					_interviewType = GetAutoTrimmedField(value, 1);
			}
		}

		public string Troop
		{
			get { return _troop; }
			set
			{
				if (value.Length > 3)
					_troop = value.Substring(0, 3);
				else
					_troop = GetAutoTrimmedField(value, 3);
			}
		}

		public string Barracks
		{
			get { return _barracks; }
			set
			{
				if (value.Length > 3)
					_barracks = value.Substring(0, 3);
				else
					_barracks = GetAutoTrimmedField(value, 3);
			}
		}

		public string PrivateYN
		{
			get { return _privateYN; }
			set
			{
				if (value.Length > 1)
					_privateYN = value.Substring(0, 1);
				else
					_privateYN = GetAutoTrimmedField(value, 1);
			}
		}

		public string CreatedDate
		{
			get { return _createdDate; }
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
			get { return _createdTime; }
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
			get { return _createdID; }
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
			get { return _modifiedDate; }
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
			get { return _modifiedTime; }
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
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
					_modifiedID = value.Substring(0, 7);
				else
					_modifiedID = GetAutoTrimmedField(value, 7);
			}
		}

		/// <summary>
		/// Width 32 fills the record from offset 120 up to 152.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 32)
					_filler = value.Substring(0, 32);
				else
					_filler = GetAutoTrimmedField(value, 32);
			}
		}
		#endregion

		/// <summary>
		/// Numbers outside 0 to 19 give an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					return "FieldNum";
				case 1:
					return "CallNum";
				case 2:
					return "ReportedDate";
				case 3:
					return "ReportedTime";
				case 4:
					return "InterviewedDate";
				case 5:
					return "InterviewedTime";
				case 6:
					return "InterviewingId";
				case 7:
					return "AssistingID";
				case 8:
					return "GangRelatedYN";
				case 9:
					return "InterviewType";
				case 10:
					return "Troop";
				case 11:
					return "Barracks";
				case 12:
					return "PrivateYN";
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
					#endregion
			}
			return string.Empty;
		}

		/// <summary>
		/// Inverse of tFieldName. Names are case-sensitive, and an unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
					#region Field Definitions (Sorted by Field Number)
				case "FieldNum":
					return 0;
				case "CallNum":
					return 1;
				case "ReportedDate":
					return 2;
				case "ReportedTime":
					return 3;
				case "InterviewedDate":
					return 4;
				case "InterviewedTime":
					return 5;
				case "InterviewingId":
					return 6;
				case "AssistingID":
					return 7;
				case "GangRelatedYN":
					return 8;
				case "InterviewType":
					return 9;
				case "Troop":
					return 10;
				case "Barracks":
					return 11;
				case "PrivateYN":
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
					#endregion
			}
			return -1;
		}

		/// <summary>
		/// Offsets are zero-based, and each equals the previous offset plus its width (ReportedDate
		/// at 35 = CallNum at 20 + 15). An unknown number gives 0, the same as FieldNum.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 35;
				case 3:
					return 43;
				case 4:
					return 47;
				case 5:
					return 55;
				case 6:
					return 59;
				case 7:
					return 66;
				case 8:
					return 73;
				case 9:
					return 74;
				case 10:
					return 75;
				case 11:
					return 78;
				case 12:
					return 81;
				case 13:
					return 82;
				case 14:
					return 90;
				case 15:
					return 94;
				case 16:
					return 101;
				case 17:
					return 109;
				case 18:
					return 113;
				case 19:
					return 120;
					#endregion
			}
			return 0;
		}

		/// <summary>
		/// The widths add up to 152. An unknown number gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					return 20;
				case 1:
					return 15;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 7;
				case 7:
					return 7;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 3;
				case 11:
					return 3;
				case 12:
					return 1;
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
					// The space left after ModifiedID ends at offset 120: 152 - 120 = 32.
					return 152 - 120;
					#endregion
			}
			return 0;
		}

		/// <summary>
		/// Values come back exactly as the setters stored them, either full width or trimmed. An
		/// unknown number gives an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					return FieldNum;
				case 1:
					return CallNum;
				case 2:
					return ReportedDate;
				case 3:
					return ReportedTime;
				case 4:
					return InterviewedDate;
				case 5:
					return InterviewedTime;
				case 6:
					return InterviewingId;
				case 7:
					return AssistingID;
				case 8:
					return GangRelatedYN;
				case 9:
					return InterviewType;
				case 10:
					return Troop;
				case 11:
					return Barracks;
				case 12:
					return PrivateYN;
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
					#endregion
			}
			return string.Empty;
		}

		/// <summary>
		/// Goes through the property setters, so width cutting and trimming apply; an unknown
		/// number is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					FieldNum = fieldValue;
					break;
				case 1:
					CallNum = fieldValue;
					break;
				case 2:
					ReportedDate = fieldValue;
					break;
				case 3:
					ReportedTime = fieldValue;
					break;
				case 4:
					InterviewedDate = fieldValue;
					break;
				case 5:
					InterviewedTime = fieldValue;
					break;
				case 6:
					InterviewingId = fieldValue;
					break;
				case 7:
					AssistingID = fieldValue;
					break;
				case 8:
					GangRelatedYN = fieldValue;
					break;
				case 9:
					InterviewType = fieldValue;
					break;
				case 10:
					Troop = fieldValue;
					break;
				case 11:
					Barracks = fieldValue;
					break;
				case 12:
					PrivateYN = fieldValue;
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
					#endregion
			}
		}

		/// <summary>
		/// Each field ends up as spaces of full width, or as an empty string when AutoTrimFields is
		/// on.
		/// </summary>
		public void tClearRec()
		{
			for (short counter = 0; counter <= tFieldCount - 1; counter++)
				tSetFieldValue(counter, string.Empty);
		}

		/// <summary>
		/// Clone a record object passed to this method by record name
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			// Copies another instance by reading its tRecBuffer and parsing it here. If the source
			// is null, has a different simple type name, or the copy throws, this record is reset
			// from an empty buffer instead.
			try
			{
				if (sourceRecObj != null)
				{
					// Only simple type names are compared; namespaces are not checked.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The PropertyInfo comes from this instance's type. If it is applied to a
						// different type that merely shares the name, GetValue throws and the
						// catch below runs.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				// Parsing an empty string gives every field an empty value, padded to width unless
				// trimming is on.
				tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region Private
		#region Variables
		private bool _disposed;
		/// <summary>
		/// Read by GetAutoTrimmedField; assigning it through AutoTrimFields re-normalizes the
		/// fields already stored.
		/// </summary>
		private bool _autoTrimFields;
		private const short _fixedRecordLength = 152;
		private const int _fieldCount = 20;
		/// <summary>
		/// The string being split, set by PrepGetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character to read. A value of -1 marks the input as
		/// exhausted, after which GetField only returns empty strings.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Collects pieces between PrepAddToRecord and GetRecord.
		/// </summary>
		private string _recordToBuild;
		private string _fieldNum = string.Empty;
		private string _callNum = string.Empty;
		private string _reportedDate = string.Empty;
		private string _reportedTime = string.Empty;
		private string _interviewedDate = string.Empty;
		private string _interviewedTime = string.Empty;
		private string _interviewingId = string.Empty;
		private string _assistingID = string.Empty;
		private string _gangRelatedYN = string.Empty;
		private string _interviewType = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _privateYN = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		#endregion

		#region Utility

		/// <summary>
		/// When trimming is on, spaces are stripped from both ends, so the value may be shorter
		/// than the width. Otherwise it is right-padded, never cut; callers cut overlong values
		/// first.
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
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A record shorter than smallestLength is padded to exactly that length. A longer record,
		/// or a non-positive length, is returned as it is.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string temp = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					temp = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					temp = _recordToBuild;
			}
			else
			{
				temp = _recordToBuild;
			}
			return temp;
		}
		/// <summary>
		/// Only a positive length pads the piece here. tRecBuffer passes -1 because it has already
		/// padded each piece.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}

		/// <summary>
		/// Must run before any GetField call so that the cursor and source string are both set.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// A Substring failure, such as reading past the end of the input or a null input, is
		/// caught: it returns empty and sets the cursor to -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string getField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is one-based, hence the subtraction. For example, CallNum is
						// read with the cursor at 21 and taken from offset 20 for 15 characters,
						// which moves the cursor to 36. If 36 is past the input's length, the
						// cursor becomes -1.
						getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// A non-positive length takes everything from the cursor to the end.
						getField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return getField;
		}
		#endregion
		#endregion
	}

}
