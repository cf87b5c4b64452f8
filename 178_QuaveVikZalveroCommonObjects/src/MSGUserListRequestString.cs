using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width user list request: two 7-character fields, ulrID then ulrUnit, 14 characters in
    /// all, with no variable part.
    /// </summary>
    [Serializable()]
    public class MSGUserListRequestString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Must equal 7 + 7, the widths of ulrID and ulrUnit.
        /// </summary>
        private short _fixedRecordLength = 14;
        private int _fieldCount = 2;

        private bool _disposed = false;

        private bool _autoTrimFields = false;

        string _ulrID = string.Empty;
		string _ulrUnit = string.Empty;


        #region Constructor
        public MSGUserListRequestString() { }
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
                // Round-trips the record so both fields go through their setters again under the
                // new mode: trimmed when it is on, padded back to 7 when it is off. The flag is
                // set before the re-parse so the re-parse uses it.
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
                        // Neither field is named "VarPortion", so both always take this branch and
                        // are padded to 7. The -1 keeps AddToRecord from padding again.
                        AddToRecord(tGetFieldValue(_fieldNumber).PadRight(tFieldLength(_fieldNumber)), -1);
                    }
                    else if (tFieldName(_fieldNumber) == "VarPortion")      //variable length only member
                    {
                        AddToRecord(tGetFieldValue(_fieldNumber),  -1);
                    }
                }

                // The two padded fields give exactly 14 characters, so GetRecord returns the
                // string unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Puts the read cursor at position 1 (one-based). ulrID takes characters 1 to 7
                // and ulrUnit takes 8 to 14.
                PrepGetField(value);

                // Characters after position 14 are ignored. Example: "ABCDEFGXYZ" gives ulrID
                // "ABCDEFG" and a blank ulrUnit, because the second 7-character read runs past the
                // end. A null or empty string clears both fields.
                for (short _fieldNumber = 0; _fieldNumber <= tFieldCount - 1; _fieldNumber++)
                {
                    if (tFieldName(_fieldNumber) != "VarPortion")      //variable length only member
                    {
						tSetFieldValue(_fieldNumber,  GetField(tFieldLength(_fieldNumber)));
                    }
                    else if (tFieldName(_fieldNumber) == "VarPortion")      //variable length only member
                    {
						tSetFieldValue(_fieldNumber,  GetField(-1));
                    }
                }
            }
        } // Property tRecBuffer


        #endregion
        #region Field Properties


		/// <summary>
		/// Gets or sets ulrID as string.
		/// </summary>
		/// <value></value>
		/// <returns>Unit ID</returns>
		/// <remarks>
		/// Property get ulrID value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets ulrID as string.
		/// </summary>
		/// <value></value>
		/// <returns>Unit ID</returns>
		/// <remarks>
		/// Property set ulrID value as string.
		/// Named ID in the data base definition file.
		/// </remarks>

		public string ulrID
		{
			get { return this._ulrID; }
			set
			{
				// A longer value is cut to its first 7 characters and is not trimmed, even with
				// AutoTrimFields on. A shorter one is padded to 7 or trimmed. A null value throws
				// here.
				if (value.Length > 7)          //compare to fixed length
				{
					this._ulrID = value.Substring(0, 7);
				}
				else
				{
					 this._ulrID = GetAutoTrimmedField(value, 7);
				}
			}
		} // Property ulrID


		/// <summary>
		/// Gets or sets ulrUnit as string.
		/// </summary>
		/// <value></value>
		/// <returns>Unit ID</returns>
		/// <remarks>
		/// Property get ulrUnit value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets ulrUnit as string.
		/// </summary>
		/// <value></value>
		/// <returns>Unit ID</returns>
		/// <remarks>
		/// Property set ulrUnit value as string.
		/// Named Unit in the data base definition file.
		/// </remarks>

		public string ulrUnit
		{
			get { return this._ulrUnit; }
			set
			{
				// Same rule at width 7.
				if (value.Length > 7)          //compare to fixed length
				{
					this._ulrUnit = value.Substring(0, 7);
				}
				else
				{
					 this._ulrUnit = GetAutoTrimmedField(value, 7);
				}
			}
		} // Property ulrUnit


        #endregion
        #endregion
        #region Methods
        #region Encapsulated Field Methods

        /// <summary>
        /// The ordinal order here is the order of the fields in the record.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:     
					return "ulrID";	                // --> ulrID
                case 1:     
					return "ulrUnit";	                // --> ulrUnit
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
                case "ulrID":		// ordinal 0
                    return 0;
                case "ulrUnit":		// ordinal 1
                    return 1;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Zero-based offsets; the read cursor in GetField is one-based. An unknown ordinal also
        /// returns 0, the same as ulrID.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:	// ord 0
					return 0;	// ulrID
                case 1:	// ord 1
					return 7;	// ulrUnit
                default:
                    return 0;
            }
        }


        public short tFieldLength(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:	// ord 0
					return 7;	// ulrID
                case 1:	// ord 1
					return 7;	// ulrUnit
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
					return this.ulrID;
                case 1:	// ord 1
					return this.ulrUnit;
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
                case 0:				// ulrID
					this.ulrID = fieldValue;
					break;
                case 1:				// ulrUnit
					this.ulrUnit = fieldValue;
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
			short _loopCounter;

			// With AutoTrimFields off, both fields become seven spaces.
			for (_loopCounter=0; _loopCounter <= this.tFieldCount - 1; _loopCounter++)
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
                    // namespace gets past here, but reading it through this type's property
                    // throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copied through the source's record string, so the fields are re-parsed
                        // under this instance's AutoTrimFields.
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
                // Any failure clears both fields, since an empty record string yields empty
                // fields.
                this.tRecBuffer = String.Empty;
            }
        }
        #endregion

        #region Building the Record
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // In trim mode the stored value can be shorter than 7. The tRecBuffer getter pads it
            // back when it builds the record.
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
                    // Padding then cutting gives exactly smallestLength characters.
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
						// Throws when fewer than fieldLength characters remain. The catch turns
						// that into an empty field and stops any further reads.
						_rescueMe = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// Example: after ulrUnit on a 14-character record the cursor is 15, past
						// the end, so it becomes -1.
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
						// This record has no field named VarPortion, so tRecBuffer never asks for
						// this branch.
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
