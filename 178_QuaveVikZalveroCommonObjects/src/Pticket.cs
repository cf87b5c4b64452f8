/*
 * Converts between a 776-character fixed-width text record and 83 string properties, one property
 * per column range. Four parallel switch tables, keyed by field number 0–82, give each field's
 * name, start offset and width. tGetFieldValue and tSetFieldValue route those same numbers to the
 * properties. Reading tRecBuffer walks the fields in number order, pads each to its width and
 * joins them in the _recordToBuild scratch string. Assigning tRecBuffer moves a 1-based cursor
 * through the input and cuts off one width at a time. Every property setter caps its value at the
 * field width and then pads or trims it according to AutoTrimFields, so stored values always fit
 * their columns.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The six switch tables must agree with each other. For fields n and n+1, start(n+1) =
    /// start(n) + length(n), the last field must end at _fixedRecordLength, and _fieldCount must be
    /// one past the highest case. Adding or moving a field means changing tFieldName, tFieldByName,
    /// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue together, plus the
    /// property with its width literal and the two constants. Being marked serializable means every
    /// instance field, including the build and split scratch state, is part of the serialized form.
    /// </summary>
    [Serializable()]
    public class Pticket : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose(bool); nothing else in the class reads it.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// When false (the default), setters right-pad short values to full width. When true,
        /// setters call Trim on them instead. The flag also decides how tRecBuffer's setter stores
        /// values, because that setter goes through the same property setters.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Holds the record being split by the tRecBuffer setter. PrepGetField sets it, and
        /// GetField reads from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A 1-based cursor into _recordToSplit giving the next character GetField will read.
        /// PrepGetField starts it at 1, and each fixed-width read advances it by the width. -1
        /// means the record is exhausted, so every later GetField returns an empty string. It is a
        /// short, which is ample because the largest value it reaches is 777.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Holds the record being assembled by the tRecBuffer getter. The getter resets it first,
        /// then appends to it once per field. This scratch string and the split cursor belong to
        /// one build or split at a time, so calls on one instance must not overlap.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Total record width. It equals the last field's start (733) plus its width (43).
        /// GetRecord pads a shorter build out to this length.
        /// </summary>
        private const short _fixedRecordLength = 776;
        /// <summary>
        /// The number of fields. The switch tables use cases 0 through 82, so the loops run b from
        /// 0 to _fieldCount - 1 = 82.
        /// </summary>
        private const int _fieldCount = 83;

        /// <summary>
        /// The backing fields start as empty strings, not padded ones. A new object therefore
        /// reports "" for each property until it is set, while its tRecBuffer still comes out as
        /// 776 spaces because the getter pads every field.
        /// </summary>
        private string _ticketNum = String.Empty;
        private string _callNum = String.Empty;
        private string _decalNum = String.Empty;
        private string _meterNum = String.Empty;
        private string _notedDate = String.Empty;
        private string _notedTime = String.Empty;
        private string _issueDate = String.Empty;
        private string _issueTime = String.Empty;
        private string _officerID = String.Empty;
        private string _siteNum = String.Empty;
        private string _location = String.Empty;
        private string _streetNum = String.Empty;
        private string _streetName = String.Empty;
        private string _streetSuf = String.Empty;
        private string _streetApt = String.Empty;
        private string _jur = String.Empty;
        private string _zone = String.Empty;
        private string _year = String.Empty;
        private string _make = String.Empty;
        private string _style = String.Empty;
        private string _model = String.Empty;
        private string _color1 = String.Empty;
        private string _color2 = String.Empty;
        private string _vIN = String.Empty;
        private string _regState = String.Empty;
        private string _regNum = String.Empty;
        private string _plateType = String.Empty;
        private string _regExpDate = String.Empty;
        private string _borI = String.Empty;
        private string _lastName = String.Empty;
        private string _firstName = String.Empty;
        private string _middleName = String.Empty;
        private string _nameQual = String.Empty;
        private string _ownerStreetNum = String.Empty;
        private string _ownerStreetName = String.Empty;
        private string _ownerStreetSuf = String.Empty;
        private string _ownerStreetApt = String.Empty;
        private string _ownerJur = String.Empty;
        private string _ownerCITY = String.Empty;
        private string _ownerState = String.Empty;
        private string _ownerZIP = String.Empty;
        private string _sSN = String.Empty;
        private string _dOB = String.Empty;
        private string _sex = String.Empty;
        private string _licenseState = String.Empty;
        private string _licenseNum = String.Empty;
        private string _violation1 = String.Empty;
        private string _violation1_Desc = String.Empty;
        private string _violation1_Fine = String.Empty;
        private string _violation2 = String.Empty;
        private string _violation2_Desc = String.Empty;
        private string _violation2_Fine = String.Empty;
        private string _violation3 = String.Empty;
        private string _violation3_Desc = String.Empty;
        private string _violation3_Fine = String.Empty;
        private string _penalties = String.Empty;
        private string _paid = String.Empty;
        private string _status = String.Empty;
        private string _statusDate = String.Empty;
        private string _statusChangedID = String.Empty;
        private string _sealedYN = String.Empty;
        private string _lastNotice = String.Empty;
        private string _lastNoticeDate = String.Empty;
        private string _ticketTotal = String.Empty;
        private string _troop = String.Empty;
        private string _barracks = String.Empty;
        private string _vehicleNum = String.Empty;
        private string _penalty1YN = String.Empty;
        private string _penalty2YN = String.Empty;
        private string _penalty3YN = String.Empty;
        private string _penalty4YN = String.Empty;
        private string _penalty5YN = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _ownerStreetPreDir = String.Empty;
        private string _ownerStreetPostDir = String.Empty;
        private string _streetPreDir = String.Empty;
        private string _streetPostDir = String.Empty;
        /// <summary>
        /// This is field 82, the last one. Its 43 columns fill the record from offset 733 up to the
        /// 776-character total.
        /// </summary>
        private string _filler = String.Empty;

        /// <summary>
        /// No setup is needed: all backing fields are already empty strings, and auto-trim starts
        /// off.
        /// </summary>
        public Pticket()
        {
        }
        
        /// <summary>
        /// Releases nothing beyond marking the object disposed. The object stays usable afterwards,
        /// because no member checks _disposed.
        /// </summary>
        public void Dispose()
        {
            // Passing true follows the usual dispose pattern, where true means the call came from
            // Dispose rather than from a finalizer.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance, since disposal has
            // already happened.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Called twice, this just sets the flag again; a repeat call has no further effect.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!this._disposed)
            {
            }

            // The flag is set whether or not it was already true.
            this._disposed = true;
        }

        /// <summary>
        /// Returns the property name for a field number; for example, 23 gives "VIN". The names
        /// match the property names exactly, so the result can be fed back to tFieldByName or used
        /// for reflection.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return "TicketNum";
                case 1:
                    return "CallNum";
                case 2:
                    return "DecalNum";
                case 3:
                    return "MeterNum";
                case 4:
                    return "NotedDate";
                case 5:
                    return "NotedTime";
                case 6:
                    return "IssueDate";
                case 7:
                    return "IssueTime";
                case 8:
                    return "OfficerID";
                case 9:
                    return "SiteNum";
                case 10:
                    return "Location";
                case 11:
                    return "StreetNum";
                case 12:
                    return "StreetName";
                case 13:
                    return "StreetSuf";
                case 14:
                    return "StreetApt";
                case 15:
                    return "Jur";
                case 16:
                    return "Zone";
                case 17:
                    return "Year";
                case 18:
                    return "Make";
                case 19:
                    return "Style";
                case 20:
                    return "Model";
                case 21:
                    return "Color1";
                case 22:
                    return "Color2";
                case 23:
                    return "VIN";
                case 24:
                    return "RegState";
                case 25:
                    return "RegNum";
                case 26:
                    return "PlateType";
                case 27:
                    return "RegExpDate";
                case 28:
                    return "BorI";
                case 29:
                    return "LastName";
                case 30:
                    return "FirstName";
                case 31:
                    return "MiddleName";
                case 32:
                    return "NameQual";
                case 33:
                    return "OwnerStreetNum";
                case 34:
                    return "OwnerStreetName";
                case 35:
                    return "OwnerStreetSuf";
                case 36:
                    return "OwnerStreetApt";
                case 37:
                    return "OwnerJur";
                case 38:
                    return "OwnerCITY";
                case 39:
                    return "OwnerState";
                case 40:
                    return "OwnerZIP";
                case 41:
                    return "SSN";
                case 42:
                    return "DOB";
                case 43:
                    return "Sex";
                case 44:
                    return "LicenseState";
                case 45:
                    return "LicenseNum";
                case 46:
                    return "Violation1";
                case 47:
                    return "Violation1_Desc";
                case 48:
                    return "Violation1_Fine";
                case 49:
                    return "Violation2";
                case 50:
                    return "Violation2_Desc";
                case 51:
                    return "Violation2_Fine";
                case 52:
                    return "Violation3";
                case 53:
                    return "Violation3_Desc";
                case 54:
                    return "Violation3_Fine";
                case 55:
                    return "Penalties";
                case 56:
                    return "Paid";
                case 57:
                    return "Status";
                case 58:
                    return "StatusDate";
                case 59:
                    return "StatusChangedID";
                case 60:
                    return "SealedYN";
                case 61:
                    return "LastNotice";
                case 62:
                    return "LastNoticeDate";
                case 63:
                    return "TicketTotal";
                case 64:
                    return "Troop";
                case 65:
                    return "Barracks";
                case 66:
                    return "VehicleNum";
                case 67:
                    return "Penalty1YN";
                case 68:
                    return "Penalty2YN";
                case 69:
                    return "Penalty3YN";
                case 70:
                    return "Penalty4YN";
                case 71:
                    return "Penalty5YN";
                case 72:
                    return "CreatedDate";
                case 73:
                    return "CreatedTime";
                case 74:
                    return "CreatedID";
                case 75:
                    return "ModifiedDate";
                case 76:
                    return "ModifiedTime";
                case 77:
                    return "ModifiedID";
                case 78:
                    return "OwnerStreetPreDir";
                case 79:
                    return "OwnerStreetPostDir";
                case 80:
                    return "StreetPreDir";
                case 81:
                    return "StreetPostDir";
                case 82:
                    return "Filler";
                // Any number outside 0–82 (including negatives) yields an empty string rather than
                // an exception.
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// The inverse of tFieldName. tFieldByName(tFieldName(n)) returns n for every n from 0 to
        /// 82.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive: "vin" or "VIN " falls to the default case. A
            // null string also reaches the default case and returns -1.
            switch(fieldName)
            {
                case "TicketNum":
                    return 0;
                case "CallNum":
                    return 1;
                case "DecalNum":
                    return 2;
                case "MeterNum":
                    return 3;
                case "NotedDate":
                    return 4;
                case "NotedTime":
                    return 5;
                case "IssueDate":
                    return 6;
                case "IssueTime":
                    return 7;
                case "OfficerID":
                    return 8;
                case "SiteNum":
                    return 9;
                case "Location":
                    return 10;
                case "StreetNum":
                    return 11;
                case "StreetName":
                    return 12;
                case "StreetSuf":
                    return 13;
                case "StreetApt":
                    return 14;
                case "Jur":
                    return 15;
                case "Zone":
                    return 16;
                case "Year":
                    return 17;
                case "Make":
                    return 18;
                case "Style":
                    return 19;
                case "Model":
                    return 20;
                case "Color1":
                    return 21;
                case "Color2":
                    return 22;
                case "VIN":
                    return 23;
                case "RegState":
                    return 24;
                case "RegNum":
                    return 25;
                case "PlateType":
                    return 26;
                case "RegExpDate":
                    return 27;
                case "BorI":
                    return 28;
                case "LastName":
                    return 29;
                case "FirstName":
                    return 30;
                case "MiddleName":
                    return 31;
                case "NameQual":
                    return 32;
                case "OwnerStreetNum":
                    return 33;
                case "OwnerStreetName":
                    return 34;
                case "OwnerStreetSuf":
                    return 35;
                case "OwnerStreetApt":
                    return 36;
                case "OwnerJur":
                    return 37;
                case "OwnerCITY":
                    return 38;
                case "OwnerState":
                    return 39;
                case "OwnerZIP":
                    return 40;
                case "SSN":
                    return 41;
                case "DOB":
                    return 42;
                case "Sex":
                    return 43;
                case "LicenseState":
                    return 44;
                case "LicenseNum":
                    return 45;
                case "Violation1":
                    return 46;
                case "Violation1_Desc":
                    return 47;
                case "Violation1_Fine":
                    return 48;
                case "Violation2":
                    return 49;
                case "Violation2_Desc":
                    return 50;
                case "Violation2_Fine":
                    return 51;
                case "Violation3":
                    return 52;
                case "Violation3_Desc":
                    return 53;
                case "Violation3_Fine":
                    return 54;
                case "Penalties":
                    return 55;
                case "Paid":
                    return 56;
                case "Status":
                    return 57;
                case "StatusDate":
                    return 58;
                case "StatusChangedID":
                    return 59;
                case "SealedYN":
                    return 60;
                case "LastNotice":
                    return 61;
                case "LastNoticeDate":
                    return 62;
                case "TicketTotal":
                    return 63;
                case "Troop":
                    return 64;
                case "Barracks":
                    return 65;
                case "VehicleNum":
                    return 66;
                case "Penalty1YN":
                    return 67;
                case "Penalty2YN":
                    return 68;
                case "Penalty3YN":
                    return 69;
                case "Penalty4YN":
                    return 70;
                case "Penalty5YN":
                    return 71;
                case "CreatedDate":
                    return 72;
                case "CreatedTime":
                    return 73;
                case "CreatedID":
                    return 74;
                case "ModifiedDate":
                    return 75;
                case "ModifiedTime":
                    return 76;
                case "ModifiedID":
                    return 77;
                case "OwnerStreetPreDir":
                    return 78;
                case "OwnerStreetPostDir":
                    return 79;
                case "StreetPreDir":
                    return 80;
                case "StreetPostDir":
                    return 81;
                case "Filler":
                    return 82;
                // -1 signals an unknown name. Check for it before passing the result to
                // tFieldLength or tGetFieldValue: those return 0 and "" for -1, which can look
                // like real data.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives a field's 0-based offset within the record. For example, field 10 starts at 95
        /// because the widths of fields 0–9 (14+15+20+5+8+4+8+4+7+10) sum to 95. tRecBuffer works
        /// out positions from the running sum of tFieldLength rather than from this table, so the
        /// two tables must be kept consistent by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 14;
                case 2:
                    return 29;
                case 3:
                    return 49;
                case 4:
                    return 54;
                case 5:
                    return 62;
                case 6:
                    return 66;
                case 7:
                    return 74;
                case 8:
                    return 78;
                case 9:
                    return 85;
                case 10:
                    return 95;
                case 11:
                    return 140;
                case 12:
                    return 146;
                case 13:
                    return 171;
                case 14:
                    return 175;
                case 15:
                    return 180;
                case 16:
                    return 183;
                case 17:
                    return 189;
                case 18:
                    return 193;
                case 19:
                    return 197;
                case 20:
                    return 199;
                case 21:
                    return 229;
                case 22:
                    return 232;
                case 23:
                    return 235;
                case 24:
                    return 252;
                case 25:
                    return 254;
                case 26:
                    return 266;
                case 27:
                    return 276;
                case 28:
                    return 284;
                case 29:
                    return 285;
                case 30:
                    return 305;
                case 31:
                    return 319;
                case 32:
                    return 333;
                case 33:
                    return 338;
                case 34:
                    return 344;
                case 35:
                    return 369;
                case 36:
                    return 373;
                case 37:
                    return 378;
                case 38:
                    return 381;
                case 39:
                    return 406;
                case 40:
                    return 408;
                case 41:
                    return 418;
                case 42:
                    return 429;
                case 43:
                    return 437;
                case 44:
                    return 438;
                case 45:
                    return 440;
                case 46:
                    return 470;
                case 47:
                    return 472;
                case 48:
                    return 517;
                case 49:
                    return 523;
                case 50:
                    return 525;
                case 51:
                    return 570;
                case 52:
                    return 576;
                case 53:
                    return 578;
                case 54:
                    return 623;
                case 55:
                    return 629;
                case 56:
                    return 635;
                case 57:
                    return 641;
                case 58:
                    return 642;
                case 59:
                    return 650;
                case 60:
                    return 657;
                case 61:
                    return 658;
                case 62:
                    return 660;
                case 63:
                    return 668;
                case 64:
                    return 674;
                case 65:
                    return 677;
                case 66:
                    return 680;
                case 67:
                    return 682;
                case 68:
                    return 683;
                case 69:
                    return 684;
                case 70:
                    return 685;
                case 71:
                    return 686;
                case 72:
                    return 687;
                case 73:
                    return 695;
                case 74:
                    return 699;
                case 75:
                    return 706;
                case 76:
                    return 714;
                case 77:
                    return 718;
                case 78:
                    return 725;
                case 79:
                    return 727;
                case 80:
                    return 729;
                case 81:
                    return 731;
                case 82:
                    return 733;
                // An unknown number returns 0, which is also field 0's real start. Range-check
                // against tFieldCount first if the distinction matters.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The widths here drive both building and splitting the record, and each must equal the
        /// literal cap in the matching property setter. For example, field 12 is 25 wide here and
        /// in StreetName. The 83 widths sum to 776.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return 14;
                case 1:
                    return 15;
                case 2:
                    return 20;
                case 3:
                    return 5;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 10;
                case 10:
                    return 45;
                case 11:
                    return 6;
                case 12:
                    return 25;
                case 13:
                    return 4;
                case 14:
                    return 5;
                case 15:
                    return 3;
                case 16:
                    return 6;
                case 17:
                    return 4;
                case 18:
                    return 4;
                case 19:
                    return 2;
                case 20:
                    return 30;
                case 21:
                    return 3;
                case 22:
                    return 3;
                case 23:
                    return 17;
                case 24:
                    return 2;
                case 25:
                    return 12;
                case 26:
                    return 10;
                case 27:
                    return 8;
                case 28:
                    return 1;
                case 29:
                    return 20;
                case 30:
                    return 14;
                case 31:
                    return 14;
                case 32:
                    return 5;
                case 33:
                    return 6;
                case 34:
                    return 25;
                case 35:
                    return 4;
                case 36:
                    return 5;
                case 37:
                    return 3;
                case 38:
                    return 25;
                case 39:
                    return 2;
                case 40:
                    return 10;
                case 41:
                    return 11;
                case 42:
                    return 8;
                case 43:
                    return 1;
                case 44:
                    return 2;
                case 45:
                    return 30;
                case 46:
                    return 2;
                case 47:
                    return 45;
                case 48:
                    return 6;
                case 49:
                    return 2;
                case 50:
                    return 45;
                case 51:
                    return 6;
                case 52:
                    return 2;
                case 53:
                    return 45;
                case 54:
                    return 6;
                case 55:
                    return 6;
                case 56:
                    return 6;
                case 57:
                    return 1;
                case 58:
                    return 8;
                case 59:
                    return 7;
                case 60:
                    return 1;
                case 61:
                    return 2;
                case 62:
                    return 8;
                case 63:
                    return 6;
                case 64:
                    return 3;
                case 65:
                    return 3;
                case 66:
                    return 2;
                case 67:
                    return 1;
                case 68:
                    return 1;
                case 69:
                    return 1;
                case 70:
                    return 1;
                case 71:
                    return 1;
                case 72:
                    return 8;
                case 73:
                    return 4;
                case 74:
                    return 7;
                case 75:
                    return 8;
                case 76:
                    return 4;
                case 77:
                    return 7;
                case 78:
                    return 2;
                case 79:
                    return 2;
                case 80:
                    return 2;
                case 81:
                    return 2;
                case 82:
                    return 43;
                // A width of 0 for an unknown number makes PadRight a no-op and GetField take the
                // rest of the record. The loops in this class stay within 0–82, so they never
                // reach this case.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the property value, so the result carries the current trim mode. With trim off,
        /// a short value comes back padded to width; with trim on, it comes back trimmed.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return this.TicketNum;
                case 1:
                    return this.CallNum;
                case 2:
                    return this.DecalNum;
                case 3:
                    return this.MeterNum;
                case 4:
                    return this.NotedDate;
                case 5:
                    return this.NotedTime;
                case 6:
                    return this.IssueDate;
                case 7:
                    return this.IssueTime;
                case 8:
                    return this.OfficerID;
                case 9:
                    return this.SiteNum;
                case 10:
                    return this.Location;
                case 11:
                    return this.StreetNum;
                case 12:
                    return this.StreetName;
                case 13:
                    return this.StreetSuf;
                case 14:
                    return this.StreetApt;
                case 15:
                    return this.Jur;
                case 16:
                    return this.Zone;
                case 17:
                    return this.Year;
                case 18:
                    return this.Make;
                case 19:
                    return this.Style;
                case 20:
                    return this.Model;
                case 21:
                    return this.Color1;
                case 22:
                    return this.Color2;
                case 23:
                    return this.VIN;
                case 24:
                    return this.RegState;
                case 25:
                    return this.RegNum;
                case 26:
                    return this.PlateType;
                case 27:
                    return this.RegExpDate;
                case 28:
                    return this.BorI;
                case 29:
                    return this.LastName;
                case 30:
                    return this.FirstName;
                case 31:
                    return this.MiddleName;
                case 32:
                    return this.NameQual;
                case 33:
                    return this.OwnerStreetNum;
                case 34:
                    return this.OwnerStreetName;
                case 35:
                    return this.OwnerStreetSuf;
                case 36:
                    return this.OwnerStreetApt;
                case 37:
                    return this.OwnerJur;
                case 38:
                    return this.OwnerCITY;
                case 39:
                    return this.OwnerState;
                case 40:
                    return this.OwnerZIP;
                case 41:
                    return this.SSN;
                case 42:
                    return this.DOB;
                case 43:
                    return this.Sex;
                case 44:
                    return this.LicenseState;
                case 45:
                    return this.LicenseNum;
                case 46:
                    return this.Violation1;
                case 47:
                    return this.Violation1_Desc;
                case 48:
                    return this.Violation1_Fine;
                case 49:
                    return this.Violation2;
                case 50:
                    return this.Violation2_Desc;
                case 51:
                    return this.Violation2_Fine;
                case 52:
                    return this.Violation3;
                case 53:
                    return this.Violation3_Desc;
                case 54:
                    return this.Violation3_Fine;
                case 55:
                    return this.Penalties;
                case 56:
                    return this.Paid;
                case 57:
                    return this.Status;
                case 58:
                    return this.StatusDate;
                case 59:
                    return this.StatusChangedID;
                case 60:
                    return this.SealedYN;
                case 61:
                    return this.LastNotice;
                case 62:
                    return this.LastNoticeDate;
                case 63:
                    return this.TicketTotal;
                case 64:
                    return this.Troop;
                case 65:
                    return this.Barracks;
                case 66:
                    return this.VehicleNum;
                case 67:
                    return this.Penalty1YN;
                case 68:
                    return this.Penalty2YN;
                case 69:
                    return this.Penalty3YN;
                case 70:
                    return this.Penalty4YN;
                case 71:
                    return this.Penalty5YN;
                case 72:
                    return this.CreatedDate;
                case 73:
                    return this.CreatedTime;
                case 74:
                    return this.CreatedID;
                case 75:
                    return this.ModifiedDate;
                case 76:
                    return this.ModifiedTime;
                case 77:
                    return this.ModifiedID;
                case 78:
                    return this.OwnerStreetPreDir;
                case 79:
                    return this.OwnerStreetPostDir;
                case 80:
                    return this.StreetPreDir;
                case 81:
                    return this.StreetPostDir;
                case 82:
                    return this.Filler;
                // Out-of-range numbers read as empty rather than throwing.
                default:
                    return String.Empty;
            }
        }


        /// <summary>
        /// Assigns through the property setter, so the value is capped at the field width and then
        /// padded or trimmed. A null fieldValue makes the setter throw NullReferenceException when
        /// it reads value.Length. A number outside 0–82 matches no case and is silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch(fieldNumber)
            {
                case 0:
                    this.TicketNum = fieldValue;
                    break;
                case 1:
                    this.CallNum = fieldValue;
                    break;
                case 2:
                    this.DecalNum = fieldValue;
                    break;
                case 3:
                    this.MeterNum = fieldValue;
                    break;
                case 4:
                    this.NotedDate = fieldValue;
                    break;
                case 5:
                    this.NotedTime = fieldValue;
                    break;
                case 6:
                    this.IssueDate = fieldValue;
                    break;
                case 7:
                    this.IssueTime = fieldValue;
                    break;
                case 8:
                    this.OfficerID = fieldValue;
                    break;
                case 9:
                    this.SiteNum = fieldValue;
                    break;
                case 10:
                    this.Location = fieldValue;
                    break;
                case 11:
                    this.StreetNum = fieldValue;
                    break;
                case 12:
                    this.StreetName = fieldValue;
                    break;
                case 13:
                    this.StreetSuf = fieldValue;
                    break;
                case 14:
                    this.StreetApt = fieldValue;
                    break;
                case 15:
                    this.Jur = fieldValue;
                    break;
                case 16:
                    this.Zone = fieldValue;
                    break;
                case 17:
                    this.Year = fieldValue;
                    break;
                case 18:
                    this.Make = fieldValue;
                    break;
                case 19:
                    this.Style = fieldValue;
                    break;
                case 20:
                    this.Model = fieldValue;
                    break;
                case 21:
                    this.Color1 = fieldValue;
                    break;
                case 22:
                    this.Color2 = fieldValue;
                    break;
                case 23:
                    this.VIN = fieldValue;
                    break;
                case 24:
                    this.RegState = fieldValue;
                    break;
                case 25:
                    this.RegNum = fieldValue;
                    break;
                case 26:
                    this.PlateType = fieldValue;
                    break;
                case 27:
                    this.RegExpDate = fieldValue;
                    break;
                case 28:
                    this.BorI = fieldValue;
                    break;
                case 29:
                    this.LastName = fieldValue;
                    break;
                case 30:
                    this.FirstName = fieldValue;
                    break;
                case 31:
                    this.MiddleName = fieldValue;
                    break;
                case 32:
                    this.NameQual = fieldValue;
                    break;
                case 33:
                    this.OwnerStreetNum = fieldValue;
                    break;
                case 34:
                    this.OwnerStreetName = fieldValue;
                    break;
                case 35:
                    this.OwnerStreetSuf = fieldValue;
                    break;
                case 36:
                    this.OwnerStreetApt = fieldValue;
                    break;
                case 37:
                    this.OwnerJur = fieldValue;
                    break;
                case 38:
                    this.OwnerCITY = fieldValue;
                    break;
                case 39:
                    this.OwnerState = fieldValue;
                    break;
                case 40:
                    this.OwnerZIP = fieldValue;
                    break;
                case 41:
                    this.SSN = fieldValue;
                    break;
                case 42:
                    this.DOB = fieldValue;
                    break;
                case 43:
                    this.Sex = fieldValue;
                    break;
                case 44:
                    this.LicenseState = fieldValue;
                    break;
                case 45:
                    this.LicenseNum = fieldValue;
                    break;
                case 46:
                    this.Violation1 = fieldValue;
                    break;
                case 47:
                    this.Violation1_Desc = fieldValue;
                    break;
                case 48:
                    this.Violation1_Fine = fieldValue;
                    break;
                case 49:
                    this.Violation2 = fieldValue;
                    break;
                case 50:
                    this.Violation2_Desc = fieldValue;
                    break;
                case 51:
                    this.Violation2_Fine = fieldValue;
                    break;
                case 52:
                    this.Violation3 = fieldValue;
                    break;
                case 53:
                    this.Violation3_Desc = fieldValue;
                    break;
                case 54:
                    this.Violation3_Fine = fieldValue;
                    break;
                case 55:
                    this.Penalties = fieldValue;
                    break;
                case 56:
                    this.Paid = fieldValue;
                    break;
                case 57:
                    this.Status = fieldValue;
                    break;
                case 58:
                    this.StatusDate = fieldValue;
                    break;
                case 59:
                    this.StatusChangedID = fieldValue;
                    break;
                case 60:
                    this.SealedYN = fieldValue;
                    break;
                case 61:
                    this.LastNotice = fieldValue;
                    break;
                case 62:
                    this.LastNoticeDate = fieldValue;
                    break;
                case 63:
                    this.TicketTotal = fieldValue;
                    break;
                case 64:
                    this.Troop = fieldValue;
                    break;
                case 65:
                    this.Barracks = fieldValue;
                    break;
                case 66:
                    this.VehicleNum = fieldValue;
                    break;
                case 67:
                    this.Penalty1YN = fieldValue;
                    break;
                case 68:
                    this.Penalty2YN = fieldValue;
                    break;
                case 69:
                    this.Penalty3YN = fieldValue;
                    break;
                case 70:
                    this.Penalty4YN = fieldValue;
                    break;
                case 71:
                    this.Penalty5YN = fieldValue;
                    break;
                case 72:
                    this.CreatedDate = fieldValue;
                    break;
                case 73:
                    this.CreatedTime = fieldValue;
                    break;
                case 74:
                    this.CreatedID = fieldValue;
                    break;
                case 75:
                    this.ModifiedDate = fieldValue;
                    break;
                case 76:
                    this.ModifiedTime = fieldValue;
                    break;
                case 77:
                    this.ModifiedID = fieldValue;
                    break;
                case 78:
                    this.OwnerStreetPreDir = fieldValue;
                    break;
                case 79:
                    this.OwnerStreetPostDir = fieldValue;
                    break;
                case 80:
                    this.StreetPreDir = fieldValue;
                    break;
                case 81:
                    this.StreetPostDir = fieldValue;
                    break;
                case 82:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to an empty string through its setter. With trim off, each field ends
        /// up as spaces of its width; with trim on, each ends up as "". Either way, the next
        /// tRecBuffer read returns 776 spaces.
        /// </summary>
        public void tClearRec()
        {
            // The loop counts b from 0 to 82 inclusive, so every case of tSetFieldValue is hit
            // once.
            for(short b = 0; b <= this.tFieldCount - 1; b++)
            {
                this.tSetFieldValue(b, String.Empty);
            }
        }

        /// <summary>
        /// Copies all 83 field values from another object of the same type by reading its
        /// tRecBuffer and assigning that string to this one's tRecBuffer. The text passes through
        /// this object's setters, so the values are stored under this object's AutoTrimFields
        /// setting; the source's trim flag is not copied. Any failure, a null source or a type
        /// mismatch leaves every field of this object empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source is not an error; it clears this record.
                if(sourceRecObj != null)
                {
                    // Only the simple type name is compared, without the namespace. A subclass of
                    // this type has a different name, so it is treated as a mismatch.
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reading the source's tRecBuffer through reflection rebuilds the source's
                        // own _recordToBuild as a side effect; its field values are unchanged. If
                        // GetValue throws, control moves to the catch below.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A mismatched type clears the record. Assigning "" makes the very first
                        // GetField read fail, so all 83 fields are set to empty.
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // Same clearing as the mismatch case above.
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any exception from the reflection calls or the assignment ends here. The record
                // is cleared rather than partly copied, although fields assigned before the throw
                // were already overwritten by the empty values.
                this.tRecBuffer = String.Empty;
            }
        }

        /// <summary>
        /// Get produces the record text; set parses record text into the properties. Get returns
        /// exactly 776 characters: each stored value is at most its width, each is padded to that
        /// width, and the widths sum to 776.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Must come first: without it, the new fields would be appended after the previous
                // build's 776 characters.
                this.PrepAddToRecord();

                // Fields are appended in number order, so field number order is column order.
                for(short b = 0; b <= this.tFieldCount - 1; b++)
                {
                    if(this.tFieldName(b) != "VarPortion")
                    {
                        // The padding happens here, because AddToRecord with -1 only concatenates.
                        // Padding matters under auto-trim, where stored values are shorter than
                        // their width. For example, a trimmed Style of "X" is written as "X ",
                        // which keeps every later field in its own columns.
                        this.AddToRecord(this.tGetFieldValue(b).PadRight(this.tFieldLength(b)), -1);
                    }
                    else
                    {
                        if(this.tFieldName(b) == "VarPortion")
                        {
                            this.AddToRecord(this.tGetFieldValue(b), -1);
                        }
                    }
                }
                
                // Asks GetRecord for at least 776 characters; a shorter build would be padded with
                // spaces, and a longer one is returned as built.
                return this.GetRecord(this.tFixedRecLen);
            }
            // Splits the input strictly by width in field order. An input shorter than 776 fills
            // the fields that fit completely and empties the rest. For a 500-character input,
            // fields 0–46 are filled; field 47 needs offsets 472–516, so it and every later field
            // become "". The 28 characters present for field 47 are dropped too. Characters past
            // 776 are ignored. A null input empties every field.
            set
            {
                // Resets the cursor to 1, so every assignment reparses from the start of the new
                // string.
                this.PrepGetField(value);
                
                // The reads must run in number order: GetField has no offset argument and depends
                // on the cursor left by the previous read.
                for(short b = 0; b <= this.tFieldCount - 1; b++)
                {
                    if(this.tFieldName(b) != "VarPortion")
                    {
                        // Each piece goes through its property setter. A piece that is already
                        // full width is stored as is when trim is off, and trimmed of spaces when
                        // trim is on.
                        this.tSetFieldValue(b, this.GetField(this.tFieldLength(b)));
                    }
                    else if(this.tFieldName(b) == "VarPortion")
                    {
                        this.tSetFieldValue(b, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Returned as int, while the loops that test against it use a short counter; 83 fits
        /// easily in a short.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return Pticket._fieldCount;
            }
        }

        /// <summary>
        /// The minimum length the tRecBuffer getter pads a build to.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return Pticket._fixedRecordLength;
            }
        }

        /// <summary>
        /// Changing the mode re-stores every current value under the new rule, not just values set
        /// later.
        /// </summary>
        public bool AutoTrimFields
        {
            get{return this._autoTrimFields;}
            set
            {
                // The flag must be set before the round trip below, because the setters read it
                // while re-storing values.
                this._autoTrimFields = value;
                // Builds the record from the current values, then parses it back so that every
                // value passes through its setter again under the new flag. Example with Zone
                // (width 6): "  7" stored with trim off is "  7   "; turning trim on re-stores it
                // as "7". Turning trim off again gives "7     ", and the leading spaces do not
                // come back.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Field 0, at offsets 0–13 of the record.
        /// </summary>
        public string TicketNum
        {
            get
            {
                return this._ticketNum;
            }
            set
            {
                // Over-long values are cut to the width and stored without padding or trimming.
                // For example, with trim on, a 16-character value starting with a space keeps that
                // space after being cut to 14. A null value throws NullReferenceException here.
                if(value.Length > 14)
                {
                    // Keeps the leftmost 14 characters; anything after offset 13 of the value is
                    // discarded.
                    this._ticketNum = value.Substring(0, 14);
                }
                else
                {
                    // Values of 14 characters or fewer are padded to 14 with spaces when trim is
                    // off, or trimmed on both sides when trim is on. "A12" becomes "A12" plus 11
                    // spaces, or just "A12".
                    this._ticketNum = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 1, at offsets 14–28. For example, a 20-character value keeps its first 15.
        /// </summary>
        public string CallNum
        {
            get
            {
                return this._callNum;
            }
            set
            {
                if(value.Length > 15)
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
        /// Field 2, at offsets 29–48, 20 wide.
        /// </summary>
        public string DecalNum
        {
            get
            {
                return this._decalNum;
            }
            set
            {
                if(value.Length > 20)
                {
                    this._decalNum = value.Substring(0, 20);
                }
                else
                {
                    this._decalNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 3, at offsets 49–53. With trim off, "7" is stored as "7" plus four spaces.
        /// </summary>
        public string MeterNum
        {
            get
            {
                return this._meterNum;
            }
            set
            {
                if(value.Length > 5)
                {
                    this._meterNum = value.Substring(0, 5);
                }
                else
                {
                    this._meterNum = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 4, at offsets 54–61. No date format is checked: any 8 characters are accepted, and
        /// longer input is cut to 8.
        /// </summary>
        public string NotedDate
        {
            get
            {
                return this._notedDate;
            }
            set
            {
                if(value.Length > 8)
                {
                    this._notedDate = value.Substring(0, 8);
                }
                else
                {
                    this._notedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 5, at offsets 62–65. No time format is checked; a 6-character input keeps its
        /// first 4.
        /// </summary>
        public string NotedTime
        {
            get
            {
                return this._notedTime;
            }
            set
            {
                if(value.Length > 4)
                {
                    this._notedTime = value.Substring(0, 4);
                }
                else
                {
                    this._notedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 6, at offsets 66–73. Like field 4, this is 8 wide with no format check.
        /// </summary>
        public string IssueDate
        {
            get
            {
                return this._issueDate;
            }
            set
            {
                if(value.Length > 8)
                {
                    this._issueDate = value.Substring(0, 8);
                }
                else
                {
                    this._issueDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 7, at offsets 74–77. Like field 5, this is 4 wide.
        /// </summary>
        public string IssueTime
        {
            get
            {
                return this._issueTime;
            }
            set
            {
                if(value.Length > 4)
                {
                    this._issueTime = value.Substring(0, 4);
                }
                else
                {
                    this._issueTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 8, at offsets 78–84, 7 wide. The same width is used by fields 59, 74 and 77.
        /// </summary>
        public string OfficerID
        {
            get
            {
                return this._officerID;
            }
            set
            {
                if(value.Length > 7)
                {
                    this._officerID = value.Substring(0, 7);
                }
                else
                {
                    this._officerID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 9, at offsets 85–94, 10 wide.
        /// </summary>
        public string SiteNum
        {
            get
            {
                return this._siteNum;
            }
            set
            {
                if(value.Length > 10)
                {
                    this._siteNum = value.Substring(0, 10);
                }
                else
                {
                    this._siteNum = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 10, at offsets 95–139. At 45 characters, it is one of the four widest fields,
        /// along with the three description fields.
        /// </summary>
        public string Location
        {
            get
            {
                return this._location;
            }
            set
            {
                if(value.Length > 45)
                {
                    this._location = value.Substring(0, 45);
                }
                else
                {
                    this._location = this.GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>
        /// Field 11, at offsets 140–145, 6 wide. The value is stored as text, so leading zeros
        /// survive unless trimming removes surrounding spaces.
        /// </summary>
        public string StreetNum
        {
            get
            {
                return this._streetNum;
            }
            set
            {
                if(value.Length > 6)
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
        /// Field 12, at offsets 146–170, 25 wide.
        /// </summary>
        public string StreetName
        {
            get
            {
                return this._streetName;
            }
            set
            {
                if(value.Length > 25)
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
        /// Field 13, at offsets 171–174, 4 wide.
        /// </summary>
        public string StreetSuf
        {
            get
            {
                return this._streetSuf;
            }
            set
            {
                if(value.Length > 4)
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
        /// Field 14, at offsets 175–179, 5 wide.
        /// </summary>
        public string StreetApt
        {
            get
            {
                return this._streetApt;
            }
            set
            {
                if(value.Length > 5)
                {
                    this._streetApt = value.Substring(0, 5);
                }
                else
                {
                    this._streetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 15, at offsets 180–182. "ABCD" is cut to "ABC".
        /// </summary>
        public string Jur
        {
            get
            {
                return this._jur;
            }
            set
            {
                if(value.Length > 3)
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
        /// Field 16, at offsets 183–188, 6 wide.
        /// </summary>
        public string Zone
        {
            get
            {
                return this._zone;
            }
            set
            {
                if(value.Length > 6)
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
        /// Field 17, at offsets 189–192. The value is stored as text with no numeric check, so
        /// "19xx" is accepted.
        /// </summary>
        public string Year
        {
            get
            {
                return this._year;
            }
            set
            {
                if(value.Length > 4)
                {
                    this._year = value.Substring(0, 4);
                }
                else
                {
                    this._year = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 18, at offsets 193–196, 4 wide.
        /// </summary>
        public string Make
        {
            get
            {
                return this._make;
            }
            set
            {
                if(value.Length > 4)
                {
                    this._make = value.Substring(0, 4);
                }
                else
                {
                    this._make = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 19, at offsets 197–198, 2 wide. With trim on, " X" is stored as "X", and the
        /// record build pads it back to "X ".
        /// </summary>
        public string Style
        {
            get
            {
                return this._style;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._style = value.Substring(0, 2);
                }
                else
                {
                    this._style = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 20, at offsets 199–228, 30 wide.
        /// </summary>
        public string Model
        {
            get
            {
                return this._model;
            }
            set
            {
                if(value.Length > 30)
                {
                    this._model = value.Substring(0, 30);
                }
                else
                {
                    this._model = this.GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 21, at offsets 229–231, 3 wide.
        /// </summary>
        public string Color1
        {
            get
            {
                return this._color1;
            }
            set
            {
                if(value.Length > 3)
                {
                    this._color1 = value.Substring(0, 3);
                }
                else
                {
                    this._color1 = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 22, at offsets 232–234. It immediately follows field 21 and has the same width.
        /// </summary>
        public string Color2
        {
            get
            {
                return this._color2;
            }
            set
            {
                if(value.Length > 3)
                {
                    this._color2 = value.Substring(0, 3);
                }
                else
                {
                    this._color2 = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 23, at offsets 235–251, 17 wide. A shorter value is padded rather than rejected.
        /// </summary>
        public string VIN
        {
            get
            {
                return this._vIN;
            }
            set
            {
                if(value.Length > 17)
                {
                    this._vIN = value.Substring(0, 17);
                }
                else
                {
                    this._vIN = this.GetAutoTrimmedField(value, 17);
                }
            }
        }

        /// <summary>
        /// Field 24, at offsets 252–253, 2 wide.
        /// </summary>
        public string RegState
        {
            get
            {
                return this._regState;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._regState = value.Substring(0, 2);
                }
                else
                {
                    this._regState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 25, at offsets 254–265, 12 wide.
        /// </summary>
        public string RegNum
        {
            get
            {
                return this._regNum;
            }
            set
            {
                if(value.Length > 12)
                {
                    this._regNum = value.Substring(0, 12);
                }
                else
                {
                    this._regNum = this.GetAutoTrimmedField(value, 12);
                }
            }
        }

        /// <summary>
        /// Field 26, at offsets 266–275, 10 wide.
        /// </summary>
        public string PlateType
        {
            get
            {
                return this._plateType;
            }
            set
            {
                if(value.Length > 10)
                {
                    this._plateType = value.Substring(0, 10);
                }
                else
                {
                    this._plateType = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 27, at offsets 276–283, 8 wide with no format check.
        /// </summary>
        public string RegExpDate
        {
            get
            {
                return this._regExpDate;
            }
            set
            {
                if(value.Length > 8)
                {
                    this._regExpDate = value.Substring(0, 8);
                }
                else
                {
                    this._regExpDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 28, a single character at offset 284. "XY" is stored as "X"; "" is stored as " "
        /// with trim off, or "" with trim on.
        /// </summary>
        public string BorI
        {
            get
            {
                return this._borI;
            }
            set
            {
                if(value.Length > 1)
                {
                    this._borI = value.Substring(0, 1);
                }
                else
                {
                    this._borI = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 29, at offsets 285–304, 20 wide.
        /// </summary>
        public string LastName
        {
            get
            {
                return this._lastName;
            }
            set
            {
                if(value.Length > 20)
                {
                    this._lastName = value.Substring(0, 20);
                }
                else
                {
                    this._lastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 30, at offsets 305–318, 14 wide.
        /// </summary>
        public string FirstName
        {
            get
            {
                return this._firstName;
            }
            set
            {
                if(value.Length > 14)
                {
                    this._firstName = value.Substring(0, 14);
                }
                else
                {
                    this._firstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 31, at offsets 319–332. It shares field 30's width of 14.
        /// </summary>
        public string MiddleName
        {
            get
            {
                return this._middleName;
            }
            set
            {
                if(value.Length > 14)
                {
                    this._middleName = value.Substring(0, 14);
                }
                else
                {
                    this._middleName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 32, at offsets 333–337, 5 wide.
        /// </summary>
        public string NameQual
        {
            get
            {
                return this._nameQual;
            }
            set
            {
                if(value.Length > 5)
                {
                    this._nameQual = value.Substring(0, 5);
                }
                else
                {
                    this._nameQual = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 33, at offsets 338–343. It has the same 6-character width as field 11.
        /// </summary>
        public string OwnerStreetNum
        {
            get
            {
                return this._ownerStreetNum;
            }
            set
            {
                if(value.Length > 6)
                {
                    this._ownerStreetNum = value.Substring(0, 6);
                }
                else
                {
                    this._ownerStreetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 34, at offsets 344–368, 25 wide like field 12.
        /// </summary>
        public string OwnerStreetName
        {
            get
            {
                return this._ownerStreetName;
            }
            set
            {
                if(value.Length > 25)
                {
                    this._ownerStreetName = value.Substring(0, 25);
                }
                else
                {
                    this._ownerStreetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 35, at offsets 369–372, 4 wide like field 13.
        /// </summary>
        public string OwnerStreetSuf
        {
            get
            {
                return this._ownerStreetSuf;
            }
            set
            {
                if(value.Length > 4)
                {
                    this._ownerStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._ownerStreetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 36, at offsets 373–377, 5 wide like field 14.
        /// </summary>
        public string OwnerStreetApt
        {
            get
            {
                return this._ownerStreetApt;
            }
            set
            {
                if(value.Length > 5)
                {
                    this._ownerStreetApt = value.Substring(0, 5);
                }
                else
                {
                    this._ownerStreetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 37, at offsets 378–380, 3 wide like field 15.
        /// </summary>
        public string OwnerJur
        {
            get
            {
                return this._ownerJur;
            }
            set
            {
                if(value.Length > 3)
                {
                    this._ownerJur = value.Substring(0, 3);
                }
                else
                {
                    this._ownerJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 38, at offsets 381–405, 25 wide. The name's capitalization must match tFieldName
        /// and tFieldByName exactly ("OwnerCITY") for name lookups to work.
        /// </summary>
        public string OwnerCITY
        {
            get
            {
                return this._ownerCITY;
            }
            set
            {
                if(value.Length > 25)
                {
                    this._ownerCITY = value.Substring(0, 25);
                }
                else
                {
                    this._ownerCITY = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 39, at offsets 406–407, 2 wide.
        /// </summary>
        public string OwnerState
        {
            get
            {
                return this._ownerState;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._ownerState = value.Substring(0, 2);
                }
                else
                {
                    this._ownerState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 40, at offsets 408–417. At 10 wide, it takes any text up to 10 characters; longer
        /// input is cut.
        /// </summary>
        public string OwnerZIP
        {
            get
            {
                return this._ownerZIP;
            }
            set
            {
                if(value.Length > 10)
                {
                    this._ownerZIP = value.Substring(0, 10);
                }
                else
                {
                    this._ownerZIP = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 41, at offsets 418–428, 11 wide. The value is not validated; it is only capped,
        /// padded or trimmed like any other field.
        /// </summary>
        public string SSN
        {
            get
            {
                return this._sSN;
            }
            set
            {
                if(value.Length > 11)
                {
                    this._sSN = value.Substring(0, 11);
                }
                else
                {
                    this._sSN = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Field 42, at offsets 429–436, 8 wide with no format check.
        /// </summary>
        public string DOB
        {
            get
            {
                return this._dOB;
            }
            set
            {
                if(value.Length > 8)
                {
                    this._dOB = value.Substring(0, 8);
                }
                else
                {
                    this._dOB = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 43, a single character at offset 437. Only the first character of a longer value
        /// is kept.
        /// </summary>
        public string Sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                if(value.Length > 1)
                {
                    this._sex = value.Substring(0, 1);
                }
                else
                {
                    this._sex = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 44, at offsets 438–439, 2 wide.
        /// </summary>
        public string LicenseState
        {
            get
            {
                return this._licenseState;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._licenseState = value.Substring(0, 2);
                }
                else
                {
                    this._licenseState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 45, at offsets 440–469, 30 wide.
        /// </summary>
        public string LicenseNum
        {
            get
            {
                return this._licenseNum;
            }
            set
            {
                if(value.Length > 30)
                {
                    this._licenseNum = value.Substring(0, 30);
                }
                else
                {
                    this._licenseNum = this.GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 46, at offsets 470–471. Fields 46–54 repeat the same 2/45/6 width pattern three
        /// times.
        /// </summary>
        public string Violation1
        {
            get
            {
                return this._violation1;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._violation1 = value.Substring(0, 2);
                }
                else
                {
                    this._violation1 = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 47, at offsets 472–516, 45 wide. It is the first field lost when a record of at
        /// least 472 but under 517 characters is split.
        /// </summary>
        public string Violation1_Desc
        {
            get
            {
                return this._violation1_Desc;
            }
            set
            {
                if(value.Length > 45)
                {
                    this._violation1_Desc = value.Substring(0, 45);
                }
                else
                {
                    this._violation1_Desc = this.GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>
        /// Field 48, at offsets 517–522. The value is stored as text, so "12.50" fits; a
        /// 7-character amount is cut to 6.
        /// </summary>
        public string Violation1_Fine
        {
            get
            {
                return this._violation1_Fine;
            }
            set
            {
                if(value.Length > 6)
                {
                    this._violation1_Fine = value.Substring(0, 6);
                }
                else
                {
                    this._violation1_Fine = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 49, at offsets 523–524. It starts the second 2/45/6 group.
        /// </summary>
        public string Violation2
        {
            get
            {
                return this._violation2;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._violation2 = value.Substring(0, 2);
                }
                else
                {
                    this._violation2 = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 50, at offsets 525–569, 45 wide.
        /// </summary>
        public string Violation2_Desc
        {
            get
            {
                return this._violation2_Desc;
            }
            set
            {
                if(value.Length > 45)
                {
                    this._violation2_Desc = value.Substring(0, 45);
                }
                else
                {
                    this._violation2_Desc = this.GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>
        /// Field 51, at offsets 570–575, 6 wide.
        /// </summary>
        public string Violation2_Fine
        {
            get
            {
                return this._violation2_Fine;
            }
            set
            {
                if(value.Length > 6)
                {
                    this._violation2_Fine = value.Substring(0, 6);
                }
                else
                {
                    this._violation2_Fine = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 52, at offsets 576–577. It starts the third 2/45/6 group.
        /// </summary>
        public string Violation3
        {
            get
            {
                return this._violation3;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._violation3 = value.Substring(0, 2);
                }
                else
                {
                    this._violation3 = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 53, at offsets 578–622, 45 wide.
        /// </summary>
        public string Violation3_Desc
        {
            get
            {
                return this._violation3_Desc;
            }
            set
            {
                if(value.Length > 45)
                {
                    this._violation3_Desc = value.Substring(0, 45);
                }
                else
                {
                    this._violation3_Desc = this.GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>
        /// Field 54, at offsets 623–628, 6 wide.
        /// </summary>
        public string Violation3_Fine
        {
            get
            {
                return this._violation3_Fine;
            }
            set
            {
                if(value.Length > 6)
                {
                    this._violation3_Fine = value.Substring(0, 6);
                }
                else
                {
                    this._violation3_Fine = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 55, at offsets 629–634. It is 6 wide, like the amount fields above it.
        /// </summary>
        public string Penalties
        {
            get
            {
                return this._penalties;
            }
            set
            {
                if(value.Length > 6)
                {
                    this._penalties = value.Substring(0, 6);
                }
                else
                {
                    this._penalties = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 56, at offsets 635–640, 6 wide.
        /// </summary>
        public string Paid
        {
            get
            {
                return this._paid;
            }
            set
            {
                if(value.Length > 6)
                {
                    this._paid = value.Substring(0, 6);
                }
                else
                {
                    this._paid = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 57, a single character at offset 641.
        /// </summary>
        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                if(value.Length > 1)
                {
                    this._status = value.Substring(0, 1);
                }
                else
                {
                    this._status = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 58, at offsets 642–649, 8 wide.
        /// </summary>
        public string StatusDate
        {
            get
            {
                return this._statusDate;
            }
            set
            {
                if(value.Length > 8)
                {
                    this._statusDate = value.Substring(0, 8);
                }
                else
                {
                    this._statusDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 59, at offsets 650–656, 7 wide.
        /// </summary>
        public string StatusChangedID
        {
            get
            {
                return this._statusChangedID;
            }
            set
            {
                if(value.Length > 7)
                {
                    this._statusChangedID = value.Substring(0, 7);
                }
                else
                {
                    this._statusChangedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 60, a single character at offset 657. Any character is accepted, not just a fixed
        /// set.
        /// </summary>
        public string SealedYN
        {
            get
            {
                return this._sealedYN;
            }
            set
            {
                if(value.Length > 1)
                {
                    this._sealedYN = value.Substring(0, 1);
                }
                else
                {
                    this._sealedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 61, at offsets 658–659, 2 wide.
        /// </summary>
        public string LastNotice
        {
            get
            {
                return this._lastNotice;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._lastNotice = value.Substring(0, 2);
                }
                else
                {
                    this._lastNotice = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 62, at offsets 660–667, 8 wide.
        /// </summary>
        public string LastNoticeDate
        {
            get
            {
                return this._lastNoticeDate;
            }
            set
            {
                if(value.Length > 8)
                {
                    this._lastNoticeDate = value.Substring(0, 8);
                }
                else
                {
                    this._lastNoticeDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 63, at offsets 668–673. It is stored as entered; nothing computes it from the
        /// other amount fields.
        /// </summary>
        public string TicketTotal
        {
            get
            {
                return this._ticketTotal;
            }
            set
            {
                if(value.Length > 6)
                {
                    this._ticketTotal = value.Substring(0, 6);
                }
                else
                {
                    this._ticketTotal = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 64, at offsets 674–676, 3 wide.
        /// </summary>
        public string Troop
        {
            get
            {
                return this._troop;
            }
            set
            {
                if(value.Length > 3)
                {
                    this._troop = value.Substring(0, 3);
                }
                else
                {
                    this._troop = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 65, at offsets 677–679, 3 wide.
        /// </summary>
        public string Barracks
        {
            get
            {
                return this._barracks;
            }
            set
            {
                if(value.Length > 3)
                {
                    this._barracks = value.Substring(0, 3);
                }
                else
                {
                    this._barracks = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 66, at offsets 680–681, 2 wide.
        /// </summary>
        public string VehicleNum
        {
            get
            {
                return this._vehicleNum;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._vehicleNum = value.Substring(0, 2);
                }
                else
                {
                    this._vehicleNum = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 67, offset 682. Fields 67–71 are five consecutive one-character columns, 682
        /// through 686.
        /// </summary>
        public string Penalty1YN
        {
            get
            {
                return this._penalty1YN;
            }
            set
            {
                if(value.Length > 1)
                {
                    this._penalty1YN = value.Substring(0, 1);
                }
                else
                {
                    this._penalty1YN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 68, offset 683, one character.
        /// </summary>
        public string Penalty2YN
        {
            get
            {
                return this._penalty2YN;
            }
            set
            {
                if(value.Length > 1)
                {
                    this._penalty2YN = value.Substring(0, 1);
                }
                else
                {
                    this._penalty2YN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 69, offset 684, one character.
        /// </summary>
        public string Penalty3YN
        {
            get
            {
                return this._penalty3YN;
            }
            set
            {
                if(value.Length > 1)
                {
                    this._penalty3YN = value.Substring(0, 1);
                }
                else
                {
                    this._penalty3YN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 70, offset 685, one character.
        /// </summary>
        public string Penalty4YN
        {
            get
            {
                return this._penalty4YN;
            }
            set
            {
                if(value.Length > 1)
                {
                    this._penalty4YN = value.Substring(0, 1);
                }
                else
                {
                    this._penalty4YN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 71, offset 686, one character.
        /// </summary>
        public string Penalty5YN
        {
            get
            {
                return this._penalty5YN;
            }
            set
            {
                if(value.Length > 1)
                {
                    this._penalty5YN = value.Substring(0, 1);
                }
                else
                {
                    this._penalty5YN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 72, at offsets 687–694, 8 wide. Nothing here fills it automatically; callers set
        /// it.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if(value.Length > 8)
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
        /// Field 73, at offsets 695–698, 4 wide.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if(value.Length > 4)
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
        /// Field 74, at offsets 699–705, 7 wide.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if(value.Length > 7)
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
        /// Field 75, at offsets 706–713. Like field 72, it is not updated automatically when other
        /// fields change.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if(value.Length > 8)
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
        /// Field 76, at offsets 714–717, 4 wide.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if(value.Length > 4)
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
        /// Field 77, at offsets 718–724, 7 wide.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if(value.Length > 7)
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
        /// Field 78, at offsets 725–726. Fields 78–81 are four consecutive 2-character columns,
        /// placed after the timestamp fields rather than next to the related street fields.
        /// </summary>
        public string OwnerStreetPreDir
        {
            get
            {
                return this._ownerStreetPreDir;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._ownerStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._ownerStreetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 79, at offsets 727–728.
        /// </summary>
        public string OwnerStreetPostDir
        {
            get
            {
                return this._ownerStreetPostDir;
            }
            set
            {
                if(value.Length > 2)
                {
                    this._ownerStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._ownerStreetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 80, at offsets 729–730.
        /// </summary>
        public string StreetPreDir
        {
            get
            {
                return this._streetPreDir;
            }
            set
            {
                if(value.Length > 2)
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
        /// Field 81, at offsets 731–732. It ends just before field 82 begins at 733.
        /// </summary>
        public string StreetPostDir
        {
            get
            {
                return this._streetPostDir;
            }
            set
            {
                if(value.Length > 2)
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
        /// Field 82, at offsets 733–775, so the record ends at 776 characters. Its value
        /// round-trips through tRecBuffer like any other field.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                if(value.Length > 43)
                {
                    this._filler = value.Substring(0, 43);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 43);
                }
            }
        }

        /// <summary>
        /// Shapes a value that already fits its width. Over-long values never reach here, because
        /// each setter cuts them first. Trim mode removes spaces from both ends, so "  AB " becomes
        /// "AB". Pad mode only appends spaces, so "AB" in width 4 becomes "AB  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Read at assignment time only: a later change of the flag affects stored values only
            // through the round trip in the AutoTrimFields setter.
            if(this._autoTrimFields)
            {
                // Trim also removes other leading and trailing whitespace, such as tabs, so a
                // value made only of spaces is stored as "".
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens, which is safe here because callers guarantee the value
                // is no longer than fieldLength.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before a build; AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = String.Empty;
        }

        /// <summary>
        /// Appends one field to the record under construction. The tRecBuffer getter passes -1
        /// after padding the value itself, so the else branch does the work there.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // Because PadRight does not cut, a value longer than fieldLength is appended whole and
            // shifts every later field.
            if(fieldLength > 0)
            {
                // If fixed length, add it fixed.
                this._recordToBuild = String.Concat(this._recordToBuild, field.PadRight(fieldLength));
            }
            else
            {
                // Otherwise, just tack it on.
                this._recordToBuild = String.Concat(this._recordToBuild, field);
            }
        }

        /// <summary>
        /// Starts a new split. Without the cursor reset, a second parse would continue from where
        /// the previous one stopped, or from -1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based, so GetField subtracts 1 to get the Substring index.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. Trace for a
        /// 776-character record: cursor 1 gives offsets 0–13, then cursor 15 gives 14–28, and so
        /// on, until field 82 reads 733–775 and the cursor reaches 777. A length of zero or less
        /// takes everything from the cursor to the end.
        /// </summary>
        private string GetField (short fieldLength)
        {
            string strField = String.Empty;

            try
            {
                // Once the cursor is -1, every call returns "" without touching the string. This
                // is how all fields after a short record's end come out empty.
                if(this._nextStartField > 0)
                {
                    if(fieldLength > 0)
                    {
                        // The caller told us what length is expected.
                        strField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        // Substring throws if fewer than fieldLength characters remain. The catch
                        // below then returns "", so a partially present field is dropped rather
                        // than returned short.
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Closes the cursor once it is past the last character. For a record of
                        // exactly 776 characters, the cursor becomes 777 after field 82 and is set
                        // to -1. For a longer record, the cursor stays positive, and the loop
                        // simply stops asking.
                        if(this._nextStartField > this._recordToSplit.Length)
                        {
                            // We're done.
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // We don't know how long, so take the rest; there should only be one of these.
                        strField = this._recordToSplit.Substring(this._nextStartField - 1);
                        // There is nothing left after taking the remainder, so the cursor is
                        // closed.
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Catches both a short record and a null one, because Substring on null throws as
                // well. Closing the cursor makes every remaining field empty instead of
                // misaligned.
                this._nextStartField = -1;
                return String.Empty;
            }

            return strField;
        }

        /// <summary>
        /// Returns the built record, padded on the right to at least smallestLength. It never
        /// truncates: a build of 770 characters comes back as 776, and one of 780 comes back as
        /// 780.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string strRecord = String.Empty;
            // With every field padded to its width, a build from tRecBuffer is exactly 776
            // characters, so it takes the long-enough path.
            if(this._recordToBuild.Length < smallestLength)
            {
                // Too small.  See if it just needs to be padded.
                if(smallestLength > 0)
                {
                    // PadRight brings the string up to exactly smallestLength here, so the
                    // Substring keeps all of it.
                    strRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    strRecord = this._recordToBuild;
                }
            }
            else
            {
                // Long enough or too big; leave it as built.
                strRecord = this._recordToBuild;
            }

            // The result is the only output of a build; _recordToBuild keeps the same text until
            // the next PrepAddToRecord.
            return strRecord;
        }

    }
}
