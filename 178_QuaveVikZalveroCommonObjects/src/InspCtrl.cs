/*
 * Holds one record as 65 named string fields and converts it to and from a single record string:
 * fields 0 to 63 sit at fixed columns that total 905 characters, and field 64, VarPortion, takes
 * whatever follows. Parallel switch tables map a field number to its name, start column, width and
 * property, so generic callers can walk fields by number while typed callers use the properties.
 * Each write to fields 0 to 63 goes through a property setter that cuts an over-long value to the
 * field width and then trims it or pads it with spaces, depending on AutoTrimFields. The
 * tRecBuffer getter joins the fields through a shared build buffer, and its setter moves a 1-based
 * cursor along the incoming record, so each Prep call must come before its AddToRecord or GetField
 * calls. Changing the trim mode or cloning replays a whole record through these setters.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable marks the whole object for runtime serialization, so the scratch strings and
    /// the cursor used by tRecBuffer are saved along with the field values and the trim flag.
    /// </summary>
    [Serializable()]
    public class InspCtrl : IDisposable,IZalveroCommonObject
    {
        // The file's key numbers, in key order, under the names 146's Melvato delegate reads them by.
        public enum KeyIndex : short { InspectionNum, Completed_Date_Start_Time }
        #region Private properties

        /// <summary>
        /// Only records that Dispose has run; no member of this class reads it, so the fields and
        /// tRecBuffer keep working after disposal.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Defaults to false, so until AutoTrimFields is set, every setter pads short values with
        /// spaces to the full field width instead of trimming them.
        /// </summary>
        private bool _autoTrimFields;

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Leaves every field at its initializer value of an empty string. Initializers do not pass
        /// through the setters, so the fields are not padded yet even though trimming is off.
        /// tRecBuffer still pads them when it builds a record, so a new object yields 905 spaces.
        /// </summary>
        public InspCtrl()
        {
        }

        /// <summary>
        /// Runs the shared Dispose(bool) path and then tells the garbage collector not to finalize
        /// this object; no field or buffer is released, and only the flag changes.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The check makes repeated Dispose calls harmless; the disposing argument is not
            // consulted.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Chooses how setters store values that fit their width: true trims whitespace at both
        /// ends, false right-pads with spaces. In both modes a value longer than the width is cut
        /// to that width and is not trimmed.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must be stored before the buffer round trip below, because that round
                // trip re-runs every setter and each one reads _autoTrimFields. Example: switching
                // to true turns a stored InspectionType of "AB   " into "AB", and switching to
                // false pads "AB" to "AB   ". VarPortion is assigned back unchanged in either
                // mode.
                _autoTrimFields = value;
                // Re-apply the record buffer so every field picks up the new trim setting
                tRecBuffer = tRecBuffer;
            }
        }

        #region ZalveroCommonObject public members

        /// <summary>
        /// Indicates the total number of fields in this object.  Fields are numbered 0-(tFieldCount-1).
        /// </summary>
        public int tFieldCount
        {
            // Backed by _fieldCount, which is 65, so valid field numbers run from 0 to 64; each
            // per-field switch in this class covers exactly that range.
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns the name of the specified field.
        /// </summary>
        /// <param name="fieldNumber">Desired field</param>
        /// <returns>the name of the field, or an empty string for an unknown field number.</returns>
        public string tFieldName(System.Int16 fieldNumber)
        {
            // Maps a field number to the name of the property it reads. The numbering is the
            // column order used by tFieldStartPosition, tFieldLength, tGetFieldValue and
            // tSetFieldValue, so adding or moving a field means changing all of those switches and
            // tFieldByName together.
            switch (fieldNumber)
            {
                case 0:
                    return "InspectionNum";
                case 1:
                    return "InspectionType";
                case 2:
                    return "CallNum";
                case 3:
                    return "DateEntered";
                case 4:
                    return "Filler3";
                case 5:
                    return "EnteredByID";
                case 6:
                    return "ScheduleType";
                case 7:
                    return "Status";
                case 8:
                    return "InspectionDate";
                case 9:
                    return "InspectionTime";
                case 10:
                    return "ThroughDate";
                case 11:
                    return "InspectionGroup";
                case 12:
                    return "Jur";
                case 13:
                    return "SiteNum";
                case 14:
                    return "Filler2";
                case 15:
                    return "Location";
                case 16:
                    return "StreetNum";
                case 17:
                    return "StreetName";
                case 18:
                    return "StreetSuf";
                case 19:
                    return "StreetApt";
                case 20:
                    return "City";
                case 21:
                    return "State";
                case 22:
                    return "Zip";
                case 23:
                    return "CompletedDate";
                case 24:
                    return "StartedTime";
                case 25:
                    return "EndedTime";
                case 26:
                    return "Reoccurring";
                case 27:
                    return "MonthsTillNext";
                case 28:
                    return "InspectorID";
                case 29:
                    return "Disposition";
                case 30:
                    return "Fee";
                case 31:
                    return "PaidYN";
                case 32:
                    return "CheckNumber";
                case 33:
                    return "CreatedDate";
                case 34:
                    return "CreatedTime";
                case 35:
                    return "CreatedID";
                case 36:
                    return "ModifiedDate";
                case 37:
                    return "ModifiedTime";
                case 38:
                    return "ModifiedID";
                case 39:
                    return "ContactLastName";
                case 40:
                    return "ContactFirstName";
                case 41:
                    return "ContactMiddleName";
                case 42:
                    return "ContactNameQual";
                case 43:
                    return "FireDistrict";
                case 44:
                    return "ApprovalDate";
                case 45:
                    return "ApprovedBy";
                case 46:
                    return "AgencyCode";
                case 47:
                    return "ReInspectionOfNum";
                case 48:
                    return "InspectionCompany";
                case 49:
                    return "RecurrenceFirstInspectionNum";
                case 50:
                    return "StreetPreDir";
                case 51:
                    return "StreetPostDir";
                case 52:
                    return "OrigInspNum";
                case 53:
                    return "ContactJur";
                case 54:
                    return "ContactStreetNum";
                case 55:
                    return "ContactStreetName";
                case 56:
                    return "ContactStreetSuf";
                case 57:
                    return "ContactStreetApt";
                case 58:
                    return "ContactCity";
                case 59:
                    return "ContactState";
                case 60:
                    return "ContactZip";
                case 61:
                    return "ContactStreetPreDir";
                case 62:
                    return "ContactStreetPostDir";
                case 63:
                    return "Filler";
                case 64:
                    // tRecBuffer compares against this exact name to decide which field is the
                    // variable-length tail, so renaming it here changes how records are built and
                    // split.
                    return "VarPortion";
                // Numbers outside 0 to 64, including negatives, give an empty string instead of an
                // exception, and tFieldByName maps that empty string to -1.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the field number for a given field name
        /// </summary>
        public Int16 tFieldByName(System.String fieldName)
        {
            // Inverse of tFieldName. The match is exact and case-sensitive, so "inspectionnum" or
            // a name with surrounding spaces falls to the default. A null name also reaches the
            // default instead of throwing, because a C# string switch compares null without
            // dereferencing it.
            switch (fieldName)
            {
                case "InspectionNum":
                    return 0;
                case "InspectionType":
                    return 1;
                case "CallNum":
                    return 2;
                case "DateEntered":
                    return 3;
                case "Filler3":
                    return 4;
                case "EnteredByID":
                    return 5;
                case "ScheduleType":
                    return 6;
                case "Status":
                    return 7;
                case "InspectionDate":
                    return 8;
                case "InspectionTime":
                    return 9;
                case "ThroughDate":
                    return 10;
                case "InspectionGroup":
                    return 11;
                case "Jur":
                    return 12;
                case "SiteNum":
                    return 13;
                case "Filler2":
                    return 14;
                case "Location":
                    return 15;
                case "StreetNum":
                    return 16;
                case "StreetName":
                    return 17;
                case "StreetSuf":
                    return 18;
                case "StreetApt":
                    return 19;
                case "City":
                    return 20;
                case "State":
                    return 21;
                case "Zip":
                    return 22;
                case "CompletedDate":
                    return 23;
                case "StartedTime":
                    return 24;
                case "EndedTime":
                    return 25;
                case "Reoccurring":
                    return 26;
                case "MonthsTillNext":
                    return 27;
                case "InspectorID":
                    return 28;
                case "Disposition":
                    return 29;
                case "Fee":
                    return 30;
                case "PaidYN":
                    return 31;
                case "CheckNumber":
                    return 32;
                case "CreatedDate":
                    return 33;
                case "CreatedTime":
                    return 34;
                case "CreatedID":
                    return 35;
                case "ModifiedDate":
                    return 36;
                case "ModifiedTime":
                    return 37;
                case "ModifiedID":
                    return 38;
                case "ContactLastName":
                    return 39;
                case "ContactFirstName":
                    return 40;
                case "ContactMiddleName":
                    return 41;
                case "ContactNameQual":
                    return 42;
                case "FireDistrict":
                    return 43;
                case "ApprovalDate":
                    return 44;
                case "ApprovedBy":
                    return 45;
                case "AgencyCode":
                    return 46;
                case "ReInspectionOfNum":
                    return 47;
                case "InspectionCompany":
                    return 48;
                case "RecurrenceFirstInspectionNum":
                    return 49;
                case "StreetPreDir":
                    return 50;
                case "StreetPostDir":
                    return 51;
                case "OrigInspNum":
                    return 52;
                case "ContactJur":
                    return 53;
                case "ContactStreetNum":
                    return 54;
                case "ContactStreetName":
                    return 55;
                case "ContactStreetSuf":
                    return 56;
                case "ContactStreetApt":
                    return 57;
                case "ContactCity":
                    return 58;
                case "ContactState":
                    return 59;
                case "ContactZip":
                    return 60;
                case "ContactStreetPreDir":
                    return 61;
                case "ContactStreetPostDir":
                    return 62;
                case "Filler":
                    return 63;
                case "VarPortion":
                    return 64;
                // -1 marks an unknown name. Passed on, it gives "" from tGetFieldValue, no change
                // from tSetFieldValue, and 0 from tFieldStartPosition and tFieldLength.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Indicates the starting position of this field in a File string, where the first field is position 0.
        /// </summary>
        /// <param name="fieldNumber">Desired field</param>
        /// <returns>the starting position of this field in a File string, where the first field is position 0.</returns>
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            // Start columns are zero-based and cumulative: each one is the previous start plus the
            // previous width from tFieldLength. Example: InspectionNum starts at 0 with width 20,
            // so InspectionType starts at 20, and with width 5, CallNum starts at 25. tRecBuffer
            // never reads this table and reads fields in number order instead, so any change here
            // must agree with the widths or the two descriptions of the layout will differ.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                case 3:
                    return 40;
                case 4:
                    return 48;
                case 5:
                    return 52;
                case 6:
                    return 59;
                case 7:
                    return 60;
                case 8:
                    return 61;
                case 9:
                    return 69;
                case 10:
                    return 73;
                case 11:
                    return 81;
                case 12:
                    return 86;
                case 13:
                    return 89;
                case 14:
                    return 99;
                case 15:
                    return 102;
                case 16:
                    return 147;
                case 17:
                    return 153;
                case 18:
                    return 178;
                case 19:
                    return 182;
                case 20:
                    return 187;
                case 21:
                    return 212;
                case 22:
                    return 214;
                case 23:
                    return 224;
                case 24:
                    return 232;
                case 25:
                    return 236;
                case 26:
                    return 240;
                case 27:
                    return 241;
                case 28:
                    return 244;
                case 29:
                    return 251;
                case 30:
                    return 256;
                case 31:
                    return 263;
                case 32:
                    return 264;
                case 33:
                    return 284;
                case 34:
                    return 292;
                case 35:
                    return 296;
                case 36:
                    return 303;
                case 37:
                    return 311;
                case 38:
                    return 315;
                case 39:
                    return 322;
                case 40:
                    return 342;
                case 41:
                    return 356;
                case 42:
                    return 370;
                case 43:
                    return 374;
                case 44:
                    return 380;
                case 45:
                    return 388;
                case 46:
                    return 395;
                case 47:
                    return 405;
                case 48:
                    return 425;
                case 49:
                    return 430;
                case 50:
                    return 450;
                case 51:
                    return 452;
                case 52:
                    return 454;
                case 53:
                    return 474;
                case 54:
                    return 477;
                case 55:
                    return 483;
                case 56:
                    return 508;
                case 57:
                    return 512;
                case 58:
                    return 517;
                case 59:
                    return 542;
                case 60:
                    return 544;
                case 61:
                    return 554;
                case 62:
                    return 556;
                case 63:
                    return 558;
                // 905 is also _fixedRecordLength: Filler starts at 558 and is 347 wide, so fields
                // 0 to 63 fill columns 0 to 904 exactly.
                case 64:
                    return 905;
                // An unknown field number returns 0, the same start as InspectionNum, so a caller
                // that needs to tell them apart must check the number against tFieldCount first.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gives each field's width in characters. These widths must match the caps in the property
        /// setters, because tRecBuffer pads each field to this width when it builds a record and
        /// reads exactly this many characters when it splits one.
        /// </summary>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 15;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 8;
                case 11:
                    return 5;
                case 12:
                    return 3;
                case 13:
                    return 10;
                case 14:
                    return 3;
                case 15:
                    return 45;
                case 16:
                    return 6;
                case 17:
                    return 25;
                case 18:
                    return 4;
                case 19:
                    return 5;
                case 20:
                    return 25;
                case 21:
                    return 2;
                case 22:
                    return 10;
                case 23:
                    return 8;
                case 24:
                    return 4;
                case 25:
                    return 4;
                case 26:
                    return 1;
                case 27:
                    return 3;
                case 28:
                    return 7;
                case 29:
                    return 5;
                case 30:
                    return 7;
                case 31:
                    return 1;
                case 32:
                    return 20;
                case 33:
                    return 8;
                case 34:
                    return 4;
                case 35:
                    return 7;
                case 36:
                    return 8;
                case 37:
                    return 4;
                case 38:
                    return 7;
                case 39:
                    return 20;
                case 40:
                    return 14;
                case 41:
                    return 14;
                case 42:
                    return 4;
                case 43:
                    return 6;
                case 44:
                    return 8;
                case 45:
                    return 7;
                case 46:
                    return 10;
                case 47:
                    return 20;
                case 48:
                    return 5;
                case 49:
                    return 20;
                case 50:
                    return 2;
                case 51:
                    return 2;
                case 52:
                    return 20;
                case 53:
                    return 3;
                case 54:
                    return 6;
                case 55:
                    return 25;
                case 56:
                    return 4;
                case 57:
                    return 5;
                case 58:
                    return 25;
                case 59:
                    return 2;
                case 60:
                    return 10;
                case 61:
                    return 2;
                case 62:
                    return 2;
                // Filler's 347 characters carry the fixed part from column 558 up to column 905,
                // which makes the fixed widths add up to tFixedRecLen.
                case 63:
                    return 347;
                // This width is only reported to callers. tRecBuffer reads and writes VarPortion
                // without a length (-1), and the VarPortion setter imposes no limit.
                case 64:
                    return 15479;
                // Unknown numbers give a width of 0.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the specified field
        /// </summary>
        /// <param name="fieldNumber">The desired field number (0 - (tFieldCount-1)</param>
        /// <returns>The field value</returns>
        public string tGetFieldValue(System.Int16 fieldNumber)
        {
            // Returns the value as the setter stored it: padded to the field width if
            // AutoTrimFields was false at the time of the write, or trimmed if it was true. Fields
            // written under different modes keep different forms until AutoTrimFields is assigned
            // again, which rewrites every field.
            switch (fieldNumber)
            {
                case 0:
                    return InspectionNum;
                case 1:
                    return InspectionType;
                case 2:
                    return CallNum;
                case 3:
                    return DateEntered;
                case 4:
                    return Filler3;
                case 5:
                    return EnteredByID;
                case 6:
                    return ScheduleType;
                case 7:
                    return Status;
                case 8:
                    return InspectionDate;
                case 9:
                    return InspectionTime;
                case 10:
                    return ThroughDate;
                case 11:
                    return InspectionGroup;
                case 12:
                    return Jur;
                case 13:
                    return SiteNum;
                case 14:
                    return Filler2;
                case 15:
                    return Location;
                case 16:
                    return StreetNum;
                case 17:
                    return StreetName;
                case 18:
                    return StreetSuf;
                case 19:
                    return StreetApt;
                case 20:
                    return City;
                case 21:
                    return State;
                case 22:
                    return Zip;
                case 23:
                    return CompletedDate;
                case 24:
                    return StartedTime;
                case 25:
                    return EndedTime;
                case 26:
                    return Reoccurring;
                case 27:
                    return MonthsTillNext;
                case 28:
                    return InspectorID;
                case 29:
                    return Disposition;
                case 30:
                    return Fee;
                case 31:
                    return PaidYN;
                case 32:
                    return CheckNumber;
                case 33:
                    return CreatedDate;
                case 34:
                    return CreatedTime;
                case 35:
                    return CreatedID;
                case 36:
                    return ModifiedDate;
                case 37:
                    return ModifiedTime;
                case 38:
                    return ModifiedID;
                case 39:
                    return ContactLastName;
                case 40:
                    return ContactFirstName;
                case 41:
                    return ContactMiddleName;
                case 42:
                    return ContactNameQual;
                case 43:
                    return FireDistrict;
                case 44:
                    return ApprovalDate;
                case 45:
                    return ApprovedBy;
                case 46:
                    return AgencyCode;
                case 47:
                    return ReInspectionOfNum;
                case 48:
                    return InspectionCompany;
                case 49:
                    return RecurrenceFirstInspectionNum;
                case 50:
                    return StreetPreDir;
                case 51:
                    return StreetPostDir;
                case 52:
                    return OrigInspNum;
                case 53:
                    return ContactJur;
                case 54:
                    return ContactStreetNum;
                case 55:
                    return ContactStreetName;
                case 56:
                    return ContactStreetSuf;
                case 57:
                    return ContactStreetApt;
                case 58:
                    return ContactCity;
                case 59:
                    return ContactState;
                case 60:
                    return ContactZip;
                case 61:
                    return ContactStreetPreDir;
                case 62:
                    return ContactStreetPostDir;
                case 63:
                    return Filler;
                case 64:
                    return VarPortion;
                // Out-of-range numbers give an empty string, the same as an empty field.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Sets the specified field
        /// </summary>
        /// <param name="fieldNumber">The desired field number (0 - (tFieldCount-1)</param>
        /// <param name="fieldValue">The new field value</param>
        public void tSetFieldValue(System.Int16 fieldNumber, System.String fieldValue)
        {
            // Each case goes through the named property, so the width cap and the trim or pad rule
            // apply exactly as for a direct property write. A number outside 0 to 64 matches no
            // case and the call changes nothing. A null fieldValue for fields 0 to 63 throws a
            // NullReferenceException inside the setter, because each one reads value.Length.
            switch (fieldNumber)
            {
                case 0:
                    InspectionNum = fieldValue;
                    break;
                case 1:
                    InspectionType = fieldValue;
                    break;
                case 2:
                    CallNum = fieldValue;
                    break;
                case 3:
                    DateEntered = fieldValue;
                    break;
                case 4:
                    Filler3 = fieldValue;
                    break;
                case 5:
                    EnteredByID = fieldValue;
                    break;
                case 6:
                    ScheduleType = fieldValue;
                    break;
                case 7:
                    Status = fieldValue;
                    break;
                case 8:
                    InspectionDate = fieldValue;
                    break;
                case 9:
                    InspectionTime = fieldValue;
                    break;
                case 10:
                    ThroughDate = fieldValue;
                    break;
                case 11:
                    InspectionGroup = fieldValue;
                    break;
                case 12:
                    Jur = fieldValue;
                    break;
                case 13:
                    SiteNum = fieldValue;
                    break;
                case 14:
                    Filler2 = fieldValue;
                    break;
                case 15:
                    Location = fieldValue;
                    break;
                case 16:
                    StreetNum = fieldValue;
                    break;
                case 17:
                    StreetName = fieldValue;
                    break;
                case 18:
                    StreetSuf = fieldValue;
                    break;
                case 19:
                    StreetApt = fieldValue;
                    break;
                case 20:
                    City = fieldValue;
                    break;
                case 21:
                    State = fieldValue;
                    break;
                case 22:
                    Zip = fieldValue;
                    break;
                case 23:
                    CompletedDate = fieldValue;
                    break;
                case 24:
                    StartedTime = fieldValue;
                    break;
                case 25:
                    EndedTime = fieldValue;
                    break;
                case 26:
                    Reoccurring = fieldValue;
                    break;
                case 27:
                    MonthsTillNext = fieldValue;
                    break;
                case 28:
                    InspectorID = fieldValue;
                    break;
                case 29:
                    Disposition = fieldValue;
                    break;
                case 30:
                    Fee = fieldValue;
                    break;
                case 31:
                    PaidYN = fieldValue;
                    break;
                case 32:
                    CheckNumber = fieldValue;
                    break;
                case 33:
                    CreatedDate = fieldValue;
                    break;
                case 34:
                    CreatedTime = fieldValue;
                    break;
                case 35:
                    CreatedID = fieldValue;
                    break;
                case 36:
                    ModifiedDate = fieldValue;
                    break;
                case 37:
                    ModifiedTime = fieldValue;
                    break;
                case 38:
                    ModifiedID = fieldValue;
                    break;
                case 39:
                    ContactLastName = fieldValue;
                    break;
                case 40:
                    ContactFirstName = fieldValue;
                    break;
                case 41:
                    ContactMiddleName = fieldValue;
                    break;
                case 42:
                    ContactNameQual = fieldValue;
                    break;
                case 43:
                    FireDistrict = fieldValue;
                    break;
                case 44:
                    ApprovalDate = fieldValue;
                    break;
                case 45:
                    ApprovedBy = fieldValue;
                    break;
                case 46:
                    AgencyCode = fieldValue;
                    break;
                case 47:
                    ReInspectionOfNum = fieldValue;
                    break;
                case 48:
                    InspectionCompany = fieldValue;
                    break;
                case 49:
                    RecurrenceFirstInspectionNum = fieldValue;
                    break;
                case 50:
                    StreetPreDir = fieldValue;
                    break;
                case 51:
                    StreetPostDir = fieldValue;
                    break;
                case 52:
                    OrigInspNum = fieldValue;
                    break;
                case 53:
                    ContactJur = fieldValue;
                    break;
                case 54:
                    ContactStreetNum = fieldValue;
                    break;
                case 55:
                    ContactStreetName = fieldValue;
                    break;
                case 56:
                    ContactStreetSuf = fieldValue;
                    break;
                case 57:
                    ContactStreetApt = fieldValue;
                    break;
                case 58:
                    ContactCity = fieldValue;
                    break;
                case 59:
                    ContactState = fieldValue;
                    break;
                case 60:
                    ContactZip = fieldValue;
                    break;
                case 61:
                    ContactStreetPreDir = fieldValue;
                    break;
                case 62:
                    ContactStreetPostDir = fieldValue;
                    break;
                case 63:
                    Filler = fieldValue;
                    break;
                // VarPortion is the one field stored exactly as given, with no cap, trim or
                // padding.
                case 64:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears all fields
        /// </summary>
        public void tClearRec()
        {
            // Writes an empty string into each field through tSetFieldValue, so the result depends
            // on the trim mode. With AutoTrimFields false, each fixed field becomes spaces of its
            // width, for example five spaces for InspectionType; with it true, each becomes "".
            // The loop includes tFieldCount itself, and that last pass, number 65, matches no case
            // and changes nothing.
            for (Int16 i = 0; i <= this.tFieldCount; i++)
            {
                // VarPortion receives "" in either mode because its setter neither pads nor trims.
                tSetFieldValue(i, "");
            }
        }

        /// <summary>
        /// Intelligent cloning
        /// </summary>
        /// <param name="sourceRecObj">ZalveroCommonObject</param>
        public void tClone(Object sourceRecObj)
        {
            // Copies another record by value through its record string instead of field by field.
            // Any exception inside the try leaves this object reset as if an empty record had been
            // assigned.
            try
            {
                if ((sourceRecObj != null))
                {
                    // Only the simple type name is compared, not the namespace. An unrelated type
                    // with the same name passes this test, and reading this class's property from
                    // that object then throws, which the catch turns into a reset.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's tRecBuffer through reflection, which runs the
                        // source's getter and rebuilds the source's own build buffer. Assigning
                        // the result here re-runs this object's setters, so the copy follows this
                        // object's AutoTrimFields, not the source's.
                        tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty record acts as a reset. The first GetField call fails
                        // on the empty string and the cursor drops to -1, so every field,
                        // VarPortion included, is set from an empty string and then padded or
                        // trimmed according to AutoTrimFields.
                        tRecBuffer = "";
                    }
                }
                else
                {
                    // A null source gets the same reset as a source of another type.
                    tRecBuffer = "";
                }
            }
            catch
            {
                // Reached when the reflective read throws, for example when the source is a
                // different type that only shares this class's name; the object is reset in the
                // same way.
                tRecBuffer = "";
            }
        }

        #endregion

        #region Private internal methods

        /// <summary>
        /// Called only from setters after they have checked value.Length against fieldLength. The
        /// value here is therefore never longer than the field, and PadRight yields exactly
        /// fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes whitespace at both ends, so a right-aligned "   12" for the
                // six-wide StreetNum is stored as "12"; spaces inside the value are kept.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only adds spaces on the right: "12" for StreetNum becomes "12" followed
                // by four spaces, six characters in all, and any leading spaces stay.
                return fieldValue.PadRight(fieldLength);
            }
        }
        #endregion

        #region ZalveroCommonObject private storage

        /// <summary>
        /// Length of the fixed part of a record. It equals VarPortion's start column and the sum of
        /// the widths of fields 0 to 63, and GetRecord uses it as the minimum length of a built
        /// record.
        /// </summary>
        private System.Int16 _fixedRecordLength = 905;
        /// <summary>
        /// Number of fields; it must equal the number of cases, 0 to 64, in each per-field switch.
        /// </summary>
        private System.Int32 _fieldCount = 65;
        #endregion

        /// <summary>
        /// Properly combines the specified fields in the proper order, padding with spaces as necessary.
        /// </summary>
        public string tRecBuffer
        {
            // Builds the record from the current field values: each fixed field is padded to its
            // width and appended in number order, then VarPortion is appended unchanged. Fields
            // stored trimmed still fill their full columns, so a record built with AutoTrimFields
            // true has the same layout as one built with it false.
            get
            {
                // Empties the shared build buffer first; without this step the new record would be
                // appended to the previous one.
                PrepAddToRecord();

                for (System.Int16 i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight never shortens a string, so this step relies on the setters
                        // having already capped every value at its width. AddToRecord gets -1
                        // because the padding has already been done here.
                        AddToRecord(this.tGetFieldValue(i).PadRight(Convert.ToInt32(tFieldLength(i))), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion goes in last and unpadded, so every character after column
                        // 904 belongs to it.
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Pads the record to at least 905 characters. A longer record, which can only come
                // from a non-empty VarPortion, is returned whole.
                return GetRecord(tFixedRecLen);
            }
            // Splits a record by walking the fields in number order and taking each field's width
            // from the current cursor position, so start columns follow from the order and are not
            // read from tFieldStartPosition. Each piece is stored through tSetFieldValue, which
            // caps widths and applies the current trim mode. Example: a 100-character record fills
            // fields 0 to 13, since SiteNum ends at column 98. Filler2 needs columns 99 to 101, so
            // it and all later fields get empty strings.
            set
            {
                //splits the specified record into its fields
                PrepGetField(value);

                for (System.Int16 i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Reads exactly the field's width from the cursor and advances the cursor
                        // by that amount.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // -1 tells GetField to take everything after column 904. On a record of
                        // exactly 905 characters the cursor has already stopped, so VarPortion
                        // becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Read-only view of _fixedRecordLength, the 905-character length of the fixed columns.
        /// </summary>
        public System.Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        #region InspCtrl definition

        /// <summary>
        /// Backing stores for fields 0 to 64. They start as empty strings, not padded ones, because
        /// field initializers bypass the setters.
        /// </summary>
        private System.String _inspectionNum = "";
        private System.String _inspectionType = "";
        private System.String _callNum = "";
        private System.String _dateEntered = "";
        private System.String _filler3 = "";
        private System.String _enteredByID = "";
        private System.String _scheduleType = "";
        private System.String _status = "";
        private System.String _inspectionDate = "";
        private System.String _inspectionTime = "";
        private System.String _throughDate = "";
        private System.String _inspectionGroup = "";
        private System.String _jur = "";
        private System.String _siteNum = "";
        private System.String _filler2 = "";
        private System.String _location = "";
        private System.String _streetNum = "";
        private System.String _streetName = "";
        private System.String _streetSuf = "";
        private System.String _streetApt = "";
        private System.String _city = "";
        private System.String _state = "";
        private System.String _zip = "";
        private System.String _completedDate = "";
        private System.String _startedTime = "";
        private System.String _endedTime = "";
        private System.String _reoccurring = "";
        private System.String _monthsTillNext = "";
        private System.String _inspectorID = "";
        private System.String _disposition = "";
        private System.String _fee = "";
        private System.String _paidYN = "";
        private System.String _checkNumber = "";
        private System.String _createdDate = "";
        private System.String _createdTime = "";
        private System.String _createdID = "";
        private System.String _modifiedDate = "";
        private System.String _modifiedTime = "";
        private System.String _modifiedID = "";
        private System.String _contactLastName = "";
        private System.String _contactFirstName = "";
        private System.String _contactMiddleName = "";
        private System.String _contactNameQual = "";
        private System.String _fireDistrict = "";
        private System.String _approvalDate = "";
        private System.String _approvedBy = "";
        private System.String _agencyCode = "";
        private System.String _reInspectionOfNum = "";
        private System.String _inspectionCompany = "";
        private System.String _recurrenceFirstInspectionNum = "";
        private System.String _streetPreDir = "";
        private System.String _streetPostDir = "";
        private System.String _origInspNum = "";
        private System.String _contactJur = "";
        private System.String _contactStreetNum = "";
        private System.String _contactStreetName = "";
        private System.String _contactStreetSuf = "";
        private System.String _contactStreetApt = "";
        private System.String _contactCity = "";
        private System.String _contactState = "";
        private System.String _contactZip = "";
        private System.String _contactStreetPreDir = "";
        private System.String _contactStreetPostDir = "";
        private System.String _filler = "";
        private System.String _varPortion = "";

        /// <summary>The value is automatically trimmed.</summary>
        public string InspectionNum
        {
            // Returns the stored form, which includes trailing padding if AutoTrimFields was false
            // when the value was written.
            get { return _inspectionNum; }
            // Each fixed-width setter follows this pattern: a value longer than the width is cut
            // to its first characters without trimming, and any other value is trimmed or padded
            // by GetAutoTrimmedField. Example with width 20 and trimming on: a 23-character number
            // loses its last 3 characters, while "  A1 " becomes "A1".
            set
            {
                // A null value throws here at value.Length; the same holds for every setter except
                // VarPortion's.
                if (value.Length > 20)
                {
                    // The cut keeps any spaces in the first 20 characters, even in trim mode: two
                    // spaces followed by 21 letters are stored as the two spaces plus 18 letters.
                    _inspectionNum = value.Substring(0, 20);
                }
                else
                {
                    _inspectionNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string InspectionType
        {
            get { return _inspectionType; }
            set
            {
                if (value.Length > 5)
                {
                    // Example: "ABCDEFG" is stored as "ABCDE" in either mode.
                    _inspectionType = value.Substring(0, 5);
                }
                else
                {
                    _inspectionType = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string CallNum
        {
            get { return _callNum; }
            set
            {
                if (value.Length > 15)
                {
                    _callNum = value.Substring(0, 15);
                }
                else
                {
                    _callNum = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string DateEntered
        {
            get { return _dateEntered; }
            set
            {
                if (value.Length > 8)
                {
                    _dateEntered = value.Substring(0, 8);
                }
                else
                {
                    // Dates are stored as plain text of up to 8 characters; nothing here checks
                    // their format.
                    _dateEntered = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Filler3
        {
            get { return _filler3; }
            set
            {
                if (value.Length > 4)
                {
                    _filler3 = value.Substring(0, 4);
                }
                else
                {
                    // Filler3 is an ordinary 4-wide field, capped and padded or trimmed like the
                    // others, and it takes part in the record layout at column 48.
                    _filler3 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string EnteredByID
        {
            get { return _enteredByID; }
            set
            {
                if (value.Length > 7)
                {
                    _enteredByID = value.Substring(0, 7);
                }
                else
                {
                    _enteredByID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ScheduleType
        {
            get { return _scheduleType; }
            set
            {
                // Single-character field: "AB" keeps only "A", and an empty value becomes one
                // space when padding or "" when trimming.
                if (value.Length > 1)
                {
                    _scheduleType = value.Substring(0, 1);
                }
                else
                {
                    _scheduleType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Status
        {
            get { return _status; }
            set
            {
                if (value.Length > 1)
                {
                    _status = value.Substring(0, 1);
                }
                else
                {
                    _status = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string InspectionDate
        {
            get { return _inspectionDate; }
            set
            {
                if (value.Length > 8)
                {
                    _inspectionDate = value.Substring(0, 8);
                }
                else
                {
                    _inspectionDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string InspectionTime
        {
            get { return _inspectionTime; }
            set
            {
                if (value.Length > 4)
                {
                    // Times are stored as text of up to 4 characters; no time format is checked.
                    _inspectionTime = value.Substring(0, 4);
                }
                else
                {
                    _inspectionTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ThroughDate
        {
            get { return _throughDate; }
            set
            {
                if (value.Length > 8)
                {
                    _throughDate = value.Substring(0, 8);
                }
                else
                {
                    _throughDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string InspectionGroup
        {
            get { return _inspectionGroup; }
            set
            {
                if (value.Length > 5)
                {
                    _inspectionGroup = value.Substring(0, 5);
                }
                else
                {
                    _inspectionGroup = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Jur
        {
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string SiteNum
        {
            get { return _siteNum; }
            set
            {
                if (value.Length > 10)
                {
                    _siteNum = value.Substring(0, 10);
                }
                else
                {
                    _siteNum = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Filler2
        {
            get { return _filler2; }
            set
            {
                if (value.Length > 3)
                {
                    _filler2 = value.Substring(0, 3);
                }
                else
                {
                    _filler2 = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Location
        {
            get { return _location; }
            set
            {
                // 45 is the widest field before Filler; a 46-character location loses its last
                // character.
                if (value.Length > 45)
                {
                    _location = value.Substring(0, 45);
                }
                else
                {
                    _location = this.GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string StreetName
        {
            get { return _streetName; }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string City
        {
            get { return _city; }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string State
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Zip
        {
            get { return _zip; }
            set
            {
                // A value of exactly 10 characters fits and takes the trim or pad branch, which
                // leaves it unchanged unless it has surrounding whitespace.
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string CompletedDate
        {
            get { return _completedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _completedDate = value.Substring(0, 8);
                }
                else
                {
                    _completedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string StartedTime
        {
            get { return _startedTime; }
            set
            {
                // Like InspectionTime, a 4-character text field with no format check; a
                // 5-character value keeps its first 4 characters.
                if (value.Length > 4)
                {
                    _startedTime = value.Substring(0, 4);
                }
                else
                {
                    _startedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string EndedTime
        {
            get { return _endedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _endedTime = value.Substring(0, 4);
                }
                else
                {
                    _endedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Reoccurring
        {
            get { return _reoccurring; }
            set
            {
                if (value.Length > 1)
                {
                    _reoccurring = value.Substring(0, 1);
                }
                else
                {
                    _reoccurring = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string MonthsTillNext
        {
            get { return _monthsTillNext; }
            set
            {
                if (value.Length > 3)
                {
                    _monthsTillNext = value.Substring(0, 3);
                }
                else
                {
                    _monthsTillNext = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string InspectorID
        {
            get { return _inspectorID; }
            set
            {
                if (value.Length > 7)
                {
                    _inspectorID = value.Substring(0, 7);
                }
                else
                {
                    _inspectorID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Disposition
        {
            get { return _disposition; }
            set
            {
                if (value.Length > 5)
                {
                    _disposition = value.Substring(0, 5);
                }
                else
                {
                    _disposition = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Fee
        {
            get { return _fee; }
            set
            {
                // The fee stays text; no numeric parsing or formatting takes place, so with
                // trimming off "12.50" is stored as "12.50" followed by two spaces.
                if (value.Length > 7)
                {
                    _fee = value.Substring(0, 7);
                }
                else
                {
                    _fee = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string PaidYN
        {
            get { return _paidYN; }
            set
            {
                // Any single character is accepted; nothing limits the field to particular
                // letters.
                if (value.Length > 1)
                {
                    _paidYN = value.Substring(0, 1);
                }
                else
                {
                    _paidYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string CheckNumber
        {
            get { return _checkNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _checkNumber = value.Substring(0, 20);
                }
                else
                {
                    _checkNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactLastName
        {
            get { return _contactLastName; }
            set
            {
                if (value.Length > 20)
                {
                    _contactLastName = value.Substring(0, 20);
                }
                else
                {
                    _contactLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactFirstName
        {
            get { return _contactFirstName; }
            set
            {
                if (value.Length > 14)
                {
                    _contactFirstName = value.Substring(0, 14);
                }
                else
                {
                    _contactFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactMiddleName
        {
            get { return _contactMiddleName; }
            set
            {
                if (value.Length > 14)
                {
                    // Middle and first names share the 14-character width, so the same value cut
                    // in either field gives the same result.
                    _contactMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _contactMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactNameQual
        {
            get { return _contactNameQual; }
            set
            {
                if (value.Length > 4)
                {
                    _contactNameQual = value.Substring(0, 4);
                }
                else
                {
                    _contactNameQual = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string FireDistrict
        {
            get { return _fireDistrict; }
            set
            {
                if (value.Length > 6)
                {
                    _fireDistrict = value.Substring(0, 6);
                }
                else
                {
                    _fireDistrict = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ApprovalDate
        {
            get { return _approvalDate; }
            set
            {
                if (value.Length > 8)
                {
                    _approvalDate = value.Substring(0, 8);
                }
                else
                {
                    _approvalDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ApprovedBy
        {
            get { return _approvedBy; }
            set
            {
                if (value.Length > 7)
                {
                    _approvedBy = value.Substring(0, 7);
                }
                else
                {
                    _approvedBy = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    _agencyCode = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ReInspectionOfNum
        {
            get { return _reInspectionOfNum; }
            set
            {
                if (value.Length > 20)
                {
                    _reInspectionOfNum = value.Substring(0, 20);
                }
                else
                {
                    _reInspectionOfNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string InspectionCompany
        {
            get { return _inspectionCompany; }
            set
            {
                if (value.Length > 5)
                {
                    _inspectionCompany = value.Substring(0, 5);
                }
                else
                {
                    _inspectionCompany = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string RecurrenceFirstInspectionNum
        {
            get { return _recurrenceFirstInspectionNum; }
            set
            {
                if (value.Length > 20)
                {
                    // Same 20-character rule as InspectionNum, so a full 20-character inspection
                    // number copied here fits without being cut.
                    _recurrenceFirstInspectionNum = value.Substring(0, 20);
                }
                else
                {
                    _recurrenceFirstInspectionNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string OrigInspNum
        {
            get { return _origInspNum; }
            set
            {
                if (value.Length > 20)
                {
                    _origInspNum = value.Substring(0, 20);
                }
                else
                {
                    _origInspNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactJur
        {
            get { return _contactJur; }
            set
            {
                if (value.Length > 3)
                {
                    _contactJur = value.Substring(0, 3);
                }
                else
                {
                    _contactJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactStreetNum
        {
            get { return _contactStreetNum; }
            set
            {
                if (value.Length > 6)
                {
                    _contactStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _contactStreetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactStreetName
        {
            get { return _contactStreetName; }
            set
            {
                if (value.Length > 25)
                {
                    _contactStreetName = value.Substring(0, 25);
                }
                else
                {
                    _contactStreetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactStreetSuf
        {
            get { return _contactStreetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    _contactStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _contactStreetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactStreetApt
        {
            get { return _contactStreetApt; }
            set
            {
                if (value.Length > 5)
                {
                    _contactStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _contactStreetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactCity
        {
            get { return _contactCity; }
            set
            {
                if (value.Length > 25)
                {
                    _contactCity = value.Substring(0, 25);
                }
                else
                {
                    _contactCity = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactState
        {
            get { return _contactState; }
            set
            {
                if (value.Length > 2)
                {
                    _contactState = value.Substring(0, 2);
                }
                else
                {
                    _contactState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactZip
        {
            get { return _contactZip; }
            set
            {
                if (value.Length > 10)
                {
                    _contactZip = value.Substring(0, 10);
                }
                else
                {
                    _contactZip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactStreetPreDir
        {
            get { return _contactStreetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    _contactStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _contactStreetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string ContactStreetPostDir
        {
            get { return _contactStreetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    _contactStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _contactStreetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>The value is automatically trimmed.</summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler accepts up to 347 characters, the rest of the fixed part; with trimming
                // off, even an empty value is stored as 347 spaces.
                if (value.Length > 347)
                {
                    _filler = value.Substring(0, 347);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 347);
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            // Stores the value unchanged: no cap, no trim, no padding, and AutoTrimFields has no
            // effect. A null value is stored as null, and the tRecBuffer getter then appends
            // nothing for it, because string concatenation treats null as empty.
            set
            {
                _varPortion = value;
            }
        }


        #endregion

        #region Variable length record construction and de-construction tools

        /// <summary>
        /// Scratch record built up by the tRecBuffer getter. It persists between calls, so
        /// PrepAddToRecord must run before each build.
        /// </summary>
        private string _recordToBuild = "";

        private void PrepAddToRecord()
        {
            _recordToBuild = "";
        }

        /// <summary>
        /// Appends a field and right-pads it first only when fieldLength is positive; 0 or -1
        /// appends it as it is. tRecBuffer always passes -1.
        /// </summary>
        private void AddToRecord(string field, System.Int16 fieldLength)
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
        /// Record being split and the 1-based position where the next field starts. -1 means the
        /// end has been reached or a read failed, and every later GetField call then returns an
        /// empty string.
        /// </summary>
        private string _recordToSplit = "";
        private System.Int16 _nextStartField = 0;

        private void PrepGetField(System.String entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starting at 1 rather than 0 is why GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next field from _recordToSplit and moves the cursor forward. A positive
        /// fieldLength takes that many characters; 0 or a negative value takes the rest of the
        /// record.
        /// </summary>
        private string GetField(System.Int16 fieldLength)
        {
            System.String returnValue = "";

            try
            {
                // Once the cursor is -1, no Substring is attempted and the method returns an empty
                // string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain. The catch then
                        // returns an empty string for the whole field, not the partial text.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Example: Filler starts at cursor 559 and is 347 wide, so the cursor
                        // becomes 906. On a 905-character record that exceeds the length and
                        // reading stops; on a 910-character record reading continues and
                        // VarPortion gets the last 5 characters.
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // past the end of the record: no further fields are read
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // The test is strictly greater, so when one character remains the
                            // cursor equals Length and reading continues.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes every remaining character and then stops the cursor, so a second
                        // call returns an empty string.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }

            }
            catch
            {
                // A null record, or one too short for the requested width, lands here. Stopping
                // the cursor makes every remaining field empty instead of reading from a
                // misaligned position.
                _nextStartField = -1;
                return "";
            }


            return returnValue;
        }

        /// <summary>
        /// Returns the built record, right-padded with spaces to smallestLength when it is shorter.
        /// A record already that long or longer is returned unchanged, and so is any record when
        /// smallestLength is zero or negative.
        /// </summary>
        private string GetRecord(System.Int16 smallestLength)
        {
            System.String returnValue = "";
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight yields exactly smallestLength characters here, so the Substring
                    // leaves the padded value as it is.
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
