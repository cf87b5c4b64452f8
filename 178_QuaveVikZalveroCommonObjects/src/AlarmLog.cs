/*
 * Converts between a fixed-width 136-character alarm log record and sixteen string properties, one
 * per field. Reading tRecBuffer pads every field to its width from tFieldLength and joins them in
 * field-number order. Assigning tRecBuffer walks the string with a one-based cursor and hands each
 * slice to the matching property setter through tSetFieldValue. Each setter cuts a value that is
 * longer than its width, and otherwise pads it to the width, or trims it when AutoTrimFields is
 * on. The name, number, start, length and value switches share one numbering from 0 to 15, so a
 * change to a field has to be made in every switch, and tClearRec and tClone reuse the setter and
 * buffer paths.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The build and parse scratch fields below are instance state, and each tRecBuffer get or set
	/// resets them first, so no conversion starts with what the previous one left behind.
	/// </summary>
	[Serializable]
    public class AlarmLog : IDisposable, IZalveroCommonObject	
	{
	
		// CLASS LEVEL MEMBERS
        private Boolean _disposed = false;
		
		// PUBLIC MEMBERS ACCESSIBLE VIA PROPERTIES
        private Boolean _autoTrimFields = false;
	
		
		// PROTECTED, FRIEND AND PRIVATE MEMBERS
		private  const short _fixedRecordLength = 136;
		/// <summary>
		/// Field numbers run from 0 to _fieldCount - 1. The loops in tRecBuffer and tClearRec use
		/// this bound, and every switch below needs a case for each number in that range. The
		/// widths 3+3+8+4+10+10+10+50+1+1+15+8+4+7+1+1 add up to the fixed record length of 136.
		/// </summary>
		private const int _fieldCount = 16;
		
		/// <summary>
		/// Holds the string being parsed from PrepGetField until the last GetField call of that
		/// parse.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based read cursor into _recordToSplit. PrepGetField sets it to 1 and GetField moves
		/// it forward by each width. A value of -1 means the end was passed or a read failed, and
		/// from then on every GetField returns an empty string.
		/// </summary>
		private short _nextStartField = 0;
		/// <summary>
		/// Collects the outgoing record. PrepAddToRecord empties it and AddToRecord appends to it.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// Each backing field holds the value as its setter left it: never longer than the field
		/// width, and padded to that width unless AutoTrimFields was on when it was set.
		/// </summary>
		private string _troop = String.Empty;  					// "AlrmTroop", Troop identifier
		private string _barracks = String.Empty;  				// "AlrmBarr", Barracks identifier
		private string _forDate = String.Empty;  				// "ForDate", Date the activity was forwarded
		private string _forTime = String.Empty;  				// "ForTime", Time the activity was forwarded
		private string _boxNum = String.Empty;  				// "AlrmBox", Alarm box number
		private string _zoneNum = String.Empty;  				// "AlrmZone", Not used
		private string _deviceNum = String.Empty;  				// "AlrmDev", Not used
		private string _functions = String.Empty;  				// "AlrmStats", Alarm status flags
		private string _ackYN = String.Empty;  					// "AckAlrm", Indicates if the alarm was acknowledged
		private string _callStartedYN = String.Empty;  			// "AlarmSent", Indicates if an activity was sent
		private string _callNum = String.Empty;  				// "AlarmLogNo", CAD call number
		private string _modifiedDate = String.Empty;  			// "ModDate", Not used
		private string _modifiedTime = String.Empty;  			// "ModTime", Not used
		private string _modifiedID = String.Empty;  			// "ModUserId", Not used
		private string _outOfServiceBoxYN = String.Empty;  		// "AlrmBoxSvc", Indicates if the call sent to CAD was SAVOOS
		private string _filler = String.Empty;  				// "Filler"
		
	   //
		// PUBLIC PROPERTIES
        //

        public Boolean AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }  // IF TRUE, WILL TRIM ALL OUTGOING STRING FIELDS BEFORE COMPILING RECORD TO SEND

        // INTERFACE PROPERTY AND METHOD IMPLEMENTATION
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        public int tFieldCount { get { return _fieldCount; } }
 
		// RECORD DATA PROPERTIES

        public string tRecBuffer
        {
            // The record is rebuilt from the current property values on every read. Nothing is
            // cached between reads.
            get
            {
                string result = String.Empty;

                // build record buffer from individual properties
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No AlarmLog field is named VarPortion, so every field takes this branch and
                    // the record is a plain series of padded fields.
                    if (tFieldName(i) != "VarPortion") // if not the variable portion, always pad to full width
                    {
                        // This padding, not the stored value, fixes the layout. With
                        // AutoTrimFields on, Troop may hold "AB", which is padded here to "AB " so
                        // that Barracks still starts at offset 3. The -1 tells AddToRecord not to
                        // pad a second time.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1); // always pad to full width
                    }
                    else if (tFieldName(i) == "VarPortion") // otherwise, send as is
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // The build is normally exactly 136 characters long. GetRecord pads it only if it
                // is shorter and leaves a longer one as it is.
                return GetRecord(tFixedRecLen);
            }
            // Parsing is positional. Field i takes the next tFieldLength(i) characters and
            // tFieldStartPosition is never read, so the start table and the lengths must stay
            // consistent by hand. Assigning null or an empty string makes the first read fail, and
            // every field is then set from an empty string.
            set
            {
                // parse record buffer to the individual properties
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion") // if not the variable portion, extract each field assuming exact width
                    {
                        // Each slice goes through the property setter, so AutoTrimFields decides
                        // whether it is trimmed or stays padded. For a 10-character record, Troop
                        // and Barracks are read, and the 8-character ForDate read at offset 6
                        // fails. ForDate and every field after it are then set from empty strings.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion") // otherwise, use variable length
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

		public string Troop  // 	Troop identifier
        {
            get { return _troop; }
            set
				{
						// A value over 3 characters is cut without trimming, even with
						// AutoTrimFields on, so " AB " becomes " AB". A shorter value goes through
						// GetAutoTrimmedField. A null value throws at value.Length. The other
						// property setters follow this same shape with their own width.
						if (value.Length > 3)
						{ _troop = value.Substring(0,3); }
						else
						{ _troop = GetAutoTrimmedField(value, 3); }
				}
        }

		public string Barracks  // 	Barracks identifier
        {
            get { return _barracks; }
            set
				{
						if (value.Length > 3)
						{ _barracks = value.Substring(0,3); }
						else
						{ _barracks = GetAutoTrimmedField(value, 3); }
				}
        }

		public string ForDate  // 	Date the activity was forwarded
        {
            get { return _forDate; }
            set
				{
						if (value.Length > 8)
						{ _forDate = value.Substring(0,8); }
						else
						{ _forDate = GetAutoTrimmedField(value, 8); }
				}
        }

		public string ForTime  // 	Time the activity was forwarded
        {
            get { return _forTime; }
            set
				{
						if (value.Length > 4)
						{ _forTime = value.Substring(0,4); }
						else
						{ _forTime = GetAutoTrimmedField(value, 4); }
				}
        }

		public string BoxNum  // 	Alarm box number
        {
            get { return _boxNum; }
            set
				{
						if (value.Length > 10)
						{ _boxNum = value.Substring(0,10); }
						else
						{ _boxNum = GetAutoTrimmedField(value, 10); }
				}
        }

		public string ZoneNum  // 	Not used
        {
            get { return _zoneNum; }
            set
				{
						if (value.Length > 10)
						{ _zoneNum = value.Substring(0,10); }
						else
						{ _zoneNum = GetAutoTrimmedField(value, 10); }
				}
        }

		public string DeviceNum  // 	Not used
        {
            get { return _deviceNum; }
            set
				{
						if (value.Length > 10)
						{ _deviceNum = value.Substring(0,10); }
						else
						{ _deviceNum = GetAutoTrimmedField(value, 10); }
				}
        }

		public string Functions  // 	Alarm status flags
        {
            get { return _functions; }
            set
				{
						if (value.Length > 50)
						{ _functions = value.Substring(0,50); }
						else
						{ _functions = GetAutoTrimmedField(value, 50); }
				}
        }

		public string AckYN  // 	Indicates if the alarm was acknowledged
        {
            get { return _ackYN; }
            set
				{
						// One-character fields keep only the first character, so "YES" is stored
						// as "Y". An empty value becomes " ", or "" with AutoTrimFields on.
						if (value.Length > 1)
						{ _ackYN = value.Substring(0,1); }
						else
						{ _ackYN = GetAutoTrimmedField(value, 1); }
				}
        }

		public string CallStartedYN  // 	Indicates if an activity was sent
        {
            get { return _callStartedYN; }
            set
				{
						if (value.Length > 1)
						{ _callStartedYN = value.Substring(0,1); }
						else
						{ _callStartedYN = GetAutoTrimmedField(value, 1); }
				}
        }

		public string CallNum  // 	CAD call number
        {
            get { return _callNum; }
            set
				{
						// A 20-character call number keeps its first 15 characters, the width
						// CallNum has at offsets 100 to 114.
						if (value.Length > 15)
						{ _callNum = value.Substring(0,15); }
						else
						{ _callNum = GetAutoTrimmedField(value, 15); }
				}
        }

		public string ModifiedDate  // 	Not used
        {
            get { return _modifiedDate; }
            set
				{
						if (value.Length > 8)
						{ _modifiedDate = value.Substring(0,8); }
						else
						{ _modifiedDate = GetAutoTrimmedField(value, 8); }
				}
        }

		public string ModifiedTime  // 	Not used
        {
            get { return _modifiedTime; }
            set
				{
						if (value.Length > 4)
						{ _modifiedTime = value.Substring(0,4); }
						else
						{ _modifiedTime = GetAutoTrimmedField(value, 4); }
				}
        }

		public string ModifiedID  // 	Not used
        {
            get { return _modifiedID; }
            set
				{
						if (value.Length > 7)
						{ _modifiedID = value.Substring(0,7); }
						else
						{ _modifiedID = GetAutoTrimmedField(value, 7); }
				}
        }

		public string OutOfServiceBoxYN  // 	Indicates if the call sent to CAD was SAVOOS
        {
            get { return _outOfServiceBoxYN; }
            set
				{
						if (value.Length > 1)
						{ _outOfServiceBoxYN = value.Substring(0,1); }
						else
						{ _outOfServiceBoxYN = GetAutoTrimmedField(value, 1); }
				}
        }

		public string Filler
        {
            get { return _filler; }
            set
				{
						// Filler is the final character of the record, at offset 135. It is read,
						// padded and trimmed like any other field.
						if (value.Length > 1)
						{ _filler = value.Substring(0,1); }
						else
						{ _filler = GetAutoTrimmedField(value, 1); }
				}
        }

        //***********************************
        // INTERFACE METHOD IMPLEMENTATION
        //***********************************

        // constructor
        public AlarmLog()
        { } // use instead of class_initialize event


        /// <summary>
        /// The class holds only strings and flags. Dispose records that it ran, and
        /// SuppressFinalize tells the runtime that no finalizer call is needed for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // dispose worker method, ready for more complex overload
        private void Dispose(Boolean disposing)
        {
            // A repeated call changes nothing after the first. No other member reads _disposed, so
            // the record can still be read and written after Dispose.
            if (!this._disposed)
            {
                this._disposed = true;
            } // if ( !this._disposed )
        } // Disposing
		
		// access to field names
        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0 to 15 return an empty string instead of throwing. tRecBuffer
            // compares these names against "VarPortion" to choose how each field is handled.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "Troop"; // Troop
                    }
                case 1:
                    {
                        return "Barracks"; // Barracks
                    }
                case 2:
                    {
                        return "ForDate"; // ForDate
                    }
                case 3:
                    {
                        return "ForTime"; // ForTime
                    }
                case 4:
                    {
                        return "BoxNum"; // BoxNum
                    }
                case 5:
                    {
                        return "ZoneNum"; // ZoneNum
                    }
                case 6:
                    {
                        return "DeviceNum"; // DeviceNum
                    }
                case 7:
                    {
                        return "Functions"; // Functions
                    }
                case 8:
                    {
                        return "AckYN"; // AckYN
                    }
                case 9:
                    {
                        return "CallStartedYN"; // CallStartedYN
                    }
                case 10:
                    {
                        return "CallNum"; // CallNum
                    }
                case 11:
                    {
                        return "ModifiedDate"; // ModifiedDate
                    }
                case 12:
                    {
                        return "ModifiedTime"; // ModifiedTime
                    }
                case 13:
                    {
                        return "ModifiedID"; // ModifiedID
                    }
                case 14:
                    {
                        return "OutOfServiceBoxYN"; // OutOfServiceBoxYN
                    }
                case 15:
                    {
                        return "Filler"; // Filler
                    }

                default:
                    {
                        return string.Empty; // Invalid FIELD_NUMBER PASSED
                    }
            }
        }

        /// <summary>
        /// Reverse of tFieldName. Matching is exact and case-sensitive, and an unknown name returns
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Troop":
                    {
                        return 0; // Troop
                    }
                case "Barracks":
                    {
                        return 1; // Barracks
                    }
                case "ForDate":
                    {
                        return 2; // ForDate
                    }
                case "ForTime":
                    {
                        return 3; // ForTime
                    }
                case "BoxNum":
                    {
                        return 4; // BoxNum
                    }
                case "ZoneNum":
                    {
                        return 5; // ZoneNum
                    }
                case "DeviceNum":
                    {
                        return 6; // DeviceNum
                    }
                case "Functions":
                    {
                        return 7; // Functions
                    }
                case "AckYN":
                    {
                        return 8; // AckYN
                    }
                case "CallStartedYN":
                    {
                        return 9; // CallStartedYN
                    }
                case "CallNum":
                    {
                        return 10; // CallNum
                    }
                case "ModifiedDate":
                    {
                        return 11; // ModifiedDate
                    }
                case "ModifiedTime":
                    {
                        return 12; // ModifiedTime
                    }
                case "ModifiedID":
                    {
                        return 13; // ModifiedID
                    }
                case "OutOfServiceBoxYN":
                    {
                        return 14; // OutOfServiceBoxYN
                    }
                case "Filler":
                    {
                        return 15; // Filler
                    }

                default:
                    {
                        return -1; // Invalid FIELD_NAME PASSED
                    }
            }
        }

        /// <summary>
        /// Offsets are zero-based and each one is the previous start plus the previous length, e.g.
        /// ForTime at 6 + 8 = 14. An invalid number also returns 0, the same as Troop, so this
        /// value alone cannot show that a number was invalid.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0; // Troop
                    }
                case 1:
                    {
                        return 3; // Barracks
                    }
                case 2:
                    {
                        return 6; // ForDate
                    }
                case 3:
                    {
                        return 14; // ForTime
                    }
                case 4:
                    {
                        return 18; // BoxNum
                    }
                case 5:
                    {
                        return 28; // ZoneNum
                    }
                case 6:
                    {
                        return 38; // DeviceNum
                    }
                case 7:
                    {
                        return 48; // Functions
                    }
                case 8:
                    {
                        return 98; // AckYN
                    }
                case 9:
                    {
                        return 99; // CallStartedYN
                    }
                case 10:
                    {
                        return 100; // CallNum
                    }
                case 11:
                    {
                        return 115; // ModifiedDate
                    }
                case 12:
                    {
                        return 123; // ModifiedTime
                    }
                case 13:
                    {
                        return 127; // ModifiedID
                    }
                case 14:
                    {
                        return 134; // OutOfServiceBoxYN
                    }
                case 15:
                    {
                        return 135; // Filler
                    }

                default:
                    {
                        return 0;
                    } // Invalid FIELD_NUMBER PASSED
            }
        }

        /// <summary>
        /// These widths are both the limits in the property setters and the slice sizes in the
        /// tRecBuffer setter. An invalid number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 3; // Troop
                    }
                case 1:
                    {
                        return 3; // Barracks
                    }
                case 2:
                    {
                        return 8; // ForDate
                    }
                case 3:
                    {
                        return 4; // ForTime
                    }
                case 4:
                    {
                        return 10; // BoxNum
                    }
                case 5:
                    {
                        return 10; // ZoneNum
                    }
                case 6:
                    {
                        return 10; // DeviceNum
                    }
                case 7:
                    {
                        return 50; // Functions
                    }
                case 8:
                    {
                        return 1; // AckYN
                    }
                case 9:
                    {
                        return 1; // CallStartedYN
                    }
                case 10:
                    {
                        return 15; // CallNum
                    }
                case 11:
                    {
                        return 8; // ModifiedDate
                    }
                case 12:
                    {
                        return 4; // ModifiedTime
                    }
                case 13:
                    {
                        return 7; // ModifiedID
                    }
                case 14:
                    {
                        return 1; // OutOfServiceBoxYN
                    }
                case 15:
                    {
                        return 1; // Filler
                    }

                default:
                    {
                        return 0;
                    } // Invalid FIELD_NUMBER PASSED
            }
        }


        // access to field values
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which can be shorter than the field width when
            // AutoTrimFields is on. The tRecBuffer getter pads it back to full width.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return Troop;
                    }
                case 1:
                    {
                        return Barracks;
                    }
                case 2:
                    {
                        return ForDate;
                    }
                case 3:
                    {
                        return ForTime;
                    }
                case 4:
                    {
                        return BoxNum;
                    }
                case 5:
                    {
                        return ZoneNum;
                    }
                case 6:
                    {
                        return DeviceNum;
                    }
                case 7:
                    {
                        return Functions;
                    }
                case 8:
                    {
                        return AckYN;
                    }
                case 9:
                    {
                        return CallStartedYN;
                    }
                case 10:
                    {
                        return CallNum;
                    }
                case 11:
                    {
                        return ModifiedDate;
                    }
                case 12:
                    {
                        return ModifiedTime;
                    }
                case 13:
                    {
                        return ModifiedID;
                    }
                case 14:
                    {
                        return OutOfServiceBoxYN;
                    }
                case 15:
                    {
                        return Filler;
                    }
                default:
                    {
                        return string.Empty;
                    } // Invalid FIELD_NUMBER PASSED
            }
        }

        /// <summary>
        /// Assignment goes through the properties, so the cut, pad and trim rules apply. A number
        /// outside 0 to 15 is ignored without an error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        Troop = fieldValue;
                        break;
                    }
                case 1:
                    {
                        Barracks = fieldValue;
                        break;
                    }
                case 2:
                    {
                        ForDate = fieldValue;
                        break;
                    }
                case 3:
                    {
                        ForTime = fieldValue;
                        break;
                    }
                case 4:
                    {
                        BoxNum = fieldValue;
                        break;
                    }
                case 5:
                    {
                        ZoneNum = fieldValue;
                        break;
                    }
                case 6:
                    {
                        DeviceNum = fieldValue;
                        break;
                    }
                case 7:
                    {
                        Functions = fieldValue;
                        break;
                    }
                case 8:
                    {
                        AckYN = fieldValue;
                        break;
                    }
                case 9:
                    {
                        CallStartedYN = fieldValue;
                        break;
                    }
                case 10:
                    {
                        CallNum = fieldValue;
                        break;
                    }
                case 11:
                    {
                        ModifiedDate = fieldValue;
                        break;
                    }
                case 12:
                    {
                        ModifiedTime = fieldValue;
                        break;
                    }
                case 13:
                    {
                        ModifiedID = fieldValue;
                        break;
                    }
                case 14:
                    {
                        OutOfServiceBoxYN = fieldValue;
                        break;
                    }
                case 15:
                    {
                        Filler = fieldValue;
                        break;
                    }

                default:
                    {
                        break;
                    } // Invalid FIELD_NUMBER PASSED
            }
        }

        public void tClearRec()
        {
            // One call per field, from 0 to 15. With AutoTrimFields off each field becomes blanks
            // of its width, and with it on each becomes empty. In both cases tRecBuffer then reads
            // back as 136 spaces.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// The copy goes through the source's full record string and is parsed here, so this
        /// object's own AutoTrimFields setting decides how the copied values are padded.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type Name is compared, not the namespace or the assembly.
                    // The tRecBuffer property is looked up on this type and then read from the
                    // source.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // clone via buffer (keeps our buffer valid)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears this record, because parsing an empty
                        // string leaves every field empty.
                        this.tRecBuffer = string.Empty;
                    } // passed object has appropriate Name
                }
                else
                {
                    // A null source clears the record in the same way.
                    this.tRecBuffer = string.Empty;
                } // passed object nothing
            }
            catch
            {
                // Any exception during the copy also ends in a cleared record rather than reaching
                // the caller.
                this.tRecBuffer = string.Empty;
            } // general error
        } // Clone
		
		
		// REPLACED PAD RIGHT WITH A NON-PAD OPTION
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
		  // The AutoTrimFields setter assigns tRecBuffer to itself, so changing the flag sends
		  // every stored value through this method again. Turning it on turns Troop "AB " into
		  // "AB", and turning it off pads "AB" back to "AB ".
		  if (_autoTrimFields == true)
		  {
				// Trim also removes leading whitespace. A Troop of " 7" is stored as "7", and the
				// tRecBuffer getter then writes it as "7  ".
				return fieldValue.Trim();
		  }
		  else
		  {
				// Callers reach this only for values no longer than the width, so the result is
				// exactly fieldLength characters.
				return fieldValue.PadRight(fieldLength);
		  }	
		}
			
			
		// ZALVERO STRING FIELD BUILD/PARSE
		private void PrepAddToRecord()
		{
			// This must run before the AddToRecord calls of a build. Without it, the new fields
			// would be added after the previous record.
			this._recordToBuild = String.Empty;
		}
		
		private void AddToRecord(string field, short fieldLength)
		{
				// A positive length pads the field to that width. Zero or a negative length, such
				// as the -1 from tRecBuffer, appends the field unchanged.
				if (fieldLength > 0)
				{
					this._recordToBuild = _recordToBuild + field.PadRight(fieldLength);
				}
				else
				{
					this._recordToBuild = _recordToBuild + field;
				}
		}
		
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// GetField subtracts 1 before each Substring, so a cursor of 1 means offset 0.
			this._nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them. A length of zero
		/// or less returns all remaining characters instead.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string result = String.Empty;
			
			try
			{
				// Once the cursor is -1, the method returns an empty string without touching the
				// record.
				if (_nextStartField > 0)
				{
					if ((fieldLength > 0))
					{
						// This throws when fewer than fieldLength characters remain or the record
						// is null. The catch below turns that into an empty field.
						result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// For a full 136-character record, reading Filler moves the cursor from
						// 136 to 137, which is past the end, so the cursor becomes -1.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// Takes everything from the cursor to the end and closes the cursor, so no
						// read can follow this one.
						result = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// The partly available field is dropped, and every later read in this parse
				// returns an empty string.
				this._nextStartField = -1;
				return String.Empty;
			}
			
			return result;
		}
		
		/// <summary>
		/// Pads the built record up to smallestLength when it is shorter. A build that is already
		/// that long or longer is returned as built and never cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string result = String.Empty;
			
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// After PadRight the Substring keeps exactly smallestLength characters, e.g. a
					// 130-character build gains 6 trailing spaces.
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
