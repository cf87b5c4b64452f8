/*
 * Converts between fixed-width text records and named string fields for four record layouts, three
 * of which end in a VarPortion tail of any length. Each class keeps one private string per field.
 * The tRecBuffer getter pads every fixed field to its width and joins the fields in index order.
 * The tRecBuffer setter walks a one-based cursor through an incoming string to cut it back into
 * fields, and every value passes through a property setter that cuts over-long input or pads or
 * trims short input. The per-index switch methods must agree with the field count, because
 * tRecBuffer, tClearRec and tClone reach the fields only by index.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Record of 30 fixed characters in four fields (7+20+2+1) followed by a VarPortion tail. It is
    /// filled either by parsing a string into tRecBuffer or through the field setters, and read
    /// back as one padded string.
    /// </summary>
    [Serializable]
    public class MSGRMSReportDataString : IDisposable, IZalveroCommonObject
    {
        #region Data Members
            /// <summary>
            /// Set by Dispose(bool); repeated Dispose calls leave it true.
            /// </summary>
            private bool _disposed = false;
            /// <summary>
            /// Minimum length of tRecBuffer output, equal to the fixed widths 7+20+2+1 = 30.
            /// GetRecord pads a shorter build up to this length and never cuts a longer one.
            /// </summary>
            private Int16 _fixedRecordLength = 30;
            /// <summary>
            /// Number of indexes (0..4) that the tRecBuffer loops walk. It must match the cases
            /// handled by tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
            /// </summary>
            private int _fieldCount = 5;
            /// <summary>
            /// When false, the setters right-pad short values to the field width; when true, they
            /// trim both ends instead. Change it through AutoTrimFields, which re-applies the mode
            /// to values already stored.
            /// </summary>
            private bool _autoTrimFields = false;

    	    #region Field Declarations

                /// <summary>
                /// Backing stores, each kept within its width by its setter: rdID 7, rdCaseNumber
                /// 20, rdCaseType 2, rdDPImageYN 1. They start as unpadded empty strings, and
                /// tRecBuffer pads them on output.
                /// </summary>
                private string _rdID = string.Empty;
                private string _rdCaseNumber = string.Empty;
                private string _rdCaseType = string.Empty;
                private string _rdDPImageYN = string.Empty;
                /// <summary>
                /// Holds whatever is assigned, including null, with no width limit. tRecBuffer
                /// appends it unpadded after the 30 fixed characters.
                /// </summary>
                private string _varPortion = string.Empty;

    	    #endregion

            /// <summary>
            /// Parse state for the tRecBuffer setter: the string being split and a one-based cursor
            /// into it. A cursor of -1 means the string is used up, so every later GetField returns
            /// empty. PrepGetField resets both at the start of each parse.
            /// </summary>
            private String _recordToSplit = ""; 
            private short _nextStartField = 0; 
            /// <summary>
            /// Build buffer for the tRecBuffer getter. PrepAddToRecord clears it at the start of
            /// each read.
            /// </summary>
            private String _recordToBuild = "";

        #endregion

        #region Properties
            #region Control Properties
                    /// <summary>
                    /// After the flag changes, assigning tRecBuffer to itself serializes the
                    /// current fields and parses them back through the setters, so stored values
                    /// take on the new mode at once. Example: rdID holds "AB" padded to seven
                    /// characters; turning trim on rebuilds that seven-character slice, and the
                    /// setter trims it to "AB". Turning trim off pads it back to seven characters.
                    /// </summary>
                    public bool AutoTrimFields {
                        get { return _autoTrimFields; } set {
                            _autoTrimFields = value; 
                            tRecBuffer = tRecBuffer;}
                    }

                    public Int32 tFieldCount {
                        get { return _fieldCount; }
                    }

                    public Int16 tFixedRecLen 
                    {
                        get {return _fixedRecordLength; }
                    }

                    /// <summary>
                    /// The getter and setter are inverses for values that fit their widths. A read
                    /// yields the four fixed fields at exactly their widths (30 characters)
                    /// followed by VarPortion. A write cuts the string at offsets 0, 7, 27, 29 and
                    /// 30.
                    /// </summary>
                    public String tRecBuffer 
                    {
                        get
                        {
                            //loop through building the record based on how the fields are defined...
                            PrepAddToRecord();
                            // Each fixed field is padded here to its tFieldLength and passed with
                            // -1, so AddToRecord adds no second padding. Setters never store more
                            // than the width, so every fixed slice comes out exactly that wide.
                            // VarPortion is recognized by its name and appended as stored; a null
                            // tail adds nothing, because string concatenation treats null as
                            // empty.
                            for( short lpLine=0; lpLine <= tFieldCount-1;lpLine++)
                             {
                                 if (tFieldName(lpLine) != "VarPortion") {
                                     AddToRecord(tGetFieldValue(lpLine).PadRight(tFieldLength(lpLine)),-1);
                                 } else if (tFieldName(lpLine) == "VarPortion") {
                                     AddToRecord(tGetFieldValue(lpLine),-1);
                                }
                             }
                             // The padded fixed fields already total 30 characters, so GetRecord
                             // returns the build unchanged here.
                             return GetRecord(tFixedRecLen);
                        }
                        // Assigning null or an empty string makes every field empty before its
                        // setter runs, because the first GetField call fails inside its try and
                        // ends the parse. Fixed fields then become spaces of their width, or stay
                        // empty when trimming.
                        set
                        {
                            //Split the inbound string into its component parts.

                            PrepGetField(value);
                            // Fields are cut in index order, and each GetField call leaves the
                            // cursor where the next field starts. Example: a 35-character string
                            // gives rdID characters 0..6, rdCaseNumber 7..26, rdCaseType 27..28,
                            // rdDPImageYN 29, and VarPortion the last 5. A string of exactly 30
                            // leaves the cursor at -1 after rdDPImageYN, so VarPortion becomes
                            // empty. For "ABC", rdID needs 7 characters, so the Substring fails
                            // and rdID and every later field are set to empty.
                            for( short lpLine=0; lpLine <= tFieldCount-1;lpLine++)
                             {
                                 if (tFieldName(lpLine) != "VarPortion") {
                                     tSetFieldValue(lpLine, GetField(tFieldLength(lpLine)));
                                 } else if (tFieldName(lpLine) == "VarPortion") {
                                     tSetFieldValue(lpLine, GetField(-1));
                                 }
                             }
                        }
                    }
            #endregion

            #region Fields
		        #region rdID
                    /// <summary>
                    /// A value longer than seven characters is cut to its first seven with no
                    /// trimming, even when AutoTrimFields is on. Seven or fewer go through
                    /// GetAutoTrimmedField. Example: "ABCDEFGHI" stores "ABCDEFG"; " AB" stores "
                    /// AB" padded to seven, or "AB" when trimming. A null value throws at
                    /// value.Length.
                    /// </summary>
                    public string rdID {
                        get { return _rdID; }
                        set { 
                                if (value.Length > 7) 
                                {
		                            _rdID = value.Substring(0, 7);
	                            }
                                else 
                                {
                                    _rdID = GetAutoTrimmedField(value, 7);
                                }
                            }
                    }
       





                #endregion
		        #region rdCaseNumber
                    /// <summary>
                    /// Same rule at width 20: a 25-character value keeps its first 20 characters
                    /// untouched, and a shorter one is padded to 20 or trimmed.
                    /// </summary>
                    public string rdCaseNumber {
                        get { return _rdCaseNumber; }
                        set { 
                                if (value.Length > 20) 
                                {
		                            _rdCaseNumber = value.Substring(0, 20);
	                            }
                                else 
                                {
                                    _rdCaseNumber = GetAutoTrimmedField(value, 20);
                                }
                            }
                    }
       





                #endregion
		        #region rdCaseType
                    /// <summary>
                    /// Width 2: "ABC" stores "AB"; "A" stores "A " or, when trimming, "A".
                    /// </summary>
                    public string rdCaseType {
                        get { return _rdCaseType; }
                        set { 
                                if (value.Length > 2) 
                                {
		                            _rdCaseType = value.Substring(0, 2);
	                            }
                                else 
                                {
                                    _rdCaseType = GetAutoTrimmedField(value, 2);
                                }
                            }
                    }
       





                #endregion
		        #region rdDPImageYN
                    /// <summary>
                    /// Width 1: "YES" stores "Y"; an empty value stores one space, or stays empty
                    /// when trimming.
                    /// </summary>
                    public string rdDPImageYN {
                        get { return _rdDPImageYN; }
                        set { 
                                if (value.Length > 1) 
                                {
		                            _rdDPImageYN = value.Substring(0, 1);
	                            }
                                else 
                                {
                                    _rdDPImageYN = GetAutoTrimmedField(value, 1);
                                }
                            }
                    }
       





                #endregion
		        #region VarPortion
                    /// <summary>
                    /// Stores the value as given, with no truncation, padding or trimming;
                    /// AutoTrimFields does not affect this field.
                    /// </summary>
                    public string VarPortion {
                        get { return _varPortion; }
                        set { _varPortion = value; }
                    }
       





                #endregion
            #endregion

        #endregion

        #region Class Interface

            #region Construction and Destruction
                /// <summary>
                /// All fields start as empty strings with trimming off; nothing is parsed until
                /// tRecBuffer is set.
                /// </summary>
                public MSGRMSReportDataString()
		        {
		        }
            #endregion
            #region Governing Interfaces
            /// <summary>
            /// Dispose(true) only sets _disposed; SuppressFinalize then tells the runtime not to
            /// run a finalizer for this object.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                // Take yourself off the Finalization queue 
                // to prevent finalization code for this object
                System.GC.SuppressFinalize(this);
            }

                #region private/protected stuff
            /// <summary>
            /// A second call finds the flag already set and changes nothing.
            /// </summary>
            private void Dispose(Boolean disposing)
            {
                if (!this._disposed) {
                    this._disposed = true;
                }
            }
                #endregion
            #endregion
            #region Control Properties

            #endregion

            #region tRec Properties and Methods

                #region generic tRec interface
                    /// <summary>
                    /// Maps indexes 0..4 to property names. tRecBuffer depends on index 4 returning
                    /// "VarPortion" to treat that field as the free-length tail. Any other index
                    /// gives an empty string.
                    /// </summary>
                    public String tFieldName(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return "rdID";
                            case 1:
                                return "rdCaseNumber";
                            case 2:
                                return "rdCaseType";
                            case 3:
                                return "rdDPImageYN";
                            case 4:
                                return "VarPortion";
                            default:
                                return string.Empty;
                        }
                    }

                    /// <summary>
                    /// Inverse of tFieldName with exact, case-sensitive matching, so "rdid" or an
                    /// unknown name returns -1.
                    /// </summary>
                    public Int16 tFieldByName(string fieldName)
                    {
                        switch (fieldName)
                        {
                            case "rdID":
                                return 0;
                            case "rdCaseNumber":
                                return 1;
                            case "rdCaseType":
                                return 2;
                            case "rdDPImageYN":
                                return 3;
                            case "VarPortion":
                                return 4;
                            default:
                                return -1; //This is special... means we didn't find it!
                        }
                    }

                    /// <summary>
                    /// Zero-based offsets, each the running sum of the earlier widths: 0, 0+7=7,
                    /// 7+20=27, 27+2=29, 29+1=30. tRecBuffer works from widths and field order, not
                    /// from these values. An unknown index returns 0, the same as field 0.
                    /// </summary>
                    public Int16 tFieldStartPosition(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return 0;
                            case 1:
                                return 7;
                            case 2:
                                return 27;
                            case 3:
                                return 29;
                            case 4:
                                return 30;
                            default:
                                return 0;
                        }
                    }

                    /// <summary>
                    /// These widths drive both padding and cutting in tRecBuffer. The tail length
                    /// at index 4 is not applied there, because VarPortion is read and written
                    /// whole; start plus length is 30 + 16354 = 16384. An unknown index returns 0.
                    /// </summary>
                    public Int16 tFieldLength(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return 7;
                            case 1:
                                return 20;
                            case 2:
                                return 2;
                            case 3:
                                return 1;
                            case 4:
                                return 16354;
                            default:
                                return 0;
                        }
                    }

                    /// <summary>
                    /// Returns values as the setters stored them, so a fixed field may be padded or
                    /// trimmed depending on AutoTrimFields at the time it was set. An unknown index
                    /// gives an empty string.
                    /// </summary>
                    public String tGetFieldValue(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return rdID;
                            case 1:
                                return rdCaseNumber;
                            case 2:
                                return rdCaseType;
                            case 3:
                                return rdDPImageYN;
                            case 4:
                                return VarPortion;
                            default:
                                return string.Empty;
                        }
                    }

                    /// <summary>
                    /// Assigns through the properties so their truncation, padding and trimming
                    /// apply. Indexes with no case are ignored.
                    /// </summary>
                    public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                rdID = fieldValue;
                                break;
                            case 1:
                                rdCaseNumber = fieldValue;
                                break;
                            case 2:
                                rdCaseType = fieldValue;
                                break;
                            case 3:
                                rdDPImageYN = fieldValue;
                                break;
                            case 4:
                                VarPortion = fieldValue;
                                break;
                        }
                    }

                    /// <summary>
                    /// Each empty assignment goes through its setter, so fixed fields become spaces
                    /// of their width (rdID becomes seven spaces) unless AutoTrimFields is on, and
                    /// VarPortion becomes empty.
                    /// </summary>
                    public void tClearRec()
                    {
                        for( short lpLine=0; lpLine <= tFieldCount; lpLine++ )
                        {
                            tSetFieldValue(lpLine, string.Empty);
                        }
                    }

		            /// <summary>
		            /// Copies by reading the source's tRecBuffer through reflection and parsing it
		            /// here, so the values pass through this instance's setters and its own
		            /// AutoTrimFields mode. The check compares only short type names, but the
		            /// PropertyInfo comes from this type, so GetValue on an object of any other
		            /// type throws and lands in the catch. A null source, a different name or any
		            /// exception clears the fields by parsing an empty string.
		            /// </summary>
		            public void tClone (object sourceRecObj)
		            {
			            try
			            {
                            if (sourceRecObj != null)
                            {
                                if (sourceRecObj.GetType().Name == this.GetType().Name)
                                {
                                    tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                                } else {
    				                tRecBuffer = string.Empty;
                                }
                            } else {
    				            tRecBuffer = string.Empty;
                            }
			            }
			            catch
			            {
                            tRecBuffer = string.Empty;
			            }
		            }
                #endregion
            #endregion

            #region Private stuff
                /// <summary>
                /// Runs only for values at or under the width. Trim removes leading and trailing
                /// whitespace, so a trimmed value can be shorter than the width. tRecBuffer pads it
                /// back on output, so the record layout does not change.
                /// </summary>
                private String GetAutoTrimmedField (string fieldValue, Int16 fieldLength)
                {
                    if ( _autoTrimFields) {
                        return fieldValue.Trim();
                    } else {
                        return fieldValue.PadRight(fieldLength);
                    }
                }
 
                /// <summary>
                /// Must run before each read's AddToRecord calls; otherwise the new record would
                /// follow the previous one in the buffer.
                /// </summary>
                private void PrepAddToRecord()
                {
                    _recordToBuild = string.Empty;
                }

                /// <summary>
                /// A positive width pads the piece before it is appended; zero or a negative width
                /// appends it as is, which tRecBuffer uses after doing its own padding. PadRight
                /// never shortens, so a longer piece is appended whole.
                /// </summary>
                private void AddToRecord(String field, Int16 fieldLength)
                {
                    if (fieldLength > 0) {
                        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
                    } else {
                        _recordToBuild = _recordToBuild + field;
                    }
                }

                /// <summary>
                /// The cursor starts at 1 because GetField treats it as one-based and subtracts 1
                /// before calling Substring.
                /// </summary>
                private void PrepGetField(String entireRecord)
                {
                     _recordToSplit = entireRecord;
                     _nextStartField = 1;
                }

                /// <summary>
                /// Cuts the next fieldLength characters at the cursor and moves the cursor past
                /// them; a length of zero or less takes everything left. Any Substring failure,
                /// such as too few characters or a null record, sets the cursor to -1 and returns
                /// empty. Example: for a 10-character record and width 7, the first call returns
                /// characters 0..6 with the cursor at 8. A second call with width 7 needs
                /// characters 7..13, fails, and returns empty.
                /// </summary>
                private String GetField (Int16 fieldLength)
                {
                    string result = string.Empty;

                    try
                    {
                       if( _nextStartField > 0) { //if nextStartField = -1 then we left the record bounds...
                            if (fieldLength > 0) {
                                result = _recordToSplit.Substring( _nextStartField - 1, fieldLength);
                                _nextStartField = (short)(_nextStartField + fieldLength);
                                // A cursor equal to Length still points at the last character,
                                // which the next call can read. One past that means nothing is
                                // left. Example: after all 30 fixed characters of a 30-character
                                // record, the cursor is 31 > 30.
                                if( _nextStartField > _recordToSplit.Length)
                                {
                                    _nextStartField = -1;
                                }
                            } else {
                                // Takes the rest of the record from the cursor, which is how the
                                // tail field is read whatever its length.
                                result = _recordToSplit.Substring( _nextStartField - 1 );
                                _nextStartField = -1;
                            }
                        }
                    }
                    catch  //Field is Empty
                    {
                        _nextStartField = -1;
                        return string.Empty;
                    }

                    return result;
                }
               
                /// <summary>
                /// Pads a build shorter than smallestLength up to that length; after PadRight the
                /// Substring keeps all smallestLength characters, so nothing is cut. A build
                /// already at least that long, or a length of zero or less, passes through
                /// unchanged. Example: 25 characters with a minimum of 30 gain 5 spaces; 40
                /// characters stay 40.
                /// </summary>
                private String GetRecord (Int16 smallestLength)
                {
                    string outRecord = string.Empty;
                    if (_recordToBuild.Length < smallestLength) {
                        if (smallestLength > 0) {
                            outRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                        } else {
                            outRecord = _recordToBuild;
                        }
                    } else {
                        outRecord = _recordToBuild;
                    }
                    return outRecord;
                }
            #endregion
        #endregion
    }

    /// <summary>
    /// Record of exactly 29 fixed characters in three fields (7+20+2) with no VarPortion tail. When
    /// a longer string is parsed, the parse stops after the third field, so anything past character
    /// 29 is dropped.
    /// </summary>
    [Serializable]
    public class MSGRMSReportRequestString : IDisposable, IZalveroCommonObject
    {
        #region Data Members
            private bool _disposed = false;
            /// <summary>
            /// 7+20+2 = 29. The padded fields always fill it exactly, so GetRecord never adds
            /// padding for this layout.
            /// </summary>
            private Int16 _fixedRecordLength = 29;
            /// <summary>
            /// Three indexes, 0..2, matching the cases in the switch methods below.
            /// </summary>
            private int _fieldCount = 3;
            private bool _autoTrimFields = false;

    	    #region Field Declarations

                /// <summary>
                /// Kept within widths 7, 20 and 2 by their setters; they start as unpadded empty
                /// strings.
                /// </summary>
                private string _rrID = string.Empty;
                private string _rrCaseNumber = string.Empty;
                private string _rrCaseType = string.Empty;

    	    #endregion

            /// <summary>
            /// Parse cursor and buffers, reset by PrepGetField and PrepAddToRecord before each use.
            /// </summary>
            private String _recordToSplit = ""; 
            private short _nextStartField = 0; 
            private String _recordToBuild = "";

        #endregion

        #region Properties
            #region Control Properties
                    /// <summary>
                    /// Same rebuild-and-reparse step as the other layouts, applied to the three
                    /// fixed fields. Example: rrCaseType stored as "X " becomes "X" when trimming
                    /// turns on.
                    /// </summary>
                    public bool AutoTrimFields {
                        get { return _autoTrimFields; } set {
                            _autoTrimFields = value; 
                            tRecBuffer = tRecBuffer;}
                    }

                    public Int32 tFieldCount {
                        get { return _fieldCount; }
                    }

                    public Int16 tFixedRecLen 
                    {
                        get {return _fixedRecordLength; }
                    }

                    /// <summary>
                    /// No field here is named "VarPortion", so every index takes the fixed-width
                    /// branch and a read is always 29 characters.
                    /// </summary>
                    public String tRecBuffer 
                    {
                        get
                        {
                            //loop through building the record based on how the fields are defined...
                            PrepAddToRecord();
                            // Pads rrID to 7, rrCaseNumber to 20 and rrCaseType to 2, so the build
                            // is 29 characters.
                            for( short lpLine=0; lpLine <= tFieldCount-1;lpLine++) 
                             {
                                 if (tFieldName(lpLine) != "VarPortion") {
                                     AddToRecord(tGetFieldValue(lpLine).PadRight(tFieldLength(lpLine)),-1);
                                 } else if (tFieldName(lpLine) == "VarPortion") {
                                     AddToRecord(tGetFieldValue(lpLine),-1);
                                }
                             }
                             return GetRecord(tFixedRecLen);
                        }
                        set
                        {
                            //Split the inbound string into its component parts.

                            PrepGetField(value);
                            // Example: "ABCDEFG" (7 characters) fills rrID and sets the cursor to
                            // -1, so rrCaseNumber and rrCaseType are set to empty. A 20-character
                            // string fills rrID, but rrCaseNumber needs characters 7..26, so it
                            // and rrCaseType become empty.
                            for( short lpLine=0; lpLine <= tFieldCount-1;lpLine++) 
                             {
                                 if (tFieldName(lpLine) != "VarPortion") {
                                     tSetFieldValue(lpLine, GetField(tFieldLength(lpLine)));
                                 } else if (tFieldName(lpLine) == "VarPortion") {
                                     tSetFieldValue(lpLine, GetField(-1));
                                 }
                             }
                        }
                    }
            #endregion

            #region Fields
		        #region rrID
                    /// <summary>
                    /// Cuts values over 7 characters to their first 7; shorter ones are padded to 7
                    /// or trimmed. A null value throws at value.Length.
                    /// </summary>
                    public string rrID {
                        get { return _rrID; }
                        set { 
                                if (value.Length > 7) 
                                {
		                            _rrID = value.Substring(0, 7);
	                            }
                                else 
                                {
                                    _rrID = GetAutoTrimmedField(value, 7);
                                }
                            }
                    }
       





                #endregion
		        #region rrCaseNumber
                    /// <summary>
                    /// Width 20: values over 20 keep their first 20 characters with no trimming.
                    /// </summary>
                    public string rrCaseNumber {
                        get { return _rrCaseNumber; }
                        set { 
                                if (value.Length > 20) 
                                {
		                            _rrCaseNumber = value.Substring(0, 20);
	                            }
                                else 
                                {
                                    _rrCaseNumber = GetAutoTrimmedField(value, 20);
                                }
                            }
                    }
       





                #endregion
		        #region rrCaseType
                    /// <summary>
                    /// Width 2: "ABC" stores "AB"; "" stores two spaces, or stays empty when
                    /// trimming.
                    /// </summary>
                    public string rrCaseType {
                        get { return _rrCaseType; }
                        set { 
                                if (value.Length > 2) 
                                {
		                            _rrCaseType = value.Substring(0, 2);
	                            }
                                else 
                                {
                                    _rrCaseType = GetAutoTrimmedField(value, 2);
                                }
                            }
                    }
       





                #endregion
            #endregion

        #endregion

        #region Class Interface

            #region Construction and Destruction
                /// <summary>
                /// Fields start empty with trimming off.
                /// </summary>
                public MSGRMSReportRequestString()
		        {
		        }
            #endregion
            #region Governing Interfaces
            /// <summary>
            /// Marks the instance disposed and suppresses finalization.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                // Take yourself off the Finalization queue 
                // to prevent finalization code for this object
                System.GC.SuppressFinalize(this);
            }

                #region private/protected stuff
            /// <summary>
            /// A second call finds the flag set and changes nothing.
            /// </summary>
            private void Dispose(Boolean disposing)
            {
                if (!this._disposed) {
                    this._disposed = true;
                }
            }
                #endregion
            #endregion
            #region Control Properties

            #endregion

            #region tRec Properties and Methods

                #region generic tRec interface
                    /// <summary>
                    /// Indexes 0..2 only; any other index gives an empty name.
                    /// </summary>
                    public String tFieldName(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return "rrID";
                            case 1:
                                return "rrCaseNumber";
                            case 2:
                                return "rrCaseType";
                            default:
                                return string.Empty;
                        }
                    }

                    /// <summary>
                    /// Case-sensitive lookup; an unknown name returns -1.
                    /// </summary>
                    public Int16 tFieldByName(string fieldName)
                    {
                        switch (fieldName)
                        {
                            case "rrID":
                                return 0;
                            case "rrCaseNumber":
                                return 1;
                            case "rrCaseType":
                                return 2;
                            default:
                                return -1; //This is special... means we didn't find it!
                        }
                    }

                    /// <summary>
                    /// Running sums of the widths: 0, 7, 7+20=27. An unknown index returns 0.
                    /// </summary>
                    public Int16 tFieldStartPosition(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return 0;
                            case 1:
                                return 7;
                            case 2:
                                return 27;
                            default:
                                return 0;
                        }
                    }

                    /// <summary>
                    /// 7+20+2 equals the 29-character fixed length. An unknown index returns 0.
                    /// </summary>
                    public Int16 tFieldLength(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return 7;
                            case 1:
                                return 20;
                            case 2:
                                return 2;
                            default:
                                return 0;
                        }
                    }

                    /// <summary>
                    /// Returns the stored, possibly padded, value; other indexes give empty.
                    /// </summary>
                    public String tGetFieldValue(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return rrID;
                            case 1:
                                return rrCaseNumber;
                            case 2:
                                return rrCaseType;
                            default:
                                return string.Empty;
                        }
                    }

                    /// <summary>
                    /// Goes through the setters so width rules apply; indexes outside 0..2 are
                    /// ignored.
                    /// </summary>
                    public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                rrID = fieldValue;
                                break;
                            case 1:
                                rrCaseNumber = fieldValue;
                                break;
                            case 2:
                                rrCaseType = fieldValue;
                                break;
                        }
                    }

                    /// <summary>
                    /// Clears indexes 0..2 through the setters, so rrCaseNumber becomes twenty
                    /// spaces unless trimming is on.
                    /// </summary>
                    public void tClearRec()
                    {
                        for( short lpLine=0; lpLine <= tFieldCount - 1; lpLine++ ) 
                        {
                            tSetFieldValue(lpLine, string.Empty);
                        }
                    }

		            /// <summary>
		            /// Copies through the serialized string, so only a source of this same type
		            /// reaches the parse; any other source, null or an exception clears the fields.
		            /// </summary>
		            public void tClone (object sourceRecObj)
		            {
			            try
			            {
                            if (sourceRecObj != null)
                            {
                                if (sourceRecObj.GetType().Name == this.GetType().Name)
                                {
                                    tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                                } else {
    				                tRecBuffer = string.Empty;
                                }
                            } else {
    				            tRecBuffer = string.Empty;
                            }
			            }
			            catch
			            {
                            tRecBuffer = string.Empty;
			            }
		            }
                #endregion
            #endregion

            #region Private stuff
                /// <summary>
                /// Trimmed values are padded back to width when tRecBuffer builds the record.
                /// </summary>
                private String GetAutoTrimmedField (string fieldValue, Int16 fieldLength)
                {
                    if ( _autoTrimFields) {
                        return fieldValue.Trim();
                    } else {
                        return fieldValue.PadRight(fieldLength);
                    }
                }
 
                /// <summary>
                /// Clears the buffer so each read starts fresh.
                /// </summary>
                private void PrepAddToRecord()
                {
                    _recordToBuild = string.Empty;
                }

                /// <summary>
                /// A width of -1 from tRecBuffer means append without padding.
                /// </summary>
                private void AddToRecord(String field, Int16 fieldLength)
                {
                    if (fieldLength > 0) {
                        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
                    } else {
                        _recordToBuild = _recordToBuild + field;
                    }
                }

                /// <summary>
                /// One-based start for GetField.
                /// </summary>
                private void PrepGetField(String entireRecord)
                {
                     _recordToSplit = entireRecord;
                     _nextStartField = 1;
                }

                /// <summary>
                /// Same cursor rules as the other layouts; with 29 fixed characters, the cursor
                /// reaches 30 after rrCaseType, and for an exact 29-character input it becomes -1.
                /// </summary>
                private String GetField (Int16 fieldLength)
                {
                    string result = string.Empty;

                    try
                    {
                       if( _nextStartField > 0) { //if nextStartField = -1 then we left the record bounds...
                            if (fieldLength > 0) {
                                result = _recordToSplit.Substring( _nextStartField - 1, fieldLength);
                                _nextStartField = (short)(_nextStartField + fieldLength);
                                if( _nextStartField > _recordToSplit.Length)
                                {
                                    _nextStartField = -1;
                                }
                            } else {
                                result = _recordToSplit.Substring( _nextStartField - 1 );
                                _nextStartField = -1;
                            }
                        }
                    }
                    catch  //Field is Empty
                    {
                        _nextStartField = -1;
                        return string.Empty;
                    }

                    return result;
                }
               
                /// <summary>
                /// Pads only when the build is under the minimum, which does not happen with three
                /// fully padded fields.
                /// </summary>
                private String GetRecord (Int16 smallestLength)
                {
                    string outRecord = string.Empty;
                    if (_recordToBuild.Length < smallestLength) {
                        if (smallestLength > 0) {
                            outRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                        } else {
                            outRecord = _recordToBuild;
                        }
                    } else {
                        outRecord = _recordToBuild;
                    }
                    return outRecord;
                }
            #endregion
        #endregion
    }

    /// <summary>
    /// Record of 35 fixed characters in four fields (3+10+15+7) followed by a VarPortion tail of
    /// any length.
    /// </summary>
    [Serializable]
    public class MSGSiteMatchListString : IDisposable, IZalveroCommonObject
    {
        #region Data Members
            private bool _disposed = false;
            /// <summary>
            /// 3+10+15+7 = 35; the padded fixed fields always reach it, so GetRecord returns the
            /// build unchanged.
            /// </summary>
            private Int16 _fixedRecordLength = 35;
            /// <summary>
            /// Five indexes, 0..4, with index 4 as the tail.
            /// </summary>
            private int _fieldCount = 5;
            private bool _autoTrimFields = false;

    	    #region Field Declarations

                /// <summary>
                /// Kept within widths 3, 10, 15 and 7 by their setters; the tail has no limit.
                /// </summary>
                private string _srJur = string.Empty;
                private string _srSiteNumber = string.Empty;
                private string _srLocation = string.Empty;
                private string _srID = string.Empty;
                private string _varPortion = string.Empty;

    	    #endregion

            /// <summary>
            /// Parse cursor and buffers, reset before each parse and each read.
            /// </summary>
            private String _recordToSplit = ""; 
            private short _nextStartField = 0; 
            private String _recordToBuild = "";

        #endregion

        #region Properties
            #region Control Properties
                    /// <summary>
                    /// Re-serializes and re-parses the fields so the new mode applies to stored
                    /// values. Example: srJur "NY " becomes "NY" when trimming turns on.
                    /// </summary>
                    public bool AutoTrimFields {
                        get { return _autoTrimFields; } set {
                            _autoTrimFields = value; 
                            tRecBuffer = tRecBuffer;}
                    }

                    public Int32 tFieldCount {
                        get { return _fieldCount; }
                    }

                    public Int16 tFixedRecLen 
                    {
                        get {return _fixedRecordLength; }
                    }

                    /// <summary>
                    /// A read gives 35 fixed characters followed by VarPortion; a write cuts at
                    /// offsets 0, 3, 13, 28 and 35.
                    /// </summary>
                    public String tRecBuffer 
                    {
                        get
                        {
                            //loop through building the record based on how the fields are defined...
                            PrepAddToRecord();
                            // Pads each fixed field to its width, then appends the tail unpadded.
                            for( short lpLine=0; lpLine <= tFieldCount-1;lpLine++) 
                             {
                                 if (tFieldName(lpLine) != "VarPortion") {
                                     AddToRecord(tGetFieldValue(lpLine).PadRight(tFieldLength(lpLine)),-1);
                                 } else if (tFieldName(lpLine) == "VarPortion") {
                                     AddToRecord(tGetFieldValue(lpLine),-1);
                                }
                             }
                             return GetRecord(tFixedRecLen);
                        }
                        set
                        {
                            //Split the inbound string into its component parts.

                            PrepGetField(value);
                            // Example: a 40-character string gives srJur 0..2, srSiteNumber 3..12,
                            // srLocation 13..27, srID 28..34 and VarPortion the last 5. A
                            // 20-character string fills srJur and srSiteNumber, but srLocation
                            // needs characters 13..27, so it and every later field become empty.
                            for( short lpLine=0; lpLine <= tFieldCount-1;lpLine++) 
                             {
                                 if (tFieldName(lpLine) != "VarPortion") {
                                     tSetFieldValue(lpLine, GetField(tFieldLength(lpLine)));
                                 } else if (tFieldName(lpLine) == "VarPortion") {
                                     tSetFieldValue(lpLine, GetField(-1));
                                 }
                             }
                        }
                    }
            #endregion

            #region Fields
		        #region srJur
                    /// <summary>
                    /// Width 3: "ABCD" stores "ABC"; "A" stores "A  " or, when trimming, "A".
                    /// </summary>
                    public string srJur {
                        get { return _srJur; }
                        set { 
                                if (value.Length > 3) 
                                {
		                            _srJur = value.Substring(0, 3);
	                            }
                                else 
                                {
                                    _srJur = GetAutoTrimmedField(value, 3);
                                }
                            }
                    }
       





                #endregion
		        #region srSiteNumber
                    /// <summary>
                    /// Width 10: values over 10 keep their first 10 characters untouched.
                    /// </summary>
                    public string srSiteNumber {
                        get { return _srSiteNumber; }
                        set { 
                                if (value.Length > 10) 
                                {
		                            _srSiteNumber = value.Substring(0, 10);
	                            }
                                else 
                                {
                                    _srSiteNumber = GetAutoTrimmedField(value, 10);
                                }
                            }
                    }
       





                #endregion
		        #region srLocation
                    /// <summary>
                    /// Width 15: a short value is padded to 15 or trimmed; a longer one is cut
                    /// without trimming.
                    /// </summary>
                    public string srLocation {
                        get { return _srLocation; }
                        set { 
                                if (value.Length > 15) 
                                {
		                            _srLocation = value.Substring(0, 15);
	                            }
                                else 
                                {
                                    _srLocation = GetAutoTrimmedField(value, 15);
                                }
                            }
                    }
       





                #endregion
		        #region srID
                    /// <summary>
                    /// Width 7, the same rule as the other identifiers.
                    /// </summary>
                    public string srID {
                        get { return _srID; }
                        set { 
                                if (value.Length > 7) 
                                {
		                            _srID = value.Substring(0, 7);
	                            }
                                else 
                                {
                                    _srID = GetAutoTrimmedField(value, 7);
                                }
                            }
                    }
       





                #endregion
		        #region VarPortion
                    /// <summary>
                    /// Stored as given, unpadded and untrimmed.
                    /// </summary>
                    public string VarPortion {
                        get { return _varPortion; }
                        set { _varPortion = value; }
                    }
       





                #endregion
            #endregion

        #endregion

        #region Class Interface

            #region Construction and Destruction
                /// <summary>
                /// Fields start empty with trimming off.
                /// </summary>
                public MSGSiteMatchListString()
		        {
		        }
            #endregion
            #region Governing Interfaces
            /// <summary>
            /// Marks the instance disposed and suppresses finalization.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                // Take yourself off the Finalization queue 
                // to prevent finalization code for this object
                System.GC.SuppressFinalize(this);
            }

                #region private/protected stuff
            /// <summary>
            /// A second call finds the flag set and changes nothing.
            /// </summary>
            private void Dispose(Boolean disposing)
            {
                if (!this._disposed) {
                    this._disposed = true;
                }
            }
                #endregion
            #endregion
            #region Control Properties

            #endregion

            #region tRec Properties and Methods

                #region generic tRec interface
                    /// <summary>
                    /// Index 4 must return "VarPortion" for tRecBuffer to read and write it as the
                    /// tail.
                    /// </summary>
                    public String tFieldName(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return "srJur";
                            case 1:
                                return "srSiteNumber";
                            case 2:
                                return "srLocation";
                            case 3:
                                return "srID";
                            case 4:
                                return "VarPortion";
                            default:
                                return string.Empty;
                        }
                    }

                    /// <summary>
                    /// Case-sensitive lookup; an unknown name returns -1.
                    /// </summary>
                    public Int16 tFieldByName(string fieldName)
                    {
                        switch (fieldName)
                        {
                            case "srJur":
                                return 0;
                            case "srSiteNumber":
                                return 1;
                            case "srLocation":
                                return 2;
                            case "srID":
                                return 3;
                            case "VarPortion":
                                return 4;
                            default:
                                return -1; //This is special... means we didn't find it!
                        }
                    }

                    /// <summary>
                    /// Running sums: 0, 3, 3+10=13, 13+15=28, 28+7=35. An unknown index returns 0.
                    /// </summary>
                    public Int16 tFieldStartPosition(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return 0;
                            case 1:
                                return 3;
                            case 2:
                                return 13;
                            case 3:
                                return 28;
                            case 4:
                                return 35;
                            default:
                                return 0;
                        }
                    }

                    /// <summary>
                    /// Widths used for padding and cutting; the tail length is not applied by
                    /// tRecBuffer. Start plus length is 35 + 16349 = 16384.
                    /// </summary>
                    public Int16 tFieldLength(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return 3;
                            case 1:
                                return 10;
                            case 2:
                                return 15;
                            case 3:
                                return 7;
                            case 4:
                                return 16349;
                            default:
                                return 0;
                        }
                    }

                    /// <summary>
                    /// Returns stored values; other indexes give empty.
                    /// </summary>
                    public String tGetFieldValue(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return srJur;
                            case 1:
                                return srSiteNumber;
                            case 2:
                                return srLocation;
                            case 3:
                                return srID;
                            case 4:
                                return VarPortion;
                            default:
                                return string.Empty;
                        }
                    }

                    /// <summary>
                    /// Goes through the setters so width rules apply; indexes with no case are
                    /// ignored.
                    /// </summary>
                    public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                srJur = fieldValue;
                                break;
                            case 1:
                                srSiteNumber = fieldValue;
                                break;
                            case 2:
                                srLocation = fieldValue;
                                break;
                            case 3:
                                srID = fieldValue;
                                break;
                            case 4:
                                VarPortion = fieldValue;
                                break;
                        }
                    }

                    /// <summary>
                    /// Clears through the setters, so srLocation becomes fifteen spaces unless
                    /// trimming is on, and VarPortion becomes empty.
                    /// </summary>
                    public void tClearRec()
                    {
                        for( short lpLine=0; lpLine <= tFieldCount; lpLine++ ) 
                        {
                            tSetFieldValue(lpLine, string.Empty);
                        }
                    }

		            /// <summary>
		            /// Copies through the source's serialized record; a null source, another type
		            /// or any exception clears the fields.
		            /// </summary>
		            public void tClone (object sourceRecObj)
		            {
			            try
			            {
                            if (sourceRecObj != null)
                            {
                                if (sourceRecObj.GetType().Name == this.GetType().Name)
                                {
                                    tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                                } else {
    				                tRecBuffer = string.Empty;
                                }
                            } else {
    				            tRecBuffer = string.Empty;
                            }
			            }
			            catch
			            {
                            tRecBuffer = string.Empty;
			            }
		            }
                #endregion
            #endregion

            #region Private stuff
                /// <summary>
                /// Trimming can leave a value shorter than its width; tRecBuffer pads it again on
                /// output.
                /// </summary>
                private String GetAutoTrimmedField (string fieldValue, Int16 fieldLength)
                {
                    if ( _autoTrimFields) {
                        return fieldValue.Trim();
                    } else {
                        return fieldValue.PadRight(fieldLength);
                    }
                }
 
                /// <summary>
                /// Clears the buffer before each read.
                /// </summary>
                private void PrepAddToRecord()
                {
                    _recordToBuild = string.Empty;
                }

                /// <summary>
                /// Appends the piece, padding it only when given a positive width.
                /// </summary>
                private void AddToRecord(String field, Int16 fieldLength)
                {
                    if (fieldLength > 0) {
                        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
                    } else {
                        _recordToBuild = _recordToBuild + field;
                    }
                }

                /// <summary>
                /// Resets the cursor to the first character.
                /// </summary>
                private void PrepGetField(String entireRecord)
                {
                     _recordToSplit = entireRecord;
                     _nextStartField = 1;
                }

                /// <summary>
                /// With a 35-character input, the cursor reaches 36 after srID and becomes -1, so
                /// VarPortion is empty.
                /// </summary>
                private String GetField (Int16 fieldLength)
                {
                    string result = string.Empty;

                    try
                    {
                       if( _nextStartField > 0) { //if nextStartField = -1 then we left the record bounds...
                            if (fieldLength > 0) {
                                result = _recordToSplit.Substring( _nextStartField - 1, fieldLength);
                                _nextStartField = (short)(_nextStartField + fieldLength);
                                if( _nextStartField > _recordToSplit.Length)
                                {
                                    _nextStartField = -1;
                                }
                            } else {
                                result = _recordToSplit.Substring( _nextStartField - 1 );
                                _nextStartField = -1;
                            }
                        }
                    }
                    catch  //Field is Empty
                    {
                        _nextStartField = -1;
                        return string.Empty;
                    }

                    return result;
                }
               
                /// <summary>
                /// Pads only builds under 35 characters, which the fixed fields prevent.
                /// </summary>
                private String GetRecord (Int16 smallestLength)
                {
                    string outRecord = string.Empty;
                    if (_recordToBuild.Length < smallestLength) {
                        if (smallestLength > 0) {
                            outRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                        } else {
                            outRecord = _recordToBuild;
                        }
                    } else {
                        outRecord = _recordToBuild;
                    }
                    return outRecord;
                }
            #endregion
        #endregion
    }

    /// <summary>
    /// Record of 20 fixed characters in three fields (3+10+7) followed by a VarPortion tail. It has
    /// no srLocation, so srID starts at offset 13 here instead of 28.
    /// </summary>
    [Serializable]
    public class MSGSiteReplyString : IDisposable, IZalveroCommonObject
    {
        #region Data Members
            private bool _disposed = false;
            /// <summary>
            /// 3+10+7 = 20; the padded fixed fields always reach it.
            /// </summary>
            private Int16 _fixedRecordLength = 20;
            /// <summary>
            /// Four indexes, 0..3, with index 3 as the tail.
            /// </summary>
            private int _fieldCount = 4;
            private bool _autoTrimFields = false;

    	    #region Field Declarations

                /// <summary>
                /// Kept within widths 3, 10 and 7 by their setters; the tail has no limit.
                /// </summary>
                private string _srJur = string.Empty;
                private string _srSiteNumber = string.Empty;
                private string _srID = string.Empty;
                private string _varPortion = string.Empty;

    	    #endregion

            /// <summary>
            /// Parse cursor and buffers, reset before each use.
            /// </summary>
            private String _recordToSplit = ""; 
            private short _nextStartField = 0; 
            private String _recordToBuild = "";

        #endregion

        #region Properties
            #region Control Properties
                    /// <summary>
                    /// Re-parses the current record so stored fields take on the new padding or
                    /// trimming mode.
                    /// </summary>
                    public bool AutoTrimFields {
                        get { return _autoTrimFields; } set {
                            _autoTrimFields = value; 
                            tRecBuffer = tRecBuffer;}
                    }

                    public Int32 tFieldCount {
                        get { return _fieldCount; }
                    }

                    public Int16 tFixedRecLen 
                    {
                        get {return _fixedRecordLength; }
                    }

                    /// <summary>
                    /// A read gives 20 fixed characters followed by VarPortion; a write cuts at
                    /// offsets 0, 3, 13 and 20.
                    /// </summary>
                    public String tRecBuffer 
                    {
                        get
                        {
                            //loop through building the record based on how the fields are defined...
                            PrepAddToRecord();
                            // Pads srJur, srSiteNumber and srID, then appends the tail as stored.
                            for( short lpLine=0; lpLine <= tFieldCount-1;lpLine++) 
                             {
                                 if (tFieldName(lpLine) != "VarPortion") {
                                     AddToRecord(tGetFieldValue(lpLine).PadRight(tFieldLength(lpLine)),-1);
                                 } else if (tFieldName(lpLine) == "VarPortion") {
                                     AddToRecord(tGetFieldValue(lpLine),-1);
                                }
                             }
                             return GetRecord(tFixedRecLen);
                        }
                        set
                        {
                            //Split the inbound string into its component parts.

                            PrepGetField(value);
                            // Example: a 26-character string gives srJur 0..2, srSiteNumber 3..12,
                            // srID 13..19 and VarPortion the last 6. A 15-character string fills
                            // the first two fields, but srID needs characters 13..19, so it and
                            // VarPortion become empty.
                            for( short lpLine=0; lpLine <= tFieldCount-1;lpLine++) 
                             {
                                 if (tFieldName(lpLine) != "VarPortion") {
                                     tSetFieldValue(lpLine, GetField(tFieldLength(lpLine)));
                                 } else if (tFieldName(lpLine) == "VarPortion") {
                                     tSetFieldValue(lpLine, GetField(-1));
                                 }
                             }
                        }
                    }
            #endregion

            #region Fields
		        #region srJur
                    /// <summary>
                    /// Width 3: longer values are cut, shorter ones padded or trimmed.
                    /// </summary>
                    public string srJur {
                        get { return _srJur; }
                        set { 
                                if (value.Length > 3) 
                                {
		                            _srJur = value.Substring(0, 3);
	                            }
                                else 
                                {
                                    _srJur = GetAutoTrimmedField(value, 3);
                                }
                            }
                    }
       





                #endregion
		        #region srSiteNumber
                    /// <summary>
                    /// Width 10, the same rule.
                    /// </summary>
                    public string srSiteNumber {
                        get { return _srSiteNumber; }
                        set { 
                                if (value.Length > 10) 
                                {
		                            _srSiteNumber = value.Substring(0, 10);
	                            }
                                else 
                                {
                                    _srSiteNumber = GetAutoTrimmedField(value, 10);
                                }
                            }
                    }
       





                #endregion
		        #region srID
                    /// <summary>
                    /// Width 7, the same rule.
                    /// </summary>
                    public string srID {
                        get { return _srID; }
                        set { 
                                if (value.Length > 7) 
                                {
		                            _srID = value.Substring(0, 7);
	                            }
                                else 
                                {
                                    _srID = GetAutoTrimmedField(value, 7);
                                }
                            }
                    }
       





                #endregion
		        #region VarPortion
                    /// <summary>
                    /// Stored as given, with no width rules.
                    /// </summary>
                    public string VarPortion {
                        get { return _varPortion; }
                        set { _varPortion = value; }
                    }
       





                #endregion
            #endregion

        #endregion

        #region Class Interface

            #region Construction and Destruction
                /// <summary>
                /// Fields start empty with trimming off.
                /// </summary>
                public MSGSiteReplyString()
		        {
		        }
            #endregion
            #region Governing Interfaces
            /// <summary>
            /// Marks the instance disposed and suppresses finalization.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                // Take yourself off the Finalization queue 
                // to prevent finalization code for this object
                System.GC.SuppressFinalize(this);
            }

                #region private/protected stuff
            /// <summary>
            /// A second call finds the flag set and changes nothing.
            /// </summary>
            private void Dispose(Boolean disposing)
            {
                if (!this._disposed) {
                    this._disposed = true;
                }
            }
                #endregion
            #endregion
            #region Control Properties

            #endregion

            #region tRec Properties and Methods

                #region generic tRec interface
                    /// <summary>
                    /// Index 3 returns "VarPortion", which makes it the tail in tRecBuffer.
                    /// </summary>
                    public String tFieldName(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return "srJur";
                            case 1:
                                return "srSiteNumber";
                            case 2:
                                return "srID";
                            case 3:
                                return "VarPortion";
                            default:
                                return string.Empty;
                        }
                    }

                    /// <summary>
                    /// Case-sensitive lookup; an unknown name returns -1.
                    /// </summary>
                    public Int16 tFieldByName(string fieldName)
                    {
                        switch (fieldName)
                        {
                            case "srJur":
                                return 0;
                            case "srSiteNumber":
                                return 1;
                            case "srID":
                                return 2;
                            case "VarPortion":
                                return 3;
                            default:
                                return -1; //This is special... means we didn't find it!
                        }
                    }

                    /// <summary>
                    /// Running sums: 0, 3, 3+10=13, 13+7=20. An unknown index returns 0.
                    /// </summary>
                    public Int16 tFieldStartPosition(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return 0;
                            case 1:
                                return 3;
                            case 2:
                                return 13;
                            case 3:
                                return 20;
                            default:
                                return 0;
                        }
                    }

                    /// <summary>
                    /// Start plus length for the tail is 20 + 16364 = 16384; tRecBuffer reads and
                    /// writes the tail whole.
                    /// </summary>
                    public Int16 tFieldLength(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return 3;
                            case 1:
                                return 10;
                            case 2:
                                return 7;
                            case 3:
                                return 16364;
                            default:
                                return 0;
                        }
                    }

                    /// <summary>
                    /// Returns stored values; other indexes give empty.
                    /// </summary>
                    public String tGetFieldValue(Int16 fieldNumber)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                return srJur;
                            case 1:
                                return srSiteNumber;
                            case 2:
                                return srID;
                            case 3:
                                return VarPortion;
                            default:
                                return string.Empty;
                        }
                    }

                    /// <summary>
                    /// Goes through the setters; indexes outside 0..3 are ignored.
                    /// </summary>
                    public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
                    {
                        switch (fieldNumber)
                        {
                            case 0:
                                srJur = fieldValue;
                                break;
                            case 1:
                                srSiteNumber = fieldValue;
                                break;
                            case 2:
                                srID = fieldValue;
                                break;
                            case 3:
                                VarPortion = fieldValue;
                                break;
                        }
                    }

                    /// <summary>
                    /// Clears through the setters: srSiteNumber becomes ten spaces unless trimming
                    /// is on, and VarPortion becomes empty.
                    /// </summary>
                    public void tClearRec()
                    {
                        for( short lpLine=0; lpLine <= tFieldCount; lpLine++ ) 
                        {
                            tSetFieldValue(lpLine, string.Empty);
                        }
                    }

		            /// <summary>
		            /// Copies through the serialized record; on a mismatch, null or an exception,
		            /// the fields are cleared.
		            /// </summary>
		            public void tClone (object sourceRecObj)
		            {
			            try
			            {
                            if (sourceRecObj != null)
                            {
                                if (sourceRecObj.GetType().Name == this.GetType().Name)
                                {
                                    tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                                } else {
    				                tRecBuffer = string.Empty;
                                }
                            } else {
    				            tRecBuffer = string.Empty;
                            }
			            }
			            catch
			            {
                            tRecBuffer = string.Empty;
			            }
		            }
                #endregion
            #endregion

            #region Private stuff
                /// <summary>
                /// Trimmed values are padded back to width when the record is built.
                /// </summary>
                private String GetAutoTrimmedField (string fieldValue, Int16 fieldLength)
                {
                    if ( _autoTrimFields) {
                        return fieldValue.Trim();
                    } else {
                        return fieldValue.PadRight(fieldLength);
                    }
                }
 
                /// <summary>
                /// Clears the buffer before each read.
                /// </summary>
                private void PrepAddToRecord()
                {
                    _recordToBuild = string.Empty;
                }

                /// <summary>
                /// A width of -1 means append as is.
                /// </summary>
                private void AddToRecord(String field, Int16 fieldLength)
                {
                    if (fieldLength > 0) {
                        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
                    } else {
                        _recordToBuild = _recordToBuild + field;
                    }
                }

                /// <summary>
                /// Cursor starts at 1, one-based.
                /// </summary>
                private void PrepGetField(String entireRecord)
                {
                     _recordToSplit = entireRecord;
                     _nextStartField = 1;
                }

                /// <summary>
                /// With an exactly 20-character input, the cursor becomes 21 &gt; 20 after srID, so
                /// the tail is read as empty.
                /// </summary>
                private String GetField (Int16 fieldLength)
                {
                    string result = string.Empty;

                    try
                    {
                       if( _nextStartField > 0) { //if nextStartField = -1 then we left the record bounds...
                            if (fieldLength > 0) {
                                result = _recordToSplit.Substring( _nextStartField - 1, fieldLength);
                                _nextStartField = (short)(_nextStartField + fieldLength);
                                if( _nextStartField > _recordToSplit.Length)
                                {
                                    _nextStartField = -1;
                                }
                            } else {
                                result = _recordToSplit.Substring( _nextStartField - 1 );
                                _nextStartField = -1;
                            }
                        }
                    }
                    catch  //Field is Empty
                    {
                        _nextStartField = -1;
                        return string.Empty;
                    }

                    return result;
                }
               
                /// <summary>
                /// Pads only a build under 20 characters, which the padded fixed fields prevent.
                /// </summary>
                private String GetRecord (Int16 smallestLength)
                {
                    string outRecord = string.Empty;
                    if (_recordToBuild.Length < smallestLength) {
                        if (smallestLength > 0) {
                            outRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                        } else {
                            outRecord = _recordToBuild;
                        }
                    } else {
                        outRecord = _recordToBuild;
                    }
                    return outRecord;
                }
            #endregion
        #endregion
    }
}
