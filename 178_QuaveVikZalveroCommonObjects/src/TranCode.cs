/*
 * Maps one 274-character fixed-width translation-code record to 15 string properties and back. The
 * tRecBuffer getter pads each property to its tFieldLength width and joins the results in
 * field-number order. The tRecBuffer setter walks the incoming string with a cursor, cutting out
 * each width in that same order and passing every slice through the matching property setter. Each
 * property setter cuts the value to its field width, then pads or trims it according to
 * AutoTrimFields, so that flag decides whether values read from a buffer keep their trailing
 * spaces. The numbered accessors tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue share
 * one field order, 0 to 14, and tRecBuffer and tClearRec are built on them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// 
	/// TIMC.TranCode
	/// 
	/// Translation Code Table
	/// 
	/// Codes for other systems
	/// 
	/// ====================================================================================================
	///
	/// AUTO GENERATED CLASS - DO NOT MODIFY!
	///
	/// WARNING: Modifying this file may cause unexpected behavior!
	///
	/// ====================================================================================================
	/// </summary>
	[Serializable]
	public class TranCode : IDisposable, IZalveroCommonObject
	{
		#region Member Variables

		/// <summary>
		/// Set by Dispose(bool); a second Dispose call finds it already true and leaves it
		/// unchanged.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// GetAutoTrimmedField reads this on every property set. It defaults to false, so values
		/// are stored padded to their full width.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// _recordToSplit, _nextStartField and _recordToBuild hold working state for a single
		/// tRecBuffer set or get. PrepGetField and PrepAddToRecord reset them at the start of each
		/// call. _nextStartField is a 1-based position in _recordToSplit, and -1 means parsing has
		/// stopped.
		/// </summary>
		private String _recordToSplit;
		private short _nextStartField;
		private String _recordToBuild;

		#endregion

		#region Schema

		/// <summary>
		/// Equals the sum of the 15 widths in tFieldLength: 3+10+60+100+1+1+8+4+7+3+8+4+7+3+55 =
		/// 274. A width change must be matched here and in tFieldStartPosition.
		/// </summary>
		private short _fixedRecordLength = 274;
		/// <summary>
		/// Bounds every loop over field numbers, so it must equal the number of cases in
		/// tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
		/// </summary>
		private int _fieldCount = 15;
		private String _forApi = String.Empty;
		private String _table = String.Empty;
		private String _yourCode = String.Empty;
		private String _theirCode = String.Empty;
		private String _primaryCodeYN = String.Empty;
		private String _primaryGoingOutYN = String.Empty;
		private String _createdDate = String.Empty;
		private String _createdTime = String.Empty;
		private String _createdID = String.Empty;
		private String _createdInSystem = String.Empty;
		private String _modifiedDate = String.Empty;
		private String _modifiedTime = String.Empty;
		private String _modifiedID = String.Empty;
		private String _modifiedInSystem = String.Empty;
		private String _filler = String.Empty;

		#endregion

		#region Constructors

		public TranCode()
		{
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// Dispose of the Record
			Dispose(true);

			// Take this object off of the finalization(Gabage Collector) queue to prevent finalization
			// code for this object from executing a second time.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// If you need thread safety, use a lock around these  
			// operations, as well as in your methods that use the resource. 
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set 
			{
			  // The flag must change before the round trip below. The getter renders every field
			  // padded to its width, and the setter re-parses the result through each property
			  // setter, which now trims or pads by the new flag. For example, Table stored as ABC
			  // plus seven spaces becomes ABC when the flag turns on, and is padded back to 10
			  // characters when it turns off.
			  _autoTrimFields = value;
			  /*Whenever this changes, simply getting the raw record buffer
			   * will cause the required trim to occur.
			   */
			  tRecBuffer = tRecBuffer;
			}
		}
		
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public String tRecBuffer
		{
			get
			{
				// Each value is padded to its width before it is appended, so the built string is
				// 274 characters and GetRecord returns it unchanged.
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// No name returned by tFieldName equals "VarPortion", so every field here
					// takes the fixed-width branch.
					if (tFieldName(i) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Fields are filled only while a whole slice fits. With a 100-character buffer,
				// ForApi, Table and YourCode read offsets 0 to 72. TheirCode needs offsets 73 to
				// 172, so its Substring fails, and TheirCode and every later field are set to
				// empty. A null buffer fails on the first slice in the same way. Characters past
				// 274 are ignored.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Each slice passes through its property setter, so AutoTrimFields decides
						// whether the slice's padding is kept.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public String ForApi
		{
			get { return _forApi; }
			set
			{
				// A value longer than the width is cut to its first 3 characters without trimming,
				// even when AutoTrimFields is on, so "AB CD" is stored as "AB ". Shorter values go
				// to GetAutoTrimmedField. A null value throws at value.Length. Every property
				// setter below follows this rule with its own width.
				if (value.Length > 3)
					_forApi = value.Substring(0, 3);
				else
					_forApi = GetAutoTrimmedField(value, 3);
			}
		}

		public String Table
		{
			get { return _table; }
			set
			{
				if (value.Length > 10)
					_table = value.Substring(0, 10);
				else
					_table = GetAutoTrimmedField(value, 10);
			}
		}

		public String YourCode
		{
			get { return _yourCode; }
			set
			{
				if (value.Length > 60)
					_yourCode = value.Substring(0, 60);
				else
					_yourCode = GetAutoTrimmedField(value, 60);
			}
		}

		public String TheirCode
		{
			get { return _theirCode; }
			set
			{
				// With AutoTrimFields off, a 40-character code is stored padded with 60 spaces to
				// the full width of 100.
				if (value.Length > 100)
					_theirCode = value.Substring(0, 100);
				else
					_theirCode = GetAutoTrimmedField(value, 100);
			}
		}

		public String PrimaryCodeYN
		{
			get { return _primaryCodeYN; }
			set
			{
				if (value.Length > 1)
					_primaryCodeYN = value.Substring(0, 1);
				else
					_primaryCodeYN = GetAutoTrimmedField(value, 1);
			}
		}

		public String PrimaryGoingOutYN
		{
			get { return _primaryGoingOutYN; }
			set
			{
				if (value.Length > 1)
					_primaryGoingOutYN = value.Substring(0, 1);
				else
					_primaryGoingOutYN = GetAutoTrimmedField(value, 1);
			}
		}

		public String CreatedDate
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

		public String CreatedTime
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

		public String CreatedID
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

		public String CreatedInSystem
		{
			get { return _createdInSystem; }
			set
			{
				if (value.Length > 3)
					_createdInSystem = value.Substring(0, 3);
				else
					_createdInSystem = GetAutoTrimmedField(value, 3);
			}
		}

		public String ModifiedDate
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

		public String ModifiedTime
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

		public String ModifiedID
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

		public String ModifiedInSystem
		{
			get { return _modifiedInSystem; }
			set
			{
				if (value.Length > 3)
					_modifiedInSystem = value.Substring(0, 3);
				else
					_modifiedInSystem = GetAutoTrimmedField(value, 3);
			}
		}

		public String Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 55)
					_filler = value.Substring(0, 55);
				else
					_filler = GetAutoTrimmedField(value, 55);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Numbers 0 to 14 fix the order in which tRecBuffer builds and parses the record. Any
		/// other number returns an empty name.
		/// </summary>
		public String tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ForApi";
				case 1:
					return "Table";
				case 2:
					return "YourCode";
				case 3:
					return "TheirCode";
				case 4:
					return "PrimaryCodeYN";
				case 5:
					return "PrimaryGoingOutYN";
				case 6:
					return "CreatedDate";
				case 7:
					return "CreatedTime";
				case 8:
					return "CreatedID";
				case 9:
					return "CreatedInSystem";
				case 10:
					return "ModifiedDate";
				case 11:
					return "ModifiedTime";
				case 12:
					return "ModifiedID";
				case 13:
					return "ModifiedInSystem";
				case 14:
					return "Filler";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// The inverse of tFieldName. The match is case-sensitive. An unknown name returns -1, for
		/// which tGetFieldValue returns empty, tFieldLength returns 0 and tSetFieldValue does
		/// nothing.
		/// </summary>
		public short tFieldByName(String fieldName)
		{
			switch (fieldName)
			{
				case "ForApi":
					return 0;
				case "Table":
					return 1;
				case "YourCode":
					return 2;
				case "TheirCode":
					return 3;
				case "PrimaryCodeYN":
					return 4;
				case "PrimaryGoingOutYN":
					return 5;
				case "CreatedDate":
					return 6;
				case "CreatedTime":
					return 7;
				case "CreatedID":
					return 8;
				case "CreatedInSystem":
					return 9;
				case "ModifiedDate":
					return 10;
				case "ModifiedTime":
					return 11;
				case "ModifiedID":
					return 12;
				case "ModifiedInSystem":
					return 13;
				case "Filler":
					return 14;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Each zero-based offset is the running sum of the earlier widths. For example, TheirCode
		/// starts at 3+10+60 = 73, and Filler starts at 274-55 = 219. tRecBuffer does not read this
		/// table; it advances by tFieldLength, so the two tables must agree. The default of 0 for
		/// an unknown number matches field 0's offset.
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
					return 13;
				case 3:
					return 73;
				case 4:
					return 173;
				case 5:
					return 174;
				case 6:
					return 175;
				case 7:
					return 183;
				case 8:
					return 187;
				case 9:
					return 194;
				case 10:
					return 197;
				case 11:
					return 205;
				case 12:
					return 209;
				case 13:
					return 216;
				case 14:
					return 219;
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths are used both for padding when a record is built and for slicing when it is
		/// parsed. An unknown number returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 3;
				case 1:
					return 10;
				case 2:
					return 60;
				case 3:
					return 100;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 7;
				case 9:
					return 3;
				case 10:
					return 8;
				case 11:
					return 4;
				case 12:
					return 7;
				case 13:
					return 3;
				case 14:
					return 55;
				default:
					return 0;
			}
		}

		public String tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return ForApi;
				case 1:
					return Table;
				case 2:
					return YourCode;
				case 3:
					return TheirCode;
				case 4:
					return PrimaryCodeYN;
				case 5:
					return PrimaryGoingOutYN;
				case 6:
					return CreatedDate;
				case 7:
					return CreatedTime;
				case 8:
					return CreatedID;
				case 9:
					return CreatedInSystem;
				case 10:
					return ModifiedDate;
				case 11:
					return ModifiedTime;
				case 12:
					return ModifiedID;
				case 13:
					return ModifiedInSystem;
				case 14:
					return Filler;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Goes through the property setters, so truncation and AutoTrimFields apply. Numbers
		/// outside 0 to 14 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, String fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					ForApi = fieldValue;
					break;
				case 1:
					Table = fieldValue;
					break;
				case 2:
					YourCode = fieldValue;
					break;
				case 3:
					TheirCode = fieldValue;
					break;
				case 4:
					PrimaryCodeYN = fieldValue;
					break;
				case 5:
					PrimaryGoingOutYN = fieldValue;
					break;
				case 6:
					CreatedDate = fieldValue;
					break;
				case 7:
					CreatedTime = fieldValue;
					break;
				case 8:
					CreatedID = fieldValue;
					break;
				case 9:
					CreatedInSystem = fieldValue;
					break;
				case 10:
					ModifiedDate = fieldValue;
					break;
				case 11:
					ModifiedTime = fieldValue;
					break;
				case 12:
					ModifiedID = fieldValue;
					break;
				case 13:
					ModifiedInSystem = fieldValue;
					break;
				case 14:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// With AutoTrimFields off, each field becomes spaces to its width; with it on, each field
		/// becomes an empty string. tRecBuffer returns 274 spaces in both cases.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
				tSetFieldValue(i, String.Empty);
		}

		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Types are compared by simple name only. The source record is read through
					// its own tRecBuffer getter, so it arrives at full width and is re-parsed
					// under this object's AutoTrimFields, not the source's.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						tRecBuffer = String.Empty;

				}
				else
					tRecBuffer = String.Empty;
			}
			catch
			{
				// A null source, a type with a different name, or any exception during the read
				// empties every field. An empty buffer fails on the first slice, so GetField
				// returns empty for all fields.
				tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Returns either the untouched field value
		/// or one that has been trimmed depending on the setting of the AutoTrim Property
		/// </summary>
		private String GetAutoTrimmedField(String fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				// Trim removes leading as well as trailing whitespace, so " AB" in ForApi is
				// stored as "AB" and rebuilt left-aligned as "AB ".
				return fieldValue.Trim();
			}
			else
			{
				// Callers only pass values no longer than fieldLength, so this always yields
				// exactly fieldLength characters.
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

		private void AddToRecord(String field, Int16 fieldLength)
		{
			// tRecBuffer passes -1, so a value it has already padded is appended unchanged.
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		private void PrepGetField(String entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based, which is why GetField subtracts one before each Substring.
			_nextStartField = 1;
		}

		private String GetField(Int16 fieldLength)
		{
			String s;
			s = String.Empty;

			try
			{
				if (_nextStartField > 0) // A -1 means we're done parsing and the rest of the record is spaces.
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain. The
						// catch then sets the cursor to -1, so this field and all later fields
						// return empty.
						s = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Reaching the exact end also stops parsing. Filler starts at cursor 220
						// and moves it to 275, which is greater than 274.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						s = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return String.Empty;
			}

			return s;
		}

		private String GetRecord(short smallestLength)
		{
			// This function is used to return the record to build based on length.
			//
			// If RecordToBuild is shorter than the requested length then
			// RecordToBuild will be padded up to smallestLength and returned.
			// Otherwise the RecordToBuild will just be returned in its current length.
			//
			// If you want to pad it up to the fixed record length, pass tFixedRecLen.
			// If you just want what you have returned pass 0.

			String s;
			s = String.Empty;

			// The builds from tRecBuffer are already 274 characters long, so they take the else
			// branch. The padding path only changes a build that is shorter than smallestLength.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					s = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					s = _recordToBuild;
			}
			else
				s = _recordToBuild;
			return s;
		}
		#endregion

	}
}
