/*
 * Holds one 260-character fixed-width record as nineteen string fields and converts between the
 * string and the fields. Property setters cut each value to its column width, then trim it or pad
 * it with spaces according to AutoTrimFields. The tRecBuffer getter pads field values 0 to 18 to
 * their tFieldLength widths and joins them. The setter walks the same widths with a one-based
 * cursor over the incoming string and passes each slice back through tSetFieldValue. _fieldCount,
 * _fixedRecordLength and the name, offset and width switches describe one layout and must change
 * together.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// With this attribute, every instance field is serialized, the parse cursor and build buffer
	/// among them.
	/// </summary>
	[Serializable()]
	public class DVSA8: IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Marks the instance on the first call; repeat calls see _disposed set and change nothing,
		/// and disposing is not read.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				_disposed = true;
			}
		}

		private bool _autoTrimFields;
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Assigning tRecBuffer to itself re-runs every stored value through its setter
				// under the new mode. With trimming turned on, a SaidWhat stored as "HELLO" plus
				// 45 spaces becomes "HELLO"; turning it off pads it back to 50. The flag is
				// assigned first so that the round trip sees the new mode.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				// AddToRecord only appends, so the buffer has to be emptied before each build.
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// A field named VarPortion would be joined unpadded and, on parsing, would
					// receive the remainder of the string; other fields take exactly their width.
					if (this.tFieldName(i) != "VarPortion")
					{
						// Because setters keep values within their widths, padding makes each
						// piece exactly its width: SSN "123" adds "123" plus 8 spaces.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// The nineteen widths add up to 260, so GetRecord returns the joined string as is.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Restarts the cursor at the beginning of the new string; assigning null or an
				// empty string empties every field.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// A short input keeps the fields that fit and empties the rest. For 120
						// characters, fields 0 to 6 fill the first 120 characters, and the cursor
						// then reaches 121, past the end. It becomes -1, so CreatedDate through
						// Filler are set to empty.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}
		public string DVSASuspectID
		{
			get { return this._dVSASuspectID; }
			set
			{
				// Setter rule repeated for every field: a value over the width keeps only its
				// first width characters and is not trimmed even in trim mode. A value within the
				// width goes through GetAutoTrimmedField. A null value throws, since Length is
				// read before anything else.
				if (value.Length > 36)
				{
					this._dVSASuspectID = value.Substring(0, 36);
				}
				else
				{
					this._dVSASuspectID = this.GetAutoTrimmedField(value, 36);
				}
			}
		}
		public string DVSANumber
		{
			get { return this._dVSANumber; }
			set
			{
				if (value.Length > 20)
				{
					this._dVSANumber = value.Substring(0, 20);
				}
				else
				{
					this._dVSANumber = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string SSN
		{
			get { return this._sSN; }
			set
			{
				// Width 11: a 12-character value loses its last character.
				if (value.Length > 11)
				{
					this._sSN = value.Substring(0, 11);
				}
				else
				{
					this._sSN = this.GetAutoTrimmedField(value, 11);
				}
			}
		}
		public string SaidSomething
		{
			get { return this._saidSomething; }
			set
			{
				if (value.Length > 1)
				{
					this._saidSomething = value.Substring(0, 1);
				}
				else
				{
					this._saidSomething = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string SaidWhat
		{
			get { return this._saidWhat; }
			set
			{
				// Widest field apart from Filler, 50 characters starting at offset 68.
				if (value.Length > 50)
				{
					this._saidWhat = value.Substring(0, 50);
				}
				else
				{
					this._saidWhat = this.GetAutoTrimmedField(value, 50);
				}
			}
		}
		public string OnProbation
		{
			get { return this._onProbation; }
			set
			{
				if (value.Length > 1)
				{
					this._onProbation = value.Substring(0, 1);
				}
				else
				{
					this._onProbation = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string GivenActiveProtectiveOrderNotice
		{
			get { return this._givenActiveProtectiveOrderNotice; }
			set
			{
				if (value.Length > 1)
				{
					this._givenActiveProtectiveOrderNotice = value.Substring(0, 1);
				}
				else
				{
					this._givenActiveProtectiveOrderNotice = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string CreatedDate
		{
			get { return this._createdDate; }
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string CreatedTime
		{
			get { return this._createdTime; }
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedID
		{
			get { return this._createdID; }
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string ModifiedDate
		{
			get { return this._modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ModifiedTime
		{
			get { return this._modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ModifiedID
		{
			get { return this._modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string NJArrestedFor
		{
			get { return this._nJArrestedFor; }
			set
			{
				// This setter and the four after it each keep one character, so "YES" is stored as
				// "Y".
				if (value.Length > 1)
				{
					this._nJArrestedFor = value.Substring(0, 1);
				}
				else
				{
					this._nJArrestedFor = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string NJOrderEverIssuedYN
		{
			get { return this._nJOrderEverIssuedYN; }
			set
			{
				if (value.Length > 1)
				{
					this._nJOrderEverIssuedYN = value.Substring(0, 1);
				}
				else
				{
					this._nJOrderEverIssuedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string NJOrderViolatedYN
		{
			get { return this._nJOrderViolatedYN; }
			set
			{
				if (value.Length > 1)
				{
					this._nJOrderViolatedYN = value.Substring(0, 1);
				}
				else
				{
					this._nJOrderViolatedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string NJOrderIssuedYN
		{
			get { return this._nJOrderIssuedYN; }
			set
			{
				if (value.Length > 1)
				{
					this._nJOrderIssuedYN = value.Substring(0, 1);
				}
				else
				{
					this._nJOrderIssuedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string NJResidentStatus
		{
			get { return this._nJResidentStatus; }
			set
			{
				if (value.Length > 1)
				{
					this._nJResidentStatus = value.Substring(0, 1);
				}
				else
				{
					this._nJResidentStatus = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Filler
		{
			get { return this._filler; }
			set
			{
				// Last column, 97 characters from offset 163, ending exactly at 260.
				if (value.Length > 97)
				{
					this._filler = value.Substring(0, 97);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 97);
				}
			}
		}

		/// <summary>
		/// Sum of the tFieldLength widths: 36+20+11+1+50+1+1+8+4+7+8+4+7+1+1+1+1+1+97 = 260.
		/// </summary>
		private short _fixedRecordLength = 260;
		/// <summary>
		/// Loops cover 0 to 18; a new field needs this count raised and a case in each switch.
		/// </summary>
		private int _fieldCount = 19;

		/// <summary>
		/// Fields begin empty, not padded; an untouched record still reads back as 260 spaces
		/// because the getter pads each value.
		/// </summary>
		private string _dVSASuspectID = String.Empty;
		private string _dVSANumber = String.Empty;
		private string _sSN = String.Empty;
		private string _saidSomething = String.Empty;
		private string _saidWhat = String.Empty;
		private string _onProbation = String.Empty;
		private string _givenActiveProtectiveOrderNotice = String.Empty;
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdID = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _nJArrestedFor = String.Empty;
		private string _nJOrderEverIssuedYN = String.Empty;
		private string _nJOrderViolatedYN = String.Empty;
		private string _nJOrderIssuedYN = String.Empty;
		private string _nJResidentStatus = String.Empty;
		private string _filler = String.Empty;

		/// <summary>
		/// Any number outside 0-18 yields an empty string; tRecBuffer checks these names against
		/// VarPortion.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "DVSASuspectID";
				case 1:
					return "DVSANumber";
				case 2:
					return "SSN";
				case 3:
					return "SaidSomething";
				case 4:
					return "SaidWhat";
				case 5:
					return "OnProbation";
				case 6:
					return "GivenActiveProtectiveOrderNotice";
				case 7:
					return "CreatedDate";
				case 8:
					return "CreatedTime";
				case 9:
					return "CreatedID";
				case 10:
					return "ModifiedDate";
				case 11:
					return "ModifiedTime";
				case 12:
					return "ModifiedID";
				case 13:
					return "NJArrestedFor";
				case 14:
					return "NJOrderEverIssuedYN";
				case 15:
					return "NJOrderViolatedYN";
				case 16:
					return "NJOrderIssuedYN";
				case 17:
					return "NJResidentStatus";
				case 18:
					return "Filler";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// The inverse of tFieldName; names must match exactly, including case, and anything else
		/// gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "DVSASuspectID":
					return 0;
				case "DVSANumber":
					return 1;
				case "SSN":
					return 2;
				case "SaidSomething":
					return 3;
				case "SaidWhat":
					return 4;
				case "OnProbation":
					return 5;
				case "GivenActiveProtectiveOrderNotice":
					return 6;
				case "CreatedDate":
					return 7;
				case "CreatedTime":
					return 8;
				case "CreatedID":
					return 9;
				case "ModifiedDate":
					return 10;
				case "ModifiedTime":
					return 11;
				case "ModifiedID":
					return 12;
				case "NJArrestedFor":
					return 13;
				case "NJOrderEverIssuedYN":
					return 14;
				case "NJOrderViolatedYN":
					return 15;
				case "NJOrderIssuedYN":
					return 16;
				case "NJResidentStatus":
					return 17;
				case "Filler":
					return 18;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the sum of the earlier widths: SaidWhat starts at 36+20+11+1 =
		/// 68. Numbers outside the table return 0, which cannot be told apart from field 0. Parsing
		/// does not consult this table; tRecBuffer moves by widths alone.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 36;
				case 2:
					return 56;
				case 3:
					return 67;
				case 4:
					return 68;
				case 5:
					return 118;
				case 6:
					return 119;
				case 7:
					return 120;
				case 8:
					return 128;
				case 9:
					return 132;
				case 10:
					return 139;
				case 11:
					return 147;
				case 12:
					return 151;
				case 13:
					return 158;
				case 14:
					return 159;
				case 15:
					return 160;
				case 16:
					return 161;
				case 17:
					return 162;
				case 18:
					return 163;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Setters hard-code the same widths as their cut-off lengths, so a change must be made in
		/// both places. Unknown numbers give 0, which would make GetField return the rest of the
		/// string.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 36; /* DVSASuspectID */
				case 1: return 20; /* DVSANumber */
				case 2: return 11; /* SSN */
				case 3: return 1; /* SaidSomething */
				case 4: return 50; /* SaidWhat */
				case 5: return 1; /* OnProbation */
				case 6: return 1; /* GivenActiveProtectiveOrderNotice */
				case 7: return 8; /* CreatedDate */
				case 8: return 4; /* CreatedTime */
				case 9: return 7; /* CreatedID */
				case 10: return 8; /* ModifiedDate */
				case 11: return 4; /* ModifiedTime */
				case 12: return 7; /* ModifiedID */
				case 13: return 1; /* NJArrestedFor */
				case 14: return 1; /* NJOrderEverIssuedYN */
				case 15: return 1; /* NJOrderViolatedYN */
				case 16: return 1; /* NJOrderIssuedYN */
				case 17: return 1; /* NJResidentStatus */
				case 18: return 97; /* Filler */
				default: return 0;
			}
		}

		/// <summary>
		/// Values come back padded to width unless AutoTrimFields was on when they were stored;
		/// unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.DVSASuspectID;
				case 1:
					return this.DVSANumber;
				case 2:
					return this.SSN;
				case 3:
					return this.SaidSomething;
				case 4:
					return this.SaidWhat;
				case 5:
					return this.OnProbation;
				case 6:
					return this.GivenActiveProtectiveOrderNotice;
				case 7:
					return this.CreatedDate;
				case 8:
					return this.CreatedTime;
				case 9:
					return this.CreatedID;
				case 10:
					return this.ModifiedDate;
				case 11:
					return this.ModifiedTime;
				case 12:
					return this.ModifiedID;
				case 13:
					return this.NJArrestedFor;
				case 14:
					return this.NJOrderEverIssuedYN;
				case 15:
					return this.NJOrderViolatedYN;
				case 16:
					return this.NJOrderIssuedYN;
				case 17:
					return this.NJResidentStatus;
				case 18:
					return this.Filler;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Assigns through the properties so that width cutting and trim or pad rules apply;
		/// numbers outside 0-18 do nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.DVSASuspectID = fieldValue;
					break;
				case 1:
					this.DVSANumber = fieldValue;
					break;
				case 2:
					this.SSN = fieldValue;
					break;
				case 3:
					this.SaidSomething = fieldValue;
					break;
				case 4:
					this.SaidWhat = fieldValue;
					break;
				case 5:
					this.OnProbation = fieldValue;
					break;
				case 6:
					this.GivenActiveProtectiveOrderNotice = fieldValue;
					break;
				case 7:
					this.CreatedDate = fieldValue;
					break;
				case 8:
					this.CreatedTime = fieldValue;
					break;
				case 9:
					this.CreatedID = fieldValue;
					break;
				case 10:
					this.ModifiedDate = fieldValue;
					break;
				case 11:
					this.ModifiedTime = fieldValue;
					break;
				case 12:
					this.ModifiedID = fieldValue;
					break;
				case 13:
					this.NJArrestedFor = fieldValue;
					break;
				case 14:
					this.NJOrderEverIssuedYN = fieldValue;
					break;
				case 15:
					this.NJOrderViolatedYN = fieldValue;
					break;
				case 16:
					this.NJOrderIssuedYN = fieldValue;
					break;
				case 17:
					this.NJResidentStatus = fieldValue;
					break;
				case 18:
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Each field is set to empty via its setter, leaving full-width spaces, or empty strings
		/// in trim mode.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, String.Empty);
			}
		}

		/// <summary>
		/// Copies by reading the source's tRecBuffer with reflection and parsing it into this
		/// object, so the copied values follow this instance's AutoTrimFields.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// The check compares only the short type name, not the namespace.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Parsing an empty string fails on the first slice, which sets every field
						// to empty.
						this.tRecBuffer = String.Empty;
					}
				}
				else
				{
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any exception during the copy, from reflection or parsing, leaves this record
				// cleared rather than partly copied.
				this.tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Only receives values no longer than fieldLength. In trim mode, spaces on both sides are
		/// removed, so " N " becomes "N". Otherwise the value is padded on the right, so "N" with
		/// width 1 stays "N" and "" becomes " ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Working state for tRecBuffer: _recordToSplit and _nextStartField for parsing,
		/// _recordToBuild for building. The cursor counts from 1, and -1 means nothing is left to
		/// read.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			this._recordToBuild = String.Empty;
		}
		/// <summary>
		/// With a positive fieldLength the piece is padded here; tRecBuffer passes -1 because it
		/// pads each value before the call.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}
		/// <summary>
		/// GetField subtracts 1 before calling Substring, so the first field is read from index 0.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// Hands out consecutive slices of the stored string; a fieldLength of zero or less returns
		/// everything from the cursor on. After the cursor is -1, calls keep returning an empty
		/// string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string result = String.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// After the final character is read, the cursor sits at Length+1, e.g. 261
						// for a full record, and is set to -1.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						result = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice that would run past the end, or a null string, throws; the field gets an
				// empty string, not the partial tail.
				this._nextStartField = -1;
				return String.Empty;
			}
			return result;
		}
		/// <summary>
		/// A build shorter than smallestLength is padded up to it, and a longer one is returned
		/// without cutting. A smallestLength of zero or less returns the build unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string result = String.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = this._recordToBuild;
				}
			}
			else
			{
				result = this._recordToBuild;
			}
			return result;
		}
	}
}
