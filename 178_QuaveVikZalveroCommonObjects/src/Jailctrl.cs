/*
 * Holds one fixed-width text record of 50 fields and converts it to and from a 534-character
 * string. Reading tRecBuffer pads each field to its width and joins the fields in field-number
 * order. Assigning tRecBuffer cuts the string width by width and passes each piece through that
 * field's property setter, which truncates, pads or trims it. Six switches share the numbering 0
 * to 49 for names, offsets, widths and values. The build buffer and parse cursor are instance
 * fields, so one build or parse must finish before another starts on the same object.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Being serializable means every instance field below belongs to the serialized state of an
    /// object, including the auto-trim flag, the parse cursor and the build buffer.
    /// </summary>
    [Serializable()]
    public class Jailctrl: IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Total record width: the last field starts at offset 471 and is 63 wide, and 471 + 63 =
        /// 534. The tRecBuffer getter pads its output up to this many characters, so this value
        /// must change together with the width and offset tables.
        /// </summary>
        private short _fixedRecordLength = 534;
        /// <summary>
        /// Every loop over fields runs from 0 to tFieldCount - 1, that is 0 to 49. Adding a field
        /// means raising this count and adding a case to each of the six numbered switches.
        /// </summary>
        private int _fieldCount = 50;
        /// <summary>
        /// Dispose sets this flag, and Dispose's own guard is the only code that reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Backing store for field 0. Every backing field down to _filler starts as an empty
        /// string. Once a setter runs, it holds at most the field's width: padded with spaces when
        /// AutoTrimFields is off, trimmed when it is on.
        /// </summary>
        private string _jailNum = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _arriveDate = string.Empty;
        private string _arriveTime = string.Empty;
        private string _bookingDate = string.Empty;
        private string _bookingTime = string.Empty;
        private string _copiedFromZALVERODepartment = string.Empty;
        private string _arrestNum = string.Empty;
        private string _inmateNum = string.Empty;
        private string _receivedById = string.Empty;
        private string _bookingReason = string.Empty;
        private string _arrestingAgency = string.Empty;
        private string _dropedOffByName = string.Empty;
        private string _bookingId = string.Empty;
        private string _assitantBookingID = string.Empty;
        private string _printedByID = string.Empty;
        private string _photoByID = string.Empty;
        private string _releasedByID = string.Empty;
        private string _releasedToAgency = string.Empty;
        private string _currentStatusDate = string.Empty;
        private string _currentStatusTime = string.Empty;
        private string _currentComplex = string.Empty;
        private string _juvenileOffenderYN = string.Empty;
        private string _approvalID = string.Empty;
        private string _approvalDate = string.Empty;
        private string _approvalTime = string.Empty;
        private string _unapprovedNarrsYN = string.Empty;
        private string _sSN = string.Empty;
        private string _inmateID = string.Empty;
        private string _sentancedYN = string.Empty;
        private string _footLocker = string.Empty;
        private string _footLockerCombo = string.Empty;
        private string _phonePIN = string.Empty;
        private string _currentStatus = string.Empty;
        private string _enteredID = string.Empty;
        private string _mansNum = string.Empty;
        private string _courtNum = string.Empty;
        private string _billToID = string.Empty;
        private string _releaseDate = string.Empty;
        private string _billStartDate = string.Empty;
        private string _releasedToAgencyDesc = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _bookingType = string.Empty;
        /// <summary>
        /// Backing store for field 49, the last 63 characters of the record, starting at offset
        /// 471.
        /// </summary>
        private string _filler = string.Empty;
        
        /// <summary>
        /// Off by default, so setters pad stored values to full width. Turning it on makes setters
        /// keep trimmed values instead.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The string being parsed, held from PrepGetField until the GetField calls have consumed
        /// it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. PrepGetField sets it to 1,
        /// and it becomes -1 once the record is used up or a read fails. After that, every further
        /// GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the output of AddToRecord. PrepAddToRecord resets it and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Nothing is initialized here, so a new instance has every field empty. Its tRecBuffer is
        /// still 534 spaces, because the getter pads each empty value to its width.
        /// </summary>
        public Jailctrl()
        {
        }

        /// <summary>
        /// The class owns no unmanaged resources, so disposing only sets the flag. Calling Dispose
        /// again changes nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(Boolean disposing)
        {
            // This guard makes repeated Dispose calls idempotent.
            if (!this._disposed)
            {
                // Set the flag to show that we have cleaned up our resources...
                this._disposed = true;
            }
        }
        
        /// <summary>
        /// Maps a field number to the exact name of its property. Any number outside 0 to 49, such
        /// as -1 or 50, gives an empty string. tRecBuffer consults this for every field while
        /// joining and cutting the record.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "JailNum";
                case 1:
                    return "Troop";
                case 2:
                    return "Barracks";
                case 3:
                    return "ArriveDate";
                case 4:
                    return "ArriveTime";
                case 5:
                    return "BookingDate";
                case 6:
                    return "BookingTime";
                case 7:
                    return "CopiedFromZALVERODepartment";
                case 8:
                    return "ArrestNum";
                case 9:
                    return "InmateNum";
                case 10:
                    return "ReceivedById";
                case 11:
                    return "BookingReason";
                case 12:
                    return "ArrestingAgency";
                case 13:
                    return "DropedOffByName";
                case 14:
                    return "BookingId";
                case 15:
                    return "AssitantBookingID";
                case 16:
                    return "PrintedByID";
                case 17:
                    return "PhotoByID";
                case 18:
                    return "ReleasedByID";
                case 19:
                    return "ReleasedToAgency";
                case 20:
                    return "CurrentStatusDate";
                case 21:
                    return "CurrentStatusTime";
                case 22:
                    return "CurrentComplex";
                case 23:
                    return "JuvenileOffenderYN";
                case 24:
                    return "ApprovalID";
                case 25:
                    return "ApprovalDate";
                case 26:
                    return "ApprovalTime";
                case 27:
                    return "UnapprovedNarrsYN";
                case 28:
                    return "SSN";
                case 29:
                    return "InmateID";
                case 30:
                    return "SentancedYN";
                case 31:
                    return "FootLocker";
                case 32:
                    return "FootLockerCombo";
                case 33:
                    return "PhonePIN";
                case 34:
                    return "CurrentStatus";
                case 35:
                    return "EnteredID";
                case 36:
                    return "MansNum";
                case 37:
                    return "CourtNum";
                case 38:
                    return "BillToID";
                case 39:
                    return "ReleaseDate";
                case 40:
                    return "BillStartDate";
                case 41:
                    return "ReleasedToAgencyDesc";
                case 42:
                    return "CreatedDate";
                case 43:
                    return "CreatedTime";
                case 44:
                    return "CreatedID";
                case 45:
                    return "ModifiedDate";
                case 46:
                    return "ModifiedTime";
                case 47:
                    return "ModifiedID";
                case 48:
                    return "BookingType";
                case 49:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, so "jailnum" or an unknown
        /// name returns -1. A null name also falls to the default case and returns -1 rather than
        /// throwing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "JailNum":
                    return 0;
                case "Troop":
                    return 1;
                case "Barracks":
                    return 2;
                case "ArriveDate":
                    return 3;
                case "ArriveTime":
                    return 4;
                case "BookingDate":
                    return 5;
                case "BookingTime":
                    return 6;
                case "CopiedFromZALVERODepartment":
                    return 7;
                case "ArrestNum":
                    return 8;
                case "InmateNum":
                    return 9;
                case "ReceivedById":
                    return 10;
                case "BookingReason":
                    return 11;
                case "ArrestingAgency":
                    return 12;
                case "DropedOffByName":
                    return 13;
                case "BookingId":
                    return 14;
                case "AssitantBookingID":
                    return 15;
                case "PrintedByID":
                    return 16;
                case "PhotoByID":
                    return 17;
                case "ReleasedByID":
                    return 18;
                case "ReleasedToAgency":
                    return 19;
                case "CurrentStatusDate":
                    return 20;
                case "CurrentStatusTime":
                    return 21;
                case "CurrentComplex":
                    return 22;
                case "JuvenileOffenderYN":
                    return 23;
                case "ApprovalID":
                    return 24;
                case "ApprovalDate":
                    return 25;
                case "ApprovalTime":
                    return 26;
                case "UnapprovedNarrsYN":
                    return 27;
                case "SSN":
                    return 28;
                case "InmateID":
                    return 29;
                case "SentancedYN":
                    return 30;
                case "FootLocker":
                    return 31;
                case "FootLockerCombo":
                    return 32;
                case "PhonePIN":
                    return 33;
                case "CurrentStatus":
                    return 34;
                case "EnteredID":
                    return 35;
                case "MansNum":
                    return 36;
                case "CourtNum":
                    return 37;
                case "BillToID":
                    return 38;
                case "ReleaseDate":
                    return 39;
                case "BillStartDate":
                    return 40;
                case "ReleasedToAgencyDesc":
                    return 41;
                case "CreatedDate":
                    return 42;
                case "CreatedTime":
                    return 43;
                case "CreatedID":
                    return 44;
                case "ModifiedDate":
                    return 45;
                case "ModifiedTime":
                    return 46;
                case "ModifiedID":
                    return 47;
                case "BookingType":
                    return 48;
                case "Filler":
                    return 49;

                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// Zero-based offset of each field inside the record. Each offset equals the previous
        /// offset plus the previous width; for example, field 13 starts at 110 because field 12
        /// starts at 100 and is 10 wide. A number outside 0 to 49 returns 0, the same as field 0.
        /// The tRecBuffer parser does not read these offsets but walks the widths in order, so the
        /// two tables must agree.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 26;
                case 4:
                    return 34;
                case 5:
                    return 38;
                case 6:
                    return 46;
                case 7:
                    return 50;
                case 8:
                    return 51;
                case 9:
                    return 71;
                case 10:
                    return 91;
                case 11:
                    return 98;
                case 12:
                    return 100;
                case 13:
                    return 110;
                case 14:
                    return 140;
                case 15:
                    return 147;
                case 16:
                    return 154;
                case 17:
                    return 161;
                case 18:
                    return 168;
                case 19:
                    return 175;
                case 20:
                    return 185;
                case 21:
                    return 193;
                case 22:
                    return 197;
                case 23:
                    return 199;
                case 24:
                    return 200;
                case 25:
                    return 207;
                case 26:
                    return 215;
                case 27:
                    return 219;
                case 28:
                    return 220;
                case 29:
                    return 231;
                case 30:
                    return 251;
                case 31:
                    return 252;
                case 32:
                    return 262;
                case 33:
                    return 282;
                case 34:
                    return 302;
                case 35:
                    return 304;
                case 36:
                    return 311;
                case 37:
                    return 331;
                case 38:
                    return 351;
                case 39:
                    return 356;
                case 40:
                    return 364;
                case 41:
                    return 372;
                case 42:
                    return 432;
                case 43:
                    return 440;
                case 44:
                    return 444;
                case 45:
                    return 451;
                case 46:
                    return 459;
                case 47:
                    return 463;
                case 48:
                    return 470;
                case 49:
                    return 471;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Width in characters of each field; the 50 widths add up to 534, matching tFixedRecLen.
        /// Setters truncate to these widths, the getter pads to them and the parser cuts by them,
        /// so changing one width moves every later field. A number outside 0 to 49 returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 1;
                case 8:
                    return 20;
                case 9:
                    return 20;
                case 10:
                    return 7;
                case 11:
                    return 2;
                case 12:
                    return 10;
                case 13:
                    return 30;
                case 14:
                    return 7;
                case 15:
                    return 7;
                case 16:
                    return 7;
                case 17:
                    return 7;
                case 18:
                    return 7;
                case 19:
                    return 10;
                case 20:
                    return 8;
                case 21:
                    return 4;
                case 22:
                    return 2;
                case 23:
                    return 1;
                case 24:
                    return 7;
                case 25:
                    return 8;
                case 26:
                    return 4;
                case 27:
                    return 1;
                case 28:
                    return 11;
                case 29:
                    return 20;
                case 30:
                    return 1;
                case 31:
                    return 10;
                case 32:
                    return 20;
                case 33:
                    return 20;
                case 34:
                    return 2;
                case 35:
                    return 7;
                case 36:
                    return 20;
                case 37:
                    return 20;
                case 38:
                    return 5;
                case 39:
                    return 8;
                case 40:
                    return 8;
                case 41:
                    return 60;
                case 42:
                    return 8;
                case 43:
                    return 4;
                case 44:
                    return 7;
                case 45:
                    return 8;
                case 46:
                    return 4;
                case 47:
                    return 7;
                case 48:
                    return 1;
                case 49:
                    return 63;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Returns the stored value for a field number, padded or trimmed according to
        /// AutoTrimFields at the time it was stored. An unknown number returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.JailNum;
                case 1:
                    return this.Troop;
                case 2:
                    return this.Barracks;
                case 3:
                    return this.ArriveDate;
                case 4:
                    return this.ArriveTime;
                case 5:
                    return this.BookingDate;
                case 6:
                    return this.BookingTime;
                case 7:
                    return this.CopiedFromZALVERODepartment;
                case 8:
                    return this.ArrestNum;
                case 9:
                    return this.InmateNum;
                case 10:
                    return this.ReceivedById;
                case 11:
                    return this.BookingReason;
                case 12:
                    return this.ArrestingAgency;
                case 13:
                    return this.DropedOffByName;
                case 14:
                    return this.BookingId;
                case 15:
                    return this.AssitantBookingID;
                case 16:
                    return this.PrintedByID;
                case 17:
                    return this.PhotoByID;
                case 18:
                    return this.ReleasedByID;
                case 19:
                    return this.ReleasedToAgency;
                case 20:
                    return this.CurrentStatusDate;
                case 21:
                    return this.CurrentStatusTime;
                case 22:
                    return this.CurrentComplex;
                case 23:
                    return this.JuvenileOffenderYN;
                case 24:
                    return this.ApprovalID;
                case 25:
                    return this.ApprovalDate;
                case 26:
                    return this.ApprovalTime;
                case 27:
                    return this.UnapprovedNarrsYN;
                case 28:
                    return this.SSN;
                case 29:
                    return this.InmateID;
                case 30:
                    return this.SentancedYN;
                case 31:
                    return this.FootLocker;
                case 32:
                    return this.FootLockerCombo;
                case 33:
                    return this.PhonePIN;
                case 34:
                    return this.CurrentStatus;
                case 35:
                    return this.EnteredID;
                case 36:
                    return this.MansNum;
                case 37:
                    return this.CourtNum;
                case 38:
                    return this.BillToID;
                case 39:
                    return this.ReleaseDate;
                case 40:
                    return this.BillStartDate;
                case 41:
                    return this.ReleasedToAgencyDesc;
                case 42:
                    return this.CreatedDate;
                case 43:
                    return this.CreatedTime;
                case 44:
                    return this.CreatedID;
                case 45:
                    return this.ModifiedDate;
                case 46:
                    return this.ModifiedTime;
                case 47:
                    return this.ModifiedID;
                case 48:
                    return this.BookingType;
                case 49:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Assigns through the public property, so the value is truncated, padded or trimmed
        /// exactly as a direct property assignment would do. A number outside 0 to 49 is ignored
        /// without error. A null value makes the setter throw when it reads value.Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.JailNum = fieldValue;
                    break;
                case 1:
                    this.Troop = fieldValue;
                    break;
                case 2:
                    this.Barracks = fieldValue;
                    break;
                case 3:
                    this.ArriveDate = fieldValue;
                    break;
                case 4:
                    this.ArriveTime = fieldValue;
                    break;
                case 5:
                    this.BookingDate = fieldValue;
                    break;
                case 6:
                    this.BookingTime = fieldValue;
                    break;
                case 7:
                    this.CopiedFromZALVERODepartment = fieldValue;
                    break;
                case 8:
                    this.ArrestNum = fieldValue;
                    break;
                case 9:
                    this.InmateNum = fieldValue;
                    break;
                case 10:
                    this.ReceivedById = fieldValue;
                    break;
                case 11:
                    this.BookingReason = fieldValue;
                    break;
                case 12:
                    this.ArrestingAgency = fieldValue;
                    break;
                case 13:
                    this.DropedOffByName = fieldValue;
                    break;
                case 14:
                    this.BookingId = fieldValue;
                    break;
                case 15:
                    this.AssitantBookingID = fieldValue;
                    break;
                case 16:
                    this.PrintedByID = fieldValue;
                    break;
                case 17:
                    this.PhotoByID = fieldValue;
                    break;
                case 18:
                    this.ReleasedByID = fieldValue;
                    break;
                case 19:
                    this.ReleasedToAgency = fieldValue;
                    break;
                case 20:
                    this.CurrentStatusDate = fieldValue;
                    break;
                case 21:
                    this.CurrentStatusTime = fieldValue;
                    break;
                case 22:
                    this.CurrentComplex = fieldValue;
                    break;
                case 23:
                    this.JuvenileOffenderYN = fieldValue;
                    break;
                case 24:
                    this.ApprovalID = fieldValue;
                    break;
                case 25:
                    this.ApprovalDate = fieldValue;
                    break;
                case 26:
                    this.ApprovalTime = fieldValue;
                    break;
                case 27:
                    this.UnapprovedNarrsYN = fieldValue;
                    break;
                case 28:
                    this.SSN = fieldValue;
                    break;
                case 29:
                    this.InmateID = fieldValue;
                    break;
                case 30:
                    this.SentancedYN = fieldValue;
                    break;
                case 31:
                    this.FootLocker = fieldValue;
                    break;
                case 32:
                    this.FootLockerCombo = fieldValue;
                    break;
                case 33:
                    this.PhonePIN = fieldValue;
                    break;
                case 34:
                    this.CurrentStatus = fieldValue;
                    break;
                case 35:
                    this.EnteredID = fieldValue;
                    break;
                case 36:
                    this.MansNum = fieldValue;
                    break;
                case 37:
                    this.CourtNum = fieldValue;
                    break;
                case 38:
                    this.BillToID = fieldValue;
                    break;
                case 39:
                    this.ReleaseDate = fieldValue;
                    break;
                case 40:
                    this.BillStartDate = fieldValue;
                    break;
                case 41:
                    this.ReleasedToAgencyDesc = fieldValue;
                    break;
                case 42:
                    this.CreatedDate = fieldValue;
                    break;
                case 43:
                    this.CreatedTime = fieldValue;
                    break;
                case 44:
                    this.CreatedID = fieldValue;
                    break;
                case 45:
                    this.ModifiedDate = fieldValue;
                    break;
                case 46:
                    this.ModifiedTime = fieldValue;
                    break;
                case 47:
                    this.ModifiedID = fieldValue;
                    break;
                case 48:
                    this.BookingType = fieldValue;
                    break;
                case 49:
                    this.Filler = fieldValue;
                    break;
            }
        }
        
        /// <summary>
        /// Sets every field to an empty string through the setters. Afterwards each field is spaces
        /// of its full width when AutoTrimFields is off, or empty when it is on; tRecBuffer is 534
        /// spaces either way.
        /// </summary>
        public void tClearRec()
        {
            // The upper bound is tFieldCount - 1 inclusive, covering fields 0 to 49.
            for (int intFieldNo = 0; intFieldNo <= this.tFieldCount - 1; intFieldNo++)
            {
                this.tSetFieldValue((short)intFieldNo, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string into this
        /// instance. Values are normalized by this instance's AutoTrimFields, not the source's. A
        /// null source, a mismatched type or any exception leaves this record cleared instead of
        /// throwing.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name without its namespace, so a same-named
                    // class from another namespace passes this test.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Applies this class's PropertyInfo to the source object. If the source is
                        // a different type that only shares the name, GetValue throws and the
                        // catch below clears the record.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // Assigning an empty string clears every field. The first GetField asks
                        // for 20 characters from an empty string, Substring throws, and the cursor
                        // becomes -1, so all 50 fields receive empty strings.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception from the reflection read also ends with a cleared record.
                this.tRecBuffer = string.Empty;
            }
        }
        /// <summary>
        /// Chooses whether stored field values are kept trimmed or padded. Changing it re-parses
        /// the current record so that every existing field follows the new mode at once.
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
                // Reading tRecBuffer builds the 534-character string from the current values, and
                // assigning it back sends each field through its setter again. For example, with
                // the flag turned on, Troop stored as "7  " becomes "7", and turning it off makes
                // it "7  " again. Trimming also drops leading spaces, so " 7 " becomes "7" and
                // later pads to "7  ", moving the characters inside that field.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        
        /// <summary>
        /// Setters call this only when the value already fits the width. With the flag on, Trim
        /// removes leading and trailing white space. With it off, PadRight adds trailing spaces up
        /// to fieldLength and never shortens; for example, "AB" with width 3 becomes "AB ".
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
        /// This must run before a sequence of AddToRecord calls; otherwise the new record would be
        /// appended to the previous one.
        /// </summary>
        private void PrepAddToRecord()
        {
            // This should be called by the tRecBuffer Get...
            this._recordToBuild = string.Empty;
        }
        /// <summary>
        /// Appends one field to the record being built. A positive fieldLength pads the field to
        /// that width first, and zero or a negative value appends it as given. Either way, a field
        /// longer than the width is appended whole, because PadRight never truncates.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // If fieldLength > 0 then pad out the field...
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }
        /// <summary>
        /// Starts a parse by storing the record and pointing the one-based cursor at its first
        /// character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            // This should be called by the tRecBuffer Set...
            this._recordToSplit = entireRecord;
            this._nextStartField= 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a zero or negative
        /// length returns the rest of the record, and a cursor of -1 returns an empty string. For
        /// example, with a 30-character record, widths 20, 3 and 3 read offsets 0, 20 and 23,
        /// leaving the cursor at 27. The next field needs 8 characters but only 4 remain, so
        /// Substring throws, and that field and every later one come back empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            // If fieldLength is greater than 0 then grab that length; otherwise, return the rest of the string...
            // Leave this as a function because of exception handling...
            string returnField = string.Empty;

            try
            {
                // A cursor of 0 or -1 skips reading, so returnField stays empty.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, hence the -1 for Substring's zero-based index.
                        // If fewer than fieldLength characters remain, Substring throws and the
                        // catch ends the parse, so a partly present field is dropped rather than
                        // returned short.
                        returnField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // A 534-character record leaves the cursor at 535 after field 49 and is
                        // marked exhausted here. A record ending exactly after field 0, at 20
                        // characters, is marked exhausted after that read, and later fields get
                        // empty strings without any exception.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end, leaving nothing further to
                        // read.
                        returnField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // In the case of any exceptions...
                this._nextStartField = -1;
                // This also covers a null record: Substring on null throws, and every field
                // receives an empty string.
                return string.Empty;
            }
            return returnField;
        }
        /// <summary>
        /// Returns the built record, padded on the right with spaces when it is shorter than
        /// smallestLength. A record that is already that long or longer is returned unchanged, and
        /// a zero or negative smallestLength returns it as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            // Smallest length ensures that fixed length records (e.g. 60 bytes) are trimmed to the smallest length (e.g. 42 bytes)...
            string returnField = string.Empty;

            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Because the record is shorter, PadRight reaches exactly smallestLength and
                    // the Substring keeps that length. For example, 500 built characters become
                    // 534 with 34 trailing spaces.
                    returnField = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnField = this._recordToBuild;
                }
            }
            else
            {
                returnField = this._recordToBuild;
            }
            return returnField;
        }
        
        // tFixedRecLen Property...
        public short tFixedRecLen
        {
            // Read-only; the value comes from _fixedRecordLength and nothing outside the class can
            // change it.
            get
            {
                return this._fixedRecordLength;
            }
        }
        // tFieldCount Property...
        public int tFieldCount
        {
            // Read-only; callers use it as the loop bound for fields 0 to tFieldCount - 1.
            get
            {
                return this._fieldCount;
            }
        }
        // tRecBuffer Property...
        public string tRecBuffer
        {
            // Builds the flat record: it resets the buffer, appends each field padded to its width
            // in field-number order, then pads the whole to 534. Setters never store more than a
            // field's width, so each field contributes exactly its width. The result is 534
            // characters even for trimmed or empty values.
            get
            {
                string returnRec = string.Empty;
                this.PrepAddToRecord();
                for (short intFieldNo = 0; intFieldNo <= this.tFieldCount - 1; intFieldNo++)
                {
                    if ((this.tFieldName(intFieldNo) != "VarPortion"))
                    {
                        // Padding here restores the width of trimmed values, and the -1 stops
                        // AddToRecord from padding a second time.
                        this.AddToRecord(this.tGetFieldValue(intFieldNo).PadRight(this.tFieldLength(intFieldNo)), -1);
                    }
                    else if ((this.tFieldName(intFieldNo) == "VarPortion"))
                    {
                        this.AddToRecord(this.tGetFieldValue(intFieldNo), -1);
                    }
                }
                // GetRecord only pads, so the result is at least tFixedRecLen characters long.
                returnRec = this.GetRecord(this.tFixedRecLen);
                return returnRec;
            }
            // Parses a flat record into the fields, cutting them in number order by tFieldLength
            // alone, so the record layout must follow the numbering. Characters beyond 534 are
            // ignored. A short or null record leaves the missing fields empty, and each is still
            // normalized by its setter.
            set
            {
                // This must come first so the cursor starts at position 1 of the new record, not
                // where the previous parse stopped.
                this.PrepGetField(value);
                for (short intFieldNo = 0; intFieldNo <= this.tFieldCount - 1; intFieldNo++)
                {
                    if ((this.tFieldName(intFieldNo) != "VarPortion"))
                    {
                        // The piece goes through the property setter. With AutoTrimFields on, a
                        // JailNum of "A12" followed by 17 spaces is stored as "A12".
                        this.tSetFieldValue(intFieldNo, this.GetField(this.tFieldLength(intFieldNo)));
                    }
                    else if ((this.tFieldName(intFieldNo) == "VarPortion"))
                    {
                        this.tSetFieldValue(intFieldNo, this.GetField(-1));
                    }
                }
                return;
            }
        }

        // Field Properties...
        public string JailNum
            {
            // Returns the stored form, which is unpadded when AutoTrimFields is on; tRecBuffer
            // gives the fixed-width output.
            get
                {
                return this._jailNum;
                }
            // Every field setter follows this pattern. A value longer than the width is cut to its
            // first characters and stored without trimming or padding, even when AutoTrimFields is
            // on. A value that fits is padded or trimmed by GetAutoTrimmedField. A null value
            // throws when Length is read.
            set
                {
                // JailNum is 20 wide at offset 0. A 25-character value keeps characters 0 to 19,
                // while an 18-character value is padded to 20 or trimmed, depending on the flag.
                if ((value.Length > this.tFieldLength(0)))
                {
                    this._jailNum = value.Substring(0, this.tFieldLength(0));
                }
                else
                {
                    this._jailNum = this.GetAutoTrimmedField(value, this.tFieldLength(0));
                }
                return;
                }
            }
        public string Troop
            {
            get
                {
                return this._troop;
                }
            set
                {
                // Troop is 3 wide at offset 20. "ABCD" is cut to "ABC", while "AB" is stored as
                // "AB " or, with auto-trim on, as "AB".
                if ((value.Length > this.tFieldLength(1)))
                {
                    this._troop = value.Substring(0, this.tFieldLength(1));
                }
                else
                {
                    this._troop = this.GetAutoTrimmedField(value, this.tFieldLength(1));
                }
                return;
                }
            }
        public string Barracks
            {
            get
                {
                return this._barracks;
                }
            set
                {
                // Barracks is also 3 wide, at offset 23, directly after Troop.
                if ((value.Length > this.tFieldLength(2)))
                {
                    this._barracks = value.Substring(0, this.tFieldLength(2));
                }
                else
                {
                    this._barracks = this.GetAutoTrimmedField(value, this.tFieldLength(2));
                }
                return;
                }
            }
        public string ArriveDate
            {
            get
                {
                return this._arriveDate;
                }
            set
                {
                // ArriveDate is 8 wide at offset 26. Only the length is checked, so any text is
                // accepted and a 10-character value keeps its first 8 characters.
                if ((value.Length > this.tFieldLength(3)))
                {
                    this._arriveDate = value.Substring(0, this.tFieldLength(3));
                }
                else
                {
                    this._arriveDate = this.GetAutoTrimmedField(value, this.tFieldLength(3));
                }
                return;
                }
            }
        public string ArriveTime
            {
            get
                {
                return this._arriveTime;
                }
            set
                {
                // ArriveTime is 4 wide at offset 34. Only the length is checked here.
                if ((value.Length > this.tFieldLength(4)))
                {
                    this._arriveTime = value.Substring(0, this.tFieldLength(4));
                }
                else
                {
                    this._arriveTime = this.GetAutoTrimmedField(value, this.tFieldLength(4));
                }
                return;
                }
            }
        public string BookingDate
            {
            get
                {
                return this._bookingDate;
                }
            set
                {
                // BookingDate is 8 wide at offset 38, after ArriveTime ends at 38.
                if ((value.Length > this.tFieldLength(5)))
                {
                    this._bookingDate = value.Substring(0, this.tFieldLength(5));
                }
                else
                {
                    this._bookingDate = this.GetAutoTrimmedField(value, this.tFieldLength(5));
                }
                return;
                }
            }
        public string BookingTime
            {
            get
                {
                return this._bookingTime;
                }
            set
                {
                if ((value.Length > this.tFieldLength(6)))
                {
                    this._bookingTime = value.Substring(0, this.tFieldLength(6));
                }
                else
                {
                    this._bookingTime = this.GetAutoTrimmedField(value, this.tFieldLength(6));
                }
                return;
                }
            }
        public string CopiedFromZALVERODepartment
            {
            get
                {
                return this._copiedFromZALVERODepartment;
                }
            set
                {
                // CopiedFromZALVERODepartment is 1 wide at offset 50. A longer value keeps only
                // its first character, and with auto-trim on a single space is stored as an empty
                // string.
                if ((value.Length > this.tFieldLength(7)))
                {
                    this._copiedFromZALVERODepartment = value.Substring(0, this.tFieldLength(7));
                }
                else
                {
                    this._copiedFromZALVERODepartment = this.GetAutoTrimmedField(value, this.tFieldLength(7));
                }
                return;
                }
            }
        public string ArrestNum
            {
            get
                {
                return this._arrestNum;
                }
            set
                {
                if ((value.Length > this.tFieldLength(8)))
                {
                    this._arrestNum = value.Substring(0, this.tFieldLength(8));
                }
                else
                {
                    this._arrestNum = this.GetAutoTrimmedField(value, this.tFieldLength(8));
                }
                return;
                }
            }
        public string InmateNum
            {
            get
                {
                return this._inmateNum;
                }
            set
                {
                // InmateNum is 20 wide at offset 71, immediately after ArrestNum, which also has
                // width 20.
                if ((value.Length > this.tFieldLength(9)))
                {
                    this._inmateNum = value.Substring(0, this.tFieldLength(9));
                }
                else
                {
                    this._inmateNum = this.GetAutoTrimmedField(value, this.tFieldLength(9));
                }
                return;
                }
            }
        public string ReceivedById
            {
            get
                {
                return this._receivedById;
                }
            set
                {
                if ((value.Length > this.tFieldLength(10)))
                {
                    this._receivedById = value.Substring(0, this.tFieldLength(10));
                }
                else
                {
                    this._receivedById = this.GetAutoTrimmedField(value, this.tFieldLength(10));
                }
                return;
                }
            }
        public string BookingReason
            {
            get
                {
                return this._bookingReason;
                }
            set
                {
                // BookingReason is 2 wide at offset 98. A 3-character value is cut to its first 2.
                if ((value.Length > this.tFieldLength(11)))
                {
                    this._bookingReason = value.Substring(0, this.tFieldLength(11));
                }
                else
                {
                    this._bookingReason = this.GetAutoTrimmedField(value, this.tFieldLength(11));
                }
                return;
                }
            }
        public string ArrestingAgency
            {
            get
                {
                return this._arrestingAgency;
                }
            set
                {
                if ((value.Length > this.tFieldLength(12)))
                {
                    this._arrestingAgency = value.Substring(0, this.tFieldLength(12));
                }
                else
                {
                    this._arrestingAgency = this.GetAutoTrimmedField(value, this.tFieldLength(12));
                }
                return;
                }
            }
        public string DropedOffByName
            {
            get
                {
                return this._dropedOffByName;
                }
            set
                {
                // DropedOffByName is 30 wide at offset 110. With auto-trim on, a longer value cut
                // here can keep a trailing space, for example a 31-character value whose 30th
                // character is a space, because only values that fit are trimmed.
                if ((value.Length > this.tFieldLength(13)))
                {
                    this._dropedOffByName = value.Substring(0, this.tFieldLength(13));
                }
                else
                {
                    this._dropedOffByName = this.GetAutoTrimmedField(value, this.tFieldLength(13));
                }
                return;
                }
            }
        public string BookingId
            {
            get
                {
                return this._bookingId;
                }
            set
                {
                if ((value.Length > this.tFieldLength(14)))
                {
                    this._bookingId = value.Substring(0, this.tFieldLength(14));
                }
                else
                {
                    this._bookingId = this.GetAutoTrimmedField(value, this.tFieldLength(14));
                }
                return;
                }
            }
        public string AssitantBookingID
            {
            get
                {
                return this._assitantBookingID;
                }
            set
                {
                if ((value.Length > this.tFieldLength(15)))
                {
                    this._assitantBookingID = value.Substring(0, this.tFieldLength(15));
                }
                else
                {
                    this._assitantBookingID = this.GetAutoTrimmedField(value, this.tFieldLength(15));
                }
                return;
                }
            }
        public string PrintedByID
            {
            get
                {
                return this._printedByID;
                }
            set
                {
                // PrintedByID is 7 wide at offset 154, one of several consecutive 7-wide fields
                // from offset 140 to 175.
                if ((value.Length > this.tFieldLength(16)))
                {
                    this._printedByID = value.Substring(0, this.tFieldLength(16));
                }
                else
                {
                    this._printedByID = this.GetAutoTrimmedField(value, this.tFieldLength(16));
                }
                return;
                }
            }
        public string PhotoByID
            {
            get
                {
                return this._photoByID;
                }
            set
                {
                if ((value.Length > this.tFieldLength(17)))
                {
                    this._photoByID = value.Substring(0, this.tFieldLength(17));
                }
                else
                {
                    this._photoByID = this.GetAutoTrimmedField(value, this.tFieldLength(17));
                }
                return;
                }
            }
        public string ReleasedByID
            {
            get
                {
                return this._releasedByID;
                }
            set
                {
                if ((value.Length > this.tFieldLength(18)))
                {
                    this._releasedByID = value.Substring(0, this.tFieldLength(18));
                }
                else
                {
                    this._releasedByID = this.GetAutoTrimmedField(value, this.tFieldLength(18));
                }
                return;
                }
            }
        public string ReleasedToAgency
            {
            get
                {
                return this._releasedToAgency;
                }
            set
                {
                // ReleasedToAgency is 10 wide at offset 175.
                if ((value.Length > this.tFieldLength(19)))
                {
                    this._releasedToAgency = value.Substring(0, this.tFieldLength(19));
                }
                else
                {
                    this._releasedToAgency = this.GetAutoTrimmedField(value, this.tFieldLength(19));
                }
                return;
                }
            }
        public string CurrentStatusDate
            {
            get
                {
                return this._currentStatusDate;
                }
            set
                {
                if ((value.Length > this.tFieldLength(20)))
                {
                    this._currentStatusDate = value.Substring(0, this.tFieldLength(20));
                }
                else
                {
                    this._currentStatusDate = this.GetAutoTrimmedField(value, this.tFieldLength(20));
                }
                return;
                }
            }
        public string CurrentStatusTime
            {
            get
                {
                return this._currentStatusTime;
                }
            set
                {
                if ((value.Length > this.tFieldLength(21)))
                {
                    this._currentStatusTime = value.Substring(0, this.tFieldLength(21));
                }
                else
                {
                    this._currentStatusTime = this.GetAutoTrimmedField(value, this.tFieldLength(21));
                }
                return;
                }
            }
        public string CurrentComplex
            {
            get
                {
                return this._currentComplex;
                }
            set
                {
                if ((value.Length > this.tFieldLength(22)))
                {
                    this._currentComplex = value.Substring(0, this.tFieldLength(22));
                }
                else
                {
                    this._currentComplex = this.GetAutoTrimmedField(value, this.tFieldLength(22));
                }
                return;
                }
            }
        public string JuvenileOffenderYN
            {
            get
                {
                return this._juvenileOffenderYN;
                }
            set
                {
                // JuvenileOffenderYN is 1 wide at offset 199. Only the first character is kept,
                // and no particular letter is required.
                if ((value.Length > this.tFieldLength(23)))
                {
                    this._juvenileOffenderYN = value.Substring(0, this.tFieldLength(23));
                }
                else
                {
                    this._juvenileOffenderYN = this.GetAutoTrimmedField(value, this.tFieldLength(23));
                }
                return;
                }
            }
        public string ApprovalID
            {
            get
                {
                return this._approvalID;
                }
            set
                {
                if ((value.Length > this.tFieldLength(24)))
                {
                    this._approvalID = value.Substring(0, this.tFieldLength(24));
                }
                else
                {
                    this._approvalID = this.GetAutoTrimmedField(value, this.tFieldLength(24));
                }
                return;
                }
            }
        public string ApprovalDate
            {
            get
                {
                return this._approvalDate;
                }
            set
                {
                // ApprovalDate is 8 wide at offset 207.
                if ((value.Length > this.tFieldLength(25)))
                {
                    this._approvalDate = value.Substring(0, this.tFieldLength(25));
                }
                else
                {
                    this._approvalDate = this.GetAutoTrimmedField(value, this.tFieldLength(25));
                }
                return;
                }
            }
        public string ApprovalTime
            {
            get
                {
                return this._approvalTime;
                }
            set
                {
                if ((value.Length > this.tFieldLength(26)))
                {
                    this._approvalTime = value.Substring(0, this.tFieldLength(26));
                }
                else
                {
                    this._approvalTime = this.GetAutoTrimmedField(value, this.tFieldLength(26));
                }
                return;
                }
            }
        public string UnapprovedNarrsYN
            {
            get
                {
                return this._unapprovedNarrsYN;
                }
            set
                {
                if ((value.Length > this.tFieldLength(27)))
                {
                    this._unapprovedNarrsYN = value.Substring(0, this.tFieldLength(27));
                }
                else
                {
                    this._unapprovedNarrsYN = this.GetAutoTrimmedField(value, this.tFieldLength(27));
                }
                return;
                }
            }
        public string SSN
            {
            get
                {
                return this._sSN;
                }
            set
                {
                // SSN is 11 wide at offset 220. The setter accepts any text and checks only its
                // length.
                if ((value.Length > this.tFieldLength(28)))
                {
                    this._sSN = value.Substring(0, this.tFieldLength(28));
                }
                else
                {
                    this._sSN = this.GetAutoTrimmedField(value, this.tFieldLength(28));
                }
                return;
                }
            }
        public string InmateID
            {
            get
                {
                return this._inmateID;
                }
            set
                {
                if ((value.Length > this.tFieldLength(29)))
                {
                    this._inmateID = value.Substring(0, this.tFieldLength(29));
                }
                else
                {
                    this._inmateID = this.GetAutoTrimmedField(value, this.tFieldLength(29));
                }
                return;
                }
            }
        public string SentancedYN
            {
            get
                {
                return this._sentancedYN;
                }
            set
                {
                // SentancedYN is 1 wide at offset 251. Only the first character of a longer value
                // is kept.
                if ((value.Length > this.tFieldLength(30)))
                {
                    this._sentancedYN = value.Substring(0, this.tFieldLength(30));
                }
                else
                {
                    this._sentancedYN = this.GetAutoTrimmedField(value, this.tFieldLength(30));
                }
                return;
                }
            }
        public string FootLocker
            {
            get
                {
                return this._footLocker;
                }
            set
                {
                if ((value.Length > this.tFieldLength(31)))
                {
                    this._footLocker = value.Substring(0, this.tFieldLength(31));
                }
                else
                {
                    this._footLocker = this.GetAutoTrimmedField(value, this.tFieldLength(31));
                }
                return;
                }
            }
        public string FootLockerCombo
            {
            get
                {
                return this._footLockerCombo;
                }
            set
                {
                // FootLockerCombo is 20 wide at offset 262.
                if ((value.Length > this.tFieldLength(32)))
                {
                    this._footLockerCombo = value.Substring(0, this.tFieldLength(32));
                }
                else
                {
                    this._footLockerCombo = this.GetAutoTrimmedField(value, this.tFieldLength(32));
                }
                return;
                }
            }
        public string PhonePIN
            {
            get
                {
                return this._phonePIN;
                }
            set
                {
                // PhonePIN is 20 wide at offset 282. Like every other field, it is stored and
                // emitted as plain text.
                if ((value.Length > this.tFieldLength(33)))
                {
                    this._phonePIN = value.Substring(0, this.tFieldLength(33));
                }
                else
                {
                    this._phonePIN = this.GetAutoTrimmedField(value, this.tFieldLength(33));
                }
                return;
                }
            }
        public string CurrentStatus
            {
            get
                {
                return this._currentStatus;
                }
            set
                {
                if ((value.Length > this.tFieldLength(34)))
                {
                    this._currentStatus = value.Substring(0, this.tFieldLength(34));
                }
                else
                {
                    this._currentStatus = this.GetAutoTrimmedField(value, this.tFieldLength(34));
                }
                return;
                }
            }
        public string EnteredID
            {
            get
                {
                return this._enteredID;
                }
            set
                {
                // EnteredID is 7 wide at offset 304.
                if ((value.Length > this.tFieldLength(35)))
                {
                    this._enteredID = value.Substring(0, this.tFieldLength(35));
                }
                else
                {
                    this._enteredID = this.GetAutoTrimmedField(value, this.tFieldLength(35));
                }
                return;
                }
            }
        public string MansNum
            {
            get
                {
                return this._mansNum;
                }
            set
                {
                if ((value.Length > this.tFieldLength(36)))
                {
                    this._mansNum = value.Substring(0, this.tFieldLength(36));
                }
                else
                {
                    this._mansNum = this.GetAutoTrimmedField(value, this.tFieldLength(36));
                }
                return;
                }
            }
        public string CourtNum
            {
            get
                {
                return this._courtNum;
                }
            set
                {
                if ((value.Length > this.tFieldLength(37)))
                {
                    this._courtNum = value.Substring(0, this.tFieldLength(37));
                }
                else
                {
                    this._courtNum = this.GetAutoTrimmedField(value, this.tFieldLength(37));
                }
                return;
                }
            }
        public string BillToID
            {
            get
                {
                return this._billToID;
                }
            set
                {
                // BillToID is 5 wide at offset 351. A 6-character value loses its last character.
                if ((value.Length > this.tFieldLength(38)))
                {
                    this._billToID = value.Substring(0, this.tFieldLength(38));
                }
                else
                {
                    this._billToID = this.GetAutoTrimmedField(value, this.tFieldLength(38));
                }
                return;
                }
            }
        public string ReleaseDate
            {
            get
                {
                return this._releaseDate;
                }
            set
                {
                if ((value.Length > this.tFieldLength(39)))
                {
                    this._releaseDate = value.Substring(0, this.tFieldLength(39));
                }
                else
                {
                    this._releaseDate = this.GetAutoTrimmedField(value, this.tFieldLength(39));
                }
                return;
                }
            }
        public string BillStartDate
            {
            get
                {
                return this._billStartDate;
                }
            set
                {
                // BillStartDate is 8 wide at offset 364.
                if ((value.Length > this.tFieldLength(40)))
                {
                    this._billStartDate = value.Substring(0, this.tFieldLength(40));
                }
                else
                {
                    this._billStartDate = this.GetAutoTrimmedField(value, this.tFieldLength(40));
                }
                return;
                }
            }
        public string ReleasedToAgencyDesc
            {
            get
                {
                return this._releasedToAgencyDesc;
                }
            set
                {
                // ReleasedToAgencyDesc is 60 wide at offset 372, the widest field before Filler,
                // and ends at offset 432 where CreatedDate begins.
                if ((value.Length > this.tFieldLength(41)))
                {
                    this._releasedToAgencyDesc = value.Substring(0, this.tFieldLength(41));
                }
                else
                {
                    this._releasedToAgencyDesc = this.GetAutoTrimmedField(value, this.tFieldLength(41));
                }
                return;
                }
            }
        public string CreatedDate
            {
            get
                {
                return this._createdDate;
                }
            set
                {
                if ((value.Length > this.tFieldLength(42)))
                {
                    this._createdDate = value.Substring(0, this.tFieldLength(42));
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, this.tFieldLength(42));
                }
                return;
                }
            }
        public string CreatedTime
            {
            get
                {
                return this._createdTime;
                }
            set
                {
                // CreatedTime is 4 wide at offset 440.
                if ((value.Length > this.tFieldLength(43)))
                {
                    this._createdTime = value.Substring(0, this.tFieldLength(43));
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, this.tFieldLength(43));
                }
                return;
                }
            }
        public string CreatedID
            {
            get
                {
                return this._createdID;
                }
            set
                {
                if ((value.Length > this.tFieldLength(44)))
                {
                    this._createdID = value.Substring(0, this.tFieldLength(44));
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, this.tFieldLength(44));
                }
                return;
                }
            }
        public string ModifiedDate
            {
            get
                {
                return this._modifiedDate;
                }
            set
                {
                // ModifiedDate is 8 wide at offset 451.
                if ((value.Length > this.tFieldLength(45)))
                {
                    this._modifiedDate = value.Substring(0, this.tFieldLength(45));
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, this.tFieldLength(45));
                }
                return;
                }
            }
        public string ModifiedTime
            {
            get
                {
                return this._modifiedTime;
                }
            set
                {
                if ((value.Length > this.tFieldLength(46)))
                {
                    this._modifiedTime = value.Substring(0, this.tFieldLength(46));
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, this.tFieldLength(46));
                }
                return;
                }
            }
        public string ModifiedID
            {
            get
                {
                return this._modifiedID;
                }
            set
                {
                // ModifiedID is 7 wide at offset 463, ending where BookingType starts at 470.
                if ((value.Length > this.tFieldLength(47)))
                {
                    this._modifiedID = value.Substring(0, this.tFieldLength(47));
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, this.tFieldLength(47));
                }
                return;
                }
            }
        public string BookingType
            {
            get
                {
                return this._bookingType;
                }
            set
                {
                // BookingType is 1 wide at offset 470, directly before Filler.
                if ((value.Length > this.tFieldLength(48)))
                {
                    this._bookingType = value.Substring(0, this.tFieldLength(48));
                }
                else
                {
                    this._bookingType = this.GetAutoTrimmedField(value, this.tFieldLength(48));
                }
                return;
                }
            }
        public string Filler
            {
            get
                {
                return this._filler;
                }
            set
                {
                // Filler is 63 wide at offset 471 and ends the record at 534. It is cut and padded
                // like any other field, so text placed here round-trips through tRecBuffer.
                if ((value.Length > this.tFieldLength(49)))
                {
                    this._filler = value.Substring(0, this.tFieldLength(49));
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, this.tFieldLength(49));
                }
                return;
                }
            }
    }
}
