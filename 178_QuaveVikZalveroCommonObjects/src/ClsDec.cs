/*
 * Maps an 18-field, 414-character fixed-width text record onto string properties and back.
 * Parallel switch tables give each field number a name, a zero-based start and a width, and the
 * numbered accessors dispatch to the typed properties. Property setters cut a value to its width
 * and then either trim it or space-pad it, depending on AutoTrimFields. Reading tRecBuffer joins
 * every field padded to its width; assigning it walks the text left to right with a cursor held in
 * the instance. Changing AutoTrimFields reformats every stored value by sending the record through
 * that buffer and back.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace QuaveVik.Zalvero.Common.Objects
{
	[System.Serializable]
	public class ClsDec : System.IDisposable, IZalveroCommonObject
	{
        #region Declarations
		/// <summary>
		/// Set by the first Dispose call and read nowhere else here.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Defaults to false, so stored values are space-padded to their full width unless trimming
		/// is switched on.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Text being split by GetField; PrepGetField replaces it before each parse.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based position of the next unread character; -1 once the end is passed or a read
		/// fails, after which GetField returns only empty strings.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulates the record while the tRecBuffer getter builds it; PrepAddToRecord clears it.
		/// </summary>
		private string _recordToBuild = string.Empty;
		/// <summary>
		/// Equals 355 + 59, the end of the last field (Filler), so a fully built record is exactly
		/// this long.
		/// </summary>
		private short _fixedRecordLength = 414;
		/// <summary>
		/// Fields are numbered 0 to 17; tClearRec and both halves of tRecBuffer loop over this
		/// count.
		/// </summary>
		private int _fieldCount = 18;
		private string _keyCode = string.Empty;
		private string _question = string.Empty;
		private string _positiveResponse = string.Empty;
		private string _positiveFollowUpKeyCode = string.Empty;
		private string _positiveIsAnswerYN = string.Empty;
		private string _positiveLevel = string.Empty;
		private string _negativeResponse = string.Empty;
		private string _negativeFollowUpKeyCode = string.Empty;
		private string _negativeIsAnswerYN = string.Empty;
		private string _negativeLevel = string.Empty;
		private string _aorI = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
        #endregion
		
        #region Initialization

        /// <summary>
        /// Example: turning trimming on changes a KeyCode held as "AB  " to "AB", and turning it
        /// off pads it back to "AB  ".
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { 
                _autoTrimFields = value; //switch setting
	            tRecBuffer = tRecBuffer; //propagate setting to individual fields by reusing the record getter/setter logic
	        }
	    }
		#endregion

        #region Methods
        public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing argument is not read; the only effect is setting the flag once.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		/// <summary>
		/// Numbers outside 0–17 give an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "KeyCode";
				case 1:
					return "Question";
				case 2:
					return "PositiveResponse";
				case 3:
					return "PositiveFollowUpKeyCode";
				case 4:
					return "PositiveIsAnswerYN";
				case 5:
					return "PositiveLevel";
				case 6:
					return "NegativeResponse";
				case 7:
					return "NegativeFollowUpKeyCode";
				case 8:
					return "NegativeIsAnswerYN";
				case 9:
					return "NegativeLevel";
				case 10:
					return "AorI";
                case 11:
					return "CreatedDate";
				case 12:
                    return "CreatedTime";
				case 13:
					return "CreatedID";
				case 14:
					return "ModifiedDate";
				case 15:
					return "ModifiedTime";
				case 16:
					return "ModifiedID";
				case 17:
					return "Filler";
			}
			return string.Empty;
		}

		/// <summary>
		/// Matching is exact and case-sensitive; any other name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "KeyCode":
					return 0;
				case "Question":
					return 1;
				case "PositiveResponse":
					return 2;
				case "PositiveFollowUpKeyCode":
					return 3;
				case "PositiveIsAnswerYN":
					return 4;
				case "PositiveLevel":
					return 5;
				case "NegativeResponse":
					return 6;
				case "NegativeFollowUpKeyCode":
					return 7;
				case "NegativeIsAnswerYN":
					return 8;
				case "NegativeLevel":
					return 9;
				case "AorI":
					return 10;
                case "CreatedDate":
					return 11;
				case "CreatedTime":
					return 12;
				case "CreatedID":
					return 13;
				case "ModifiedDate":
					return 14;
				case "ModifiedTime":
					return 15;
				case "ModifiedID":
					return 16;
				case "Filler":
					return 17;
			}
			return -1;
		}

		/// <summary>
		/// tRecBuffer does not read these starts; it places fields by adding widths in order. So
		/// each start must equal the sum of the earlier widths, e.g. Question starts at 4 because
		/// KeyCode fills 0–3.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 104;
				case 3:
					return 204;
				case 4:
					return 208;
				case 5:
					return 209;
				case 6:
					return 210;
				case 7:
					return 310;
				case 8:
					return 314;
				case 9:
					return 315;
				case 10:
					return 316;
				case 11:
					return 317;
				case 12:
					return 325;
				case 13:
					return 329;
                case 14:
					return 336;
				case 15:
					return 344;
				case 16:
					return 348;
				case 17:
					return 355;
			}
			return 0; // doesn't matter, invalid value
		}

		/// <summary>
		/// The widths add up to 414, matching tFixedRecLen; changing one means changing the later
		/// starts, the property setter's width and the record length together.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 100;
				case 2:
					return 100;
				case 3:
					return 4;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 100;
				case 7:
					return 4;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
                case 11:
					return 8;
				case 12:
					return 4;
				case 13:
					return 7;
                case 14:
					return 8;
				case 15:
					return 4;
				case 16:
                    return 7;
				case 17:
					return 59;
			}
			return 0; // doesn't matter, invalid value
		}

		/// <summary>
		/// Returns the stored value as trimmed or padded by its setter; unknown numbers give an
		/// empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.KeyCode;
				case 1:
					return this.Question;
				case 2:
					return this.PositiveResponse;
				case 3:
					return this.PositiveFollowUpKeyCode;
				case 4:
					return this.PositiveIsAnswerYN;
				case 5:
					return this.PositiveLevel;
				case 6:
					return this.NegativeResponse;
				case 7:
					return this.NegativeFollowUpKeyCode;
				case 8:
					return this.NegativeIsAnswerYN;
				case 9:
					return this.NegativeLevel;
				case 10:
					return this.AorI;
				case 11:
					return this.CreatedDate;
				case 12:
                    return this.CreatedTime;
				case 13:
					return this.CreatedID;
				case 14:
					return this.ModifiedDate;
				case 15:
					return this.ModifiedTime;
				case 16:
					return this.ModifiedID;
				case 17:
					return this.Filler;
			}
			return string.Empty;
		}

		/// <summary>
		/// Unknown numbers are ignored. A null value throws in the property setter, because its
		/// Length is read before anything else.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.KeyCode = fieldValue;
					break;
				case 1:
					this.Question = fieldValue;
					break;
				case 2:
					this.PositiveResponse = fieldValue;
					break;
				case 3:
					this.PositiveFollowUpKeyCode = fieldValue;
					break;
				case 4:
					this.PositiveIsAnswerYN = fieldValue;
					break;
				case 5:
					this.PositiveLevel = fieldValue;
					break;
				case 6:
					this.NegativeResponse = fieldValue;
					break;
				case 7:
					this.NegativeFollowUpKeyCode = fieldValue;
					break;
				case 8:
					this.NegativeIsAnswerYN = fieldValue;
					break;
				case 9:
					this.NegativeLevel = fieldValue;
					break;
				case 10:
					this.AorI = fieldValue;
					break;
				case 11:
					this.CreatedDate = fieldValue;
					break;
				case 12:
					this.CreatedTime = fieldValue;
                    break;
				case 13:
					this.CreatedID = fieldValue;
					break;
				case 14:
					this.ModifiedDate = fieldValue;
					break;
				case 15:
					this.ModifiedTime = fieldValue;
					break;
				case 16:
					this.ModifiedID = fieldValue;
					break;
				case 17:
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// With trimming off, each field ends up as spaces of its full width rather than an empty
		/// string.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Types are compared by simple Name only. A null source, a different name or any exception
		/// leaves this record cleared, because parsing an empty buffer sets every field to an empty
		/// value.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this type and read from the source. If the
						// source only shares the simple name, GetValue throws and the catch below
						// clears the record.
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
		/// The getter and setter are inverses for well-formed input: building then parsing gives
		/// back the same field values.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string fld = string.Empty;
				// Clearing first matters; otherwise the text from the previous build would stay in
				// front of this one.
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// The padding is done here, so the -1 length makes AddToRecord append each
						// piece unchanged. Setters cap every value at its width, so each piece is
						// exactly that wide even when trimmed.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// Pads a record shorter than 414 characters; a complete build already has exactly
				// 414.
				return this.GetRecord(this.tFixedRecLen);
			}

			set
			{
				// Resets the cursor to the first character. Example: for a 10-character value,
				// KeyCode takes characters 1–4, Question's 100-character read fails, and it and
				// every later field become empty.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

		
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		public short tFixedRecLen
        {
			get { return this._fixedRecordLength; }
		}
		#endregion

		#region Properties

		/// <summary>
		/// Only reached for values no longer than the width. Example with width 4: " AB " gives
		/// "AB" when trimming is on, and " AB " unchanged (already 4 wide) when it is off; "AB"
		/// gives "AB  ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		public string KeyCode
		{
			get
			{
				return this._keyCode;
			}
			set
			{
				// Values that are too long are cut, not trimmed, even with trimming on: " ABCDE"
				// becomes " ABC".
				if (value.Length > 4)
				{
					this._keyCode = value.Substring(0, 4);
				}
				else
				{
					this._keyCode = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Same cut-then-trim-or-pad rule as KeyCode, with width 100 to match tFieldLength(1).
		/// </summary>
		public string Question
		{
			get
			{
				return this._question;
			}
			set
			{
				if (value.Length > 100)
				{
					this._question = value.Substring(0, 100);
				}
				else
				{
					this._question = GetAutoTrimmedField(value, 100);
				}
			}
		}

		public string PositiveResponse
		{
			get
			{
				return this._positiveResponse;
			}
			set
			{
				if (value.Length > 100)
				{
					this._positiveResponse = value.Substring(0, 100);
				}
				else
				{
					this._positiveResponse = GetAutoTrimmedField(value, 100);
				}
			}
		}

		public string PositiveFollowUpKeyCode
		{
			get
			{
				return this._positiveFollowUpKeyCode;
			}
			set
			{
				if (value.Length > 4)
				{
					this._positiveFollowUpKeyCode = value.Substring(0, 4);
				}
				else
				{
					this._positiveFollowUpKeyCode = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Width 1: a longer value keeps only its first character, and an empty one becomes a
		/// single space when trimming is off.
		/// </summary>
		public string PositiveIsAnswerYN
		{
			get
			{
				return this._positiveIsAnswerYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._positiveIsAnswerYN = value.Substring(0, 1);
				}
				else
				{
					this._positiveIsAnswerYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string PositiveLevel
		{
			get
			{
				return this._positiveLevel;
			}
			set
			{
				if (value.Length > 1)
				{
					this._positiveLevel = value.Substring(0, 1);
				}
				else
				{
					this._positiveLevel = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string NegativeResponse
		{
			get
			{
				return this._negativeResponse;
			}
			set
			{
				if (value.Length > 100)
				{
					this._negativeResponse = value.Substring(0, 100);
				}
				else
				{
					this._negativeResponse = GetAutoTrimmedField(value, 100);
				}
			}
		}

		public string NegativeFollowUpKeyCode
		{
			get
			{
				return this._negativeFollowUpKeyCode;
			}
			set
			{
				if (value.Length > 4)
				{
					this._negativeFollowUpKeyCode = value.Substring(0, 4);
				}
				else
				{
					this._negativeFollowUpKeyCode = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string NegativeIsAnswerYN
		{
			get
			{
				return this._negativeIsAnswerYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._negativeIsAnswerYN = value.Substring(0, 1);
				}
				else
				{
					this._negativeIsAnswerYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string NegativeLevel
		{
			get
			{
				return this._negativeLevel;
			}
			set
			{
				if (value.Length > 1)
				{
					this._negativeLevel = value.Substring(0, 1);
				}
				else
				{
					this._negativeLevel = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string AorI
		{
			get
			{
				return this._aorI;
			}
			set
			{
				if (value.Length > 1)
				{
					this._aorI = value.Substring(0, 1);
				}
				else
				{
					this._aorI = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Width 8, matching tFieldLength(11); the text is stored as given and is not checked as a
		/// date.
		/// </summary>
		public string CreatedDate
		{
			get
			{
				return this._createdDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = GetAutoTrimmedField(value, 8);
				}
			}
        }

		public string CreatedTime
		{
			get
			{
				return this._createdTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CreatedID
		{
			get
			{
				return this._createdID;
			}
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ModifiedDate
		{
			get
			{
				return this._modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ModifiedTime
		{
			get
			{
				return this._modifiedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ModifiedID
		{
			get
			{
				return this._modifiedID;
			}
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Width 59 covers the rest of the record, from 355 up to 414.
		/// </summary>
		public string Filler
		{
			get
			{
				return this._filler;
			}
			set
			{
				if (value.Length > 59)
				{
					this._filler = value.Substring(0, 59);
				}
				else
				{
					this._filler = GetAutoTrimmedField(value, 59);
				}
			}
		}
		#endregion

		#region Private Helpers

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the field to that width; zero or a negative length appends the
		/// text unchanged.
		/// </summary>
		private void AddToRecord( string field, short fieldLength)
		{
			if (fieldLength > 0) //then it's a fixed length formatted area
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else //tack the variable portion on the end
			{
				this._recordToBuild += field;
			}
		}

		/// <summary>
		/// The cursor is one-based, so GetField subtracts one before each Substring.
		/// </summary>
		private void PrepGetField( string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
            string fld = string.Empty;
			try
			{
				// A cursor of 0 or -1 skips all work and returns the empty string.
				if (this._nextStartField > 0) 
				{
					if (fieldLength > 0)
					{
						fld = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						// The largest value reached is 415 (cursor 356 plus Filler's 59), which
						// fits in a short.
						this._nextStartField = (short)(this._nextStartField + fieldLength);
                        //see if we are now at the end of the string
                        if (this._nextStartField > this._recordToSplit.Length) { this._nextStartField = -1; } //start is past end of buffer
                    }
					else
					{
						// With no positive length, the rest of the record is taken in one piece
						// and further reads stop.
						fld = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1; //this is the last field, so set flag to not do anymore work
					}
				}
			}
			catch
			{
				// A Substring that runs past the end of the text, or a null record, lands here.
				// The field becomes empty and parsing stops for all later fields.
				this._nextStartField = -1;
				return string.Empty;
			}
			return fld;
		}

		/// <summary>
		/// Only pads: a record shorter than smallestLength is filled with spaces, while a longer
		/// one, or any record when smallestLength is not positive, is returned unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string rec = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					rec = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					rec = this._recordToBuild;
				}
			}
			else
			{
				rec = this._recordToBuild;
			}
			return rec;
		}
		#endregion

	}
}
#pragma warning restore 108
#pragma warning restore 114
