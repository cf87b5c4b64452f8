using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width user list reply. urpId (7), urpDate (8) and urpTime (6) fill the first 21
    /// characters, and VarPortion takes everything after them. tRecBuffer packs the fields into one
    /// string and parses such a string back into the fields.
    /// </summary>
    [Serializable()]
    public class MSGUserListReplyString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Must equal the sum of the fixed widths, 7 + 8 + 6 = 21. It is also where
        /// tFieldStartPosition puts VarPortion.
        /// </summary>
        private short _fixedRecordLength = 21;
        private int _fieldCount = 4;

        private bool _disposed = false;

        private bool _autoTrimFields = false;

        string _urpId = string.Empty;
		string _urpDate = string.Empty;
		string _urpTime = string.Empty;
		string _varPortion = string.Empty;


        #region Constructor
        public MSGUserListReplyString() { }
        #endregion
        #region Implement IDisposable

        public void Dispose()
        {
            // Dispose() signals to the object that we want it to tidy things up. Is it really important that things be cleaned up at that time? A call to GC.SuppressFinalize means "don't call the destructor", which means the memory gets reclaimed by the GC earlier or when the GC wants to do garbage collection.
            //
            // The result is that the GC reclaims the memory earlier, improving performance, so if your resource really does need to be tidied up, it makes good sense to call the GC.SuppressFinalize method.

            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {

            if (!this._disposed)
            {
                // Indicate that the instance has been disposed.
                _disposed = true;
            }
        }
        #endregion
        #region New Events and Pre-Event Code

        #endregion

        #region Properties

        #region Buffer Properties
        /// <summary>
        /// Gets or sets whether field values are trimmed instead of padded.
        /// </summary>
        /// <value></value>
        /// <returns>True when fields are trimmed.</returns>
        /// <remarks>
        /// Setting the property re-reads the current record buffer.
        /// </remarks>

        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Round-trips the record so every stored field goes through its setter again under
                // the new mode. Turning trimming on strips the padding, and turning it off pads
                // each field back to its width. The flag is set first so the re-parse already sees
                // it.
                this.tRecBuffer = this.tRecBuffer;
            }
        }


        /// <summary>
        /// Property returns count of fields in the record.
        /// </summary>
        /// <value></value>
        /// <returns>Count of fields.</returns>
        /// <remarks>
        /// Property returns integer representing count of the fields in this record.
        /// </remarks>

        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Property returns min lenth  of the Fixed area in the record.
        /// </summary>
        /// <value></value>
        /// <returns>Minimum record length.</returns>
        /// <remarks>
        /// Property returns short representing the length of the fixed area of this record.
        /// </remarks>

        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }


        /// <summary>
        /// Property returns record buffer as string.
        /// </summary>
        /// <value></value>
        /// <returns>Record string.</returns>
        /// <remarks>
        /// Property takes entire record value as string when setting.
        /// </remarks>

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (short _fieldNumber = 0; _fieldNumber <= tFieldCount - 1; _fieldNumber++)
                {
                    if (tFieldName(_fieldNumber) != "VarPortion")      //variable length only member
                    {
                        // Fixed fields are padded to their widths here, so the record keeps its
                        // layout even when AutoTrimFields has left the stored values short. The -1
                        // keeps AddToRecord from padding a second time.
                        AddToRecord(tGetFieldValue(_fieldNumber).PadRight(tFieldLength(_fieldNumber)), -1);
                    }
                    else if (tFieldName(_fieldNumber) == "VarPortion")      //variable length only member
                    {
                        AddToRecord(tGetFieldValue(_fieldNumber),  -1);
                    }
                }

                // The three padded fixed fields already give at least 21 characters, so GetRecord
                // returns the built string as it is.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Puts the read cursor at position 1 (one-based) of the incoming string. Each
                // fixed field then consumes its width in ordinal order.
                PrepGetField(value);

                // A field that runs past the end of the string comes back empty, and so does every
                // field after it. A null or empty string therefore clears all fields. For example,
                // "ABC" leaves urpId, urpDate, urpTime and VarPortion empty, and the fixed ones
                // are padded to width unless trimming is on.
                for (short _fieldNumber = 0; _fieldNumber <= tFieldCount - 1; _fieldNumber++)
                {
                    if (tFieldName(_fieldNumber) != "VarPortion")      //variable length only member
                    {
						tSetFieldValue(_fieldNumber,  GetField(tFieldLength(_fieldNumber)));
                    }
                    else if (tFieldName(_fieldNumber) == "VarPortion")      //variable length only member
                    {
						// Everything after position 21 becomes VarPortion. A record of exactly 21
						// characters leaves it empty.
						tSetFieldValue(_fieldNumber,  GetField(-1));
                    }
                }
            }
        } // Property tRecBuffer


        #endregion
        #region Field Properties


		/// <summary>
		/// Gets or sets urpId as string.
		/// </summary>
		/// <value></value>
		/// <returns>Users Unit ID</returns>
		/// <remarks>
		/// Property get urpId value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets urpId as string.
		/// </summary>
		/// <value></value>
		/// <returns>Users Unit ID</returns>
		/// <remarks>
		/// Property set urpId value as string.
		/// Named ID in the data base definition file.
		/// </remarks>

		public string urpId
		{
			get { return this._urpId; }
			set
			{
				// A longer value is cut to its first 7 characters and is not trimmed, even with
				// AutoTrimFields on. A shorter one is padded to 7 or trimmed. A null value throws
				// here.
				if (value.Length > 7)          //compare to fixed length
				{
					this._urpId = value.Substring(0, 7);
				}
				else
				{
					 this._urpId = GetAutoTrimmedField(value, 7);
				}
			}
		} // Property urpId


		/// <summary>
		/// Gets or sets urpDate as string.
		/// </summary>
		/// <value></value>
		/// <returns>Date sent</returns>
		/// <remarks>
		/// Property get urpDate value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets urpDate as string.
		/// </summary>
		/// <value></value>
		/// <returns>Date sent</returns>
		/// <remarks>
		/// Property set urpDate value as string.
		/// </remarks>

		public string urpDate
		{
			get { return this._urpDate; }
			set
			{
				// Same rule at width 8: a longer value keeps its first 8 characters, and a shorter
				// one is padded or trimmed.
				if (value.Length > 8)          //compare to fixed length
				{
					this._urpDate = value.Substring(0, 8);
				}
				else
				{
					 this._urpDate = GetAutoTrimmedField(value, 8);
				}
			}
		} // Property urpDate


		/// <summary>
		/// Gets or sets urpTime as string.
		/// </summary>
		/// <value></value>
		/// <returns>Time sent</returns>
		/// <remarks>
		/// Property get urpTime value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets urpTime as string.
		/// </summary>
		/// <value></value>
		/// <returns>Time sent</returns>
		/// <remarks>
		/// Property set urpTime value as string.
		/// </remarks>

		public string urpTime
		{
			get { return this._urpTime; }
			set
			{
				// Same rule at width 6.
				if (value.Length > 6)          //compare to fixed length
				{
					this._urpTime = value.Substring(0, 6);
				}
				else
				{
					 this._urpTime = GetAutoTrimmedField(value, 6);
				}
			}
		} // Property urpTime


		/// <summary>
		/// Gets or sets VarPortion as string.
		/// </summary>
		/// <value></value>
		/// <returns>Unit ID  and Text | Unit ID  and Text| </returns>
		/// <remarks>
		/// Property get VarPortion value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets VarPortion as string.
		/// </summary>
		/// <value></value>
		/// <returns>Unit ID  and Text | Unit ID  and Text| </returns>
		/// <remarks>
		/// Property set VarPortion value as string.
		/// Named portion in the data base definition file.
		/// </remarks>

		public string VarPortion
		{
			get { return this._varPortion; }
			// Stored as given, with no width limit, padding or trimming. A null value adds nothing
			// to tRecBuffer.
			set { this._varPortion = value; }
		} // Property VarPortion


        #endregion
        #endregion
        #region Methods
        #region Encapsulated Field Methods

        /// <summary>
        /// The ordinal order here is the order of the fields in the record. tRecBuffer recognises
        /// the variable part only by the name "VarPortion"; under any other name it would be
        /// handled as a fixed field of 16363 characters.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:     
					return "urpId";	                // --> urpId
                case 1:     
					return "urpDate";	                // --> urpDate
                case 2:     
					return "urpTime";	                // --> urpTime
                case 3:     
					return "VarPortion";	                // --> VarPortion
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Unknown names return -1. The match is case-sensitive.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "urpId":		// ordinal 0
                    return 0;
                case "urpDate":		// ordinal 1
                    return 1;
                case "urpTime":		// ordinal 2
                    return 2;
                case "VarPortion":		// ordinal 3
                    return 3;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// These offsets are zero-based, unlike the one-based cursor in GetField. An unknown
        /// ordinal also returns 0, the same as urpId.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:	// ord 0
					return 0;	// urpId
                case 1:	// ord 1
					return 7;	// urpDate
                case 2:	// ord 2
					return 15;	// urpTime
                case 3:	// ord 3
					return 21;	// VarPortion
                default:
                    return 0;
            }
        }


        public short tFieldLength(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:	// ord 0
					return 7;	// urpId
                case 1:	// ord 1
					return 8;	// urpDate
                case 2:	// ord 2
					return 6;	// urpTime
                case 3:	// ord 3
					// 21 + 16363 = 16384 characters in all. tRecBuffer does not apply this length:
					// it writes VarPortion unpadded and reads it to the end of the string.
					return 16363;	// VarPortion
                default:
                    return 0;
            }
        }
        #endregion

        #region General Field Methods

		/// <summary>
		/// Returns the value of the indexed fieldNumber as a String.
		/// </summary>
		/// <returns></returns>

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:	// ord 0
					return this.urpId;
                case 1:	// ord 1
					return this.urpDate;
                case 2:	// ord 2
					return this.urpTime;
                case 3:	// ord 3
					return this.VarPortion;
                default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Sets the value of the indexed Field.  Set the value to the field
		/// name to set all of its data elements.
		/// data elements.
		/// </summary>
		/// <param name="fieldNumber">0-indexed integer</param>
		/// <param name="fieldValue">String representation of the value to set</param>

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
                case 0:				// urpId
					this.urpId = fieldValue;
					break;
                case 1:				// urpDate
					this.urpDate = fieldValue;
					break;
                case 2:				// urpTime
					this.urpTime = fieldValue;
					break;
                case 3:				// VarPortion
					this.VarPortion = fieldValue;
					break;
                default:
					break;
			}
        }
		/// <summary>
		/// Sets all field values to String.Empty
		/// </summary>

		public void tClearRec()
		{
			// With AutoTrimFields off, each fixed field ends up as spaces of its width rather than
			// an empty string.
			short _loopCounter;

			for (_loopCounter=0; _loopCounter <= this.tFieldCount; _loopCounter++)
			{
				tSetFieldValue(_loopCounter, String.Empty);
			}
		}


        /// <summary>
        /// Clones the current class into the new class with the properties overwritten by the passed in class (if able to do so - if not, an empty record is returned).
        /// </summary>
        /// <param name="sourceRecObj">The class to clone (must implement tRecBuffer - otherwise an empty record is returned.)</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // Types are matched by simple name only. A same-named type from another
                    // namespace passes this check, but reading it through this type's property
                    // then throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The fields are copied through the source's record string, so they are
                        // re-parsed under this instance's AutoTrimFields, not the source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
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
                // Any failure clears every field. An empty string does that because each GetField
                // call on it comes back empty.
                this.tRecBuffer = String.Empty;
            }
        }
        #endregion

        #region Building the Record
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // In trim mode the stored value can be shorter than the field width. The tRecBuffer
            // getter pads it back when it builds the record.
            if (_autoTrimFields)
            {
                fieldValue = fieldValue.Trim();
            }
            else
            {
                fieldValue = fieldValue.PadRight(fieldLength);
            }
            return fieldValue;
        }

		string _recordToBuild;

        /// <summary>
        /// Inits the variable used to build the record.
        /// </summary>

        private void PrepAddToRecord()
        {
            // Build and parse state live in instance fields, so one instance serves one tRecBuffer
            // read or write at a time.
            _recordToBuild = string.Empty;
        }	// Sub PrepAddToRecord

        /// <summary>
        /// Called for every item to be placed into the record to be built.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>

        private void AddToRecord(string field, short fieldLength)
        {
            // If fieldLength is 0 or less, the value is not to be padded to a specific length.

            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }	// Sub AddToRecord

        private string GetRecord(short smallestLength)
        {
            string _recordResult = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                // This record does not meet the minimum length so pad it

                if (smallestLength > 0)
                {
                    // Padding first and then cutting gives exactly smallestLength characters.
                    _recordResult = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _recordResult = _recordToBuild;
                }
            }
            else
            {
                // Record meets the minimum size required do nothing to it

                _recordResult = _recordToBuild;
            }

            return _recordResult;
        }

        #endregion

        #region Getting Record Apart
        // control the reading of the record apart, both initialized in PrepGetField

		string _recordToSplit;
		short _nextStartField;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;	// for this message
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string _rescueMe = string.Empty;

			try
			{
				// If the next start field is less than or zero, that signals that the record is used. Don't try
				// to cut it up anymore or raise errors that it's been used up.

				if (_nextStartField > 0)
				{
					// Is this a fixed length field?  If so, gather that data and move the next start pointer

					if (fieldLength > 0)
					{
						// Throws when fewer than fieldLength characters remain. The catch below
						// turns that into an empty field and stops any further reads.
						_rescueMe = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// Example: after urpTime on a 21-character record the cursor is 22, past
						// the end, so it becomes -1 and VarPortion reads as empty.
						_nextStartField += fieldLength;

						// Check for a free rider, that is, some data at the very end that is not fixed length

						if (_nextStartField > _recordToSplit.Length)
						{
							// Free riders are landing. Trap this on the next loop
							// although this item would never be looked for in this message
							// this could easebly create a scenerio where it is.

							_nextStartField = -1;
						}

					}
					else // Variable length field take anything to the end of the record
					{
						// Takes everything from the cursor to the end. With the cursor at 22, a
						// 30-character record gives 9 characters.
						_rescueMe = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// With the cursor at -1, every later GetField call returns empty without touching
				// the string.
				_nextStartField = -1;
				return string.Empty;
			}

			return _rescueMe;
			}
        #endregion

        #endregion
    }
}
