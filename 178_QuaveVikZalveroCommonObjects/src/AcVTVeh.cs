/*
 * Turns a fixed-width, 553-character text record of 77 fields into an object with one string
 * property per field, and back again. Each property setter caps its value at the field width, then
 * trims or pads it depending on AutoTrimFields. Reading tRecBuffer walks the fields in index
 * order, pads each to its width and joins them. Writing tRecBuffer cuts the incoming string into
 * consecutive slices of those widths and passes each slice through tSetFieldValue to the matching
 * property. The name, offset, width, getter and setter tables are parallel switches keyed by the
 * same index 0–76, so a change to one field has to be made in each of them and in the property's
 * hard-coded width.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Holds the 77 values as strings. The t-prefixed members give index- and name-driven access
    /// for callers that treat every record type alike. Building and splitting a record both use
    /// cursor fields stored on the instance, so only one build or split per instance should be in
    /// progress at a time.
    /// </summary>
    [Serializable]
    public class AcVTVeh : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by the first Dispose call; later calls see it and return at once.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Total record width. Field 76 starts at offset 538 and is 15 wide, so it ends at 538 + 15
        /// = 553. The tRecBuffer getter pads a shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 553;
        /// <summary>
        /// Matches the indexes 0–76 that every switch table handles. The loops in tRecBuffer and
        /// tClearRec run from 0 to this value minus one.
        /// </summary>
        private int _fieldCount = 77;
        /// <summary>
        /// Backing fields for the 77 record fields, declared in record order. Each starts as an
        /// unpadded empty string. After any assignment through its property, each holds at most its
        /// field's width in characters.
        /// </summary>
        private string _accidentNum = string.Empty;
        private string _unitNum = string.Empty;
        private string _estSpeed = string.Empty;
        private string _estDamage = string.Empty;
        private string _damFrontYN = string.Empty;
        private string _damPassFrontYN = string.Empty;
        private string _damPassSideYN = string.Empty;
        private string _damPassRearYN = string.Empty;
        private string _damRearYN = string.Empty;
        private string _damDriverFrontYN = string.Empty;
        private string _damDriverSideYN = string.Empty;
        private string _damDriverRearYN = string.Empty;
        private string _damHoodYN = string.Empty;
        private string _damRoofYN = string.Empty;
        private string _damTrunkYN = string.Empty;
        private string _damUnderCarYN = string.Empty;
        private string _damTotal = string.Empty;
        private string _vehType = string.Empty;
        private string _dirOfTravel = string.Empty;
        private string _comVehYN = string.Empty;
        private string _operatorLicClass = string.Empty;
        private string _operatorLicRestr = string.Empty;
        private string _operatorSeatBeltYN = string.Empty;
        private string _operatorCDL = string.Empty;
        private string _alcTestType = string.Empty;
        private string _oAlcTestType = string.Empty;
        private string _alcTestResult = string.Empty;
        private string _drugTestType = string.Empty;
        private string _oDrugTestType = string.Empty;
        private string _drugTestResult1 = string.Empty;
        private string _oDrugResult1 = string.Empty;
        private string _drugTestResult2 = string.Empty;
        private string _oDrugResult2 = string.Empty;
        private string _citation3 = string.Empty;
        private string _violationCode1 = string.Empty;
        private string _violationCode2 = string.Empty;
        private string _violationCode3 = string.Empty;
        private string _nComTrailerYear = string.Empty;
        private string _nComTrailerMake = string.Empty;
        private string _nComTrailerModel = string.Empty;
        private string _nComTrailerPlate = string.Empty;
        private string _nComTrailerState = string.Empty;
        private string _operCondition1 = string.Empty;
        private string _oOperCondition1 = string.Empty;
        private string _operCondition2 = string.Empty;
        private string _oOperCondition2 = string.Empty;
        private string _operContrib1 = string.Empty;
        private string _oOperContrib1 = string.Empty;
        private string _operContrib2 = string.Empty;
        private string _oOperContrib2 = string.Empty;
        private string _defectiveEquip1 = string.Empty;
        private string _oDefectiveEquip1 = string.Empty;
        private string _defectiveEquip2 = string.Empty;
        private string _oDefectiveEquip2 = string.Empty;
        private string _defectiveEquip3 = string.Empty;
        private string _oDefectiveEquip3 = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _operatorUnoccupiedYN = string.Empty;
        private string _aTVyn = string.Empty;
        private string _snowmobileYN = string.Empty;
        private string _towedDisablingDamage = string.Empty;
        private string _drugTestResult3 = string.Empty;
        private string _drugTestResult4 = string.Empty;
        private string _event1 = string.Empty;
        private string _event2 = string.Empty;
        private string _event3 = string.Empty;
        private string _event4 = string.Empty;
        private string _crashPlateType = string.Empty;
        private string _violationLongCode1 = string.Empty;
        private string _violationLongCode2 = string.Empty;
        private string _violationLongCode3 = string.Empty;
        /// <summary>
        /// Last field, index 76, 15 characters at offset 538. Its value is stored and written back
        /// like every other field's.
        /// </summary>
        private string _filler = string.Empty;

        /// <summary>
        /// False by default, so assigned values that fit their width are padded to full width. When
        /// true, they are trimmed instead. Changing the mode through the property re-applies it to
        /// every stored value.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// The string the tRecBuffer setter is splitting. PrepGetField sets it and GetField reads
        /// it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField will read. A value of -1 means the
        /// record is used up or a read failed, and GetField then returns empty strings. The default
        /// of 0 also makes GetField return empty strings until PrepGetField runs.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter. PrepAddToRecord resets it, AddToRecord appends to
        /// it, and GetRecord returns it padded.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Leaves every field as an unpadded empty string, even though AutoTrimFields is false.
        /// Fields become padded only once assigned, for example by tClearRec or the tRecBuffer
        /// setter. The record built from a new instance is still 553 spaces, because the getter
        /// pads each field itself.
        /// </summary>
        public AcVTVeh()
        {

        }

        #region Resource Management

        /// <summary>
        /// Marks the instance as disposed and suppresses finalization. No field values are cleared,
        /// and no other member here checks the flag, so properties and tRecBuffer still work
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call changes state; repeat calls return early.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this._disposed)
                return;

            // Note disposing has been done.
            _disposed = true;
        }

        #endregion

        /// <summary>
        /// Switches stored values between trimmed and padded form. Setting it costs one full build
        /// and one full split of the record, because every value is re-assigned under the new mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                // The flag is stored before the round trip below, so the re-assignment sees the
                // new mode. The getter builds the padded 553-character record from the current
                // values, and the setter splits it back through each property. For example,
                // turning the flag on changes a stored UnitNum of "7  " into "7"; turning it off
                // pads it back to "7  ".
                this._autoTrimFields = value;
                // recalc record value
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        #region record
        /// <summary>
        /// Always 77; used as the loop bound whenever fields are visited by index.
        /// </summary>
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Always 553; passed to GetRecord as the minimum length of a built record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Maps a field index to its property name; indexes outside 0–76 give an empty string.
        /// tRecBuffer compares these names against "VarPortion" to choose how each field is built
        /// and split. An entry given that name would be appended unpadded and read up to the end of
        /// the record.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "UnitNum";
                case 2:
                    return "EstSpeed";
                case 3:
                    return "EstDamage";
                case 4:
                    return "DamFrontYN";
                case 5:
                    return "DamPassFrontYN";
                case 6:
                    return "DamPassSideYN";
                case 7:
                    return "DamPassRearYN";
                case 8:
                    return "DamRearYN";
                case 9:
                    return "DamDriverFrontYN";
                case 10:
                    return "DamDriverSideYN";
                case 11:
                    return "DamDriverRearYN";
                case 12:
                    return "DamHoodYN";
                case 13:
                    return "DamRoofYN";
                case 14:
                    return "DamTrunkYN";
                case 15:
                    return "DamUnderCarYN";
                case 16:
                    return "DamTotal";
                case 17:
                    return "VehType";
                case 18:
                    return "DirOfTravel";
                case 19:
                    return "ComVehYN";
                case 20:
                    return "OperatorLicClass";
                case 21:
                    return "OperatorLicRestr";
                case 22:
                    return "OperatorSeatBeltYN";
                case 23:
                    return "OperatorCDL";
                case 24:
                    return "AlcTestType";
                case 25:
                    return "OAlcTestType";
                case 26:
                    return "AlcTestResult";
                case 27:
                    return "DrugTestType";
                case 28:
                    return "ODrugTestType";
                case 29:
                    return "DrugTestResult1";
                case 30:
                    return "ODrugResult1";
                case 31:
                    return "DrugTestResult2";
                case 32:
                    return "ODrugResult2";
                case 33:
                    return "Citation3";
                case 34:
                    return "ViolationCode1";
                case 35:
                    return "ViolationCode2";
                case 36:
                    return "ViolationCode3";
                case 37:
                    return "NComTrailerYear";
                case 38:
                    return "NComTrailerMake";
                case 39:
                    return "NComTrailerModel";
                case 40:
                    return "NComTrailerPlate";
                case 41:
                    return "NComTrailerState";
                case 42:
                    return "OperCondition1";
                case 43:
                    return "OOperCondition1";
                case 44:
                    return "OperCondition2";
                case 45:
                    return "OOperCondition2";
                case 46:
                    return "OperContrib1";
                case 47:
                    return "OOperContrib1";
                case 48:
                    return "OperContrib2";
                case 49:
                    return "OOperContrib2";
                case 50:
                    return "DefectiveEquip1";
                case 51:
                    return "ODefectiveEquip1";
                case 52:
                    return "DefectiveEquip2";
                case 53:
                    return "ODefectiveEquip2";
                case 54:
                    return "DefectiveEquip3";
                case 55:
                    return "ODefectiveEquip3";
                case 56:
                    return "CreatedDate";
                case 57:
                    return "CreatedTime";
                case 58:
                    return "CreatedID";
                case 59:
                    return "ModifiedDate";
                case 60:
                    return "ModifiedTime";
                case 61:
                    return "ModifiedID";
                case 62:
                    return "OperatorUnoccupiedYN";
                case 63:
                    return "ATVyn";
                case 64:
                    return "SnowmobileYN";
                case 65:
                    return "TowedDisablingDamage";
                case 66:
                    return "DrugTestResult3";
                case 67:
                    return "DrugTestResult4";
                case 68:
                    return "Event1";
                case 69:
                    return "Event2";
                case 70:
                    return "Event3";
                case 71:
                    return "Event4";
                case 72:
                    return "CrashPlateType";
                case 73:
                    return "ViolationLongCode1";
                case 74:
                    return "ViolationLongCode2";
                case 75:
                    return "ViolationLongCode3";
                case 76:
                    return "Filler";
            }
            // Indexes outside the table, including negative ones, fall through to the empty name.
            return string.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName. It returns the index only for an exact, case-sensitive match, so
        /// "accidentnum" or a name with surrounding spaces is not found. A null name matches no
        /// case and also reaches the -1 return without throwing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "UnitNum":
                    return 1;
                case "EstSpeed":
                    return 2;
                case "EstDamage":
                    return 3;
                case "DamFrontYN":
                    return 4;
                case "DamPassFrontYN":
                    return 5;
                case "DamPassSideYN":
                    return 6;
                case "DamPassRearYN":
                    return 7;
                case "DamRearYN":
                    return 8;
                case "DamDriverFrontYN":
                    return 9;
                case "DamDriverSideYN":
                    return 10;
                case "DamDriverRearYN":
                    return 11;
                case "DamHoodYN":
                    return 12;
                case "DamRoofYN":
                    return 13;
                case "DamTrunkYN":
                    return 14;
                case "DamUnderCarYN":
                    return 15;
                case "DamTotal":
                    return 16;
                case "VehType":
                    return 17;
                case "DirOfTravel":
                    return 18;
                case "ComVehYN":
                    return 19;
                case "OperatorLicClass":
                    return 20;
                case "OperatorLicRestr":
                    return 21;
                case "OperatorSeatBeltYN":
                    return 22;
                case "OperatorCDL":
                    return 23;
                case "AlcTestType":
                    return 24;
                case "OAlcTestType":
                    return 25;
                case "AlcTestResult":
                    return 26;
                case "DrugTestType":
                    return 27;
                case "ODrugTestType":
                    return 28;
                case "DrugTestResult1":
                    return 29;
                case "ODrugResult1":
                    return 30;
                case "DrugTestResult2":
                    return 31;
                case "ODrugResult2":
                    return 32;
                case "Citation3":
                    return 33;
                case "ViolationCode1":
                    return 34;
                case "ViolationCode2":
                    return 35;
                case "ViolationCode3":
                    return 36;
                case "NComTrailerYear":
                    return 37;
                case "NComTrailerMake":
                    return 38;
                case "NComTrailerModel":
                    return 39;
                case "NComTrailerPlate":
                    return 40;
                case "NComTrailerState":
                    return 41;
                case "OperCondition1":
                    return 42;
                case "OOperCondition1":
                    return 43;
                case "OperCondition2":
                    return 44;
                case "OOperCondition2":
                    return 45;
                case "OperContrib1":
                    return 46;
                case "OOperContrib1":
                    return 47;
                case "OperContrib2":
                    return 48;
                case "OOperContrib2":
                    return 49;
                case "DefectiveEquip1":
                    return 50;
                case "ODefectiveEquip1":
                    return 51;
                case "DefectiveEquip2":
                    return 52;
                case "ODefectiveEquip2":
                    return 53;
                case "DefectiveEquip3":
                    return 54;
                case "ODefectiveEquip3":
                    return 55;
                case "CreatedDate":
                    return 56;
                case "CreatedTime":
                    return 57;
                case "CreatedID":
                    return 58;
                case "ModifiedDate":
                    return 59;
                case "ModifiedTime":
                    return 60;
                case "ModifiedID":
                    return 61;
                case "OperatorUnoccupiedYN":
                    return 62;
                case "ATVyn":
                    return 63;
                case "SnowmobileYN":
                    return 64;
                case "TowedDisablingDamage":
                    return 65;
                case "DrugTestResult3":
                    return 66;
                case "DrugTestResult4":
                    return 67;
                case "Event1":
                    return 68;
                case "Event2":
                    return 69;
                case "Event3":
                    return 70;
                case "Event4":
                    return 71;
                case "CrashPlateType":
                    return 72;
                case "ViolationLongCode1":
                    return 73;
                case "ViolationLongCode2":
                    return 74;
                case "ViolationLongCode3":
                    return 75;
                case "Filler":
                    return 76;
            }
            // No other table maps -1, so tFieldName(-1) returns an empty string and
            // tSetFieldValue(-1, ...) does nothing.
            return -1;
        }

        /// <summary>
        /// Gives each field's 0-based character offset. Each offset is the previous offset plus the
        /// previous field's width from tFieldLength. For example, field 21 starts at 43 + 20 = 63
        /// and field 22 at 63 + 27 = 90. The tRecBuffer accessors do not read this table; they walk
        /// fields in order by width. A width change in tFieldLength must therefore be matched by
        /// shifting every later offset here.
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
                    return 27;
                case 5:
                    return 28;
                case 6:
                    return 29;
                case 7:
                    return 30;
                case 8:
                    return 31;
                case 9:
                    return 32;
                case 10:
                    return 33;
                case 11:
                    return 34;
                case 12:
                    return 35;
                case 13:
                    return 36;
                case 14:
                    return 37;
                case 15:
                    return 38;
                case 16:
                    return 39;
                case 17:
                    return 40;
                case 18:
                    return 41;
                case 19:
                    return 42;
                case 20:
                    return 43;
                case 21:
                    return 63;
                case 22:
                    return 90;
                case 23:
                    return 91;
                case 24:
                    return 92;
                case 25:
                    return 94;
                case 26:
                    return 119;
                case 27:
                    return 122;
                case 28:
                    return 124;
                case 29:
                    return 149;
                case 30:
                    return 151;
                case 31:
                    return 176;
                case 32:
                    return 178;
                case 33:
                    return 203;
                case 34:
                    return 223;
                case 35:
                    return 226;
                case 36:
                    return 229;
                case 37:
                    return 232;
                case 38:
                    return 236;
                case 39:
                    return 244;
                case 40:
                    return 252;
                case 41:
                    return 262;
                case 42:
                    return 264;
                case 43:
                    return 266;
                case 44:
                    return 291;
                case 45:
                    return 293;
                case 46:
                    return 318;
                case 47:
                    return 320;
                case 48:
                    return 345;
                case 49:
                    return 347;
                case 50:
                    return 372;
                case 51:
                    return 374;
                case 52:
                    return 399;
                case 53:
                    return 401;
                case 54:
                    return 426;
                case 55:
                    return 428;
                case 56:
                    return 453;
                case 57:
                    return 461;
                case 58:
                    return 465;
                case 59:
                    return 472;
                case 60:
                    return 480;
                case 61:
                    return 484;
                case 62:
                    return 491;
                case 63:
                    return 492;
                case 64:
                    return 493;
                case 65:
                    return 494;
                case 66:
                    return 495;
                case 67:
                    return 497;
                case 68:
                    return 499;
                case 69:
                    return 501;
                case 70:
                    return 503;
                case 71:
                    return 505;
                case 72:
                    return 507;
                case 73:
                    return 508;
                case 74:
                    return 518;
                case 75:
                    return 528;
                case 76:
                    return 538;
            }
            // Unknown indexes return 0, the same offset as field 0, so the result alone does not
            // reveal a bad index.
            return 0;
        }

        /// <summary>
        /// Gives each field's width in characters; the 77 widths add up to 553. tRecBuffer uses
        /// this table to pad fields when building and to size each slice when splitting. Each
        /// property setter hard-codes the same width, so the two must agree, or values get cut or
        /// padded to a different size than the record slot.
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
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 20;
                case 21:
                    return 27;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 2;
                case 25:
                    return 25;
                case 26:
                    return 3;
                case 27:
                    return 2;
                case 28:
                    return 25;
                case 29:
                    return 2;
                case 30:
                    return 25;
                case 31:
                    return 2;
                case 32:
                    return 25;
                case 33:
                    return 20;
                case 34:
                    return 3;
                case 35:
                    return 3;
                case 36:
                    return 3;
                case 37:
                    return 4;
                case 38:
                    return 8;
                case 39:
                    return 8;
                case 40:
                    return 10;
                case 41:
                    return 2;
                case 42:
                    return 2;
                case 43:
                    return 25;
                case 44:
                    return 2;
                case 45:
                    return 25;
                case 46:
                    return 2;
                case 47:
                    return 25;
                case 48:
                    return 2;
                case 49:
                    return 25;
                case 50:
                    return 2;
                case 51:
                    return 25;
                case 52:
                    return 2;
                case 53:
                    return 25;
                case 54:
                    return 2;
                case 55:
                    return 25;
                case 56:
                    return 8;
                case 57:
                    return 4;
                case 58:
                    return 7;
                case 59:
                    return 8;
                case 60:
                    return 4;
                case 61:
                    return 7;
                case 62:
                    return 1;
                case 63:
                    return 1;
                case 64:
                    return 1;
                case 65:
                    return 1;
                case 66:
                    return 2;
                case 67:
                    return 2;
                case 68:
                    return 2;
                case 69:
                    return 2;
                case 70:
                    return 2;
                case 71:
                    return 2;
                case 72:
                    return 1;
                case 73:
                    return 10;
                case 74:
                    return 10;
                case 75:
                    return 10;
                case 76:
                    return 15;
            }
            // Unknown indexes give width 0. If such an index ever reached GetField, a width of 0
            // would mean "take the rest of the record".
            return 0;
        }

        /// <summary>
        /// Reads a field by index through its property. The result is the value as it was stored,
        /// trimmed or padded at assignment time, and it is not re-padded here.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.AccidentNum;
                case 1:
                    return this.UnitNum;
                case 2:
                    return this.EstSpeed;
                case 3:
                    return this.EstDamage;
                case 4:
                    return this.DamFrontYN;
                case 5:
                    return this.DamPassFrontYN;
                case 6:
                    return this.DamPassSideYN;
                case 7:
                    return this.DamPassRearYN;
                case 8:
                    return this.DamRearYN;
                case 9:
                    return this.DamDriverFrontYN;
                case 10:
                    return this.DamDriverSideYN;
                case 11:
                    return this.DamDriverRearYN;
                case 12:
                    return this.DamHoodYN;
                case 13:
                    return this.DamRoofYN;
                case 14:
                    return this.DamTrunkYN;
                case 15:
                    return this.DamUnderCarYN;
                case 16:
                    return this.DamTotal;
                case 17:
                    return this.VehType;
                case 18:
                    return this.DirOfTravel;
                case 19:
                    return this.ComVehYN;
                case 20:
                    return this.OperatorLicClass;
                case 21:
                    return this.OperatorLicRestr;
                case 22:
                    return this.OperatorSeatBeltYN;
                case 23:
                    return this.OperatorCDL;
                case 24:
                    return this.AlcTestType;
                case 25:
                    return this.OAlcTestType;
                case 26:
                    return this.AlcTestResult;
                case 27:
                    return this.DrugTestType;
                case 28:
                    return this.ODrugTestType;
                case 29:
                    return this.DrugTestResult1;
                case 30:
                    return this.ODrugResult1;
                case 31:
                    return this.DrugTestResult2;
                case 32:
                    return this.ODrugResult2;
                case 33:
                    return this.Citation3;
                case 34:
                    return this.ViolationCode1;
                case 35:
                    return this.ViolationCode2;
                case 36:
                    return this.ViolationCode3;
                case 37:
                    return this.NComTrailerYear;
                case 38:
                    return this.NComTrailerMake;
                case 39:
                    return this.NComTrailerModel;
                case 40:
                    return this.NComTrailerPlate;
                case 41:
                    return this.NComTrailerState;
                case 42:
                    return this.OperCondition1;
                case 43:
                    return this.OOperCondition1;
                case 44:
                    return this.OperCondition2;
                case 45:
                    return this.OOperCondition2;
                case 46:
                    return this.OperContrib1;
                case 47:
                    return this.OOperContrib1;
                case 48:
                    return this.OperContrib2;
                case 49:
                    return this.OOperContrib2;
                case 50:
                    return this.DefectiveEquip1;
                case 51:
                    return this.ODefectiveEquip1;
                case 52:
                    return this.DefectiveEquip2;
                case 53:
                    return this.ODefectiveEquip2;
                case 54:
                    return this.DefectiveEquip3;
                case 55:
                    return this.ODefectiveEquip3;
                case 56:
                    return this.CreatedDate;
                case 57:
                    return this.CreatedTime;
                case 58:
                    return this.CreatedID;
                case 59:
                    return this.ModifiedDate;
                case 60:
                    return this.ModifiedTime;
                case 61:
                    return this.ModifiedID;
                case 62:
                    return this.OperatorUnoccupiedYN;
                case 63:
                    return this.ATVyn;
                case 64:
                    return this.SnowmobileYN;
                case 65:
                    return this.TowedDisablingDamage;
                case 66:
                    return this.DrugTestResult3;
                case 67:
                    return this.DrugTestResult4;
                case 68:
                    return this.Event1;
                case 69:
                    return this.Event2;
                case 70:
                    return this.Event3;
                case 71:
                    return this.Event4;
                case 72:
                    return this.CrashPlateType;
                case 73:
                    return this.ViolationLongCode1;
                case 74:
                    return this.ViolationLongCode2;
                case 75:
                    return this.ViolationLongCode3;
                case 76:
                    return this.Filler;
            }
            // Unknown indexes read as an empty string, which looks the same as an empty field in
            // trim mode.
            return string.Empty;
        }

        /// <summary>
        /// Writes a field by index through its property. The value is capped at the field width,
        /// then trimmed or padded according to AutoTrimFields. Unknown indexes are ignored. A null
        /// value reaches the property's value.Length and throws NullReferenceException.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.AccidentNum = fieldValue;
                    break;
                case 1:
                    this.UnitNum = fieldValue;
                    break;
                case 2:
                    this.EstSpeed = fieldValue;
                    break;
                case 3:
                    this.EstDamage = fieldValue;
                    break;
                case 4:
                    this.DamFrontYN = fieldValue;
                    break;
                case 5:
                    this.DamPassFrontYN = fieldValue;
                    break;
                case 6:
                    this.DamPassSideYN = fieldValue;
                    break;
                case 7:
                    this.DamPassRearYN = fieldValue;
                    break;
                case 8:
                    this.DamRearYN = fieldValue;
                    break;
                case 9:
                    this.DamDriverFrontYN = fieldValue;
                    break;
                case 10:
                    this.DamDriverSideYN = fieldValue;
                    break;
                case 11:
                    this.DamDriverRearYN = fieldValue;
                    break;
                case 12:
                    this.DamHoodYN = fieldValue;
                    break;
                case 13:
                    this.DamRoofYN = fieldValue;
                    break;
                case 14:
                    this.DamTrunkYN = fieldValue;
                    break;
                case 15:
                    this.DamUnderCarYN = fieldValue;
                    break;
                case 16:
                    this.DamTotal = fieldValue;
                    break;
                case 17:
                    this.VehType = fieldValue;
                    break;
                case 18:
                    this.DirOfTravel = fieldValue;
                    break;
                case 19:
                    this.ComVehYN = fieldValue;
                    break;
                case 20:
                    this.OperatorLicClass = fieldValue;
                    break;
                case 21:
                    this.OperatorLicRestr = fieldValue;
                    break;
                case 22:
                    this.OperatorSeatBeltYN = fieldValue;
                    break;
                case 23:
                    this.OperatorCDL = fieldValue;
                    break;
                case 24:
                    this.AlcTestType = fieldValue;
                    break;
                case 25:
                    this.OAlcTestType = fieldValue;
                    break;
                case 26:
                    this.AlcTestResult = fieldValue;
                    break;
                case 27:
                    this.DrugTestType = fieldValue;
                    break;
                case 28:
                    this.ODrugTestType = fieldValue;
                    break;
                case 29:
                    this.DrugTestResult1 = fieldValue;
                    break;
                case 30:
                    this.ODrugResult1 = fieldValue;
                    break;
                case 31:
                    this.DrugTestResult2 = fieldValue;
                    break;
                case 32:
                    this.ODrugResult2 = fieldValue;
                    break;
                case 33:
                    this.Citation3 = fieldValue;
                    break;
                case 34:
                    this.ViolationCode1 = fieldValue;
                    break;
                case 35:
                    this.ViolationCode2 = fieldValue;
                    break;
                case 36:
                    this.ViolationCode3 = fieldValue;
                    break;
                case 37:
                    this.NComTrailerYear = fieldValue;
                    break;
                case 38:
                    this.NComTrailerMake = fieldValue;
                    break;
                case 39:
                    this.NComTrailerModel = fieldValue;
                    break;
                case 40:
                    this.NComTrailerPlate = fieldValue;
                    break;
                case 41:
                    this.NComTrailerState = fieldValue;
                    break;
                case 42:
                    this.OperCondition1 = fieldValue;
                    break;
                case 43:
                    this.OOperCondition1 = fieldValue;
                    break;
                case 44:
                    this.OperCondition2 = fieldValue;
                    break;
                case 45:
                    this.OOperCondition2 = fieldValue;
                    break;
                case 46:
                    this.OperContrib1 = fieldValue;
                    break;
                case 47:
                    this.OOperContrib1 = fieldValue;
                    break;
                case 48:
                    this.OperContrib2 = fieldValue;
                    break;
                case 49:
                    this.OOperContrib2 = fieldValue;
                    break;
                case 50:
                    this.DefectiveEquip1 = fieldValue;
                    break;
                case 51:
                    this.ODefectiveEquip1 = fieldValue;
                    break;
                case 52:
                    this.DefectiveEquip2 = fieldValue;
                    break;
                case 53:
                    this.ODefectiveEquip2 = fieldValue;
                    break;
                case 54:
                    this.DefectiveEquip3 = fieldValue;
                    break;
                case 55:
                    this.ODefectiveEquip3 = fieldValue;
                    break;
                case 56:
                    this.CreatedDate = fieldValue;
                    break;
                case 57:
                    this.CreatedTime = fieldValue;
                    break;
                case 58:
                    this.CreatedID = fieldValue;
                    break;
                case 59:
                    this.ModifiedDate = fieldValue;
                    break;
                case 60:
                    this.ModifiedTime = fieldValue;
                    break;
                case 61:
                    this.ModifiedID = fieldValue;
                    break;
                case 62:
                    this.OperatorUnoccupiedYN = fieldValue;
                    break;
                case 63:
                    this.ATVyn = fieldValue;
                    break;
                case 64:
                    this.SnowmobileYN = fieldValue;
                    break;
                case 65:
                    this.TowedDisablingDamage = fieldValue;
                    break;
                case 66:
                    this.DrugTestResult3 = fieldValue;
                    break;
                case 67:
                    this.DrugTestResult4 = fieldValue;
                    break;
                case 68:
                    this.Event1 = fieldValue;
                    break;
                case 69:
                    this.Event2 = fieldValue;
                    break;
                case 70:
                    this.Event3 = fieldValue;
                    break;
                case 71:
                    this.Event4 = fieldValue;
                    break;
                case 72:
                    this.CrashPlateType = fieldValue;
                    break;
                case 73:
                    this.ViolationLongCode1 = fieldValue;
                    break;
                case 74:
                    this.ViolationLongCode2 = fieldValue;
                    break;
                case 75:
                    this.ViolationLongCode3 = fieldValue;
                    break;
                // Index 76 is the last one handled; higher indexes match no case and leave every
                // field unchanged.
                case 76:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// The whole record as one fixed-width string. Reading builds it from the current values.
        /// Writing splits a string and replaces all 77 fields, including any the input is too short
        /// to reach.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets the accumulator so text from an earlier build does not end up at the
                // front of this one.
                this.PrepAddToRecord();
                // Each field is padded to its width and appended with length -1, so AddToRecord
                // adds it unchanged. Every stored value is at most its width, so each field
                // contributes exactly its width and the build totals 553 characters. For example,
                // AccidentNum "A1" becomes "A1" plus 18 spaces at offsets 0–19.
                for (short fields = 0; fields <= (this.tFieldCount - 1); fields++)
                    if (this.tFieldName(fields) != "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(fields).PadRight(this.tFieldLength(fields)), -1);
                    else if (this.tFieldName(fields) == "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(fields), -1);
                // Pads the build up to tFixedRecLen when it is shorter; a longer build would come
                // back uncut.
                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                // Sets the cursor to the first character of the incoming string; this must run
                // before any GetField call.
                this.PrepGetField(value);
                // Slices are taken in index order, each as wide as tFieldLength says, and passed
                // through the setters. Example with a 25-character input: field 0 gets characters
                // 1–20 and field 1 gets 21–23. Field 2 would need 24–26, so Substring throws,
                // GetField returns empty and marks the cursor done, and fields 2–76 are all set to
                // empty. A partial last field is dropped, not kept. Characters after position 553
                // are ignored, and a null input clears every field because the first Substring
                // call throws.
                for (short fields = 0; fields <= (this.tFieldCount - 1); fields++)
                    if (this.tFieldName(fields) != "VarPortion")
                        this.tSetFieldValue(fields, this.GetField(this.tFieldLength(fields)));
                    else if (this.tFieldName(fields) == "VarPortion")
                        this.tSetFieldValue(fields, this.GetField(-1));
            }
        }

        /// <summary>
        /// Sets every field to an empty string through its setter. With AutoTrimFields false, each
        /// field ends up as spaces of its width; with it true, each field is empty.
        /// </summary>
        public void tClearRec()
        {
            // Goes through tSetFieldValue, so each property's width and trim rule still apply to
            // the empty value.
            for (short fields = 0; fields <= (this.tFieldCount - 1); fields++)
                this.tSetFieldValue(fields, string.Empty);
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer and splitting that string into this
        /// one. Only the record text is copied. This instance keeps its own AutoTrimFields, so its
        /// setters trim or pad the copied values by its own mode. A null source, a source with a
        /// different type name, or any exception clears all fields instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only, without namespace. The property is looked
                    // up on this type by reflection and its getter invoked on the source.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer =
                            (string)
                            this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch (Exception)
            {
                // Any exception from the reflection call or the cast clears the record the same
                // way an empty string does.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Field 0, 20 characters at offset 0. Every property setter follows this pattern. A value
        /// longer than the width is cut to its first characters. Otherwise GetAutoTrimmedField
        /// trims it or pads it to the width. With AutoTrimFields false, "123" is stored as "123"
        /// plus 17 spaces. A null value throws at value.Length.
        /// </summary>
        public string AccidentNum
        {
            get { return this._accidentNum; }
            set
            {
                // The cut-off branch skips GetAutoTrimmedField. A 25-character value whose 20th
                // character is a space keeps that space even in trim mode.
                if (value.Length > 20)
                    this._accidentNum = value.Substring(0, 20);
                else
                    this._accidentNum = this.GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field 1, 3 characters at offset 20; a value such as "1234" is stored as "123".
        /// </summary>
        public string UnitNum
        {
            get { return this._unitNum; }
            set
            {
                if (value.Length > 3)
                    this._unitNum = value.Substring(0, 3);
                else
                    this._unitNum = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 2, 3 characters at offset 23. It is stored as text, so no numeric check is made
        /// and any 3 characters are accepted.
        /// </summary>
        public string EstSpeed
        {
            get { return this._estSpeed; }
            set
            {
                if (value.Length > 3)
                    this._estSpeed = value.Substring(0, 3);
                else
                    this._estSpeed = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 3, one character at offset 26. In trim mode a single space is stored as an empty
        /// string, which the record getter pads back to one space.
        /// </summary>
        public string EstDamage
        {
            get { return this._estDamage; }
            set
            {
                if (value.Length > 1)
                    this._estDamage = value.Substring(0, 1);
                else
                    this._estDamage = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 4, one character at offset 27. It starts a run of single-character fields, 4
        /// through 19, at consecutive offsets 27–42. Any longer value keeps only its first
        /// character.
        /// </summary>
        public string DamFrontYN
        {
            get { return this._damFrontYN; }
            set
            {
                if (value.Length > 1)
                    this._damFrontYN = value.Substring(0, 1);
                else
                    this._damFrontYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 5, one character at offset 28.
        /// </summary>
        public string DamPassFrontYN
        {
            get { return this._damPassFrontYN; }
            set
            {
                if (value.Length > 1)
                    this._damPassFrontYN = value.Substring(0, 1);
                else
                    this._damPassFrontYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 6, one character at offset 29.
        /// </summary>
        public string DamPassSideYN
        {
            get { return this._damPassSideYN; }
            set
            {
                if (value.Length > 1)
                    this._damPassSideYN = value.Substring(0, 1);
                else
                    this._damPassSideYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 7, one character at offset 30.
        /// </summary>
        public string DamPassRearYN
        {
            get { return this._damPassRearYN; }
            set
            {
                if (value.Length > 1)
                    this._damPassRearYN = value.Substring(0, 1);
                else
                    this._damPassRearYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 8, one character at offset 31.
        /// </summary>
        public string DamRearYN
        {
            get { return this._damRearYN; }
            set
            {
                if (value.Length > 1)
                    this._damRearYN = value.Substring(0, 1);
                else
                    this._damRearYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 9, one character at offset 32.
        /// </summary>
        public string DamDriverFrontYN
        {
            get { return this._damDriverFrontYN; }
            set
            {
                if (value.Length > 1)
                    this._damDriverFrontYN = value.Substring(0, 1);
                else
                    this._damDriverFrontYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 10, one character at offset 33.
        /// </summary>
        public string DamDriverSideYN
        {
            get { return this._damDriverSideYN; }
            set
            {
                if (value.Length > 1)
                    this._damDriverSideYN = value.Substring(0, 1);
                else
                    this._damDriverSideYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 11, one character at offset 34.
        /// </summary>
        public string DamDriverRearYN
        {
            get { return this._damDriverRearYN; }
            set
            {
                if (value.Length > 1)
                    this._damDriverRearYN = value.Substring(0, 1);
                else
                    this._damDriverRearYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 12, one character at offset 35.
        /// </summary>
        public string DamHoodYN
        {
            get { return this._damHoodYN; }
            set
            {
                if (value.Length > 1)
                    this._damHoodYN = value.Substring(0, 1);
                else
                    this._damHoodYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 13, one character at offset 36.
        /// </summary>
        public string DamRoofYN
        {
            get { return this._damRoofYN; }
            set
            {
                if (value.Length > 1)
                    this._damRoofYN = value.Substring(0, 1);
                else
                    this._damRoofYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 14, one character at offset 37.
        /// </summary>
        public string DamTrunkYN
        {
            get { return this._damTrunkYN; }
            set
            {
                if (value.Length > 1)
                    this._damTrunkYN = value.Substring(0, 1);
                else
                    this._damTrunkYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 15, one character at offset 38.
        /// </summary>
        public string DamUnderCarYN
        {
            get { return this._damUnderCarYN; }
            set
            {
                if (value.Length > 1)
                    this._damUnderCarYN = value.Substring(0, 1);
                else
                    this._damUnderCarYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 16, one character at offset 39.
        /// </summary>
        public string DamTotal
        {
            get { return this._damTotal; }
            set
            {
                if (value.Length > 1)
                    this._damTotal = value.Substring(0, 1);
                else
                    this._damTotal = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 17, one character at offset 40; a value like "AB" is stored as "A".
        /// </summary>
        public string VehType
        {
            get { return this._vehType; }
            set
            {
                if (value.Length > 1)
                    this._vehType = value.Substring(0, 1);
                else
                    this._vehType = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 18, one character at offset 41.
        /// </summary>
        public string DirOfTravel
        {
            get { return this._dirOfTravel; }
            set
            {
                if (value.Length > 1)
                    this._dirOfTravel = value.Substring(0, 1);
                else
                    this._dirOfTravel = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 19, one character at offset 42, the last of the single-character run.
        /// </summary>
        public string ComVehYN
        {
            get { return this._comVehYN; }
            set
            {
                if (value.Length > 1)
                    this._comVehYN = value.Substring(0, 1);
                else
                    this._comVehYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 20, 20 characters at offset 43. It ends at offset 62, right before
        /// OperatorLicRestr.
        /// </summary>
        public string OperatorLicClass
        {
            get { return this._operatorLicClass; }
            set
            {
                if (value.Length > 20)
                    this._operatorLicClass = value.Substring(0, 20);
                else
                    this._operatorLicClass = this.GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field 21, 27 characters at offset 63, the widest field in the record.
        /// </summary>
        public string OperatorLicRestr
        {
            get { return this._operatorLicRestr; }
            set
            {
                if (value.Length > 27)
                    this._operatorLicRestr = value.Substring(0, 27);
                else
                    this._operatorLicRestr = this.GetAutoTrimmedField(value, 27);
            }
        }

        /// <summary>
        /// Field 22, one character at offset 90.
        /// </summary>
        public string OperatorSeatBeltYN
        {
            get { return this._operatorSeatBeltYN; }
            set
            {
                if (value.Length > 1)
                    this._operatorSeatBeltYN = value.Substring(0, 1);
                else
                    this._operatorSeatBeltYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 23, one character at offset 91.
        /// </summary>
        public string OperatorCDL
        {
            get { return this._operatorCDL; }
            set
            {
                if (value.Length > 1)
                    this._operatorCDL = value.Substring(0, 1);
                else
                    this._operatorCDL = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 24, 2 characters at offset 92. It is followed by a 25-character field. The same
        /// 2-then-25 pairing repeats for fields 27–32 and 42–55.
        /// </summary>
        public string AlcTestType
        {
            get { return this._alcTestType; }
            set
            {
                if (value.Length > 2)
                    this._alcTestType = value.Substring(0, 2);
                else
                    this._alcTestType = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 25, 25 characters at offset 94. It ends at 118, so AlcTestResult begins at 94 + 25
        /// = 119.
        /// </summary>
        public string OAlcTestType
        {
            get { return this._oAlcTestType; }
            set
            {
                if (value.Length > 25)
                    this._oAlcTestType = value.Substring(0, 25);
                else
                    this._oAlcTestType = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 26, 3 characters at offset 119.
        /// </summary>
        public string AlcTestResult
        {
            get { return this._alcTestResult; }
            set
            {
                if (value.Length > 3)
                    this._alcTestResult = value.Substring(0, 3);
                else
                    this._alcTestResult = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 27, 2 characters at offset 122.
        /// </summary>
        public string DrugTestType
        {
            get { return this._drugTestType; }
            set
            {
                if (value.Length > 2)
                    this._drugTestType = value.Substring(0, 2);
                else
                    this._drugTestType = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 28, 25 characters at offset 124.
        /// </summary>
        public string ODrugTestType
        {
            get { return this._oDrugTestType; }
            set
            {
                if (value.Length > 25)
                    this._oDrugTestType = value.Substring(0, 25);
                else
                    this._oDrugTestType = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 29, 2 characters at offset 149.
        /// </summary>
        public string DrugTestResult1
        {
            get { return this._drugTestResult1; }
            set
            {
                if (value.Length > 2)
                    this._drugTestResult1 = value.Substring(0, 2);
                else
                    this._drugTestResult1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 30, 25 characters at offset 151.
        /// </summary>
        public string ODrugResult1
        {
            get { return this._oDrugResult1; }
            set
            {
                if (value.Length > 25)
                    this._oDrugResult1 = value.Substring(0, 25);
                else
                    this._oDrugResult1 = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 31, 2 characters at offset 176.
        /// </summary>
        public string DrugTestResult2
        {
            get { return this._drugTestResult2; }
            set
            {
                if (value.Length > 2)
                    this._drugTestResult2 = value.Substring(0, 2);
                else
                    this._drugTestResult2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 32, 25 characters at offset 178.
        /// </summary>
        public string ODrugResult2
        {
            get { return this._oDrugResult2; }
            set
            {
                if (value.Length > 25)
                    this._oDrugResult2 = value.Substring(0, 25);
                else
                    this._oDrugResult2 = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 33, 20 characters at offset 203.
        /// </summary>
        public string Citation3
        {
            get { return this._citation3; }
            set
            {
                if (value.Length > 20)
                    this._citation3 = value.Substring(0, 20);
                else
                    this._citation3 = this.GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field 34, 3 characters at offset 223. It is the first of three 3-character fields at
        /// offsets 223, 226 and 229.
        /// </summary>
        public string ViolationCode1
        {
            get { return this._violationCode1; }
            set
            {
                if (value.Length > 3)
                    this._violationCode1 = value.Substring(0, 3);
                else
                    this._violationCode1 = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 35, 3 characters at offset 226.
        /// </summary>
        public string ViolationCode2
        {
            get { return this._violationCode2; }
            set
            {
                if (value.Length > 3)
                    this._violationCode2 = value.Substring(0, 3);
                else
                    this._violationCode2 = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 36, 3 characters at offset 229.
        /// </summary>
        public string ViolationCode3
        {
            get { return this._violationCode3; }
            set
            {
                if (value.Length > 3)
                    this._violationCode3 = value.Substring(0, 3);
                else
                    this._violationCode3 = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 37, 4 characters at offset 232. It is stored as text, so no year format is
        /// checked.
        /// </summary>
        public string NComTrailerYear
        {
            get { return this._nComTrailerYear; }
            set
            {
                if (value.Length > 4)
                    this._nComTrailerYear = value.Substring(0, 4);
                else
                    this._nComTrailerYear = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 38, 8 characters at offset 236.
        /// </summary>
        public string NComTrailerMake
        {
            get { return this._nComTrailerMake; }
            set
            {
                if (value.Length > 8)
                    this._nComTrailerMake = value.Substring(0, 8);
                else
                    this._nComTrailerMake = this.GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field 39, 8 characters at offset 244.
        /// </summary>
        public string NComTrailerModel
        {
            get { return this._nComTrailerModel; }
            set
            {
                if (value.Length > 8)
                    this._nComTrailerModel = value.Substring(0, 8);
                else
                    this._nComTrailerModel = this.GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field 40, 10 characters at offset 252.
        /// </summary>
        public string NComTrailerPlate
        {
            get { return this._nComTrailerPlate; }
            set
            {
                if (value.Length > 10)
                    this._nComTrailerPlate = value.Substring(0, 10);
                else
                    this._nComTrailerPlate = this.GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 41, 2 characters at offset 262.
        /// </summary>
        public string NComTrailerState
        {
            get { return this._nComTrailerState; }
            set
            {
                if (value.Length > 2)
                    this._nComTrailerState = value.Substring(0, 2);
                else
                    this._nComTrailerState = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 42, 2 characters at offset 264; it starts the seven 2-then-25 pairs that run
        /// through field 55.
        /// </summary>
        public string OperCondition1
        {
            get { return this._operCondition1; }
            set
            {
                if (value.Length > 2)
                    this._operCondition1 = value.Substring(0, 2);
                else
                    this._operCondition1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 43, 25 characters at offset 266.
        /// </summary>
        public string OOperCondition1
        {
            get { return this._oOperCondition1; }
            set
            {
                if (value.Length > 25)
                    this._oOperCondition1 = value.Substring(0, 25);
                else
                    this._oOperCondition1 = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 44, 2 characters at offset 291.
        /// </summary>
        public string OperCondition2
        {
            get { return this._operCondition2; }
            set
            {
                if (value.Length > 2)
                    this._operCondition2 = value.Substring(0, 2);
                else
                    this._operCondition2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 45, 25 characters at offset 293.
        /// </summary>
        public string OOperCondition2
        {
            get { return this._oOperCondition2; }
            set
            {
                if (value.Length > 25)
                    this._oOperCondition2 = value.Substring(0, 25);
                else
                    this._oOperCondition2 = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 46, 2 characters at offset 318.
        /// </summary>
        public string OperContrib1
        {
            get { return this._operContrib1; }
            set
            {
                if (value.Length > 2)
                    this._operContrib1 = value.Substring(0, 2);
                else
                    this._operContrib1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 47, 25 characters at offset 320.
        /// </summary>
        public string OOperContrib1
        {
            get { return this._oOperContrib1; }
            set
            {
                if (value.Length > 25)
                    this._oOperContrib1 = value.Substring(0, 25);
                else
                    this._oOperContrib1 = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 48, 2 characters at offset 345.
        /// </summary>
        public string OperContrib2
        {
            get { return this._operContrib2; }
            set
            {
                if (value.Length > 2)
                    this._operContrib2 = value.Substring(0, 2);
                else
                    this._operContrib2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 49, 25 characters at offset 347.
        /// </summary>
        public string OOperContrib2
        {
            get { return this._oOperContrib2; }
            set
            {
                if (value.Length > 25)
                    this._oOperContrib2 = value.Substring(0, 25);
                else
                    this._oOperContrib2 = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 50, 2 characters at offset 372.
        /// </summary>
        public string DefectiveEquip1
        {
            get { return this._defectiveEquip1; }
            set
            {
                if (value.Length > 2)
                    this._defectiveEquip1 = value.Substring(0, 2);
                else
                    this._defectiveEquip1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 51, 25 characters at offset 374.
        /// </summary>
        public string ODefectiveEquip1
        {
            get { return this._oDefectiveEquip1; }
            set
            {
                if (value.Length > 25)
                    this._oDefectiveEquip1 = value.Substring(0, 25);
                else
                    this._oDefectiveEquip1 = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 52, 2 characters at offset 399.
        /// </summary>
        public string DefectiveEquip2
        {
            get { return this._defectiveEquip2; }
            set
            {
                if (value.Length > 2)
                    this._defectiveEquip2 = value.Substring(0, 2);
                else
                    this._defectiveEquip2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 53, 25 characters at offset 401.
        /// </summary>
        public string ODefectiveEquip2
        {
            get { return this._oDefectiveEquip2; }
            set
            {
                if (value.Length > 25)
                    this._oDefectiveEquip2 = value.Substring(0, 25);
                else
                    this._oDefectiveEquip2 = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 54, 2 characters at offset 426.
        /// </summary>
        public string DefectiveEquip3
        {
            get { return this._defectiveEquip3; }
            set
            {
                if (value.Length > 2)
                    this._defectiveEquip3 = value.Substring(0, 2);
                else
                    this._defectiveEquip3 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 55, 25 characters at offset 428. It ends at 452, the last of the paired fields.
        /// </summary>
        public string ODefectiveEquip3
        {
            get { return this._oDefectiveEquip3; }
            set
            {
                if (value.Length > 25)
                    this._oDefectiveEquip3 = value.Substring(0, 25);
                else
                    this._oDefectiveEquip3 = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 56, 8 characters at offset 453. It is stored as plain text, so no date format is
        /// checked and any 8 characters are accepted.
        /// </summary>
        public string CreatedDate
        {
            get { return this._createdDate; }
            set
            {
                if (value.Length > 8)
                    this._createdDate = value.Substring(0, 8);
                else
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field 57, 4 characters at offset 461; as with the date, no time format is checked.
        /// </summary>
        public string CreatedTime
        {
            get { return this._createdTime; }
            set
            {
                if (value.Length > 4)
                    this._createdTime = value.Substring(0, 4);
                else
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 58, 7 characters at offset 465.
        /// </summary>
        public string CreatedID
        {
            get { return this._createdID; }
            set
            {
                if (value.Length > 7)
                    this._createdID = value.Substring(0, 7);
                else
                    this._createdID = this.GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field 59, 8 characters at offset 472. Like CreatedDate, it is only capped and trimmed or
        /// padded.
        /// </summary>
        public string ModifiedDate
        {
            get { return this._modifiedDate; }
            set
            {
                if (value.Length > 8)
                    this._modifiedDate = value.Substring(0, 8);
                else
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field 60, 4 characters at offset 480.
        /// </summary>
        public string ModifiedTime
        {
            get { return this._modifiedTime; }
            set
            {
                if (value.Length > 4)
                    this._modifiedTime = value.Substring(0, 4);
                else
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 61, 7 characters at offset 484.
        /// </summary>
        public string ModifiedID
        {
            get { return this._modifiedID; }
            set
            {
                if (value.Length > 7)
                    this._modifiedID = value.Substring(0, 7);
                else
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field 62, one character at offset 491.
        /// </summary>
        public string OperatorUnoccupiedYN
        {
            get { return this._operatorUnoccupiedYN; }
            set
            {
                if (value.Length > 1)
                    this._operatorUnoccupiedYN = value.Substring(0, 1);
                else
                    this._operatorUnoccupiedYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 63, one character at offset 492.
        /// </summary>
        public string ATVyn
        {
            get { return this._aTVyn; }
            set
            {
                if (value.Length > 1)
                    this._aTVyn = value.Substring(0, 1);
                else
                    this._aTVyn = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 64, one character at offset 493.
        /// </summary>
        public string SnowmobileYN
        {
            get { return this._snowmobileYN; }
            set
            {
                if (value.Length > 1)
                    this._snowmobileYN = value.Substring(0, 1);
                else
                    this._snowmobileYN = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 65, one character at offset 494.
        /// </summary>
        public string TowedDisablingDamage
        {
            get { return this._towedDisablingDamage; }
            set
            {
                if (value.Length > 1)
                    this._towedDisablingDamage = value.Substring(0, 1);
                else
                    this._towedDisablingDamage = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 66, 2 characters at offset 495.
        /// </summary>
        public string DrugTestResult3
        {
            get { return this._drugTestResult3; }
            set
            {
                if (value.Length > 2)
                    this._drugTestResult3 = value.Substring(0, 2);
                else
                    this._drugTestResult3 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 67, 2 characters at offset 497.
        /// </summary>
        public string DrugTestResult4
        {
            get { return this._drugTestResult4; }
            set
            {
                if (value.Length > 2)
                    this._drugTestResult4 = value.Substring(0, 2);
                else
                    this._drugTestResult4 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 68, 2 characters at offset 499. It is the first of four 2-character fields at
        /// offsets 499, 501, 503 and 505.
        /// </summary>
        public string Event1
        {
            get { return this._event1; }
            set
            {
                if (value.Length > 2)
                    this._event1 = value.Substring(0, 2);
                else
                    this._event1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 69, 2 characters at offset 501.
        /// </summary>
        public string Event2
        {
            get { return this._event2; }
            set
            {
                if (value.Length > 2)
                    this._event2 = value.Substring(0, 2);
                else
                    this._event2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 70, 2 characters at offset 503.
        /// </summary>
        public string Event3
        {
            get { return this._event3; }
            set
            {
                if (value.Length > 2)
                    this._event3 = value.Substring(0, 2);
                else
                    this._event3 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 71, 2 characters at offset 505.
        /// </summary>
        public string Event4
        {
            get { return this._event4; }
            set
            {
                if (value.Length > 2)
                    this._event4 = value.Substring(0, 2);
                else
                    this._event4 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 72, one character at offset 507.
        /// </summary>
        public string CrashPlateType
        {
            get { return this._crashPlateType; }
            set
            {
                if (value.Length > 1)
                    this._crashPlateType = value.Substring(0, 1);
                else
                    this._crashPlateType = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 73, 10 characters at offset 508. It is the first of three 10-character fields at
        /// offsets 508, 518 and 528.
        /// </summary>
        public string ViolationLongCode1
        {
            get { return this._violationLongCode1; }
            set
            {
                if (value.Length > 10)
                    this._violationLongCode1 = value.Substring(0, 10);
                else
                    this._violationLongCode1 = this.GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 74, 10 characters at offset 518.
        /// </summary>
        public string ViolationLongCode2
        {
            get { return this._violationLongCode2; }
            set
            {
                if (value.Length > 10)
                    this._violationLongCode2 = value.Substring(0, 10);
                else
                    this._violationLongCode2 = this.GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 75, 10 characters at offset 528.
        /// </summary>
        public string ViolationLongCode3
        {
            get { return this._violationLongCode3; }
            set
            {
                if (value.Length > 10)
                    this._violationLongCode3 = value.Substring(0, 10);
                else
                    this._violationLongCode3 = this.GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 76, 15 characters at offset 538. It ends at offset 552, the last character of the
        /// 553-character record.
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set
            {
                if (value.Length > 15)
                    this._filler = value.Substring(0, 15);
                else
                    this._filler = this.GetAutoTrimmedField(value, 15);
            }
        }
        #endregion

        #region field modifiers

        /// <summary>
        /// Callers pass it only values no longer than the width. In trim mode it removes leading
        /// and trailing whitespace, so "  7" becomes "7". Otherwise it pads on the right to the
        /// width, so "7" with width 3 becomes "7  ". It never shortens a value, which is why each
        /// setter cuts long values before calling it.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        #endregion

        #region record buffer functions
        /// <summary>
        /// Starts a new build; it must run before the first AddToRecord of each build.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field to that width before appending it. Zero or a negative
        /// length, which is what tRecBuffer passes, appends the field unchanged. PadRight never
        /// shortens, so a field longer than the length is appended whole.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else
                this._recordToBuild += field;
        }

        /// <summary>
        /// Stores the string to split and points the cursor at its first character. Every split
        /// must start here, because GetField only moves the cursor forward.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based, so 1 means the first character.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the stored record and advances the cursor. A positive length
        /// takes exactly that many characters; zero or negative takes everything left. Once the
        /// cursor is -1, or if a slice runs past the end, it returns an empty string for this call
        /// and all later ones until PrepGetField runs again.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var returnField = string.Empty;

            try
            {
                // Skips reading when the cursor is 0 (never prepared) or -1 (used up), leaving the
                // empty result.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, hence the -1. Example: with the cursor at 21 and
                        // length 3, 0-based characters 20–22 are returned and the cursor moves to
                        // 24.
                        returnField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Moving past the last character marks the record used up. For a
                        // 553-character record this happens right after field 76, when the cursor
                        // becomes 554.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        // Takes the rest of the string and marks the record used up.
                        returnField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the stored string is null.
                // Either way the cursor is marked used up, so every later field reads as empty.
                this._nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// Pads the build with spaces up to smallestLength when it is shorter. A build at or over
        /// that length, or any build when smallestLength is zero or negative, is returned
        /// unchanged. Example: a 550-character build with 553 gains three trailing spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var returnRecord = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                // PadRight already yields exactly smallestLength characters here, so the Substring
                // keeps the whole padded string.
                if (smallestLength > 0)
                    returnRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnRecord = this._recordToBuild;
            }
            else
                returnRecord = this._recordToBuild;
            return returnRecord;
        }
        #endregion
    }
}
