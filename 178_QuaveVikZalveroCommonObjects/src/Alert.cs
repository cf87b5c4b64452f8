using System;

namespace QuaveVik.Zalvero.Common.Objects
{
/////////////////////////////////////////////////////////////////////////////
// Alert record buffer
// The "tRecBuffer" property will return the record buffer.
	[Serializable]
    public class Alert : IDisposable, IZalveroCommonObject
	{
		// These fields hold the current values for the
		// fixed portion of the table/view record length.  If the table/view
		// schema is modified then these values should be updated accordingly

		// This field holds the fixed portion record length
		private short _fixedRecordLength = 248;
		// This field holds the field count
		private int _fieldCount = 17;

        // This public property indicates whether or not to automatically trim
        // field values that get set for the fields in this class
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // Assigning the buffer to itself sends every fixed field back through its setter
                // under the flag just stored. Existing values are then trimmed, or padded back to
                // width, straight away. The flag has to be set before this line for that to work.
                // VarPortion passes through unchanged either way.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

		// This public property indicates the number of fields in this class
        // /////////////////////////////////////
		public int tFieldCount
		{
            get { return _fieldCount; }
		}


        // This public property indicates the fixed length of this class
        // ///////////////////////////////////////
		public short tFixedRecLen
		{
            get { return _fixedRecordLength; }
		}


        // This public property indicates a buffer contents of this class
		// /////////////////////////////////////
        public string tRecBuffer
		{
            get
			{
				// Declare variables
				string entireRecord = string.Empty;

				// Build the entire record string
				// Prep building buildrec
                this.PrepAddToRecord();

				// Fields are written in field-number order, and each fixed field is padded to its
				// width, so it starts at its tFieldStartPosition whatever its stored length. The
				// widths 4+20+7+8+4+3+3+60+60+1+8+4+7+8+4+47 sum to 248, so the record is always
				// 248 characters plus the length of VarPortion.
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					// Append the string value of the current field
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // PadRight never shortens a string. The setters already cap each value at
                        // its width, so no field can push later fields out of place.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended as stored, with no padding or cap, because it is
                        // last and has no fixed end.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
				}

				// Return the entire record, making sure it is at least as
				// large as the fixed record portion length
                entireRecord = this.GetRecord(this.tFixedRecLen);

				return entireRecord;
			}

			set
			{
				// This property takes an entire record string and disassembles it
				// using the length of each individual field to populate all of the fields
				// in the class object.

				// Create record splitter
                this.PrepGetField(value);

				// The split reads fields in the same order and at the same widths the getter
				// writes them, so tRecBuffer only round-trips while both follow the same tables.
				// If the record ends inside a fixed field, that field and every field after it are
				// set to empty. Each empty value then goes through its setter, so with auto-trim
				// off it is stored as spaces of the field's width. Example: a 30-character record
				// fills AlertNum and JailNum, but ModifiedID needs positions 24 to 30, so it and
				// all later fields come back blank.
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					// Set the the field value in the works to the extracted field value
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // A length of -1 takes everything after position 248; the 16136 from
                        // tFieldLength is not applied here.
                        tSetFieldValue(i, this.GetField(-1));
                    }
				}
			}
		}

		// Create a private variable to hold the instantiated "__AlertNum" field
        private string _alertNum = string.Empty;
		// This property indicates the alert's identifier.
        // /////////////////////////////////////
        public string AlertNum
		{
            get { return this._alertNum; }
            set 
			{ 
				// A null value throws here. Longer values are cut to the 4-character width without
				// trimming, even with AutoTrimFields on, so "  ABCD" becomes "  AB". Shorter
				// values are trimmed when AutoTrimFields is on, which can leave them shorter than
				// 4 or empty; otherwise they are padded with spaces to exactly 4. Every
				// fixed-field setter below follows this rule with its own width.
				if (value.Length > 4)
				{
					this._alertNum = value.Substring(0, 4);
				}
				else
				{
                    this._alertNum = this.GetAutoTrimmedField(value, 4);
				}
			}
		}


		// Create a private variable to hold the instantiated "__JailNum" field
        private string _jailNum = string.Empty;
		// This property is required if AlertType='Y'. Value must be the current in matching Jail.
        // /////////////////////////////////////
        public string JailNum
		{
            get { return this._jailNum; }
            set 
			{ 
				if (value.Length > 20)
				{
					this._jailNum = value.Substring(0, 20);
				}
				else
				{
                    this._jailNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}


		// Create a private variable to hold the instantiated "__ModifiedID" field
        private string _modifiedID = string.Empty;
		// The ID of the last modifier
        // /////////////////////////////////////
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


		// Create a private variable to hold the instantiated "__ForDate" field
        private string _forDate = string.Empty;
		// The date that the alert should start being displayed. Default minus one year
        // /////////////////////////////////////
        public string ForDate
		{
            get { return this._forDate; }
            set 
			{ 
				if (value.Length > 8)
				{
					this._forDate = value.Substring(0, 8);
				}
				else
				{
                    this._forDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}


		// Create a private variable to hold the instantiated "__ForTime" field
        private string _forTime = string.Empty;
		// The time the alert should start being displayed. Default 0:00:00
        // /////////////////////////////////////
        public string ForTime
		{
            get { return this._forTime; }
            set 
			{ 
				if (value.Length > 4)
				{
					this._forTime = value.Substring(0, 4);
				}
				else
				{
                    this._forTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}


		// Create a private variable to hold the instantiated "__Troop" field
        private string _troop = string.Empty;
		// The troop/group/squad to display the alert to
        // /////////////////////////////////////
        public string Troop
		{
            get { return this._troop; }
            set 
			{ 
				if (value.Length > 3)
				{
					this._troop = value.Substring(0, 3);
				}
				else
				{
                    this._troop = this.GetAutoTrimmedField(value, 3);
				}
			}
		}


		// Create a private variable to hold the instantiated "__Barracks" field
        private string _barracks = string.Empty;
		// The barracks to display the alert to
        // /////////////////////////////////////
        public string Barracks
		{
            get { return this._barracks; }
            set 
			{ 
				if (value.Length > 3)
				{
					this._barracks = value.Substring(0, 3);
				}
				else
				{
                    this._barracks = this.GetAutoTrimmedField(value, 3);
				}
			}
		}


		// Create a private variable to hold the instantiated "__Desc" field
        private string _desc = string.Empty;
		// The actual alert description
        // /////////////////////////////////////
        public string Desc
		{
            get { return this._desc; }
            set 
			{ 
				if (value.Length > 60)
				{
					this._desc = value.Substring(0, 60);
				}
				else
				{
                    this._desc = this.GetAutoTrimmedField(value, 60);
				}
			}
		}


		// Create a private variable to hold the instantiated "__Comments" field
        private string _comments = string.Empty;
		// Additional comments associated with the alert
        // /////////////////////////////////////
        public string Comments
		{
            get { return this._comments; }
            set 
			{ 
				if (value.Length > 60)
				{
					this._comments = value.Substring(0, 60);
				}
				else
				{
                    this._comments = this.GetAutoTrimmedField(value, 60);
				}
			}
		}


		// Create a private variable to hold the instantiated "__ActiveY" field
        private string _activeY = string.Empty;
		// An active alert
        // /////////////////////////////////////
        public string ActiveY
		{
            get { return this._activeY; }
            set 
			{ 
				if (value.Length > 1)
				{
					this._activeY = value.Substring(0, 1);
				}
				else
				{
                    this._activeY = this.GetAutoTrimmedField(value, 1);
				}
			}
		}


		// Create a private variable to hold the instantiated "__CreatedDate" field
        private string _createdDate = string.Empty;
		// Date alert was created
        // /////////////////////////////////////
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


		// Create a private variable to hold the instantiated "__CreatedTime" field
        private string _createdTime = string.Empty;
		// Time alert was created
        // /////////////////////////////////////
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


		// Create a private variable to hold the instantiated "__CreatedID" field
        private string _createdID = string.Empty;
		// ID of who created the alert
        // /////////////////////////////////////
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


		// Create a private variable to hold the instantiated "__ModifiedDate" field
        private string _modifiedDate = string.Empty;
		// Date alert was modified
        // /////////////////////////////////////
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


		// Create a private variable to hold the instantiated "__ModifiedTime" field
        private string _modifiedTime = string.Empty;
		// Time alert was modified
        // /////////////////////////////////////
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


		// Create a private variable to hold the instantiated "__Filler" field
        private string _filler = string.Empty;
		// Reserved for future use (alert type)
        // /////////////////////////////////////
        public string Filler
		{
            get { return this._filler; }
            set 
			{ 
				if (value.Length > 47)
				{
					this._filler = value.Substring(0, 47);
				}
				else
				{
                    this._filler = this.GetAutoTrimmedField(value, 47);
				}
			}
		}


		// Create a private variable to hold the instantiated "__VarPortion" field
        private string _varPortion = string.Empty;
		// Variable length portion of the record
        // /////////////////////////////////////
        public string VarPortion
		{
            get { return this._varPortion; }
            // Unlike the fixed fields, VarPortion has no cap, padding or trim. A null value is
            // stored, and building the buffer then appends nothing for it.
            set { this._varPortion = value; }
		}

        // This public method returns the system name of the field
        // identified by the field number (zero based) specified
        // /////////////////////////////////////
        public string tFieldName(short fieldNumber)
		{
			// Initialize variables
			string fieldName = string.Empty;

			// Numbers outside 0 to 16 return the empty string.
			switch (fieldNumber)
			{
                case 0: return "AlertNum";
                case 1: return "JailNum";
                case 2: return "ModifiedID";
                case 3: return "ForDate";
                case 4: return "ForTime";
                case 5: return "Troop";
                case 6: return "Barracks";
                case 7: return "Desc";
                case 8: return "Comments";
                case 9: return "ActiveY";
                case 10: return "CreatedDate";
                case 11: return "CreatedTime";
                case 12: return "CreatedID";
                case 13: return "ModifiedDate";
                case 14: return "ModifiedTime";
                case 15: return "Filler";
				case 16: return "VarPortion";

			}

			// return the requested field name
			return fieldName;
		}

		// This public method returns the field number (zero based) specified
		// for the field name identified
		// /////////////////////////////////////
		public short tFieldByName( string fieldName)
		{
			// Initialize variables
			short fieldNumber = -1;

			// Matching is exact and case-sensitive; any other name returns -1.
			switch (fieldName)
			{
                case "AlertNum": return 0;
                case "JailNum": return 1;
                case "ModifiedID": return 2;
                case "ForDate": return 3;
                case "ForTime": return 4;
                case "Troop": return 5;
                case "Barracks": return 6;
                case "Desc": return 7;
                case "Comments": return 8;
                case "ActiveY": return 9;
                case "CreatedDate": return 10;
                case "CreatedTime": return 11;
                case "CreatedID": return 12;
                case "ModifiedDate": return 13;
                case "ModifiedTime": return 14;
                case "Filler": return 15;
				case "VarPortion": return 16;

			}

			// return the requested field number
			return fieldNumber;
		}

		// This public method returns the starting position (zero based) of
		// the field identified
		// /////////////////////////////////////
		public short tFieldStartPosition(short fieldNumber)
		{
			// Declare variables
			short startPosition = 0;

			// Each start is the previous start plus the previous width; for example, Desc at 49
			// plus 60 gives Comments at 109. An unknown number returns 0, the same as field 0.
			switch (fieldNumber)
			{
                case 0: return 0;
                case 1: return 4;
                case 2: return 24;
                case 3: return 31;
                case 4: return 39;
                case 5: return 43;
                case 6: return 46;
                case 7: return 49;
                case 8: return 109;
                case 9: return 169;
                case 10: return 170;
                case 11: return 178;
                case 12: return 182;
                case 13: return 189;
                case 14: return 197;
                case 15: return 201;
				case 16: return 248;

			}

			// return the starting position
			return startPosition;
		}

		// This public method returns the length of the
		// requested width
		// /////////////////////////////////////
		public short tFieldLength(short fieldNumber)
		{
			// Declare variables
			short length = 0;

			// These widths must agree with the setters and with tFieldStartPosition. 248 plus the
			// 16136 for VarPortion gives 16384, which still fits the short cursor used by
			// GetField. Unknown numbers return 0.
			switch (fieldNumber)
			{
                case 0: return 4;
                case 1: return 20;
                case 2: return 7;
                case 3: return 8;
                case 4: return 4;
                case 5: return 3;
                case 6: return 3;
                case 7: return 60;
                case 8: return 60;
                case 9: return 1;
                case 10: return 8;
                case 11: return 4;
                case 12: return 7;
                case 13: return 8;
                case 14: return 4;
                case 15: return 47;
				case 16: return 16136;

			}

			// return the length
			return length;
		}

		// This public method returns the value of the
		// requested field number
		// /////////////////////////////////////
		public string tGetFieldValue( short fieldNumber )
		{
			switch (fieldNumber)
			{
                case 0: return this.AlertNum;
                case 1: return this.JailNum;
                case 2: return this.ModifiedID;
                case 3: return this.ForDate;
                case 4: return this.ForTime;
                case 5: return this.Troop;
                case 6: return this.Barracks;
                case 7: return this.Desc;
                case 8: return this.Comments;
                case 9: return this.ActiveY;
                case 10: return this.CreatedDate;
                case 11: return this.CreatedTime;
                case 12: return this.CreatedID;
                case 13: return this.ModifiedDate;
                case 14: return this.ModifiedTime;
                case 15: return this.Filler;
				case 16: return this.VarPortion;

			}

			// return the requested field value
			return string.Empty;
		}

		
		// This public method sets the value in the field
		// field identified by the field number specified
		// /////////////////////////////////////
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Numbers outside 0 to 16 are ignored. Values go through the property setters, so
			// their truncation, trimming and padding apply.
			switch (fieldNumber)
			{
                case 0:
                    this.AlertNum = fieldValue;
					break;

                case 1:
                    this.JailNum = fieldValue;
					break;

                case 2:
                    this.ModifiedID = fieldValue;
					break;

                case 3:
                    this.ForDate = fieldValue;
					break;

                case 4:
                    this.ForTime = fieldValue;
					break;

                case 5:
                    this.Troop = fieldValue;
					break;

                case 6:
                    this.Barracks = fieldValue;
					break;

                case 7:
                    this.Desc = fieldValue;
					break;

                case 8:
                    this.Comments = fieldValue;
					break;

                case 9:
                    this.ActiveY = fieldValue;
					break;

                case 10:
                    this.CreatedDate = fieldValue;
					break;

                case 11:
                    this.CreatedTime = fieldValue;
					break;

                case 12:
                    this.CreatedID = fieldValue;
					break;

                case 13:
                    this.ModifiedDate = fieldValue;
					break;

                case 14:
                    this.ModifiedTime = fieldValue;
					break;

                case 15:
                    this.Filler = fieldValue;
					break;

				case 16:
					this.VarPortion = fieldValue;
					break;

			}
		}

		// This public method clears all the fields in
		// the alert class
		// ///////////////////////////
		public void tClearRec()
		{
			// The loop also passes 17, which tSetFieldValue ignores. Clearing stores an empty
			// string in auto-trim mode and spaces of each field's width otherwise; VarPortion
			// always becomes empty.
			for( short i = 0; i <= this.tFieldCount; i++)
			{
				this.tSetFieldValue( i, string.Empty);
			}
		}

		// This public method clones the alert object
		// so that all the records are identical
		// Usage: destinationObj.tClone(sourceObj);
		// ////////////////////////////////////////
		public void tClone( object sourceRecObj )
		{
			// Check the source record object for validity
			// being not nothing and being the same type as
			// this object
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type names are compared. If the source is another type with
					// the same name, GetValue throws and the catch clears this record. The copy
					// goes through the record string, so values are re-set under this object's
					// AutoTrimFields, not the source's.
					if( sourceRecObj.GetType().Name == this.GetType().Name)
					{
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
                        // A source of another type, or a null source, clears every field rather
                        // than keeping the old values, because an empty record makes every
                        // GetField return empty.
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
                // Any failure while copying also leaves this record cleared.
                this.tRecBuffer = string.Empty;
			}
		}

		// This field determines whether or not to
		// automatically trim field values that get set
		// on this object
		private bool _autoTrimFields = false;

		// This private method trims a field value
		// if the global auto-trim flag is set
		private string GetAutoTrimmedField( string fieldValue, short fieldLength )
		{
			// if the AutoTrimFields flag is active then
			// return the field value trimmed, otherwise
			// return the padded value
			if (this._autoTrimFields)
			{
				// Trim also drops leading spaces, so " AB" is stored as "AB" and written back into
				// the record as "AB  ".
				return fieldValue.Trim();
			}
			else
			{
				// PadRight only lengthens; callers have already cut values longer than
				// fieldLength.
				return fieldValue.PadRight( fieldLength );
			}
		}

		// Private members for use with Private methods
        private string _recordToBuild = string.Empty;
        private string _recordToSplit = string.Empty;
		// We use this counter to keep track of where we
		// are in the string being disassembled
        private short _nextStartField = 1;

		// This private method prepares to add values to build
		// a record buffer string
        // /////////////////////////////////////
        private void PrepAddToRecord()
		{
            this._recordToBuild = string.Empty;
		}

		// This private method adds fields to the build record
		// initiated by the "PrepAddToRecord" Method;
        // /////////////////////////////////////
        private void AddToRecord(string field, short fieldLength)
		{
			// We leave PadRight out so that if the source for the
			// append happens to be another variable length record
			// then the subsequent fields will still get appended properly
			// Build the entire record string
			if (fieldLength > 0)
			{
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
                this._recordToBuild = this._recordToBuild + field;
			}
		}

		// This private method readies to break up the 
		// record buffer into fields so that individual
		// field values can be used to populate a record
		// object
        // /////////////////////////////////////
        private void PrepGetField(string entireRecord)
		{
			// Keep the record to split and start at its beginning
            this._recordToSplit = entireRecord;
            // The cursor is 1-based, and GetField subtracts 1 before calling Substring. A value of
            // -1 means the record is used up.
            this._nextStartField = 1;
		}

		// This private method extracts the needed field length from
		// the record prepared in the "PrepGetField" method
		// ///////////////////////////////
		private string GetField(short fieldLength)
		{
			// Declare variables
			string extractedField = string.Empty;

			try
			{
                // Once the cursor is -1, every later call returns the empty string without
                // touching the record.
                if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
                        extractedField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Landing exactly on the end also exhausts the cursor. For a record of
                        // exactly 248 characters the cursor after Filler is 249, so VarPortion
                        // reads as empty.
                        if (this._nextStartField > this._recordToSplit.Length)
						{
                            this._nextStartField = -1;
						}
					}
					else
					{
                        extractedField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
					}
				}
			}
			catch
			{
                // Substring throws when the record is null or shorter than the requested field.
                // The error is absorbed, and every remaining field of this split reads as empty.
                this._nextStartField = -1;
				return string.Empty;
			}

			return extractedField;
		}

		// This function returns the buildrec with the "smallest" padding.
		// If the entire record is smaller than the smallest length in GetRecord()
		// it will return the smallest record length
		// ////////////////////////////
		private string GetRecord(short smallestLength)
		{
			// Declare variables
			string recordBuffer = string.Empty;

            // A short record is padded with spaces up to smallestLength, while a longer record is
            // returned whole and never cut. A smallestLength of zero or less returns the record as
            // built.
            if (this._recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
                    recordBuffer = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
                    recordBuffer = this._recordToBuild;
				}
			}
			else
			{
                recordBuffer = this._recordToBuild;
			}

			return recordBuffer;
		}

        // This function disposes the current record.
        // //////////////////////////////
		public void Dispose ()
		{
			this.Dispose(true);

			GC.SuppressFinalize(this);
		}

		// This function disposes the current record.
		// //////////////////////////////
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				// This only sets the flag, and no member checks it, so a disposed record can still
				// be read and written. Calling Dispose again does nothing.
				this._disposed = true;
			}
		}

		// This disposed flag is set true when the
		// class is disposed.
		private bool _disposed = false;
	}
}
