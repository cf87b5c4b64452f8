using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// One 70-character run order record held as 14 named fields. Values can be set one field at a
    /// time, or all at once through tRecBuffer, which joins and splits the record by field width.
    /// </summary>
    [System.Serializable]
    public class Runorder : IDisposable, IZalveroCommonObject
    {
        //The fixed output length for the Record Buffer.
        private short _fixedRecordLength = 70;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reassigning the buffer to itself rebuilds the record from the current values and
                // parses it back through every property setter, so the new setting is applied to
                // values already held. The flag is set first so the reparse sees it. With trimming
                // turned on, a Jur held as "AB " comes back as "AB".
                tRecBuffer = tRecBuffer;
            }
        }

        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        //Notice - Auto-generated code - do not change
        /*
* 
Structure Builder Definition saved in file:
<StructureBuilder structureName="Runorder" structureClass="Runorder" referenceNamespace="System" languageType="C#" isFixedLengthStructure="true" fixedStructureLength="70" generateCommentsForCodeGenEntireRecordLength="70" useSummaryCommentsWithAfterFieldNotes="false" firstVisibleField="Filler" hideFieldCodeGenEntireRecordLength="true" generateCommentsForCodeGenHiddenFieldsLength="18" hideFieldCodeGenHiddenFieldsLength="true" hideFieldESCallBatchFiller="true" firstHiddenField="Filler" generateRecBufferPropertyInFieldCountRegion="false">
  <StructureField fieldName="CardType" fieldType="string" fieldLength="1" fieldStartPosition="0" defaultValue="" fieldDescription="The type of card this is LST,DIS,F,S,Q or D." />
  <StructureField fieldName="SiteOrDistrict" fieldType="string" fieldLength="10" fieldStartPosition="1" defaultValue="" fieldDescription="The Site or District code this Runorder (and any subsequent Runorders following this one) are for." />
  <StructureField fieldName="Jur" fieldType="string" fieldLength="3" fieldStartPosition="11" defaultValue="" fieldDescription="The Jurisdiction code this Runorder follows." />
  <StructureField fieldName="Reason" fieldType="string" fieldLength="4" fieldStartPosition="14" defaultValue="" fieldDescription="The Response code this Runorder follows." />
  <StructureField fieldName="ApparatusType" fieldType="string" fieldLength="1" fieldStartPosition="18" defaultValue="" fieldDescription="The Apparatus type code this Runorder follows." />
  <StructureField fieldName="AlarmNum" fieldType="string" fieldLength="2" fieldStartPosition="19" defaultValue="" fieldDescription="The Alarm Number of this Runorder follows." />
  <StructureField fieldName="DegradedMode" fieldType="string" fieldLength="2" fieldStartPosition="21" defaultValue="" fieldDescription="The Degraded Mode the system was in when the Runorder was issued." />
  <StructureField fieldName="DayTime" fieldType="string" fieldLength="2" fieldStartPosition="23" defaultValue="" fieldDescription="Indicates if the Runorder was issued during the Day,Night or Twilight." />
  <StructureField fieldName="Station" fieldType="string" fieldLength="7" fieldStartPosition="25" defaultValue="" fieldDescription="The specific Station this Runorder pertains to." />
  <StructureField fieldName="StationSlot" fieldType="string" fieldLength="1" fieldStartPosition="32" defaultValue="" fieldDescription="The specific station slot this Runorder pertains to, if any." />
  <StructureField fieldName="ModifiedDate" fieldType="string" fieldLength="8" fieldStartPosition="33" defaultValue="" fieldDescription="The date this Runorder was last modified." />
  <StructureField fieldName="ModifiedTime" fieldType="string" fieldLength="4" fieldStartPosition="41" defaultValue="" fieldDescription="The time this Runorder was last modified." />
  <StructureField fieldName="ModifiedID" fieldType="string" fieldLength="7" fieldStartPosition="45" defaultValue="" fieldDescription="The ID of the person who last modified this Runorder." />
  <StructureField fieldName="Filler" fieldType="string" fieldLength="18" fieldStartPosition="52" defaultValue="" fieldDescription="For future expansion." />
</StructureBuilder>
*/
        //Field Count
        private int _fieldCount = 14;

        //Field Count Ends
        public int tFieldCount
        {
            // Every loop over the fields runs from 0 to this count minus one, so it must match the
            // number of cases in the field switches.
            get { return _fieldCount; }
        }

        //tFixedRecLen. Data must be padded to this length. This is defined in the Structure Builder Project Settings as well.
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        //tRecBuffer. This is the storage accessor. Pass these into the appropriate routine.
        //Begin Record Buffer
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // Building joins the fields in index order, each padded to its width. Setters
                // never store more than the width, so the result is exactly 70 characters:
                // 1+10+3+4+1+2+2+2+7+1+8+4+7+18.
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldIndex), -1);
                    }
                }
                // Pads to 70 only when the record is shorter and never cuts a longer one, so
                // tFixedRecLen has to stay equal to the sum of the field widths.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Splitting walks the fields in index order and cuts each one by its length alone;
                // tFieldStartPosition is never read. Characters past position 70 are ignored. A
                // null or empty record leaves every field empty, or padded to its width when
                // trimming is off.
                PrepGetField(value);
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        tSetFieldValue(fieldIndex, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// The type of card this is LST,DIS,F,S,Q or D.
        /// </summary>
        public string CardType
        {
            get { return _cardType; }
            set
            {
                // Setting null throws here. A value longer than the width is cut and never
                // trimmed. The width is 1, so "LST" is stored as "L".
                if (value.Length > 1)
                {
                    _cardType = value.Substring(0, 1);
                }
                else
                {
                    // Values within the width are trimmed when AutoTrimFields is on and otherwise
                    // padded with spaces to the width.
                    _cardType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _cardType = string.Empty;


        /// <summary>
        /// The Site or District code this Runorder (and any subsequent Runorders following this one) are for.
        /// </summary>
        public string SiteOrDistrict
        {
            get { return _siteOrDistrict; }
            set
            {
                if (value.Length > 10)
                {
                    _siteOrDistrict = value.Substring(0, 10);
                }
                else
                {
                    _siteOrDistrict = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _siteOrDistrict = string.Empty;


        /// <summary>
        /// The Jurisdiction code this Runorder follows.
        /// </summary>
        public string Jur
        {
            get { return _jur; }
            set
            {
                // Cut values skip trimming even when AutoTrimFields is on: "  AB" becomes "  A",
                // not "AB".
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        private string _jur = string.Empty;


        /// <summary>
        /// The Response code this Runorder follows.
        /// </summary>
        public string Reason
        {
            get { return _reason; }
            set
            {
                if (value.Length > 4)
                {
                    _reason = value.Substring(0, 4);
                }
                else
                {
                    _reason = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _reason = string.Empty;


        /// <summary>
        /// The Apparatus type code this Runorder follows.
        /// </summary>
        public string ApparatusType
        {
            get { return _apparatusType; }
            set
            {
                if (value.Length > 1)
                {
                    _apparatusType = value.Substring(0, 1);
                }
                else
                {
                    _apparatusType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _apparatusType = string.Empty;


        /// <summary>
        /// The Alarm Number of this Runorder follows.
        /// </summary>
        public string AlarmNum
        {
            get { return _alarmNum; }
            set
            {
                if (value.Length > 2)
                {
                    _alarmNum = value.Substring(0, 2);
                }
                else
                {
                    _alarmNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _alarmNum = string.Empty;


        /// <summary>
        /// The Degraded Mode the system was in when the Runorder was issued.
        /// </summary>
        public string DegradedMode
        {
            get { return _degradedMode; }
            set
            {
                if (value.Length > 2)
                {
                    _degradedMode = value.Substring(0, 2);
                }
                else
                {
                    _degradedMode = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _degradedMode = string.Empty;


        /// <summary>
        /// Indicates if the Runorder was issued during the Day,Night or Twilight.
        /// </summary>
        public string DayTime
        {
            get { return _dayTime; }
            set
            {
                if (value.Length > 2)
                {
                    _dayTime = value.Substring(0, 2);
                }
                else
                {
                    _dayTime = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _dayTime = string.Empty;


        /// <summary>
        /// The specific Station this Runorder pertains to.
        /// </summary>
        public string Station
        {
            get { return _station; }
            set
            {
                if (value.Length > 7)
                {
                    _station = value.Substring(0, 7);
                }
                else
                {
                    _station = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _station = string.Empty;


        /// <summary>
        /// The specific station slot this Runorder pertains to, if any.
        /// </summary>
        public string StationSlot
        {
            get { return _stationSlot; }
            set
            {
                if (value.Length > 1)
                {
                    _stationSlot = value.Substring(0, 1);
                }
                else
                {
                    _stationSlot = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _stationSlot = string.Empty;


        /// <summary>
        /// The date this Runorder was last modified.
        /// </summary>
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
        private string _modifiedDate = string.Empty;


        /// <summary>
        /// The time this Runorder was last modified.
        /// </summary>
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
        private string _modifiedTime = string.Empty;


        /// <summary>
        /// The ID of the person who last modified this Runorder.
        /// </summary>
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
        private string _modifiedID = string.Empty;


        /// <summary>
        /// For future expansion.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 18)
                {
                    _filler = value.Substring(0, 18);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 18);
                }
            }
        }
        private string _filler = string.Empty;



        public Runorder()
        {
        }

        /// <summary>
        /// Holds no resources; disposing only sets the flag, and a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            //Do not change this code. Put cleanup code in Dispose(bool disposing) below.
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

        //Notice - Auto-generated code - do not change 
        public string tFieldName(short fieldNumber)
        {
            // The order of these cases is the order of the fields in the record.
            switch (fieldNumber)
            {
                case 0: return "CardType";
                case 1: return "SiteOrDistrict";
                case 2: return "Jur";
                case 3: return "Reason";
                case 4: return "ApparatusType";
                case 5: return "AlarmNum";
                case 6: return "DegradedMode";
                case 7: return "DayTime";
                case 8: return "Station";
                case 9: return "StationSlot";
                case 10: return "ModifiedDate";
                case 11: return "ModifiedTime";
                case 12: return "ModifiedID";
                case 13: return "Filler";
                default: return string.Empty;
            }
        }

        //Notice - Auto-generated code - do not change 
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CardType": return 0;
                case "SiteOrDistrict": return 1;
                case "Jur": return 2;
                case "Reason": return 3;
                case "ApparatusType": return 4;
                case "AlarmNum": return 5;
                case "DegradedMode": return 6;
                case "DayTime": return 7;
                case "Station": return 8;
                case "StationSlot": return 9;
                case "ModifiedDate": return 10;
                case "ModifiedTime": return 11;
                case "ModifiedID": return 12;
                case "Filler": return 13;
                // The match is exact and case-sensitive; any other name returns -1.
                default: return -1;
            }
        }

        //Notice - Auto-generated code - do not change 
        public short tFieldStartPosition(short fieldNumber)
        {
            // Start positions are 0-based, while the parsing cursor counts from 1. Each start is
            // the previous start plus the previous length; for example, Station 25 = DayTime 23 +
            // 2. The buffer code does not read this table, so it must be kept in step with
            // tFieldLength by hand. An unknown index also returns 0, the same as CardType.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 11;
                case 3: return 14;
                case 4: return 18;
                case 5: return 19;
                case 6: return 21;
                case 7: return 23;
                case 8: return 25;
                case 9: return 32;
                case 10: return 33;
                case 11: return 41;
                case 12: return 45;
                case 13: return 52;
                default: return 0;
            }
        }

        //Notice - Auto-generated code - do not change 
        public short tFieldLength(short fieldNumber)
        {
            // These widths alone decide where each field is cut and how far it is padded, so
            // changing one shifts every later field. An unknown index returns 0.
            switch (fieldNumber)
            {
                case 0: return 1;
                case 1: return 10;
                case 2: return 3;
                case 3: return 4;
                case 4: return 1;
                case 5: return 2;
                case 6: return 2;
                case 7: return 2;
                case 8: return 7;
                case 9: return 1;
                case 10: return 8;
                case 11: return 4;
                case 12: return 7;
                case 13: return 18;
                default: return 0;
            }
        }

        //Notice - Auto-generated code - do not change 
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return CardType;
                case 1: return SiteOrDistrict;
                case 2: return Jur;
                case 3: return Reason;
                case 4: return ApparatusType;
                case 5: return AlarmNum;
                case 6: return DegradedMode;
                case 7: return DayTime;
                case 8: return Station;
                case 9: return StationSlot;
                case 10: return ModifiedDate;
                case 11: return ModifiedTime;
                case 12: return ModifiedID;
                case 13: return Filler;
                default: return string.Empty;
            }
        }

        //Notice - Auto-generated code - do not change 
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An index outside 0 to 13 is ignored.
            switch (fieldNumber)
            {
                case 0: CardType = fieldValue; break;
                case 1: SiteOrDistrict = fieldValue; break;
                case 2: Jur = fieldValue; break;
                case 3: Reason = fieldValue; break;
                case 4: ApparatusType = fieldValue; break;
                case 5: AlarmNum = fieldValue; break;
                case 6: DegradedMode = fieldValue; break;
                case 7: DayTime = fieldValue; break;
                case 8: Station = fieldValue; break;
                case 9: StationSlot = fieldValue; break;
                case 10: ModifiedDate = fieldValue; break;
                case 11: ModifiedTime = fieldValue; break;
                case 12: ModifiedID = fieldValue; break;
                case 13: Filler = fieldValue; break;
            }
        }

        //Notice - Auto-generated code - do not change 
        public void tClearRec()
        {
            // With trimming off, each field becomes spaces of its width; with it on, each becomes
            // empty. tRecBuffer returns 70 spaces either way.
            for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
            {
                tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        //Notice - Auto-generated code - do not change 
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. A source of another class with the
                    // same name passes this check, but GetValue then fails on it and the catch
                    // clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The copy goes through the padded buffer, so the values are trimmed or
                        // padded by this object's AutoTrimFields, not by the source's.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A null source, a source of another type, or any failure while copying
                        // clears every field rather than keeping the old values.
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

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim also removes leading spaces, so " 7" is stored as "7". It is padded on the
                // right again only when the record is built.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens, so callers cut over-length values before calling this.
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based. A value of -1 means the record is used up and later fields
            // come back empty.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A field that runs past the end of a short record throws here and comes
                        // back empty, and so does every later field, even if some of its
                        // characters were present. With a 20-character record, AlarmNum asks for
                        // 0-based positions 19 and 20, gets nothing, and the cursor drops to -1.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the end it becomes -1, so the remaining fields
                        // come back empty without calling Substring. For an exact 70-character
                        // record this happens after Filler, when the cursor reaches 71.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Also reached when the record is null, which clears the remaining fields the same
                // way a short record does.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            string tempRec = string.Empty;
            // record is free form unless it is smaller than the fixed length or smaller than the specified
            // smallestLength (which will overrule the fixed length if it is bigger)
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tempRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempRec = _recordToBuild;
                }
            }
            else
            {
                tempRec = _recordToBuild;
            }
            return tempRec;
        }

    }
}
