/*
 * Holds one fixed-width text record of 32 fields, 504 characters in all, and converts between that
 * record string and one string property per field. Reading tRecBuffer pads each field to its width
 * and joins the fields in field-number order. Assigning tRecBuffer walks the same order, cutting
 * consecutive slices with the private parser state and passing each slice through the matching
 * property setter. The switch tables for name, number, start offset and width must stay aligned
 * with tGetFieldValue, tSetFieldValue, each setter's limit and _fixedRecordLength, so a change to
 * one field must be made in all of them. AutoTrimFields decides whether setters store values
 * trimmed or space-padded, and tClone and tClearRec rebuild the whole record through these same
 * paths.
 */
#pragma warning disable

namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
	/// Description: The E911.cs object contains the database record layout for an instance
	///				 of the E911 database file. It contains version dependent information such as table layouts
	///				 field usage and segment/element mappings. This file is delivered on a per
	///				 ICMS version delivery basis only. Its generic properties exist for the
	///				 purpose of moving data between different versions of ICMS.
	/// ICMS Version: 3.0.0.X
	/// </summary>
	[Serializable]
	public class E911 : IDisposable, IZalveroCommonObject
	{
        #region Private Members

            /// <summary>
            /// Equals the sum of the 32 widths in tFieldLength and the end of the last field (start
            /// 371 + width 133 = 504); tRecBuffer's getter pads its output up to this length.
            /// </summary>
            private readonly short _fixedRecordLength = 504;
            /// <summary>
            /// Number of fields that the loops in tRecBuffer and tClearRec visit, numbered 0 to 31;
            /// the switch tables cover exactly these numbers, and any other number maps to an empty
            /// name, zero width and no setter.
            /// </summary>
            private readonly int _fieldCount = 32;

            /// <summary>
            /// Set once by Dispose(bool), so a repeated Dispose call finds it true and does nothing
            /// more.
            /// </summary>
            private bool _disposed = false;

            /// <summary>
            /// When true, setters store values with spaces trimmed from both ends; when false,
            /// values shorter than their width are right-padded with spaces. It starts false, so a
            /// new instance pads.
            /// </summary>
            private bool _autoTrimFields;

            // Segment field elements
            private string _seq = string.Empty;
/// <summary>
/// Every setter truncates, so no backing field holds more than its width; they start as empty
/// strings, not padded, so a property read before any assignment returns an empty string even
/// though tRecBuffer would emit spaces for it.
/// </summary>
private string _aPU = string.Empty;
private string _dateReceived = string.Empty;
private string _timeReceived = string.Empty;
private string _filler1 = string.Empty;
private string _e911Date = string.Empty;
private string _e911Time = string.Empty;
private string _phoneNumber = string.Empty;
private string _customerName = string.Empty;
private string _location = string.Empty;
private string _streetNum = string.Empty;
private string _streetName = string.Empty;
private string _streetSuf = string.Empty;
private string _jur = string.Empty;
private string _cITY = string.Empty;
private string _state = string.Empty;
private string _zIP = string.Empty;
private string _streetApt = string.Empty;
private string _classofService = string.Empty;
private string _policeAgency = string.Empty;
private string _fireAgency = string.Empty;
private string _eMSAgency = string.Empty;
private string _latitude = string.Empty;
private string _longitude = string.Empty;
private string _elevation = string.Empty;
private string _uncertaintyFactor_COF = string.Empty;
private string _confidencePercent_COP = string.Empty;
private string _phoneCompanyID_CPF = string.Empty;
private string _emergencyServiceNumber = string.Empty;
private string _streetPreDir = string.Empty;
private string _streetPostDir = string.Empty;
/// <summary>
/// Last field of the layout: 133 characters from offset 371, which brings the record to 504.
/// </summary>
private string _filler = string.Empty;

        #endregion Private Members

        #region Properties

        /// <summary>
        /// Changing the flag re-applies the new rule to every value already stored, not only to
        /// values assigned later.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            { 
                _autoTrimFields = value;
                // Serializes the current fields and parses them straight back, so each value
                // passes through its setter again under the new flag: with trimming turned on, "AB
                // " becomes "AB"; with it turned off, "AB" in a 4-wide field becomes "AB  ".
                // Leading spaces removed while trimming was on do not come back.
                tRecBuffer = tRecBuffer;
            }
        }
        
        public int tFieldCount 
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Passed to GetRecord as the minimum length of the serialized record.
        /// </summary>
        public short tFixedRecLen 
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The getter builds into _recordToBuild and the setter reads from _recordToSplit and
        /// _nextStartField; each resets its own state at the start of the call.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears whatever an earlier read left behind; AddToRecord appends, so without
                // this reset each read would add another 504 characters to the result.
                PrepAddToRecord();

                // Appending in number order is what places each field at its tFieldStartPosition:
                // field 8 lands at 54 because fields 0 to 7 take 10+2+8+6+6+8+4+10 = 54
                // characters.
                for (short i = 0; i <= tFieldCount-1; i++)
                {
                    // A field named VarPortion would be appended unpadded, but none of the 32
                    // names matches, so every field takes the first branch. Each value is padded
                    // to its width there and passed with length -1, so AddToRecord appends it
                    // unchanged; because setters never store more than the width, each field
                    // contributes exactly its width.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }

                // With all 32 fields at full width the buffer is already 504 characters, so
                // GetRecord returns it unchanged and the result is always exactly 504 characters
                // long.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the one-based read position to 1 so slicing starts at the first character
                // of the new value.
                PrepGetField(value);

                // Slices follow the same order and widths as the getter. A short input loses the
                // field that runs past its end and all fields after it: with 100 characters,
                // fields 0 to 8 fill offsets 0 to 98, Location needs 45 characters from offset 99
                // and reads as empty, and so do fields 10 to 31. Characters beyond offset 503 are
                // ignored.
                for (short i = 0; i <= tFieldCount-1; i++)
                {
                    // Every slice goes through the public setter, so parsed values follow the
                    // AutoTrimFields rule; an empty slice becomes spaces of the field's width when
                    // trimming is off, or stays empty when it is on.
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }
        
        // Field value
        public string Seq
        {
            // Returns the stored value as is: it is 10 characters wide only if it was assigned
            // with trimming off; with trimming on, or before any assignment, it can be shorter.
            get
            {
                //should be 10
                return _seq;
            }
            set
            {
                // Values longer than 10 keep their first 10 characters and skip
                // GetAutoTrimmedField, so they are stored untrimmed even with AutoTrimFields on;
                // shorter values are trimmed or padded to 10. A null value throws at the Length
                // check.
                if (value.Length > 10)
                    _seq = value.Substring(0, 10);
                else
                    _seq = GetAutoTrimmedField(value, 10);
            }
        }
        
        // Field value
        public string APU
        {
            get
            {
                //should be 2
                return _aPU;
            }
            set
            {
                // Same rule at width 2: "ABC" is stored as "AB", and "A" as "A " with trimming off
                // or "A" with it on.
                if (value.Length > 2)
                    _aPU = value.Substring(0, 2);
                else
                    _aPU = GetAutoTrimmedField(value, 2);
            }
        }
        
        // Field value
        public string DateReceived
        {
            get
            {
                //should be 8
                return _dateReceived;
            }
            set
            {
                // A 12-character value keeps its first 8 characters; the other 4 are dropped
                // without any error.
                if (value.Length > 8)
                    _dateReceived = value.Substring(0, 8);
                else
                    _dateReceived = GetAutoTrimmedField(value, 8);
            }
        }
        
        // Field value
        public string TimeReceived
        {
            get
            {
                //should be 6
                return _timeReceived;
            }
            set
            {
                if (value.Length > 6)
                    _timeReceived = value.Substring(0, 6);
                else
                    _timeReceived = GetAutoTrimmedField(value, 6);
            }
        }
        
        // Field value
        public string Filler1
        {
            get
            {
                //should be 6
                return _filler1;
            }
            set
            {
                // Filler1 holds 6 characters at offset 26 and is treated like any other text
                // field, including the trim rule.
                if (value.Length > 6)
                    _filler1 = value.Substring(0, 6);
                else
                    _filler1 = GetAutoTrimmedField(value, 6);
            }
        }
        
        // Field value
        public string E911Date
        {
            get
            {
                //should be 8
                return _e911Date;
            }
            set
            {
                if (value.Length > 8)
                    _e911Date = value.Substring(0, 8);
                else
                    _e911Date = GetAutoTrimmedField(value, 8);
            }
        }
        
        // Field value
        public string E911Time
        {
            get
            {
                //should be 4
                return _e911Time;
            }
            set
            {
                // Width 4 at offset 40; a 6-character value keeps only its first 4 characters.
                if (value.Length > 4)
                    _e911Time = value.Substring(0, 4);
                else
                    _e911Time = GetAutoTrimmedField(value, 4);
            }
        }
        
        // Field value
        public string PhoneNumber
        {
            get
            {
                //should be 10
                return _phoneNumber;
            }
            set
            {
                if (value.Length > 10)
                    _phoneNumber = value.Substring(0, 10);
                else
                    _phoneNumber = GetAutoTrimmedField(value, 10);
            }
        }
        
        // Field value
        public string CustomerName
        {
            get
            {
                //should be 45
                return _customerName;
            }
            set
            {
                // Width 45 at offset 54; a 50-character value loses its last 5 characters.
                if (value.Length > 45)
                    _customerName = value.Substring(0, 45);
                else
                    _customerName = GetAutoTrimmedField(value, 45);
            }
        }
        
        // Field value
        public string Location
        {
            get
            {
                //should be 45
                return _location;
            }
            set
            {
                // Same width as CustomerName, placed right after it at offset 99 = 54 + 45.
                if (value.Length > 45)
                    _location = value.Substring(0, 45);
                else
                    _location = GetAutoTrimmedField(value, 45);
            }
        }
        
        // Field value
        public string StreetNum
        {
            get
            {
                //should be 6
                return _streetNum;
            }
            set
            {
                if (value.Length > 6)
                    _streetNum = value.Substring(0, 6);
                else
                    _streetNum = GetAutoTrimmedField(value, 6);
            }
        }
        
        // Field value
        public string StreetName
        {
            get
            {
                //should be 25
                return _streetName;
            }
            set
            {
                // Width 25 at offset 150; a value that already has trailing spaces keeps them only
                // while trimming is off.
                if (value.Length > 25)
                    _streetName = value.Substring(0, 25);
                else
                    _streetName = GetAutoTrimmedField(value, 25);
            }
        }
        
        // Field value
        public string StreetSuf
        {
            get
            {
                //should be 4
                return _streetSuf;
            }
            set
            {
                if (value.Length > 4)
                    _streetSuf = value.Substring(0, 4);
                else
                    _streetSuf = GetAutoTrimmedField(value, 4);
            }
        }
        
        // Field value
        public string Jur
        {
            get
            {
                //should be 3
                return _jur;
            }
            set
            {
                if (value.Length > 3)
                    _jur = value.Substring(0, 3);
                else
                    _jur = GetAutoTrimmedField(value, 3);
            }
        }
        
        // Field value
        public string CITY
        {
            get
            {
                //should be 25
                return _cITY;
            }
            set
            {
                // Width 25 at offset 182; the property name is matched exactly as "CITY" by
                // tFieldByName.
                if (value.Length > 25)
                    _cITY = value.Substring(0, 25);
                else
                    _cITY = GetAutoTrimmedField(value, 25);
            }
        }
        
        // Field value
        public string State
        {
            get
            {
                //should be 2
                return _state;
            }
            set
            {
                if (value.Length > 2)
                    _state = value.Substring(0, 2);
                else
                    _state = GetAutoTrimmedField(value, 2);
            }
        }
        
        // Field value
        public string ZIP
        {
            get
            {
                //should be 10
                return _zIP;
            }
            set
            {
                // Width 10 at offset 209; a 5-character value gains 5 trailing spaces when
                // trimming is off.
                if (value.Length > 10)
                    _zIP = value.Substring(0, 10);
                else
                    _zIP = GetAutoTrimmedField(value, 10);
            }
        }
        
        // Field value
        public string StreetApt
        {
            get
            {
                //should be 5
                return _streetApt;
            }
            set
            {
                if (value.Length > 5)
                    _streetApt = value.Substring(0, 5);
                else
                    _streetApt = GetAutoTrimmedField(value, 5);
            }
        }
        
        // Field value
        public string ClassofService
        {
            get
            {
                //should be 4
                return _classofService;
            }
            set
            {
                if (value.Length > 4)
                    _classofService = value.Substring(0, 4);
                else
                    _classofService = GetAutoTrimmedField(value, 4);
            }
        }
        
        // Field value
        public string PoliceAgency
        {
            get
            {
                //should be 31
                return _policeAgency;
            }
            set
            {
                // PoliceAgency, FireAgency and EMSAgency each take 31 characters, at offsets 228,
                // 259 and 290.
                if (value.Length > 31)
                    _policeAgency = value.Substring(0, 31);
                else
                    _policeAgency = GetAutoTrimmedField(value, 31);
            }
        }
        
        // Field value
        public string FireAgency
        {
            get
            {
                //should be 31
                return _fireAgency;
            }
            set
            {
                if (value.Length > 31)
                    _fireAgency = value.Substring(0, 31);
                else
                    _fireAgency = GetAutoTrimmedField(value, 31);
            }
        }
        
        // Field value
        public string EMSAgency
        {
            get
            {
                //should be 31
                return _eMSAgency;
            }
            set
            {
                if (value.Length > 31)
                    _eMSAgency = value.Substring(0, 31);
                else
                    _eMSAgency = GetAutoTrimmedField(value, 31);
            }
        }
        
        // Field value
        public string Latitude
        {
            get
            {
                //should be 11
                return _latitude;
            }
            set
            {
                // Stored as plain text of width 11; no check is made that the value is numeric.
                if (value.Length > 11)
                    _latitude = value.Substring(0, 11);
                else
                    _latitude = GetAutoTrimmedField(value, 11);
            }
        }
        
        // Field value
        public string Longitude
        {
            get
            {
                //should be 11
                return _longitude;
            }
            set
            {
                if (value.Length > 11)
                    _longitude = value.Substring(0, 11);
                else
                    _longitude = GetAutoTrimmedField(value, 11);
            }
        }
        
        // Field value
        public string Elevation
        {
            get
            {
                //should be 6
                return _elevation;
            }
            set
            {
                if (value.Length > 6)
                    _elevation = value.Substring(0, 6);
                else
                    _elevation = GetAutoTrimmedField(value, 6);
            }
        }
        
        // Field value
        public string UncertaintyFactor_COF
        {
            get
            {
                //should be 7
                return _uncertaintyFactor_COF;
            }
            set
            {
                // Width 7 at offset 349; an 8-character value keeps its first 7 characters.
                if (value.Length > 7)
                    _uncertaintyFactor_COF = value.Substring(0, 7);
                else
                    _uncertaintyFactor_COF = GetAutoTrimmedField(value, 7);
            }
        }
        
        // Field value
        public string ConfidencePercent_COP
        {
            get
            {
                //should be 3
                return _confidencePercent_COP;
            }
            set
            {
                // Width 3 at offset 356.
                if (value.Length > 3)
                    _confidencePercent_COP = value.Substring(0, 3);
                else
                    _confidencePercent_COP = GetAutoTrimmedField(value, 3);
            }
        }
        
        // Field value
        public string PhoneCompanyID_CPF
        {
            get
            {
                //should be 5
                return _phoneCompanyID_CPF;
            }
            set
            {
                if (value.Length > 5)
                    _phoneCompanyID_CPF = value.Substring(0, 5);
                else
                    _phoneCompanyID_CPF = GetAutoTrimmedField(value, 5);
            }
        }
        
        // Field value
        public string EmergencyServiceNumber
        {
            get
            {
                //should be 3
                return _emergencyServiceNumber;
            }
            set
            {
                // Width 3 at offset 364.
                if (value.Length > 3)
                    _emergencyServiceNumber = value.Substring(0, 3);
                else
                    _emergencyServiceNumber = GetAutoTrimmedField(value, 3);
            }
        }
        
        // Field value
        public string StreetPreDir
        {
            get
            {
                //should be 2
                return _streetPreDir;
            }
            set
            {
                // StreetPreDir and StreetPostDir take 2 characters each, at offsets 367 and 369,
                // just before Filler.
                if (value.Length > 2)
                    _streetPreDir = value.Substring(0, 2);
                else
                    _streetPreDir = GetAutoTrimmedField(value, 2);
            }
        }
        
        // Field value
        public string StreetPostDir
        {
            get
            {
                //should be 2
                return _streetPostDir;
            }
            set
            {
                if (value.Length > 2)
                    _streetPostDir = value.Substring(0, 2);
                else
                    _streetPostDir = GetAutoTrimmedField(value, 2);
            }
        }
        
        // Field value
        public string Filler
        {
            get
            {
                //should be 133
                return _filler;
            }
            set
            {
                // A value of exactly 133 characters still goes through GetAutoTrimmedField, so
                // with trimming on its surrounding spaces are removed even though it fits;
                // tRecBuffer's getter pads it back to 133 on output.
                if (value.Length > 133)
                    _filler = value.Substring(0, 133);
                else
                    _filler = GetAutoTrimmedField(value, 133);
            }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Fields start as empty strings and AutoTrimFields starts false; nothing is parsed until
        /// tRecBuffer is assigned.
        /// </summary>
        public E911()
        {
        }
        #endregion Constructors
		
		#region Disposal
		public void Dispose()
		{
			// Dispose(bool) only sets _disposed; SuppressFinalize then tells the runtime not to
			// run a finalizer for this instance.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool disposing)
		{ 
			// The check makes every Dispose call after the first do nothing.
			if (!_disposed) 
            {
				_disposed = true;
			}
		}
		#endregion Disposal

        #region Utility Html Help
        //Utilitiy Code Start
            public string tFieldName(short fieldNumber)
            {
                // Maps field numbers 0 to 31 to the property names used by tFieldByName in
                // reverse; any other number, including a negative one, gives an empty string.
                switch (fieldNumber)
                {
                case 0:
                    return("Seq");
                case 1:
                    return("APU");
                case 2:
                    return("DateReceived");
                case 3:
                    return("TimeReceived");
                case 4:
                    return("Filler1");
                case 5:
                    return("E911Date");
                case 6:
                    return("E911Time");
                case 7:
                    return("PhoneNumber");
                case 8:
                    return("CustomerName");
                case 9:
                    return("Location");
                case 10:
                    return("StreetNum");
                case 11:
                    return("StreetName");
                case 12:
                    return("StreetSuf");
                case 13:
                    return("Jur");
                case 14:
                    return("CITY");
                case 15:
                    return("State");
                case 16:
                    return("ZIP");
                case 17:
                    return("StreetApt");
                case 18:
                    return("ClassofService");
                case 19:
                    return("PoliceAgency");
                case 20:
                    return("FireAgency");
                case 21:
                    return("EMSAgency");
                case 22:
                    return("Latitude");
                case 23:
                    return("Longitude");
                case 24:
                    return("Elevation");
                case 25:
                    return("UncertaintyFactor_COF");
                case 26:
                    return("ConfidencePercent_COP");
                case 27:
                    return("PhoneCompanyID_CPF");
                case 28:
                    return("EmergencyServiceNumber");
                case 29:
                    return("StreetPreDir");
                case 30:
                    return("StreetPostDir");
                case 31:
                    return("Filler");
                default: 
                    return(string.Empty);
                }
            }
            
            public short tFieldByName(string fieldName)
            {
                // Exact, case-sensitive match on the property name, the inverse of tFieldName:
                // "CITY" gives 14 but "City" gives -1, so callers must check for -1 before using
                // the result as a field number.
                switch (fieldName)
                {
                case "Seq":
                    return 0;
                case "APU":
                    return 1;
                case "DateReceived":
                    return 2;
                case "TimeReceived":
                    return 3;
                case "Filler1":
                    return 4;
                case "E911Date":
                    return 5;
                case "E911Time":
                    return 6;
                case "PhoneNumber":
                    return 7;
                case "CustomerName":
                    return 8;
                case "Location":
                    return 9;
                case "StreetNum":
                    return 10;
                case "StreetName":
                    return 11;
                case "StreetSuf":
                    return 12;
                case "Jur":
                    return 13;
                case "CITY":
                    return 14;
                case "State":
                    return 15;
                case "ZIP":
                    return 16;
                case "StreetApt":
                    return 17;
                case "ClassofService":
                    return 18;
                case "PoliceAgency":
                    return 19;
                case "FireAgency":
                    return 20;
                case "EMSAgency":
                    return 21;
                case "Latitude":
                    return 22;
                case "Longitude":
                    return 23;
                case "Elevation":
                    return 24;
                case "UncertaintyFactor_COF":
                    return 25;
                case "ConfidencePercent_COP":
                    return 26;
                case "PhoneCompanyID_CPF":
                    return 27;
                case "EmergencyServiceNumber":
                    return 28;
                case "StreetPreDir":
                    return 29;
                case "StreetPostDir":
                    return 30;
               case "Filler":
                    return 31;
                default: 
                    return(-1);
                }
            }

            public short tFieldStartPosition(short fieldNumber)
            {
                // Zero-based offsets, each equal to the previous start plus the previous width:
                // field 9 starts at 99 = 54 + 45. Unknown numbers return 0, the same as field 0,
                // so a result of 0 alone does not show that the field exists.
                switch (fieldNumber)
                {
                case 0:
                    return(0);
                case 1:
                    return(10);
                case 2:
                    return(12);
                case 3:
                    return(20);
                case 4:
                    return(26);
                case 5:
                    return(32);
                case 6:
                    return(40);
                case 7:
                    return(44);
                case 8:
                    return(54);
                case 9:
                    return(99);
                case 10:
                    return(144);
                case 11:
                    return(150);
                case 12:
                    return(175);
                case 13:
                    return(179);
                case 14:
                    return(182);
                case 15:
                    return(207);
                case 16:
                    return(209);
                case 17:
                    return(219);
                case 18:
                    return(224);
                case 19:
                    return(228);
                case 20:
                    return(259);
                case 21:
                    return(290);
                case 22:
                    return(321);
                case 23:
                    return(332);
                case 24:
                    return(343);
                case 25:
                    return(349);
                case 26:
                    return(356);
                case 27:
                    return(359);
                case 28:
                    return(364);
                case 29:
                    return(367);
                case 30:
                    return(369);
                case 31:
                    return(371);
                default: 
                    return 0;

                }
            }
            public short tFieldLength(short fieldNumber)
            {
                // Widths that tRecBuffer uses to pad on output and to slice on input; they must
                // match the setter limits and tFieldStartPosition, and they sum to 504. Unknown
                // numbers give 0, which GetField would read as "the rest of the record".
                switch (fieldNumber)
                {
                case 0:
                    return(10);
                case 1:
                    return(2);
                case 2:
                    return(8);
                case 3:
                    return(6);
                case 4:
                    return(6);
                case 5:
                    return(8);
                case 6:
                    return(4);
                case 7:
                    return(10);
                case 8:
                    return(45);
                case 9:
                    return(45);
                case 10:
                    return(6);
                case 11:
                    return(25);
                case 12:
                    return(4);
                case 13:
                    return(3);
                case 14:
                    return(25);
                case 15:
                    return(2);
                case 16:
                    return(10);
                case 17:
                    return(5);
                case 18:
                    return(4);
                case 19:
                    return(31);
                case 20:
                    return(31);
                case 21:
                    return(31);
                case 22:
                    return(11);
                case 23:
                    return(11);
                case 24:
                    return(6);
                case 25:
                    return(7);
                case 26:
                    return(3);
                case 27:
                    return(5);
                case 28:
                    return(3);
                case 29:
                    return(2);
                case 30:
                    return(2);
                case 31:
                    return(133);
                default: 
                    return(0);
                }
            }
        //Utilitiy Code Complete
        #endregion Utility Html Help
         
        #region Mapped Field Pairs

        // Field value mapping
        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the public getters, so values come back as stored, trimmed or padded;
            // numbers outside 0 to 31 return an empty string.
            switch (fieldNumber)
            {
                // Segment field elements
                case 0:
                      return (Seq);
                case 1:
                      return (APU);
                case 2:
                      return (DateReceived);
                case 3:
                      return (TimeReceived);
                case 4:
                      return (Filler1);
                case 5:
                      return (E911Date);
                case 6:
                      return (E911Time);
                case 7:
                      return (PhoneNumber);
                case 8:
                      return (CustomerName);
                case 9:
                      return (Location);
                case 10:
                      return (StreetNum);
                case 11:
                      return (StreetName);
                case 12:
                      return (StreetSuf);
                case 13:
                      return (Jur);
                case 14:
                      return (CITY);
                case 15:
                      return (State);
                case 16:
                      return (ZIP);
                case 17:
                      return (StreetApt);
                case 18:
                      return (ClassofService);
                case 19:
                      return (PoliceAgency);
                case 20:
                      return (FireAgency);
                case 21:
                      return (EMSAgency);
                case 22:
                      return (Latitude);
                case 23:
                      return (Longitude);
                case 24:
                      return (Elevation);
                case 25:
                      return (UncertaintyFactor_COF);
                case 26:
                      return (ConfidencePercent_COP);
                case 27:
                      return (PhoneCompanyID_CPF);
                case 28:
                      return (EmergencyServiceNumber);
                case 29:
                      return (StreetPreDir);
                case 30:
                      return (StreetPostDir);
                case 31:
                      return (Filler);

                default: 
                    return(string.Empty);
            }
        }
        
        // Field value mapping
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes through the public setters, so truncation and the trim rule apply exactly as
            // for direct assignment; numbers outside 0 to 31 are ignored without error.
            switch (fieldNumber)
            {
                // Segment field elements
                case 0:
                      Seq = fieldValue;
                      break;
                case 1:
                      APU = fieldValue;
                      break;
                case 2:
                      DateReceived = fieldValue;
                      break;
                case 3:
                      TimeReceived = fieldValue;
                      break;
                case 4:
                      Filler1 = fieldValue;
                      break;
                case 5:
                      E911Date = fieldValue;
                      break;
                case 6:
                      E911Time = fieldValue;
                      break;
                case 7:
                      PhoneNumber = fieldValue;
                      break;
                case 8:
                      CustomerName = fieldValue;
                      break;
                case 9:
                      Location = fieldValue;
                      break;
                case 10:
                      StreetNum = fieldValue;
                      break;
                case 11:
                      StreetName = fieldValue;
                      break;
                case 12:
                      StreetSuf = fieldValue;
                      break;
                case 13:
                      Jur = fieldValue;
                      break;
                case 14:
                      CITY = fieldValue;
                      break;
                case 15:
                      State = fieldValue;
                      break;
                case 16:
                      ZIP = fieldValue;
                      break;
                case 17:
                      StreetApt = fieldValue;
                      break;
                case 18:
                      ClassofService = fieldValue;
                      break;
                case 19:
                      PoliceAgency = fieldValue;
                      break;
                case 20:
                      FireAgency = fieldValue;
                      break;
                case 21:
                      EMSAgency = fieldValue;
                      break;
                case 22:
                      Latitude = fieldValue;
                      break;
                case 23:
                      Longitude = fieldValue;
                      break;
                case 24:
                      Elevation = fieldValue;
                      break;
                case 25:
                      UncertaintyFactor_COF = fieldValue;
                      break;
                case 26:
                      ConfidencePercent_COP = fieldValue;
                      break;
                case 27:
                      PhoneCompanyID_CPF = fieldValue;
                      break;
                case 28:
                      EmergencyServiceNumber = fieldValue;
                      break;
                case 29:
                      StreetPreDir = fieldValue;
                      break;
                case 30:
                      StreetPostDir = fieldValue;
                      break;
                case 31:
                      Filler = fieldValue;
                      break;

               default: 
                   break;
            }    
        }      
        #endregion

        #region Methods

        public void tClearRec()
        {
            // Each field is set to empty through its setter, leaving spaces of its width with
            // trimming off or an empty string with it on; tRecBuffer then yields 504 spaces either
            // way.
            for(short i = 0; i <= tFieldCount-1; i++)
            {

               tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its serialized string and parsing it here; every
        /// failure path clears this record instead of leaving it partly copied.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so a class named E911 from any
                    // namespace passes; if it has no public tRecBuffer property, GetProperty
                    // returns null and the resulting exception lands in the catch below.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copying the serialized string instead of individual fields means the
                        // source's trim setting does not carry over: values are stored again under
                        // this instance's AutoTrimFields.
                        tRecBuffer = (string)sourceRecObj.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty record makes the first slice fail, so every field is
                        // set to empty, the same result as tClearRec.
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
                // Any exception from reflection, the cast or parsing ends here and clears the
                // record in the same way.
                tRecBuffer = string.Empty;
            }
            
        }
           
        /// <summary>
        /// Setters call this only for values no longer than fieldLength. Trim removes spaces at
        /// both ends, so "  12 " becomes "12"; without trimming, "12" with a width of 6 becomes "12
        /// ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        { 
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion Methods
        
		#region Record Parser Variables
		/// <summary>
		/// Input being parsed by the tRecBuffer setter, stored by PrepGetField.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based position of the next slice, or -1 once parsing has passed the end or a slice
		/// failed; while it is -1, GetField returns empty until PrepGetField resets it. Its largest
		/// value here is 505.
		/// </summary>
		private short _nextStartField = 1;
		/// <summary>
		/// Output being built by the tRecBuffer getter; emptied by PrepAddToRecord and then
		/// appended to field by field.
		/// </summary>
		private string _recordToBuild = string.Empty;
		#endregion Record Parser Variables
		
		#region Record Parser Methods
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// A positive length pads the field to that width but does not cut a longer one; zero or a
		/// negative length appends the field as given, which is how tRecBuffer calls it.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}
		
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Starts at 1, not 0, because GetField subtracts 1 to get the zero-based Substring
			// index.
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next fieldLength characters and advances past them; with fieldLength 0 or
		/// less it returns everything that remains and ends parsing.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string @field = string.Empty;
			try
			{
				// After the position becomes -1, the field stays empty and the position is not
				// changed.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain, or when
						// the record is null; the catch then returns empty, so a partial field is
						// dropped instead of being returned short.
						@field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						// Ending exactly at the last character leaves the position one past the
						// end: with a 504-character record, after Filler the position is 505 >
						// 504, so it becomes -1 and any later call returns empty without throwing.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						@field = _recordToSplit.Substring(_nextStartField - 1);
						// Everything left has been consumed, so later calls return empty.
						_nextStartField = -1;
					}
				}
				return @field;
			}
			catch
			{
				// Stops parsing, so this field and every field after it read as empty strings.
				_nextStartField = -1;
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Pads a short buffer with spaces up to smallestLength; a longer buffer is returned whole
		/// and never cut, and a smallestLength of 0 or less returns the buffer unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string entireRecord = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				// For example, a 500-character buffer with smallestLength 504 gains 4 trailing
				// spaces; the Substring then keeps exactly those 504 characters.
				if (smallestLength > 0)
					entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					entireRecord = _recordToBuild;
			}
			else
			{
				entireRecord = _recordToBuild;
			}
			return entireRecord;
		}
		#endregion Record Parser Methods
	}
}
