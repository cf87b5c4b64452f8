using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Purpose: CODESAMS Class, Object Version 1.0
    /// </summary>
    [Serializable]
    public class CODESAMS : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        /// <summary>
        /// Off by default, so values set or parsed keep the full width of their field until
        /// AutoTrimFields is turned on.
        /// </summary>
        private bool _autoTrimFields = false;

        #region Module Variables

        /// <summary>
        /// Must equal the sum of the 34 field widths, which is also where the last field ends:
        /// Filler starts at 183 and is 11 wide, and 183 + 11 = 194. tRecBuffer pads a short build
        /// to this length.
        /// </summary>
        private short _fixedRecordLength = 194;
        /// <summary>Retrieves the fixed portion of the record length for records of this type
        /// </summary>
        /// <value>In Bytes</value>
        /// <returns>Int16 (Short)</returns>

        private int _fieldCount = 34;
        /// <summary>Retrieves the number of fields defined for this record type
        /// </summary>
        /// <value>Number of Fields</value>
        /// <returns>Int32</returns>

        private string _agencyCode = string.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The flag is set first and then the buffer is round-tripped, so every field goes
                // back through its setter. Existing values are trimmed when the flag turns on and
                // right-padded to full width when it turns off. Trim also strips leading blanks,
                // so turning the flag on and then off again does not restore them.
                tRecBuffer = tRecBuffer; //set auto-trim on all fields
            }
        }


        private string _table = string.Empty;
        private string _keyCode = string.Empty;
        private string _desc = string.Empty;
        private string _minHours = string.Empty;
        private string _payDesignator = string.Empty;
        private string _paidDetail = string.Empty;
        private string _rate = string.Empty;
        private string _addHourRate = string.Empty;
        private string _ledgerNum = string.Empty;
        private string _activeInactive = string.Empty;
        private string _payShowZeroValues = string.Empty;
        private string _detailBillRate = string.Empty;
        private string _trackDate = string.Empty;
        private string _miscCostMethodPSH = string.Empty;
        private string _miscCostPercRate = string.Empty;
        private string _adminCostMethodPSH = string.Empty;
        private string _adminCostPercRate = string.Empty;
        private string _pDDefaultRatePSH = string.Empty;
        private string _pDDefaultPercRate = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _equipmentLumpSumYN = string.Empty;
        private string _equipmentRate = string.Empty;
        private string _useSecondPayRate = string.Empty;
        private string _useSecondMinusFirst = string.Empty;
        private string _cruiserYN = string.Empty;
        private string _roundToFifteen = string.Empty;
        private string _pDDefaultPercRate2 = string.Empty;
        private string _filler = string.Empty;

        #endregion Module Variables

        #region Module Methods

        public CODESAMS() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion Module Methods

        #region Field Definition Methods

        /// <summary>
        /// Any number outside 0 to 33 gives an empty string. tRecBuffer compares these names with
        /// "VarPortion", so renaming a field here changes how it is packed.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //LENGTH: 10
                    return "AgencyCode";
                case 1: //LENGTH: 2
                    return "Table";
                case 2: //LENGTH: 20
                    return "KeyCode";
                case 3: //LENGTH: 30
                    return "Desc";
                case 4: //LENGTH: 2
                    return "MinHours";
                case 5: //LENGTH: 1
                    return "PayDesignator";
                case 6: //LENGTH: 1
                    return "PaidDetail";
                case 7: //LENGTH: 9
                    return "Rate";
                case 8: //LENGTH: 6
                    return "AddHourRate";
                case 9: //LENGTH: 20
                    return "LedgerNum";
                case 10: //LENGTH: 1
                    return "ActiveInactive";
                case 11: //LENGTH: 1
                    return "PayShowZeroValues";
                case 12: //LENGTH: 9
                    return "DetailBillRate";
                case 13: //LENGTH: 1
                    return "TrackDate";
                case 14: //LENGTH: 1
                    return "MiscCostMethodPSH";
                case 15: //LENGTH: 5
                    return "MiscCostPercRate";
                case 16: //LENGTH: 1
                    return "AdminCostMethodPSH";
                case 17: //LENGTH: 5
                    return "AdminCostPercRate";
                case 18: //LENGTH: 1
                    return "PDDefaultRatePSH";
                case 19: //LENGTH: 5
                    return "PDDefaultPercRate";
                case 20: //LENGTH: 8
                    return "CreatedDate";
                case 21: //LENGTH: 4
                    return "CreatedTime";
                case 22: //LENGTH: 7
                    return "CreatedID";
                case 23: //LENGTH: 8
                    return "ModifiedDate";
                case 24: //LENGTH: 4
                    return "ModifiedTime";
                case 25: //LENGTH: 7
                    return "ModifiedID";
                case 26: //LENGTH: 1
                    return "EquipmentLumpSumYN";
                case 27: //LENGTH: 8
                    return "EquipmentRate";
                case 28: //LENGTH: 1
                    return "UseSecondPayRate";
                case 29: //LENGTH: 1
                    return "UseSecondMinusFirst";
                case 30: //LENGTH: 1
                    return "CruiserYN";
                case 31: //LENGTH: 1
                    return "RoundToFifteen";
                case 32: //LENGTH: 1
                    return "PDDefaultPercRate2";
                case 33: //LENGTH: 11
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the names tFieldName returns. An unknown or differently
        /// cased name gives -1, and so does null, which a string switch sends to default.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AgencyCode": //LENGTH: 10
                    return 0;
                case "Table": //LENGTH: 2
                    return 1;
                case "KeyCode": //LENGTH: 20
                    return 2;
                case "Desc": //LENGTH: 30
                    return 3;
                case "MinHours": //LENGTH: 2
                    return 4;
                case "PayDesignator": //LENGTH: 1
                    return 5;
                case "PaidDetail": //LENGTH: 1
                    return 6;
                case "Rate": //LENGTH: 9
                    return 7;
                case "AddHourRate": //LENGTH: 6
                    return 8;
                case "LedgerNum": //LENGTH: 20
                    return 9;
                case "ActiveInactive": //LENGTH: 1
                    return 10;
                case "PayShowZeroValues": //LENGTH: 1
                    return 11;
                case "DetailBillRate": //LENGTH: 9
                    return 12;
                case "TrackDate": //LENGTH: 1
                    return 13;
                case "MiscCostMethodPSH": //LENGTH: 1
                    return 14;
                case "MiscCostPercRate": //LENGTH: 5
                    return 15;
                case "AdminCostMethodPSH": //LENGTH: 1
                    return 16;
                case "AdminCostPercRate": //LENGTH: 5
                    return 17;
                case "PDDefaultRatePSH": //LENGTH: 1
                    return 18;
                case "PDDefaultPercRate": //LENGTH: 5
                    return 19;
                case "CreatedDate": //LENGTH: 8
                    return 20;
                case "CreatedTime": //LENGTH: 4
                    return 21;
                case "CreatedID": //LENGTH: 7
                    return 22;
                case "ModifiedDate": //LENGTH: 8
                    return 23;
                case "ModifiedTime": //LENGTH: 4
                    return 24;
                case "ModifiedID": //LENGTH: 7
                    return 25;
                case "EquipmentLumpSumYN": //LENGTH: 1
                    return 26;
                case "EquipmentRate": //LENGTH: 8
                    return 27;
                case "UseSecondPayRate": //LENGTH: 1
                    return 28;
                case "UseSecondMinusFirst": //LENGTH: 1
                    return 29;
                case "CruiserYN": //LENGTH: 1
                    return 30;
                case "RoundToFifteen": //LENGTH: 1
                    return 31;
                case "PDDefaultPercRate2": //LENGTH: 1
                    return 32;
                case "Filler": //LENGTH: 11
                    return 33;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offset of each field in tRecBuffer. Each start is the previous start plus the
        /// previous width; for example, Rate at 66 plus 9 puts AddHourRate at 75. An unknown number
        /// also returns 0, the same as field 0, so a 0 result alone does not show the number was
        /// valid.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //LENGTH 10
                    return 0;
                case 1: //LENGTH 2
                    return 10;
                case 2: //LENGTH 20
                    return 12;
                case 3: //LENGTH 30
                    return 32;
                case 4: //LENGTH 2
                    return 62;
                case 5: //LENGTH 1
                    return 64;
                case 6: //LENGTH 1
                    return 65;
                case 7: //LENGTH 9
                    return 66;
                case 8: //LENGTH 6
                    return 75;
                case 9: //LENGTH 20
                    return 81;
                case 10: //LENGTH 1
                    return 101;
                case 11: //LENGTH 1
                    return 102;
                case 12: //LENGTH 9
                    return 103;
                case 13: //LENGTH 1
                    return 112;
                case 14: //LENGTH 1
                    return 113;
                case 15: //LENGTH 5
                    return 114;
                case 16: //LENGTH 1
                    return 119;
                case 17: //LENGTH 5
                    return 120;
                case 18: //LENGTH 1
                    return 125;
                case 19: //LENGTH 5
                    return 126;
                case 20: //LENGTH 8
                    return 131;
                case 21: //LENGTH 4
                    return 139;
                case 22: //LENGTH 7
                    return 143;
                case 23: //LENGTH 8
                    return 150;
                case 24: //LENGTH 4
                    return 158;
                case 25: //LENGTH 7
                    return 162;
                case 26: //LENGTH 1
                    return 169;
                case 27: //LENGTH 8
                    return 170;
                case 28: //LENGTH 1
                    return 178;
                case 29: //LENGTH 1
                    return 179;
                case 30: //LENGTH 1
                    return 180;
                case 31: //LENGTH 1
                    return 181;
                case 32: //LENGTH 1
                    return 182;
                case 33: //LENGTH 11
                    return 183;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both building and parsing tRecBuffer and must match the truncation
        /// limit in each property setter. Every case must stay positive, because GetField treats a
        /// width of 0 or less as "take the rest of the record". An unknown number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //LENGTH: 10
                    return 10;
                case 1: //LENGTH: 2
                    return 2;
                case 2: //LENGTH: 20
                    return 20;
                case 3: //LENGTH: 30
                    return 30;
                case 4: //LENGTH: 2
                    return 2;
                case 5: //LENGTH: 1
                    return 1;
                case 6: //LENGTH: 1
                    return 1;
                case 7: //LENGTH: 9
                    return 9;
                case 8: //LENGTH: 6
                    return 6;
                case 9: //LENGTH: 20
                    return 20;
                case 10: //LENGTH: 1
                    return 1;
                case 11: //LENGTH: 1
                    return 1;
                case 12: //LENGTH: 9
                    return 9;
                case 13: //LENGTH: 1
                    return 1;
                case 14: //LENGTH: 1
                    return 1;
                case 15: //LENGTH: 5
                    return 5;
                case 16: //LENGTH: 1
                    return 1;
                case 17: //LENGTH: 5
                    return 5;
                case 18: //LENGTH: 1
                    return 1;
                case 19: //LENGTH: 5
                    return 5;
                case 20: //LENGTH: 8
                    return 8;
                case 21: //LENGTH: 4
                    return 4;
                case 22: //LENGTH: 7
                    return 7;
                case 23: //LENGTH: 8
                    return 8;
                case 24: //LENGTH: 4
                    return 4;
                case 25: //LENGTH: 7
                    return 7;
                case 26: //LENGTH: 1
                    return 1;
                case 27: //LENGTH: 8
                    return 8;
                case 28: //LENGTH: 1
                    return 1;
                case 29: //LENGTH: 1
                    return 1;
                case 30: //LENGTH: 1
                    return 1;
                case 31: //LENGTH: 1
                    return 1;
                case 32: //LENGTH: 1
                    return 1;
                case 33: //LENGTH: 11
                    return 11;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value unchanged. With auto-trim off that is the full padded width;
        /// with it on it may be shorter or empty. Unknown numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AgencyCode;
                case 1:
                    return Table;
                case 2:
                    return KeyCode;
                case 3:
                    return Desc;
                case 4:
                    return MinHours;
                case 5:
                    return PayDesignator;
                case 6:
                    return PaidDetail;
                case 7:
                    return Rate;
                case 8:
                    return AddHourRate;
                case 9:
                    return LedgerNum;
                case 10:
                    return ActiveInactive;
                case 11:
                    return PayShowZeroValues;
                case 12:
                    return DetailBillRate;
                case 13:
                    return TrackDate;
                case 14:
                    return MiscCostMethodPSH;
                case 15:
                    return MiscCostPercRate;
                case 16:
                    return AdminCostMethodPSH;
                case 17:
                    return AdminCostPercRate;
                case 18:
                    return PDDefaultRatePSH;
                case 19:
                    return PDDefaultPercRate;
                case 20:
                    return CreatedDate;
                case 21:
                    return CreatedTime;
                case 22:
                    return CreatedID;
                case 23:
                    return ModifiedDate;
                case 24:
                    return ModifiedTime;
                case 25:
                    return ModifiedID;
                case 26:
                    return EquipmentLumpSumYN;
                case 27:
                    return EquipmentRate;
                case 28:
                    return UseSecondPayRate;
                case 29:
                    return UseSecondMinusFirst;
                case 30:
                    return CruiserYN;
                case 31:
                    return RoundToFifteen;
                case 32:
                    return PDDefaultPercRate2;
                case 33:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setter, so values are cut or padded just as with direct
        /// assignment. An unknown field number is ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    AgencyCode = fieldValue;
                    break;
                case 1:
                    Table = fieldValue;
                    break;
                case 2:
                    KeyCode = fieldValue;
                    break;
                case 3:
                    Desc = fieldValue;
                    break;
                case 4:
                    MinHours = fieldValue;
                    break;
                case 5:
                    PayDesignator = fieldValue;
                    break;
                case 6:
                    PaidDetail = fieldValue;
                    break;
                case 7:
                    Rate = fieldValue;
                    break;
                case 8:
                    AddHourRate = fieldValue;
                    break;
                case 9:
                    LedgerNum = fieldValue;
                    break;
                case 10:
                    ActiveInactive = fieldValue;
                    break;
                case 11:
                    PayShowZeroValues = fieldValue;
                    break;
                case 12:
                    DetailBillRate = fieldValue;
                    break;
                case 13:
                    TrackDate = fieldValue;
                    break;
                case 14:
                    MiscCostMethodPSH = fieldValue;
                    break;
                case 15:
                    MiscCostPercRate = fieldValue;
                    break;
                case 16:
                    AdminCostMethodPSH = fieldValue;
                    break;
                case 17:
                    AdminCostPercRate = fieldValue;
                    break;
                case 18:
                    PDDefaultRatePSH = fieldValue;
                    break;
                case 19:
                    PDDefaultPercRate = fieldValue;
                    break;
                case 20:
                    CreatedDate = fieldValue;
                    break;
                case 21:
                    CreatedTime = fieldValue;
                    break;
                case 22:
                    CreatedID = fieldValue;
                    break;
                case 23:
                    ModifiedDate = fieldValue;
                    break;
                case 24:
                    ModifiedTime = fieldValue;
                    break;
                case 25:
                    ModifiedID = fieldValue;
                    break;
                case 26:
                    EquipmentLumpSumYN = fieldValue;
                    break;
                case 27:
                    EquipmentRate = fieldValue;
                    break;
                case 28:
                    UseSecondPayRate = fieldValue;
                    break;
                case 29:
                    UseSecondMinusFirst = fieldValue;
                    break;
                case 30:
                    CruiserYN = fieldValue;
                    break;
                case 31:
                    RoundToFifteen = fieldValue;
                    break;
                case 32:
                    PDDefaultPercRate2 = fieldValue;
                    break;
                case 33:
                    Filler = fieldValue;
                    break;
            }
        }

        #endregion Field Definition Methods

        #region Standard Helper Methods

        public void tClearRec()
        {
            // Each setter is handed an empty string. With auto-trim off every field becomes blanks
            // of its full width, and with it on an empty string. tRecBuffer then gives 194 blanks
            // either way.
            for (short F = 0; F <= tFieldCount - 1; F++)
            {
                tSetFieldValue(F, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, a source with a different type name, or any exception in the
                // reflective read leaves this record cleared. An empty buffer parses to an empty
                // string for every field, the same result as tClearRec.
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy goes through the 194-character buffer rather than field by
                        // field, so this object's own AutoTrimFields, not the source's, decides
                        // how the copied fields are stored. The check above compares only the
                        // simple class name, not namespace or assembly.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

        #endregion Standard Helper Methods

        #region Object Rec String Helper Methods

        /// <summary>
        /// Retrieve the recordbuffer by passing in fields in their field#,
        /// then return them back out again.
        /// </summary>

        private string _recordToSplit = string.Empty;
        /// <summary>
        /// Starts at 1 because GetField uses a 1-based position. PrepGetField resets it for each
        /// parse.
        /// </summary>
        private short _nextStartField = 1;
        private string _recordToBuild = string.Empty;

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // The builder is instance state, so it must be emptied first, or the previous
                // record would lead the new one.
                PrepAddToRecord();

                //each record object should make sure fixed length matches up also
                //that they track the above with relation to AddToRecord format.
                for (short F = 0; F <= (tFieldCount - 1); F++)
                {
                    // A field named VarPortion would be appended unpadded and read back with
                    // GetField(-1), which takes the rest of the record, so such a field could only
                    // be the last one. None of the 34 names tFieldName returns is VarPortion.
                    if (tFieldName(F) != "VarPortion")
                    {
                        // Each value is padded to its width here, and AddToRecord gets -1 so it
                        // does not pad again. Every setter caps its field at that width, so the
                        // pieces add up to exactly 194 characters.
                        AddToRecord(tGetFieldValue(F).PadRight(tFieldLength(F)), -1);
                    }
                    else if (tFieldName(F) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(F), -1);
                    }
                }
                // A build shorter than 194 characters is padded out to 194; a longer one is
                // returned whole, not cut.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Parsing is purely positional. Fields are taken in field-number order from the
                // start of the string, each by the width tFieldLength gives, so the order of those
                // cases is the record layout. Characters beyond the 194th are never read.
                PrepGetField(value);

                for (short F = 0; F <= (tFieldCount - 1); F++)
                {
                    if (tFieldName(F) != "VarPortion")
                    {
                        // Each property setter runs here, so the current AutoTrimFields decides
                        // whether parsed values keep their padding. A short record ends at the
                        // first field it cannot fully cover, and that field and every later one
                        // come back empty. For example, with a 100-character value fields 0 to 8
                        // are read, but LedgerNum (start 81, width 20, needs 101 characters) and
                        // everything after it are empty. A null value clears every field the same
                        // way.
                        tSetFieldValue(F, GetField(tFieldLength(F)));
                    }
                    else if (tFieldName(F) == "VarPortion")
                    {
                        tSetFieldValue(F, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Trim removes leading as well as trailing white space. Only values no longer than the
        /// field width reach this method.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string ret = string.Empty;
            if (_autoTrimFields)
            {
                ret = fieldValue.Trim();
            }
            else
            {
                ret = fieldValue.PadRight(fieldLength);
            }
            return ret;
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece to that length; zero or a negative length appends it
        /// unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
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

        private void PrepGetField(string entireRecord)
        {
            //pass in the entire record to be split into fields
            _recordToSplit = entireRecord;
            //set the pointer to the beginning of the record
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            //an actual length must be passed in unless
            //you are the last field in the record

            string ret = string.Empty;
            try
            {
                // _nextStartField is 1-based, unlike the 0-based tFieldStartPosition. KeyCode, at
                // index 12, is read when the pointer is 13. A value of -1 means the record is used
                // up, and every further call returns an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch below turns that into an empty field and ends the record, so a
                        // partly present field is dropped rather than returned short.
                        ret = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Stepping past the end marks the record finished, so later fields come
                        // back empty without an exception. A 194-character record ends this way
                        // after Filler: the pointer goes from 184 to 195, which is more than 194.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //this is the last field, just return everything
                        //you can get away with this if this field is the variable field for FAST, Detainee, Warrant, etc...
                        ret = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
                else
                {
                    //you are at the end!!!!
                    ret = string.Empty;
                }
            }
            catch
            {
                // A failure ends parsing for all remaining fields, not just this one.
                _nextStartField = -1;
                return string.Empty;
            }
            return ret;
        }

        private string GetRecord(short smallestLength)
        {
            //pass in the shortest record which is basically the
            //FixedRecordLength and it will pad the record back off if
            //its not at the right length
            string ret = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    ret = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    ret = _recordToBuild;
                }
            }
            else
            {
                ret = _recordToBuild;
            }
            return ret;
        }

        #endregion Object Rec String Helper Methods

        #region "Main Properties"

        /// <summary>
        /// Agency Code ALPHA /
        /// FK to CODESAGY.  Valid agency code.
        /// </summary>
        /// <value>10 to .</value>
        /// <returns>String.</returns>
        public string AgencyCode
        {
            // Field 0, characters 0 to 9 of tRecBuffer.
            get { return _agencyCode; }
            set
            {
                // Over-long values are cut to the width and bypass GetAutoTrimmedField, so they
                // are neither trimmed nor padded even with auto-trim on. For example, "AB
                // XY" (12 characters) is stored as "AB" plus eight blanks. Every property below
                // follows this pattern with its own width. A null value throws on value.Length.
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    // Values that fit are trimmed or right-padded according to AutoTrimFields.
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Table N/A ALPHA /
        /// 1: CodesPayrollDeductType
        /// 2: CodesPayrollAddlHrPayType
        /// 3: CodesPayrollRetirePlan
        /// 4: CodesPayrollVacationPayType
        /// 5: CodesPayrollContributionType
        /// 6: CodesPayrollPayType
        /// 7: CodesPayrollPayGroup
        /// 8: CodesPayrollDepartment
        /// 9: CodesPayrollEmpType
        /// 10: CodesPayrollEmpType.HourlyRateIndex
        /// 11: CodesPayrollEmpType.EmpCode
        /// BR
        /// </summary>
        /// <value>2 to .</value>
        /// <returns>String.</returns>
        public string Table
        {
            // Field 1, characters 10 to 11.
            get { return _table; }
            set
            {
                if (value.Length > 2)
                {
                    _table = value.Substring(0, 2);
                }
                else
                {
                    _table = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field to Match Way the field is stored in table
        /// </summary>
        /// <value>20 to .</value>
        /// <returns>String.</returns>
        public string KeyCode
        {
            // Field 2, characters 12 to 31.
            get { return _keyCode; }
            set
            {
                if (value.Length > 20)
                {
                    _keyCode = value.Substring(0, 20);
                }
                else
                {
                    _keyCode = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Code Description
        /// </summary>
        /// <value>30 to .</value>
        /// <returns>String.</returns>
        public string Desc
        {
            // Field 3, characters 32 to 61.
            get { return _desc; }
            set
            {
                if (value.Length > 30)
                {
                    _desc = value.Substring(0, 30);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// If Payroll Also Enabled, Minimum Hours to Work
        /// </summary>
        /// <value>2 to .</value>
        /// <returns>String.</returns>
        public string MinHours
        {
            // Field 4, characters 62 to 63.
            get { return _minHours; }
            set
            {
                if (value.Length > 2)
                {
                    _minHours = value.Substring(0, 2);
                }
                else
                {
                    _minHours = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// D: Deduction
        /// A: Addition
        /// V: Vacation Pay Type
        /// C: Contribution
        /// H: Add Hour
        /// R: Leave Blank
        /// P: Pay Type
        /// T: Termination Remaining Pay Addt
        /// S: Termination Missed Pay Addt (Time and 1/2)
        /// 1: Termination Payout Code 1
        /// 2: Termination Payout Code 2
        /// 3: Termination Payout Code 3
        /// 4: Termination Payout Code 4
        /// 5: Termination Payout Code 5
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string PayDesignator
        {
            // Field 5, character 64.
            get { return _payDesignator; }
            set
            {
                if (value.Length > 1)
                {
                    _payDesignator = value.Substring(0, 1);
                }
                else
                {
                    _payDesignator = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Y: Detailed Information Required
        /// N: Does Not Have Detail Check
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string PaidDetail
        {
            // Field 6, character 65.
            get { return _paidDetail; }
            set
            {
                if (value.Length > 1)
                {
                    _paidDetail = value.Substring(0, 1);
                }
                else
                {
                    _paidDetail = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// CNUM 10EU /
        /// When passed to Payroll, this field  /
        /// A: To be Paid Hourly Amount Per Hour Paid
        /// C: To be Paid Daily Amount Is The Amount That Day
        /// D: To be Paid Special Deduction (Percent)
        /// E: Base Hours Per Day
        /// Deductions in Percentages apply to Base Pay Only Unless Otherwise Stated  /
        /// </summary>
        /// <value>9 to .</value>
        /// <returns>String.</returns>
        public string Rate
        {
            // Field 7, characters 66 to 74.
            get { return _rate; }
            set
            {
                if (value.Length > 9)
                {
                    _rate = value.Substring(0, 9);
                }
                else
                {
                    _rate = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        ///   VALID RATES  /
        /// 
        /// 15=1.5 Time  /
        /// 16=1.6 Time  /
        /// 17=1.7 Time  /
        /// 17C=17 With Call-Out  /
        /// 175=1.75 Time  /
        /// 20=Double Time  /
        /// 25=2.5 Time  /
        /// 28=Fuel inspection (Time each day for the first 4 days) 200% call 17 for 5th day  /
        /// 275=2.75 Time  /
        /// 30=3X Time  /
        /// 40=4/X Time  /
        /// 50=5X Time  /
        /// 88=3.00 per Hour  /
        /// 100=10X Time  /
        /// 150=15X Time  /
        /// 170=17X Time  /
        /// 200=20X Time  /
        /// 300=30X Time  /
        /// 0004=$4.00 per day additional  /
        /// 0068=$0.68 Hourly Additional  /
        /// 0070=$0.70 Hourly Additional  /
        /// 0090=$0.90 Hourly Additional  /
        /// 000400=$4.00 per day additional  /
        /// 000050=$0.50 per hour Additional  /
        /// 
        /// 75.00=75.00 Daily Salary  /
        /// 
        /// 1.00=Employee Name Badge Purchase $1.00  /
        /// 2.00=Employee Name Badge Repurchase $2.00  /
        /// 16.93=Uniform Deduction DEV - Unison Code Value  /
        /// 7.32=Uniform Deduction Unison Code Value  /
        /// 60=Used to define Weekly Hours Worked  /
        /// 
        /// 5=5% of Basepay For ArmedUndercoverPolicePassportAllow  /
        /// 52=Guard - 15X Time Per Shift (Used in EPS)  /
        /// 1.12=Insurance Deduction (PA Dept Reg Trust Fund)  /
        /// 20=Guard - 2X Time (Used in EPS Only)  /
        /// 21=Guard - 2X Time Per Shift (Used in EPS)  /
        /// 26=Guard - 2.5X Time Per Shift (Used in EPS)  /
        /// 30=Guard - 3X Time (Used in EPS Only)  /
        /// 31=Guard - 3X Time Per Shift (Used in EPS)  /
        /// 41=Guard - 4X Time Per Shift (Used in EPS)  /
        /// 50=Weather Emergency (2X Time)  /
        /// 
        /// BR 9,5 <- MUST HAVE A CHECK BOX AND A VALUE IN 9,5
        /// BR
        /// </summary>
        /// <value>6 to .</value>
        /// <returns>String.</returns>
        public string AddHourRate
        {
            // Field 8, characters 75 to 80.
            get { return _addHourRate; }
            set
            {
                if (value.Length > 6)
                {
                    _addHourRate = value.Substring(0, 6);
                }
                else
                {
                    _addHourRate = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// If Payroll Also Enabled, Payroll Ledger Number
        /// </summary>
        /// <value>20 to .</value>
        /// <returns>String.</returns>
        public string LedgerNum
        {
            // Field 9, characters 81 to 100.
            get { return _ledgerNum; }
            set
            {
                if (value.Length > 20)
                {
                    _ledgerNum = value.Substring(0, 20);
                }
                else
                {
                    _ledgerNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// A: Active
        /// I: Inactive
        /// P: Payroll Inactive
        /// D: Dispatch Inactive
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string ActiveInactive
        {
            // Field 10, character 101.
            get { return _activeInactive; }
            set
            {
                if (value.Length > 1)
                {
                    _activeInactive = value.Substring(0, 1);
                }
                else
                {
                    _activeInactive = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// ! If and only if Payroll Is Enabled Payroll Will Show Zeros:
        /// Y: Flag This Payroll Code to Show a Zero
        /// N: Will Not Show a Zero
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string PayShowZeroValues
        {
            // Field 11, character 102.
            get { return _payShowZeroValues; }
            set
            {
                if (value.Length > 1)
                {
                    _payShowZeroValues = value.Substring(0, 1);
                }
                else
                {
                    _payShowZeroValues = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// CNUM 10EU /
        /// Amount To Bill Back to End User
        /// A: Per Hour
        /// D: Per Day (8.25)
        /// E: Per Shift (8 Hours)
        /// F: (E Per Day)
        /// G: (F Percentage)
        /// H: (G Per Hour) No Increase
        /// J: Agency/Court Specific (B Time and A Half) No Increase
        /// K: Agency/Court Specific (Quarterly) No Increase
        /// Z: Given a zero the billing software will figure the rate from the payroll setting above considering any and all multipliers. If you use Z please explain the billing and the formula used in the comments.
        /// </summary>
        /// <value>9 to .</value>
        /// <returns>String.</returns>
        public string DetailBillRate
        {
            // Field 12, characters 103 to 111.
            get { return _detailBillRate; }
            set
            {
                if (value.Length > 9)
                {
                    _detailBillRate = value.Substring(0, 9);
                }
                else
                {
                    _detailBillRate = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        /// Refers to Start Date/Time in Response Module or FSMA Record Sent
        /// 0: Track Date When Event Dispositioned
        /// 1: Track Start Time
        /// 2: Track Start Time With Police Shift Hours
        /// 3: Track Start Time With ShortDate/Time Police Shift Hours Override
        /// ! For FSA data to be paid out it must have a 0, 2 or 3 setting
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string TrackDate
        {
            // Field 13, character 112.
            get { return _trackDate; }
            set
            {
                if (value.Length > 1)
                {
                    _trackDate = value.Substring(0, 1);
                }
                else
                {
                    _trackDate = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// 24 Hour Format 0800
        /// P: Per Hour
        /// S: Per Shift (For PSH Only)
        /// H: Per Day (8.25)
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string MiscCostMethodPSH
        {
            // Field 14, character 113.
            get { return _miscCostMethodPSH; }
            set
            {
                if (value.Length > 1)
                {
                    _miscCostMethodPSH = value.Substring(0, 1);
                }
                else
                {
                    _miscCostMethodPSH = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Percentage Rate Applied Per Hour Used if MiscCostMethodPSH a P or Percentage Flat Rate Used if MiscCostMethodPSH a S and MiscCostFlatRate has a 0
        /// 000.00: Flat Rate
        /// 999.00: Percent
        /// BR
        /// </summary>
        /// <value>5 to .</value>
        /// <returns>String.</returns>
        public string MiscCostPercRate
        {
            // Field 15, characters 114 to 118.
            get { return _miscCostPercRate; }
            set
            {
                if (value.Length > 5)
                {
                    _miscCostPercRate = value.Substring(0, 5);
                }
                else
                {
                    _miscCostPercRate = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// 24 Hour Format 0800
        /// P: Per Hour
        /// S: Per Shift
        /// H: Per Day
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string AdminCostMethodPSH
        {
            // Field 16, character 119.
            get { return _adminCostMethodPSH; }
            set
            {
                if (value.Length > 1)
                {
                    _adminCostMethodPSH = value.Substring(0, 1);
                }
                else
                {
                    _adminCostMethodPSH = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Percentage Rate Applied Per Hour Used if AdminCostMethodPSH a P Percentage Flat Rate Used if AdminCostMethodPSH a S and AdminCostFlatRate has a 0
        /// 000.00: Flat Rate
        /// 999.0: Percent
        /// BR
        /// </summary>
        /// <value>5 to .</value>
        /// <returns>String.</returns>
        public string AdminCostPercRate
        {
            // Field 17, characters 120 to 124.
            get { return _adminCostPercRate; }
            set
            {
                if (value.Length > 5)
                {
                    _adminCostPercRate = value.Substring(0, 5);
                }
                else
                {
                    _adminCostPercRate = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// 24 Hour Format 0800
        /// P: Per Hour
        /// S: Per Shift (For PSH Only)
        /// H: Per Day
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string PDDefaultRatePSH
        {
            // Field 18, character 125.
            get { return _pDDefaultRatePSH; }
            set
            {
                if (value.Length > 1)
                {
                    _pDDefaultRatePSH = value.Substring(0, 1);
                }
                else
                {
                    _pDDefaultRatePSH = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Percentage Rate Applied Per Hour When Officer Is Assigned Use If PDDefaultRatePSH a P or Percentage Flat Rate Used if PDDefaultRate a S and PDDefaultFlatRate a 0
        /// 000.00: Flat Rate
        /// 999.0: Percent
        /// BR
        /// </summary>
        /// <value>5 to .</value>
        /// <returns>String.</returns>
        public string PDDefaultPercRate
        {
            // Field 19, characters 126 to 130.
            get { return _pDDefaultPercRate; }
            set
            {
                if (value.Length > 5)
                {
                    _pDDefaultPercRate = value.Substring(0, 5);
                }
                else
                {
                    _pDDefaultPercRate = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// YYYYMMDD
        /// </summary>
        /// <value>8 to .</value>
        /// <returns>String.</returns>
        public string CreatedDate
        {
            // Field 20, characters 131 to 138.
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
        /// <summary>
        /// 2400Hr
        /// </summary>
        /// <value>4 to .</value>
        /// <returns>String.</returns>
        public string CreatedTime
        {
            // Field 21, characters 139 to 142.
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
        /// <summary>
        /// User's Login ID. From Help/User Window
        /// </summary>
        /// <value>7 to .</value>
        /// <returns>String.</returns>
        public string CreatedID
        {
            // Field 22, characters 143 to 149.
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
        /// <summary>
        /// YYYYMMDD
        /// </summary>
        /// <value>8 to .</value>
        /// <returns>String.</returns>
        public string ModifiedDate
        {
            // Field 23, characters 150 to 157.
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
        /// <summary>
        /// 2400Hr
        /// </summary>
        /// <value>4 to .</value>
        /// <returns>String.</returns>
        public string ModifiedTime
        {
            // Field 24, characters 158 to 161.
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
        /// <summary>
        /// User's Login ID. From Help/User Window
        /// </summary>
        /// <value>7 to .</value>
        /// <returns>String.</returns>
        public string ModifiedID
        {
            // Field 25, characters 162 to 168.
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
        /// Y: Equipment Lump Sum Y
        /// N: Not An Equipment Lump Sum
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string EquipmentLumpSumYN
        {
            // Field 26, character 169.
            get { return _equipmentLumpSumYN; }
            set
            {
                if (value.Length > 1)
                {
                    _equipmentLumpSumYN = value.Substring(0, 1);
                }
                else
                {
                    _equipmentLumpSumYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Equipment Lump Sum Rate
        /// </summary>
        /// <value>8 to .</value>
        /// <returns>String.</returns>
        public string EquipmentRate
        {
            // Field 27, characters 170 to 177.
            get { return _equipmentRate; }
            set
            {
                if (value.Length > 8)
                {
                    _equipmentRate = value.Substring(0, 8);
                }
                else
                {
                    _equipmentRate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Y: 2nd Payroll Otherwise empty
        /// N: Non-valid Payroll Code currently using 2nd Pay Rate
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string UseSecondPayRate
        {
            // Field 28, character 178.
            get { return _useSecondPayRate; }
            set
            {
                if (value.Length > 1)
                {
                    _useSecondPayRate = value.Substring(0, 1);
                }
                else
                {
                    _useSecondPayRate = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Y: Ignore PDDef Payrate and Take 2nd-1st For The PD Payrate
        /// N: Otherwise Empty
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string UseSecondMinusFirst
        {
            // Field 29, character 179.
            get { return _useSecondMinusFirst; }
            set
            {
                if (value.Length > 1)
                {
                    _useSecondMinusFirst = value.Substring(0, 1);
                }
                else
                {
                    _useSecondMinusFirst = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Y: Item is a Cruiser Code
        /// N/Blank: Item is Not A Cruiser Code
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string CruiserYN
        {
            // Field 30, character 180.
            get { return _cruiserYN; }
            set
            {
                if (value.Length > 1)
                {
                    _cruiserYN = value.Substring(0, 1);
                }
                else
                {
                    _cruiserYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Y: Round Officer Time To Pay to 15 Minutce Segment
        /// N/Blank: Do Not Round Officer Time
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string RoundToFifteen
        {
            // Field 31, character 181.
            get { return _roundToFifteen; }
            set
            {
                if (value.Length > 1)
                {
                    _roundToFifteen = value.Substring(0, 1);
                }
                else
                {
                    _roundToFifteen = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// This is Really the Agency Cost Method.
        /// 24 Hour Format 0800.  /
        /// P: Per Hour  /
        /// S: Per Shift (For PSH Only)  /
        /// H: Per Day (1 Up To But Not Including 8 Hours 8.25.  /
        /// </summary>
        /// <value>1 to .</value>
        /// <returns>String.</returns>
        public string PDDefaultPercRate2
        {
            // Field 32, character 182; only one character wide.
            get { return _pDDefaultPercRate2; }
            set
            {
                if (value.Length > 1)
                {
                    _pDDefaultPercRate2 = value.Substring(0, 1);
                }
                else
                {
                    _pDDefaultPercRate2 = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Filler by design to make 194 byte fixed length record.
        /// </summary>
        /// <value>11 to .</value>
        /// <returns>String.</returns>
        public string Filler
        {
            // Field 33, characters 183 to 193, the end of the 194-character record. Its value is
            // stored and written like any other field.
            get { return _filler; }
            set
            {
                if (value.Length > 11)
                {
                    _filler = value.Substring(0, 11);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 11);
                }
            }
        }

        #endregion "Main Properties"
    }
}
