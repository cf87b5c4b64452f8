using System;

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    /// This class provides member functions to manipulate the CrProp.dat file portions.<para />
    /// Populate this file in order to provide information on a particular property damaged during a traffic crash.<para />
    /// Note: Each time a crash object relationship is saved that contains one or more crash property relationships, all existing crash property records for the supplied case number are first deleted and then the incoming data is inserted.
    /// </summary>
    [Serializable()]
    public partial class CrProp : IDisposable, IZalveroCommonObject
    {
        // Our private attributes
        private bool _disposed;
        private bool _autoTrimFields;

        private short _fixedRecordLength = (short)383;
        private int _fieldCount = 15;

        private string _caseNum = string.Empty;
        private string _stateFormItemNumber = string.Empty;
        private string _crashPropertyGUID = string.Empty;
        private string _crashPropertyType = string.Empty;
        private string _damageDescription = string.Empty;
        private string _damageEstimate = string.Empty;
        private string _stateFormTypeCode = string.Empty;
        private string _feetFromCurb = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// A constructor for the CrProp class.
        /// </summary>
        public CrProp()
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

        #region ZalveroCommonObjectInterface

        /// <summary>
        /// This method returns the field name of the passed fieldNumber.<para />
        /// - fieldNumber as a short.<para />
        /// Note: the fieldNumber is zero-based.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    return "CaseNum";

                case (short)1:
                    return "StateFormItemNumber";

                case (short)2:
                    return "CrashPropertyGUID";

                case (short)3:
                    return "CrashPropertyType";

                case (short)4:
                    return "DamageDescription";

                case (short)5:
                    return "DamageEstimate";

                case (short)6:
                    return "StateFormTypeCode";

                case (short)7:
                    return "FeetFromCurb";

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
                    return "Filler";

                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// This method returns the field number of the passed fieldName.<para />
        /// - fieldName as a string.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {

                case "CaseNum":
                    return (short)0;

                case "StateFormItemNumber":
                    return (short)1;

                case "CrashPropertyGUID":
                    return (short)2;

                case "CrashPropertyType":
                    return (short)3;

                case "DamageDescription":
                    return (short)4;

                case "DamageEstimate":
                    return (short)5;

                case "StateFormTypeCode":
                    return (short)6;

                case "FeetFromCurb":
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

                case "Filler":
                    return (short)14;

                default:
                    return (short)(-1);
            }
        }


        /// <summary>
        /// This method returns the starting position of the passed fieldNumber.<para />
        /// - fieldNumber as a short.<para />
        /// Note: the fieldNumber and the starting position are both zero-based.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    return (short)0;

                case (short)1:
                    return (short)20;

                case (short)2:
                    return (short)23;

                case (short)3:
                    return (short)55;

                case (short)4:
                    return (short)56;

                case (short)5:
                    return (short)116;

                case (short)6:
                    return (short)128;

                case (short)7:
                    return (short)134;

                case (short)8:
                    return (short)140;

                case (short)9:
                    return (short)148;

                case (short)10:
                    return (short)152;

                case (short)11:
                    return (short)159;

                case (short)12:
                    return (short)167;

                case (short)13:
                    return (short)171;

                case (short)14:
                    return (short)178;

                default:
                    return (short)(0);
            }
        }


        /// <summary>
        /// This method returns the field length of the passed fieldNumber.<para />
        /// - fieldNumber as a short.<para />
        /// Note: the fieldNumber is zero-based.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    return (short)20;

                case (short)1:
                    return (short)3;

                case (short)2:
                    return (short)32;

                case (short)3:
                    return (short)1;

                case (short)4:
                    return (short)60;

                case (short)5:
                    return (short)12;

                case (short)6:
                    return (short)6;

                case (short)7:
                    return (short)6;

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
                    return (short)205;

                default:
                    return (short)(0);
            }
        }


        /// <summary>
        /// This method returns the value of the passed fieldNumber.<para />
        /// - fieldNumber as a short.<para />
        /// Note: the fieldNumber is zero-based.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    return this.CaseNum;

                case (short)1:
                    return this.StateFormItemNumber;

                case (short)2:
                    return this.CrashPropertyGUID;

                case (short)3:
                    return this.CrashPropertyType;

                case (short)4:
                    return this.DamageDescription;

                case (short)5:
                    return this.DamageEstimate;

                case (short)6:
                    return this.StateFormTypeCode;

                case (short)7:
                    return this.FeetFromCurb;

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
                    return this.Filler;

                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// This method sets the value of the passed fieldNumber.<para />
        /// - fieldNumber as a short<para />
        /// - fieldValue as a string.<para />
        /// Note: the fieldNumber is zero-based.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {

                case (short)0:
                    this.CaseNum = fieldValue;
                    return;

                case (short)1:
                    this.StateFormItemNumber = fieldValue;
                    return;

                case (short)2:
                    this.CrashPropertyGUID = fieldValue;
                    return;

                case (short)3:
                    this.CrashPropertyType = fieldValue;
                    return;

                case (short)4:
                    this.DamageDescription = fieldValue;
                    return;

                case (short)5:
                    this.DamageEstimate = fieldValue;
                    return;

                case (short)6:
                    this.StateFormTypeCode = fieldValue;
                    return;

                case (short)7:
                    this.FeetFromCurb = fieldValue;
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
                    this.Filler = fieldValue;
                    return;

            }
        }


        /// <summary>
        /// Use this method to clear an entire record.
        /// </summary>
        public void tClearRec()
        {
            for (short F = 0; F <= tFieldCount - (short)1; F++)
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
        /// Returns a trimmed or a full-length field based on the AutoTrimFields property.<para />
        /// - fieldValue as a string.<para />
        /// - fieldLength as a short.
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
