/*
 * Holds one fixed-width detail export record of 38 text fields, 235 characters long, and converts
 * between that record string and per-field properties. Writing tRecBuffer walks fields 0 to 37 in
 * order and cuts the string into consecutive slices whose widths come from tFieldLength. Each
 * slice is stored through tSetFieldValue and so through the matching property setter. Reading
 * tRecBuffer pads every field to its width and joins them in the same order. The private cursor
 * and builder fields are mutable scratch state shared by those two passes. The number-indexed
 * t-methods let callers handle the record by field number or name, and AutoTrimFields decides
 * whether stored values keep their padding or are trimmed.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked Serializable, so every private field below is part of the serialized state, including
    /// the parsing cursor and the build buffer. Every property setter caps its value at the field
    /// width, so the built record is exactly 235 characters. That total is 7 + 7 for the two
    /// leading IDs, plus five pay groups of 4 + 5 + 8 + 6 + 6 + 8 = 37 each (185), plus 8 + 8 + 1 +
    /// 8 + 4 + 7 = 36 for the trailing fields.
    /// </summary>
    [Serializable()]
    public class MuniSmartDetailExportString : IDisposable, IZalveroCommonObject
    {
		#region " Private Variables "

		/// <summary>
		/// Set by Dispose and read only by Dispose(bool); the properties and t-methods do not check
		/// it, so they keep working after disposal.
		/// </summary>
		private bool _disposed;

        /// <summary>
        /// When true, setters store values trimmed rather than padded to width. Changing it through
        /// AutoTrimFields re-parses the record, so existing values follow the new mode.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// The string being split by the tRecBuffer setter; set in PrepGetField and sliced by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField slice starts. A value of -1
        /// means the record is used up or a read failed, and every later GetField then returns an
        /// empty string.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulates the record during the tRecBuffer getter; reset by PrepAddToRecord and
        /// returned by GetRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Backing stores for the 38 fields, in record order. The setters keep each one no longer
        /// than its width (7 here), and exactly that width when auto-trim is off. They start as
        /// empty strings, not padded blanks, until a setter runs.
        /// </summary>
        private string _personnelID = String.Empty;
        private string _customerID = String.Empty;
        private string _payCode1 = String.Empty;
        private string _hoursPaid1 = String.Empty;
        private string _ratePaid1 = String.Empty;
        private string _adminFee1 = String.Empty;
        private string _miscFee1 = String.Empty;
        private string _subTotal1 = String.Empty;
        private string _payCode2 = String.Empty;
        private string _hoursPaid2 = String.Empty;
        private string _ratePaid2 = String.Empty;
        private string _adminFee2 = String.Empty;
        private string _miscFee2 = String.Empty;
        private string _subTotal2 = String.Empty;
        private string _payCode3 = String.Empty;
        private string _hoursPaid3 = String.Empty;
        private string _ratePaid3 = String.Empty;
        private string _adminFee3 = String.Empty;
        private string _miscFee3 = String.Empty;
        private string _subTotal3 = String.Empty;
        private string _payCode4 = String.Empty;
        private string _hoursPaid4 = String.Empty;
        private string _ratePaid4 = String.Empty;
        private string _adminFee4 = String.Empty;
        private string _miscFee4 = String.Empty;
        private string _subTotal4 = String.Empty;
        private string _payCode5 = String.Empty;
        private string _hoursPaid5 = String.Empty;
        private string _ratePaid5 = String.Empty;
        private string _adminFee5 = String.Empty;
        private string _miscFee5 = String.Empty;
        private string _subTotal5 = String.Empty;
        /// <summary>
        /// The fields after the five pay groups occupy offsets 199 to 234: two dates of 8, one flag
        /// of 1, a date of 8, a time of 4 and an ID of 7.
        /// </summary>
        private string _workEndDate = String.Empty;
        private string _workStartDate = String.Empty;
        private string _cruiserUsedYN = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;

        /// <summary>
        /// Minimum length GetRecord pads the built record to. It equals the sum of all 38 widths,
        /// so a record built from capped fields comes out at exactly this length.
        /// </summary>
        private Int16 _fixedRecordLength = 235;
        /// <summary>
        /// Number of fields, so valid field numbers run 0 to 37. Every loop over fields uses this
        /// as its bound, so it must agree with the switch tables in the tField methods.
        /// </summary>
        private int _fieldCount = 38;
        
        #endregion

        #region " Constructors - Destructors "

        /// <summary>
        /// Starts with all backing fields empty. tRecBuffer still returns 235 characters because
        /// its getter pads each field.
        /// </summary>
        public MuniSmartDetailExportString()
        {
        }

	    /// <summary>
	    /// Follows the dispose pattern and removes the instance from finalization. The class holds
	    /// no disposable members, so disposing only sets the flag.
	    /// </summary>
	    public void Dispose()
	    {
		    Dispose(true);
		    GC.SuppressFinalize(this);
	    }

	    private void Dispose(bool disposing)
	    {
		    // Guards against repeated Dispose calls; the disposing argument is not used, so both
		    // paths only set the flag.
		    if (!this._disposed)
		    {
			    this._disposed = true;
		    }
	    }

        #endregion
        #region " Public Methods - Record Specific "

        #region " tField "

        /// <summary>
        /// Maps a field number 0 to 37 to its name; any other number, negatives included, gives an
        /// empty string. The names match the property names and the strings tFieldByName accepts.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PersonnelID";
                case 1:
                    return "CustomerID";
                case 2:
                    return "PayCode1";
                case 3:
                    return "HoursPaid1";
                case 4:
                    return "RatePaid1";
                case 5:
                    return "AdminFee1";
                case 6:
                    return "MiscFee1";
                case 7:
                    return "SubTotal1";
                case 8:
                    return "PayCode2";
                case 9:
                    return "HoursPaid2";
                case 10:
                    return "RatePaid2";
                case 11:
                    return "AdminFee2";
                case 12:
                    return "MiscFee2";
                case 13:
                    return "SubTotal2";
                case 14:
                    return "PayCode3";
                case 15:
                    return "HoursPaid3";
                case 16:
                    return "RatePaid3";
                case 17:
                    return "AdminFee3";
                case 18:
                    return "MiscFee3";
                case 19:
                    return "SubTotal3";
                case 20:
                    return "PayCode4";
                case 21:
                    return "HoursPaid4";
                case 22:
                    return "RatePaid4";
                case 23:
                    return "AdminFee4";
                case 24:
                    return "MiscFee4";
                case 25:
                    return "SubTotal4";
                case 26:
                    return "PayCode5";
                case 27:
                    return "HoursPaid5";
                case 28:
                    return "RatePaid5";
                case 29:
                    return "AdminFee5";
                case 30:
                    return "MiscFee5";
                case 31:
                    return "SubTotal5";
                case 32:
                    return "WorkEndDate";
                case 33:
                    return "WorkStartDate";
                case 34:
                    return "CruiserUsedYN";
                case 35:
                    return "CreatedDate";
                case 36:
                    return "CreatedTime";
                case 37:
                    return "CreatedID";
                default:
                    return String.Empty;
            }
        }
        
        /// <summary>
        /// Inverse of tFieldName: returns the field number for an exact, case-sensitive name, or -1
        /// for anything else. For example, "CustomerID" gives 1 but "customerid" gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PersonnelID":
                    return 0;
                case "CustomerID":
                    return 1;
                case "PayCode1":
                    return 2;
                case "HoursPaid1":
                    return 3;
                case "RatePaid1":
                    return 4;
                case "AdminFee1":
                    return 5;
                case "MiscFee1":
                    return 6;
                case "SubTotal1":
                    return 7;
                case "PayCode2":
                    return 8;
                case "HoursPaid2":
                    return 9;
                case "RatePaid2":
                    return 10;
                case "AdminFee2":
                    return 11;
                case "MiscFee2":
                    return 12;
                case "SubTotal2":
                    return 13;
                case "PayCode3":
                    return 14;
                case "HoursPaid3":
                    return 15;
                case "RatePaid3":
                    return 16;
                case "AdminFee3":
                    return 17;
                case "MiscFee3":
                    return 18;
                case "SubTotal3":
                    return 19;
                case "PayCode4":
                    return 20;
                case "HoursPaid4":
                    return 21;
                case "RatePaid4":
                    return 22;
                case "AdminFee4":
                    return 23;
                case "MiscFee4":
                    return 24;
                case "SubTotal4":
                    return 25;
                case "PayCode5":
                    return 26;
                case "HoursPaid5":
                    return 27;
                case "RatePaid5":
                    return 28;
                case "AdminFee5":
                    return 29;
                case "MiscFee5":
                    return 30;
                case "SubTotal5":
                    return 31;
                case "WorkEndDate":
                    return 32;
                case "WorkStartDate":
                    return 33;
                case "CruiserUsedYN":
                    return 34;
                case "CreatedDate":
                    return 35;
                case "CreatedTime":
                    return 36;
                case "CreatedID":
                    return 37;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the 235-character record; each start is the previous
        /// start plus the previous width, e.g. field 3 starts at 18 = 14 + 4. tRecBuffer slices
        /// sequentially and does not read these offsets, so they only describe the layout to
        /// callers. Out-of-range numbers give 0, the same as field 0.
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
                    return 14;
                case 3:
                    return 18;
                case 4:
                    return 23;
                case 5:
                    return 31;
                case 6:
                    return 37;
                case 7:
                    return 43;
                case 8:
                    return 51;
                case 9:
                    return 55;
                case 10:
                    return 60;
                case 11:
                    return 68;
                case 12:
                    return 74;
                case 13:
                    return 80;
                case 14:
                    return 88;
                case 15:
                    return 92;
                case 16:
                    return 97;
                case 17:
                    return 105;
                case 18:
                    return 111;
                case 19:
                    return 117;
                case 20:
                    return 125;
                case 21:
                    return 129;
                case 22:
                    return 134;
                case 23:
                    return 142;
                case 24:
                    return 148;
                case 25:
                    return 154;
                case 26:
                    return 162;
                case 27:
                    return 166;
                case 28:
                    return 171;
                case 29:
                    return 179;
                case 30:
                    return 185;
                case 31:
                    return 191;
                case 32:
                    return 199;
                case 33:
                    return 207;
                case 34:
                    return 215;
                case 35:
                    return 216;
                case 36:
                    return 224;
                case 37:
                    return 228;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field in characters; these widths drive both the parse and the build in
        /// tRecBuffer. They are repeated as the caps in each property setter and are summed in
        /// _fixedRecordLength, so a width change must be made in all of those places and in
        /// tFieldStartPosition. Out-of-range numbers give 0, which GetField reads as "rest of the
        /// record".
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 7;
                case 2:
                    return 4;
                case 3:
                    return 5;
                case 4:
                    return 8;
                case 5:
                    return 6;
                case 6:
                    return 6;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 5;
                case 10:
                    return 8;
                case 11:
                    return 6;
                case 12:
                    return 6;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 5;
                case 16:
                    return 8;
                case 17:
                    return 6;
                case 18:
                    return 6;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 5;
                case 22:
                    return 8;
                case 23:
                    return 6;
                case 24:
                    return 6;
                case 25:
                    return 8;
                case 26:
                    return 4;
                case 27:
                    return 5;
                case 28:
                    return 8;
                case 29:
                    return 6;
                case 30:
                    return 6;
                case 31:
                    return 8;
                case 32:
                    return 8;
                case 33:
                    return 8;
                case 34:
                    return 1;
                case 35:
                    return 8;
                case 36:
                    return 4;
                case 37:
                    return 7;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value through the property getter, so it is as the setter left it:
        /// padded to width, or trimmed when AutoTrimFields is on. Unknown numbers give an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return PersonnelID;
                case 1:
                    return CustomerID;
                case 2:
                    return PayCode1;
                case 3:
                    return HoursPaid1;
                case 4:
                    return RatePaid1;
                case 5:
                    return AdminFee1;
                case 6:
                    return MiscFee1;
                case 7:
                    return SubTotal1;
                case 8:
                    return PayCode2;
                case 9:
                    return HoursPaid2;
                case 10:
                    return RatePaid2;
                case 11:
                    return AdminFee2;
                case 12:
                    return MiscFee2;
                case 13:
                    return SubTotal2;
                case 14:
                    return PayCode3;
                case 15:
                    return HoursPaid3;
                case 16:
                    return RatePaid3;
                case 17:
                    return AdminFee3;
                case 18:
                    return MiscFee3;
                case 19:
                    return SubTotal3;
                case 20:
                    return PayCode4;
                case 21:
                    return HoursPaid4;
                case 22:
                    return RatePaid4;
                case 23:
                    return AdminFee4;
                case 24:
                    return MiscFee4;
                case 25:
                    return SubTotal4;
                case 26:
                    return PayCode5;
                case 27:
                    return HoursPaid5;
                case 28:
                    return RatePaid5;
                case 29:
                    return AdminFee5;
                case 30:
                    return MiscFee5;
                case 31:
                    return SubTotal5;
                case 32:
                    return WorkEndDate;
                case 33:
                    return WorkStartDate;
                case 34:
                    return CruiserUsedYN;
                case 35:
                    return CreatedDate;
                case 36:
                    return CreatedTime;
                case 37:
                    return CreatedID;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Routes a value to the property for the field number, so that setter's width cap and
        /// padding or trimming apply. Unknown numbers are ignored with no error, and a null value
        /// throws from the setter's Length check.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    PersonnelID = fieldValue;
                    break;
                case 1:
                    CustomerID = fieldValue;
                    break;
                case 2:
                    PayCode1 = fieldValue;
                    break;
                case 3:
                    HoursPaid1 = fieldValue;
                    break;
                case 4:
                    RatePaid1 = fieldValue;
                    break;
                case 5:
                    AdminFee1 = fieldValue;
                    break;
                case 6:
                    MiscFee1 = fieldValue;
                    break;
                case 7:
                    SubTotal1 = fieldValue;
                    break;
                case 8:
                    PayCode2 = fieldValue;
                    break;
                case 9:
                    HoursPaid2 = fieldValue;
                    break;
                case 10:
                    RatePaid2 = fieldValue;
                    break;
                case 11:
                    AdminFee2 = fieldValue;
                    break;
                case 12:
                    MiscFee2 = fieldValue;
                    break;
                case 13:
                    SubTotal2 = fieldValue;
                    break;
                case 14:
                    PayCode3 = fieldValue;
                    break;
                case 15:
                    HoursPaid3 = fieldValue;
                    break;
                case 16:
                    RatePaid3 = fieldValue;
                    break;
                case 17:
                    AdminFee3 = fieldValue;
                    break;
                case 18:
                    MiscFee3 = fieldValue;
                    break;
                case 19:
                    SubTotal3 = fieldValue;
                    break;
                case 20:
                    PayCode4 = fieldValue;
                    break;
                case 21:
                    HoursPaid4 = fieldValue;
                    break;
                case 22:
                    RatePaid4 = fieldValue;
                    break;
                case 23:
                    AdminFee4 = fieldValue;
                    break;
                case 24:
                    MiscFee4 = fieldValue;
                    break;
                case 25:
                    SubTotal4 = fieldValue;
                    break;
                case 26:
                    PayCode5 = fieldValue;
                    break;
                case 27:
                    HoursPaid5 = fieldValue;
                    break;
                case 28:
                    RatePaid5 = fieldValue;
                    break;
                case 29:
                    AdminFee5 = fieldValue;
                    break;
                case 30:
                    MiscFee5 = fieldValue;
                    break;
                case 31:
                    SubTotal5 = fieldValue;
                    break;
                case 32:
                    WorkEndDate = fieldValue;
                    break;
                case 33:
                    WorkStartDate = fieldValue;
                    break;
                case 34:
                    CruiserUsedYN = fieldValue;
                    break;
                case 35:
                    CreatedDate = fieldValue;
                    break;
                case 36:
                    CreatedTime = fieldValue;
                    break;
                case 37:
                    CreatedID = fieldValue;
                    break;
            }
        }
        
        /// <summary>
        /// Sets every field to an empty string through its setter. With AutoTrimFields off each
        /// field becomes spaces of its width; with it on each becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this one, so only
        /// field values are copied and this instance keeps its own AutoTrimFields setting. A null
        /// source, a different simple type name, or any exception during the reflective read all
        /// end in an empty buffer, which clears every field.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the unqualified type name, so a same-named type from another
                    // namespace passes this test. Reading it with this type's PropertyInfo then
                    // throws and lands in the catch below.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's built record through reflection; assigning it here
                        // runs the full parse into this instance's fields.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes the first GetField slice fail, so every field is
                        // set from an empty string.
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any exception from the reflective read falls back to clearing this record.
                tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region " tRecord "
        
        /// <summary>
        /// Switches between trimmed and padded storage. The setter assigns tRecBuffer to itself:
        /// the getter builds the record from current values, and the setter parses it back through
        /// every property under the new mode. For example, PayCode1 "AB" becomes "AB  " when turned
        /// off and back to "AB" when turned on.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }
        
        /// <summary>
        /// Always 38; typed Int32 while field numbers are Int16.
        /// </summary>
        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Always 235; the tRecBuffer getter passes it to GetRecord as the minimum output length.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. Reading builds it fresh from the fields on every access;
        /// writing parses the given string into all 38 fields.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string returnValue = String.Empty;

                // Resets the builder so text from an earlier read is not carried into this one.
                PrepAddToRecord();
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field in this layout is named "VarPortion", so every field takes this
                    // branch and is padded to its fixed width. The other branch would append a
                    // field of that name unpadded.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Setters already cap values at their width, so padding makes each piece
                        // exactly that width. AddToRecord is given 0 so it appends without padding
                        // again. For example, PersonnelID "123" appends "123    ".
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), 0);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), 0);
                    }
                }
                // Pads a short result up to 235 characters; a longer one would be returned
                // unchanged.
                returnValue = GetRecord(tFixedRecLen);

                return returnValue;
            }
            set
            {
                // Points the cursor at the first character; a null, empty or short string is
                // handled inside GetField by returning empty strings.
                PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes the next width-sized slice and stores it through the property
                        // setter. Slices are taken strictly in order, e.g. HoursPaid1 gets offsets
                        // 18 to 22. If the string runs short, that field and every later one are
                        // set from an empty string, so a partial last field is dropped. Characters
                        // beyond offset 234 are ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(0));
                    }
                }
            }
        }
        
        #endregion

        #region " Properties - Fields "

        /// <summary>
        /// Field 0, width 7. Each setter here follows one rule: a longer value is cut to its first
        /// characters without trimming, even with AutoTrimFields on, and a shorter one goes through
        /// GetAutoTrimmedField. A null value throws on the Length check. For example, "12345678"
        /// stores "1234567".
        /// </summary>
        public string PersonnelID
        {
            get
            {
                return _personnelID;
            }
            set
            {
                // The cut branch does not trim: with AutoTrimFields on, " 1234567" (8 characters)
                // is stored as " 123456", keeping the leading space.
                if (value.Length > 7)
                {
                    _personnelID = value.Substring(0, 7);
                }
                else
                {
                    _personnelID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 1, width 7, offsets 7 to 13; same cut, trim or pad rule as PersonnelID.
        /// </summary>
        public string CustomerID
        {
            get
            {
                return _customerID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _customerID = value.Substring(0, 7);
                }
                else
                {
                    _customerID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 2, width 4, offsets 14 to 17. This starts the first of five identical six-field
        /// groups, each 37 characters wide, so group n starts at 14 + 37 × (n − 1), e.g. group 3 at
        /// 88.
        /// </summary>
        public string PayCode1
        {
            get
            {
                return _payCode1;
            }
            set
            {
                if (value.Length > 4)
                {
                    _payCode1 = value.Substring(0, 4);
                }
                else
                {
                    _payCode1 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 3, width 5, offsets 18 to 22. Values are kept as text with no validation or
        /// right-alignment, so "7.5" is stored as "7.5  " when padding.
        /// </summary>
        public string HoursPaid1
        {
            get
            {
                return _hoursPaid1;
            }
            set
            {
                if (value.Length > 5)
                {
                    _hoursPaid1 = value.Substring(0, 5);
                }
                else
                {
                    _hoursPaid1 = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 4, width 8, offsets 23 to 30.
        /// </summary>
        public string RatePaid1
        {
            get
            {
                return _ratePaid1;
            }
            set
            {
                if (value.Length > 8)
                {
                    _ratePaid1 = value.Substring(0, 8);
                }
                else
                {
                    _ratePaid1 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 5, width 6, offsets 31 to 36.
        /// </summary>
        public string AdminFee1
        {
            get
            {
                return _adminFee1;
            }
            set
            {
                if (value.Length > 6)
                {
                    _adminFee1 = value.Substring(0, 6);
                }
                else
                {
                    _adminFee1 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 6, width 6, offsets 37 to 42.
        /// </summary>
        public string MiscFee1
        {
            get
            {
                return _miscFee1;
            }
            set
            {
                if (value.Length > 6)
                {
                    _miscFee1 = value.Substring(0, 6);
                }
                else
                {
                    _miscFee1 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 7, width 8, offsets 43 to 50; last field of the first group.
        /// </summary>
        public string SubTotal1
        {
            get
            {
                return _subTotal1;
            }
            set
            {
                if (value.Length > 8)
                {
                    _subTotal1 = value.Substring(0, 8);
                }
                else
                {
                    _subTotal1 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 8, width 4, offsets 51 to 54; second group starts here at 14 + 37.
        /// </summary>
        public string PayCode2
        {
            get
            {
                return _payCode2;
            }
            set
            {
                if (value.Length > 4)
                {
                    _payCode2 = value.Substring(0, 4);
                }
                else
                {
                    _payCode2 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 9, width 5, offsets 55 to 59.
        /// </summary>
        public string HoursPaid2
        {
            get
            {
                return _hoursPaid2;
            }
            set
            {
                if (value.Length > 5)
                {
                    _hoursPaid2 = value.Substring(0, 5);
                }
                else
                {
                    _hoursPaid2 = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 10, width 8, offsets 60 to 67.
        /// </summary>
        public string RatePaid2
        {
            get
            {
                return _ratePaid2;
            }
            set
            {
                if (value.Length > 8)
                {
                    _ratePaid2 = value.Substring(0, 8);
                }
                else
                {
                    _ratePaid2 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 11, width 6, offsets 68 to 73.
        /// </summary>
        public string AdminFee2
        {
            get
            {
                return _adminFee2;
            }
            set
            {
                if (value.Length > 6)
                {
                    _adminFee2 = value.Substring(0, 6);
                }
                else
                {
                    _adminFee2 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 12, width 6, offsets 74 to 79.
        /// </summary>
        public string MiscFee2
        {
            get
            {
                return _miscFee2;
            }
            set
            {
                if (value.Length > 6)
                {
                    _miscFee2 = value.Substring(0, 6);
                }
                else
                {
                    _miscFee2 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 13, width 8, offsets 80 to 87.
        /// </summary>
        public string SubTotal2
        {
            get
            {
                return _subTotal2;
            }
            set
            {
                if (value.Length > 8)
                {
                    _subTotal2 = value.Substring(0, 8);
                }
                else
                {
                    _subTotal2 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 14, width 4, offsets 88 to 91; third group.
        /// </summary>
        public string PayCode3
        {
            get
            {
                return _payCode3;
            }
            set
            {
                if (value.Length > 4)
                {
                    _payCode3 = value.Substring(0, 4);
                }
                else
                {
                    _payCode3 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 15, width 5, offsets 92 to 96.
        /// </summary>
        public string HoursPaid3
        {
            get
            {
                return _hoursPaid3;
            }
            set
            {
                if (value.Length > 5)
                {
                    _hoursPaid3 = value.Substring(0, 5);
                }
                else
                {
                    _hoursPaid3 = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 16, width 8, offsets 97 to 104.
        /// </summary>
        public string RatePaid3
        {
            get
            {
                return _ratePaid3;
            }
            set
            {
                if (value.Length > 8)
                {
                    _ratePaid3 = value.Substring(0, 8);
                }
                else
                {
                    _ratePaid3 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 17, width 6, offsets 105 to 110.
        /// </summary>
        public string AdminFee3
        {
            get
            {
                return _adminFee3;
            }
            set
            {
                if (value.Length > 6)
                {
                    _adminFee3 = value.Substring(0, 6);
                }
                else
                {
                    _adminFee3 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 18, width 6, offsets 111 to 116.
        /// </summary>
        public string MiscFee3
        {
            get
            {
                return _miscFee3;
            }
            set
            {
                if (value.Length > 6)
                {
                    _miscFee3 = value.Substring(0, 6);
                }
                else
                {
                    _miscFee3 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 19, width 8, offsets 117 to 124.
        /// </summary>
        public string SubTotal3
        {
            get
            {
                return _subTotal3;
            }
            set
            {
                if (value.Length > 8)
                {
                    _subTotal3 = value.Substring(0, 8);
                }
                else
                {
                    _subTotal3 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 20, width 4, offsets 125 to 128; fourth group.
        /// </summary>
        public string PayCode4
        {
            get
            {
                return _payCode4;
            }
            set
            {
                if (value.Length > 4)
                {
                    _payCode4 = value.Substring(0, 4);
                }
                else
                {
                    _payCode4 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 21, width 5, offsets 129 to 133.
        /// </summary>
        public string HoursPaid4
        {
            get
            {
                return _hoursPaid4;
            }
            set
            {
                if (value.Length > 5)
                {
                    _hoursPaid4 = value.Substring(0, 5);
                }
                else
                {
                    _hoursPaid4 = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 22, width 8, offsets 134 to 141.
        /// </summary>
        public string RatePaid4
        {
            get
            {
                return _ratePaid4;
            }
            set
            {
                if (value.Length > 8)
                {
                    _ratePaid4 = value.Substring(0, 8);
                }
                else
                {
                    _ratePaid4 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 23, width 6, offsets 142 to 147.
        /// </summary>
        public string AdminFee4
        {
            get
            {
                return _adminFee4;
            }
            set
            {
                if (value.Length > 6)
                {
                    _adminFee4 = value.Substring(0, 6);
                }
                else
                {
                    _adminFee4 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 24, width 6, offsets 148 to 153.
        /// </summary>
        public string MiscFee4
        {
            get
            {
                return _miscFee4;
            }
            set
            {
                if (value.Length > 6)
                {
                    _miscFee4 = value.Substring(0, 6);
                }
                else
                {
                    _miscFee4 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 25, width 8, offsets 154 to 161.
        /// </summary>
        public string SubTotal4
        {
            get
            {
                return _subTotal4;
            }
            set
            {
                if (value.Length > 8)
                {
                    _subTotal4 = value.Substring(0, 8);
                }
                else
                {
                    _subTotal4 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 26, width 4, offsets 162 to 165; fifth and last group.
        /// </summary>
        public string PayCode5
        {
            get
            {
                return _payCode5;
            }
            set
            {
                if (value.Length > 4)
                {
                    _payCode5 = value.Substring(0, 4);
                }
                else
                {
                    _payCode5 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 27, width 5, offsets 166 to 170.
        /// </summary>
        public string HoursPaid5
        {
            get
            {
                return _hoursPaid5;
            }
            set
            {
                if (value.Length > 5)
                {
                    _hoursPaid5 = value.Substring(0, 5);
                }
                else
                {
                    _hoursPaid5 = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 28, width 8, offsets 171 to 178.
        /// </summary>
        public string RatePaid5
        {
            get
            {
                return _ratePaid5;
            }
            set
            {
                if (value.Length > 8)
                {
                    _ratePaid5 = value.Substring(0, 8);
                }
                else
                {
                    _ratePaid5 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 29, width 6, offsets 179 to 184.
        /// </summary>
        public string AdminFee5
        {
            get
            {
                return _adminFee5;
            }
            set
            {
                if (value.Length > 6)
                {
                    _adminFee5 = value.Substring(0, 6);
                }
                else
                {
                    _adminFee5 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 30, width 6, offsets 185 to 190.
        /// </summary>
        public string MiscFee5
        {
            get
            {
                return _miscFee5;
            }
            set
            {
                if (value.Length > 6)
                {
                    _miscFee5 = value.Substring(0, 6);
                }
                else
                {
                    _miscFee5 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 31, width 8, offsets 191 to 198; ends the pay groups at 14 + 5 × 37 = 199.
        /// </summary>
        public string SubTotal5
        {
            get
            {
                return _subTotal5;
            }
            set
            {
                if (value.Length > 8)
                {
                    _subTotal5 = value.Substring(0, 8);
                }
                else
                {
                    _subTotal5 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 32, width 8, offsets 199 to 206; stored as plain text, so no date format is
        /// checked.
        /// </summary>
        public string WorkEndDate
        {
            get
            {
                return _workEndDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _workEndDate = value.Substring(0, 8);
                }
                else
                {
                    _workEndDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 33, width 8, offsets 207 to 214; it follows WorkEndDate in the record.
        /// </summary>
        public string WorkStartDate
        {
            get
            {
                return _workStartDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _workStartDate = value.Substring(0, 8);
                }
                else
                {
                    _workStartDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 34, width 1, offset 215. Only the first character of a longer value is kept, so
        /// "Yes" stores "Y". An empty value becomes one space, or stays empty when trimming.
        /// </summary>
        public string CruiserUsedYN
        {
            get
            {
                return _cruiserUsedYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _cruiserUsedYN = value.Substring(0, 1);
                }
                else
                {
                    _cruiserUsedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 35, width 8, offsets 216 to 223.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 36, width 4, offsets 224 to 227.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 37, width 7, offsets 228 to 234, the last characters of the 235-character record.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        #endregion

        #endregion
        #region " Support Methods "

        /// <summary>
        /// Called only with values no longer than fieldLength. With auto-trim on it strips leading
        /// and trailing white space, so the result may be shorter than the width and "  " becomes
        /// "". With it off it right-pads to exactly fieldLength, keeping leading spaces, e.g. "AB"
        /// at width 4 gives "AB  ".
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

        /// <summary>
        /// Must run before a series of AddToRecord calls so the builder starts empty.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Appends one field to the builder. A positive fieldLength right-pads the field first but
        /// never truncates it; 0 or less appends it unchanged.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Must run before the first GetField: stores the string to split and places the 1-based
        /// cursor on its first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor. A positive length takes exactly that
        /// many characters from cursor − 1; 0 or less takes the rest and ends the record. With a
        /// 235-character record, PersonnelID moves the cursor from 1 to 8, and after CreatedID it
        /// reaches 236 and becomes -1.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string returnValue = String.Empty;

            try
            {
                // Once the cursor is -1, further calls return an empty string without touching the
                // stored string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or the string is
                        // null; the catch below turns that into an empty result and ends the
                        // record.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        // Ends the record once the cursor passes its end. For example, a
                        // 14-character record ends after CustomerID, so all later fields read as
                        // empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice also ends the record, so later fields read as empty rather than
                // from a shifted position.
                _nextStartField = -1;
                return String.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the built record right-padded with spaces to at least smallestLength; a longer
        /// record is returned whole, not cut. A smallestLength of 0 or less returns it as built.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string returnValue = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }
        #endregion
    }
}
