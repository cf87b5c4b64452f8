#region Using Directives
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Class AcMAEntyDALC
    public class AcMAEntyDALC : _BaseDALC
    {
        #region Public constructors
        public AcMAEntyDALC()
        {
        }

        public AcMAEntyDALC(string datFileName, string userId = " ", bool enableTimestamp = true, 
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = - 1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  "
                                          + "LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Public constructors

        #region Public methods
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = - 1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(
                datFileName, 
                accessMode, 
                cacheTimeout, 
                enableTimestamp, 
                userId, 
                systemId, 
                80,
                88,
                92,
                - 1,
                99,
                107,
                111,
                - 1);
            return _btrStatus;
        }

        public bool Exists(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<AcMAEnty> GetList(AcMAEnty commonObject, short keyNumber)
        {
            if (keyNumber < - 1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var list = new List<AcMAEnty>();
            bool readRecord = true;

            // Get first record.
            if (keyNumber == - 1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.Ok) && (readRecord))
            {
                using (var temp_AcMAEnty = new AcMAEnty())
                {
                    temp_AcMAEnty.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case - 1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            if (temp_AcMAEnty.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                if ((temp_AcMAEnty.EntityNum.Trim().ToUpper()
                                     != commonObject.EntityNum.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.EntityNum.Trim())))
                                {
                                    readRecord = false;
                                }
                                else
                                    list.Add(GetRecordData());
                            }
                            else
                                readRecord = false;
                            break;
                        default:
                            throw new ArgumentException(
                                "Invalid keyNumber parameter specified.  "
                                + "Key[" + keyNumber.ToString() + "]");
                    }
                }

                if (keyNumber == - 1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return list;
        }

        public BtrStatus GetNext(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcMAEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref AcMAEnty commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.NullKeyPath;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref AcMAEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref AcMAEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref AcMAEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref AcMAEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the record data from the btrieve 'Record'
        /// </summary>
        /// <returns>AcMAEnty object with record data.</returns>
        private AcMAEnty GetRecordData()
        {
            var record = new AcMAEnty();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Executes the specified operation, and if error occurs resets the record
        /// </summary>
        /// <params>
        ///		op - Operation to execute
        ///		item - The Object to perform the operation on, if error then the object's state is reset.
        ///     keyNumber - the index to use while scrolling the returned record. This is only
        ///                 used if the op param is not of type "StepFirst", "StepNext" "StepPrevious"
        ///                 values.
        /// </params>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcMAEnty commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.GetStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.GetStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.GetStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.GetStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
                default:
                    break;
            }
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }
        #endregion Public Methods

        #region Public Modification Methods
        /// <summary>
        /// Deletes the record. <param name="commonObject"></param>
        /// </summary>
        public bool Delete(AcMAEnty commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public BtrStatus Insert(ref AcMAEnty commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or Updates a record based on whether it exists. <param name="commonObject"></param>
        /// </summary>
        public bool InsertOrUpdate(AcMAEnty commonObject, short keyNumber = 0)
        {
            // make copy so that key portion doesn't get set!
            AcMAEnty temp_AcMAEnty = new AcMAEnty();
            temp_AcMAEnty.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref temp_AcMAEnty) == BtrStatus.Ok);
            else
                return (Insert(ref temp_AcMAEnty) == BtrStatus.Ok);
        }

        /// <summary>
        /// Saves a *new* record (insert) or updates an existing record (update) and locks it.  When
        /// locking the record, *Multi* lock types are used.
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcMAEnty commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreatePATH_1);
        }

        public BtrStatus SaveAndLockSingle(AcMAEnty commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreatePATH_0);
        }

        public BtrStatus Update(ref AcMAEnty commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Saves a *new* record (insert) or updates an existing record (update) and optionally locks it.
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// </summary>
        private BtrStatus Save(AcMAEnty commonObject, short keyNumber = 0, BtrOpCode lockType = (BtrOpCode) (- 1))
        {
            if ((lockType != (BtrOpCode) (- 1)) 
                && (lockType != BtrOpCode.CreatePATH_0) 
                && (lockType != BtrOpCode.CreatePATH_1)) 
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                    switch (lockType)
                    {
                        case BtrOpCode.CreatePATH_0:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreatePATH_1:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the current record from further updates,
        /// The 'record' portion of bobject is then updated
        /// Uses LockMultiRecord
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// </summary>
        public bool LockMultiRecord(ref AcMAEnty commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    string.Empty,
                    string.Empty,
                    0);
            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks the current record from further updates,
        /// The 'record' portion of bobject is then updated
        /// Uses LockSingleRecord.
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// </summary>
        public bool LockSingleRecord(ref AcMAEnty commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    string.Empty,
                    string.Empty,
                    0);
            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
    #endregion
}
