/*
 * Maps a 56-character fixed-width text record to sixteen string properties and back. The numbered
 * lookup methods give each field its name, width and zero-based start offset. Reading tRecBuffer
 * joins every property, each padded to its width. Assigning it moves a cursor through the string
 * and passes each slice to the matching property setter through tSetFieldValue. The setters keep
 * the width rule: longer input is cut to the width, and shorter input is trimmed or right-padded
 * depending on AutoTrimFields. Building and parsing share the private cursor and buffer fields, so
 * one instance cannot build or parse two records at the same time.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	#region "Using Directives"
	using System;
	#endregion

	[Serializable()]
	public class SettingsSchedPatternDayString : IDisposable, IZalveroCommonObject
	{
		#region "Private Class Variables"
		/// <summary>
		/// Only Dispose(bool) reads and sets this flag.
		/// </summary>
		private bool _disposed;
		#endregion
		#region "Properties"
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Reassigning the buffer to itself builds the record from the current values and
				// parses it back, so every value passes through its setter again under the new
				// mode. For example, S1Attend stored as "AB " reaches GetAutoTrimmedField as the
				// 3-character slice "AB " and becomes "AB" when trimming is switched on; switching
				// it off pads it back to "AB ".
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		/// <summary>
		/// Comes from _fieldCount (16), and the loops in tRecBuffer and tClearRec run field numbers
		/// 0 to 15 from it.
		/// </summary>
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
				string tReturnValue = string.Empty;
				PrepAddToRecord();
				// No field here is named VarPortion, so every value takes the padded branch. The
				// setters never store more characters than the width, so the padded pieces always
				// add up to 56.
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					} else if (this.tFieldName(i) == "VarPortion") {
						//-- Make sure we don't PAD the VariableLength portion because this
						//-- wil screw up the parsing of the value extracted when getting each field
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Parsing goes by position: GetField cuts tFieldLength characters for each field
				// in order. A short record fails at the first field that does not fit, and that
				// field and all later ones are set from an empty string. With 10 characters,
				// fields 0 to 4 take characters 0 to 7, but S1Station needs characters 8 to 13, so
				// S1Station and every field after it are emptied.
				PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					} else if (this.tFieldName(i) == "VarPortion") {
						//-- Make the "VariableLength" field the length of the entire string
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		public string DayOnYN
		{
			get { return _dayOnYN; }
			set
			{
				// Every field setter works this way: input longer than the width keeps its first
				// characters untrimmed, and anything else goes through GetAutoTrimmedField. A null
				// value throws here, because Length is read before any other check.
				if (value.Length > 1)
				{
					_dayOnYN = value.Substring(0, 1);
				} else {
					_dayOnYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string SplitYN
		{
			get { return _splitYN; }
			set
			{
				if (value.Length > 1)
				{
					_splitYN = value.Substring(0, 1);
				} else {
					_splitYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string S1Attend
		{
			get { return _s1Attend; }
			set
			{
				if (value.Length > 3)
				{
					_s1Attend = value.Substring(0, 3);
				} else {
					_s1Attend = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string S1Shift
		{
			get { return _s1Shift; }
			set
			{
				if (value.Length > 1)
				{
					_s1Shift = value.Substring(0, 1);
				} else {
					_s1Shift = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string S1Duty
		{
			get { return _s1Duty; }
			set
			{
				if (value.Length > 2)
				{
					_s1Duty = value.Substring(0, 2);
				} else {
					_s1Duty = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string S1Station
		{
			get { return _s1Station; }
			set
			{
				// Width 6 matches tFieldLength(5). If a setter width and the table width differ,
				// padded values would no longer line up with the offsets that parsing expects.
				if (value.Length > 6)
				{
					_s1Station = value.Substring(0, 6);
				} else {
					_s1Station = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string S1Unit
		{
			get { return _s1Unit; }
			set
			{
				if (value.Length > 7)
				{
					_s1Unit = value.Substring(0, 7);
				} else {
					_s1Unit = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string S1TimeStart
		{
			get { return _s1TimeStart; }
			set
			{
				if (value.Length > 4)
				{
					_s1TimeStart = value.Substring(0, 4);
				} else {
					_s1TimeStart = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string S1TimeEnd
		{
			get { return _s1TimeEnd; }
			set
			{
				if (value.Length > 4)
				{
					_s1TimeEnd = value.Substring(0, 4);
				} else {
					_s1TimeEnd = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// The S2 properties repeat the S1 widths, at field numbers 9 to 15.
		/// </summary>
		public string S2Attend
		{
			get { return _s2Attend; }
			set
			{
				if (value.Length > 3)
				{
					_s2Attend = value.Substring(0, 3);
				} else {
					_s2Attend = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string S2Shift
		{
			get { return _s2Shift; }
			set
			{
				if (value.Length > 1)
				{
					_s2Shift = value.Substring(0, 1);
				} else {
					_s2Shift = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string S2Duty
		{
			get { return _s2Duty; }
			set
			{
				if (value.Length > 2)
				{
					_s2Duty = value.Substring(0, 2);
				} else {
					_s2Duty = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string S2Station
		{
			get { return _s2Station; }
			set
			{
				if (value.Length > 6)
				{
					_s2Station = value.Substring(0, 6);
				} else {
					_s2Station = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string S2Unit
		{
			get { return _s2Unit; }
			set
			{
				if (value.Length > 7)
				{
					_s2Unit = value.Substring(0, 7);
				} else {
					_s2Unit = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string S2TimeStart
		{
			get { return _s2TimeStart; }
			set
			{
				if (value.Length > 4)
				{
					_s2TimeStart = value.Substring(0, 4);
				} else {
					_s2TimeStart = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string S2TimeEnd
		{
			get { return _s2TimeEnd; }
			set
			{
				if (value.Length > 4)
				{
					_s2TimeEnd = value.Substring(0, 4);
				} else {
					_s2TimeEnd = GetAutoTrimmedField(value, 4);
				}
			}
		}
		#endregion
		#region "Private Class Fields"
		/// <summary>
		/// This is the sum of the sixteen widths in tFieldLength (1+1+3+1+2+6+7+4+4+3+1+2+6+7+4+4 =
		/// 56). GetRecord pads a built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 56;
		/// <summary>
		/// Loops use this as their upper bound, so it must equal the number of cases in tFieldName,
		/// tGetFieldValue and tSetFieldValue.
		/// </summary>
		private int _fieldCount = 16;
		private string _dayOnYN = string.Empty;
		private string _splitYN = string.Empty;
		private string _s1Attend = string.Empty;
		private string _s1Shift = string.Empty;
		private string _s1Duty = string.Empty;
		private string _s1Station = string.Empty;
		private string _s1Unit = string.Empty;
		private string _s1TimeStart = string.Empty;
		private string _s1TimeEnd = string.Empty;
		private string _s2Attend = string.Empty;
		private string _s2Shift = string.Empty;
		private string _s2Duty = string.Empty;
		private string _s2Station = string.Empty;
		private string _s2Unit = string.Empty;
		private string _s2TimeStart = string.Empty;
		private string _s2TimeEnd = string.Empty;
		#endregion

		#region "Public Class Methods"
		public SettingsSchedPatternDayString()
		{

		}

		/// <summary>
		/// Only marks the instance as disposed; no other member here checks the flag.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!(_disposed))
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// The order of these cases sets the field numbering that every lookup below shares.
		/// Numbers outside 0 to 15 give an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "DayOnYN";
				case 1:
					return "SplitYN";
				case 2:
					return "S1Attend";
				case 3:
					return "S1Shift";
				case 4:
					return "S1Duty";
				case 5:
					return "S1Station";
				case 6:
					return "S1Unit";
				case 7:
					return "S1TimeStart";
				case 8:
					return "S1TimeEnd";
				case 9:
					return "S2Attend";
				case 10:
					return "S2Shift";
				case 11:
					return "S2Duty";
				case 12:
					return "S2Station";
				case 13:
					return "S2Unit";
				case 14:
					return "S2TimeStart";
				case 15:
					return "S2TimeEnd";
			}
			return string.Empty;
		}

		/// <summary>
		/// This is the inverse of tFieldName. Matching is case-sensitive, and an unknown name
		/// returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "DayOnYN":
					return 0;
				case "SplitYN":
					return 1;
				case "S1Attend":
					return 2;
				case "S1Shift":
					return 3;
				case "S1Duty":
					return 4;
				case "S1Station":
					return 5;
				case "S1Unit":
					return 6;
				case "S1TimeStart":
					return 7;
				case "S1TimeEnd":
					return 8;
				case "S2Attend":
					return 9;
				case "S2Shift":
					return 10;
				case "S2Duty":
					return 11;
				case "S2Station":
					return 12;
				case "S2Unit":
					return 13;
				case "S2TimeStart":
					return 14;
				case "S2TimeEnd":
					return 15;
			}
			return -1;
		}

		/// <summary>
		/// Each offset is the previous start plus the previous width; for example, S1Station starts
		/// at 8 = 6 + 2, after S1Duty. An unknown number also returns 0, the same as field 0.
		/// tRecBuffer does not use these offsets and relies on reading fields in order.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 2;
				case 3:
					return 5;
				case 4:
					return 6;
				case 5:
					return 8;
				case 6:
					return 14;
				case 7:
					return 21;
				case 8:
					return 25;
				case 9:
					return 29;
				case 10:
					return 32;
				case 11:
					return 33;
				case 12:
					return 35;
				case 13:
					return 41;
				case 14:
					return 48;
				case 15:
					return 52;
			}
			return 0;
		}
		/// <summary>
		/// An unknown number returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 1;
				case 2:
					return 3;
				case 3:
					return 1;
				case 4:
					return 2;
				case 5:
					return 6;
				case 6:
					return 7;
				case 7:
					return 4;
				case 8:
					return 4;
				case 9:
					return 3;
				case 10:
					return 1;
				case 11:
					return 2;
				case 12:
					return 6;
				case 13:
					return 7;
				case 14:
					return 4;
				case 15:
					return 4;
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.DayOnYN;
				case 1:
					return this.SplitYN;
				case 2:
					return this.S1Attend;
				case 3:
					return this.S1Shift;
				case 4:
					return this.S1Duty;
				case 5:
					return this.S1Station;
				case 6:
					return this.S1Unit;
				case 7:
					return this.S1TimeStart;
				case 8:
					return this.S1TimeEnd;
				case 9:
					return this.S2Attend;
				case 10:
					return this.S2Shift;
				case 11:
					return this.S2Duty;
				case 12:
					return this.S2Station;
				case 13:
					return this.S2Unit;
				case 14:
					return this.S2TimeStart;
				case 15:
					return this.S2TimeEnd;
			}
			return string.Empty;
		}

		/// <summary>
		/// Values are assigned through the property setters, so each parsed or cleared value is
		/// truncated, trimmed or padded there. An unknown number changes nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.DayOnYN = fieldValue;
					break;
				case 1:
					this.SplitYN = fieldValue;
					break;
				case 2:
					this.S1Attend = fieldValue;
					break;
				case 3:
					this.S1Shift = fieldValue;
					break;
				case 4:
					this.S1Duty = fieldValue;
					break;
				case 5:
					this.S1Station = fieldValue;
					break;
				case 6:
					this.S1Unit = fieldValue;
					break;
				case 7:
					this.S1TimeStart = fieldValue;
					break;
				case 8:
					this.S1TimeEnd = fieldValue;
					break;
				case 9:
					this.S2Attend = fieldValue;
					break;
				case 10:
					this.S2Shift = fieldValue;
					break;
				case 11:
					this.S2Duty = fieldValue;
					break;
				case 12:
					this.S2Station = fieldValue;
					break;
				case 13:
					this.S2Unit = fieldValue;
					break;
				case 14:
					this.S2TimeStart = fieldValue;
					break;
				case 15:
					this.S2TimeEnd = fieldValue;
					break;
			}
		}

		/// <summary>
		/// An empty string passes the setters' length check. Each field ends up empty when
		/// AutoTrimFields is on, or as spaces of its width when it is off.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; ++i)
			{
			this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies the source by reading its tRecBuffer text and parsing that text into this
		/// instance. The type check compares only the simple type Name. A null source, a different
		/// name, or any exception during the reflection read loads this instance from an empty
		/// record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if ((sourceRecObj != null))
				{
					if ((sourceRecObj.GetType().Name == this.GetType().Name))
					{
						//-- This is for cloning
						this.tRecBuffer = Convert.ToString(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
			catch (Exception ex)
			{
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion
		#region "Private Class Methods"
		/// <summary>
		/// The setters call this only with values no longer than fieldLength, so PadRight gives
		/// exactly the width. Trim removes both leading and trailing whitespace.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}

		#endregion

		#region "Private Class Fields"
		private bool _autoTrimFields;
		#endregion

		#region "Private Class Variables"
		private string _recordToSplit;
		/// <summary>
		/// This is a one-based cursor into _recordToSplit. A value of -1 means the record is used
		/// up or a read failed, and every later GetField call then returns an empty string.
		/// </summary>
		private short _nextStartField;
		#endregion

		#region "Private Class Variables"
		private string _recordToBuild;
		#endregion

		#region "Private Class Methods"
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// tRecBuffer always passes -1, so the field is appended as given and the caller has
		/// already done any padding.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
			}
			else
			{
				_recordToBuild = (_recordToBuild + field);
			}
		}

		/// <summary>
		/// This must run before the GetField sequence, because it resets the cursor to the first
		/// character.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// With a positive length, returns that many characters from the cursor and advances the
		/// cursor. Once the cursor passes the end, it becomes -1. In a 56-character record,
		/// S2TimeEnd reads one-based positions 53 to 56, and the cursor then reaches 57 and is set
		/// to -1. A non-positive length returns the rest of the string. A slice past the end, or a
		/// null record, throws inside Substring, and the catch turns that into an empty result with
		/// the cursor at -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					// Get the full string from this point on (use at your own risk)
					if (fieldLength > 0)
					{
						returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch (Exception ex)
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return returnString;
		}

		/// <summary>
		/// Pads a shorter record with spaces up to smallestLength. A record that is already that
		/// long or longer, or a non-positive smallestLength, is returned unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnString = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnString = _recordToBuild;
				}
			}
			else
			{
				returnString = _recordToBuild;
			}
			return returnString;
		}
		#endregion
	}
}
