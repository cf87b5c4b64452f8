/*
 * Holds one DVSA5 record as eleven fixed-width text fields and converts it to and from a single
 * 207-character line. Each property setter cuts or pads its value to that field's width. The
 * tRecBuffer getter appends the padded values in field-number order using tFieldName,
 * tGetFieldValue and tFieldLength. Its setter reads the line back in the same order with a moving
 * cursor and stores each slice through tSetFieldValue. AutoTrimFields, tClearRec and tClone all
 * change state by writing a line into tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The build and split buffers and the cursor are instance fields. Two tRecBuffer calls must
    /// therefore not run at once on the same instance.
    /// </summary>
    [Serializable()]
    public class DVSA5 : IDisposable, IZalveroCommonObject
    {
        #region Class Globals
        
        /// <summary>
        /// Sum of the eleven widths in tFieldLength: 36+20+11+2+8+4+7+8+4+7+100 = 207.
        /// </summary>
        private short _fixedRecordLength = 207;
        /// <summary>
        /// Sets the upper bound of every field loop (numbers 0 to 10) and must match the cases in
        /// the switch-based methods below.
        /// </summary>
        private int _fieldCount = 11;
        /// <summary>
        /// Read and set only in Dispose(bool); nothing else checks it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False unless set, so short values are padded to their field width when stored.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The line currently being sliced, assigned by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. A value of -1 marks the end or a
        /// failed slice, and every later GetField then yields an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the output line; reset at the start of every tRecBuffer read.
        /// </summary>
        private string _recordToBuild;
        
        /// <summary>
        /// Starts as string.Empty rather than padded text. The getter still pads it to full width
        /// when building the line.
        /// </summary>
        private string _dVSAOtherAssaultsID = string.Empty;
        private string _dVSANumber = string.Empty;
        private string _suspectSSN = string.Empty;
        private string _personType = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        
        #endregion

        #region Velocity Public Properties
        
        /// <summary>
        /// Toggles auto trimming of all string field values.  Defaults to false.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // Rebuilds the line and parses it back so every stored value passes through its
                // setter again under the new flag. With trimming turned on, a PersonType stored as
                // "7 " becomes "7".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// The number of fields that make up this DVSA5 record.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// The fixed length of this DVSA5 record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Returns all of this DVSA5 record's properties in a single string; or sets all this DVSA5 record's properties from a single string.
        /// </summary>
        public string tRecBuffer
        {
			get
			{
				string entireRecord = string.Empty;

				// Empties the output buffer so an earlier read leaves nothing behind.
				PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// None of the names from tFieldName is VarPortion, so every field is padded to
					// its width by the first branch. A trimmed SuspectSSN of "99" contributes "99"
					// followed by nine spaces.
					if (this.tFieldName(i) != "VarPortion")
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					else if (this.tFieldName(i) == "VarPortion")
						AddToRecord(this.tGetFieldValue(i), -1);
				}

				// The padded fields already total 207 characters, so GetRecord normally returns
				// the text untouched.
				return GetRecord(this.tFixedRecLen);
			}
            set
            {
                // Puts the cursor back at character 1. The loop relies on reading fields in order
                // because each GetField call moves the shared cursor forward.
                PrepGetField(value);

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // With a 69-character input, fields 0 to 3 take exactly 69 characters and the
                    // cursor passes the end. CreatedDate through Filler are then stored from empty
                    // strings.
                    if (this.tFieldName(i) != "VarPortion")
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    else if (this.tFieldName(i) == "VarPortion")
                        this.tSetFieldValue(i, GetField(-1));
                }
            }
        }
        
        /// <summary>
        /// (Fld 1) DVSAOtherAssaults GUID key field.
        /// [Length = 36, Position = (1..36)]
        /// </summary>
        public string DVSAOtherAssaultsID
        {
            get { return _dVSAOtherAssaultsID; }
            set
            {
                // Longer values keep their first 36 characters without trimming, whatever
                // AutoTrimFields says. A null value throws at the Length check.
                if (value.Length > 36)
                {
                    this._dVSAOtherAssaultsID = value.Substring(0, 36);
                }
                else
                {
                    // Values that fit are trimmed or padded to 36 according to AutoTrimFields.
                    this._dVSAOtherAssaultsID = GetAutoTrimmedField(value, 36);
                }
            }
        }
        
        /// <summary>
        /// (Fld 2) Primary DVSA DVIR number from AS9000V8.
        /// [Length = 20, Position = (37..56)]
        /// </summary>
        public string DVSANumber
        {
            get { return _dVSANumber; }
            set
            {
                if (value.Length > 20)
                {
                    this._dVSANumber = value.Substring(0, 20);
                }
                else
                {
                    this._dVSANumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        /// <summary>
        /// (Fld 3) Social security number.  The SSN.
        /// [Length = 11, Position = (57..67)]
        /// </summary>
        public string SuspectSSN
        {
            get { return _suspectSSN; }
            set
            {
                // An input of 15 characters keeps its first 11.
                if (value.Length > 11)
                {
                    this._suspectSSN = value.Substring(0, 11);
                }
                else
                {
                    this._suspectSSN = GetAutoTrimmedField(value, 11);
                }
            }
        }
        
        /// <summary>
        /// (Fld 4) Type of person.  See PERSONTYPES for valid values.
        /// [Length = 2, Position = (68..69)]
        /// </summary>
        public string PersonType
        {
            get { return _personType; }
            set
            {
                // Width 2: "123" is stored as "12". The content is not checked against any list.
                if (value.Length > 2)
                {
                    this._personType = value.Substring(0, 2);
                }
                else
                {
                    this._personType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        /// <summary>
        /// (Fld 5) Date of event. CCYYMMDD format.
        /// [Length = 8, Position = (70..77)]
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Any eight characters are accepted; the CCYYMMDD layout is not checked.
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        /// <summary>
        /// (Fld 6) Time of event. HHMM format.
        /// [Length = 4, Position = (78..81)]
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        /// <summary>
        /// (Fld 7) Assignment number of agent creating entry.
        /// [Length = 7, Position = (82..88)]
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        /// <summary>
        /// (Fld 8) Date record last modified. CCYYMMDD format.
        /// [Length = 8, Position = (89..96)]
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        /// <summary>
        /// (Fld 9) Time record last modified. HHMM format.
        /// [Length = 4, Position = (97..100)]
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        /// <summary>
        /// (Fld 10) Assignment number of agent updating record.
        /// [Length = 7, Position = (101..107)]
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        /// <summary>
        /// (Fld 11)    Reserved for future expansion.
        /// [Length = 100, Position = (108..207)]
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // With trimming off, an empty value becomes 100 spaces at positions 108 to 207.
                if (value.Length > 100)
                {
                    this._filler = value.Substring(0, 100);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        
        #endregion

        #region Class constructor and destructor
        //--------------------------------------------------------------
        // INIT
        //--------------------------------------------------------------
        public DVSA5()
        {
            //EMPTY
        }

        //--------------------------------------------------------------
        // DISPOSE
        //--------------------------------------------------------------
		public void Dispose()
		{
			// Only marks the instance; no field holds anything that needs releasing.
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

        private void Dispose(bool disposing)
        {
            // A second Dispose call finds the flag set and does nothing. The disposing argument is
            // ignored.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
        #region Velocity Public Methods

        /// <summary>
        /// Gets the names of the different fields that make up this DVSA5 record.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Both tRecBuffer loops walk these numbers upward, so this order is the order of
            // fields in the line.
            switch (fieldNumber)
            {
                case 0:
                    return "DVSAOtherAssaultsID";
                case 1:
                    return "DVSANumber";
                case 2:
                    return "SuspectSSN";
                case 3:
                    return "PersonType";
                case 4:
                    return "CreatedDate";
                case 5:
                    return "CreatedTime";
                case 6:
                    return "CreatedID";
                case 7:
                    return "ModifiedDate";
                case 8:
                    return "ModifiedTime";
                case 9:
                    return "ModifiedID";
                case 10:
                    return "Filler";
            }
            // Out-of-range numbers give an empty name.
            return string.Empty;
        }
        /// <summary>
        /// Converts a field name to its field number.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive match on the property name.
            switch (fieldName)
            {
                case "DVSAOtherAssaultsID":
                    return 0;
                case "DVSANumber":
                    return 1;
                case "SuspectSSN":
                    return 2;
                case "PersonType":
                    return 3;
                case "CreatedDate":
                    return 4;
                case "CreatedTime":
                    return 5;
                case "CreatedID":
                    return 6;
                case "ModifiedDate":
                    return 7;
                case "ModifiedTime":
                    return 8;
                case "ModifiedID":
                    return 9;
                case "Filler":
                    return 10;
            }
            // Unknown names give -1; tFieldStartPosition maps -1 to 0, the same as field 0.
            return -1;
        }
        /// <summary>
        /// Converts a fieldNumber into its corresponding start position characters into the total record.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, one less than the positions in the property comments; each is
            // the sum of earlier widths. PersonType starts at 36+20+11 = 67. Neither tRecBuffer
            // direction uses these offsets.
            switch (fieldNumber)
            {
                case 0:
				    return 0;
                case 1:
				    return 36;
                case 2:
				    return 56;
                case 3:
				    return 67;
                case 4:
				    return 69;
                case 5:
				    return 77;
                case 6:
				    return 81;
                case 7:
				    return 88;
                case 8:
				    return 96;
                case 9:
				    return 100;
                case 10:
				    return 107;
            }
            // Unknown numbers return 0, which cannot be told apart from field 0's start.
            return 0;
        }
        /// <summary>
        /// The fixed length of a field. any variable length fields return 0
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both the padding when building the line and the slice sizes when
            // splitting it.
            switch (fieldNumber)
            {
                case 0:
                    return 36;
                case 1:
                    return 20;
                case 2:
                    return 11;
                case 3:
                    return 2;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 7;
                case 10:
                    return 100;
            }
            // Unknown numbers give 0; as a GetField width, 0 would take the rest of the line.
            return 0;
        }
        /// <summary>
        /// Gets the value of a DVSA5 record's field.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.DVSAOtherAssaultsID;
                case 1:
                    return this.DVSANumber;
                case 2:
                    return this.SuspectSSN;
                case 3:
                    return this.PersonType;
                case 4:
                    return this.CreatedDate;
                case 5:
                    return this.CreatedTime;
                case 6:
                    return this.CreatedID;
                case 7:
                    return this.ModifiedDate;
                case 8:
                    return this.ModifiedTime;
                case 9:
                    return this.ModifiedID;
                case 10:
                    return this.Filler;
            }

            // Numbers outside 0 to 10 return an empty string.
            return string.Empty;
        }
        /// <summary>
        /// Sets the value of a DVSA5 record's field.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assignments go through the setters, so width rules and trimming apply. Unmatched
            // numbers are ignored.
            switch (fieldNumber)
            {
                case 0:
                    this.DVSAOtherAssaultsID = fieldValue;
					break;
                case 1:
                    this.DVSANumber = fieldValue;
					break;
                case 2:
                    this.SuspectSSN = fieldValue;
					break;
                case 3:
                    this.PersonType = fieldValue;
					break;
                case 4:
                    this.CreatedDate = fieldValue;
					break;
                case 5:
                    this.CreatedTime = fieldValue;
					break;
                case 6:
                    this.CreatedID = fieldValue;
					break;
                case 7:
                    this.ModifiedDate = fieldValue;
					break;
                case 8:
                    this.ModifiedTime = fieldValue;
					break;
                case 9:
                    this.ModifiedID = fieldValue;
					break;
                case 10:
                    this.Filler = fieldValue;
					break;
            }
        }
        /// <summary>
        /// Clears all fields in a DVSA5 record, as if they were being instantiated.
        /// </summary>
        public void tClearRec()
        {
            // Each field is set from an empty string. With trimming off, each field becomes spaces
            // of its width; with trimming on, it becomes empty.
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Attempts to clone the specified source object's DVSA5 properties into this DVSA5 record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not the namespace.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // Uses this type's tRecBuffer property to read the source's line by
                        // reflection, then parses it into this instance under its own
                        // AutoTrimFields setting. Concatenating with "" turns a null result into
                        // "".
                        this.tRecBuffer = "" + this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Writing an empty line makes the first slice fail, so every field is
                        // cleared.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch (Exception )
            {
                // Any exception, such as the reflection call rejecting a source of a different
                // type, clears the fields the same way.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Utility Methods

        /// <summary>
        /// Callers pass only values no longer than fieldLength, so this never shortens a value.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Removes white space at both ends: "  X1" becomes "X1".
                return fieldValue.Trim();
            }
            else
            {
                // Right-pads with spaces to fieldLength; "4" with width 2 becomes "4 ".
                return fieldValue.PadRight(fieldLength);
            }
        }

		/// <summary>
		/// Resets the _recordToBuild buffer.
		/// </summary>
		private void PrepAddToRecord()
		{
			// Has to run before any AddToRecord call, since appending never clears.
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Optionally adds a field to a record.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			// Only a positive length pads here. tRecBuffer passes -1 because it already padded
			// each value.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// Prepares a string for having its fields 'gotten'.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			// The line is kept as given. A null line fails on the first slice and leaves every
			// field empty.
			_recordToSplit = entireRecord;
			// One-based cursor; GetField subtracts one to get the Substring index.
			_nextStartField = 1;
		}

		/// <summary>
		/// Gets a specified number of characters from the _recordToSplit buffer.  If the fieldLength is zero, gets remaining characters.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldValue = string.Empty;

			try
			{
				// With the cursor at -1, nothing is read and an empty string comes back.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Fails when fewer than fieldLength characters remain. On a 60-character
						// line, SuspectSSN needs characters 57 to 67, so it and every later field
						// come back empty, though 4 characters were left.
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Reading exactly to the end also sets -1; after Filler on a 207-character
						// line the cursor is 208.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative length takes the remainder and ends reading.
						fieldValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch (Exception)
			{
				// Any exception stops reading for the rest of the record.
				_nextStartField = -1;
				return string.Empty;
			}

			return fieldValue;
		}

		/// <summary>
		/// Gets the current record being built.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string _record = string.Empty;

			// Shorter text is padded with spaces to smallestLength; text of that length or longer
			// is returned as it is.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					_record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					_record = _recordToBuild;
				}
			}
			else
			{
				_record = _recordToBuild;
			}

			return _record;
		}

		#endregion	
    }
}
