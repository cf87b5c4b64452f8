/*
 * Maps a fixed-width text record to 23 string properties and back: 744 fixed characters followed
 * by an optional variable tail. The tRecBuffer getter joins the field values in field-number
 * order, each padded to its width from tFieldLength. The tRecBuffer setter moves a cursor through
 * an incoming string and hands each slice to the matching property setter through tSetFieldValue.
 * Property setters cut values that are too long and otherwise trim or right-pad them according to
 * AutoTrimFields, so a stored value depends on the mode in force when it was set. The private
 * builder and splitter helpers share per-instance scratch state, and their Prep methods reset it,
 * so each buffer pass must begin with its Prep call.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Class: MedScrn
    /// </summary>
	[System.Serializable()]
	public class MedScrn : System.IDisposable, IZalveroCommonObject
	{
		#region ATTRIBUTES

        #region STATUS ATTRIBUTES
        private bool _disposed;
		/// <summary>
		/// When true, field setters store trimmed values; when false, they right-pad to the field
		/// width. Changing it through AutoTrimFields re-applies the new mode to every current
		/// value.
		/// </summary>
		private bool _autoTrimFields;
		#endregion STATUS ATTRIBUTES

		#region FIELD ATTRIBUTES
		/// <summary>
		/// Equals the sum of the 22 fixed field lengths in tFieldLength (4 + 11 + 20 + ... + 15 =
		/// 744) and the start position of VarPortion. GetRecord pads a built record to at least
		/// this length.
		/// </summary>
		private short _fixedRecordLength = 744;
		/// <summary>
		/// Must match the cases in tFieldName, tGetFieldValue and tSetFieldValue, because the
		/// buffer loops run field numbers 0 to tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 23; 
		private string _screenNum = string.Empty;
		private string _sSN = string.Empty;
		private string _casenum = string.Empty;
		private string _refusedToAnswerYN = string.Empty;
		private string _medicalID = string.Empty;
		private string _medicalDate = string.Empty;
		private string _medicalTime = string.Empty;
		private string _visual = string.Empty;
		private string _questions = string.Empty;
		private string _nextScreenDate = string.Empty;
		private string _nextScreenNotComplete = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _jailNum = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _medicalPersonnelPerformedYN = string.Empty;
		private string _filler = string.Empty;
		/// <summary>
		/// Holds whatever follows the 744 fixed characters. Its setter stores the value unchanged,
		/// with no length limit and no trimming or padding.
		/// </summary>
		private string _varPortion = string.Empty;
		#endregion FIELD ATTRIBUTES

		#endregion ATTRIBUTES

        #region BUILDER FUNCTIONS
        /// <summary>
        /// The record being split by the tRecBuffer setter; only PrepGetField sets it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A 1-based read cursor into _recordToSplit. The value -1 means the record is exhausted,
        /// and every later GetField call then returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record in the tRecBuffer getter. PrepAddToRecord must empty it first, or
        /// the previous build would end up in front of the new one.
        /// </summary>
        private string _recordToBuild;
        #endregion BUILDER FUNCTIONS

        #region CONSTRUCTORS
        /// <summary>
        /// Default class constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public MedScrn()
        {
        }
		#endregion CONSTRUCTORS

		#region PROPERTIES

		#region STATUS PROPERTIES
		/// <summary>
		/// Whether field values are trimmed instead of padded.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Round-trips the record. The getter builds the string from the current values,
				// and the setter splits it and sends every field back through its property setter.
				// Each existing value is therefore re-trimmed or re-padded under the new mode,
				// while VarPortion passes through unchanged.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// The number of fields in the record.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// The fixed length of the record.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// The entire record as a single fixed width string.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// The variable field is recognised by the name that tFieldName returns, not by
					// its number, so renaming it there changes how it is written and read.
					if (tFieldName(i) != "VarPortion")
					{
						// Pads each fixed field to its declared width here, so a trimmed ScreenNum
						// of "AB" is written as "AB  ". The -1 tells AddToRecord to append without
						// padding again. Values never exceed the width because the property
						// setters cut them.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// Appends VarPortion as stored, so the record grows past 744 characters by
						// the length of VarPortion.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// The padded fixed fields alone already make 744 characters, so the result is 744
				// characters plus the length of VarPortion.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the first character. A null or short input is not rejected
				// here; GetField's catch handles it.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Takes slices one after another by length, so each field's position is
						// the running total of the earlier lengths; tFieldStartPosition is not
						// consulted.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// Takes everything after character 744. For a record of exactly 744
						// characters the cursor is already -1, so VarPortion becomes empty; for a
						// 750-character record it receives the last 6.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		#endregion STATUS PROPERTIES

		#region FIELD PROPERTIES
		public string ScreenNum
		{
			get { return _screenNum; }
			set
			{
				// Input that is too long is cut to the field width and stored as cut, without
				// trimming even when AutoTrimFields is on; " AB12X" becomes " AB1". A null value
				// throws here, since Length is read before any check. Every fixed-field setter
				// below follows this pattern with its own width.
				if (value.Length > 4)
				{
					_screenNum = value.Substring(0, 4);
					return;
				}
				// Input of at most 4 characters is trimmed, or right-padded to 4, by the current
				// mode; with trimming off, "7" becomes "7   ".
				_screenNum = GetAutoTrimmedField(value, 4);
			}
		}

		public string SSN
		{
			get { return _sSN; }
			set
			{
				if (value.Length > 11)
				{
					_sSN = value.Substring(0, 11);
					return;
				}
				_sSN = GetAutoTrimmedField(value, 11);
			}
		}

		public string Casenum
		{
			get { return _casenum; }
			set
			{
				if (value.Length > 20)
				{
					_casenum = value.Substring(0, 20);
					return;
				}
				_casenum = GetAutoTrimmedField(value, 20);
			}
		}

		public string RefusedToAnswerYN
		{
			get { return _refusedToAnswerYN; }
			set
			{
				if (value.Length > 1)
				{
					_refusedToAnswerYN = value.Substring(0, 1);
					return;
				}
				_refusedToAnswerYN = GetAutoTrimmedField(value, 1);
			}
		}

		public string MedicalID
		{
			get { return _medicalID; }
			set
			{
				if (value.Length > 7)
				{
					_medicalID = value.Substring(0, 7);
					return;
				}
				_medicalID = GetAutoTrimmedField(value, 7);
			}
		}

		public string MedicalDate
		{
			get { return _medicalDate; }
			set
			{
				if (value.Length > 8)
				{
					_medicalDate = value.Substring(0, 8);
					return;
				}
				_medicalDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string MedicalTime
		{
			get { return _medicalTime; }
			set
			{
				if (value.Length > 4)
				{
					_medicalTime = value.Substring(0, 4);
					return;
				}
				_medicalTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string Visual
		{
			get { return _visual; }
			set
			{
				if (value.Length > 300)
				{
					_visual = value.Substring(0, 300);
					return;
				}
				_visual = GetAutoTrimmedField(value, 300);
			}
		}

		public string Questions
		{
			get { return _questions; }
			set
			{
				if (value.Length > 300)
				{
					_questions = value.Substring(0, 300);
					return;
				}
				_questions = GetAutoTrimmedField(value, 300);
			}
		}

		public string NextScreenDate
		{
			get { return _nextScreenDate; }
			set
			{
				if (value.Length > 8)
				{
					_nextScreenDate = value.Substring(0, 8);
					return;
				}
				_nextScreenDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string NextScreenNotComplete
		{
			get { return _nextScreenNotComplete; }
			set
			{
				if (value.Length > 1)
				{
					_nextScreenNotComplete = value.Substring(0, 1);
					return;
				}
				_nextScreenNotComplete = GetAutoTrimmedField(value, 1);
			}
		}

		public string Troop
		{
			get { return _troop; }
			set
			{
				if (value.Length > 3)
				{
					_troop = value.Substring(0, 3);
					return;
				}
				_troop = GetAutoTrimmedField(value, 3);
			}
		}

		public string Barracks
		{
			get { return _barracks; }
			set
			{
				if (value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
					return;
				}
				_barracks = GetAutoTrimmedField(value, 3);
			}
		}

		public string JailNum
		{
			get { return _jailNum; }
			set
			{
				if (value.Length > 20)
				{
					_jailNum = value.Substring(0, 20);
					return;
				}
				_jailNum = GetAutoTrimmedField(value, 20);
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
					return;
				}
				_createdDate = GetAutoTrimmedField(value, 8);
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
					return;
				}
				_createdTime = GetAutoTrimmedField(value, 4);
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
					return;
				}
				_createdID = GetAutoTrimmedField(value, 7);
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
					return;
				}
				_modifiedDate = GetAutoTrimmedField(value, 8);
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
					return;
				}
				_modifiedTime = GetAutoTrimmedField(value, 4);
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
					return;
				}
				_modifiedID = GetAutoTrimmedField(value, 7);
			}
		}

		public string MedicalPersonnelPerformedYN
		{
			get { return _medicalPersonnelPerformedYN; }
			set
			{
				if (value.Length > 1)
				{
					_medicalPersonnelPerformedYN = value.Substring(0, 1);
					return;
				}
				_medicalPersonnelPerformedYN = GetAutoTrimmedField(value, 1);
			}
		}

		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 15)
				{
					_filler = value.Substring(0, 15);
					return;
				}
				_filler = GetAutoTrimmedField(value, 15);
			}
		}

		public string VarPortion
		{
			get { return _varPortion; }
			set { _varPortion = value; }
		}
		#endregion FIELD PROPERTIES

		#endregion PROPERTIES

		#region METHODS
		#region PUBLIC

        #region IDISPOSABLE- DISPOSE OF OBJECT
        /// <summary>
        /// Dispose of this object
        /// </summary>
        public void Dispose()
        {
            // Dispose of resources held by this object.
            Dispose(true);
            // Suppress finalization for this object.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Internal dispose functionality.
        /// </summary>
        /// <param name="disposing">Disposing?</param>
        private void Dispose(bool disposing)
        {
            // Only the first call flips the flag; the method releases nothing else.
            if (!_disposed)
            {
                // Note disposing has been done.
                _disposed = true;
            }
        }
        #endregion IDISPOSABLE- DISPOSE OF OBJECT

        #region GETFIELDNAME
        /// <summary>
        /// Returns the field name of the specified field number.
        /// </summary>
        /// <param name="fieldNumber">The number of the field.</param>
        /// <returns>The name of the field.</returns>
        public string tFieldName(short fieldNumber)
        {
            // Names must match tFieldByName and the property names. Numbers outside 0 to 22 give
            // an empty string.
            switch (fieldNumber)
            {
                case 0: return "ScreenNum";
                case 1: return "SSN";
                case 2: return "Casenum";
                case 3: return "RefusedToAnswerYN";
                case 4: return "MedicalID";
                case 5: return "MedicalDate";
                case 6: return "MedicalTime";
                case 7: return "Visual";
                case 8: return "Questions";
                case 9: return "NextScreenDate";
                case 10: return "NextScreenNotComplete";
                case 11: return "Troop";
                case 12: return "Barracks";
                case 13: return "JailNum";
                case 14: return "CreatedDate";
                case 15: return "CreatedTime";
                case 16: return "CreatedID";
                case 17: return "ModifiedDate";
                case 18: return "ModifiedTime";
                case 19: return "ModifiedID";
                case 20: return "MedicalPersonnelPerformedYN";
                case 21: return "Filler";
                case 22: return "VarPortion";
               default: return string.Empty;
            }
        }
        #endregion GETFIELDNAME

        #region GETFIELDNUMBER
        /// <summary>
        /// Returns the field number of the specified field name.
        /// </summary>
        /// <param name="fieldName">The name of the field.</param>
        /// <returns>The number of the field.</returns>
        public short tFieldByName(string fieldName)
        {
            // Reverses tFieldName with case-sensitive matching; unknown names give -1.
            switch (fieldName)
            {
                case "ScreenNum": return 0;
                case "SSN": return 1;
                case "Casenum": return 2;
                case "RefusedToAnswerYN": return 3;
                case "MedicalID": return 4;
                case "MedicalDate": return 5;
                case "MedicalTime": return 6;
                case "Visual": return 7;
                case "Questions": return 8;
                case "NextScreenDate": return 9;
                case "NextScreenNotComplete": return 10;
                case "Troop": return 11;
                case "Barracks": return 12;
                case "JailNum": return 13;
                case "CreatedDate": return 14;
                case "CreatedTime": return 15;
                case "CreatedID": return 16;
                case "ModifiedDate": return 17;
                case "ModifiedTime": return 18;
                case "ModifiedID": return 19;
                case "MedicalPersonnelPerformedYN": return 20;
                case "Filler": return 21;
                case "VarPortion": return 22;
                default: return -1;
            }
        }
        #endregion GETFIELDNUMBER

        #region GETSTARTPOSITION
        /// <summary>
        /// Returns the start position of the specified field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>The field's start position.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch(fieldNumber)
            {
                // Offsets are 0-based, and each is the sum of the lengths before it: SSN starts at
                // 0 + 4 and Casenum at 4 + 11 = 15. The buffer code never reads these, so a length
                // change in tFieldLength must be copied here and into _fixedRecordLength by hand.
                case 0: return 0;
                case 1: return 4;
                case 2: return 15;
                case 3: return 35;
                case 4: return 36;
                case 5: return 43;
                case 6: return 51;
                case 7: return 55;
                case 8: return 355;
                case 9: return 655;
                case 10: return 663;
                case 11: return 664;
                case 12: return 667;
                case 13: return 670;
                case 14: return 690;
                case 15: return 698;
                case 16: return 702;
                case 17: return 709;
                case 18: return 717;
                case 19: return 721;
                case 20: return 728;
                case 21: return 729;
                // VarPortion begins right after the 744 fixed characters.
                case 22: return 744;
                default: return 0;
            }
        }
        #endregion GETSTARTPOSITION

        #region GETFIELDLENGTH
        /// <summary>
        /// Returns the fixed width field length by field number.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>The field's length.</returns>
        public short tFieldLength(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0: return 4;
                case 1: return 11;
                case 2: return 20;
                case 3: return 1;
                case 4: return 7;
                case 5: return 8;
                case 6: return 4;
                case 7: return 300;
                case 8: return 300;
                case 9: return 8;
                case 10: return 1;
                case 11: return 3;
                case 12: return 3;
                case 13: return 20;
                case 14: return 8;
                case 15: return 4;
                case 16: return 7;
                case 17: return 8;
                case 18: return 4;
                case 19: return 7;
                case 20: return 1;
                case 21: return 15;
                // The buffer code handles VarPortion by name and never reads this length, so it
                // does not limit the variable part.
                case 22: return 15640;
                default: return 0;
            }
        }
        #endregion GETFIELDLENGTH

        #region GETFIELD
        /// <summary>
        /// Returns the value of the specified field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>The field's value.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, which may be trimmed or padded depending on the
            // AutoTrimFields mode when it was set. Unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0: return ScreenNum;
                case 1: return SSN;
                case 2: return Casenum;
                case 3: return RefusedToAnswerYN;
                case 4: return MedicalID;
                case 5: return MedicalDate;
                case 6: return MedicalTime;
                case 7: return Visual;
                case 8: return Questions;
                case 9: return NextScreenDate;
                case 10: return NextScreenNotComplete;
                case 11: return Troop;
                case 12: return Barracks;
                case 13: return JailNum;
                case 14: return CreatedDate;
                case 15: return CreatedTime;
                case 16: return CreatedID;
                case 17: return ModifiedDate;
                case 18: return ModifiedTime;
                case 19: return ModifiedID;
                case 20: return MedicalPersonnelPerformedYN;
                case 21: return Filler;
                case 22: return VarPortion;
               default: return string.Empty;
            }
        }
        #endregion GETFIELD

        #region SETFIELD
        /// <summary>
        /// Sets ths value of the specified field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <param name="fieldValue">The field value being set.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Each case goes through the property setter, so that setter's truncation and trim or
            // pad rules apply. Numbers without a case are ignored.
            switch (fieldNumber)
            {
                case 0: ScreenNum = fieldValue; break;
                case 1: SSN = fieldValue; break;
                case 2: Casenum = fieldValue; break;
                case 3: RefusedToAnswerYN = fieldValue; break;
                case 4: MedicalID = fieldValue; break;
                case 5: MedicalDate = fieldValue; break;
                case 6: MedicalTime = fieldValue; break;
                case 7: Visual = fieldValue; break;
                case 8: Questions = fieldValue; break;
                case 9: NextScreenDate = fieldValue; break;
                case 10: NextScreenNotComplete = fieldValue; break;
                case 11: Troop = fieldValue; break;
                case 12: Barracks = fieldValue; break;
                case 13: JailNum = fieldValue; break;
                case 14: CreatedDate = fieldValue; break;
                case 15: CreatedTime = fieldValue; break;
                case 16: CreatedID = fieldValue; break;
                case 17: ModifiedDate = fieldValue; break;
                case 18: ModifiedTime = fieldValue; break;
                case 19: ModifiedID = fieldValue; break;
                case 20: MedicalPersonnelPerformedYN = fieldValue; break;
                case 21: Filler = fieldValue; break;
                case 22: VarPortion = fieldValue; break;
            }
        }
        #endregion SETFIELD

        #region CLEAR RECORD
        /// <summary>
        /// Clears the record and sets all values to string.Empty.
        /// </summary>
        public void tClearRec()
        {
            // Sending string.Empty through the setters leaves each fixed field as spaces of its
            // width when AutoTrimFields is off, or empty when it is on. VarPortion becomes empty
            // either way.
            for (short i = 0; i <= tFieldCount ; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        #endregion CLEAR RECORD

		#region CLONE RECORD
		/// <summary>
		/// Clones the public info from one record and applies it to this record.
		/// </summary>
		/// <param name="sourceRecObj">The obj of record that is cloned to this one.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the simple type name, not the namespace or assembly.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// Copies by reading the source's built record string and splitting it into
						// this instance, so the values are re-run through this instance's setters
						// under its own AutoTrimFields mode. If the source's type is a different
						// one with the same name, the reflection call throws and the catch empties
						// the record.
						tRecBuffer = (System.String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// An empty buffer makes GetField fail on the first slice, so every field
						// is set to empty through its setter, with the same result as tClearRec.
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
				// Any failure ends with the same reset as a null or mismatched source.
				tRecBuffer = string.Empty;
			}
		}
		#endregion CLONE RECORD
		
		#endregion PUBLIC
		#region PRIVATE
		
		/// <summary>
		/// Desc:	Gets auto trimmed version of the field provided before it gets
		///			set or return to the caller.
		/// </summary>
		/// <param name="fieldValue">The value that will be returned or set.</param>
		/// <param name="fieldLength">The fields max length.</param>
		/// <returns>Auto trimmed version of the field provided.</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				// Trim removes leading as well as trailing white space, so " 12" is stored as
				// "12".
				return fieldValue.Trim();
			}
			// PadRight only lengthens a string. Callers pass values no longer than fieldLength, so
			// the result is exactly fieldLength characters.
			return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Starts building a new record.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends a field to the record being built.
		/// </summary>
		/// <param name="field">The field value.</param>
		/// <param name="fieldLength">The padded length, or zero or less to append as is.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				// Pads but never cuts. The tRecBuffer getter passes -1 and pads beforehand
				// instead.
				_recordToBuild += field.PadRight(fieldLength);
				return;
			}
			_recordToBuild += field;
		}

		/// <summary>
		/// Starts splitting a record into fields.
		/// </summary>
		/// <param name="entireRecord">The record to split.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based; GetField subtracts 1 before calling Substring.
			_nextStartField = 1;
		}

		/// <summary>
		/// Gets the next field from the record being split.
		/// </summary>
		/// <param name="fieldLength">The field length, or zero or less for the rest of the record.</param>
		/// <returns>The field value.</returns>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws when the record ends before this field does, and the catch then
						// marks the record exhausted. For example, a 10-character record fills
						// ScreenNum from characters 1 to 4 but leaves SSN and every later field
						// empty.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// A field that ends on the last character leaves the cursor one past the
						// end, which also counts as exhausted.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes the rest of the record from the cursor
						// onward.
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A null record also lands here, because Substring is called on it.
				_nextStartField = -1;
				return string.Empty;
			}
			return field;
		}

		/// <summary>
		/// Returns the built record, padded to the smallest length.
		/// </summary>
		/// <param name="smallestLength">The smallest record length.</param>
		/// <returns>The built record.</returns>
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
			// Only a record shorter than smallestLength is padded. A longer one, such as 744 fixed
			// characters plus a 6-character VarPortion, is returned whole.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// The Substring after PadRight keeps the result at exactly smallestLength
					// characters.
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = _recordToBuild;
				}
			}
			else
			{
				record = _recordToBuild;
			}
			return record;
		}
		#endregion PRIVATE
		#endregion METHODS
    }

}
