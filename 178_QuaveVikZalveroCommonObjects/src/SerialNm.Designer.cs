using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class SerialNm : IDisposable, IZalveroCommonObject
    {
        #region Structure Support

        private bool _disposed;



        /// <summary>
        /// Indicates whether textbox type fields are trimmed upon access.
        /// </summary>
        /// <returns></returns>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                //Perform a structure for format given this change.
                tRecBuffer = tRecBuffer;
            }
        }
        
        /// <summary>
        /// Returns the number of fields in this structure.
        /// </summary>
        /// <returns></returns>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }



        /// <summary>
        /// Returns the fixed record length for this record.
        /// </summary>
        /// <returns></returns>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }



        /// <summary>
        /// Returns the conerstrtuceted fields as one single contiguous string.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (Int16 fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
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

                return GetRecord(tFixedRecLen);
            }

            set
            {
                PrepGetField(value);

                for (Int16 fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    else if (tFieldName(fieldIndex) == "VarPortion")
                        tSetFieldValue(fieldIndex, GetField(-1));
                }
            }
        }

        #endregion



        /// <summary>
        /// Cleans up this structure.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }



        /// <summary>
        /// Cleans up this structure.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }



        /// <summary>
        /// Returns the name of the field associated with the index.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "SystemCode";
                case 1: return "SerialNum";
                case 2: return "CompanyName";
                case 3: return "QuestID";
                case 4: return "QuestLocation";
                case 5: return "ModifiedDate";
                case 6: return "ModifiedTime";
                case 7: return "ModifiedID";
                case 8: return "CreatedDate";
                case 9: return "CreatedTime";
                case 10: return "CreatedID";
                case 11: return "CustomerAddedDate";
                case 12: return "State";
                case 13: return "Filler";
                case 14: return "VarPortion";
                default: return string.Empty;
            }
        }



        /// <summary>
        /// Returns the index of the field associated with the name.
        /// Invalid fields return a -1;
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "SystemCode": return 0;
                case "SerialNum": return 1;
                case "CompanyName": return 2;
                case "QuestID": return 3;
                case "QuestLocation": return 4;
                case "ModifiedDate": return 5;
                case "ModifiedTime": return 6;
                case "ModifiedID": return 7;
                case "CreatedDate": return 8;
                case "CreatedTime": return 9;
                case "CreatedID": return 10;
                case "CustomerAddedDate": return 11;
                case "State": return 12;
                case "Filler": return 13;
                case "VarPortion": return 14;
                default: return -1;
            }
        }



        /// <summary>
        /// Returns the strating position for the field given the Index number.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 3;
                case 2: return 11;
                case 3: return 111;
                case 4: return 118;
                case 5: return 120;
                case 6: return 128;
                case 7: return 132;
                case 8: return 139;
                case 9: return 147;
                case 10: return 151;
                case 11: return 158;
                case 12: return 166;
                case 13: return 168;
                case 14: return 263;
                default: return 0;
            }
        }



        /// <summary>
        /// Returns the length for the field given the Index number.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 3;
                case 1: return 8;
                case 2: return 100;
                case 3: return 7;
                case 4: return 2;
                case 5: return 8;
                case 6: return 4;
                case 7: return 7;
                case 8: return 8;
                case 9: return 4;
                case 10: return 7;
                case 11: return 8;
                case 12: return 2;
                case 13: return 95;
                case 14: return 16121;
                default: return 0;
            }
        }



        /// <summary>
        /// Returns the current field value to the calling application when provided a field index.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return SystemCode;
                case 1: return SerialNum;
                case 2: return CompanyName;
                case 3: return QuestID;
                case 4: return QuestLocation;
                case 5: return ModifiedDate;
                case 6: return ModifiedTime;
                case 7: return ModifiedID;
                case 8: return CreatedDate;
                case 9: return CreatedTime;
                case 10: return CreatedID;
                case 11: return CustomerAddedDate;
                case 12: return State;
                case 13: return Filler;
                case 14: return VarPortion;
                default: return string.Empty;
            }
        }



        /// <summary>
        /// This procedure is used to assign the specified field its value.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: SystemCode = fieldValue; break;
                case 1: SerialNum = fieldValue; break;
                case 2: CompanyName = fieldValue; break;
                case 3: QuestID = fieldValue; break;
                case 4: QuestLocation = fieldValue; break;
                case 5: ModifiedDate = fieldValue; break;
                case 6: ModifiedTime = fieldValue; break;
                case 7: ModifiedID = fieldValue; break;
                case 8: CreatedDate = fieldValue; break;
                case 9: CreatedTime = fieldValue; break;
                case 10: CreatedID = fieldValue; break;
                case 11: CustomerAddedDate = fieldValue; break;
                case 12: State = fieldValue; break;
                case 13: Filler = fieldValue; break;
                case 14: VarPortion = fieldValue; break;
            }
        }



        /// <summary>
        /// This procedure is used to assign all the fields in the record an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 fieldIndex = 0; fieldIndex <= this.tFieldCount; fieldIndex++)
            {
                this.tSetFieldValue(fieldIndex, string.Empty);
            }
        }



        /// <summary>
        /// This procedure is used to clone the fields of one record to the fields of the calling record.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else { this.tRecBuffer = string.Empty; }
                }
                else { this.tRecBuffer = string.Empty; }
            }
            catch { this.tRecBuffer = string.Empty; }
        }
    }
}
