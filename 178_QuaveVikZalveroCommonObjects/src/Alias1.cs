using System;

namespace QuaveVik.Zalvero.Common.Objects
{
/////////////////////////////////////////////////////////////////////////////
// Alias1 record buffer
// The "tRecBuffer" property will return the record buffer.
	[Serializable]
    public class Alias1 : IDisposable, IZalveroCommonObject
	{
		// These fields hold the current values for the
		// fixed portion of the table/view record length.  If the table/view
		// schema is modified then these values should be updated accordingly

		// This field holds the fixed portion record length
		private short _fixedRecordLength = 137;
		// This field holds the field count
		private int _fieldCount = 15;

        // This public property indicates whether or not to automatically trim
        // field values that get set for the fields in this class
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // Assigning the buffer to itself sends every field back through its setter under
                // the flag just stored, so existing values are trimmed or re-padded at once. The
                // flag must be set before this line.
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

				// The fifteen fields are written in field-number order, each padded to its width,
				// so each starts at its tFieldStartPosition. The widths
				// 11+3+5+20+14+14+11+8+8+4+7+8+4+7+13 sum to 137, and no field is named
				// VarPortion, so the built record is always exactly 137 characters.
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					// Append the string value of the current field
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The setters cap every value at its width and PadRight never shortens, so
                        // each field occupies exactly its width.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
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

				// Fields are read in the same order and at the same widths the getter writes them.
				// If the record ends inside a field, that field and all later ones become empty,
				// stored as spaces of their width when auto-trim is off. Example: a 50-character
				// record fills SSN, Seq, SoundexKey and AliasLast, which ends at 39, but
				// AliasFirst needs positions 39 to 53, so it and everything after it come back
				// blank. Characters past 137 are never read.
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					// Set the the field value in the works to the extracted field value
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, this.GetField(-1));
                    }
				}
			}
		}

		// Create a private variable to hold the instantiated "__SSN" field
        private string _sSN = string.Empty;
		// Social Security Number
        // /////////////////////////////////////
        public string SSN
		{
            get { return this._sSN; }
            set 
			{ 
				// A null value throws here. Values longer than 11 characters are cut without
				// trimming, even with AutoTrimFields on. Shorter values are trimmed when
				// AutoTrimFields is on, and otherwise padded with spaces to exactly 11. Every
				// setter below follows this rule with its own width.
				if (value.Length > 11)
				{
					this._sSN = value.Substring(0, 11);
				}
				else
				{
                    this._sSN = this.GetAutoTrimmedField(value, 11);
				}
			}
		}


		// Create a private variable to hold the instantiated "__Seq" field
        private string _seq = string.Empty;
		// Sequence number for this alias
        // /////////////////////////////////////
        public string Seq
		{
            get { return this._seq; }
            set 
			{ 
				if (value.Length > 3)
				{
					this._seq = value.Substring(0, 3);
				}
				else
				{
                    this._seq = this.GetAutoTrimmedField(value, 3);
				}
			}
		}


		// Create a private variable to hold the instantiated "__SoundexKey" field
        private string _soundexKey = string.Empty;
		// Jail's soundex key for faster searching
        // /////////////////////////////////////
        public string SoundexKey
		{
            get { return this._soundexKey; }
            set 
			{ 
				if (value.Length > 5)
				{
					this._soundexKey = value.Substring(0, 5);
				}
				else
				{
                    this._soundexKey = this.GetAutoTrimmedField(value, 5);
				}
			}
		}


		// Create a private variable to hold the instantiated "__AliasLast" field
        private string _aliasLast = string.Empty;
		// The alias last name
        // /////////////////////////////////////
        public string AliasLast
		{
            get { return this._aliasLast; }
            set 
			{ 
				// A 25-character name keeps its first 20 characters. "Lee" is stored as "Lee" plus
				// 17 spaces, or just as "Lee" with auto-trim on.
				if (value.Length > 20)
				{
					this._aliasLast = value.Substring(0, 20);
				}
				else
				{
                    this._aliasLast = this.GetAutoTrimmedField(value, 20);
				}
			}
		}


		// Create a private variable to hold the instantiated "__AliasFirst" field
        private string _aliasFirst = string.Empty;
		// The alias first name
        // /////////////////////////////////////
        public string AliasFirst
		{
            get { return this._aliasFirst; }
            set 
			{ 
				if (value.Length > 14)
				{
					this._aliasFirst = value.Substring(0, 14);
				}
				else
				{
                    this._aliasFirst = this.GetAutoTrimmedField(value, 14);
				}
			}
		}


		// Create a private variable to hold the instantiated "__AliasMiddle" field
        private string _aliasMiddle = string.Empty;
		// The alias middle name
        // /////////////////////////////////////
        public string AliasMiddle
		{
            get { return this._aliasMiddle; }
            set 
			{ 
				if (value.Length > 14)
				{
					this._aliasMiddle = value.Substring(0, 14);
				}
				else
				{
                    this._aliasMiddle = this.GetAutoTrimmedField(value, 14);
				}
			}
		}


		// Create a private variable to hold the instantiated "__AliasSSN" field
        private string _aliasSSN = string.Empty;
		// The alias ssn
        // /////////////////////////////////////
        public string AliasSSN
		{
            get { return this._aliasSSN; }
            set 
			{ 
				if (value.Length > 11)
				{
					this._aliasSSN = value.Substring(0, 11);
				}
				else
				{
                    this._aliasSSN = this.GetAutoTrimmedField(value, 11);
				}
			}
		}


		// Create a private variable to hold the instantiated "__AliasDOB" field
        private string _aliasDOB = string.Empty;
		// The alias dob
        // /////////////////////////////////////
        public string AliasDOB
		{
            get { return this._aliasDOB; }
            set 
			{ 
				if (value.Length > 8)
				{
					this._aliasDOB = value.Substring(0, 8);
				}
				else
				{
                    this._aliasDOB = this.GetAutoTrimmedField(value, 8);
				}
			}
		}


		// Create a private variable to hold the instantiated "__ModifiedDate" field
        private string _modifiedDate = string.Empty;
		// Date this alias was last modified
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
		// Time this alias was last changed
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


		// Create a private variable to hold the instantiated "__CreatedDate" field
        private string _createdDate = string.Empty;
		// Date this alias was created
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
		// Time this alias was created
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
		// The ID of the creator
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


		// Create a private variable to hold the instantiated "__Filler" field
        private string _filler = string.Empty;
		// Reserved for future use
        // /////////////////////////////////////
        public string Filler
		{
            get { return this._filler; }
            set 
			{ 
				if (value.Length > 13)
				{
					this._filler = value.Substring(0, 13);
				}
				else
				{
                    this._filler = this.GetAutoTrimmedField(value, 13);
				}
			}
		}

        // This public method returns the system name of the field
        // identified by the field number (zero based) specified
        // /////////////////////////////////////
        public string tFieldName(short fieldNumber)
		{
			// Initialize variables
			string fieldName = string.Empty;

			// Numbers outside 0 to 14 return the empty string.
			switch (fieldNumber)
			{
                case 0: return "SSN";
                case 1: return "Seq";
                case 2: return "SoundexKey";
                case 3: return "AliasLast";
                case 4: return "AliasFirst";
                case 5: return "AliasMiddle";
                case 6: return "AliasSSN";
                case 7: return "AliasDOB";
                case 8: return "ModifiedDate";
                case 9: return "ModifiedTime";
                case 10: return "ModifiedID";
                case 11: return "CreatedDate";
                case 12: return "CreatedTime";
                case 13: return "CreatedID";
                case 14: return "Filler";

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
                case "SSN": return 0;
                case "Seq": return 1;
                case "SoundexKey": return 2;
                case "AliasLast": return 3;
                case "AliasFirst": return 4;
                case "AliasMiddle": return 5;
                case "AliasSSN": return 6;
                case "AliasDOB": return 7;
                case "ModifiedDate": return 8;
                case "ModifiedTime": return 9;
                case "ModifiedID": return 10;
                case "CreatedDate": return 11;
                case "CreatedTime": return 12;
                case "CreatedID": return 13;
                case "Filler": return 14;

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

			// Each start is the previous start plus the previous width; for example, AliasLast at
			// 19 plus 20 gives AliasFirst at 39. An unknown number returns 0, the same as field 0.
			switch (fieldNumber)
			{
                case 0: return 0;
                case 1: return 11;
                case 2: return 14;
                case 3: return 19;
                case 4: return 39;
                case 5: return 53;
                case 6: return 67;
                case 7: return 78;
                case 8: return 86;
                case 9: return 94;
                case 10: return 98;
                case 11: return 105;
                case 12: return 113;
                case 13: return 117;
                case 14: return 124;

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

			// These widths must agree with the setters and with tFieldStartPosition; a change to
			// one needs the matching change in the others and in the 137 total. Unknown numbers
			// return 0.
			switch (fieldNumber)
			{
                case 0: return 11;
                case 1: return 3;
                case 2: return 5;
                case 3: return 20;
                case 4: return 14;
                case 5: return 14;
                case 6: return 11;
                case 7: return 8;
                case 8: return 8;
                case 9: return 4;
                case 10: return 7;
                case 11: return 8;
                case 12: return 4;
                case 13: return 7;
                case 14: return 13;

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
                case 0: return this.SSN;
                case 1: return this.Seq;
                case 2: return this.SoundexKey;
                case 3: return this.AliasLast;
                case 4: return this.AliasFirst;
                case 5: return this.AliasMiddle;
                case 6: return this.AliasSSN;
                case 7: return this.AliasDOB;
                case 8: return this.ModifiedDate;
                case 9: return this.ModifiedTime;
                case 10: return this.ModifiedID;
                case 11: return this.CreatedDate;
                case 12: return this.CreatedTime;
                case 13: return this.CreatedID;
                case 14: return this.Filler;

			}

			// return the requested field value
			return string.Empty;
		}

		
		// This public method sets the value in the field
		// field identified by the field number specified
		// /////////////////////////////////////
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Numbers outside 0 to 14 are ignored. Values pass through the property setters, so
			// their width rules apply.
			switch (fieldNumber)
			{
                case 0:
                    this.SSN = fieldValue;
					break;

                case 1:
                    this.Seq = fieldValue;
					break;

                case 2:
                    this.SoundexKey = fieldValue;
					break;

                case 3:
                    this.AliasLast = fieldValue;
					break;

                case 4:
                    this.AliasFirst = fieldValue;
					break;

                case 5:
                    this.AliasMiddle = fieldValue;
					break;

                case 6:
                    this.AliasSSN = fieldValue;
					break;

                case 7:
                    this.AliasDOB = fieldValue;
					break;

                case 8:
                    this.ModifiedDate = fieldValue;
					break;

                case 9:
                    this.ModifiedTime = fieldValue;
					break;

                case 10:
                    this.ModifiedID = fieldValue;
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
                    this.Filler = fieldValue;
					break;

			}
		}

		// This public method clears all the fields in
		// the alias1 class
		// ///////////////////////////
		public void tClearRec()
		{
			// Clearing stores an empty string in auto-trim mode and spaces of each field's width
			// otherwise.
			for( short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue( i, string.Empty);
			}
		}

		// This public method clones the alias1 object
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
					// Only the simple type names are compared. A same-named type of another kind
					// makes GetValue throw, and the catch clears this record. The copy passes
					// through the record string, so values are re-set under this object's
					// AutoTrimFields.
					if( sourceRecObj.GetType().Name == this.GetType().Name)
					{
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
                        // A mismatched or null source clears every field, because an empty record
                        // makes every GetField return empty.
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
                // Any failure while copying ends with this record cleared.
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
				// Trim removes leading spaces too, so " Lee" is stored as "Lee" and lands in the
				// record shifted left within its field.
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
            // The cursor is 1-based, and GetField subtracts 1 before calling Substring; -1 means
            // the record is used up.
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
                // Once the cursor is -1, later calls return the empty string without reading the
                // record.
                if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
                        extractedField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Landing exactly on the end exhausts the cursor; a 137-character record
                        // leaves it at 138 after Filler.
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
                // Substring throws on a null or too-short record. The split then stops, and every
                // remaining field reads as empty.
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

            // A short record is padded with spaces up to smallestLength; a longer record is
            // returned whole. A smallestLength of zero or less returns the record as built.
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
				// This only sets the flag, and no member checks it, so the record stays readable
				// and writable. Calling Dispose again does nothing.
				this._disposed = true;
			}
		}

		// This disposed flag is set true when the
		// class is disposed.
		private bool _disposed = false;
	}
}
