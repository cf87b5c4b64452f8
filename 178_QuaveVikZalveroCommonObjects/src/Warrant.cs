/*
 * Holds one 243-character fixed-width warrant record as 37 string fields and converts between the
 * single record string and per-field properties. Parallel switch tables give each field's index,
 * name, offset and width. tGetFieldValue and tSetFieldValue turn an index into a property access,
 * so generic loops can treat every field alike. Every property setter cuts input to its width,
 * then trims it or pads it to width depending on AutoTrimFields. The tRecBuffer getter writes the
 * fields out in index order and its setter parses them back with a moving cursor; AutoTrimFields
 * and tClone both reuse that round trip.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class Warrant : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// 243 is the total of all 37 widths: the last field starts at 242 with width 1 and ends
        /// exactly here. Changing any width means changing this value and every later offset.
        /// </summary>
        private short _fixedRecordLength = 243;
        /// <summary>
        /// Bound for the index loops; each index from 0 to 36 needs a case in every switch table
        /// below, otherwise that field is written as blanks and never read back.
        /// </summary>
        private int _fieldCount = 37;
        /// <summary>
        /// Off unless a caller sets it; while off, every assigned value is stored padded to its
        /// full width.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Backing strings start empty and, after any assignment, hold at most the width noted
        /// beside them; the noted ranges are 0-based and end-exclusive and agree with
        /// tFieldStartPosition and tFieldLength.
        /// </summary>
        private string _warrantNum = string.Empty;  //WarrantNum ZTEXT20 0 - 20
        private string _incidentNum = string.Empty;  //IncidentNum ZTEXT20 20 - 40
        private string _suspectNum = string.Empty;  //SuspectNum ZTEXT3 40 - 43
        private string _complaintType = string.Empty;  //ComplaintType ZTEXT1 43 - 44
        private string _requestingID = string.Empty;  //RequestingID ZTEXT7 44 - 51
        private string _applicationDate = string.Empty;  //ApplicationDate ZTEXT8 51 - 59
        private string _stateRefStat = string.Empty;  //StateRefStat ZTEXT1 59 - 60
        private string _stateRefDate = string.Empty;  //StateRefDate ZTEXT8 60 - 68
        private string _stateRefNum = string.Empty;  //StateRefNum ZTEXT10 68 - 78
        private string _nCICRefStat = string.Empty;  //NCICRefStat ZTEXT1 78 - 79
        private string _nCICRefDate = string.Empty;  //NCICRefDate ZTEXT8 79 - 87
        private string _nCICRefNum = string.Empty;  //NCICRefNum ZTEXT10 87 - 97

        /// <summary>
        /// The layout continues without gaps from offset 97; each field begins where the previous
        /// one ends.
        /// </summary>
        private string _oRAnum = string.Empty;  //ORAnum ZTEXT7 97 - 104
        private string _statusCode = string.Empty;  //StatusCode ZTEXT1 104 - 105
        private string _statusDate = string.Empty;  //StatusDate ZTEXT8 105 - 113
        private string _requestedByDept = string.Empty;  //RequestedByDept ZTEXT1 113 - 114
        private string _jur = string.Empty;  //Jur ZTEXT3 114 - 117
        private string _city = string.Empty;  //City ZTEXT25 117 - 142
        private string _state = string.Empty;  //State ZTEXT2 142 - 144
        private string _requestedByDate = string.Empty;  //RequestedByDate ZTEXT10 144 - 154
        private string _unused = string.Empty;  //Unused ZTEXT21 154 - 175
        private string _juveniles = string.Empty;  //Juveniles ZTEXT1 175 - 176
        private string _sexCrimes = string.Empty;  //SexCrimes ZTEXT1 176 - 177
        private string _troop = string.Empty;  //Troop ZTEXT3 177 - 180
        private string _barracks = string.Empty;  //Barracks ZTEXT3 180 - 183
        private string _outOfDepartId = string.Empty;  //OutOfDepartId ZTEXT10 183 - 193

        /// <summary>
        /// The ZNUM4 time fields in this block are stored and padded as text like every other
        /// field; nothing here checks digits or adds leading zeros.
        /// </summary>
        private string _allCivilYN = string.Empty;  //AllCivilYN ZTEXT1 193 - 194
        private string _createdDate = string.Empty;  //CreatedDate ZTEXT8 194 - 202
        private string _createdTime = string.Empty;  //CreatedTime ZNUM4 202 - 206
        private string _createdID = string.Empty;  //CreatedID ZTEXT7 206 - 213
        private string _modifiedDate = string.Empty;  //ModifiedDate ZTEXT8 213 - 221
        private string _modifiedTime = string.Empty;  //ModifiedTime ZNUM4 221 - 225
        private string _modifiedID = string.Empty;  //ModifiedID ZTEXT7 225 - 232
        private string _privateYN = string.Empty;  //PrivateYN ZTEXT1 232 - 233
        private string _oCANumExt = string.Empty;  //OCANumExt ZTEXT8 233 - 241
        private string _hearingWithoutNotice = string.Empty;  //HearingWithoutNotice ZTEXT1 241 - 242
        private string _hearingReason = string.Empty;  //HearingReason ZTEXT1 242 - 243

        public Warrant()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only marks the object as disposed on the first call; the field values stay readable
        /// afterwards.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The flag must be stored before the round trip, because the reparse on the next line
            // sends every field through its setter, which reads the flag. Turning trimming on
            // changes a City holding 'DOVER' plus 20 blanks into 'DOVER', and turning it off pads
            // it back to 25 characters.
            set
            {
                _autoTrimFields = value;
                // Serializes all 37 fields and assigns the result straight back; since the getter
                // always pads to width, each field is reread from its own offset and only its
                // stored form changes.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Names match the property names; any index outside 0–36 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //WarrantNum
                    return "WarrantNum";
                case 1: //IncidentNum
                    return "IncidentNum";
                case 2: //SuspectNum
                    return "SuspectNum";
                case 3: //ComplaintType
                    return "ComplaintType";
                case 4: //RequestingID
                    return "RequestingID";
                case 5: //ApplicationDate
                    return "ApplicationDate";
                case 6: //StateRefStat
                    return "StateRefStat";
                case 7: //StateRefDate
                    return "StateRefDate";
                case 8: //StateRefNum
                    return "StateRefNum";
                case 9: //NCICRefStat
                    return "NCICRefStat";
                case 10: //NCICRefDate
                    return "NCICRefDate";
                case 11: //NCICRefNum
                    return "NCICRefNum";
                case 12: //ORAnum
                    return "ORAnum";
                case 13: //StatusCode
                    return "StatusCode";
                case 14: //StatusDate
                    return "StatusDate";
                case 15: //RequestedByDept
                    return "RequestedByDept";
                case 16: //Jur
                    return "Jur";
                case 17: //City
                    return "City";
                case 18: //State
                    return "State";
                case 19: //RequestedByDate
                    return "RequestedByDate";
                case 20: //Unused
                    return "Unused";
                case 21: //Juveniles
                    return "Juveniles";
                case 22: //SexCrimes
                    return "SexCrimes";
                case 23: //Troop
                    return "Troop";
                case 24: //Barracks
                    return "Barracks";
                case 25: //OutOfDepartId
                    return "OutOfDepartId";
                case 26: //AllCivilYN
                    return "AllCivilYN";
                case 27: //CreatedDate
                    return "CreatedDate";
                case 28: //CreatedTime
                    return "CreatedTime";
                case 29: //CreatedID
                    return "CreatedID";
                case 30: //ModifiedDate
                    return "ModifiedDate";
                case 31: //ModifiedTime
                    return "ModifiedTime";
                case 32: //ModifiedID
                    return "ModifiedID";
                case 33: //PrivateYN
                    return "PrivateYN";
                case 34: //OCANumExt
                    return "OCANumExt";
                case 35: //HearingWithoutNotice
                    return "HearingWithoutNotice";
                case 36: //HearingReason
                    return "HearingReason";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName; matching is ordinal and case-sensitive, so 'city', null and any
        /// other unknown name all return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "WarrantNum":
                    return 0;
                case "IncidentNum":
                    return 1;
                case "SuspectNum":
                    return 2;
                case "ComplaintType":
                    return 3;
                case "RequestingID":
                    return 4;
                case "ApplicationDate":
                    return 5;
                case "StateRefStat":
                    return 6;
                case "StateRefDate":
                    return 7;
                case "StateRefNum":
                    return 8;
                case "NCICRefStat":
                    return 9;
                case "NCICRefDate":
                    return 10;
                case "NCICRefNum":
                    return 11;
                case "ORAnum":
                    return 12;
                case "StatusCode":
                    return 13;
                case "StatusDate":
                    return 14;
                case "RequestedByDept":
                    return 15;
                case "Jur":
                    return 16;
                case "City":
                    return 17;
                case "State":
                    return 18;
                case "RequestedByDate":
                    return 19;
                case "Unused":
                    return 20;
                case "Juveniles":
                    return 21;
                case "SexCrimes":
                    return 22;
                case "Troop":
                    return 23;
                case "Barracks":
                    return 24;
                case "OutOfDepartId":
                    return 25;
                case "AllCivilYN":
                    return 26;
                case "CreatedDate":
                    return 27;
                case "CreatedTime":
                    return 28;
                case "CreatedID":
                    return 29;
                case "ModifiedDate":
                    return 30;
                case "ModifiedTime":
                    return 31;
                case "ModifiedID":
                    return 32;
                case "PrivateYN":
                    return 33;
                case "OCANumExt":
                    return 34;
                case "HearingWithoutNotice":
                    return 35;
                case "HearingReason":
                    return 36;
                default:
                    return -1;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Offsets are 0-based and cumulative: City starts at 117 because Jur starts at 114 with
        /// width 3, and City's 25 characters end at 142, where State begins. An unknown index
        /// returns 0, which a caller cannot tell apart from WarrantNum's offset.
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
                    return 40;

                case 3:
                    return 43;

                case 4:
                    return 44;

                case 5:
                    return 51;

                case 6:
                    return 59;

                case 7:
                    return 60;

                case 8:
                    return 68;

                case 9:
                    return 78;

                case 10:
                    return 79;

                case 11:
                    return 87;

                case 12:
                    return 97;

                case 13:
                    return 104;

                case 14:
                    return 105;

                case 15:
                    return 113;

                case 16:
                    return 114;

                case 17:
                    return 117;

                case 18:
                    return 142;

                case 19:
                    return 144;

                case 20:
                    return 154;

                case 21:
                    return 175;

                case 22:
                    return 176;

                case 23:
                    return 177;

                case 24:
                    return 180;

                case 25:
                    return 183;

                case 26:
                    return 193;

                case 27:
                    return 194;

                case 28:
                    return 202;

                case 29:
                    return 206;

                case 30:
                    return 213;

                case 31:
                    return 221;

                case 32:
                    return 225;

                case 33:
                    return 232;

                case 34:
                    return 233;

                case 35:
                    return 241;

                case 36:
                    return 242;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// tRecBuffer uses only these widths and the index order, so changing one width shifts
        /// every later field both when writing and when parsing; the setters' cut lengths must
        /// agree with the widths here. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;

                case 1:
                    return 20;

                case 2:
                    return 3;

                case 3:
                    return 1;

                case 4:
                    return 7;

                case 5:
                    return 8;

                case 6:
                    return 1;

                case 7:
                    return 8;

                case 8:
                    return 10;

                case 9:
                    return 1;

                case 10:
                    return 8;

                case 11:
                    return 10;

                case 12:
                    return 7;

                case 13:
                    return 1;

                case 14:
                    return 8;

                case 15:
                    return 1;

                case 16:
                    return 3;

                case 17:
                    return 25;

                case 18:
                    return 2;

                case 19:
                    return 10;

                case 20:
                    return 21;

                case 21:
                    return 1;

                case 22:
                    return 1;

                case 23:
                    return 3;

                case 24:
                    return 3;

                case 25:
                    return 10;

                case 26:
                    return 1;

                case 27:
                    return 8;

                case 28:
                    return 4;

                case 29:
                    return 7;

                case 30:
                    return 8;

                case 31:
                    return 4;

                case 32:
                    return 7;

                case 33:
                    return 1;

                case 34:
                    return 8;

                case 35:
                    return 1;

                case 36:
                    return 1;

                default:
                    return 0;
            }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Reads through the public properties, so a value comes back in the form it was stored in,
        /// padded or trimmed according to the flag at the time of assignment; an unknown index
        /// returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return WarrantNum;

                case 1:
                    return IncidentNum;

                case 2:
                    return SuspectNum;

                case 3:
                    return ComplaintType;

                case 4:
                    return RequestingID;

                case 5:
                    return ApplicationDate;

                case 6:
                    return StateRefStat;

                case 7:
                    return StateRefDate;

                case 8:
                    return StateRefNum;

                case 9:
                    return NCICRefStat;

                case 10:
                    return NCICRefDate;

                case 11:
                    return NCICRefNum;

                case 12:
                    return ORAnum;

                case 13:
                    return StatusCode;

                case 14:
                    return StatusDate;

                case 15:
                    return RequestedByDept;

                case 16:
                    return Jur;

                case 17:
                    return City;

                case 18:
                    return State;

                case 19:
                    return RequestedByDate;

                case 20:
                    return Unused;

                case 21:
                    return Juveniles;

                case 22:
                    return SexCrimes;

                case 23:
                    return Troop;

                case 24:
                    return Barracks;

                case 25:
                    return OutOfDepartId;

                case 26:
                    return AllCivilYN;

                case 27:
                    return CreatedDate;

                case 28:
                    return CreatedTime;

                case 29:
                    return CreatedID;

                case 30:
                    return ModifiedDate;

                case 31:
                    return ModifiedTime;

                case 32:
                    return ModifiedID;

                case 33:
                    return PrivateYN;

                case 34:
                    return OCANumExt;

                case 35:
                    return HearingWithoutNotice;

                case 36:
                    return HearingReason;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through each property setter so that width cuts and trimming apply; a fieldNumber
        /// without a case does nothing, and a null fieldValue throws from the setter's Length test.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    WarrantNum = fieldValue;
                    break;

                case 1:
                    IncidentNum = fieldValue;
                    break;

                case 2:
                    SuspectNum = fieldValue;
                    break;

                case 3:
                    ComplaintType = fieldValue;
                    break;

                case 4:
                    RequestingID = fieldValue;
                    break;

                case 5:
                    ApplicationDate = fieldValue;
                    break;

                case 6:
                    StateRefStat = fieldValue;
                    break;

                case 7:
                    StateRefDate = fieldValue;
                    break;

                case 8:
                    StateRefNum = fieldValue;
                    break;

                case 9:
                    NCICRefStat = fieldValue;
                    break;

                case 10:
                    NCICRefDate = fieldValue;
                    break;

                case 11:
                    NCICRefNum = fieldValue;
                    break;

                case 12:
                    ORAnum = fieldValue;
                    break;

                case 13:
                    StatusCode = fieldValue;
                    break;

                case 14:
                    StatusDate = fieldValue;
                    break;

                case 15:
                    RequestedByDept = fieldValue;
                    break;

                case 16:
                    Jur = fieldValue;
                    break;

                case 17:
                    City = fieldValue;
                    break;

                case 18:
                    State = fieldValue;
                    break;

                case 19:
                    RequestedByDate = fieldValue;
                    break;

                case 20:
                    Unused = fieldValue;
                    break;

                case 21:
                    Juveniles = fieldValue;
                    break;

                case 22:
                    SexCrimes = fieldValue;
                    break;

                case 23:
                    Troop = fieldValue;
                    break;

                case 24:
                    Barracks = fieldValue;
                    break;

                case 25:
                    OutOfDepartId = fieldValue;
                    break;

                case 26:
                    AllCivilYN = fieldValue;
                    break;

                case 27:
                    CreatedDate = fieldValue;
                    break;

                case 28:
                    CreatedTime = fieldValue;
                    break;

                case 29:
                    CreatedID = fieldValue;
                    break;

                case 30:
                    ModifiedDate = fieldValue;
                    break;

                case 31:
                    ModifiedTime = fieldValue;
                    break;

                case 32:
                    ModifiedID = fieldValue;
                    break;

                case 33:
                    PrivateYN = fieldValue;
                    break;

                case 34:
                    OCANumExt = fieldValue;
                    break;

                case 35:
                    HearingWithoutNotice = fieldValue;
                    break;

                case 36:
                    HearingReason = fieldValue;
                    break;
            }
        }

        public string tRecBuffer
        {
            // Concatenates the 37 fields in index order, each right-padded to its width. Stored
            // values never exceed their widths, so the pieces total exactly 243 characters: with
            // only WarrantNum set to 'W1' and trimming on, the result is 'W1' followed by 241
            // blanks.
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount-1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads a shorter build up to 243, but leaves a longer one uncut.
                return GetRecord(tFixedRecLen);
            }
            // Restarts the cursor at the first character and gives each field the next slice of
            // its width, in index order. A 50-character input fills WarrantNum, IncidentNum,
            // SuspectNum and ComplaintType (44 characters). RequestingID would end at 51, so its
            // read fails and it is left empty, and every later field is empty too. Characters
            // after 243 are dropped.
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount-1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Empties every field through its setter; with trimming off each field becomes blanks, and
        /// either way the cleared record serializes as 243 blanks.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount-1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies a source record by reading its tRecBuffer through reflection and assigning it
        /// here, so the copy is reparsed under this object's AutoTrimFields rather than the
        /// source's. A null source, a different short type name, or an exception during the read
        /// assigns an empty buffer instead, which leaves all 37 fields empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and then invoked on the source
                        // object, which is why the type names are compared first.
                        PropertyInfo sourceProperty = this.GetType().GetProperty("tRecBuffer");
                        tRecBuffer = (string)sourceProperty.GetValue(sourceRecObj, null);
                    }
                    else
                    {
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
        /// Chooses the stored form for values that fit the width: trimmed at both ends when
        /// AutoTrimFields is on, otherwise padded on the right. A SuspectNum of '7' is stored as
        /// '7' or as '7  '.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Cursor state for one parse. _nextStartField is 1-based, so the first Substring starts at
        /// 0, and -1 means no more characters will be read.
        /// </summary>
        private string _recordToSplit = null;
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Cuts the next fieldLength characters from the record being parsed. The try turns an
        /// overrun, or a null record, into an empty field and a stopped cursor, which makes every
        /// later call in the same parse return empty as well.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After a field that ends exactly at the last character, for example
                        // HearingReason in a 243-character record, the cursor is 244 and is marked
                        // done.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes whatever remains and finishes the parse.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Output buffer filled by AddToRecord during one tRecBuffer read; PrepAddToRecord must
        /// clear it first, or the previous result would be prefixed to the new one.
        /// </summary>
        private string _recordToBuild = null;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads the piece when given a positive length and otherwise appends it unchanged; it never
        /// shortens a piece.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// PadRight followed by a Substring of the same length yields exactly smallestLength
        /// characters; records already that long are returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }

        /// <summary>
        /// Every property setter below follows this pattern: input longer than the width keeps its
        /// first characters without trimming, even with AutoTrimFields on, and shorter or equal
        /// input goes through GetAutoTrimmedField. A 25-character WarrantNum keeps only its first
        /// 20 characters.
        /// </summary>
        public string WarrantNum
        {
            //WarrantNum ZTEXT20 0 - 20
            get { return _warrantNum; }
            set
            {
                if (value.Length > 20)
                {
                    _warrantNum = value.Substring(0, 20);
                }
                else
                {
                    _warrantNum = (GetAutoTrimmedField(value, 20));
                }
            }
        }
        public string IncidentNum
        {
            //IncidentNum ZTEXT20 20 - 40
            get { return _incidentNum; }
            set
            {
                if (value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    _incidentNum = (GetAutoTrimmedField(value, 20));
                }
            }
        }
        /// <summary>
        /// Three wide: '12' is stored as '12 ' with trimming off and as '12' with it on, and the
        /// tRecBuffer getter writes '12 ' in both cases.
        /// </summary>
        public string SuspectNum
        {
            //SuspectNum ZTEXT3 40 - 43
            get { return _suspectNum; }
            set
            {
                if (value.Length > 3)
                {
                    _suspectNum = value.Substring(0, 3);
                }
                else
                {
                    _suspectNum = (GetAutoTrimmedField(value, 3));
                }
            }
        }
        public string ComplaintType
        {
            //ComplaintType ZTEXT1 43 - 44
            get { return _complaintType; }
            set
            {
                if (value.Length > 1)
                {
                    _complaintType = value.Substring(0, 1);
                }
                else
                {
                    _complaintType = (GetAutoTrimmedField(value, 1));
                }
            }
        }
        public string RequestingID
        {
            //RequestingID ZTEXT7 44 - 51
            get { return _requestingID; }
            set
            {
                if (value.Length > 7)
                {
                    _requestingID = value.Substring(0, 7);
                }
                else
                {
                    _requestingID = (GetAutoTrimmedField(value, 7));
                }
            }
        }
        /// <summary>
        /// A ten-character date with separators keeps only its first eight characters; the text is
        /// cut, not reformatted.
        /// </summary>
        public string ApplicationDate
        {
            //ApplicationDate ZTEXT8 51 - 59
            get { return _applicationDate; }
            set
            {
                if (value.Length > 8)
                {
                    _applicationDate = value.Substring(0, 8);
                }
                else
                {
                    _applicationDate = (GetAutoTrimmedField(value, 8));
                }
            }
        }
        /// <summary>
        /// Single-character fields accept any one character: 'Yes' is stored as 'Y' and 'No' as
        /// 'N'.
        /// </summary>
        public string StateRefStat
        {
            //StateRefStat ZTEXT1 59 - 60
            get { return _stateRefStat; }
            set
            {
                if (value.Length > 1)
                {
                    _stateRefStat = value.Substring(0, 1);
                }
                else
                {
                    _stateRefStat = (GetAutoTrimmedField(value, 1));
                }
            }
        }
        public string StateRefDate
        {
            //StateRefDate ZTEXT8 60 - 68
            get { return _stateRefDate; }
            set
            {
                if (value.Length > 8)
                {
                    _stateRefDate = value.Substring(0, 8);
                }
                else
                {
                    _stateRefDate = (GetAutoTrimmedField(value, 8));
                }
            }
        }
        public string StateRefNum
        {
            //StateRefNum ZTEXT10 68 - 78
            get { return _stateRefNum; }
            set
            {
                if (value.Length > 10)
                {
                    _stateRefNum = value.Substring(0, 10);
                }
                else
                {
                    _stateRefNum = (GetAutoTrimmedField(value, 10));
                }
            }
        }
        public string NCICRefStat
        {
            //NCICRefStat ZTEXT1 78 - 79
            get { return _nCICRefStat; }
            set
            {
                if (value.Length > 1)
                {
                    _nCICRefStat = value.Substring(0, 1);
                }
                else
                {
                    _nCICRefStat = (GetAutoTrimmedField(value, 1));
                }
            }
        }
        public string NCICRefDate
        {
            //NCICRefDate ZTEXT8 79 - 87
            get { return _nCICRefDate; }
            set
            {
                if (value.Length > 8)
                {
                    _nCICRefDate = value.Substring(0, 8);
                }
                else
                {
                    _nCICRefDate = (GetAutoTrimmedField(value, 8));
                }
            }
        }
        public string NCICRefNum
        {
            //NCICRefNum ZTEXT10 87 - 97
            get { return _nCICRefNum; }
            set
            {
                if (value.Length > 10)
                {
                    _nCICRefNum = value.Substring(0, 10);
                }
                else
                {
                    _nCICRefNum = (GetAutoTrimmedField(value, 10));
                }
            }
        }
        public string ORAnum
        {
            //ORAnum ZTEXT7 97 - 104
            get { return _oRAnum; }
            set
            {
                if (value.Length > 7)
                {
                    _oRAnum = value.Substring(0, 7);
                }
                else
                {
                    _oRAnum = (GetAutoTrimmedField(value, 7));
                }
            }
        }
        public string StatusCode
        {
            //StatusCode ZTEXT1 104 - 105
            get { return _statusCode; }
            set
            {
                if (value.Length > 1)
                {
                    _statusCode = value.Substring(0, 1);
                }
                else
                {
                    _statusCode = (GetAutoTrimmedField(value, 1));
                }
            }
        }
        public string StatusDate
        {
            //StatusDate ZTEXT8 105 - 113
            get { return _statusDate; }
            set
            {
                if (value.Length > 8)
                {
                    _statusDate = value.Substring(0, 8);
                }
                else
                {
                    _statusDate = (GetAutoTrimmedField(value, 8));
                }
            }
        }
        public string RequestedByDept
        {
            //RequestedByDept ZTEXT1 113 - 114
            get { return _requestedByDept; }
            set
            {
                if (value.Length > 1)
                {
                    _requestedByDept = value.Substring(0, 1);
                }
                else
                {
                    _requestedByDept = (GetAutoTrimmedField(value, 1));
                }
            }
        }
        /// <summary>
        /// A four-character code keeps only its first three characters; the value is not checked
        /// against any list.
        /// </summary>
        public string Jur
        {
            //Jur ZTEXT3 114 - 117
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = (GetAutoTrimmedField(value, 3));
                }
            }
        }
        /// <summary>
        /// A 30-character name keeps only its first 25 characters untrimmed, while a value of
        /// exactly 25 characters still passes through GetAutoTrimmedField and is trimmed when the
        /// flag is on.
        /// </summary>
        public string City
        {
            //City ZTEXT25 117 - 142
            get { return _city; }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = (GetAutoTrimmedField(value, 25));
                }
            }
        }
        public string State
        {
            //State ZTEXT2 142 - 144
            get { return _state; }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = (GetAutoTrimmedField(value, 2));
                }
            }
        }
        /// <summary>
        /// Ten wide, two more than the other date fields, so a ten-character date is kept whole
        /// here but cut to eight characters in StatusDate.
        /// </summary>
        public string RequestedByDate
        {
            //RequestedByDate ZTEXT10 144 - 154
            get { return _requestedByDate; }
            set
            {
                if (value.Length > 10)
                {
                    _requestedByDate = value.Substring(0, 10);
                }
                else
                {
                    _requestedByDate = (GetAutoTrimmedField(value, 10));
                }
            }
        }
        /// <summary>
        /// Parsed and written like any other field, so whatever the 21 characters at offsets
        /// 154–175 hold survives a read followed by a write of tRecBuffer.
        /// </summary>
        public string Unused
        {
            //Unused ZTEXT21 154 - 175
            get { return _unused; }
            set
            {
                if (value.Length > 21)
                {
                    _unused = value.Substring(0, 21);
                }
                else
                {
                    _unused = (GetAutoTrimmedField(value, 21));
                }
            }
        }
        public string Juveniles
        {
            //Juveniles ZTEXT1 175 - 176
            get { return _juveniles; }
            set
            {
                if (value.Length > 1)
                {
                    _juveniles = value.Substring(0, 1);
                }
                else
                {
                    _juveniles = (GetAutoTrimmedField(value, 1));
                }
            }
        }
        public string SexCrimes
        {
            //SexCrimes ZTEXT1 176 - 177
            get { return _sexCrimes; }
            set
            {
                if (value.Length > 1)
                {
                    _sexCrimes = value.Substring(0, 1);
                }
                else
                {
                    _sexCrimes = (GetAutoTrimmedField(value, 1));
                }
            }
        }
        /// <summary>
        /// Troop and the following Barracks are both three wide and sit back to back at offsets 177
        /// and 180.
        /// </summary>
        public string Troop
        {
            //Troop ZTEXT3 177 - 180
            get { return _troop; }
            set
            {
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    _troop = (GetAutoTrimmedField(value, 3));
                }
            }
        }
        public string Barracks
        {
            //Barracks ZTEXT3 180 - 183
            get { return _barracks; }
            set
            {
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    _barracks = (GetAutoTrimmedField(value, 3));
                }
            }
        }
        public string OutOfDepartId
        {
            //OutOfDepartId ZTEXT10 183 - 193
            get { return _outOfDepartId; }
            set
            {
                if (value.Length > 10)
                {
                    _outOfDepartId = value.Substring(0, 10);
                }
                else
                {
                    _outOfDepartId = (GetAutoTrimmedField(value, 10));
                }
            }
        }
        public string AllCivilYN
        {
            //AllCivilYN ZTEXT1 193 - 194
            get { return _allCivilYN; }
            set
            {
                if (value.Length > 1)
                {
                    _allCivilYN = value.Substring(0, 1);
                }
                else
                {
                    _allCivilYN = (GetAutoTrimmedField(value, 1));
                }
            }
        }
        public string CreatedDate
        {
            //CreatedDate ZTEXT8 194 - 202
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = (GetAutoTrimmedField(value, 8));
                }
            }
        }
        /// <summary>
        /// Marked ZNUM4, but handled as text: with trimming off '930' is stored as '930 ', not
        /// '0930', and non-digit characters are not rejected.
        /// </summary>
        public string CreatedTime
        {
            //CreatedTime ZNUM4 202 - 206
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = (GetAutoTrimmedField(value, 4));
                }
            }
        }
        public string CreatedID
        {
            //CreatedID ZTEXT7 206 - 213
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = (GetAutoTrimmedField(value, 7));
                }
            }
        }
        public string ModifiedDate
        {
            //ModifiedDate ZTEXT8 213 - 221
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = (GetAutoTrimmedField(value, 8));
                }
            }
        }
        /// <summary>
        /// Same text handling as CreatedTime; a five-digit input keeps only its first four
        /// characters.
        /// </summary>
        public string ModifiedTime
        {
            //ModifiedTime ZNUM4 221 - 225
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = (GetAutoTrimmedField(value, 4));
                }
            }
        }
        public string ModifiedID
        {
            //ModifiedID ZTEXT7 225 - 232
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = (GetAutoTrimmedField(value, 7));
                }
            }
        }
        /// <summary>
        /// Like the other YN flags, this accepts any single character, and an empty assignment
        /// becomes one blank when trimming is off.
        /// </summary>
        public string PrivateYN
        {
            //PrivateYN ZTEXT1 232 - 233
            get { return _privateYN; }
            set
            {
                if (value.Length > 1)
                {
                    _privateYN = value.Substring(0, 1);
                }
                else
                {
                    _privateYN = (GetAutoTrimmedField(value, 1));
                }
            }
        }
        public string OCANumExt
        {
            //OCANumExt ZTEXT8 233 - 241
            get { return _oCANumExt; }
            set
            {
                if (value.Length > 8)
                {
                    _oCANumExt = value.Substring(0, 8);
                }
                else
                {
                    _oCANumExt = (GetAutoTrimmedField(value, 8));
                }
            }
        }

        public string HearingWithoutNotice
        {
            //HearingWithoutNotice ZTEXT1 241 - 242
            get { return _hearingWithoutNotice; }
            set
            {
                if (value.Length > 1)
                {
                    _hearingWithoutNotice = value.Substring(0, 1);
                }
                else
                {
                    _hearingWithoutNotice = (GetAutoTrimmedField(value, 1));
                }
            }
        }

        /// <summary>
        /// Last field, ending at 243, the fixed record length; if a parse stops early it is left
        /// empty along with the others.
        /// </summary>
        public string HearingReason
        {
            //HearingReason ZTEXT1 242 - 243
            get { return _hearingReason; }
            set
            {
                if (value.Length > 1)
                {
                    _hearingReason = value.Substring(0, 1);
                }
                else
                {
                    _hearingReason = (GetAutoTrimmedField(value, 1));
                }
            }
        }
    }
}
