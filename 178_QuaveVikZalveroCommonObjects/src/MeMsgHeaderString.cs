namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Class: MeMsgHeaderString
    /// </summary>
	[System.Serializable()]
	public class MeMsgHeaderString : System.IDisposable, IZalveroCommonObject
	{
		#region ATTRIBUTES

        #region STATUS ATTRIBUTES
        private bool _disposed;
		private bool _autoTrimFields;
		#endregion STATUS ATTRIBUTES

		#region FIELD ATTRIBUTES
		/// <summary>
		/// The record is one field, so the fixed length equals the width of DAC.
		/// </summary>
		private short _fixedRecordLength = 20;
		/// <summary>
		/// There is one field, numbered 0, and every loop and switch below covers only that number.
		/// </summary>
		private int _fieldCount = 1; 
		private string _dAC = string.Empty;
		#endregion FIELD ATTRIBUTES

		#endregion ATTRIBUTES

        #region BUILDER FUNCTIONS
        /// <summary>
        /// Split and build state lives on the instance, so two tRecBuffer reads or writes on one
        /// object must not run at the same time.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        #endregion BUILDER FUNCTIONS

        #region CONSTRUCTORS
        /// <summary>
        /// Default class constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public MeMsgHeaderString()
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
				// The flag is set before the round trip below, so DAC is re-padded or re-trimmed
				// under the new setting.
				_autoTrimFields = value;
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
					// No field here is named VarPortion, so only this branch runs, and DAC is
					// padded to 20.
					if (tFieldName(i) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// DAC never exceeds 20 characters and is padded to 20, so the result is exactly 20
				// characters.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// A 20-character record fills DAC, and anything past position 20 is ignored. A
				// shorter or null record gives empty input, e.g. "ABC" leaves DAC as 20 spaces
				// unless trimming is on.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		#endregion STATUS PROPERTIES

		#region FIELD PROPERTIES
		public string DAC
		{
			get { return _dAC; }
			set
			{
				// A value over 20 characters is cut and kept untrimmed. Any other value is padded
				// to 20 or trimmed. A null value throws here.
				if (value.Length > 20)
				{
					_dAC = value.Substring(0, 20);
					return;
				}
				_dAC = GetAutoTrimmedField(value, 20);
			}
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
            // Nothing is released here; only the flag is set, and no member of this class reads
            // it.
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
            switch (fieldNumber)
            {
                case 0: return "DAC";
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
            switch (fieldName)
            {
                case "DAC": return 0;
                // Any name other than DAC returns -1. Matching is case-sensitive.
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
                case 0: return 0;
                // An unknown number returns 0, the same as DAC.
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
                case 0: return 20;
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
            switch (fieldNumber)
            {
                case 0: return DAC;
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
            switch (fieldNumber)
            {
                case 0: DAC = fieldValue; break;
            }
        }
        #endregion SETFIELD

        #region CLEAR RECORD
        /// <summary>
        /// Clears the record and sets all values to string.Empty.
        /// </summary>
        public void tClearRec()
        {
            // Clearing goes through the setter, which leaves 20 spaces unless AutoTrimFields is
            // on.
            for (short i = 0; i <= tFieldCount -1; i++)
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
			// A null source, a different type name or any exception clears DAC rather than keeping
			// the old value.
			try
			{
				if (sourceRecObj != null)
				{
					// This matches on the simple type name only, and reads the source's tRecBuffer
					// by reflection. The copy is parsed under this object's AutoTrimFields.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (System.String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				return fieldValue.Trim();
			}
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
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Once DAC has been read from a 20-character record, the cursor is 21 and
						// the split ends.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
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
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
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
