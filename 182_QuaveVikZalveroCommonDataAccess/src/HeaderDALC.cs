using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///   Provides core functionality for Header tables.
    /// </summary>
    public class HeaderDALC : _BaseDALC
    {
        #region Constructors and Destructors

        /// <summary>
        ///   Initializes a new instance of the <see cref = "HeaderDALC" /> class.
        /// </summary>
        public HeaderDALC()
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref = "HeaderDALC" /> class.
        /// </summary>
        /// <param name = "datFileName">The dat file.</param>
        /// <param name = "userId">The user Id used for operations logging.</param>
        /// <param name = "enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name = "accessMode">Controls the accessibility of the file for transactions that do not specify their own modes.</param>
        /// <param name = "cacheTimeout">Timeout period the caching layer holds recent information.</param>
        /// <param name="systemId">The system id.</param>
        public HeaderDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A failed open throws here, so an instance built by this constructor always has its
            // file open. The parameterless constructor opens nothing and needs OpenFile before
            // use.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }

        #endregion

        #region File Access Methods

        /// <summary>
        ///   Opens the Header file.
        /// </summary>
        /// <param name = "datFileName">The dat file.</param>
        /// <param name = "accessMode">Controls the accessibility of the file for transactions that do not specify their own modes.</param>
        /// <param name = "cacheTimeout">Timeout period the caching layer holds recent information.</param>
        /// <param name = "enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name = "userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 245, 253, 257, -1, 264, 272, 276, -1);
            return _btrStatus;
        }

        #endregion

        #region Pass-thru Helper Methods

        #region Exists Method

        /// <summary>
        /// This is not a read-only check. On success commonObject is overwritten with the stored
        /// record, on failure it is cleared, and the file position moves either way.
        /// </summary>
        public bool Exists(ref Header commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        #endregion

        #region Get Methods

        public bool Get(ref Header commonObject, short keyNumber = 0)
        {
            // Every non-Ok status becomes false, so file errors look the same as a missing record.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        public BtrStatus GetEqual(ref Header commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Header commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Header commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Header commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Header commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Header commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Header commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of records based on the specified search criteria.
        /// <para>When the key is set to -1, all records in the table will be returned.</para>
        /// </summary>
        /// <param name="commonObject">The comparison object.</param>
        /// <param name="keyNumber">The key to use when comparing records.</param>
        /// <returns></returns>
        public List<Header> GetList(Header commonObject, short keyNumber)
        {
            // -1 lists every record, 0 matches on ID and Seq, and 1 matches on FollowUpDate.
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            var headersList = new List<Header>();
            var continueProcessing = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // commonObject is only needed for a keyed search; with -1 it may be null.
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }

                // The search value comes from commonObject's buffer. GetGreaterOrEqual positions
                // on the first record at or after it, and since records then arrive in that key's
                // order, the loop can stop at the first non-match.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && continueProcessing)
            {
                // tmpObject is only used for the comparisons and is disposed on each pass.
                using (var tmpObject = new Header { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        // Get all records in the table
                        case -1:
                            headersList.Add(GetRecordData());

                            break;
                        // ID Based
                        case 0:
                            if (tmpObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                // A blank Seq in commonObject keeps every record with the same ID.
                                // A non-blank Seq keeps records only until the first whose Seq
                                // differs. Both comparisons ignore case and surrounding spaces, so
                                // "ab " matches "AB".
                                if (tmpObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                    string.IsNullOrEmpty(commonObject.Seq.Trim()) == false)
                                {
                                    continueProcessing = false;
                                    // This break only leaves the switch. The while ends through
                                    // continueProcessing, but the GetNext below still runs once,
                                    // so after GetList the file sits one record past the last one
                                    // compared.
                                    break;
                                }

                                headersList.Add(GetRecordData());

                                break;
                            }

                            continueProcessing = false;
                            break;
                        // Follow-up date based
                        case 1:
                            if (tmpObject.FollowUpDate.Trim().ToUpper() == commonObject.FollowUpDate.Trim().ToUpper())
                            {
                                headersList.Add(GetRecordData());

                                break;
                            }

                            continueProcessing = false;
                            break;

                        // Keys above 1 fail only once a record has been read. If the opening read
                        // finds nothing, an empty list is returned without throwing.
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The -1 listing started with GetFirst and no key, so it continues the same way.
                // Keyed listings stay on keyNumber so the order matches the opening read.
                _btrStatus = keyNumber == -1 ? _datFile.GetNext() : _datFile.GetNext(keyNumber);
            }

            return headersList;
        }

        public BtrStatus GetNext(ref Header commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Header commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref Header commonObject)
        {
            // Without a bookmark the status becomes InvalidRecordAddress and commonObject is left
            // untouched, unlike a failed read, which clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Moves to first physical record and reports the data.
        /// <para>Note: This is used to retrieve data in the order it physically exists on disk.</para>
        /// </summary>
        /// <param name="commonObject">The data object returned when retrieving data.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref Header commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Moves to last physical record and reports the data.
        /// <para>Note: This is used to retrieve data in the order it physically exists on disk.</para>
        /// </summary>
        /// <param name="commonObject">The data object returned when retrieving data.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref Header commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Moves to next physical record and reports the data.
        /// <para>Note: This is used to retrieve data in the order it physically exists on disk.</para>
        /// </summary>
        /// <param name="commonObject">The data object returned when retrieving data.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref Header commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Moves to previous physical record and reports the data.
        /// <para>Note: This is used to retrieve data in the order it physically exists on disk.</para>
        /// </summary>
        /// <param name="commonObject">The data object returned when retrieving data.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref Header commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        
        #endregion

        #region Helper Methods

        private Header GetRecordData()
        {
            var result = new Header { tRecBuffer = _datFile.Record.ValueRaw };
            return result;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Header commonObject, short keyNumber = 0)
        {
            // The buffer is loaded first because keyed reads take their search value from it. On
            // any non-Ok status the caller's object is cleared rather than left with its old
            // contents. Step operations ignore keyNumber.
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
            
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #endregion

        #region Data Modification Methods

        public bool Delete(Header commonObject, short keyNumber = 0)
        {
            // Exists is a full GetEqual, so it moves the file position onto the matching record.
            // DeleteLast depends on that position and must follow it directly.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Ok ? true : false;
            }

            return false;
        }

        public BtrStatus Insert(ref Header commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // On failure the caller's buffer is left as passed in.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(Header commonObject, short keyNumber = 0)
        {
            // tmpAgencyShare takes the caller's buffer before Exists runs, because Exists reloads
            // commonObject from the file on a match and clears it on a miss. The update then
            // applies to the record Exists positioned on.
            var tmpAgencyShare = new Header { tRecBuffer = commonObject.tRecBuffer };

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tmpAgencyShare) == BtrStatus.Ok;
            }

            return Insert(ref tmpAgencyShare) == BtrStatus.Ok;
        }

        /// <summary>
        /// Updates the record when the last operation succeeded; otherwise inserts it and then places a multi-record lock on it.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(Header commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiNowaitOnly);
        }

        /// <summary>
        /// Updates the record when the last operation succeeded; otherwise inserts it and then places a single-record lock on it.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(Header commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleWait);
        }

        public BtrStatus Update(ref Header commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // UpdateRecord writes to the record the file is currently positioned on, so a
            // successful read of that record must come first. The caller's buffer is replaced only
            // on success.
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(Header commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means no lock. Any other opcode is rejected before the file is
            // touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleWait && lockType != BtrOpCode.LockMultiNowaitOnly)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Chooses update or insert from the status left by the previous call on this instance,
            // not from the record itself. A successful read just before means the positioned
            // record is overwritten. Any failed call, such as a GetEqual that found nothing, leads
            // to an insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Only a newly inserted record is locked; the update path never takes a lock. The
                // lock call replaces _btrStatus, so the returned status is the lock's. A held
                // record raises RecordLockedException after the insert is already saved.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiNowaitOnly:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public bool LockMultiRecord(ref Header commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so on failure commonObject is not
            // cleared. RecordWasLocked turns a record held elsewhere into RecordLockedException;
            // other failures return false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public bool LockSingleRecord(ref Header commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Same rule as LockMultiRecord: the buffer is copied back on any status, and a record
            // held elsewhere throws instead of returning false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }

        #endregion
    }
}
