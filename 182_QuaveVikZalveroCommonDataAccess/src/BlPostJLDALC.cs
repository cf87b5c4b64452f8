/*
 * Wraps one keyed record file for BlPostJL objects, moving each record between an object's
 * tRecBuffer and the file's record buffer around every read, write and lock. Single-record reads
 * go through ExecuteBtrieveGetOperation, which loads the caller's buffer as the search key, runs
 * one operation and then either copies the found record back or clears the object. GetList repeats
 * a positioned read and GetNext to collect a filtered run of records. Each public call stores its
 * outcome in the shared _btrStatus, and Save later branches on that stored value, so the order of
 * calls on one instance changes what Save does.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class BlPostJLDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens no file itself, so OpenFile has to be called before any record operation.
        /// </summary>
        public BlPostJLDALC()
        {
        }

        public BlPostJLDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, string systemId = " ")
        {
            // The status from the open is kept in _btrStatus and checked next, so a failed open
            // never leaves a half-built instance in the caller's hands.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    // A missing file is reported apart from every other non-success status so
                    // callers can tell it from other open failures.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Dat File Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            // Passes a fixed set of integer arguments to the base overload along with the caller's
            // options, and stores the resulting status in _btrStatus as well as returning it.
            return (_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 34, 42, 48, -1, 164, 172, 176, -1));
        }
        #endregion

        #region Key0
        /// <summary>
        ///   Method to search for a record based on a key value.
        /// </summary>
        /// <param name="commonObject"> </param>
        /// <param name="keyNumber"> </param>
        /// <returns> True indicates success, false otherwise </returns>
        public bool Exists(ref BlPostJL commonObject, short keyNumber = 0)
        {
            // Gives the same result as Get, including its side effect: on success commonObject
            // holds the stored record, otherwise it is cleared.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        ///   Method to search for a record based on a key value.
        /// </summary>
        /// <param name="commonObject"> </param>
        /// <param name="keyNumber"> </param>
        /// <returns> True indicates success, false otherwise </returns>
        public bool Get(ref BlPostJL commonObject, short keyNumber = 0)
        {
            // Reduces GetEqual's status to a bool, so a missing record and any other failure both
            // come back as false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }
        #endregion

        #region Get Operations

        /// <summary>
        /// Each Get* wrapper here feeds commonObject's current buffer in as the key value for the
        /// chosen key number and hands the work to ExecuteBtrieveGetOperation, which fills or
        /// clears commonObject by the result.
        /// </summary>
        public BtrStatus GetEqual(ref BlPostJL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref BlPostJL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref BlPostJL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref BlPostJL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref BlPostJL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref BlPostJL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref BlPostJL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Method to get a list of records based on a key number and a key value.
        /// </summary>
        /// <param name="commonObject">
        ///   Object containing key value to search on.  For an empty search, use <see cref="BlPostJL.Empty"/>
        /// </param>
        /// <param name="keyNumber">
        ///   Key number record set should be ordered.
        /// </param>
        /// <returns> Resulting records </returns>
        public List<BlPostJL> GetList(BlPostJL commonObject, short keyNumber)
        {
            // A key number of -1 means "read the whole file"; anything lower is rejected before
            // the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var items = new List<BlPostJL>();
            var valid = true;

            if (keyNumber == -1)
            {
                // The whole-file scan reads by key 0 and needs no search object, so commonObject
                // may be null on this path.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Loads the search values into the record buffer so GetGreaterOrEqual starts at
                // the first record whose key is at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Leaves when a read fails or a record falls outside the search; an empty list is
            // returned if the first read already fails, and in that case an unsupported key number
            // is not reported.
            while (_btrStatus == BtrStatus.NoError)
            {
                using (var commonObject2 = new BlPostJL())
                {
                    commonObject2.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            items.Add(GetRecordData());
                            break;

                        case 0:// Key0:
                            // Key 0 scan: JailNum must match, compared trimmed and
                            // case-insensitively. Each other search field that is blank acts as a
                            // wildcard; a non-blank one that differs ends the scan. Example:
                            // searching JailNum "12" with blank JSeq over records 12/01, 12/02 and
                            // 13/01 adds the first two and stops at 13/01.
                            if (commonObject2.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper())
                            {
                                if (commonObject2.JSeq.Trim().ToUpper() != commonObject.JSeq.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.JSeq.Trim()))
                                    {
                                        valid = false;
                                        // This break leaves the switch, skipping the Add; valid
                                        // set to false then ends the while loop after the next
                                        // read.
                                        break;
                                    }
                                }
                                if (commonObject2.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
                                    {
                                        valid = false;
                                        break;
                                    }
                                }
                                if (commonObject2.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                    {
                                        valid = false;
                                        break;
                                    }
                                }
                                if (commonObject2.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
                                    {
                                        valid = false;
                                        break;
                                    }
                                }

                                items.Add(GetRecordData());
                            }
                            else
                            {
                                valid = false;
                            }
                            break;

                        case 1:// Key1:
                            // Key 1 scan works like key 0: PaidDate must match and a blank
                            // PaidTime in the search object matches any time.
                            if (commonObject2.PaidDate.Trim().ToUpper() == commonObject.PaidDate.Trim().ToUpper())
                            {
                                if (commonObject2.PaidTime.Trim().ToUpper() != commonObject.PaidTime.Trim().ToUpper())
                                {
                                    if (!string.IsNullOrEmpty(commonObject.PaidTime.Trim()))
                                    {
                                        valid = false;
                                        break;
                                    }
                                }

                                items.Add(GetRecordData());
                            }
                            else
                            {
                                valid = false;
                            }
                            break;

                        default:
                            // Reached only after a successful first read, so an unsupported key
                            // number is raised from inside the loop.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next read runs even when the current record failed the filter, and the
                // following test ends the loop on either a failed read or that failed filter.
                _btrStatus = keyNumber == -1
                    ? _datFile.GetNext(0)
                    : _datFile.GetNext(keyNumber);

                if (_btrStatus != BtrStatus.NoError || !valid)
                {
                    break;
                }
            }
            return items;
        }

        public BtrStatus GetNext(ref BlPostJL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref BlPostJL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Method to go directly to the record pointed to by an acquired bookmark.
        /// </summary>
        /// <param name="commonObject"> </param>
        /// <returns> </returns>
        public BtrStatus GoToBookMark(ref BlPostJL commonObject)
        {
            // Without a stored bookmark no read is made and commonObject is left unchanged; only
            // the status is set to NoBookmark.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the record straight from the stored bookmark position through the key
                // saved with it, then fills or clears commonObject as the other reads do.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.NoBookmark;
            return _btrStatus;
        }
        #endregion

        #region Step Operations

        /// <summary>
        /// The Step* wrappers pass no key number; ExecuteBtrieveGetOperation calls the step methods
        /// without one, so they move through records without a key order.
        /// </summary>
        public BtrStatus StepFirst(ref BlPostJL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref BlPostJL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref BlPostJL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref BlPostJL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a fresh object from whatever record the file buffer holds now, so GetList must
        /// call it before the next read replaces that buffer.
        /// </summary>
        private BlPostJL GetRecordData()
        {
            var commonObject = new BlPostJL();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                
            return commonObject;
        }

        /// <summary>
        /// Every read shares one pattern: the caller's buffer goes into the file buffer as the key
        /// value, one operation runs, and the object is overwritten with the found record or
        /// cleared. A caller that needs its original values after a failed read must keep its own
        /// copy.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BlPostJL commonObject, short keyNumber = 0)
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

                // An opcode not listed makes no file call, so the test below acts on whatever
                // status the previous operation left.
                default: break;
            }

            if (_btrStatus == BtrStatus.NoError)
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

        #region Common Data Methods

        public bool Delete(BlPostJL commonObject, short keyNumber = 0)
        {
            // Exists reads by GetEqual, and DeleteLast is called only after that read has
            // succeeded on this instance.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.NoError);
            }
            return (false);
        }

        public BtrStatus Insert(ref BlPostJL commonObject)
        {
            // Writes the caller's buffer as a new record; on success the file buffer is copied
            // back into commonObject, and on failure commonObject is left as it was.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(BlPostJL commonObject, short keyNumber = 0)
        {
            // tempObject is built from the caller's buffer before the lookup, because Exists
            // writes the stored record into commonObject or clears it, and the write below has to
            // use the values the caller supplied.
            var tempObject = new BlPostJL { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.NoError);
            }
        }

        public BtrStatus SaveAndLockMulti(BlPostJL commonObject, short keyNumber = 0)
        {
            // Save below updates or inserts depending on the status the previous call left, and
            // locks only a record it has just inserted.
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }

        public BtrStatus SaveAndLockSingle(BlPostJL commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        public BtrStatus Update(ref BlPostJL commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // As with Insert, commonObject is refreshed from the file buffer only when the update
            // succeeds.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(BlPostJL commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Only no lock (Invalid) or one of the two no-wait lock types is accepted.
            if (lockType != BtrOpCode.Invalid &&
                lockType != BtrOpCode.SingleNoWaitLock &&
                lockType != BtrOpCode.MultiNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Branches on the status left by whatever operation ran last on this instance: after a
            // successful read it updates, after any failure (for example a GetEqual that found
            // nothing) it inserts.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is taken only after a successful insert; the update path never locks.
                    // Any exception from the lock methods, such as RecordLockedException,
                    // propagates out of Save, and their bool result is not checked, so _btrStatus
                    // after a lock holds the lock's status.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        ///   Method to lock a record for editing.
        /// </summary>
        /// <param name="commonObject"> </param>
        /// <param name="keyNumber"> </param>
        public bool LockMultiRecord(ref BlPostJL commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Locking reads the record by keyNumber using the caller's buffer as key, and the
            // buffer is copied back into commonObject whatever the outcome.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record already held elsewhere is raised as RecordLockedException instead of being
            // returned as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        ///   Method to lock a record for editing.
        /// </summary>
        /// <param name="commonObject"> </param>
        /// <param name="keyNumber"> </param>
        /// <returns>True if locking was successful; false otherwise</returns>
        public bool LockSingleRecord(ref BlPostJL commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same steps as LockMultiRecord but with the single-record lock: the buffer goes in as
            // key, comes back unconditionally, and a held record raises RecordLockedException.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion
    }
}
