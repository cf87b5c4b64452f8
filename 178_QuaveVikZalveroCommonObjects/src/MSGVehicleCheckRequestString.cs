using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width vehicle check request: vrRegState (2), vrRegNum (12), vrPlateType (10),
    /// vrOpLicenseNum (30) and vrOpLicenseState (2), 56 characters in all, with no variable part.
    /// </summary>
    [Serializable()]
    public class MSGVehicleCheckRequestString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// 2 + 12 + 10 + 30 + 2 = 56. This must change together with any field width, and every
        /// later start position moves with it.
        /// </summary>
        private short _fixedRecordLength = 56;
        private int _fieldCount = 5;

        private bool _disposed = false;

        private bool _autoTrimFields = false;

        string _vrRegState = string.Empty;
		string _vrRegNum = string.Empty;
		string _vrPlateType = string.Empty;
		string _vrOpLicenseNum = string.Empty;
		string _vrOpLicenseState = string.Empty;


        #region Constructor
        public MSGVehicleCheckRequestString() { }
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
                // Round-trips the record so all five fields go through their setters again under
                // the new mode. Trimming strips their padding, and turning it off pads them back.
                // The flag is set first so the re-parse sees it.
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
                        // No field here is named "VarPortion", so every field takes this branch
                        // and is padded to its width. The -1 keeps AddToRecord from padding again.
                        AddToRecord(tGetFieldValue(_fieldNumber).PadRight(tFieldLength(_fieldNumber)), -1);
                    }
                    else if (tFieldName(_fieldNumber) == "VarPortion")      //variable length only member
                    {
                        AddToRecord(tGetFieldValue(_fieldNumber),  -1);
                    }
                }

                // The five padded fields give exactly 56 characters, so GetRecord returns the
                // string unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Puts the read cursor at position 1 (one-based). The fields are then read in
                // ordinal order at widths 2, 12, 10, 30 and 2.
                PrepGetField(value);

                // Example: a 40-character string fills vrRegState, vrRegNum and vrPlateType
                // (positions 1 to 24). It leaves vrOpLicenseNum and vrOpLicenseState empty,
                // because the 30 characters that vrOpLicenseNum needs are not there. Characters
                // past 56 are ignored, and a null or empty string clears every field.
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
		/// Gets or sets vrRegState as string.
		/// </summary>
		/// <value></value>
		/// <returns>Or 'device id'. Registration State</returns>
		/// <remarks>
		/// Property get vrRegState value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vrRegState as string.
		/// </summary>
		/// <value></value>
		/// <returns>Or 'device id'. Registration State</returns>
		/// <remarks>
		/// Property set vrRegState value as string.
		/// </remarks>

		public string vrRegState
		{
			get { return this._vrRegState; }
			set
			{
				// A longer value is cut to its first 2 characters and is not trimmed, even with
				// AutoTrimFields on. A shorter one is padded to 2 or trimmed. A null value throws
				// here.
				if (value.Length > 2)          //compare to fixed length
				{
					this._vrRegState = value.Substring(0, 2);
				}
				else
				{
					 this._vrRegState = GetAutoTrimmedField(value, 2);
				}
			}
		} // Property vrRegState


		/// <summary>
		/// Gets or sets vrRegNum as string.
		/// </summary>
		/// <value></value>
		/// <returns>Registration Number</returns>
		/// <remarks>
		/// Property get vrRegNum value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vrRegNum as string.
		/// </summary>
		/// <value></value>
		/// <returns>Registration Number</returns>
		/// <remarks>
		/// Property set vrRegNum value as string.
		/// </remarks>

		public string vrRegNum
		{
			get { return this._vrRegNum; }
			set
			{
				// Same rule at width 12.
				if (value.Length > 12)          //compare to fixed length
				{
					this._vrRegNum = value.Substring(0, 12);
				}
				else
				{
					 this._vrRegNum = GetAutoTrimmedField(value, 12);
				}
			}
		} // Property vrRegNum


		/// <summary>
		/// Gets or sets vrPlateType as string.
		/// </summary>
		/// <value></value>
		/// <returns>Registration Plate Type</returns>
		/// <remarks>
		/// Property get vrPlateType value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vrPlateType as string.
		/// </summary>
		/// <value></value>
		/// <returns>Registration Plate Type</returns>
		/// <remarks>
		/// Property set vrPlateType value as string.
		/// </remarks>

		public string vrPlateType
		{
			get { return this._vrPlateType; }
			set
			{
				// Same rule at width 10.
				if (value.Length > 10)          //compare to fixed length
				{
					this._vrPlateType = value.Substring(0, 10);
				}
				else
				{
					 this._vrPlateType = GetAutoTrimmedField(value, 10);
				}
			}
		} // Property vrPlateType


		/// <summary>
		/// Gets or sets vrOpLicenseNum as string.
		/// </summary>
		/// <value></value>
		/// <returns>Operator's License Number</returns>
		/// <remarks>
		/// Property get vrOpLicenseNum value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vrOpLicenseNum as string.
		/// </summary>
		/// <value></value>
		/// <returns>Operator's License Number</returns>
		/// <remarks>
		/// Property set vrOpLicenseNum value as string.
		/// </remarks>

		public string vrOpLicenseNum
		{
			get { return this._vrOpLicenseNum; }
			set
			{
				// Same rule at width 30.
				if (value.Length > 30)          //compare to fixed length
				{
					this._vrOpLicenseNum = value.Substring(0, 30);
				}
				else
				{
					 this._vrOpLicenseNum = GetAutoTrimmedField(value, 30);
				}
			}
		} // Property vrOpLicenseNum


		/// <summary>
		/// Gets or sets vrOpLicenseState as string.
		/// </summary>
		/// <value></value>
		/// <returns>Operator's License State</returns>
		/// <remarks>
		/// Property get vrOpLicenseState value as type string.
		/// </remarks>
		/// <summary>
		/// Gets or sets vrOpLicenseState as string.
		/// </summary>
		/// <value></value>
		/// <returns>Operator's License State</returns>
		/// <remarks>
		/// Property set vrOpLicenseState value as string.
		/// </remarks>

		public string vrOpLicenseState
		{
			get { return this._vrOpLicenseState; }
			set
			{
				// Same rule at width 2.
				if (value.Length > 2)          //compare to fixed length
				{
					this._vrOpLicenseState = value.Substring(0, 2);
				}
				else
				{
					 this._vrOpLicenseState = GetAutoTrimmedField(value, 2);
				}
			}
		} // Property vrOpLicenseState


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
					return "vrRegState";	                // --> vrRegState
                case 1:     
					return "vrRegNum";	                // --> vrRegNum
                case 2:     
					return "vrPlateType";	                // --> vrPlateType
                case 3:     
					return "vrOpLicenseNum";	                // --> vrOpLicenseNum
                case 4:     
					return "vrOpLicenseState";	                // --> vrOpLicenseState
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
                case "vrRegState":		// ordinal 0
                    return 0;
                case "vrRegNum":		// ordinal 1
                    return 1;
                case "vrPlateType":		// ordinal 2
                    return 2;
                case "vrOpLicenseNum":		// ordinal 3
                    return 3;
                case "vrOpLicenseState":		// ordinal 4
                    return 4;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Zero-based running sums of the widths: 0, 2, 14, 24, 54. Each start is the previous
        /// start plus the previous width. An unknown ordinal also returns 0, the same as
        /// vrRegState.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:	// ord 0
					return 0;	// vrRegState
                case 1:	// ord 1
					return 2;	// vrRegNum
                case 2:	// ord 2
					return 14;	// vrPlateType
                case 3:	// ord 3
					return 24;	// vrOpLicenseNum
                case 4:	// ord 4
					return 54;	// vrOpLicenseState
                default:
                    return 0;
            }
        }


        /// <summary>
        /// These widths must add up to tFixedRecLen (56). The field setters cap values at the same
        /// numbers.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:	// ord 0
					return 2;	// vrRegState
                case 1:	// ord 1
					return 12;	// vrRegNum
                case 2:	// ord 2
					return 10;	// vrPlateType
                case 3:	// ord 3
					return 30;	// vrOpLicenseNum
                case 4:	// ord 4
					return 2;	// vrOpLicenseState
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
					return this.vrRegState;
                case 1:	// ord 1
					return this.vrRegNum;
                case 2:	// ord 2
					return this.vrPlateType;
                case 3:	// ord 3
					return this.vrOpLicenseNum;
                case 4:	// ord 4
					return this.vrOpLicenseState;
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
                case 0:				// vrRegState
					this.vrRegState = fieldValue;
					break;
                case 1:				// vrRegNum
					this.vrRegNum = fieldValue;
					break;
                case 2:				// vrPlateType
					this.vrPlateType = fieldValue;
					break;
                case 3:				// vrOpLicenseNum
					this.vrOpLicenseNum = fieldValue;
					break;
                case 4:				// vrOpLicenseState
					this.vrOpLicenseState = fieldValue;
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

			// With AutoTrimFields off, each field becomes spaces of its width rather than an empty
			// string.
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
						// Example: after vrOpLicenseState on a 56-character record the cursor is
						// 57, past the end, so it becomes -1.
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
