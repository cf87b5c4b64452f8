/*
 * Maps one 204-character fixed-width record of twenty text fields to and from named string
 * properties. Parallel switch tables, indexed 0 to 19, give each field's name, length, start
 * offset and value access. Reading tRecBuffer pads every property to its length and joins them in
 * index order. Assigning tRecBuffer walks a cursor through the string and passes each slice to
 * tSetFieldValue, whose property setters truncate, pad or trim it. The build and split steps share
 * scratch fields on the instance, so each must run start to finish before the other begins.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    ///////////////////////////////////////////////////////
    // REAL METHODS TO PASS BACK AND FORTH TO FIXED LENGTH
    // WORLD USING OBJECT INTEFACE
    ///////////////////////////////////////////////////////
    [Serializable]
    public class AcVTEnty : IDisposable, IZalveroCommonObject
    {
        #region "Record Fields"
        /// <summary>
        /// Equals the sum of the twenty field lengths (20+3+10+...+60 = 204), and the tRecBuffer
        /// getter pads the built string up to it; change it together with tFieldLength.
        /// </summary>
        short _fixedRecordLength = 204;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec; it must match the cases 0 to 19 in the switch
        /// tables, or fields are skipped or read as empty.
        /// </summary>
        int _fieldCount = 20;
        /// <summary>
        /// Backing fields start empty, so a new instance's tRecBuffer is 204 spaces. Once set
        /// through a property, each holds at most its field length, padded to that length unless
        /// AutoTrimFields is on.
        /// </summary>
        string _accidentNum = string.Empty;
        string _entityNum = string.Empty;
        string _emsRunNum = string.Empty;
        string _emsAgency = string.Empty;
        string _destHospital = string.Empty;
        string _injuryType = string.Empty;
        string _ejectedYN = string.Empty;
        string _restraintType = string.Empty;
        string _seatLocation = string.Empty;
        string _nonMotLoc = string.Empty;
        string _nonMotAct = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _airBagDeployed = string.Empty;
        string _extracted = string.Empty;
        string _filler = string.Empty;
        #endregion

        #region "Private Fields"
        /// <summary>
        /// Set by Dispose; nothing else in the class reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters store short values trimmed instead of padded; see
        /// GetAutoTrimmedField.
        /// </summary>
        private bool _autoTrimFields;
        #endregion

        #region "Auxilliary Methods"
        /// <summary>
        /// Record being parsed by the tRecBuffer setter, stored by PrepGetField.
        /// </summary>
        string _recordToSplit;
        /// <summary>
        /// 1-based read cursor into _recordToSplit; -1 means the end was passed or a read failed,
        /// and every later GetField returns empty.
        /// </summary>
        short _nextStartField;
        /// <summary>
        /// Accumulates the padded fields while the tRecBuffer getter runs; reset by
        /// PrepAddToRecord.
        /// </summary>
        string _recordToBuild;
        #endregion

        #region "Construction/Destruction"
        public AcVTEnty() : base()
        {

        }
        /// <summary>
        /// Only marks the instance disposed; it holds no other resources, and calling it again
        /// changes nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion "Construction/Destruction"

        /// <summary>
        /// Maps a field index to its name; any index outside 0 to 19 yields an empty string.
        /// Inverse of tFieldByName.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "AccidentNum";
                case 1: return "EntityNum";
                case 2: return "EmsRunNum";
                case 3: return "EmsAgency";
                case 4: return "DestHospital";
                case 5: return "InjuryType";
                case 6: return "EjectedYN";
                case 7: return "RestraintType";
                case 8: return "SeatLocation";
                case 9: return "NonMotLoc";
                case 10: return "NonMotAct";
                case 11: return "CreatedDate";
                case 12: return "CreatedTime";
                case 13: return "CreatedID";
                case 14: return "ModifiedDate";
                case 15: return "ModifiedTime";
                case 16: return "ModifiedID";
                case 17: return "AirBagDeployed";
                case 18: return "Extracted";
                case 19: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive inverse of tFieldName; an unknown or null name yields -1, e.g.
        /// "accidentnum" gives -1 while "AccidentNum" gives 0.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum": return 0;
                case "EntityNum": return 1;
                case "EmsRunNum": return 2;
                case "EmsAgency": return 3;
                case "DestHospital": return 4;
                case "InjuryType": return 5;
                case "EjectedYN": return 6;
                case "RestraintType": return 7;
                case "SeatLocation": return 8;
                case "NonMotLoc": return 9;
                case "NonMotAct": return 10;
                case "CreatedDate": return 11;
                case "CreatedTime": return 12;
                case "CreatedID": return 13;
                case "ModifiedDate": return 14;
                case "ModifiedTime": return 15;
                case "ModifiedID": return 16;
                case "AirBagDeployed": return 17;
                case "Extracted": return 18;
                case "Filler": return 19;
                default: return -1;
            }
        }



        public string tRecBuffer
        {
            get
            {
                // Clears the scratch buffer so text from an earlier build does not end up ahead of
                // the new record.
                this.PrepAddToRecord();
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding to the field length keeps each field in its fixed slot even when
                        // AutoTrimFields stored it trimmed; e.g. EntityNum "7" becomes "7  ",
                        // filling zero-based columns 20 to 22.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Pads the result to 204 characters if shorter; since setters cap every value at
                // its field length, the padded fields already sum to exactly 204.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the read cursor to the first character; fields are then taken strictly in
                // index order, so each slice starts where the previous one ended rather than at
                // tFieldStartPosition.
                this.PrepGetField(value);
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The slice goes through the property setter, so it is trimmed or kept
                        // padded according to AutoTrimFields. A record shorter than 204 leaves the
                        // field that crosses its end, and all later fields, empty: for a
                        // 150-character string, Filler at offset 144 needs 60 characters,
                        // Substring throws, and Filler is stored as 60 spaces, or as empty when
                        // trimming is on.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Zero-based offset of each field, equal to the previous offset plus the previous length
        /// (e.g. EmsRunNum starts at 20 + 3 = 23); an unknown index returns 0, the same as field 0.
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
                    return 33;
                case 4:
                    return 53;
                case 5:
                    return 93;
                case 6:
                    return 95;
                case 7:
                    return 96;
                case 8:
                    return 98;
                case 9:
                    return 100;
                case 10:
                    return 102;
                case 11:
                    return 104;
                case 12:
                    return 112;
                case 13:
                    return 116;
                case 14:
                    return 123;
                case 15:
                    return 131;
                case 16:
                    return 135;
                case 17:
                    return 142;
                case 18:
                    return 143;
                case 19:
                    return 144;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Width of each field in characters; it must agree with the cap in the matching property
        /// setter and with the offsets in tFieldStartPosition. An unknown index returns 0.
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
                    return 10;
                case 3:
                    return 20;
                case 4:
                    return 40;
                case 5:
                    return 2;
                case 6:
                    return 1;
                case 7:
                    return 2;
                case 8:
                    return 2;
                case 9:
                    return 2;
                case 10:
                    return 2;
                case 11:
                    return 8;
                case 12:
                    return 4;
                case 13:
                    return 7;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 7;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 60;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Reads a field by index through its property; an unknown index yields an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.AccidentNum;
                case 1:
                    return this.EntityNum;
                case 2:
                    return this.EmsRunNum;
                case 3:
                    return this.EmsAgency;
                case 4:
                    return this.DestHospital;
                case 5:
                    return this.InjuryType;
                case 6:
                    return this.EjectedYN;
                case 7:
                    return this.RestraintType;
                case 8:
                    return this.SeatLocation;
                case 9:
                    return this.NonMotLoc;
                case 10:
                    return this.NonMotAct;
                case 11:
                    return this.CreatedDate;
                case 12:
                    return this.CreatedTime;
                case 13:
                    return this.CreatedID;
                case 14:
                    return this.ModifiedDate;
                case 15:
                    return this.ModifiedTime;
                case 16:
                    return this.ModifiedID;
                case 17:
                    return this.AirBagDeployed;
                case 18:
                    return this.Extracted;
                case 19:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Writes a field by index through its property setter, so truncation and padding or
        /// trimming apply; an unknown index is ignored. A null value throws when the setter reads
        /// its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.AccidentNum = fieldValue;
                    break;
                case 1:
                    this.EntityNum = fieldValue;
                    break;
                case 2:
                    this.EmsRunNum = fieldValue;
                    break;
                case 3:
                    this.EmsAgency = fieldValue;
                    break;
                case 4:
                    this.DestHospital = fieldValue;
                    break;
                case 5:
                    this.InjuryType = fieldValue;
                    break;
                case 6:
                    this.EjectedYN = fieldValue;
                    break;
                case 7:
                    this.RestraintType = fieldValue;
                    break;
                case 8:
                    this.SeatLocation = fieldValue;
                    break;
                case 9:
                    this.NonMotLoc = fieldValue;
                    break;
                case 10:
                    this.NonMotAct = fieldValue;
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
                    this.ModifiedDate = fieldValue;
                    break;
                case 15:
                    this.ModifiedTime = fieldValue;
                    break;
                case 16:
                    this.ModifiedID = fieldValue;
                    break;
                case 17:
                    this.AirBagDeployed = fieldValue;
                    break;
                case 18:
                    this.Extracted = fieldValue;
                    break;
                case 19:
                    this.Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Fixed at 20 and 204 by the field initializers; nothing in the class changes them.
        /// </summary>
        public int tFieldCount { get { return this._fieldCount; } }
        public short tFixedRecLen { get { return this._fixedRecordLength; } }
        /// <summary>
        /// Sets every field to empty, which the setters store as spaces of the field's length, or
        /// as empty strings when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= (this.tFieldCount - 1); fieldNumber++)
            {
                this.tSetFieldValue(fieldNumber, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by passing its tRecBuffer text through this instance's parser.
        /// Types are matched by simple name only, and the property is looked up on this type. A
        /// null source, a name mismatch or any exception instead clears this record, because
        /// parsing an empty buffer makes every field empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // GetValue throws if the source is a different type that only shares the
                        // simple name, and the catch below then clears the record.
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
                this.tRecBuffer = string.Empty;
            }
        }
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // Re-parses the current buffer so stored values follow the new rule: turning
                // trimming on changes AccidentNum "AB" plus 18 spaces into "AB", and turning it
                // off pads it back to 20 characters.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// Applied only to values no longer than the field. Trim removes leading as well as
        /// trailing whitespace, so "  AB " becomes "AB", while the padded form keeps the leading
        /// spaces.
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
        /// Values longer than 20 are cut to their first 20 characters and never trimmed, even with
        /// AutoTrimFields on; shorter ones go through GetAutoTrimmedField. Every setter below
        /// follows this pattern with its own length, and a null value throws on value.Length.
        /// </summary>
        public string AccidentNum
        {
            get { return this._accidentNum; }
            set
            {
                if (((value.Length) > 20))
                {
                    this._accidentNum = value.Substring(0, 20);
                }
                else
                {
                    this._accidentNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Capped at 3 characters, the width tFieldLength gives for index 1.
        /// </summary>
        public string EntityNum
        {
            get { return this._entityNum; }
            set
            {
                if (((value.Length) > 3))
                {
                    this._entityNum = value.Substring(0, 3);
                }
                else
                {
                    this._entityNum = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string EmsRunNum
        {
            get { return this._emsRunNum; }
            set
            {
                if (((value.Length) > 10))
                {
                    this._emsRunNum = value.Substring(0, 10);
                }
                else
                {
                    this._emsRunNum = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string EmsAgency
        {
            get { return this._emsAgency; }
            set
            {
                if (((value.Length) > 20))
                {
                    this._emsAgency = value.Substring(0, 20);
                }
                else
                {
                    this._emsAgency = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Capped at 40 characters, the widest field after Filler.
        /// </summary>
        public string DestHospital
        {
            get { return this._destHospital; }
            set
            {
                if (((value.Length) > 40))
                {
                    this._destHospital = value.Substring(0, 40);
                }
                else
                {
                    this._destHospital = this.GetAutoTrimmedField(value, 40);
                }
            }
        }

        public string InjuryType
        {
            get { return this._injuryType; }
            set
            {
                if (((value.Length) > 2))
                {
                    this._injuryType = value.Substring(0, 2);
                }
                else
                {
                    this._injuryType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Single character: "YES" is stored as "Y", and an empty value as one space unless
        /// trimming is on.
        /// </summary>
        public string EjectedYN
        {
            get { return this._ejectedYN; }
            set
            {
                if (((value.Length) > 1))
                {
                    this._ejectedYN = value.Substring(0, 1);
                }
                else
                {
                    this._ejectedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string RestraintType
        {
            get { return this._restraintType; }
            set
            {
                if (((value.Length) > 2))
                {
                    this._restraintType = value.Substring(0, 2);
                }
                else
                {
                    this._restraintType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string SeatLocation
        {
            get { return this._seatLocation; }
            set
            {
                if (((value.Length) > 2))
                {
                    this._seatLocation = value.Substring(0, 2);
                }
                else
                {
                    this._seatLocation = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string NonMotLoc
        {
            get { return this._nonMotLoc; }
            set
            {
                if (((value.Length) > 2))
                {
                    this._nonMotLoc = value.Substring(0, 2);
                }
                else
                {
                    this._nonMotLoc = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string NonMotAct
        {
            get { return this._nonMotAct; }
            set
            {
                if (((value.Length) > 2))
                {
                    this._nonMotAct = value.Substring(0, 2);
                }
                else
                {
                    this._nonMotAct = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Capped at 8 characters; the content is not checked, so any text up to that length is
        /// stored.
        /// </summary>
        public string CreatedDate
        {
            get { return this._createdDate; }
            set
            {
                if (((value.Length) > 8))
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
        /// Capped at 4 characters; like CreatedDate, the content is not checked.
        /// </summary>
        public string CreatedTime
        {
            get { return this._createdTime; }
            set
            {
                if (((value.Length) > 4))
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CreatedID
        {
            get { return this._createdID; }
            set
            {
                if (((value.Length) > 7))
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string ModifiedDate
        {
            get { return this._modifiedDate; }
            set
            {
                if (((value.Length) > 8))
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ModifiedTime
        {
            get { return this._modifiedTime; }
            set
            {
                if (((value.Length) > 4))
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ModifiedID
        {
            get { return this._modifiedID; }
            set
            {
                if (((value.Length) > 7))
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string AirBagDeployed
        {
            get { return this._airBagDeployed; }
            set
            {
                if (((value.Length) > 1))
                {
                    this._airBagDeployed = value.Substring(0, 1);
                }
                else
                {
                    this._airBagDeployed = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Extracted
        {
            get { return this._extracted; }
            set
            {
                if (((value.Length) > 1))
                {
                    this._extracted = value.Substring(0, 1);
                }
                else
                {
                    this._extracted = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Last and widest field, 60 characters at offset 144, which brings the record to 204.
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set
            {
                if (((value.Length) > 60))
                {
                    this._filler = value.Substring(0, 60);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>
        /// Empties the build buffer; the tRecBuffer getter calls it before appending fields.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        /// <summary>
        /// Pads the field when a positive length is given. With 0 or -1 it appends the field
        /// unchanged, which is how the getter uses it after padding the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if ((fieldLength > 0))
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }
        /// <summary>
        /// The cursor is 1-based, so GetField subtracts one before calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; with a length of 0 or
        /// less it returns the whole remainder. Once the cursor is -1 it returns empty without
        /// touching the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;
            try
            {
                if ((this._nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        returnField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        // Reaching exactly the end also closes the cursor: for a 204-character
                        // record, the cursor after Filler is 145 + 60 = 205, which is greater than
                        // 204.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnField = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A Substring beyond the end, or a null record, lands here; the partial slice is
                // discarded and all later reads return empty.
                this._nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }
        /// <summary>
        /// Pads a shorter record to smallestLength but returns a longer one untouched; a
        /// smallestLength of 0 or less returns the build as is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;
            if ((this._recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    returnRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = this._recordToBuild;
                }
            }
            else
            {
                returnRecord = this._recordToBuild;
            }
            return returnRecord;
        }

    }

}
