/*
 * Holds one record of 35 text fields and converts it to and from a single fixed-width line of 580
 * characters, with each field at a set offset and width. Each field lives in its own property,
 * whose setter cuts the value to the field's width and then pads it with spaces or trims it,
 * depending on AutoTrimFields. The tRecBuffer getter walks field numbers 0 to 34 through
 * tGetFieldValue and tFieldLength and appends padded values into _recordToBuild. Its setter walks
 * the same numbers, cutting the line apart with the _nextStartField cursor over _recordToSplit and
 * feeding each slice to tSetFieldValue. The number-keyed switch methods define the field order, so
 * the name, offset, width, get and set tables must agree with each other and with the field count
 * and record length. tClone and the AutoTrimFields setter both move data by writing a whole line
 * back through tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The raw line is not stored; it is rebuilt from the field values on every read of tRecBuffer,
    /// so the string properties below are the only source of record data.
    /// </summary>
    [Serializable]
    public class Svc : IDisposable, IZalveroCommonObject
    {
        #region Private Fields

        /// <summary>
        /// Set by Dispose(bool) the first time it runs, so later Dispose calls change nothing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// When false, every stored value shorter than its width is padded with spaces to the full
        /// width; when true, it is stored with leading and trailing white space trimmed. Changing
        /// it through AutoTrimFields re-normalizes all values already stored.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The line being parsed by GetField; it is set only by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit; 0 or less means there is nothing more to
        /// read. PrepGetField sets it to 1, and GetField moves it forward by each field width or
        /// sets it to -1 once the line is used up or a slice fails.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Accumulates the line during a tRecBuffer read. It starts as null, so PrepAddToRecord
        /// must reset it before AddToRecord and GetRecord are used.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Equals the sum of all 35 widths in tFieldLength: the last field starts at 485 and is 95
        /// wide, and 485 + 95 = 580. GetRecord pads a shorter built line up to this length.
        /// </summary>
        private short _fixedRecordLength = 580;
        /// <summary>
        /// Upper bound for every field-number loop (0 to 34); each number in that range needs a
        /// case in all six number-keyed switches.
        /// </summary>
        private int _fieldCount = 35;
        /// <summary>
        /// Backing values for the field properties, one per field number. They start empty, so a
        /// new instance's tRecBuffer is 580 spaces, because the getter pads each empty value to its
        /// width.
        /// </summary>
        private string _serviceGUID = string.Empty;
        private string _caseType = string.Empty;
        private string _caseNumber = string.Empty;
        private string _attemptingOfficer = string.Empty;
        private string _assistingOfficer = string.Empty;
        private string _attemptDate = string.Empty;
        private string _attemptTime = string.Empty;
        private string _attemptSec = string.Empty;
        private string _callNum = string.Empty;
        private string _servedYN = string.Empty;
        private string _serviceType = string.Empty;
        private string _comments = string.Empty;
        private string _reasonNotServedCode = string.Empty;
        private string _reasonNotServedDesc = string.Empty;
        private string _siteNumber = string.Empty;
        private string _locationName = string.Empty;
        private string _jur = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _streetApt = string.Empty;
        private string _zone = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _outsideAgencyYN = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _filler = string.Empty;

        #endregion Private Fields

        #region Constructor, Destructor

        public Svc()
        {
        }

        /// <summary>
        /// Calls Dispose(true) and then tells the garbage collector to skip finalization for this
        /// object; disposal changes no field values, so the record stays readable afterwards.
        /// </summary>
        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
	        // Only the first call changes the flag; later calls find it already set and return.
	        if (!_disposed)
	        {
		        _disposed = true;
	        }
        }

        #endregion Constructor, Destructor

        #region Interface Functions

        /// <summary>
        /// Maps a field number from 0 to 34 to the name that tFieldByName accepts. Any other
        /// number, negatives included, returns the empty string, because the switch has no default
        /// and the local keeps its initial value.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
	        string tFieldName = string.Empty;
            switch (fieldNumber)
            {
                case 0:
	                tFieldName = "ServiceGUID";
	                break;
                case 1:
	                tFieldName = "CaseType";
	                break;
                case 2:
	                tFieldName = "CaseNumber";
	                break;
                case 3:
	                tFieldName = "AttemptingOfficer";
	                break;
                case 4:
	                tFieldName = "AssistingOfficer";
	                break;
                case 5:
	                tFieldName = "AttemptDate";
	                break;
                case 6:
	                tFieldName = "AttemptTime";
	                break;
                case 7:
	                tFieldName = "AttemptSec";
	                break;
                case 8:
	                tFieldName = "CallNum";
	                break;
                case 9:
	                tFieldName = "ServedYN";
	                break;
                case 10:
	                tFieldName = "ServiceType";
	                break;
                case 11:
	                tFieldName = "Comments";
	                break;
                case 12:
	                tFieldName = "ReasonNotServedCode";
	                break;
                case 13:
	                tFieldName = "ReasonNotServedDesc";
	                break;
                case 14:
	                tFieldName = "SiteNumber";
	                break;
                case 15:
	                tFieldName = "LocationName";
	                break;
                case 16:
	                tFieldName = "Jur";
	                break;
                case 17:
	                tFieldName = "City";
	                break;
                case 18:
	                tFieldName = "State";
	                break;
                case 19:
	                tFieldName = "Zip";
	                break;
                case 20:
	                tFieldName = "StreetNum";
	                break;
                case 21:
	                tFieldName = "StreetName";
	                break;
                case 22:
	                tFieldName = "StreetSuf";
	                break;
                case 23:
	                tFieldName = "StreetApt";
	                break;
                case 24:
	                tFieldName = "Zone";
	                break;
                case 25:
	                tFieldName = "CreatedDate";
	                break;
                case 26:
	                tFieldName = "CreatedTime";
	                break;
                case 27:
	                tFieldName = "CreatedID";
	                break;
                case 28:
	                tFieldName = "ModifiedDate";
	                break;
                case 29:
	                tFieldName = "ModifiedTime";
	                break;
                case 30:
	                tFieldName = "ModifiedID";
	                break;
                case 31:
	                tFieldName = "OutsideAgencyYN";
	                break;
                case 32:
	                tFieldName = "StreetPreDir";
	                break;
                case 33:
	                tFieldName = "StreetPostDir";
	                break;
                case 34:
	                tFieldName = "Filler";
	                break;
            }			
            return tFieldName;
        }

        /// <summary>
        /// Inverse of tFieldName, using an exact, case-sensitive match. "City" gives 17, but "city"
        /// gives -1, as do an unknown name, an empty string and null. Callers should check for -1
        /// before passing the result on, since the number-keyed methods answer -1 with an empty
        /// string or 0, or ignore it.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ServiceGUID":
	                return 0;
                case "CaseType":
	                return 1;
                case "CaseNumber":
	                return 2;
                case "AttemptingOfficer":
	                return 3;
                case "AssistingOfficer":
	                return 4;
                case "AttemptDate":
	                return 5;
                case "AttemptTime":
	                return 6;
                case "AttemptSec":
	                return 7;
                case "CallNum":
	                return 8;
                case "ServedYN":
	                return 9;
                case "ServiceType":
	                return 10;
                case "Comments":
	                return 11;
                case "ReasonNotServedCode":
	                return 12;
                case "ReasonNotServedDesc":
	                return 13;
                case "SiteNumber":
	                return 14;
                case "LocationName":
	                return 15;
                case "Jur":
	                return 16;
                case "City":
	                return 17;
                case "State":
	                return 18;
                case "Zip":
	                return 19;
                case "StreetNum":
	                return 20;
                case "StreetName":
	                return 21;
                case "StreetSuf":
	                return 22;
                case "StreetApt":
	                return 23;
                case "Zone":
	                return 24;
                case "CreatedDate":
	                return 25;
                case "CreatedTime":
	                return 26;
                case "CreatedID":
	                return 27;
                case "ModifiedDate":
	                return 28;
                case "ModifiedTime":
	                return 29;
                case "ModifiedID":
	                return 30;
                case "OutsideAgencyYN":
	                return 31;
                case "StreetPreDir":
	                return 32;
                case "StreetPostDir":
	                return 33;
                case "Filler":
	                return 34;
                default:
	                return -1;
            }
        }

        /// <summary>
        /// Gives the zero-based offset of each field in the 580-character line, where each offset
        /// is the previous offset plus the previous width; for example, CaseNumber (2) starts at 32
        /// + 2 = 34. The tRecBuffer setter does not read these offsets but reaches the same
        /// positions by consuming widths in order, so an offset changed here alone would disagree
        /// with parsed data.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
	                return 0;
                case 1:
	                return 32;
                case 2:
	                return 34;
                case 3:
	                return 54;
                case 4:
	                return 61;
                case 5:
	                return 68;
                case 6:
	                return 76;
                case 7:
	                return 80;
                case 8:
	                return 82;
                case 9:
	                return 97;
                case 10:
	                return 98;
                case 11:
	                return 100;
                case 12:
	                return 200;
                case 13:
	                return 202;
                case 14:
	                return 302;
                case 15:
	                return 312;
                case 16:
	                return 357;
                case 17:
	                return 360;
                case 18:
	                return 385;
                case 19:
	                return 387;
                case 20:
	                return 397;
                case 21:
	                return 403;
                case 22:
	                return 428;
                case 23:
	                return 432;
                case 24:
	                return 436;
                case 25:
	                return 442;
                case 26:
	                return 450;
                case 27:
	                return 454;
                case 28:
	                return 461;
                case 29:
	                return 469;
                case 30:
	                return 473;
                case 31:
	                return 480;
                case 32:
	                return 481;
                case 33:
	                return 483;
                case 34:
	                return 485;
                // An unknown number reports offset 0, the same as field 0, so this value alone
                // cannot tell them apart.
                default:
	                return 0;
            }
        }

        /// <summary>
        /// Widths per field number. They must match the cap used in each property setter (Comments
        /// caps at 100 both here and in its setter) and must add up to tFixedRecLen.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
	                return 32;
                case 1:
	                return 2;
                case 2:
	                return 20;
                case 3:
	                return 7;
                case 4:
	                return 7;
                case 5:
	                return 8;
                case 6:
	                return 4;
                case 7:
	                return 2;
                case 8:
	                return 15;
                case 9:
	                return 1;
                case 10:
	                return 2;
                case 11:
	                return 100;
                case 12:
	                return 2;
                case 13:
	                return 100;
                case 14:
	                return 10;
                case 15:
	                return 45;
                case 16:
	                return 3;
                case 17:
	                return 25;
                case 18:
	                return 2;
                case 19:
	                return 10;
                case 20:
	                return 6;
                case 21:
	                return 25;
                case 22:
	                return 4;
                case 23:
	                return 4;
                case 24:
	                return 6;
                case 25:
	                return 8;
                case 26:
	                return 4;
                case 27:
	                return 7;
                case 28:
	                return 8;
                case 29:
	                return 4;
                case 30:
	                return 7;
                case 31:
	                return 1;
                case 32:
	                return 2;
                case 33:
	                return 2;
                case 34:
	                return 95;
                // Width 0 for unknown numbers; passed to AddToRecord it would mean no padding, and
                // passed to GetField it would mean the rest of the line.
                default:
	                return 0;
            }
        }

        /// <summary>
        /// Reads a field's stored value by number. Values pass through the property setters, so
        /// with AutoTrimFields off every value assigned since construction is exactly its width. An
        /// unknown number gives the empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
	                return this.ServiceGUID;
                case 1:
	                return this.CaseType;
                case 2:
	                return this.CaseNumber;
                case 3:
	                return this.AttemptingOfficer;
                case 4:
	                return this.AssistingOfficer;
                case 5:
	                return this.AttemptDate;
                case 6:
	                return this.AttemptTime;
                case 7:
	                return this.AttemptSec;
                case 8:
	                return this.CallNum;
                case 9:
	                return this.ServedYN;
                case 10:
	                return this.ServiceType;
                case 11:
	                return this.Comments;
                case 12:
	                return this.ReasonNotServedCode;
                case 13:
	                return this.ReasonNotServedDesc;
                case 14:
	                return this.SiteNumber;
                case 15:
	                return this.LocationName;
                case 16:
	                return this.Jur;
                case 17:
	                return this.City;
                case 18:
	                return this.State;
                case 19:
	                return this.Zip;
                case 20:
	                return this.StreetNum;
                case 21:
	                return this.StreetName;
                case 22:
	                return this.StreetSuf;
                case 23:
	                return this.StreetApt;
                case 24:
	                return this.Zone;
                case 25:
	                return this.CreatedDate;
                case 26:
	                return this.CreatedTime;
                case 27:
	                return this.CreatedID;
                case 28:
	                return this.ModifiedDate;
                case 29:
	                return this.ModifiedTime;
                case 30:
	                return this.ModifiedID;
                case 31:
	                return this.OutsideAgencyYN;
                case 32:
	                return this.StreetPreDir;
                case 33:
	                return this.StreetPostDir;
                case 34:
	                return this.Filler;
                default:
	                return string.Empty;
            }
        }

        /// <summary>
        /// Routes the value through the matching property setter, so truncation and padding or
        /// trimming apply; an unknown number is ignored with no error. The value must not be null,
        /// because each setter reads its Length first.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
	                this.ServiceGUID = fieldValue;
	                break;
                case 1:
	                this.CaseType = fieldValue;
	                break;
                case 2:
	                this.CaseNumber = fieldValue;
	                break;
                case 3:
	                this.AttemptingOfficer = fieldValue;
	                break;
                case 4:
	                this.AssistingOfficer = fieldValue;
	                break;
                case 5:
	                this.AttemptDate = fieldValue;
	                break;
                case 6:
	                this.AttemptTime = fieldValue;
	                break;
                case 7:
	                this.AttemptSec = fieldValue;
	                break;
                case 8:
	                this.CallNum = fieldValue;
	                break;
                case 9:
	                this.ServedYN = fieldValue;
	                break;
                case 10:
	                this.ServiceType = fieldValue;
	                break;
                case 11:
	                this.Comments = fieldValue;
	                break;
                case 12:
	                this.ReasonNotServedCode = fieldValue;
	                break;
                case 13:
	                this.ReasonNotServedDesc = fieldValue;
	                break;
                case 14:
	                this.SiteNumber = fieldValue;
	                break;
                case 15:
	                this.LocationName = fieldValue;
	                break;
                case 16:
	                this.Jur = fieldValue;
	                break;
                case 17:
	                this.City = fieldValue;
	                break;
                case 18:
	                this.State = fieldValue;
	                break;
                case 19:
	                this.Zip = fieldValue;
	                break;
                case 20:
	                this.StreetNum = fieldValue;
	                break;
                case 21:
	                this.StreetName = fieldValue;
	                break;
                case 22:
	                this.StreetSuf = fieldValue;
	                break;
                case 23:
	                this.StreetApt = fieldValue;
	                break;
                case 24:
	                this.Zone = fieldValue;
	                break;
                case 25:
	                this.CreatedDate = fieldValue;
	                break;
                case 26:
	                this.CreatedTime = fieldValue;
	                break;
                case 27:
	                this.CreatedID = fieldValue;
	                break;
                case 28:
	                this.ModifiedDate = fieldValue;
	                break;
                case 29:
	                this.ModifiedTime = fieldValue;
	                break;
                case 30:
	                this.ModifiedID = fieldValue;
	                break;
                case 31:
	                this.OutsideAgencyYN = fieldValue;
	                break;
                case 32:
	                this.StreetPreDir = fieldValue;
	                break;
                case 33:
	                this.StreetPostDir = fieldValue;
	                break;
                case 34:
	                this.Filler = fieldValue;
	                break;
            }
        }

        /// <summary>
        /// Sets every field to the empty string through its setter. Afterwards each holds its width
        /// in spaces (AutoTrimFields off) or the empty string (on), and tRecBuffer is 580 spaces
        /// either way.
        /// </summary>
        public void tClearRec()
        {
            // The short counter runs from 0 to tFieldCount - 1, that is 0 to 34.
            for (short cnt = 0; cnt <= this.tFieldCount - 1; cnt++)
            {
	            this.tSetFieldValue(cnt, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its line and parsing it into this one, so values are
        /// re-normalized under this object's AutoTrimFields rather than copied as stored. A null
        /// source, a type with a different short name, or any exception while reading gives an
        /// empty line, which clears every field here.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
	            if (sourceRecObj != null)
	            {
		            // Compares only the short type name, not namespace or assembly; if the
		            // reflection read below then throws, the catch clears the record.
		            if (sourceRecObj.GetType().Name == this.GetType().Name)
		            {
			            // Uses this class's tRecBuffer property to read the source, which builds
			            // the source's 580-character line; assigning it to this tRecBuffer parses
			            // it field by field.
			            this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
	            // Parsing an empty line makes the first GetField slice fail, so every field
	            // receives the empty string.
	            this.tRecBuffer = string.Empty;
            }
        }

        #endregion Interface Functions

        #region Private Functions

        /// <summary>
        /// Normalizes a value already known to fit its width. With width 4, "AB" becomes "AB  "
        /// when auto-trim is off, and " AB " becomes "AB" when it is on; trimming removes leading
        /// spaces too, so leading blanks are not kept in trim mode.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
	            return fieldValue.Trim();
            }
            else
            {
	            return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before the first AddToRecord of a line; otherwise new fields would be appended
        /// after the previous line.
        /// </summary>
        private void PrepAddToRecord()
        {
	        this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// With a positive width the field is padded up to that width but not cut, so a longer
        /// value would run into the next field's columns; zero or a negative width appends it
        /// unchanged. The tRecBuffer getter pads the value itself and passes -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// Starts a new parse by storing the line and putting the one-based cursor on its first
        /// character. Null is accepted here; the first GetField then fails and every field comes
        /// back empty.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
	        this._recordToSplit = entireRecord;
	        this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters at the cursor and moves past them; a length of 0
        /// or less returns the rest of the line. Once the cursor is -1, every later call returns
        /// the empty string. Example: a 40-character line fills field 0 (32 characters) and field 1
        /// (2); field 2 then needs characters 34 to 53, the slice throws, and fields 2 to 34 all
        /// get the empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
	        string tGetField = string.Empty;
	        try
	        {
		        // A cursor of 0 (no parse started) or -1 (line used up) makes the field come back
		        // empty.
		        if (this._nextStartField > 0)
		        {
			        if (fieldLength > 0)
			        {
				        // The cursor is one-based, so subtracting 1 gives the string index; for
				        // CaseNumber the cursor is 35 and the slice is Substring(34, 20).
				        tGetField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
				        this._nextStartField += fieldLength;
				        // In a 580-character line, the cursor reaches 581 after Filler and is set
				        // to -1. In a longer line it stays positive, but no field is left to read,
				        // so the extra characters are ignored.
				        if (this._nextStartField > this._recordToSplit.Length)
				        {
					        this._nextStartField = -1;
				        }
			        }
			        else
			        {
				        // Takes everything from the cursor to the end and marks the line as used
				        // up.
				        tGetField = this._recordToSplit.Substring(this._nextStartField - 1);
				        this._nextStartField = -1;
			        }
		        }
	        }
	        catch 
	        {
		        // Catches a slice that runs past the end of the line, or a null line, and stops
		        // all further reads for this parse, returning an empty field instead of throwing.
		        this._nextStartField = -1;
		        return string.Empty;
	        }
	        return tGetField;
        }

        /// <summary>
        /// Returns the built line, padded with spaces up to smallestLength when it is shorter; for
        /// example, a 570-character build gets 10 spaces. A line at or over that length is returned
        /// unchanged, and a length of 0 or less never pads.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
	        string record = string.Empty;
	        // The test is against the built length, so only a short build is changed.
	        if (this._recordToBuild.Length < smallestLength)
	        {
		        if (smallestLength > 0)
		        {
			        record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
		        }
		        else
		        {
			        record = this._recordToBuild;
		        }
	        }
	        else
	        {
		        record = this._recordToBuild;
	        }
	        return record;
        }

        #endregion Private Functions

        #region Public Properties

        /// <summary>
        /// Switching the mode re-normalizes the values already stored, not just later assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
	            return this._autoTrimFields;
            }
            set
            {
	            this._autoTrimFields = value;
	            // Builds the line from the current values and parses it back, so every field
	            // passes through its setter again under the new mode. With trim just turned on, a
	            // stored "AB  " in a width-4 field comes back as "AB"; with it turned off, "AB"
	            // comes back as "AB  ". The flag must be set before this round trip for the new
	            // mode to apply.
	            this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Read-only loop bound with no setter, so it stays 35 for every instance.
        /// </summary>
        public int tFieldCount
        {
            get
            {
	            return this._fieldCount;
            }
        }

        /// <summary>
        /// The minimum length of lines produced by tRecBuffer: 580.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
	            return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Not stored: it is computed from the field values on each read and parsed into them on
        /// each write.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
	            short fieldNumber = 0;
	             
	            // Clears the build buffer so this read does not append to the previous line.
	            this.PrepAddToRecord();
	            for (fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
	            {
		            if (this.tFieldName(fieldNumber) != "VarPortion")
		            {
			            // Padding here makes each field fill its full width even when
			            // AutoTrimFields stored it trimmed, so the line keeps its column layout in
			            // both modes. A field named VarPortion would be appended without padding
			            // instead.
			            this.AddToRecord((this.tGetFieldValue(fieldNumber)).PadRight(this.tFieldLength(fieldNumber)), - 1);
		            }
		            else if (this.tFieldName(fieldNumber) == "VarPortion")
		            {
			            this.AddToRecord(this.tGetFieldValue(fieldNumber), - 1);
		            }
	            }
	            // Pads the line to tFixedRecLen; since the 35 padded widths add up to 580, the
	            // result is 580 characters.
	            return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
	            // Parsing must start from a fresh cursor. Fields are then filled strictly in
	            // number order, because each GetField call starts where the previous field's width
	            // ended.
	            this.PrepGetField(value);
	            for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
	            {
		            if (this.tFieldName(fieldNumber) != "VarPortion")
		            {
			            // Each slice passes through the property setter, which caps it and then
			            // pads or trims it; a slice past the end of a short line arrives as the
			            // empty string.
			            this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
		            }
		            else if (this.tFieldName(fieldNumber) == "VarPortion")
		            {
			            // A field named VarPortion takes all remaining characters of the line.
			            this.tSetFieldValue(fieldNumber, this.GetField(-1));
		            }
	            }
            }
        }

        /// <summary>
        /// Field 0, columns 0 to 31. As in every field setter below, a value longer than the width
        /// is cut to the width without trimming, even in auto-trim mode, while a value that fits is
        /// padded or trimmed by GetAutoTrimmedField; null is not accepted, because Length is read
        /// first.
        /// </summary>
        public string ServiceGUID
        {
            get
            {
	            return this._serviceGUID;
            }
            set
            {
	            if (value.Length > 32)
	            {
		            this._serviceGUID = value.Substring(0, 32);
	            }
	            else
	            {
		            this._serviceGUID = this.GetAutoTrimmedField(value, 32);
	            }
            }
        }

        /// <summary>
        /// Field 1, columns 32 and 33. Example in auto-trim mode: "A  B" is longer than 2 and
        /// becomes "A " with its trailing space kept, while "A " fits and becomes "A".
        /// </summary>
        public string CaseType
        {
            get
            {
	            return this._caseType;
            }
            set
            {
	            if (value.Length > 2)
	            {
		            this._caseType = value.Substring(0, 2);
	            }
	            else
	            {
		            this._caseType = this.GetAutoTrimmedField(value, 2);
	            }
            }
        }

        /// <summary>
        /// Field 2, columns 34 to 53, 20 wide.
        /// </summary>
        public string CaseNumber
        {
            get
            {
	            return this._caseNumber;
            }
            set
            {
	            if (value.Length > 20)
	            {
		            this._caseNumber = value.Substring(0, 20);
	            }
	            else
	            {
		            this._caseNumber = this.GetAutoTrimmedField(value, 20);
	            }
            }
        }

        /// <summary>
        /// Field 3, columns 54 to 60; 7 wide, the same as AssistingOfficer, CreatedID and
        /// ModifiedID.
        /// </summary>
        public string AttemptingOfficer
        {
            get
            {
	            return this._attemptingOfficer;
            }
            set
            {
	            if (value.Length > 7)
	            {
		            this._attemptingOfficer = value.Substring(0, 7);
	            }
	            else
	            {
		            this._attemptingOfficer = this.GetAutoTrimmedField(value, 7);
	            }
            }
        }

        /// <summary>
        /// Field 4, columns 61 to 67.
        /// </summary>
        public string AssistingOfficer
        {
            get
            {
	            return this._assistingOfficer;
            }
            set
            {
	            if (value.Length > 7)
	            {
		            this._assistingOfficer = value.Substring(0, 7);
	            }
	            else
	            {
		            this._assistingOfficer = this.GetAutoTrimmedField(value, 7);
	            }
            }
        }

        /// <summary>
        /// Field 5, columns 68 to 75, 8 wide.
        /// </summary>
        public string AttemptDate
        {
            get
            {
	            return this._attemptDate;
            }
            set
            {
	            if (value.Length > 8)
	            {
		            this._attemptDate = value.Substring(0, 8);
	            }
	            else
	            {
		            this._attemptDate = this.GetAutoTrimmedField(value, 8);
	            }
            }
        }

        /// <summary>
        /// Field 6, columns 76 to 79, 4 wide.
        /// </summary>
        public string AttemptTime
        {
            get
            {
	            return this._attemptTime;
            }
            set
            {
	            if (value.Length > 4)
	            {
		            this._attemptTime = value.Substring(0, 4);
	            }
	            else
	            {
		            this._attemptTime = this.GetAutoTrimmedField(value, 4);
	            }
            }
        }

        /// <summary>
        /// Field 7, columns 80 and 81.
        /// </summary>
        public string AttemptSec
        {
            get
            {
	            return this._attemptSec;
            }
            set
            {
	            if (value.Length > 2)
	            {
		            this._attemptSec = value.Substring(0, 2);
	            }
	            else
	            {
		            this._attemptSec = this.GetAutoTrimmedField(value, 2);
	            }
            }
        }

        /// <summary>
        /// Field 8, columns 82 to 96, 15 wide.
        /// </summary>
        public string CallNum
        {
            get
            {
	            return this._callNum;
            }
            set
            {
	            if (value.Length > 15)
	            {
		            this._callNum = value.Substring(0, 15);
	            }
	            else
	            {
		            this._callNum = this.GetAutoTrimmedField(value, 15);
	            }
            }
        }

        /// <summary>
        /// Field 9, the single column 97; in auto-trim mode a blank " " is stored as the empty
        /// string.
        /// </summary>
        public string ServedYN
        {
            get
            {
	            return this._servedYN;
            }
            set
            {
	            if (value.Length > 1)
	            {
		            this._servedYN = value.Substring(0, 1);
	            }
	            else
	            {
		            this._servedYN = this.GetAutoTrimmedField(value, 1);
	            }
            }
        }

        /// <summary>
        /// Field 10, columns 98 and 99.
        /// </summary>
        public string ServiceType
        {
            get
            {
	            return this._serviceType;
            }
            set
            {
	            if (value.Length > 2)
	            {
		            this._serviceType = value.Substring(0, 2);
	            }
	            else
	            {
		            this._serviceType = this.GetAutoTrimmedField(value, 2);
	            }
            }
        }

        /// <summary>
        /// Field 11, columns 100 to 199; a 150-character value keeps only its first 100 characters.
        /// </summary>
        public string Comments
        {
            get
            {
	            return this._comments;
            }
            set
            {
	            if (value.Length > 100)
	            {
		            this._comments = value.Substring(0, 100);
	            }
	            else
	            {
		            this._comments = this.GetAutoTrimmedField(value, 100);
	            }
            }
        }

        /// <summary>
        /// Field 12, columns 200 and 201.
        /// </summary>
        public string ReasonNotServedCode
        {
            get
            {
	            return this._reasonNotServedCode;
            }
            set
            {
	            if (value.Length > 2)
	            {
		            this._reasonNotServedCode = value.Substring(0, 2);
	            }
	            else
	            {
		            this._reasonNotServedCode = this.GetAutoTrimmedField(value, 2);
	            }
            }
        }

        /// <summary>
        /// Field 13, columns 202 to 301, 100 wide.
        /// </summary>
        public string ReasonNotServedDesc
        {
            get
            {
	            return this._reasonNotServedDesc;
            }
            set
            {
	            if (value.Length > 100)
	            {
		            this._reasonNotServedDesc = value.Substring(0, 100);
	            }
	            else
	            {
		            this._reasonNotServedDesc = this.GetAutoTrimmedField(value, 100);
	            }
            }
        }

        /// <summary>
        /// Field 14, columns 302 to 311.
        /// </summary>
        public string SiteNumber
        {
            get
            {
	            return this._siteNumber;
            }
            set
            {
	            if (value.Length > 10)
	            {
		            this._siteNumber = value.Substring(0, 10);
	            }
	            else
	            {
		            this._siteNumber = this.GetAutoTrimmedField(value, 10);
	            }
            }
        }

        /// <summary>
        /// Field 15, columns 312 to 356, 45 wide.
        /// </summary>
        public string LocationName
        {
            get
            {
	            return this._locationName;
            }
            set
            {
	            if (value.Length > 45)
	            {
		            this._locationName = value.Substring(0, 45);
	            }
	            else
	            {
		            this._locationName = this.GetAutoTrimmedField(value, 45);
	            }
            }
        }

        /// <summary>
        /// Field 16, columns 357 to 359.
        /// </summary>
        public string Jur
        {
            get
            {
	            return this._jur;
            }
            set
            {
	            if (value.Length > 3)
	            {
		            this._jur = value.Substring(0, 3);
	            }
	            else
	            {
		            this._jur = this.GetAutoTrimmedField(value, 3);
	            }
            }
        }

        /// <summary>
        /// Field 17, columns 360 to 384, 25 wide.
        /// </summary>
        public string City
        {
            get
            {
	            return this._city;
            }
            set
            {
	            if (value.Length > 25)
	            {
		            this._city = value.Substring(0, 25);
	            }
	            else
	            {
		            this._city = this.GetAutoTrimmedField(value, 25);
	            }
            }
        }

        /// <summary>
        /// Field 18, columns 385 and 386.
        /// </summary>
        public string State
        {
            get
            {
	            return this._state;
            }
            set
            {
	            if (value.Length > 2)
	            {
		            this._state = value.Substring(0, 2);
	            }
	            else
	            {
		            this._state = this.GetAutoTrimmedField(value, 2);
	            }
            }
        }

        /// <summary>
        /// Field 19, columns 387 to 396, 10 wide.
        /// </summary>
        public string Zip
        {
            get
            {
	            return this._zip;
            }
            set
            {
	            if (value.Length > 10)
	            {
		            this._zip = value.Substring(0, 10);
	            }
	            else
	            {
		            this._zip = this.GetAutoTrimmedField(value, 10);
	            }
            }
        }

        /// <summary>
        /// Field 20, columns 397 to 402.
        /// </summary>
        public string StreetNum
        {
            get
            {
	            return this._streetNum;
            }
            set
            {
	            if (value.Length > 6)
	            {
		            this._streetNum = value.Substring(0, 6);
	            }
	            else
	            {
		            this._streetNum = this.GetAutoTrimmedField(value, 6);
	            }
            }
        }

        /// <summary>
        /// Field 21, columns 403 to 427.
        /// </summary>
        public string StreetName
        {
            get
            {
	            return this._streetName;
            }
            set
            {
	            if (value.Length > 25)
	            {
		            this._streetName = value.Substring(0, 25);
	            }
	            else
	            {
		            this._streetName = this.GetAutoTrimmedField(value, 25);
	            }
            }
        }

        /// <summary>
        /// Field 22, columns 428 to 431.
        /// </summary>
        public string StreetSuf
        {
            get
            {
	            return this._streetSuf;
            }
            set
            {
	            if (value.Length > 4)
	            {
		            this._streetSuf = value.Substring(0, 4);
	            }
	            else
	            {
		            this._streetSuf = this.GetAutoTrimmedField(value, 4);
	            }
            }
        }

        /// <summary>
        /// Field 23, columns 432 to 435.
        /// </summary>
        public string StreetApt
        {
            get
            {
	            return this._streetApt;
            }
            set
            {
	            if (value.Length > 4)
	            {
		            this._streetApt = value.Substring(0, 4);
	            }
	            else
	            {
		            this._streetApt = this.GetAutoTrimmedField(value, 4);
	            }
            }
        }

        /// <summary>
        /// Field 24, columns 436 to 441.
        /// </summary>
        public string Zone
        {
            get
            {
	            return this._zone;
            }
            set
            {
	            if (value.Length > 6)
	            {
		            this._zone = value.Substring(0, 6);
	            }
	            else
	            {
		            this._zone = this.GetAutoTrimmedField(value, 6);
	            }
            }
        }

        /// <summary>
        /// Field 25, columns 442 to 449.
        /// </summary>
        public string CreatedDate
        {
            get
            {
	            return this._createdDate;
            }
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

        /// <summary>
        /// Field 26, columns 450 to 453.
        /// </summary>
        public string CreatedTime
        {
            get
            {
	            return this._createdTime;
            }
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

        /// <summary>
        /// Field 27, columns 454 to 460.
        /// </summary>
        public string CreatedID
        {
            get
            {
	            return this._createdID;
            }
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

        /// <summary>
        /// Field 28, columns 461 to 468.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
	            return this._modifiedDate;
            }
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

        /// <summary>
        /// Field 29, columns 469 to 472.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
	            return this._modifiedTime;
            }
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

        /// <summary>
        /// Field 30, columns 473 to 479.
        /// </summary>
        public string ModifiedID
        {
            get
            {
	            return this._modifiedID;
            }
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

        /// <summary>
        /// Field 31, the single column 480.
        /// </summary>
        public string OutsideAgencyYN
        {
            get
            {
	            return this._outsideAgencyYN;
            }
            set
            {
	            if (value.Length > 1)
	            {
		            this._outsideAgencyYN = value.Substring(0, 1);
	            }
	            else
	            {
		            this._outsideAgencyYN = this.GetAutoTrimmedField(value, 1);
	            }
            }
        }

        /// <summary>
        /// Field 32, columns 481 and 482.
        /// </summary>
        public string StreetPreDir
        {
            get
            {
	            return this._streetPreDir;
            }
            set
            {
	            if (value.Length > 2)
	            {
		            this._streetPreDir = value.Substring(0, 2);
	            }
	            else
	            {
		            this._streetPreDir = this.GetAutoTrimmedField(value, 2);
	            }
            }
        }

        /// <summary>
        /// Field 33, columns 483 and 484.
        /// </summary>
        public string StreetPostDir
        {
            get
            {
	            return this._streetPostDir;
            }
            set
            {
	            if (value.Length > 2)
	            {
		            this._streetPostDir = value.Substring(0, 2);
	            }
	            else
	            {
		            this._streetPostDir = this.GetAutoTrimmedField(value, 2);
	            }
            }
        }

        /// <summary>
        /// Field 34, the last, columns 485 to 579; its end at 485 + 95 = 580 sets tFixedRecLen.
        /// Widening any field without narrowing this one makes the built line longer than
        /// tFixedRecLen.
        /// </summary>
        public string Filler
        {
            get
            {
	            return this._filler;
            }
            set
            {
	            if (value.Length > 95)
	            {
		            this._filler = value.Substring(0, 95);
	            }
	            else
	            {
		            this._filler = this.GetAutoTrimmedField(value, 95);
	            }
            }
        }

        #endregion Public Properties
    }
}
