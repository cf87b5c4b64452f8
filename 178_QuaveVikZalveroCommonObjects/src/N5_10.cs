/*
 * Holds one fixed-width record of twenty text fields and converts between that single string and
 * the separate field properties. Three parallel switch tables (tFieldName, tFieldLength,
 * tFieldStartPosition) describe the layout by field index 0 to 19. tGetFieldValue and
 * tSetFieldValue route each index to the matching property. Reading tRecBuffer pads every value to
 * its width and joins the fields in index order through the private builder helpers. Writing it
 * slices the incoming string from left to right with a moving cursor and passes each slice through
 * the property setters, which cut values that are too long and then trim or pad them according to
 * AutoTrimFields. The builder and the slicer keep their progress in instance fields, so each pass
 * must start with its Prep method, and two passes running on one instance at the same time would
 * overwrite each other's state.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// N5_10 Fire Record
    /// </summary>
    [Serializable]
    public class N5_10 : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// Set by Dispose(bool) and read only there, to make repeat Dispose calls return early.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so setters right-pad short values to the field width; when true, short
        /// values are stored with surrounding whitespace trimmed.
        /// </summary>
        private bool _autoTrimFields;

        //---------------------------------------------------------------------

        private short _fixedRecordLength = 274;
        /// <summary>
        /// Must equal the number of index cases (0 to 19) in the switch tables, because the buffer
        /// loops and tClearRec run from 0 to this count minus one. The fixed length of 274 above is
        /// the sum of all twenty widths; for example, Filler starts at 114 and is 160 wide.
        /// </summary>
        private int _fieldCount = 20;

        //---------------------------------------------------------------------

        private string _deptState = string.Empty;
        /// <summary>
        /// Backing stores for the fields, in record order. They start empty and only become padded
        /// or trimmed once their property setter runs.
        /// </summary>
        private string _deptFDID = string.Empty;
        private string _incidentNum = string.Empty;
        private string _exposure = string.Empty;
        private string _appID = string.Empty;
        private string _seqDate = string.Empty;
        private string _seqTime = string.Empty;
        private string _iD = string.Empty;
        private string _action1 = string.Empty;
        private string _action2 = string.Empty;
        private string _action3 = string.Empty;
        private string _action4 = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _duty = string.Empty;
        private string _filler = string.Empty;

        //---------------------------------------------------------------------

        private string _recordToSplit;
        /// <summary>
        /// 1-based cursor into _recordToSplit for the next GetField call. A value of -1 means the
        /// record is used up or a slice failed; after that, every GetField returns an empty string
        /// until PrepGetField resets it.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Builds up the record text between PrepAddToRecord and GetRecord. It is null until the
        /// first PrepAddToRecord call.
        /// </summary>
        private string _recordToBuild;

        #endregion Fields

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself rebuilds the record from the current values and
                // parses it again, so every stored field passes through GetAutoTrimmedField under
                // the new mode. For example, DeptFDID "12   " becomes "12" when trimming is
                // switched on and goes back to "12   " when it is switched off.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Loop bound for the tRecBuffer getter and setter and for tClearRec.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Minimum length of the string the tRecBuffer getter returns.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // Clears the shared builder; without this, the fields would be appended after the
                // previous record's text.
                PrepAddToRecord();

                for (short fieldcounter = 0; fieldcounter <= tFieldCount - 1; fieldcounter++)
                {
                    // No name from tFieldName equals "VarPortion", so every field is padded to its
                    // tFieldLength width. AddToRecord gets -1 so it does not pad a second time.
                    // With trimming on, a stored DeptFDID "12" is still written as "12   ".
                    if (tFieldName(fieldcounter) != "VarPortion")
                        AddToRecord(tGetFieldValue(fieldcounter).PadRight(tFieldLength(fieldcounter)), -1);
                    else if (tFieldName(fieldcounter) == "VarPortion")
                        AddToRecord(tGetFieldValue(fieldcounter), -1);
                }

                // Because each setter caps its value at the field width and the loop pads every
                // field, the built text is normally exactly 274 characters, and this call returns
                // it unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1. A null or short value does not throw: the slice
                // that fails and every field after it come back empty and are stored as blanks.
                // For example, a 10-character value fills DeptState from characters 1–2 and
                // DeptFDID from 3–7, but IncidentNum's 20-character slice fails, so it and all
                // later fields are blank.
                PrepGetField(value);

                // Fields must be read in index order because GetField moves one shared cursor;
                // each slice width must match tFieldLength for the later fields to line up.
                for (short fieldcounter = 0; fieldcounter <= tFieldCount - 1; fieldcounter++)
                {
                    // Just to make sure no one enters fault field name VarPortion
                    if (tFieldName(fieldcounter) != "VarPortion")
                        tSetFieldValue(fieldcounter, GetField(tFieldLength(fieldcounter)));
                    else if (tFieldName(fieldcounter) == "VarPortion")
                        tSetFieldValue(fieldcounter, GetField(-1));
                }
            }
        }

        public string DeptState
        {
            get { return _deptState; }
            set
            {
                // Longer input keeps only its first 2 characters ("CAX" becomes "CA"). Shorter
                // input goes through GetAutoTrimmedField, so "C" becomes "C " unless trimming is
                // on. A null value throws at value.Length, as it does in every field setter.
                if (value.Length > 2)
                    _deptState = value.Substring(0, 2);
                else
                    _deptState = GetAutoTrimmedField(value, 2);
            }
        }

        public string DeptFDID
        {
            get { return _deptFDID; }
            set
            {
                // The truncating branch skips GetAutoTrimmedField, so even with trimming on, "
                // 12345" is stored as "  123" with its leading spaces kept.
                if (value.Length > 5)
                    _deptFDID = value.Substring(0, 5);
                else
                    _deptFDID = GetAutoTrimmedField(value, 5);
            }
        }

        public string IncidentNum
        {
            get { return _incidentNum; }
            set
            {
                // At 20 characters this is the widest field after Filler, covering 0-based record
                // positions 7 through 26.
                if (value.Length > 20)
                    _incidentNum = value.Substring(0, 20);
                else
                    _incidentNum = GetAutoTrimmedField(value, 20);
            }
        }

        public string Exposure
        {
            get { return _exposure; }
            set
            {
                if (value.Length > 3)
                    _exposure = value.Substring(0, 3);
                else
                    _exposure = GetAutoTrimmedField(value, 3);
            }
        }

        public string AppID
        {
            get { return _appID; }
            set
            {
                if (value.Length > 7)
                    _appID = value.Substring(0, 7);
                else
                    _appID = GetAutoTrimmedField(value, 7);
            }
        }

        public string SeqDate
        {
            get { return _seqDate; }
            set
            {
                if (value.Length > 8)
                    _seqDate = value.Substring(0, 8);
                else
                    _seqDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string SeqTime
        {
            get { return _seqTime; }
            set
            {
                // SeqTime is 6 wide, while CreatedTime and ModifiedTime are 4 wide. Each setter's
                // limit matches tFieldLength for the same index, and the buffer round trip depends
                // on that agreement.
                if (value.Length > 6)
                    _seqTime = value.Substring(0, 6);
                else
                    _seqTime = GetAutoTrimmedField(value, 6);
            }
        }

        public string ID
        {
            get { return _iD; }
            set
            {
                if (value.Length > 7)
                    _iD = value.Substring(0, 7);
                else
                    _iD = GetAutoTrimmedField(value, 7);
            }
        }

        public string Action1
        {
            get { return _action1; }
            set
            {
                if (value.Length > 4)
                    _action1 = value.Substring(0, 4);
                else
                    _action1 = GetAutoTrimmedField(value, 4);
            }
        }

        public string Action2
        {
            get { return _action2; }
            set
            {
                if (value.Length > 4)
                    _action2 = value.Substring(0, 4);
                else
                    _action2 = GetAutoTrimmedField(value, 4);
            }
        }

        public string Action3
        {
            get { return _action3; }
            set
            {
                if (value.Length > 4)
                    _action3 = value.Substring(0, 4);
                else
                    _action3 = GetAutoTrimmedField(value, 4);
            }
        }

        public string Action4
        {
            get { return _action4; }
            set
            {
                if (value.Length > 4)
                    _action4 = value.Substring(0, 4);
                else
                    _action4 = GetAutoTrimmedField(value, 4);
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        public string Duty
        {
            get { return _duty; }
            set
            {
                if (value.Length > 2)
                    _duty = value.Substring(0, 2);
                else
                    _duty = GetAutoTrimmedField(value, 2);
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // The 160-character tail fills the record out to 274. With trimming off, even an
                // empty Filler is stored as 160 spaces.
                if (value.Length > 160)
                    _filler = value.Substring(0, 160);
                else
                    _filler = GetAutoTrimmedField(value, 160);
            }
        }

        #endregion Properties


        #region IDisposable Members

        /// <summary>
        /// The IDisposable code pattern allows for deterministic destruction and release of any native resources 
        /// a class might own. All resources that are owned by the class but are not native resources should EXCEPT 
        /// in special circumstances be cleaned up in this method. Special circumstances would involve things like 
        /// unmanaged code that has been wrapped in a managed container or managed references to large numbers of
        /// native resources that must be cleaned up prior to the class no longer holding a reference to them.
        /// </summary>
        /// <param name="disposing">A flag indicating if the method call is the result of direct user code or if  
        /// it is the result of a Garbage Collector finalization. This flag should be used to determine 
        /// if other referenced managed objects should be disposed.</param>
        private void Dispose(bool disposing)
        {
            // The method only records that disposal happened; a second call returns here at once.
            if (_disposed) return;

            // Perform any object clean-up here BEFORE setting the disposed flag to true.
            // Only call subordinate referenced objects dispose methods
            // if disposing is true.

            _disposed = true;
        }

        /// <summary>
        /// This call is exposed to the user and provides a mechanism for
        /// cleaning up any native resources that the class might own. This is not a virtual call so that 
        /// it is never changed. If this was a virtual method derived classes that required a different
        /// cleanup implementation would simply override the method and define their particular implementation
        /// while any instance held by user code that happened to hold a base class reference would still reference the 
        /// correct overridden method that would dispose of the resources correctly.
        /// </summary>
        public void Dispose()
        {
            // No member besides Dispose(bool) reads _disposed, so the object's fields and buffer
            // still work after this call.
            Dispose(true);

            // Take this class off the GC finalization queue so that this class is never finalized
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Members
        #region Code Added

        /// <summary>
        /// The order of indexes here sets the order of fields in the record; indexes outside 0 to
        /// 19 return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";
                case 1:
                    return "DeptFDID";
                case 2:
                    return "IncidentNum";
                case 3:
                    return "Exposure";
                case 4:
                    return "AppID";
                case 5:
                    return "SeqDate";
                case 6:
                    return "SeqTime";
                case 7:
                    return "ID";
                case 8:
                    return "Action1";
                case 9:
                    return "Action2";
                case 10:
                    return "Action3";
                case 11:
                    return "Action4";
                case 12:
                    return "CreatedDate";
                case 13:
                    return "CreatedTime";
                case 14:
                    return "CreatedID";
                case 15:
                    return "ModifiedDate";
                case 16:
                    return "ModifiedTime";
                case 17:
                    return "ModifiedID";
                case 18:
                    return "Duty";
                case 19:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. Matching is exact and case-sensitive, and unknown or null names
        /// fall to the default and return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "DeptFDID":
                    return 1;
                case "IncidentNum":
                    return 2;
                case "Exposure":
                    return 3;
                case "AppID":
                    return 4;
                case "SeqDate":
                    return 5;
                case "SeqTime":
                    return 6;
                case "ID":
                    return 7;
                case "Action1":
                    return 8;
                case "Action2":
                    return 9;
                case "Action3":
                    return 10;
                case "Action4":
                    return 11;
                case "CreatedDate":
                    return 12;
                case "CreatedTime":
                    return 13;
                case "CreatedID":
                    return 14;
                case "ModifiedDate":
                    return 15;
                case "ModifiedTime":
                    return 16;
                case "ModifiedID":
                    return 17;
                case "Duty":
                    return 18;
                case "Filler":
                    return 19;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offsets, each equal to the previous start plus the previous width; for example,
        /// IncidentNum starts at 7 = 2 + 5. Unknown indexes return 0, the same value as field 0.
        /// The tRecBuffer code walks fields in order and does not use these offsets.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0; //0based
                case 1:
                    return 2;
                case 2:
                    return 7;
                case 3:
                    return 27;
                case 4:
                    return 30;
                case 5:
                    return 37;
                case 6:
                    return 45;
                case 7:
                    return 51;
                case 8:
                    return 58;
                case 9:
                    return 62;
                case 10:
                    return 66;
                case 11:
                    return 70;
                case 12:
                    return 74;
                case 13:
                    return 82;
                case 14:
                    return 86;
                case 15:
                    return 93;
                case 16:
                    return 101;
                case 17:
                    return 105;
                case 18:
                    return 112;
                case 19:
                    return 114;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths are used both to pad fields when building the record and to slice them when
        /// parsing it. Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 5;
                case 2:
                    return 20;
                case 3:
                    return 3;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 4;
                case 9:
                    return 4;
                case 10:
                    return 4;
                case 11:
                    return 4;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 7;
                case 18:
                    return 2;
                case 19:
                    return 160;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the properties, so values come back in their stored form, trimmed or
        /// padded according to AutoTrimFields.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return DeptState;
                case 1:
                    return DeptFDID;
                case 2:
                    return IncidentNum;
                case 3:
                    return Exposure;
                case 4:
                    return AppID;
                case 5:
                    return SeqDate;
                case 6:
                    return SeqTime;
                case 7:
                    return ID;
                case 8:
                    return Action1;
                case 9:
                    return Action2;
                case 10:
                    return Action3;
                case 11:
                    return Action4;
                case 12:
                    return CreatedDate;
                case 13:
                    return CreatedTime;
                case 14:
                    return CreatedID;
                case 15:
                    return ModifiedDate;
                case 16:
                    return ModifiedTime;
                case 17:
                    return ModifiedID;
                case 18:
                    return Duty;
                case 19:
                    return Filler;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Writes through the property setters, so truncation and trimming still apply. An index
        /// outside 0 to 19 matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    DeptState = fieldValue;
                    break;
                case 1:
                    DeptFDID = fieldValue;
                    break;
                case 2:
                    IncidentNum = fieldValue;
                    break;
                case 3:
                    Exposure = fieldValue;
                    break;
                case 4:
                    AppID = fieldValue;
                    break;
                case 5:
                    SeqDate = fieldValue;
                    break;
                case 6:
                    SeqTime = fieldValue;
                    break;
                case 7:
                    ID = fieldValue;
                    break;
                case 8:
                    Action1 = fieldValue;
                    break;
                case 9:
                    Action2 = fieldValue;
                    break;
                case 10:
                    Action3 = fieldValue;
                    break;
                case 11:
                    Action4 = fieldValue;
                    break;
                case 12:
                    CreatedDate = fieldValue;
                    break;
                case 13:
                    CreatedTime = fieldValue;
                    break;
                case 14:
                    CreatedID = fieldValue;
                    break;
                case 15:
                    ModifiedDate = fieldValue;
                    break;
                case 16:
                    ModifiedTime = fieldValue;
                    break;
                case 17:
                    ModifiedID = fieldValue;
                    break;
                case 18:
                    Duty = fieldValue;
                    break;
                case 19:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field ends up as an empty string when trimming is on, or as spaces at its full
        /// width when it is off.
        /// </summary>
        public void tClearRec()
        {
            for (short j = 0; j <= this.tFieldCount - 1; j++)
            {
                this.tSetFieldValue(j, string.Empty);
            }
        }


        /// <summary>
        /// Copies by reading the source's built buffer and parsing it into this instance, so the
        /// copy follows this instance's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Types are compared by simple Name only. If a same-named type of a different
                // class gets through, the reflected tRecBuffer read on it throws and the catch
                // below leaves this record blank.
                if (sourceRecObj != null)
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // A null source, a source whose type name differs, or any exception all end by
                // parsing an empty buffer, which blanks every field.
                this.tRecBuffer = string.Empty;
            }
        }


        #endregion
        # region Private Methods and Functions

        /// <summary>
        /// Only the short-value path of each setter calls this. With trimming on, whitespace is
        /// removed from both ends ("  CA " becomes "CA"); otherwise the value is right-padded to
        /// fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before each build pass, because AddToRecord appends to whatever text is already
        /// there.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece first. The tRecBuffer getter pads beforehand and
        /// passes -1, so its pieces are appended unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Starts a parse pass. GetField depends on this reset, because a cursor left at -1 by an
        /// earlier pass would make every call return an empty string.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;  // 1 based on next step
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor forward; a length of zero
        /// or less returns everything left and ends the pass. If fewer than fieldLength characters
        /// remain, Substring throws, the catch ends the pass, and the field comes back empty rather
        /// than partial. For example, on a 274-character record, Filler reads 160 characters from
        /// position 115, and the cursor moves to 275 and is then set to -1.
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
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);  // -1 since 1 based
                        _nextStartField += fieldLength;  // will set next begining position
                        // Once the cursor has moved past the last character, the pass ends, so
                        // later calls return empty strings without trying another slice.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;  // this will prevent any additonal attempts on this record
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;  // there are no more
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
        /// Pads a short record out to smallestLength; the Substring after PadRight keeps that same
        /// length, so 270 built characters become 274 with four trailing spaces. Records already at
        /// or above the length, or a length of zero or less, are returned as built, so nothing is
        /// ever cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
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

        #endregion Private Methods

    }
}
