/*
 * Converts between one 170-character fixed-width text record and eight named string fields, with
 * no variable-length tail. Reading tRecBuffer pads each stored value to its width and concatenates
 * indexes 0 to 7. Writing it walks the same indexes with a one-based cursor, cutting each width
 * off the input, so anything past character 170 is ignored. Every assignment, parsing included,
 * goes through a property setter that truncates long values and pads or trims short ones per
 * AutoTrimFields. tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue share one numbering
 * that both buffer loops rely on.
 */
#region Using
using System;
#endregion
namespace QuaveVik.Zalvero.Common.Objects
{
    #region Class
    [Serializable]
    public class XARegDef : IDisposable, IZalveroCommonObject
    {
#region Auto-Generated-Code
        #region Fields
        private bool _disposed;
        /// <summary>
        /// False by default, so short values are blank-padded to their field width.
        /// </summary>
        private bool _autoTrimFields;

        private string _recordToSplit;
        
        /// <summary>
        /// One-based read position in _recordToSplit; -1 once the input is used up or unreadable,
        /// after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        
        /// <summary>
        /// Cleared by PrepAddToRecord and filled field by field during one read of tRecBuffer.
        /// </summary>
        private string _recordToBuild;
        #endregion
        #region Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag changes before the round trip so the record, serialized and parsed
                // again, passes each field through its setter under the new mode. Turning trimming
                // on makes an OrigDefID of "X" plus 19 blanks just "X"; turning it off pads it
                // back to 20.
                _autoTrimFields = value;
                //Do this to refresh all fields.
                tRecBuffer = this.tRecBuffer;
            }
        }
    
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
                string entireRecord = string.Empty;
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // tFieldName never returns "VarPortion" for indexes 0 to 7, so every field
                    // here takes the padded branch.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // The padded fields total 170 characters, so GetRecord returns the built text
                // unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The eight widths are cut in order; text past character 170 is never read, and a
                // shorter input empties the field where it runs out and every field after it.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }
        public string XARegionID 
        {
            get { return _xARegionID; }
            set
            {
                // Values over 20 characters are cut to the first 20 regardless of trim mode;
                // shorter or equal ones go to GetAutoTrimmedField, and null throws on Length.
                if (value.Length > 20)
                    _xARegionID = value.Substring(0, 20);
                else
                    _xARegionID = GetAutoTrimmedField(value, 20);
            }
        }
        public string XARegionDesc 
        {
            get { return _xARegionDesc; }
            set
            {
                if (value.Length > 75)
                    _xARegionDesc = value.Substring(0, 75);
                else
                    _xARegionDesc = GetAutoTrimmedField(value, 75);
            }
        }
        public string OrigDefID 
        {
            get { return _origDefID; }
            set
            {
                if (value.Length > 20)
                    _origDefID = value.Substring(0, 20);
                else
                    _origDefID = GetAutoTrimmedField(value, 20);
            }
        }
        /// <summary>
        /// Width 1: "YES" is stored as "Y"; an empty value becomes one blank, or stays empty when
        /// trimming.
        /// </summary>
        public string ActiveAI 
        {
            get { return _activeAI; }
            set
            {
                if (value.Length > 1)
                    _activeAI = value.Substring(0, 1);
                else
                    _activeAI = GetAutoTrimmedField(value, 1);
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
        public string Filler 
        {
            get { return _filler; }
            set
            {
                if (value.Length > 35)
                    _filler = value.Substring(0, 35);
                else
                    _filler = GetAutoTrimmedField(value, 35);
            }
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// 20+75+20+1+8+4+7+35 = 170, the full record length.
        /// </summary>
        private short _fixedRecordLength = 170;
        /// <summary>
        /// Eight, matching the cases 0 to 7 in every lookup below.
        /// </summary>
        private int _fieldCount = 8;
        private string _xARegionID = string.Empty;
        private string _xARegionDesc = string.Empty;
        private string _origDefID = string.Empty;
        private string _activeAI = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        #endregion
    
        #region Method
        public XARegDef()
        {
        }
        #region IDisposable Members
        /// <summary>
        /// Only marks the instance disposed; nothing is released.
        /// </summary>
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
        #endregion

        #region ZalveroRecord Members
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "XARegionID";
                case 1:
                    return "XARegionDesc";
                case 2:
                    return "OrigDefID";
                case 3:
                    return "ActiveAI";
                case 4:
                    return "ModifiedDate";
                case 5:
                    return "ModifiedTime";
                case 6:
                    return "ModifiedID";
                case 7:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "XARegionID":
                    return 0;
                case "XARegionDesc":
                    return 1;
                case "OrigDefID":
                    return 2;
                case "ActiveAI":
                    return 3;
                case "ModifiedDate":
                    return 4;
                case "ModifiedTime":
                    return 5;
                case "ModifiedID":
                    return 6;
                case "Filler":
                    return 7;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width, e.g. ActiveAI at
        /// 115 = 95 + 20; the buffer setter's one-based cursor reads it at 116.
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
                    return 95;
                case 3:
                    return 115;
                case 4:
                    return 116;
                case 5:
                    return 124;
                case 6:
                    return 128;
                case 7:
                    return 135;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The property setters hard-code these same widths, and the offsets and _fixedRecordLength
        /// are their running sums; change them together.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 75;
                case 2:
                    return 20;
                case 3:
                    return 1;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 35;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return XARegionID;
                case 1:
                    return XARegionDesc;
                case 2:
                    return OrigDefID;
                case 3:
                    return ActiveAI;
                case 4:
                    return ModifiedDate;
                case 5:
                    return ModifiedTime;
                case 6:
                    return ModifiedID;
                case 7:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigning through the properties applies each width and trim rule; any other index is
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch(fieldNumber)
            {
                case 0:
                    XARegionID = fieldValue;
                    break;
                case 1:
                    XARegionDesc = fieldValue;
                    break;
                case 2:
                    OrigDefID = fieldValue;
                    break;
                case 3:
                    ActiveAI = fieldValue;
                    break;
                case 4:
                    ModifiedDate = fieldValue;
                    break;
                case 5:
                    ModifiedTime = fieldValue;
                    break;
                case 6:
                    ModifiedID = fieldValue;
                    break;
                case 7:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Resets indexes 0 to 7 through their setters, so with trimming off each field holds
        /// blanks of its full width.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Copies by text: the source's tRecBuffer is read by reflection and parsed here, so this
        /// instance's trim mode shapes the copied values.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared; a same-named type of another kind makes
                    // GetValue throw, which the catch turns into a cleared record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = ((string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // A failed copy leaves every field as parsing an empty string leaves it, the same
                // as tClearRec.
                tRecBuffer = string.Empty;
            }
        }
        #endregion



        #region Private Methods
        /// <summary>
        /// Reached only for values no longer than the width, so padding stops exactly at the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads without truncating; the tRecBuffer getter passes -1 after padding
        /// each value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += (field.PadRight(fieldLength));
            else
                _recordToBuild += (field);
        }

        /// <summary>
        /// Must run before GetField; the cursor starts at 1 because GetField subtracts 1 for
        /// Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    // Every width in this record is positive, so the buffer setter takes this
                    // branch for each field.
                    if (fieldLength > 0)
                    {
                        // For Filler the cursor is 136: Substring(135, 35) takes characters 135 to
                        // 169 and the cursor moves to 171.
                        field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With exactly 170 characters, 171 exceeds 170 and the cursor becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null input or one ending inside a field lands here; that field and all later
                // ones come back empty. With 150 characters, Filler needs up to character 169 and
                // fails, so only Filler is empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Pads output shorter than smallestLength up to it and returns longer output unchanged; a
        /// length of 0 or less disables padding.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string entireRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {   //Pad to at least the Fixed Record Length portion.
                if (smallestLength > 0)
                    entireRecord = (_recordToBuild.PadRight(smallestLength).Substring(0, smallestLength));
                else
                    entireRecord = (_recordToBuild);
            }
            else
                entireRecord = (_recordToBuild);
            return entireRecord;
        }
        #endregion
        #endregion
#endregion
    }
    #endregion
}
