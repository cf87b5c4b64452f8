/*
 * Reads and writes IbrErCtl records in a Btrieve DAT file through the _datFile handle and
 * _btrStatus field inherited from _BaseDALC. Each operation copies the object's tRecBuffer into
 * _datFile.Record.ValueRaw and runs the file call. On success it copies the buffer back into the
 * object; on a failed read it clears the object. Every call stores its result in the shared
 * _btrStatus, so call order matters: Save picks update or insert from the status the previous call
 * left. GetList starts at a key position and collects neighbouring records until a key field stops
 * matching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class IbrErCtlDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens no file, so OpenFile must succeed before any other method is used, since they all
        /// work through _datFile.
        /// </summary>
        public IbrErCtlDALC()
        {

        }

        /// <summary>
        /// Opens the file at once and turns a bad status into an exception: FileNotFound becomes
        /// FileNotFoundException, and any other status except NoError becomes an IOException whose
        /// message holds that status.
        /// </summary>
        public IbrErCtlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region DAT File Specific Methods

        /// <summary>
        /// Passes -1 for the eight trailing parameters of the base overload. It stores the status
        /// in _btrStatus as well as returning it, so later calls such as Save see it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1
                                );

            return _btrStatus;
        }

        #endregion

        #region Public Methods -- Returns _btrStatus

        /// <summary>
        /// Works the same as Get. It also overwrites commonObject with the stored record, or clears
        /// it on a miss, and leaves the file positioned on that record; Delete and InsertOrUpdate
        /// rely on this.
        /// </summary>
        public bool Exists(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Every other status gives false, and the caller must
            // read _btrStatus to tell a miss from an error.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetNext(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref IbrErCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses the bookmark position and key kept on _datFile. If no bookmark is set, it reports
        /// InvalidKeyNumber and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref IbrErCtl commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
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

            _btrStatus = BtrStatus.InvalidKeyNumber;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key. The keyNumber default of 0 reaches
        /// ExecuteBtrieveGetOperation but is not passed to the file call.
        /// </summary>
        public BtrStatus StepFirst(ref IbrErCtl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref IbrErCtl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref IbrErCtl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref IbrErCtl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region Public Methods -- Returns Lists

        /// <summary>
        /// keyNumber -1 returns every record, starting from an unkeyed GetFirst, and commonObject
        /// may then be null. Keys 0 to 3 start at the first record at or after commonObject's key
        /// value and stop at the first record whose fields differ. This works only because key
        /// order keeps matching records next to each other. A keyNumber above 3 passes the range
        /// check but throws only once a record has been read, so on an empty file it returns an
        /// empty list.
        /// </summary>
        public List<IbrErCtl> GetList(IbrErCtl commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<IbrErCtl> commonObjects = new List<IbrErCtl>();
            bool isMatch = true;

            // Btrieve record navigation 
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError && isMatch)
            {
                // record is only used to compare fields and is disposed on each pass.
                // GetRecordData builds a separate copy for the list, so the items returned are not
                // disposed.
                using (IbrErCtl record = new IbrErCtl())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            commonObjects.Add(GetRecordData());
                            break;
                        case 0:
                            // Matching trims and upper-cases both sides, so "ab " matches "AB".
                            if (record.ErrorID.Trim().ToUpper() == commonObject.ErrorID.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 1:
                            if (record.OriNumber.Trim().ToUpper() == commonObject.OriNumber.Trim().ToUpper())
                            {
                                // A blank CaseNumber, ErrorDate or ErrorTime in the filter acts as
                                // a wildcard. For example, OriNumber "X1" with the other three
                                // blank collects every X1 record and stops at the first record
                                // with a different OriNumber. A set CaseNumber also stops the scan
                                // at the first different case.
                                if (record.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                                {
                                    if (record.ErrorDate.Trim().ToUpper() == commonObject.ErrorDate.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.ErrorDate.Trim()))
                                    {
                                        if (record.ErrorTime.Trim().ToUpper() == commonObject.ErrorTime.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.ErrorTime.Trim()))
                                        {
                                            commonObjects.Add(GetRecordData());
                                        }
                                        else { isMatch = false; }
                                    }
                                    else { isMatch = false; }
                                }
                                else { isMatch = false; }
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 2:
                            if (record.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 3:
                            if (record.TransactionID.Trim().ToUpper() == commonObject.TransactionID.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        default:
                            // Unlike the range check above, this throws only inside the loop,
                            // after a first record was read.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Get the next record in the result set
                if (keyNumber == -1)
                {
                    // An unkeyed GetNext continues the unkeyed GetFirst scan; a keyed scan must
                    // keep stepping along the same key.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return commonObjects;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Copies the current file buffer into a new object that the caller owns.
        /// </summary>
        private IbrErCtl GetRecordData()
        {
            IbrErCtl commonObject = new IbrErCtl();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// The caller's buffer is loaded first, so keyed lookups search with the object's current
        /// field values.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrErCtl commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode that is not listed here makes no file call, so the old _btrStatus decides
            // below whether the object is refilled or cleared.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreaterThan:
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

            // A failed read clears the object, so callers never see stale field values after a
            // miss.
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

        #region Inserts, Updates, Saves, and Deletes

        /// <summary>
        /// Exists positions the file on the matching record and DeleteLast then deletes that
        /// current record. When there is no match, the result is false and _btrStatus holds the
        /// lookup status. Note that commonObject is overwritten by the lookup.
        /// </summary>
        public bool Delete(IbrErCtl commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.NoError;
            }

            return false;
        }

        /// <summary>
        /// Unlike a failed read, a failed insert leaves commonObject as the caller passed it.
        /// </summary>
        public BtrStatus Insert(ref IbrErCtl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // Once a record is saved, the values passed specified when configuring the record element (i.e. "AutoTimestampOfType") are sometimes returned
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The copy is taken before Exists because Exists overwrites commonObject with the stored
        /// record, or clears it. The copy keeps the caller's new values for Update or Insert.
        /// Update acts on the record that Exists just positioned. Afterwards the caller's object
        /// holds the stored record or an empty one, not the data written.
        /// </summary>
        public bool InsertOrUpdate(IbrErCtl commonObject, short keyNumber = 0)
        {
            IbrErCtl tempCommonObject = new IbrErCtl();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempCommonObject) == BtrStatus.NoError;
            }

            return Insert(ref tempCommonObject) == BtrStatus.NoError;
        }

        /// <summary>
        /// See Save: the lock is taken only when the record is newly inserted.
        /// </summary>
        public BtrStatus SaveAndLockMulti(IbrErCtl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
        }

        public BtrStatus SaveAndLockSingle(IbrErCtl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
        }

        public BtrStatus Update(ref IbrErCtl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // Once a record is saved, the values passed specified when configuring the record element (i.e. "AutoTimestampOfType") are sometimes returned
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Does no lookup of its own. It reads whatever _btrStatus the previous call left. After a
        /// successful Get, the current record is updated. After any failed call, such as a Get that
        /// found nothing, a new record is inserted and only then is the requested lock taken. The
        /// lock result is stored in _btrStatus, which is what gets returned. The default,
        /// TimeStampOverride, is accepted but locks nothing.
        /// </summary>
        private BtrStatus Save(IbrErCtl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.TimeStampOverride /* i.e. -1 */)
        {
            if (lockType != BtrOpCode.TimeStampOverride && lockType != BtrOpCode.SaveAndLockSingle && lockType != BtrOpCode.SaveAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Loading the buffer does not touch _btrStatus, so the test below still sees the
            // status from before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SaveAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.SaveAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Copies the buffer back even when the lock fails. When the base reports RecordWasLocked,
        /// it throws RecordLockedException instead of returning false. False is returned only for
        /// other failed statuses.
        /// </summary>
        public bool LockMultiRecord(ref IbrErCtl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Behaves like LockMultiRecord but requests a single-record lock; the buffer copy-back and
        /// the RecordLockedException rule are the same.
        /// </summary>
        public bool LockSingleRecord(ref IbrErCtl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion
    }
}
