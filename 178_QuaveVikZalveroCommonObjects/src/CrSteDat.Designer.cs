using System;

namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable()]
    public partial class CrSteDat : System.IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        private bool _autoTrimFields;

        private short _fixedRecordLength = (short)379;
        private int _fieldCount = 17;

        private string _caseNum = string.Empty;
        private string _state = string.Empty;
        private string _stateVersionID = string.Empty;
        private string _stateFieldID = string.Empty;
        private string _occurranceItemNumber = string.Empty;
        private string _fieldData = string.Empty;
        private string _fieldDataLength = string.Empty;
        private string _moreDataInVarPortionYN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _objectGUID = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty; // VarChar(16005)

        public CrSteDat()
        {
        }

        #region Methods

        #region IDisposable Interface

        public void Dispose()
        {
            // Make the call
            this.Dispose(true);

            // Tell the garbage collector that we have been
            // collected previously and we need not be
            // finalized.
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            //
            // If we have not been disposed yet, then Dispose our stuff.
            //
            if (!_disposed)
            {
                //
                // Call any Dispose methods on any classes we have to clean up memory.
                //
                if (disposing)
                {
                    // we actually want to call Dispose
                    // here but we do not have anything
                }

                //
                // Say that we have been disposed.
                //
                _disposed = true;
            }
        }

        #endregion

        #region IZalveroCommonObjectInterface

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    return "CaseNum";

                case (short)1:
                    return "State";

                case (short)2:
                    return "StateVersionID";

                case (short)3:
                    return "StateFieldID";

                case (short)4:
                    return "OccurranceItemNumber";

                case (short)5:
                    return "FieldData";

                case (short)6:
                    return "FieldDataLength";

                case (short)7:
                    return "MoreDataInVarPortionYN";

                case (short)8:
                    return "CreatedDate";

                case (short)9:
                    return "CreatedTime";

                case (short)10:
                    return "CreatedID";

                case (short)11:
                    return "ModifiedDate";

                case (short)12:
                    return "ModifiedTime";

                case (short)13:
                    return "ModifiedID";

                case (short)14:
                    return "ObjectGUID";

                case (short)15:
                    return "Filler";

                case (short)16:
                    return "VarPortion";

                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {

                case "CaseNum":
                    return (short)0;

                case "State":
                    return (short)1;

                case "StateVersionID":
                    return (short)2;

                case "StateFieldID":
                    return (short)3;

                case "OccurranceItemNumber":
                    return (short)4;

                case "FieldData":
                    return (short)5;

                case "FieldDataLength":
                    return (short)6;

                case "MoreDataInVarPortionYN":
                    return (short)7;

                case "CreatedDate":
                    return (short)8;

                case "CreatedTime":
                    return (short)9;

                case "CreatedID":
                    return (short)10;

                case "ModifiedDate":
                    return (short)11;

                case "ModifiedTime":
                    return (short)12;

                case "ModifiedID":
                    return (short)13;

                case "ObjectGUID":
                    return (short)14;

                case "Filler":
                    return (short)15;

                case "VarPortion":
                    return (short)16;

                default:
                    return (short)(-1);
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    return (short)0;

                case (short)1:
                    return (short)20;

                case (short)2:
                    return (short)22;

                case (short)3:
                    return (short)52;

                case (short)4:
                    return (short)55;

                case (short)5:
                    return (short)58;

                case (short)6:
                    return (short)158;

                case (short)7:
                    return (short)168;

                case (short)8:
                    return (short)169;

                case (short)9:
                    return (short)177;

                case (short)10:
                    return (short)181;

                case (short)11:
                    return (short)188;

                case (short)12:
                    return (short)196;

                case (short)13:
                    return (short)200;

                case (short)14:
                    return (short)207;

                case (short)15:
                    return (short)239;

                case (short)16:
                    return (short)379;

                default:
                    return (short)(0);
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    return (short)20;

                case (short)1:
                    return (short)2;

                case (short)2:
                    return (short)30;

                case (short)3:
                    return (short)3;

                case (short)4:
                    return (short)3;

                case (short)5:
                    return (short)100;

                case (short)6:
                    return (short)10;

                case (short)7:
                    return (short)1;

                case (short)8:
                    return (short)8;

                case (short)9:
                    return (short)4;

                case (short)10:
                    return (short)7;

                case (short)11:
                    return (short)8;

                case (short)12:
                    return (short)4;

                case (short)13:
                    return (short)7;

                case (short)14:
                    return (short)32;

                case (short)15:
                    return (short)140;

                case (short)16:
                    return (short)16005;

                default:
                    return (short)(0);
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    return this.CaseNum;

                case (short)1:
                    return this.State;

                case (short)2:
                    return this.StateVersionID;

                case (short)3:
                    return this.StateFieldID;

                case (short)4:
                    return this.OccurranceItemNumber;

                case (short)5:
                    return this.FieldData;

                case (short)6:
                    return this.FieldDataLength;

                case (short)7:
                    return this.MoreDataInVarPortionYN;

                case (short)8:
                    return this.CreatedDate;

                case (short)9:
                    return this.CreatedTime;

                case (short)10:
                    return this.CreatedID;

                case (short)11:
                    return this.ModifiedDate;

                case (short)12:
                    return this.ModifiedTime;

                case (short)13:
                    return this.ModifiedID;

                case (short)14:
                    return this.ObjectGUID;

                case (short)15:
                    return this.Filler;

                case (short)16:
                    return this.VarPortion;

                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    this.CaseNum = fieldValue;
                    return;

                case (short)1:
                    this.State = fieldValue;
                    return;

                case (short)2:
                    this.StateVersionID = fieldValue;
                    return;

                case (short)3:
                    this.StateFieldID = fieldValue;
                    return;

                case (short)4:
                    this.OccurranceItemNumber = fieldValue;
                    return;

                case (short)5:
                    this.FieldData = fieldValue;
                    return;

                case (short)6:
                    this.FieldDataLength = fieldValue;
                    return;

                case (short)7:
                    this.MoreDataInVarPortionYN = fieldValue;
                    return;

                case (short)8:
                    this.CreatedDate = fieldValue;
                    return;

                case (short)9:
                    this.CreatedTime = fieldValue;
                    return;

                case (short)10:
                    this.CreatedID = fieldValue;
                    return;

                case (short)11:
                    this.ModifiedDate = fieldValue;
                    return;

                case (short)12:
                    this.ModifiedTime = fieldValue;
                    return;

                case (short)13:
                    this.ModifiedID = fieldValue;
                    return;

                case (short)14:
                    this.ObjectGUID = fieldValue;
                    return;

                case (short)15:
                    this.Filler = fieldValue;
                    return;

                case (short)16:
                    this.VarPortion = fieldValue;
                    return;

            }
        }

        public void tClearRec()
        {
            for (short F = 0; F <= tFieldCount; F++)
            {
                this.tSetFieldValue(F, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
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
            catch (Exception E)
            {
                this.tRecBuffer = string.Empty;
            }
        }



        #endregion

        /// <summary>
        /// Returns a trimmed or a full-length field based on the AutoTrimFields property.
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        #endregion
    }

}
