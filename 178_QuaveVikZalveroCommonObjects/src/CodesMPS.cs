/*
 * Maps one fixed-length, 326-character text record of 46 fields onto string properties and back
 * again. Four parallel switch tables, keyed by field number 0 to 45, give each field's name, start
 * offset and length, and tGetFieldValue and tSetFieldValue route a field number to its property.
 * Reading tRecBuffer pads each field to its table length and joins the fields in number order
 * through PrepAddToRecord, AddToRecord and GetRecord. Writing tRecBuffer hands the input to
 * PrepGetField, then slices it field by field with GetField, which moves a shared cursor forward.
 * Each property setter caps its value at the field length and then either trims or pads it,
 * depending on AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The serializable attribute lets field-based serializers copy every instance field, so the
    /// trim flag, the parse cursor and both record buffers travel along with the 46 values.
    /// </summary>
    [Serializable()]
    public class CodesMPS : System.IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        // Class to hold the codes - codes.mps database

        private short _fixedRecordLength = 326;
        /// <summary>
        /// Matches the 46 cases, numbered 0 to 45, in each lookup table; tRecBuffer and tClearRec
        /// loop from 0 to this count minus 1.
        /// </summary>
        private int _fieldCount = 46;

        /// <summary>
        /// Set the first time Dispose runs and never cleared afterwards.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Backing values for the 46 record fields, each held by its setter to at most its field
        /// length. They start as empty strings rather than padded ones, and the tRecBuffer getter
        /// pads them when it builds a record.
        /// </summary>
        private string _agencyCode = string.Empty;
        private string _table = string.Empty;
        private string _keyCode = string.Empty;
        private string _desc = string.Empty;
        private string _aorI = string.Empty;
        private string _jur = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _a10 = string.Empty;
        private string _a1 = string.Empty;
        private string _b1 = string.Empty;
        private string _c1 = string.Empty;
        private string _a2 = string.Empty;
        private string _b2 = string.Empty;
        private string _a6 = string.Empty;
        private string _d = string.Empty;
        private string _e1 = string.Empty;
        private string _f = string.Empty;
        private string _g = string.Empty;
        private string _mobileID = string.Empty;
        private string _h = string.Empty;
        private string _i = string.Empty;
        private string _cost = string.Empty;
        private string _defDeputy = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedInSystem = string.Empty;
        private string _cat1 = string.Empty;
        private string _cat2 = string.Empty;
        private string _cat3 = string.Empty;
        private string _cat4 = string.Empty;
        private string _cat5 = string.Empty;
        private string _a5 = string.Empty;
        private string _b5 = string.Empty;
        private string _c5 = string.Empty;
        private string _deviceMnemonic = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _fireStationAlertingUnitNum = string.Empty;
        private string _f1 = string.Empty;
        private string _lastIBRerror = string.Empty;
        private string _lastIBRgen = string.Empty;
        private string _googleIncBEV = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// False by default, so setters pad short values out to the full field length unless a
        /// caller turns trimming on.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Chooses whether the property setters store short values trimmed or right-padded with
        /// spaces; changing it also reformats the values already held.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning the record to itself rebuilds it from the current values and splits it
            // straight back, so every value passes through its setter again under the new mode.
            // For example, a Desc of "ABC" plus 27 spaces becomes "ABC" when trimming is switched
            // on, and "ABC" regains its 27 spaces when trimming is switched off.
            set { _autoTrimFields = value; this.tRecBuffer = tRecBuffer; }
        }

        /// <summary>
        /// Parse state: PrepGetField sets it and GetField moves it forward.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read; -1 means the record is used up, and
        /// every later GetField call then returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the fields between a call to PrepAddToRecord and a call to GetRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Runs Dispose(true) and asks the garbage collector to skip finalization; no field holds
        /// anything other than strings, numbers and flags, so there is nothing else to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call changes state, and the disposing argument does not affect what
        /// happens.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Field numbers are valid from 0 to this value minus 1; the record loops use it as their
        /// upper bound.
        /// </summary>
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// The record length that the tRecBuffer getter guarantees by handing it to GetRecord.
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Gives the name for field numbers 0 to 45 and an empty string for any other number,
        /// negatives included; the names match the property names and the cases in tFieldByName.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Given a field number, return its name
            switch (fieldNumber)
            {
                // Field numbers follow the order of the fields in the record, so number 0 is also
                // offset 0.
                case 0:
                    {
                        return "AgencyCode";
                    }

                case 1:
                    {
                        return "Table";
                    }

                case 2:
                    {
                        return "KeyCode";
                    }

                case 3:
                    {
                        return "Desc";
                    }

                case 4:
                    {
                        return "AorI";
                    }

                case 5:
                    {
                        return "Jur";
                    }

                case 6:
                    {
                        return "Troop";
                    }

                case 7:
                    {
                        return "Barracks";
                    }

                case 8:
                    {
                        return "A10";
                    }

                case 9:
                    {
                        return "A1";
                    }

                case 10:
                    {
                        return "B1";
                    }

                case 11:
                    {
                        return "C1";
                    }

                case 12:
                    {
                        return "A2";
                    }

                case 13:
                    {
                        return "B2";
                    }

                case 14:
                    {
                        return "A6";
                    }

                case 15:
                    {
                        return "D";
                    }

                case 16:
                    {
                        return "E1";
                    }

                case 17:
                    {
                        return "F";
                    }

                case 18:
                    {
                        return "G";
                    }

                case 19:
                    {
                        return "MobileID";
                    }

                case 20:
                    {
                        return "H";
                    }

                case 21:
                    {
                        return "I";
                    }

                case 22:
                    {
                        return "Cost";
                    }

                case 23:
                    {
                        return "DefDeputy";
                    }

                case 24:
                    {
                        return "ModifiedDate";
                    }

                case 25:
                    {
                        return "ModifiedTime";
                    }

                case 26:
                    {
                        return "ModifiedID";
                    }

                case 27:
                    {
                        return "ModifiedInSystem";
                    }

                case 28:
                    {
                        return "Cat1";
                    }

                case 29:
                    {
                        return "Cat2";
                    }

                case 30:
                    {
                        return "Cat3";
                    }

                case 31:
                    {
                        return "Cat4";
                    }

                case 32:
                    {
                        return "Cat5";
                    }

                case 33:
                    {
                        return "A5";
                    }

                case 34:
                    {
                        return "B5";
                    }

                case 35:
                    {
                        return "C5";
                    }

                case 36:
                    {
                        return "DeviceMnemonic";
                    }

                case 37:
                    {
                        return "CreatedDate";
                    }

                case 38:
                    {
                        return "CreatedTime";
                    }

                case 39:
                    {
                        return "CreatedID";
                    }

                case 40:
                    {
                        return "FireStationAlertingUnitNum";
                    }

                case 41:
                    {
                        return "F1";
                    }

                case 42:
                    {
                        return "LastIBRerror";
                    }

                case 43:
                    {
                        return "LastIBRgen";
                    }

                case 44:
                    {
                        return "GoogleIncBEV";
                    }

                case 45:
                    {
                        return "Filler";
                    }

                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// The inverse of tFieldName, e.g. "Cost" gives 22 and tFieldName(22) gives "Cost". The
        /// match is exact and case-sensitive, so "cost" gives -1; a null name matches no case and
        /// also falls through to -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Given a fieldname, return its number (returns -1 if fieldname is invalid)
            switch (fieldName)
            {
                case "AgencyCode":
                    {
                        return 0;
                    }

                case "Table":
                    {
                        return 1;
                    }

                case "KeyCode":
                    {
                        return 2;
                    }

                case "Desc":
                    {
                        return 3;
                    }

                case "AorI":
                    {
                        return 4;
                    }

                case "Jur":
                    {
                        return 5;
                    }

                case "Troop":
                    {
                        return 6;
                    }

                case "Barracks":
                    {
                        return 7;
                    }

                case "A10":
                    {
                        return 8;
                    }

                case "A1":
                    {
                        return 9;
                    }

                case "B1":
                    {
                        return 10;
                    }

                case "C1":
                    {
                        return 11;
                    }

                case "A2":
                    {
                        return 12;
                    }

                case "B2":
                    {
                        return 13;
                    }

                case "A6":
                    {
                        return 14;
                    }

                case "D":
                    {
                        return 15;
                    }

                case "E1":
                    {
                        return 16;
                    }

                case "F":
                    {
                        return 17;
                    }

                case "G":
                    {
                        return 18;
                    }

                case "MobileID":
                    {
                        return 19;
                    }

                case "H":
                    {
                        return 20;
                    }

                case "I":
                    {
                        return 21;
                    }

                case "Cost":
                    {
                        return 22;
                    }

                case "DefDeputy":
                    {
                        return 23;
                    }

                case "ModifiedDate":
                    {
                        return 24;
                    }

                case "ModifiedTime":
                    {
                        return 25;
                    }

                case "ModifiedID":
                    {
                        return 26;
                    }

                case "ModifiedInSystem":
                    {
                        return 27;
                    }

                case "Cat1":
                    {
                        return 28;
                    }

                case "Cat2":
                    {
                        return 29;
                    }

                case "Cat3":
                    {
                        return 30;
                    }

                case "Cat4":
                    {
                        return 31;
                    }

                case "Cat5":
                    {
                        return 32;
                    }

                case "A5":
                    {
                        return 33;
                    }

                case "B5":
                    {
                        return 34;
                    }

                case "C5":
                    {
                        return 35;
                    }

                case "DeviceMnemonic":
                    {
                        return 36;
                    }

                case "CreatedDate":
                    {
                        return 37;
                    }

                case "CreatedTime":
                    {
                        return 38;
                    }

                case "CreatedID":
                    {
                        return 39;
                    }

                case "FireStationAlertingUnitNum":
                    {
                        return 40;
                    }

                case "F1":
                    {
                        return 41;
                    }

                case "LastIBRerror":
                    {
                        return 42;
                    }

                case "LastIBRgen":
                    {
                        return 43;
                    }

                case "GoogleIncBEV":
                    {
                        return 44;
                    }

                case "Filler":
                    {
                        return 45;
                    }

                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Offsets are zero-based, and each one equals the previous field's start plus its length:
        /// Desc starts at 22 and is 30 long, so AorI starts at 52. These offsets are not read
        /// elsewhere here, because GetField walks the record by lengths alone.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Given a field number, return where the field would start in the fixed-length record
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }

                case 1:
                    {
                        return 10;
                    }

                case 2:
                    {
                        return 12;
                    }

                case 3:
                    {
                        return 22;
                    }

                // 22 (Desc's start) + 30 (Desc's length) = 52.
                case 4:
                    {
                        return 52;
                    }

                case 5:
                    {
                        return 53;
                    }

                case 6:
                    {
                        return 56;
                    }

                case 7:
                    {
                        return 59;
                    }

                case 8:
                    {
                        return 62;
                    }

                case 9:
                    {
                        return 72;
                    }

                case 10:
                    {
                        return 73;
                    }

                case 11:
                    {
                        return 74;
                    }

                case 12:
                    {
                        return 75;
                    }

                case 13:
                    {
                        return 77;
                    }

                case 14:
                    {
                        return 79;
                    }

                case 15:
                    {
                        return 85;
                    }

                case 16:
                    {
                        return 86;
                    }

                case 17:
                    {
                        return 87;
                    }

                case 18:
                    {
                        return 88;
                    }

                case 19:
                    {
                        return 89;
                    }

                case 20:
                    {
                        return 104;
                    }

                case 21:
                    {
                        return 105;
                    }

                case 22:
                    {
                        return 106;
                    }

                case 23:
                    {
                        return 113;
                    }

                case 24:
                    {
                        return 120;
                    }

                case 25:
                    {
                        return 128;
                    }

                case 26:
                    {
                        return 132;
                    }

                case 27:
                    {
                        return 139;
                    }

                case 28:
                    {
                        return 142;
                    }

                case 29:
                    {
                        return 144;
                    }

                case 30:
                    {
                        return 146;
                    }

                case 31:
                    {
                        return 148;
                    }

                case 32:
                    {
                        return 150;
                    }

                case 33:
                    {
                        return 152;
                    }

                case 34:
                    {
                        return 157;
                    }

                case 35:
                    {
                        return 162;
                    }

                case 36:
                    {
                        return 167;
                    }

                case 37:
                    {
                        return 187;
                    }

                case 38:
                    {
                        return 195;
                    }

                case 39:
                    {
                        return 199;
                    }

                case 40:
                    {
                        return 206;
                    }

                case 41:
                    {
                        return 208;
                    }

                case 42:
                    {
                        return 209;
                    }

                case 43:
                    {
                        return 217;
                    }

                case 44:
                    {
                        return 225;
                    }

                // Filler is last: 226 + 100 = 326, the fixed record length.
                case 45:
                    {
                        return 226;
                    }

                // An unknown number also gives 0, the same value as field 0, so this result alone
                // cannot flag an invalid number.
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// These lengths drive both the padding in the tRecBuffer getter and the slicing in its
        /// setter. The property setters repeat the same numbers inline, so changing a length also
        /// means changing the matching setter, every later start offset and _fixedRecordLength.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Given a field number, return how long the field would be in the fixed-length record
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 10;
                    }

                case 1:
                    {
                        return 2;
                    }

                case 2:
                    {
                        return 10;
                    }

                case 3:
                    {
                        return 30;
                    }

                case 4:
                    {
                        return 1;
                    }

                case 5:
                    {
                        return 3;
                    }

                case 6:
                    {
                        return 3;
                    }

                case 7:
                    {
                        return 3;
                    }

                case 8:
                    {
                        return 10;
                    }

                case 9:
                    {
                        return 1;
                    }

                case 10:
                    {
                        return 1;
                    }

                case 11:
                    {
                        return 1;
                    }

                case 12:
                    {
                        return 2;
                    }

                case 13:
                    {
                        return 2;
                    }

                case 14:
                    {
                        return 6;
                    }

                case 15:
                    {
                        return 1;
                    }

                case 16:
                    {
                        return 1;
                    }

                case 17:
                    {
                        return 1;
                    }

                case 18:
                    {
                        return 1;
                    }

                case 19:
                    {
                        return 15;
                    }

                case 20:
                    {
                        return 1;
                    }

                case 21:
                    {
                        return 1;
                    }

                case 22:
                    {
                        return 7;
                    }

                case 23:
                    {
                        return 7;
                    }

                case 24:
                    {
                        return 8;
                    }

                case 25:
                    {
                        return 4;
                    }

                case 26:
                    {
                        return 7;
                    }

                case 27:
                    {
                        return 3;
                    }

                case 28:
                    {
                        return 2;
                    }

                case 29:
                    {
                        return 2;
                    }

                case 30:
                    {
                        return 2;
                    }

                case 31:
                    {
                        return 2;
                    }

                case 32:
                    {
                        return 2;
                    }

                case 33:
                    {
                        return 5;
                    }

                case 34:
                    {
                        return 5;
                    }

                case 35:
                    {
                        return 5;
                    }

                case 36:
                    {
                        return 20;
                    }

                case 37:
                    {
                        return 8;
                    }

                case 38:
                    {
                        return 4;
                    }

                case 39:
                    {
                        return 7;
                    }

                case 40:
                    {
                        return 2;
                    }

                case 41:
                    {
                        return 1;
                    }

                case 42:
                    {
                        return 8;
                    }

                case 43:
                    {
                        return 8;
                    }

                case 44:
                    {
                        return 1;
                    }

                // The last and largest field, which runs to the end of the 326-character record.
                case 45:
                    {
                        return 100;
                    }

                // Zero for unknown numbers; GetField treats zero like a negative length and reads
                // the whole rest of the record.
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// The whole record as one string, built from the current values on read and split into
        /// them on write; each read rebuilds it from scratch.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Get a fixed-length record made up of fields
                this.PrepAddToRecord();
                // Visits fields 0 to 45 in order, which is also their order of start offsets, so
                // joining the fields places each one at its start position.
                for (short iField = 0; iField <= this.tFieldCount - 1; iField++)
                {
                    if (this.tFieldName(iField) != "VarPortion")
                    {
                        // PadRight lengthens a value but never shortens it; the setters already
                        // cap every value at its length, so each piece here is exactly the field's
                        // width, and a value stored trimmed gets its spaces back. AddToRecord is
                        // passed -1, so it appends the piece as it is.
                        this.AddToRecord(this.tGetFieldValue(iField).PadRight(this.tFieldLength(iField)), -1);
                    }
                    else if (this.tFieldName(iField) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(iField), -1);
                    }

                }

                // The 46 pieces already add up to exactly 326 characters, so this returns them as
                // built; a fresh object, for example, yields 326 spaces.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Set a fixed-length record into its fields
                this.PrepGetField(value);
                // Each pass takes the next tFieldLength characters from the cursor, so the input
                // is read strictly in field order from its first character.
                for (short iField = 0; iField <= this.tFieldCount - 1; iField++)
                {
                    if (this.tFieldName(iField) != "VarPortion")
                    {
                        // Each slice passes through the property setter, so the current trim mode
                        // applies. A 12-character input fills AgencyCode and Table, and every
                        // later field is set to an empty string. Characters past position 326 are
                        // never read, and a null input makes the first slice fail, which leaves
                        // all fields empty.
                        this.tSetFieldValue(iField, this.GetField(this.tFieldLength(iField)));
                    }
                    else if (this.tFieldName(iField) == "VarPortion")
                    {
                        this.tSetFieldValue(iField, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored value as it is, trimmed or padded according to the mode in force when
        /// it was set; any number outside 0 to 45 gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Given a fieldnumber, return that field's value
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.AgencyCode;
                    }

                case 1:
                    {
                        return this.Table;
                    }

                case 2:
                    {
                        return this.KeyCode;
                    }

                case 3:
                    {
                        return this.Desc;
                    }

                case 4:
                    {
                        return this.AorI;
                    }

                case 5:
                    {
                        return this.Jur;
                    }

                case 6:
                    {
                        return this.Troop;
                    }

                case 7:
                    {
                        return this.Barracks;
                    }

                case 8:
                    {
                        return this.A10;
                    }

                case 9:
                    {
                        return this.A1;
                    }

                case 10:
                    {
                        return this.B1;
                    }

                case 11:
                    {
                        return this.C1;
                    }

                case 12:
                    {
                        return this.A2;
                    }

                case 13:
                    {
                        return this.B2;
                    }

                case 14:
                    {
                        return this.A6;
                    }

                case 15:
                    {
                        return this.D;
                    }

                case 16:
                    {
                        return this.E1;
                    }

                case 17:
                    {
                        return this.F;
                    }

                case 18:
                    {
                        return this.G;
                    }

                case 19:
                    {
                        return this.MobileID;
                    }

                case 20:
                    {
                        return this.H;
                    }

                case 21:
                    {
                        return this.I;
                    }

                case 22:
                    {
                        return this.Cost;
                    }

                case 23:
                    {
                        return this.DefDeputy;
                    }

                case 24:
                    {
                        return this.ModifiedDate;
                    }

                case 25:
                    {
                        return this.ModifiedTime;
                    }

                case 26:
                    {
                        return this.ModifiedID;
                    }

                case 27:
                    {
                        return this.ModifiedInSystem;
                    }

                case 28:
                    {
                        return this.Cat1;
                    }

                case 29:
                    {
                        return this.Cat2;
                    }

                case 30:
                    {
                        return this.Cat3;
                    }

                case 31:
                    {
                        return this.Cat4;
                    }

                case 32:
                    {
                        return this.Cat5;
                    }

                case 33:
                    {
                        return this.A5;
                    }

                case 34:
                    {
                        return this.B5;
                    }

                case 35:
                    {
                        return this.C5;
                    }

                case 36:
                    {
                        return this.DeviceMnemonic;
                    }

                case 37:
                    {
                        return this.CreatedDate;
                    }

                case 38:
                    {
                        return this.CreatedTime;
                    }

                case 39:
                    {
                        return this.CreatedID;
                    }

                case 40:
                    {
                        return this.FireStationAlertingUnitNum;
                    }

                case 41:
                    {
                        return this.F1;
                    }

                case 42:
                    {
                        return this.LastIBRerror;
                    }

                case 43:
                    {
                        return this.LastIBRgen;
                    }

                case 44:
                    {
                        return this.GoogleIncBEV;
                    }

                case 45:
                    {
                        return this.Filler;
                    }

                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Numbers outside 0 to 45 are ignored with no error. Each case goes through the property
        /// setter, so the value is capped and trimmed or padded as if the property had been set
        /// directly; a null value throws NullReferenceException at the setter's value.Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Given a fieldnumber, put a value into the class field
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.AgencyCode = fieldValue;
                        break;
                    }

                case 1:
                    {
                        this.Table = fieldValue;
                        break;
                    }

                case 2:
                    {
                        this.KeyCode = fieldValue;
                        break;
                    }

                case 3:
                    {
                        this.Desc = fieldValue;
                        break;
                    }

                case 4:
                    {
                        this.AorI = fieldValue;
                        break;
                    }

                case 5:
                    {
                        this.Jur = fieldValue;
                        break;
                    }

                case 6:
                    {
                        this.Troop = fieldValue;
                        break;
                    }

                case 7:
                    {
                        this.Barracks = fieldValue;
                        break;
                    }

                case 8:
                    {
                        this.A10 = fieldValue;
                        break;
                    }

                case 9:
                    {
                        this.A1 = fieldValue;
                        break;
                    }

                case 10:
                    {
                        this.B1 = fieldValue;
                        break;
                    }

                case 11:
                    {
                        this.C1 = fieldValue;
                        break;
                    }

                case 12:
                    {
                        this.A2 = fieldValue;
                        break;
                    }

                case 13:
                    {
                        this.B2 = fieldValue;
                        break;
                    }

                case 14:
                    {
                        this.A6 = fieldValue;
                        break;
                    }

                case 15:
                    {
                        this.D = fieldValue;
                        break;
                    }

                case 16:
                    {
                        this.E1 = fieldValue;
                        break;
                    }

                case 17:
                    {
                        this.F = fieldValue;
                        break;
                    }

                case 18:
                    {
                        this.G = fieldValue;
                        break;
                    }

                case 19:
                    {
                        this.MobileID = fieldValue;
                        break;
                    }

                case 20:
                    {
                        this.H = fieldValue;
                        break;
                    }

                case 21:
                    {
                        this.I = fieldValue;
                        break;
                    }

                case 22:
                    {
                        this.Cost = fieldValue;
                        break;
                    }

                case 23:
                    {
                        this.DefDeputy = fieldValue;
                        break;
                    }

                case 24:
                    {
                        this.ModifiedDate = fieldValue;
                        break;
                    }

                case 25:
                    {
                        this.ModifiedTime = fieldValue;
                        break;
                    }

                case 26:
                    {
                        this.ModifiedID = fieldValue;
                        break;
                    }

                case 27:
                    {
                        this.ModifiedInSystem = fieldValue;
                        break;
                    }

                case 28:
                    {
                        this.Cat1 = fieldValue;
                        break;
                    }

                case 29:
                    {
                        this.Cat2 = fieldValue;
                        break;
                    }

                case 30:
                    {
                        this.Cat3 = fieldValue;
                        break;
                    }

                case 31:
                    {
                        this.Cat4 = fieldValue;
                        break;
                    }

                case 32:
                    {
                        this.Cat5 = fieldValue;
                        break;
                    }

                case 33:
                    {
                        this.A5 = fieldValue;
                        break;
                    }

                case 34:
                    {
                        this.B5 = fieldValue;
                        break;
                    }

                case 35:
                    {
                        this.C5 = fieldValue;
                        break;
                    }

                case 36:
                    {
                        this.DeviceMnemonic = fieldValue;
                        break;
                    }

                case 37:
                    {
                        this.CreatedDate = fieldValue;
                        break;
                    }

                case 38:
                    {
                        this.CreatedTime = fieldValue;
                        break;
                    }

                case 39:
                    {
                        this.CreatedID = fieldValue;
                        break;
                    }

                case 40:
                    {
                        this.FireStationAlertingUnitNum = fieldValue;
                        break;
                    }

                case 41:
                    {
                        this.F1 = fieldValue;
                        break;
                    }

                case 42:
                    {
                        this.LastIBRerror = fieldValue;
                        break;
                    }

                case 43:
                    {
                        this.LastIBRgen = fieldValue;
                        break;
                    }

                case 44:
                    {
                        this.GoogleIncBEV = fieldValue;
                        break;
                    }

                case 45:
                    {
                        this.Filler = fieldValue;
                        break;
                    }
            }
        }

        #region "       Misc Functions      "

        /// <summary>
        /// Each field receives an empty string through its setter, so with trimming off Desc
        /// becomes 30 spaces, and with trimming on it becomes "".
        /// </summary>
        public void tClearRec()
        {
            // Clear all fields in a record
            for (short iField = 0; iField <= this.tFieldCount - 1; iField++)
            {
                this.tSetFieldValue(iField, string.Empty);
            }
        }

        /// <summary>
        /// Copies by value: the source's record string is split into this object's fields, so this
        /// object's trim mode decides the result and the source's mode does not matter.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Copy the record "sourceRec" to our record
            try
            {
                // A null source clears this record instead of throwing.
                if (object.ReferenceEquals(sourceRecObj, null) == false)
                {
                    // Only the short type name is compared, not the namespace or assembly, so a
                    // same-named type from elsewhere passes this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this object's type and read from the
                        // source; if the source is a different type that merely shares the name,
                        // GetValue throws and the catch below clears the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type is treated like a null one: splitting the empty
                        // string leaves every field empty, the same as tClearRec.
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
                // Any exception during the copy also leaves the record cleared rather than half
                // copied.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Field 0, offset 0, 10 characters.
        /// </summary>
        public string AgencyCode
        {
            get
            {
                return this._agencyCode;
            }
            // A value longer than 10 is cut to exactly 10 characters and is neither trimmed nor
            // padded, even with trimming on: "ABCDEFGHIJKL" stores "ABCDEFGHIJ". Shorter values go
            // to GetAutoTrimmedField, so " AB " becomes "AB" with trimming on, or " AB " plus six
            // spaces with it off. A null value throws NullReferenceException at value.Length.
            // Every later setter follows this same pattern with its own length.
            set
            {
                if (value.Length > 10)
                {
                    this._agencyCode = value.Substring(0, 10);
                }
                else
                {
                    this._agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 1, offset 10, 2 characters; "XYZ" stores "XY", and "X" stores "X " unless trimming
        /// is on.
        /// </summary>
        public string Table
        {
            get
            {
                return this._table;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._table = value.Substring(0, 2);
                }
                else
                {
                    this._table = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 2, offset 12, 10 characters, handled the same way as AgencyCode.
        /// </summary>
        public string KeyCode
        {
            get
            {
                return this._keyCode;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._keyCode = value.Substring(0, 10);
                }
                else
                {
                    this._keyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 3, offset 22, 30 characters, the widest field before MobileID's 15 and Filler's
        /// 100.
        /// </summary>
        public string Desc
        {
            get
            {
                return this._desc;
            }
            set
            {
                if (value.Length > 30)
                {
                    this._desc = value.Substring(0, 30);
                }
                else
                {
                    this._desc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 4, offset 52, a single character; any longer value keeps only its first character.
        /// </summary>
        public string AorI
        {
            get
            {
                return this._aorI;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._aorI = value.Substring(0, 1);
                }
                else
                {
                    this._aorI = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 5, offset 53, 3 characters.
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
                    this._jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 6, offset 56, 3 characters.
        /// </summary>
        public string Troop
        {
            get
            {
                return this._troop;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._troop = value.Substring(0, 3);
                }
                else
                {
                    this._troop = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 7, offset 59, 3 characters.
        /// </summary>
        public string Barracks
        {
            get
            {
                return this._barracks;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._barracks = value.Substring(0, 3);
                }
                else
                {
                    this._barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 8, offset 62, 10 characters.
        /// </summary>
        public string A10
        {
            get
            {
                return this._a10;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._a10 = value.Substring(0, 10);
                }
                else
                {
                    this._a10 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 9, offset 72, one character; with trimming on, a single space is stored as "".
        /// </summary>
        public string A1
        {
            get
            {
                return this._a1;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._a1 = value.Substring(0, 1);
                }
                else
                {
                    this._a1 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 10, offset 73, one character.
        /// </summary>
        public string B1
        {
            get
            {
                return this._b1;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._b1 = value.Substring(0, 1);
                }
                else
                {
                    this._b1 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 11, offset 74, one character.
        /// </summary>
        public string C1
        {
            get
            {
                return this._c1;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._c1 = value.Substring(0, 1);
                }
                else
                {
                    this._c1 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 12, offset 75, 2 characters.
        /// </summary>
        public string A2
        {
            get
            {
                return this._a2;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._a2 = value.Substring(0, 2);
                }
                else
                {
                    this._a2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 13, offset 77, 2 characters.
        /// </summary>
        public string B2
        {
            get
            {
                return this._b2;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._b2 = value.Substring(0, 2);
                }
                else
                {
                    this._b2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 14, offset 79, 6 characters.
        /// </summary>
        public string A6
        {
            get
            {
                return this._a6;
            }
            set
            {
                if (value.Length > 6)
                {
                    this._a6 = value.Substring(0, 6);
                }
                else
                {
                    this._a6 = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 15, offset 85, one character.
        /// </summary>
        public string D
        {
            get
            {
                return this._d;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._d = value.Substring(0, 1);
                }
                else
                {
                    this._d = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 16, offset 86, one character.
        /// </summary>
        public string E1
        {
            get
            {
                return this._e1;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._e1 = value.Substring(0, 1);
                }
                else
                {
                    this._e1 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 17, offset 87, one character.
        /// </summary>
        public string F
        {
            get
            {
                return this._f;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._f = value.Substring(0, 1);
                }
                else
                {
                    this._f = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 18, offset 88, one character.
        /// </summary>
        public string G
        {
            get
            {
                return this._g;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._g = value.Substring(0, 1);
                }
                else
                {
                    this._g = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 19, offset 89, 15 characters; a 20-character value keeps only its first 15.
        /// </summary>
        public string MobileID
        {
            get
            {
                return this._mobileID;
            }
            set
            {
                if (value.Length > 15)
                {
                    this._mobileID = value.Substring(0, 15);
                }
                else
                {
                    this._mobileID = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Field 20, offset 104, one character.
        /// </summary>
        public string H
        {
            get
            {
                return this._h;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._h = value.Substring(0, 1);
                }
                else
                {
                    this._h = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 21, offset 105, one character.
        /// </summary>
        public string I
        {
            get
            {
                return this._i;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._i = value.Substring(0, 1);
                }
                else
                {
                    this._i = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 22, offset 106, 7 characters; the value is held as text and is not checked for a
        /// number format.
        /// </summary>
        public string Cost
        {
            get
            {
                return this._cost;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._cost = value.Substring(0, 7);
                }
                else
                {
                    this._cost = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 23, offset 113, 7 characters.
        /// </summary>
        public string DefDeputy
        {
            get
            {
                return this._defDeputy;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._defDeputy = value.Substring(0, 7);
                }
                else
                {
                    this._defDeputy = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 24, offset 120, 8 characters, stored as text with no date check.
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
                    this._modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 25, offset 128, 4 characters, stored as text with no time check.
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
                    this._modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 26, offset 132, 7 characters.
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
                    this._modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 27, offset 139, 3 characters.
        /// </summary>
        public string ModifiedInSystem
        {
            get
            {
                return this._modifiedInSystem;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._modifiedInSystem = value.Substring(0, 3);
                }
                else
                {
                    this._modifiedInSystem = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 28, offset 142, 2 characters; Cat1 to Cat5 fill five adjacent 2-character slots
        /// from offset 142 to 151.
        /// </summary>
        public string Cat1
        {
            get
            {
                return this._cat1;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._cat1 = value.Substring(0, 2);
                }
                else
                {
                    this._cat1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 29, offset 144, 2 characters.
        /// </summary>
        public string Cat2
        {
            get
            {
                return this._cat2;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._cat2 = value.Substring(0, 2);
                }
                else
                {
                    this._cat2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 30, offset 146, 2 characters.
        /// </summary>
        public string Cat3
        {
            get
            {
                return this._cat3;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._cat3 = value.Substring(0, 2);
                }
                else
                {
                    this._cat3 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 31, offset 148, 2 characters.
        /// </summary>
        public string Cat4
        {
            get
            {
                return this._cat4;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._cat4 = value.Substring(0, 2);
                }
                else
                {
                    this._cat4 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 32, offset 150, 2 characters.
        /// </summary>
        public string Cat5
        {
            get
            {
                return this._cat5;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._cat5 = value.Substring(0, 2);
                }
                else
                {
                    this._cat5 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 33, offset 152, 5 characters.
        /// </summary>
        public string A5
        {
            get
            {
                return this._a5;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._a5 = value.Substring(0, 5);
                }
                else
                {
                    this._a5 = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 34, offset 157, 5 characters.
        /// </summary>
        public string B5
        {
            get
            {
                return this._b5;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._b5 = value.Substring(0, 5);
                }
                else
                {
                    this._b5 = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 35, offset 162, 5 characters.
        /// </summary>
        public string C5
        {
            get
            {
                return this._c5;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._c5 = value.Substring(0, 5);
                }
                else
                {
                    this._c5 = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 36, offset 167, 20 characters.
        /// </summary>
        public string DeviceMnemonic
        {
            get
            {
                return this._deviceMnemonic;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._deviceMnemonic = value.Substring(0, 20);
                }
                else
                {
                    this._deviceMnemonic = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 37, offset 187, 8 characters, stored as text.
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
                    this._createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 38, offset 195, 4 characters.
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
                    this._createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 39, offset 199, 7 characters.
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
                    this._createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 40, offset 206, 2 characters.
        /// </summary>
        public string FireStationAlertingUnitNum
        {
            get
            {
                return this._fireStationAlertingUnitNum;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._fireStationAlertingUnitNum = value.Substring(0, 2);
                }
                else
                {
                    this._fireStationAlertingUnitNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 41, offset 208, one character.
        /// </summary>
        public string F1
        {
            get
            {
                return this._f1;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._f1 = value.Substring(0, 1);
                }
                else
                {
                    this._f1 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 42, offset 209, 8 characters.
        /// </summary>
        public string LastIBRerror
        {
            get
            {
                return this._lastIBRerror;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._lastIBRerror = value.Substring(0, 8);
                }
                else
                {
                    this._lastIBRerror = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 43, offset 217, 8 characters.
        /// </summary>
        public string LastIBRgen
        {
            get
            {
                return this._lastIBRgen;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._lastIBRgen = value.Substring(0, 8);
                }
                else
                {
                    this._lastIBRgen = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 44, offset 225, one character.
        /// </summary>
        public string GoogleIncBEV
        {
            get
            {
                return this._googleIncBEV;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._googleIncBEV = value.Substring(0, 1);
                }
                else
                {
                    this._googleIncBEV = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 45, offset 226, 100 characters, ending the record at 326; with trimming off, each
        /// Filler value costs a full 100 characters in memory.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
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

        #region "       Record Processing       "
        // Routines to stream a record

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            //'To save space, the padding of fields to fit the record is optional

            if (this._autoTrimFields == true)
            {
                // Trim removes leading spaces as well as trailing ones, so a slice such as "  X"
                // is stored as "X", and the next tRecBuffer read writes it left-aligned.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only lengthens the value; the setters send here only values no longer
                // than fieldLength, so the result is always exactly the field width.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before the AddToRecord calls so that a second read of tRecBuffer starts from an
        /// empty buffer instead of appending to the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece (without cutting it) before appending it; zero or a
        /// negative length, which tRecBuffer always passes, appends the piece unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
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
        /// Must run before the first GetField call; it also resets a cursor left at -1 by an
        /// earlier parse.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // One-based, so GetField subtracts 1 to get the Substring index.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them, or the rest of
        /// the record for a length of zero or less. Once the cursor is at -1, it returns an empty
        /// string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;

            try
            {
                // A cursor of -1 skips all work, and result stays empty.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // With the cursor at 23, a length of 30 reads indices 22 to 51. If fewer
                        // characters remain, Substring throws, so a partial last field is dropped
                        // completely instead of being returned short.
                        result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Reaching exactly the end marks the record as used up: in a 12-character
                        // record, after Table the cursor is 13, which is greater than 12, so it
                        // becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and marks the record as used
                        // up.
                        result = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached on an index past the end or on a null record; every later field then
                // also comes back empty.
                this._nextStartField = -1;
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Returns the built record, padded with spaces if it is shorter than smallestLength; a
        /// longer record is returned unchanged, not cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;

            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // A 300-character build gets 26 spaces appended, giving exactly 326
                    // characters.
                    result = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // A smallestLength of zero or less means there is no minimum.
                    result = this._recordToBuild;
                }
            }
            else
            {
                result = this._recordToBuild;
            }

            return result;
        }

        #endregion
    }
}
