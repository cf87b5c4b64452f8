using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class ServiceManagerString : IDisposable, IZalveroCommonObject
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
                case 0: return "DomainName";
                case 1: return "Username";
                case 2: return "Password";
                case 3: return "DomainName64";
                case 4: return "Username64";
                case 5: return "Password64";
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
                case "DomainName": return 0;
                case "Username": return 1;
                case "Password": return 2;
                case "DomainName64": return 3;
                case "Username64": return 4;
                case "Password64": return 5;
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
                case 1: return 50;
                case 2: return 100;
                case 3: return 200;
                case 4: return 565;
                case 5: return 930;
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
                case 0: return 50;
                case 1: return 50;
                case 2: return 100;
                case 3: return 365;
                case 4: return 365;
                case 5: return 365;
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
                case 0: return DomainName;
                case 1: return Username;
                case 2: return Password;
                case 3: return DomainName64;
                case 4: return Username64;
                case 5: return Password64;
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
                case 0: DomainName = fieldValue; break;
                case 1: Username = fieldValue; break;
                case 2: Password = fieldValue; break;
                case 3: DomainName64 = fieldValue; break;
                case 4: Username64 = fieldValue; break;
                case 5: Password64 = fieldValue; break;
            }
        }



        /// <summary>
        /// This procedure is used to assign all the fields in the record an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
            {
                tSetFieldValue(fieldIndex, string.Empty);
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
