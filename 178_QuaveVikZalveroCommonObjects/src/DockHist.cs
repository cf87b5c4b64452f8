/*
 * Maps one fixed-width text record onto string properties: 27 fixed fields that together take 275
 * characters, followed by a variable portion of any length. Each property setter cuts its input to
 * the field's width, then pads it or trims it depending on AutoTrimFields. Reading tRecBuffer
 * joins the fields in index order into one string, and assigning it moves a one-based cursor along
 * an incoming string to split it back in the same order. Switch tables keyed by index 0 to 27 give
 * each field's name, offset, width and value, and they must agree with the property setters.
 * Cloning and clearing go through the buffer or the setters, so they follow the same width rules.
 */
#region Using Directives

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    #region Class Definition

    /// <summary>
    /// The order of fields is set by the index tables below. Adding or reordering a field means
    /// changing the field count, every switch table, the setter limits and the fixed length
    /// together; otherwise splitting shifts every later field.
    /// </summary>
    [Serializable]
    public class DockHist : IDisposable, IZalveroCommonObject
    {
        #region Method Declarations

        /// <summary>
        /// Leaves every field as an empty, unpadded string with trimming off. A field is padded
        /// only once a value passes through its setter, but tRecBuffer pads its output either way.
        /// </summary>
        public DockHist()
        {
            // The constructor doesn't do a thing.
        }
        #endregion
        #region Fields

        /// <summary>
        /// Set once by Dispose(bool). Nothing else in the class reads it, so a disposed instance
        /// keeps working as before.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so setters pad values to full width until a caller turns trimming on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the record that a parse is splitting. PrepGetField must set it and the cursor
        /// before GetField is called, and the tRecBuffer setter does this at the start of every
        /// parse.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. A value of -1 means the record is used
        /// up, and every later GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the output record. PrepAddToRecord resets it so that a second read of
        /// tRecBuffer does not append to the first.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Sum of the 27 fixed widths (4 + 20 + ... + 54 = 275), which is also VarPortion's start
        /// offset. GetRecord pads any shorter output up to this length.
        /// </summary>
        private short _fixedRecordLength = 275;
        /// <summary>
        /// Includes VarPortion, so loops over indexes 0 to tFieldCount - 1 cover every field, the
        /// variable one included.
        /// </summary>
        private int _fieldCount = 28;

        /// <summary>
        /// Each backing field below holds its value as the setter left it: at most the field's
        /// width, padded or trimmed according to _autoTrimFields.
        /// </summary>
        private string _histNum = string.Empty;
        private string _casenum = string.Empty;
        private string _offenseNum = string.Empty;
        private string _courtOfficerID = string.Empty;
        private string _complainingID = string.Empty;
        private string _courtCode = string.Empty;
        private string _docketNum = string.Empty;
        private string _courtStatus = string.Empty;
        private string _courtDate = string.Empty;
        private string _courtTime = string.Empty;
        private string _dispOfCharge = string.Empty;
        private string _dispdate = string.Empty;
        private string _fine = string.Empty;
        private string _complainingPerson = string.Empty;
        private string _complainingVictim = string.Empty;
        private string _outsideAgencyReference = string.Empty;
        private string _courtChargeReference = string.Empty;
        private string _chargeCode = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _cancelledYN = string.Empty;
        private string _cancelledBy = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// No width limit applies here. After a parse it holds whatever follows the first 275
        /// characters.
        /// </summary>
        private string _varPortion = string.Empty;
        #endregion

        #region Property Getters and Setters
        #region Headers

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself builds the record from the current values and parses
            // it back. That sends every field through its setter again, so existing values take
            // the new setting at once. Example: with HistNum 'AB  ', turning trimming on leaves
            // 'AB', and turning it off again pads it back to 'AB  '. VarPortion comes back as the
            // remainder, so it is unchanged.
            set { _autoTrimFields = value;tRecBuffer=tRecBuffer; }
        }

        /// <summary>
        /// Read-only. The layout sizes change only by editing the field initializers, never from
        /// outside.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }

        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Reading builds the record and writing parses it. Both walk the indexes in order, so the
        /// field tables define the layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = string.Empty;
                short i = 0;

                PrepAddToRecord();

                // Setters never store more than a field's width, so padding here makes each fixed
                // field add exactly its width. AddToRecord gets -1 so that it appends without
                // padding a second time.
                for (i = 0; i <= tFieldCount - 1; i++)
                {
                    // VarPortion is matched by its name, not its index, so its entry in
                    // tFieldLength is used neither for building nor for parsing.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Because the fixed part already has 275 characters, the result is the fixed part
                // followed by VarPortion. GetRecord pads only when the build comes out shorter
                // than tFixedRecLen.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                short i = 0;

                // Resets the cursor to the first character, so each assignment parses from the
                // start whatever an earlier parse left behind.
                PrepGetField(value);

                // Fields are cut from consecutive positions in table order. tFieldStartPosition is
                // not consulted, so the widths alone decide where each field begins.
                for (i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each piece goes through its property setter, so it is trimmed or kept
                        // padded according to AutoTrimFields. A record too short for a field gives
                        // that field and every later one an empty value, which the setters then
                        // pad to blanks unless trimming is on. Example: with a 10-character input,
                        // HistNum gets the first 4 characters, Casenum's 20-character cut fails,
                        // and the rest come back empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Takes everything after the fixed 275 characters. A record of exactly 275
                        // characters has already set the cursor to -1, so VarPortion becomes
                        // empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Each width-limited property follows this rule. A value longer than the width (4 here) is
        /// cut to the width and stored without trimming or padding; any other value goes through
        /// GetAutoTrimmedField. Example with trimming off: 'ABCDEF' stores 'ABCD' and 'AB' stores
        /// 'AB  '. A null value throws at value.Length.
        /// </summary>
        public string HistNum
        {
            get { return _histNum; }
            set 
            {
                if (value.Length > 4)
                {
                    _histNum = value.Substring(0, 4);
                }
                else
                {
                    _histNum = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Width 20, which matches tFieldLength(1) and the gap between offsets 4 and 24. These
        /// three numbers must change together.
        /// </summary>
        public string Casenum
        {
            get { return _casenum; }
            set 
            {
                if (value.Length > 20)
                {
                    _casenum = value.Substring(0, 20);
                }
                else
                {
                    _casenum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 3, the gap from offset 24 to offset 27.
        /// </summary>
        public string OffenseNum
        {
            get { return _offenseNum; }
            set 
            {
                if (value.Length > 3)
                {
                    _offenseNum = value.Substring(0, 3);
                }
                else
                {
                    _offenseNum = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string CourtOfficerID
        {
            get { return _courtOfficerID; }
            set 
            {
                if (value.Length > 7)
                {
                    _courtOfficerID = value.Substring(0, 7);
                }
                else
                {
                    _courtOfficerID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string ComplainingID
        {
            get { return _complainingID; }
            set 
            {
                if (value.Length > 7)
                {
                    _complainingID = value.Substring(0, 7);
                }
                else
                {
                    _complainingID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string CourtCode
        {
            get { return _courtCode; }
            set 
            {
                if (value.Length > 10)
                {
                    _courtCode = value.Substring(0, 10);
                }
                else
                {
                    _courtCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 20, matching the gap from offset 51 to offset 71 in tFieldStartPosition.
        /// </summary>
        public string DocketNum
        {
            get { return _docketNum; }
            set 
            {
                if (value.Length > 20)
                {
                    _docketNum = value.Substring(0, 20);
                }
                else
                {
                    _docketNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string CourtStatus
        {
            get { return _courtStatus; }
            set 
            {
                if (value.Length > 10)
                {
                    _courtStatus = value.Substring(0, 10);
                }
                else
                {
                    _courtStatus = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string CourtDate
        {
            get { return _courtDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _courtDate = value.Substring(0, 8);
                }
                else
                {
                    _courtDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CourtTime
        {
            get { return _courtTime; }
            set 
            {
                if (value.Length > 4)
                {
                    _courtTime = value.Substring(0, 4);
                }
                else
                {
                    _courtTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string DispOfCharge
        {
            get { return _dispOfCharge; }
            set 
            {
                if (value.Length > 10)
                {
                    _dispOfCharge = value.Substring(0, 10);
                }
                else
                {
                    _dispOfCharge = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Dispdate
        {
            get { return _dispdate; }
            set 
            {
                if (value.Length > 8)
                {
                    _dispdate = value.Substring(0, 8);
                }
                else
                {
                    _dispdate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string Fine
        {
            get { return _fine; }
            set 
            {
                if (value.Length > 10)
                {
                    _fine = value.Substring(0, 10);
                }
                else
                {
                    _fine = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string ComplainingPerson
        {
            get { return _complainingPerson; }
            set 
            {
                if (value.Length > 3)
                {
                    _complainingPerson = value.Substring(0, 3);
                }
                else
                {
                    _complainingPerson = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string ComplainingVictim
        {
            get { return _complainingVictim; }
            set 
            {
                if (value.Length > 3)
                {
                    _complainingVictim = value.Substring(0, 3);
                }
                else
                {
                    _complainingVictim = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string OutsideAgencyReference
        {
            get { return _outsideAgencyReference; }
            set 
            {
                if (value.Length > 20)
                {
                    _outsideAgencyReference = value.Substring(0, 20);
                }
                else
                {
                    _outsideAgencyReference = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string CourtChargeReference
        {
            get { return _courtChargeReference; }
            set 
            {
                if (value.Length > 3)
                {
                    _courtChargeReference = value.Substring(0, 3);
                }
                else
                {
                    _courtChargeReference = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Width 25, the widest fixed field apart from Filler, covering offsets 150 to 175.
        /// </summary>
        public string ChargeCode
        {
            get { return _chargeCode; }
            set 
            {
                if (value.Length > 25)
                {
                    _chargeCode = value.Substring(0, 25);
                }
                else
                {
                    _chargeCode = GetAutoTrimmedField(value, 25);
                }
            }
        }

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
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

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
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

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
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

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
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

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
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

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
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Width 1. With trimming on, ' Y' is longer than 1, so it is cut to a single space and not
        /// trimmed. The trim only applies to values already within the width.
        /// </summary>
        public string CancelledYN
        {
            get { return _cancelledYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _cancelledYN = value.Substring(0, 1);
                }
                else
                {
                    _cancelledYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CancelledBy
        {
            get { return _cancelledBy; }
            set 
            {
                if (value.Length > 7)
                {
                    _cancelledBy = value.Substring(0, 7);
                }
                else
                {
                    _cancelledBy = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Width 54 closes the fixed part: offset 221 plus 54 gives 275, the value of tFixedRecLen
        /// and VarPortion's start.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set 
            {
                if (value.Length > 54)
                {
                    _filler = value.Substring(0, 54);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 54);
                }
            }
        }

        /// <summary>
        /// Stored as given, with no width cut, padding or trimming, so it can be any length and
        /// AutoTrimFields does not affect it.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }
        #endregion

        #region Method Declarations

        /// <summary>
        /// Only marks the instance as disposed. The class holds no resources to release, and no
        /// member checks the flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not read. Repeated calls do nothing further because the flag
        /// only changes once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps indexes to the 28 field names, which match the property names. The VarPortion check
        /// in tRecBuffer relies on index 27 returning 'VarPortion'. Any other index yields an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return "HistNum";
                case 1:
                    return "Casenum";
                case 2:
                    return "OffenseNum";
                case 3:
                    return "CourtOfficerID";
                case 4:
                    return "ComplainingID";
                case 5:
                    return "CourtCode";
                case 6:
                    return "DocketNum";
                case 7:
                    return "CourtStatus";
                case 8:
                    return "CourtDate";
                case 9:
                    return "CourtTime";
                case 10:
                    return "DispOfCharge";
                case 11:
                    return "Dispdate";
                case 12:
                    return "Fine";
                case 13:
                    return "ComplainingPerson";
                case 14:
                    return "ComplainingVictim";
                case 15:
                    return "OutsideAgencyReference";
                case 16:
                    return "CourtChargeReference";
                case 17:
                    return "ChargeCode";
                case 18:
                    return "CreatedDate";
                case 19:
                    return "CreatedTime";
                case 20:
                    return "CreatedID";
                case 21:
                    return "ModifiedDate";
                case 22:
                    return "ModifiedTime";
                case 23:
                    return "ModifiedID";
                case 24:
                    return "CancelledYN";
                case 25:
                    return "CancelledBy";
                case 26:
                    return "Filler";
                case 27:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Names are matched case-sensitively, so 'histnum' returns -1 like
        /// any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "HistNum":
                    return 0;
                case "Casenum":
                    return 1;
                case "OffenseNum":
                    return 2;
                case "CourtOfficerID":
                    return 3;
                case "ComplainingID":
                    return 4;
                case "CourtCode":
                    return 5;
                case "DocketNum":
                    return 6;
                case "CourtStatus":
                    return 7;
                case "CourtDate":
                    return 8;
                case "CourtTime":
                    return 9;
                case "DispOfCharge":
                    return 10;
                case "Dispdate":
                    return 11;
                case "Fine":
                    return 12;
                case "ComplainingPerson":
                    return 13;
                case "ComplainingVictim":
                    return 14;
                case "OutsideAgencyReference":
                    return 15;
                case "CourtChargeReference":
                    return 16;
                case "ChargeCode":
                    return 17;
                case "CreatedDate":
                    return 18;
                case "CreatedTime":
                    return 19;
                case "CreatedID":
                    return 20;
                case "ModifiedDate":
                    return 21;
                case "ModifiedTime":
                    return 22;
                case "ModifiedID":
                    return 23;
                case "CancelledYN":
                    return 24;
                case "CancelledBy":
                    return 25;
                case "Filler":
                    return 26;
                case "VarPortion":
                    return 27;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offset of each field, each one the previous offset plus the previous width
        /// (OffenseNum: 4 + 20 = 24). An unknown index returns 0, the same as HistNum, so 0 can't
        /// signal a bad index.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 24;
                case 3:
                    return 27;
                case 4:
                    return 34;
                case 5:
                    return 41;
                case 6:
                    return 51;
                case 7:
                    return 71;
                case 8:
                    return 81;
                case 9:
                    return 89;
                case 10:
                    return 93;
                case 11:
                    return 103;
                case 12:
                    return 111;
                case 13:
                    return 121;
                case 14:
                    return 124;
                case 15:
                    return 127;
                case 16:
                    return 147;
                case 17:
                    return 150;
                case 18:
                    return 175;
                case 19:
                    return 183;
                case 20:
                    return 187;
                case 21:
                    return 194;
                case 22:
                    return 202;
                case 23:
                    return 206;
                case 24:
                    return 213;
                case 25:
                    return 214;
                case 26:
                    return 221;
                case 27:
                    return 275;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths used both to pad on output and to cut on input, so they must equal the limits in
        /// the property setters. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 20;
                case 2:
                    return 3;
                case 3:
                    return 7;
                case 4:
                    return 7;
                case 5:
                    return 10;
                case 6:
                    return 20;
                case 7:
                    return 10;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 10;
                case 11:
                    return 8;
                case 12:
                    return 10;
                case 13:
                    return 3;
                case 14:
                    return 3;
                case 15:
                    return 20;
                case 16:
                    return 3;
                case 17:
                    return 25;
                case 18:
                    return 8;
                case 19:
                    return 4;
                case 20:
                    return 7;
                case 21:
                    return 8;
                case 22:
                    return 4;
                case 23:
                    return 7;
                case 24:
                    return 1;
                case 25:
                    return 7;
                case 26:
                    return 54;
                case 27:
                    return 16109;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the properties, so a value comes back exactly as stored, padded or
        /// trimmed. An unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return this.HistNum;
                case 1:
                    return this.Casenum;
                case 2:
                    return this.OffenseNum;
                case 3:
                    return this.CourtOfficerID;
                case 4:
                    return this.ComplainingID;
                case 5:
                    return this.CourtCode;
                case 6:
                    return this.DocketNum;
                case 7:
                    return this.CourtStatus;
                case 8:
                    return this.CourtDate;
                case 9:
                    return this.CourtTime;
                case 10:
                    return this.DispOfCharge;
                case 11:
                    return this.Dispdate;
                case 12:
                    return this.Fine;
                case 13:
                    return this.ComplainingPerson;
                case 14:
                    return this.ComplainingVictim;
                case 15:
                    return this.OutsideAgencyReference;
                case 16:
                    return this.CourtChargeReference;
                case 17:
                    return this.ChargeCode;
                case 18:
                    return this.CreatedDate;
                case 19:
                    return this.CreatedTime;
                case 20:
                    return this.CreatedID;
                case 21:
                    return this.ModifiedDate;
                case 22:
                    return this.ModifiedTime;
                case 23:
                    return this.ModifiedID;
                case 24:
                    return this.CancelledYN;
                case 25:
                    return this.CancelledBy;
                case 26:
                    return this.Filler;
                case 27:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so width cuts and padding apply just as for a
        /// direct assignment. An index outside 0 to 27 is ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            switch (fieldNumber)
            {
                case 0:
                    this.HistNum = fieldValue;
                    break;
                case 1:
                    this.Casenum = fieldValue;
                    break;
                case 2:
                    this.OffenseNum = fieldValue;
                    break;
                case 3:
                    this.CourtOfficerID = fieldValue;
                    break;
                case 4:
                    this.ComplainingID = fieldValue;
                    break;
                case 5:
                    this.CourtCode = fieldValue;
                    break;
                case 6:
                    this.DocketNum = fieldValue;
                    break;
                case 7:
                    this.CourtStatus = fieldValue;
                    break;
                case 8:
                    this.CourtDate = fieldValue;
                    break;
                case 9:
                    this.CourtTime = fieldValue;
                    break;
                case 10:
                    this.DispOfCharge = fieldValue;
                    break;
                case 11:
                    this.Dispdate = fieldValue;
                    break;
                case 12:
                    this.Fine = fieldValue;
                    break;
                case 13:
                    this.ComplainingPerson = fieldValue;
                    break;
                case 14:
                    this.ComplainingVictim = fieldValue;
                    break;
                case 15:
                    this.OutsideAgencyReference = fieldValue;
                    break;
                case 16:
                    this.CourtChargeReference = fieldValue;
                    break;
                case 17:
                    this.ChargeCode = fieldValue;
                    break;
                case 18:
                    this.CreatedDate = fieldValue;
                    break;
                case 19:
                    this.CreatedTime = fieldValue;
                    break;
                case 20:
                    this.CreatedID = fieldValue;
                    break;
                case 21:
                    this.ModifiedDate = fieldValue;
                    break;
                case 22:
                    this.ModifiedTime = fieldValue;
                    break;
                case 23:
                    this.ModifiedID = fieldValue;
                    break;
                case 24:
                    this.CancelledYN = fieldValue;
                    break;
                case 25:
                    this.CancelledBy = fieldValue;
                    break;
                case 26:
                    this.Filler = fieldValue;
                    break;
                case 27:
                    this.VarPortion = fieldValue;
                    break;
            }

        }

        /// <summary>
        /// Assigns an empty string to each field through tSetFieldValue. With trimming off, the
        /// fixed fields end up as full-width blanks rather than empty, while VarPortion becomes
        /// empty.
        /// </summary>
        public void tClearRec()
        {
            short i = 0;
            for (i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }
         
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string into this
        /// instance. The copy therefore follows this instance's AutoTrimFields setting, not the
        /// source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, without the namespace. The property is
                    // looked up on this type and read from the source; if that lookup or read
                    // throws, the catch below clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type, a null source and any exception all end in
                        // this same assignment. Parsing an empty buffer fails on the first field,
                        // which blanks every field.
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
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called only with values no longer than fieldLength, since the setters cut longer ones
        /// first. Trimming removes whitespace at both ends, so ' 12 ' becomes '12'. Padding adds
        /// spaces on the right only, so '12' with length 4 becomes '12  '.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string autoTrimmedField = string.Empty;

            if (_autoTrimFields)
            {
                //Don't pad the field
                autoTrimmedField = fieldValue.Trim();
            }
            else
            {
                //Pad the field to be the length found in the database
                autoTrimmedField = fieldValue.PadRight(fieldLength);
            }

            return autoTrimmedField;
        }

        /// <summary>
        /// Must run before the AddToRecord calls of a build, or they would append to the previous
        /// record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field before appending it, and zero or a negative length
        /// appends it unchanged. tRecBuffer uses the second form because it pads the fixed fields
        /// itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                //Pad the field the appropriate length and add it to the record being built.
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                // Just add the field to the record.
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Must be called before the sequence of GetField calls. The cursor is one-based, and
        /// GetField subtracts 1 from it to get a string index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            //Save the entire record we're going to split up.
            _recordToSplit = entireRecord;

            //Initialize the starting field to 1
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor, or the whole remainder when
        /// fieldLength is zero or less, and moves the cursor past what it read.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string nextField = string.Empty;

            try
            {
                //_nextStartField would have been initialized to 1 in the PrepGetField statement.  
                //Only when it is reset to -1, is processing done.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        //Extract the next sequential field without regard as to what is in it.
                        nextField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        // Example: after HistNum the cursor moves from 1 to 5, so Casenum is read
                        // from string index 4.
                        _nextStartField += fieldLength;

                        //Cease all directed processing if we are past the end of the record passed to this class.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // The cursor sits one past the last character read, so it passes the
                            // length only once every character is used. A 275-character record
                            // stops here after Filler (221 + 54 + 1 = 276).
                            _nextStartField = -1;
                        }
                    }
                    else if (fieldLength <= 0)
                    {
                        //This is usually the last field of a file.  (i.e. The VarPortion)
                        //Extract the remainder of the record passed to this class.
                        nextField = _recordToSplit.Substring(_nextStartField - 1);

                        //Cease all directed processing, since we're done with this file.
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when fewer characters remain than fieldLength, or when the
                // record is null. The cursor is then stopped so later fields are empty too, and
                // the characters that were left are dropped.
                _nextStartField = -1;
                return string.Empty;
            }

            return nextField;
        }

        /// <summary>
        /// Pads a short build with spaces up to smallestLength and returns a longer one untouched,
        /// so nothing is ever cut from the build. Example: a 270-character build with 275 gets five
        /// trailing spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string allWrappedUp = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    //Return the record built so far, padded to the smallest possible length, 
                    // or the fixed part of the record as a minimum.
                    allWrappedUp = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    //We can't pad it to a smaller length than what its current length, 
                    // so return what was built as is.
                    allWrappedUp = _recordToBuild;
                }
            }
            else
            {
                //The record built so far is longer than the fixed portion of the record
                //so return what was built as is.
                allWrappedUp = _recordToBuild;
            }

            return allWrappedUp;
        }
        #endregion
    }
    #endregion
}
