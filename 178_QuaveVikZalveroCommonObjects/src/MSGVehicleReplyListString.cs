using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width vehicle list reply. vlRegState (2), vlRegNumber (12), vlPlateType (10),
    /// vlOpLicenseNum (30) and vlOpLicenseState (2) fill the first 56 characters, and VarPortion
    /// takes everything after them.
    /// </summary>
    [Serializable()]
    public class MSGVehicleReplyListString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// 2 + 12 + 10 + 30 + 2 = 56. This is also where tFieldStartPosition puts VarPortion.
        /// </summary>
        private short _fixedRecordLength = 56;
        private int _fieldCount = 6;

        private bool _disposed = false;

        private bool _autoTrimFields = false;

        string _vlRegState = string.Empty;
		string _vlRegNumber = string.Empty;
		string _vlPlateType = string.Empty;
		string _vlOpLicenseNum = string.Empty;
		string _vlOpLicenseState = string.Empty;
		string _varPortion = string.Empty;


        #region Constructor
        public MSGVehicleReplyListString() { }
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
                // Round-trips the record so every field goes through its setter again under the
                // new mode. The fixed fields are trimmed or padded back to width, and VarPortion
                // is kept as read. The flag is set first so the re-parse sees it.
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
                        // Fixed fields are padded to their widths here, so the layout holds even
                        // when trimming has left the stored values short. The -1 keeps AddToRecord
                        // from padding again.
                        AddToRecord(tGetFieldValue(_fieldNumber).PadRight(tFieldLength(_fieldNumber)), -1);
                    }
                    else if (tFieldName(_fieldNumber) == "VarPortion")      //variable length only member
                    {
                        // VarPortion is appended as it is, at whatever length it has.
                        AddToRecord(tGetFieldValue(_fieldNumber),  -1);
                    }
                }

                // The five padded fixed fields already give at least 56 characters, so GetRecord
                // returns the built string as it is.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Puts the read cursor at position 1 (one-based). The fixed fields are then read
                // in ordinal order at widths 2, 12, 10, 30 and 2.
                PrepGetField(value);

                // A field that runs past the end comes back empty, and so does every field after
                // it. A null or empty string clears all six fields. Example: a 20-character string
                // fills vlRegState and vlRegNumber and leaves the rest empty.
                for (short _fieldNumber = 0; _fieldNumber <= tFieldCount - 1; _fieldNumber++)
                {
                    if (tFieldName(_fieldNumber) != "VarPortion")      //variable length only member
                    {
						tSetFieldValue(_fieldNumber,  GetField(tFieldLength(_fieldNumber)));
                    }
                    else if (tFieldName(_fieldNumber) == "VarPortion")      //variable length only member
                    {
						// Everything after position 56 becomes VarPortion. A record of exactly 56
						// characters leaves it empty.
						tSetFieldValue(_fieldNumber,  GetField(-1));
                    }
                }
            }
        } // Property tRecBuffer


        #endregion
        #region Field Properties


		/// <summary>
		/// Gets or sets vlRegState as string.
		/// </summary>
		/// <value></value>
		/// <returns>Vehicle Registration State</returns>
		/// <remarks>
		/// Property get vlRegState value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vlRegState as string.
		/// </summary>
		/// <value></value>
		/// <returns>Vehicle Registration State</returns>
		/// <remarks>
		/// Property set vlRegState value as string.
		/// </remarks>

		public string vlRegState
		{
			get { return this._vlRegState; }
			set
			{
				// A longer value is cut to its first 2 characters and is not trimmed, even with
				// AutoTrimFields on. A shorter one is padded to 2 or trimmed. A null value throws
				// here.
				if (value.Length > 2)          //compare to fixed length
				{
					this._vlRegState = value.Substring(0, 2);
				}
				else
				{
					 this._vlRegState = GetAutoTrimmedField(value, 2);
				}
			}
		} // Property vlRegState


		/// <summary>
		/// Gets or sets vlRegNumber as string.
		/// </summary>
		/// <value></value>
		/// <returns>Registration Number of the Vehicle</returns>
		/// <remarks>
		/// Property get vlRegNumber value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vlRegNumber as string.
		/// </summary>
		/// <value></value>
		/// <returns>Registration Number of the Vehicle</returns>
		/// <remarks>
		/// Property set vlRegNumber value as string.
		/// </remarks>

		public string vlRegNumber
		{
			get { return this._vlRegNumber; }
			set
			{
				// Same rule at width 12.
				if (value.Length > 12)          //compare to fixed length
				{
					this._vlRegNumber = value.Substring(0, 12);
				}
				else
				{
					 this._vlRegNumber = GetAutoTrimmedField(value, 12);
				}
			}
		} // Property vlRegNumber


		/// <summary>
		/// Gets or sets vlPlateType as string.
		/// </summary>
		/// <value></value>
		/// <returns>Registration Plate Type of Vehicle</returns>
		/// <remarks>
		/// Property get vlPlateType value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vlPlateType as string.
		/// </summary>
		/// <value></value>
		/// <returns>Registration Plate Type of Vehicle</returns>
		/// <remarks>
		/// Property set vlPlateType value as string.
		/// </remarks>

		public string vlPlateType
		{
			get { return this._vlPlateType; }
			set
			{
				// Same rule at width 10.
				if (value.Length > 10)          //compare to fixed length
				{
					this._vlPlateType = value.Substring(0, 10);
				}
				else
				{
					 this._vlPlateType = GetAutoTrimmedField(value, 10);
				}
			}
		} // Property vlPlateType


		/// <summary>
		/// Gets or sets vlOpLicenseNum as string.
		/// </summary>
		/// <value></value>
		/// <returns>Vehicle Operator's License Number</returns>
		/// <remarks>
		/// Property get vlOpLicenseNum value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vlOpLicenseNum as string.
		/// </summary>
		/// <value></value>
		/// <returns>Vehicle Operator's License Number</returns>
		/// <remarks>
		/// Property set vlOpLicenseNum value as string.
		/// </remarks>

		public string vlOpLicenseNum
		{
			get { return this._vlOpLicenseNum; }
			set
			{
				// Same rule at width 30.
				if (value.Length > 30)          //compare to fixed length
				{
					this._vlOpLicenseNum = value.Substring(0, 30);
				}
				else
				{
					 this._vlOpLicenseNum = GetAutoTrimmedField(value, 30);
				}
			}
		} // Property vlOpLicenseNum


		/// <summary>
		/// Gets or sets vlOpLicenseState as string.
		/// </summary>
		/// <value></value>
		/// <returns>Vehicle Operator's License State</returns>
		/// <remarks>
		/// Property get vlOpLicenseState value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vlOpLicenseState as string.
		/// </summary>
		/// <value></value>
		/// <returns>Vehicle Operator's License State</returns>
		/// <remarks>
		/// Property set vlOpLicenseState value as string.
		/// </remarks>

		public string vlOpLicenseState
		{
			get { return this._vlOpLicenseState; }
			set
			{
				// Same rule at width 2.
				if (value.Length > 2)          //compare to fixed length
				{
					this._vlOpLicenseState = value.Substring(0, 2);
				}
				else
				{
					 this._vlOpLicenseState = GetAutoTrimmedField(value, 2);
				}
			}
		} // Property vlOpLicenseState


		/// <summary>
		/// Gets or sets VarPortion as string.
		/// </summary>
		/// <value></value>
		/// <returns>RegState RegNumber PlateType OpLicenseNum OpLicenseState RegState RegNumber PlateType OpLicenseNum OpLicenseState</returns>
		/// <remarks>
		/// Property get VarPortion value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets VarPortion as string.
		/// </summary>
		/// <value></value>
		/// <returns>RegState RegNumber PlateType OpLicenseNum OpLicenseState RegState RegNumber PlateType OpLicenseNum OpLicenseState</returns>
		/// <remarks>
		/// Property set VarPortion value as string.
		/// Named  in the data base definition file.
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
        /// handled as a fixed field of 16328 characters.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:     
					return "vlRegState";	                // --> vlRegState
                case 1:     
					return "vlRegNumber";	                // --> vlRegNumber
                case 2:     
					return "vlPlateType";	                // --> vlPlateType
                case 3:     
					return "vlOpLicenseNum";	                // --> vlOpLicenseNum
                case 4:     
					return "vlOpLicenseState";	                // --> vlOpLicenseState
                case 5:     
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
                case "vlRegState":		// ordinal 0
                    return 0;
                case "vlRegNumber":		// ordinal 1
                    return 1;
                case "vlPlateType":		// ordinal 2
                    return 2;
                case "vlOpLicenseNum":		// ordinal 3
                    return 3;
                case "vlOpLicenseState":		// ordinal 4
                    return 4;
                case "VarPortion":		// ordinal 5
                    return 5;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Zero-based running sums of the widths: 0, 2, 14, 24, 54, 56. An unknown ordinal also
        /// returns 0, the same as vlRegState.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:	// ord 0
					return 0;	// vlRegState
                case 1:	// ord 1
					return 2;	// vlRegNumber
                case 2:	// ord 2
					return 14;	// vlPlateType
                case 3:	// ord 3
					return 24;	// vlOpLicenseNum
                case 4:	// ord 4
					return 54;	// vlOpLicenseState
                case 5:	// ord 5
					return 56;	// VarPortion
                default:
                    return 0;
            }
        }


        public short tFieldLength(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:	// ord 0
					return 2;	// vlRegState
                case 1:	// ord 1
					return 12;	// vlRegNumber
                case 2:	// ord 2
					return 10;	// vlPlateType
                case 3:	// ord 3
					return 30;	// vlOpLicenseNum
                case 4:	// ord 4
					return 2;	// vlOpLicenseState
                case 5:	// ord 5
					// 56 + 16328 = 16384 characters in all. tRecBuffer does not apply this length:
					// it writes VarPortion unpadded and reads it to the end of the string.
					return 16328;	// VarPortion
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
					return this.vlRegState;
                case 1:	// ord 1
					return this.vlRegNumber;
                case 2:	// ord 2
					return this.vlPlateType;
                case 3:	// ord 3
					return this.vlOpLicenseNum;
                case 4:	// ord 4
					return this.vlOpLicenseState;
                case 5:	// ord 5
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
                case 0:				// vlRegState
					this.vlRegState = fieldValue;
					break;
                case 1:				// vlRegNumber
					this.vlRegNumber = fieldValue;
					break;
                case 2:				// vlPlateType
					this.vlPlateType = fieldValue;
					break;
                case 3:				// vlOpLicenseNum
					this.vlOpLicenseNum = fieldValue;
					break;
                case 4:				// vlOpLicenseState
					this.vlOpLicenseState = fieldValue;
					break;
                case 5:				// VarPortion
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
			short _loopCounter;

			// With AutoTrimFields off, each fixed field ends up as spaces of its width and
			// VarPortion as an empty string.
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
                    // namespace passes here, but reading it through this type's property throws,
                    // and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copied through the source's record string, so the fields are re-parsed
                        // under this instance's AutoTrimFields, not the source's.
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
                // Any failure clears every field, since an empty record string yields empty
                // fields.
                this.tRecBuffer = String.Empty;
            }
        }
        #endregion

        #region Building the Record
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // In trim mode the stored value can be shorter than its width. The tRecBuffer getter
            // pads it back when it builds the record.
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
						// Example: after vlOpLicenseState on a 56-character record the cursor is
						// 57, past the end, so it becomes -1 and VarPortion reads as empty.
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
						// Takes everything from the cursor to the end. With the cursor at 57, a
						// 100-character record gives 44 characters.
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
