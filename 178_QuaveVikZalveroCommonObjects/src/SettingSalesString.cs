/*
 * Maps three fixed-width settings records to and from single strings, one class per layout, with
 * every field held as a string property. Reading tRecBuffer concatenates the field values in index
 * order, padding each to its width and the whole to the record length. Assigning tRecBuffer slices
 * the incoming string from its start with a one-based cursor and sends each slice back through the
 * matching property setter. Setters truncate values to their width and then pad or trim them
 * according to AutoTrimFields. The private build and parse helpers share per-instance state:
 * PrepAddToRecord or PrepGetField must run before the AddToRecord or GetField calls that follow
 * it.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using QuaveVik.Zalvero.Common.Enumerations;

    /// <summary>
    /// Holds one 119-character record split into three columns: NextCorrelationId (10),
    /// InterfaceOri (9) and Filler (100). Values live in their own backing strings, and the record
    /// text is produced or consumed only on demand through tRecBuffer.
    /// </summary>
    [Serializable]
    public class SettingSalesString : IDisposable, IZalveroCommonObject
    {
        #region Attributes

        /// <summary>
        /// Set by Dispose; the guard in Dispose(bool) makes repeat calls change nothing.
        /// </summary>
        private bool _disposed  = false;
        /// <summary>
        /// Chooses how setters normalize values that fit their width: false pads them with trailing
        /// spaces, true trims both ends. Values longer than the width are cut to the width in
        /// either mode and are not trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The record being parsed by the tRecBuffer setter. GetField reads it between a
        /// PrepGetField call and the end of that parse loop.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based read cursor into _recordToSplit. PrepGetField sets it to 1 and GetField
        /// advances it by each field width; -1 means the record is used up, so later reads return
        /// empty strings. The starting value 0 also makes GetField return empty.
        /// </summary>
        private Int16 _nextStartField = 0;
        /// <summary>
        /// Accumulator for the tRecBuffer getter. PrepAddToRecord empties it and AddToRecord
        /// appends to it, so each build starts from an empty string.
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// Equals the sum of the field widths, 10 + 9 + 100 = 119. GetRecord pads a built record up
        /// to this length but never shortens one.
        /// </summary>
        private Int16 _fixedRecordLength = 119;
        /// <summary>
        /// Upper bound of every index loop over the layout. It has to match the indexes 0 to 2
        /// handled by tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
        /// </summary>
        private int _fieldCount = 3;

        /// <summary>
        /// Holds the value after setter normalization: exactly 10 characters, or up to 10 trimmed
        /// characters when AutoTrimFields is on.
        /// </summary>
        private string _nextCorrelationId = string.Empty;
        private string _interfaceOri = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region Record Properties

	    /// <summary>
	    /// Enable/Disable AutoTrim functionality
	    /// Enabled - Updates to fields are trimmed (both begining and end)
	    /// Disabled (default) - Updates to fields are padded with spaces (at end) to full length of fixed length field
	    /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is stored first so that the round trip on the next line sends every
                // value through setters that already apply the new mode.
                _autoTrimFields = value;
                // Building the record and parsing it straight back re-normalizes the values
                // already stored. Turning trimming on changes "AB        " into "AB"; turning it
                // off pads "AB" back to 10 characters.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
		/// <summary>
		/// Number of Field within Record Layout
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Fixed Record Length for Record Layout
		/// </summary>
		public Int16 tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Complete Record Buffer
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string _Result = string.Empty;
				// Empties the accumulator so that text from an earlier build does not carry into
				// this one.
				PrepAddToRecord();
				// Walks the fields in index order, which is also column order. The record has no
				// delimiters, so position alone identifies each field.
				for ( Int16 i = 0; i <= this.tFieldCount - 1; i++ )
				{
					switch ( this.tFieldName( i ) )
					{
						case "VarPortion":
							AddToRecord( this.tGetFieldValue( i ), -1);
							break;
						default:
							// Each value is padded to its width here, so a trimmed "AB" still
							// fills all 10 of its columns. AddToRecord receives -1 and appends the
							// padded text unchanged.
							AddToRecord( this.tGetFieldValue( i ).PadRight(this.tFieldLength(i)), -1);
							break;
					}
				}
				// Every field is padded to its width and no setter stores more than that width.
				// With these widths the built text is already 119 characters, so GetRecord returns
				// it unchanged.
				return GetRecord( this.tFixedRecLen );
			}
			set
			{
				// Points the cursor at the first character of the new record. Without this step
				// GetField would continue from wherever an earlier parse stopped.
				PrepGetField( value );
				for ( Int16 i = 0; i <= this.tFieldCount - 1; i++ )
				{
					switch ( this.tFieldName( i ) )
					{
						case "VarPortion":
							this.tSetFieldValue( i, GetField(-1) );
							break;
						default:
							// Slices the columns in turn: characters 0-9, then 10-18, then 19-118.
							// If the input ends partway through a field, that field and all later
							// fields receive empty strings. For example, a 15-character input
							// fills only NextCorrelationId. Characters past position 119 are
							// ignored.
							this.tSetFieldValue( i, GetField( this.tFieldLength( i ) ) );
							break;
					}
				}
			}
		}
        #endregion

        #region Field Properties

        public string NextCorrelationId
        {
            get
            {
                return _nextCorrelationId;
            }
            set
            {
                // The truncation branch returns early, so a value that is too long keeps its first
                // 10 characters untrimmed even with AutoTrimFields on: "  ABCDEFGHIJ" is stored as
                // "  ABCDEFGH". A null value throws at the Length check before anything is stored.
                if (value.Length > 10)
                {
                    _nextCorrelationId = value.Substring(0, 10);
                    return;
                }
                // A value of 10 characters or fewer is normalized by mode: "AB" becomes "AB"
                // followed by 8 spaces, or stays "AB" when trimming.
                _nextCorrelationId = GetAutoTrimmedField(value, 10);
            }
        }
        public string InterfaceOri
        {
            get
            {
                return _interfaceOri;
            }
            set
            {
                // Same rule with a width of 9: a 12-character value keeps its first 9 characters,
                // and a shorter one is padded to 9 or trimmed.
                if (value.Length > 9)
                {
                    _interfaceOri = value.Substring(0, 9);
                    return;
                }
                _interfaceOri = GetAutoTrimmedField(value, 9);
            }
        }
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Same rule with a width of 100, the widest column and the last one in the record.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 100);
            }
        }
        #endregion


        #region Dispose Methods

        /// <summary>
        /// Runs the shared disposal path, then tells the garbage collector not to finalize this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(Boolean disposing)
        {
            // The check makes a second Dispose a no-op; the only state this changes is the flag.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion


        #region Record and Field Methods

        /// <summary>
        /// Maps a column index to the name of its property; indexes outside 0 to 2 return an empty
        /// string. Both tRecBuffer loops switch on this name to choose how a field is handled.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "NextCorrelationId";
                    }
                case 1:
                    {
                        return "InterfaceOri";
                    }
                case 2:
                    {
                        return "Filler";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, and an unknown or null
        /// name returns -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            Int16 _Result = -1;
            switch (fieldName)
            {
                case "NextCorrelationId":
                    {
                        _Result = 0;
                        break;
                    }
                case "InterfaceOri":
                    {
                        _Result = 1;
                        break;
                    }
                case "Filler":
                    {
                        _Result = 2;
                        break;
                    }
            }
            return _Result;
        }

        /// <summary>
        /// Zero-based offset of each column, the running total of the widths before it: 0, then 0 +
        /// 10 = 10, then 10 + 9 = 19. An unknown index returns 0, the same as field 0, so an index
        /// should be checked against tFieldCount first.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 10;
                    }
                case 2:
                    {
                        return 19;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// These widths drive building, parsing and the setters' limits. Changing one means also
        /// changing the matching setter, every later start offset and _fixedRecordLength. An
        /// unknown index returns 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 10;
                    }
                case 1:
                    {
                        return 9;
                    }
                case 2:
                    {
                        return 100;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Reads a stored, already normalized value by index; an out-of-range index returns an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.NextCorrelationId;
                    }
                case 1:
                    {
                        return this.InterfaceOri;
                    }
                case 2:
                    {
                        return this.Filler;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Writes through the property setter, so truncation and padding or trimming apply. An
        /// out-of-range index is ignored without error.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.NextCorrelationId = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.InterfaceOri = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.Filler = fieldValue;
                        break;
                    }
            }
        }


		/// <summary>
		/// Used to clear/initialize entire record.
		/// </summary>
		public void tClearRec() 
		{
			// Sending empty strings through the setters leaves each field as spaces at full width,
			// or as empty strings under AutoTrimFields. In both modes tRecBuffer then returns 119
			// spaces.
			for ( Int16 i = 0; i <= this.tFieldCount - 1; i++ )
			{
				this.tSetFieldValue( i, string.Empty );
			}
		}

		/// <summary>
		/// Used to quickly copy an object into this instance.
		/// </summary>
		public void tClone( object sourceRecObj )
		{
			try 
			{
				if ( sourceRecObj != null ) 
				{
					// Types are compared by simple name only. For a match, the source's record
					// text is parsed into this instance, so the values are re-normalized under
					// this instance's AutoTrimFields setting, not the source's.
					if ( sourceRecObj.GetType().Name == this.GetType().Name ) 
					{
						// The property is looked up on this instance's type and read from the
						// source. A source from another namespace that only shares the class name
						// makes GetValue throw, and the catch below clears this record.
						this.tRecBuffer = ( string )( this.GetType().GetProperty( "tRecBuffer" ).GetValue( sourceRecObj, null ) );
					} 
					else 
					{
						// An empty buffer makes the first GetField call fail, so every field is
						// reset just as tClearRec would reset it.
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
				// Any exception, such as one from the reflective read, ends with a cleared record.
				// The read happens before anything is assigned, so no field is left half copied.
				this.tRecBuffer = string.Empty;
			}
		}

        #endregion


        #region Private Methods

        /// <summary>
        /// Only reached with values no longer than fieldLength. Trim mode can return fewer
        /// characters (" 7 " becomes "7"); pad mode returns exactly fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the piece to that width; zero or a negative length appends it
        /// unchanged, which is how the tRecBuffer getter calls it.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
                return;
            }
            _recordToBuild += field;
        }

        /// <summary>
        /// Has to run before the first GetField of a parse, because it resets both the source text
        /// and the cursor.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a non-positive length
        /// takes the rest of the record. Once the cursor is -1, or when Substring throws because
        /// the record is too short or null, it returns an empty string and the cursor stays -1.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string _Result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _Result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For example, after the last field of a 119-character record the cursor
                        // reaches 120. That is past the length, so the record is marked as used
                        // up.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        _Result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return _Result;
        }

        /// <summary>
        /// Pads the built text to at least smallestLength characters. Longer text, and any
        /// non-positive limit, comes back unchanged. A 50-character build with a limit of 119 gets
        /// 69 trailing spaces. The Substring cannot cut anything, because the padded string is
        /// exactly smallestLength long.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string _Result = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _Result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _Result = _recordToBuild;
                }
            }
            else
            {
                _Result = _recordToBuild;
            }
            return _Result;
        }

        #endregion
    }

    /// <summary>
    /// Holds one 330-character record of thirteen columns, from a 10-character CorrelationId
    /// through four 50-character names to a 100-character Filler. It uses the same build, parse,
    /// trim and clone steps as SettingSalesString, with its own private helpers and cursor state.
    /// </summary>
    [Serializable]
    public class SettingsAzQryString : IDisposable, IZalveroCommonObject
    {
        #region Attributes

        private bool _disposed = false;
        private bool _autoTrimFields = false;
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based cursor with the same meaning as in SettingSalesString: 1 after PrepGetField,
        /// -1 once the record is used up.
        /// </summary>
        private Int16 _nextStartField = 0;
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// The sum of the thirteen widths: 10 + 2 + 1 + 4 × 50 + 4 + 5 + 3 + 2 + 3 + 100 = 330.
        /// </summary>
        private Int16 _fixedRecordLength = 330;
        /// <summary>
        /// Covers indexes 0 to 12; every index switch below has to handle exactly this range.
        /// </summary>
        private int _fieldCount = 13;

        private string _correlationId = string.Empty;
        private string _yearsQueryStored = string.Empty;
        private string _autoDriverLookup = string.Empty;
        private string _queueManagerName = string.Empty;
        private string _requestQueueName = string.Empty;
        private string _responseQueueName = string.Empty;
        private string _deadLetterQueueName = string.Empty;
        private string _deadLtrCntr = string.Empty;
        private string _responseQueueInterval = string.Empty;
        private string _queryExpirationTime = string.Empty;
        private string _connectionTimeOut = string.Empty;
        private string _unsolicitedTime = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region Record Properties

	    /// <summary>
	    /// Enable/Disable AutoTrim functionality
	    /// Enabled - Updates to fields are trimmed (both begining and end)
	    /// Disabled (default) - Updates to fields are padded with spaces (at end) to full length of fixed length field
	    /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the 330-character record and parses it back, so all thirteen stored
                // values take the new padding or trimming mode.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
		/// <summary>
		/// Number of Field within Record Layout
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Fixed Record Length for Record Layout
		/// </summary>
		public Int16 tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Complete Record Buffer
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string _Result = string.Empty;
				// Resets the accumulator before the thirteen pieces are appended.
				PrepAddToRecord();
				for ( Int16 i = 0; i <= this.tFieldCount - 1; i++ )
				{
					switch ( this.tFieldName( i ) )
					{
						case "VarPortion":
							AddToRecord( this.tGetFieldValue( i ), -1);
							break;
						default:
							// Pads each value to its width. A one-character AutoDriverLookup
							// stored as "" under trimming still takes one column, which keeps
							// every later offset correct.
							AddToRecord( this.tGetFieldValue( i ).PadRight(this.tFieldLength(i)), -1);
							break;
					}
				}
				// With the widths above, the appended pieces already total 330 characters, so the
				// padding in GetRecord does not change them.
				return GetRecord( this.tFixedRecLen );
			}
			set
			{
				// Starts the cursor at the first character; the loop reads the thirteen columns
				// strictly in order.
				PrepGetField( value );
				for ( Int16 i = 0; i <= this.tFieldCount - 1; i++ )
				{
					switch ( this.tFieldName( i ) )
					{
						case "VarPortion":
							this.tSetFieldValue( i, GetField(-1) );
							break;
						default:
							// A 230-character input fills fields 0 to 11 exactly. The cursor then
							// passes the end after UnsolicitedTime, and Filler receives an empty
							// string that is padded or left empty.
							this.tSetFieldValue( i, GetField( this.tFieldLength( i ) ) );
							break;
					}
				}
			}
		}
        #endregion

        #region Field Properties

        public string CorrelationId
        {
            get
            {
                return _correlationId;
            }
            set
            {
                // Over-long values keep their first 10 characters without trimming; shorter ones
                // are padded to 10 or trimmed.
                if (value.Length > 10)
                {
                    _correlationId = value.Substring(0, 10);
                    return;
                }
                _correlationId = GetAutoTrimmedField(value, 10);
            }
        }
        public string YearsQueryStored
        {
            get
            {
                return _yearsQueryStored;
            }
            set
            {
                // Width 2: "123" is stored as "12", and "5" becomes "5 " unless trimming is on.
                if (value.Length > 2)
                {
                    _yearsQueryStored = value.Substring(0, 2);
                    return;
                }
                _yearsQueryStored = GetAutoTrimmedField(value, 2);
            }
        }
        public string AutoDriverLookup
        {
            get
            {
                return _autoDriverLookup;
            }
            set
            {
                // Width 1: "YN" is stored as "Y", and an empty value becomes a single space unless
                // trimming is on.
                if (value.Length > 1)
                {
                    _autoDriverLookup = value.Substring(0, 1);
                    return;
                }
                _autoDriverLookup = GetAutoTrimmedField(value, 1);
            }
        }
        public string QueueManagerName
        {
            get
            {
                return _queueManagerName;
            }
            set
            {
                // Width 50, shared by the three name fields that follow. An over-long name is cut
                // at 50 characters without trimming.
                if (value.Length > 50)
                {
                    _queueManagerName = value.Substring(0, 50);
                    return;
                }
                _queueManagerName = GetAutoTrimmedField(value, 50);
            }
        }
        public string RequestQueueName
        {
            get
            {
                return _requestQueueName;
            }
            set
            {
                // Width 50; this column starts at offset 63, straight after QueueManagerName.
                if (value.Length > 50)
                {
                    _requestQueueName = value.Substring(0, 50);
                    return;
                }
                _requestQueueName = GetAutoTrimmedField(value, 50);
            }
        }
        public string ResponseQueueName
        {
            get
            {
                return _responseQueueName;
            }
            set
            {
                // Width 50; this column starts at offset 113.
                if (value.Length > 50)
                {
                    _responseQueueName = value.Substring(0, 50);
                    return;
                }
                _responseQueueName = GetAutoTrimmedField(value, 50);
            }
        }
        public string DeadLetterQueueName
        {
            get
            {
                return _deadLetterQueueName;
            }
            set
            {
                // Width 50; this column starts at offset 163.
                if (value.Length > 50)
                {
                    _deadLetterQueueName = value.Substring(0, 50);
                    return;
                }
                _deadLetterQueueName = GetAutoTrimmedField(value, 50);
            }
        }
        public string DeadLtrCntr
        {
            get
            {
                return _deadLtrCntr;
            }
            set
            {
                // Width 4: longer values keep their first four characters.
                if (value.Length > 4)
                {
                    _deadLtrCntr = value.Substring(0, 4);
                    return;
                }
                _deadLtrCntr = GetAutoTrimmedField(value, 4);
            }
        }
        public string ResponseQueueInterval
        {
            get
            {
                return _responseQueueInterval;
            }
            set
            {
                // Width 5: the column occupies offsets 217 to 221.
                if (value.Length > 5)
                {
                    _responseQueueInterval = value.Substring(0, 5);
                    return;
                }
                _responseQueueInterval = GetAutoTrimmedField(value, 5);
            }
        }
        public string QueryExpirationTime
        {
            get
            {
                return _queryExpirationTime;
            }
            set
            {
                // Width 3: "1234" is stored as "123".
                if (value.Length > 3)
                {
                    _queryExpirationTime = value.Substring(0, 3);
                    return;
                }
                _queryExpirationTime = GetAutoTrimmedField(value, 3);
            }
        }
        public string ConnectionTimeOut
        {
            get
            {
                return _connectionTimeOut;
            }
            set
            {
                // Width 2, like YearsQueryStored.
                if (value.Length > 2)
                {
                    _connectionTimeOut = value.Substring(0, 2);
                    return;
                }
                _connectionTimeOut = GetAutoTrimmedField(value, 2);
            }
        }
        public string UnsolicitedTime
        {
            get
            {
                return _unsolicitedTime;
            }
            set
            {
                // Width 3: the column ends at offset 229, just before Filler.
                if (value.Length > 3)
                {
                    _unsolicitedTime = value.Substring(0, 3);
                    return;
                }
                _unsolicitedTime = GetAutoTrimmedField(value, 3);
            }
        }
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Width 100, the final column at offsets 230 to 329.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 100);
            }
        }
        #endregion


        #region Dispose Methods

        /// <summary>
        /// Shared disposal path, then finalization is suppressed for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(Boolean disposing)
        {
            // Only the flag changes, so calling Dispose more than once has no further effect.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion


        #region Record and Field Methods

        /// <summary>
        /// Index-to-name table for the thirteen columns; any index other than 0 to 12 returns an
        /// empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "CorrelationId";
                    }
                case 1:
                    {
                        return "YearsQueryStored";
                    }
                case 2:
                    {
                        return "AutoDriverLookup";
                    }
                case 3:
                    {
                        return "QueueManagerName";
                    }
                case 4:
                    {
                        return "RequestQueueName";
                    }
                case 5:
                    {
                        return "ResponseQueueName";
                    }
                case 6:
                    {
                        return "DeadLetterQueueName";
                    }
                case 7:
                    {
                        return "DeadLtrCntr";
                    }
                case 8:
                    {
                        return "ResponseQueueInterval";
                    }
                case 9:
                    {
                        return "QueryExpirationTime";
                    }
                case 10:
                    {
                        return "ConnectionTimeOut";
                    }
                case 11:
                    {
                        return "UnsolicitedTime";
                    }
                case 12:
                    {
                        return "Filler";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Returns the index for an exact, case-sensitive name, or -1 when nothing matches.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            Int16 _Result = -1;
            switch (fieldName)
            {
                case "CorrelationId":
                    {
                        _Result = 0;
                        break;
                    }
                case "YearsQueryStored":
                    {
                        _Result = 1;
                        break;
                    }
                case "AutoDriverLookup":
                    {
                        _Result = 2;
                        break;
                    }
                case "QueueManagerName":
                    {
                        _Result = 3;
                        break;
                    }
                case "RequestQueueName":
                    {
                        _Result = 4;
                        break;
                    }
                case "ResponseQueueName":
                    {
                        _Result = 5;
                        break;
                    }
                case "DeadLetterQueueName":
                    {
                        _Result = 6;
                        break;
                    }
                case "DeadLtrCntr":
                    {
                        _Result = 7;
                        break;
                    }
                case "ResponseQueueInterval":
                    {
                        _Result = 8;
                        break;
                    }
                case "QueryExpirationTime":
                    {
                        _Result = 9;
                        break;
                    }
                case "ConnectionTimeOut":
                    {
                        _Result = 10;
                        break;
                    }
                case "UnsolicitedTime":
                    {
                        _Result = 11;
                        break;
                    }
                case "Filler":
                    {
                        _Result = 12;
                        break;
                    }
            }
            return _Result;
        }

        /// <summary>
        /// Each offset is the previous offset plus the previous width: RequestQueueName starts at
        /// 13 + 50 = 63 and Filler at 227 + 3 = 230. An unknown index returns 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 10;
                    }
                case 2:
                    {
                        return 12;
                    }
                case 3:
                    {
                        return 13;
                    }
                case 4:
                    {
                        return 63;
                    }
                case 5:
                    {
                        return 113;
                    }
                case 6:
                    {
                        return 163;
                    }
                case 7:
                    {
                        return 213;
                    }
                case 8:
                    {
                        return 217;
                    }
                case 9:
                    {
                        return 222;
                    }
                case 10:
                    {
                        return 225;
                    }
                case 11:
                    {
                        return 227;
                    }
                case 12:
                    {
                        return 230;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Has to agree with the setter limits, the offsets above and the 330 total. An unknown
        /// index returns width 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 10;
                    }
                case 1:
                    {
                        return 2;
                    }
                case 2:
                    {
                        return 1;
                    }
                case 3:
                    {
                        return 50;
                    }
                case 4:
                    {
                        return 50;
                    }
                case 5:
                    {
                        return 50;
                    }
                case 6:
                    {
                        return 50;
                    }
                case 7:
                    {
                        return 4;
                    }
                case 8:
                    {
                        return 5;
                    }
                case 9:
                    {
                        return 3;
                    }
                case 10:
                    {
                        return 2;
                    }
                case 11:
                    {
                        return 3;
                    }
                case 12:
                    {
                        return 100;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Index-based read of the normalized values; out of range returns an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.CorrelationId;
                    }
                case 1:
                    {
                        return this.YearsQueryStored;
                    }
                case 2:
                    {
                        return this.AutoDriverLookup;
                    }
                case 3:
                    {
                        return this.QueueManagerName;
                    }
                case 4:
                    {
                        return this.RequestQueueName;
                    }
                case 5:
                    {
                        return this.ResponseQueueName;
                    }
                case 6:
                    {
                        return this.DeadLetterQueueName;
                    }
                case 7:
                    {
                        return this.DeadLtrCntr;
                    }
                case 8:
                    {
                        return this.ResponseQueueInterval;
                    }
                case 9:
                    {
                        return this.QueryExpirationTime;
                    }
                case 10:
                    {
                        return this.ConnectionTimeOut;
                    }
                case 11:
                    {
                        return this.UnsolicitedTime;
                    }
                case 12:
                    {
                        return this.Filler;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Index-based write through the setters; an index outside 0 to 12 changes nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.CorrelationId = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.YearsQueryStored = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.AutoDriverLookup = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.QueueManagerName = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.RequestQueueName = fieldValue;
                        break;
                    }
                case 5:
                    {
                        this.ResponseQueueName = fieldValue;
                        break;
                    }
                case 6:
                    {
                        this.DeadLetterQueueName = fieldValue;
                        break;
                    }
                case 7:
                    {
                        this.DeadLtrCntr = fieldValue;
                        break;
                    }
                case 8:
                    {
                        this.ResponseQueueInterval = fieldValue;
                        break;
                    }
                case 9:
                    {
                        this.QueryExpirationTime = fieldValue;
                        break;
                    }
                case 10:
                    {
                        this.ConnectionTimeOut = fieldValue;
                        break;
                    }
                case 11:
                    {
                        this.UnsolicitedTime = fieldValue;
                        break;
                    }
                case 12:
                    {
                        this.Filler = fieldValue;
                        break;
                    }
            }
        }


		/// <summary>
		/// Used to clear/initialize entire record.
		/// </summary>
		public void tClearRec() 
		{
			// Blanks all thirteen fields, so tRecBuffer then returns 330 spaces in either trim
			// mode.
			for ( Int16 i = 0; i <= this.tFieldCount - 1; i++ )
			{
				this.tSetFieldValue( i, string.Empty );
			}
		}

		/// <summary>
		/// Used to quickly copy an object into this instance.
		/// </summary>
		public void tClone( object sourceRecObj )
		{
			try 
			{
				if ( sourceRecObj != null ) 
				{
					// Only the simple type name is compared; the source's record text is then
					// parsed under this instance's AutoTrimFields setting.
					if ( sourceRecObj.GetType().Name == this.GetType().Name ) 
					{
						// If the source is a different type that happens to share the name,
						// GetValue throws and the catch clears this record.
						this.tRecBuffer = ( string )( this.GetType().GetProperty( "tRecBuffer" ).GetValue( sourceRecObj, null ) );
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
				// Any exception ends with all thirteen fields blanked.
				this.tRecBuffer = string.Empty;
			}
		}

        #endregion


        #region Private Methods

        /// <summary>
        /// Pad mode returns exactly fieldLength characters, while trim mode can return fewer, down
        /// to an empty string for a value that is all spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Pads when given a positive length and otherwise appends as given; the getter always
        /// passes -1.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
                return;
            }
            _recordToBuild += field;
        }

        /// <summary>
        /// Resets the source text and the cursor; each parse has to begin here.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Reads the next slice or, with a non-positive length, the remainder. A short or null
        /// record is caught here and yields empty strings for this field and every later one.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string _Result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _Result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor past the end, such as 331 after the last column of a
                        // 330-character record, switches reading off.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        _Result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return _Result;
        }

        /// <summary>
        /// Pads the built text up to smallestLength without ever shortening it.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string _Result = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _Result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _Result = _recordToBuild;
                }
            }
            else
            {
                _Result = _recordToBuild;
            }
            return _Result;
        }

        #endregion
    }

    /// <summary>
    /// Holds one 205-character record with three 3-character threshold columns followed by a
    /// 196-character Filler. The build, parse and clone steps work as in the two classes above.
    /// </summary>
    [Serializable]
    public class SettingsCaseSolvabilityString : IDisposable, IZalveroCommonObject
    {
        #region Attributes

        private bool _disposed = false;
        private bool _autoTrimFields = false;
        private string _recordToSplit = string.Empty;
        private Int16 _nextStartField = 0;
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// The sum of the widths: 3 + 3 + 3 + 196 = 205.
        /// </summary>
        private Int16 _fixedRecordLength = 205;
        /// <summary>
        /// Four fields, indexes 0 to 3.
        /// </summary>
        private int _fieldCount = 4;

        private string _highSolvabilityThreshold = string.Empty;
        private string _mediumSolvabilityThreshold = string.Empty;
        private string _lowSolvabilityThreshold = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region Record Properties

	    /// <summary>
	    /// Enable/Disable AutoTrim functionality
	    /// Enabled - Updates to fields are trimmed (both begining and end)
	    /// Disabled (default) - Updates to fields are padded with spaces (at end) to full length of fixed length field
	    /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The round trip re-normalizes all four stored values under the newly chosen mode.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
		/// <summary>
		/// Number of Field within Record Layout
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Fixed Record Length for Record Layout
		/// </summary>
		public Int16 tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Complete Record Buffer
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string _Result = string.Empty;
				// Empties the accumulator before the four columns are appended.
				PrepAddToRecord();
				for ( Int16 i = 0; i <= this.tFieldCount - 1; i++ )
				{
					switch ( this.tFieldName( i ) )
					{
						case "VarPortion":
							AddToRecord( this.tGetFieldValue( i ), -1);
							break;
						default:
							// Each threshold fills exactly three columns even when stored trimmed;
							// "5" is appended as "5" followed by two spaces.
							AddToRecord( this.tGetFieldValue( i ).PadRight(this.tFieldLength(i)), -1);
							break;
					}
				}
				// The padded pieces already total 205 characters here, so GetRecord returns them
				// unchanged.
				return GetRecord( this.tFixedRecLen );
			}
			set
			{
				PrepGetField( value );
				for ( Int16 i = 0; i <= this.tFieldCount - 1; i++ )
				{
					switch ( this.tFieldName( i ) )
					{
						case "VarPortion":
							this.tSetFieldValue( i, GetField(-1) );
							break;
						default:
							// For the 9-character input "010020030", the three thresholds read
							// "010", "020" and "030". The cursor then reaches 10, past the end, so
							// Filler receives an empty string.
							this.tSetFieldValue( i, GetField( this.tFieldLength( i ) ) );
							break;
					}
				}
			}
		}
        #endregion

        #region Field Properties

        public string HighSolvabilityThreshold
        {
            get
            {
                return _highSolvabilityThreshold;
            }
            set
            {
                // Width 3: "1000" is stored as "100" without trimming, and "50" becomes "50 "
                // unless trimming is on.
                if (value.Length > 3)
                {
                    _highSolvabilityThreshold = value.Substring(0, 3);
                    return;
                }
                _highSolvabilityThreshold = GetAutoTrimmedField(value, 3);
            }
        }
        public string MediumSolvabilityThreshold
        {
            get
            {
                return _mediumSolvabilityThreshold;
            }
            set
            {
                // Same width-3 rule, for the column at offsets 3 to 5.
                if (value.Length > 3)
                {
                    _mediumSolvabilityThreshold = value.Substring(0, 3);
                    return;
                }
                _mediumSolvabilityThreshold = GetAutoTrimmedField(value, 3);
            }
        }
        public string LowSolvabilityThreshold
        {
            get
            {
                return _lowSolvabilityThreshold;
            }
            set
            {
                // Same width-3 rule, for the column at offsets 6 to 8.
                if (value.Length > 3)
                {
                    _lowSolvabilityThreshold = value.Substring(0, 3);
                    return;
                }
                _lowSolvabilityThreshold = GetAutoTrimmedField(value, 3);
            }
        }
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Width 196, which makes the fixed record 205 characters long.
                if (value.Length > 196)
                {
                    _filler = value.Substring(0, 196);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 196);
            }
        }
        #endregion


        #region Dispose Methods

        /// <summary>
        /// Shared disposal path, then finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(Boolean disposing)
        {
            // The guard makes repeat calls a no-op; only the flag changes.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion


        #region Record and Field Methods

        /// <summary>
        /// Index-to-name table for the four columns; any other index returns an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "HighSolvabilityThreshold";
                    }
                case 1:
                    {
                        return "MediumSolvabilityThreshold";
                    }
                case 2:
                    {
                        return "LowSolvabilityThreshold";
                    }
                case 3:
                    {
                        return "Filler";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Exact, case-sensitive lookup that returns -1 for an unknown or null name.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            Int16 _Result = -1;
            switch (fieldName)
            {
                case "HighSolvabilityThreshold":
                    {
                        _Result = 0;
                        break;
                    }
                case "MediumSolvabilityThreshold":
                    {
                        _Result = 1;
                        break;
                    }
                case "LowSolvabilityThreshold":
                    {
                        _Result = 2;
                        break;
                    }
                case "Filler":
                    {
                        _Result = 3;
                        break;
                    }
            }
            return _Result;
        }

        /// <summary>
        /// Offsets 0, 3, 6 and 9 are running totals of the widths 3, 3 and 3. An unknown index
        /// returns 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 3;
                    }
                case 2:
                    {
                        return 6;
                    }
                case 3:
                    {
                        return 9;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// The three thresholds share width 3 and Filler takes 196. A change here has to be matched
        /// in the setters, the offsets and _fixedRecordLength.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 3;
                    }
                case 1:
                    {
                        return 3;
                    }
                case 2:
                    {
                        return 3;
                    }
                case 3:
                    {
                        return 196;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns the stored value for an index, or an empty string outside 0 to 3.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.HighSolvabilityThreshold;
                    }
                case 1:
                    {
                        return this.MediumSolvabilityThreshold;
                    }
                case 2:
                    {
                        return this.LowSolvabilityThreshold;
                    }
                case 3:
                    {
                        return this.Filler;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Routes through the property setters, so truncation and normalization apply; other
        /// indexes are ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.HighSolvabilityThreshold = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.MediumSolvabilityThreshold = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.LowSolvabilityThreshold = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.Filler = fieldValue;
                        break;
                    }
            }
        }


		/// <summary>
		/// Used to clear/initialize entire record.
		/// </summary>
		public void tClearRec() 
		{
			// After this loop tRecBuffer returns 205 spaces in either trim mode.
			for ( Int16 i = 0; i <= this.tFieldCount - 1; i++ )
			{
				this.tSetFieldValue( i, string.Empty );
			}
		}

		/// <summary>
		/// Used to quickly copy an object into this instance.
		/// </summary>
		public void tClone( object sourceRecObj )
		{
			try 
			{
				if ( sourceRecObj != null ) 
				{
					// Matching is by simple type name only. The copied text is re-normalized under
					// this instance's trim setting.
					if ( sourceRecObj.GetType().Name == this.GetType().Name ) 
					{
						// A same-named type from elsewhere makes the reflective read throw, which
						// the catch turns into a cleared record.
						this.tRecBuffer = ( string )( this.GetType().GetProperty( "tRecBuffer" ).GetValue( sourceRecObj, null ) );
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
				// Any failure leaves all four fields blank rather than partly copied.
				this.tRecBuffer = string.Empty;
			}
		}

        #endregion


        #region Private Methods

        /// <summary>
        /// Pad mode always yields fieldLength characters; trim mode can yield fewer.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the piece; otherwise it is appended as given.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
                return;
            }
            _recordToBuild += field;
        }

        /// <summary>
        /// Has to run before GetField, because it sets the text to parse and moves the cursor back
        /// to 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Same slicing rules as in the other classes: a record that is too short, empty or null
        /// gives empty strings from the failing field onward.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string _Result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _Result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After the last column of a 205-character record the cursor is 206, which
                        // ends reading.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        _Result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return _Result;
        }

        /// <summary>
        /// Pads the built text to at least smallestLength characters and never shortens it.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string _Result = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _Result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _Result = _recordToBuild;
                }
            }
            else
            {
                _Result = _recordToBuild;
            }
            return _Result;
        }

        #endregion
    }
}
