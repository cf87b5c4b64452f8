using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class StQryRspDALC : _BaseDALC
    {
        public StQryRspDALC() : base() { }

        public StQryRspDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0,
                          int cacheTimeout = -1, string systemId = " ")
        {
            BtrStatus lastStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound becomes a FileNotFoundException carrying the file name. Every other
            // non-success status becomes an IOException that reports the status OpenFile stored.
            switch (lastStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        
        /// <summary>  Opens a binary DAT file.  Returns an Integer indicating the result of the Open operation.  Zero is success, non-zero
        /// means failure.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1,
                           bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                       50,
                                       58,
                                       -1, -1, -1, -1, -1, -1);
            // The status is also kept in _btrStatus, so later members and callers can read the
            // result of the open.
            return _btrStatus;
        }


        /// <summary>  Retrieves matching records.
        /// </summary>
        /// <returns>  Returns a True if the matching file pointer was found else a False if the file pointer could not be
        /// found.
        /// </returns>
        public bool Exists(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            // This is a full GetEqual, so it has the same side effects. On a hit commonObject is
            // overwritten with the stored record; on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>  Retrieves the first matching record.  

        /// </summary>
        public bool Get(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Success, including errors other than not found, gives false
            // here.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }


        /// <summary>  Retrieves the first matching record.  

        /// </summary>
        public BtrStatus GetEqual(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }



        /// <summary>  Retrieves the first record.
        /// </summary>
        public BtrStatus GetFirst(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        /// <summary>  Retrieves the first record greater than the supplied key.
        /// </summary>
        public BtrStatus GetGreater(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        /// <summary>  Retrieves the first record greater than or equal to the supplied key
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>  Retrieves the last record
        /// </summary>
        public BtrStatus GetLast(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        /// <summary>  Retrieves the last record less than the supplied key.
        /// </summary>
        public BtrStatus GetLess(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        /// <summary>  Retrieves the last record less than or equal to the supplie key.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// <para>Gets a list of rows based on the passed in search key.</para>
        /// <para>Returns a list of records or an empty list.</para>
        /// </summary>
        public List<StQryRsp> GetList(StQryRsp commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var dataList = new List<StQryRsp>();
            var equals = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The record buffer holds the search key, so this lands on the first record whose
                // key is equal to or greater than it. Records with the same leading key parts
                // follow in key order.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

            }


            // Records come back in key order, so the first record that doesn't match ends the run.
            // An empty list is returned, never null, when nothing matches or the first read fails.
            while (_btrStatus == BtrStatus.Success && equals)
            {
                using (var curRecord = new StQryRsp())
                {
                    // This copy of the current buffer is only used to compare key parts; the
                    // record added to the list comes from GetRecordData.
                    curRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    // A key number above 3 is only rejected by the default case. It throws only
                    // when the first read succeeded; otherwise an empty list comes back.
                    switch (keyNumber)
                    {
                        case -1:
                            dataList.Add(GetRecordData());
                            break;
                        
                            
                        // Comparison is trimmed and case-insensitive. AgencyId must always match,
                        // while a blank CorrelationId, MessageType or Seq in commonObject matches
                        // any value in that part.
                        case 0: // AgencyId/CorrelationId/MessageType/Seq
                            // Compare all accepted key parts before adding any records to the list
                            if (curRecord.AgencyId.Trim().ToUpper() == commonObject.AgencyId.Trim().ToUpper() &&
                                (curRecord.CorrelationId.Trim().ToUpper() == commonObject.CorrelationId.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.CorrelationId.Trim())) &&
                                (curRecord.MessageType.Trim().ToUpper() == commonObject.MessageType.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.MessageType.Trim())) &&
                                (curRecord.Seq.Trim().ToUpper() == commonObject.Seq.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.Seq.Trim())))
                            {
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                equals = false; // Found a record the doesn't match the all parts of the supplied keys. No reason to continue checking other records
                            }
                            break;


                        // OfficerId must match; a blank CreatedDate in commonObject matches any
                        // date.
                        case 1: // OfficerId/DateTime
                            // Compare all accepted key parts before adding any records to the list
                            if (curRecord.OfficerId.Trim().ToUpper() == commonObject.OfficerId.Trim().ToUpper() &&
                                (curRecord.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.CreatedDate.Trim())))
                            {
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                equals = false; // Found a record the doesn't match the all parts of the supplied keys. No reason to continue checking other records
                            }
                            break;


                        // StateORIFrom must match; a blank CreatedDate in commonObject matches any
                        // date.
                        case 2: // StateORIFrom/DateTime
                            // Compare all accepted key parts before adding any records to the list
                            if (curRecord.StateORIFrom.Trim().ToUpper() == commonObject.StateORIFrom.Trim().ToUpper() &&
                                (curRecord.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.CreatedDate.Trim())))
                            {
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                equals = false; // Found a record the doesn't match the all parts of the supplied keys. No reason to continue checking other records
                            }
                            break;


                        // AgencyId must match; a blank CorrelationId in commonObject matches any
                        // value.
                        case 3: // AgencyId/CorrelationId
                            // Compare all accepted key parts before adding any records to the list
                            if (curRecord.AgencyId.Trim().ToUpper() == commonObject.AgencyId.Trim().ToUpper() &&
                                (curRecord.CorrelationId.Trim().ToUpper() == commonObject.CorrelationId.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.CorrelationId.Trim())))
                            {
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                equals = false; // Found a record the doesn't match the all parts of the supplied keys. No reason to continue checking other records
                            }
                            break;

                            
                            

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next read must use the same key as the positioning read, or the key order
                // the stop rule depends on is lost. For -1 that is key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            }

            return dataList;
        }

        private StQryRsp GetRecordData()
        {
            var curRecord = new StQryRsp();
            curRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return curRecord;
        }

        /// <summary>  Retrieves the next record.
        /// </summary>
        public BtrStatus GetNext(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        /// <summary>  Retrieves the previous record.
        /// </summary>
        public BtrStatus GetPrevious(ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// <para>Retrieves a record by the stored bookmark address.  The bookmark address and key are set each time a record is retrieved
        /// from the database.</para>
        /// <para>The record is copied to the commonObject parameter and the Btrieve status is returned from this method.</para>
        /// </summary>
        public BtrStatus GoToBookMark(ref StQryRsp commonObject)
        {
            // A bookmark exists only after an earlier retrieval. Without one, InvalidPos is
            // returned and commonObject is left unchanged rather than cleared.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears commonObject, matching the other Get methods.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPos;
                return _btrStatus;
            }
        }


        /// <summary>  Retrieves the first using the last position data.
        /// </summary>
        public BtrStatus StepFirst(ref StQryRsp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>  Retrieves the last using the last position data.
        /// </summary>
        public BtrStatus StepLast(ref StQryRsp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        /// <summary>  Retrieves the next record to the last one retrieved.
        /// </summary>
        public BtrStatus StepNext(ref StQryRsp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>  Retrieves the previous record to the last one retrieved.
        /// </summary>
        public BtrStatus StepPrevious(ref StQryRsp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        // Performs the main get operations
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref StQryRsp commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first because the Get operations take their search key
            // from it. The Step operations ignore keyNumber and move by physical position.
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

                case BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On failure commonObject is cleared, not left as passed in. The search values it
            // carried are gone after a miss.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }


        /// <summary>
        /// <para>Attempts to delete the record already retrieved.</para>
        /// <para>Returns true if the record has been successfully deleted, or false if not.</para>
        /// <para>Specific error information can be retrieved from BtrStatus if needed.</para>
        /// </summary>
        public bool Delete(StQryRsp commonObject, short keyNumber = 0)
        {
            // Exists retrieves the matching record first, so DeleteLast acts on that record. When
            // no record matches, nothing is deleted and false comes back.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Success;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// <para>Attempts to insert the record passed into this method.</para>
        /// <para>The Btrieve status is returned from this method.</para>
        /// </summary>
        public BtrStatus Insert(ref StQryRsp commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // The buffer is copied back only on success. After a failed insert commonObject
                // keeps what the caller passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// <para>Attempts to insert or update a record in the database.</para>
        /// <para>Returns true if completed without an error else it returns false.</para>
        /// <para>Specific error information can be retrieved from BtrStatus if needed.</para>
        /// </summary>
        public bool InsertOrUpdate(StQryRsp commonObject, short keyNumber = 0)
        {
            // The buffer is copied before Exists runs because Exists overwrites commonObject with
            // the stored record or clears it. The copy keeps the caller's values for the write.
            StQryRsp tmpCommonObject = new StQryRsp();
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // The read by Exists comes first, so the record that Update writes is the one just
            // retrieved by this key.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                return Update(ref tmpCommonObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref tmpCommonObject) == BtrStatus.Success;
            }
        }


        public BtrStatus SaveAndLockMulti(StQryRsp commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateRecordMultipleLock);
        }


        public BtrStatus SaveAndLockSingle(StQryRsp commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateRecordSingleLock);
        }


        /// <summary>
        /// <para>Attempts to update the specified record.  The Btrieve status for the update is returned from this method.</para>
        /// <para>Specific error information can be retrieved from BtrStatus if needed.</para>
        /// </summary>
        public BtrStatus Update(ref StQryRsp commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                // The buffer is copied back only on success. After a failed update commonObject
                // keeps what the caller passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        private BtrStatus Save(StQryRsp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // The default -1 means no lock. Any value other than -1 or the two lock opcodes throws
            // before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.UpdateRecordSingleLock && lockType != BtrOpCode.UpdateRecordMultipleLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This branch uses the status left by the caller's previous operation; Save does no
            // lookup of its own. A successful prior read leads to an update, and anything else
            // leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // Locking happens only after a successful insert, never after an update. The lock
                // call replaces _btrStatus, so the returned status is the lock's status, not the
                // insert's.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.UpdateRecordSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.UpdateRecordMultipleLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// <para>Attempts to lock the currently retrieved record for write access.</para>
        /// <para>If the file or record is unavailable for locking due to another operation then a RecordLockedException is thrown.</para>
        /// <para>Regardless of the outcome a boolean is returned of true if the locking succeeded or false if not.</para>
        /// </summary>
        public bool LockMultiRecord(ref StQryRsp commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the outcome, before the locked check.
            // commonObject therefore holds what the lock call left even when the exception is
            // thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }


        /// <summary>
        /// <para>Attempts to lock the currently retrieved record for write access.</para>
        /// <para>If the file or record is unavailable for locking due to another operation then a RecordLockedException is thrown.</para>
        /// <para>Regardless of the outcome a boolean is returned of true if the locking succeeded or false if not.</para>
        /// </summary>
        public bool LockSingleRecord(ref StQryRsp commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // The buffer is copied back whatever the outcome, before the locked check.
            // commonObject therefore holds what the lock call left even when the exception is
            // thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }
    }
}
