/*
 * Provides keyed and physical-order access to a data file of OtMulti records through the file
 * object inherited from _BaseDALC, plus list queries, insert, update, delete and record locking.
 * Nearly every call follows one pattern: copy the object's tRecBuffer into the shared
 * _datFile.Record, run the file operation, then copy the buffer back on success or clear the
 * object on a failed read. The status of the latest operation is kept in the shared _btrStatus
 * field, and later calls read it: Save chooses between update and insert from it, so the lookup
 * has to come first. The file must be opened by the constructor or OpenFile before any other
 * member is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each instance holds one open file, one current position and one last status, so interleaved
    /// calls on the same instance affect each other's position and status.
    /// </summary>
    public class OtMultiDALC : _BaseDALC

    {
        /// <summary>
        /// No file is opened here, so OpenFile must be called before any read or write.
        /// </summary>
        public OtMultiDALC()
        {
        }

        /// <summary>
        /// The arguments are passed to OpenFile in its own parameter order, which differs from this
        /// constructor's order, and any status other than NoError becomes an exception, so a
        /// constructed object always has an open file.
        /// </summary>
        public OtMultiDALC(string datFileName,
                        string userId = " ",
                        bool enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.Normal,
                        int cacheTimeout = -1,
                        string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                // A missing file gets its own exception type carrying the file name; every other
                // failure falls through to a generic IOException that includes the status in its
                // message.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName,
                                BtrFileMode accessMode = BtrFileMode.Normal,
                                int cacheTimeout = -1,
                                bool enableTimestamp = true,
                                string userId = " ",
                                string systemId = " ")
        {
            // These fixed values go unchanged to the base OpenFile overload together with the
            // caller's options; they describe the OtMulti record layout to the base class, so they
            // must stay in step with that layout.
            const short USER_FIELD = 14;
            const short SYSTEM_FIELD = 22;
            const short DATE_FIELD = 26;
            const short TIME_FIELD = -1;
            const short STAMP_FLAG = 33;
            const short STAMP_USER_FIELD = 41;
            const short STAMP_SYSTEM_FIELD = 45;
            const short STAMP_LOCK_FIELD = -1;

            // The result is stored in _btrStatus as well as returned, so the constructor's switch
            // and a later Save both see the outcome of the open.
            _btrStatus = OpenFile(datFileName,
                        accessMode,
                        cacheTimeout,
                        enableTimestamp,
                        userId,
                        systemId,
                        USER_FIELD,
                        SYSTEM_FIELD,
                        DATE_FIELD,
                        TIME_FIELD,
                        STAMP_FLAG,
                        STAMP_USER_FIELD,
                        STAMP_SYSTEM_FIELD,
                        STAMP_LOCK_FIELD);
            return _btrStatus;
        }

        /// <summary>
        /// Exists does exactly what Get does, including loading the found record into commonObject
        /// or clearing it and moving the file position, which Delete and InsertOrUpdate rely on.
        /// </summary>
        public bool Exists(ref OtMulti commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref OtMulti commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, not-found included, is reported simply as false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref OtMulti commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref OtMulti commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref OtMulti commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref OtMulti commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref OtMulti commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref OtMulti commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref OtMulti commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Key -1 returns every record from GetFirst onward; keys 0 and 1 start at the first record
        /// at or after commonObject's key and collect consecutive matches, stopping at the first
        /// mismatch rather than skipping it. A key below -1 throws at once, while a key above 1
        /// throws only once a record has been found, so with no record at or after the key it
        /// returns an empty list.
        /// </summary>
        public List<OtMulti> GetList(OtMulti commonObject, short keyNumber)
        {
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var results = new List<OtMulti>();
            var valid = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // commonObject is needed only for keyed scans; with key -1 it may be null.
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The search key values are read from this buffer by GetGreaterOrEqual.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-NoError status, such as reaching the end of the file,
            // or when a filter sets valid to false.
            while (_btrStatus == BtrStatus.NoError && valid)
            {
                // rec is only a temporary view used for the comparisons and is disposed every
                // pass; the list receives separate objects built by GetRecordData.
                using (var rec = new OtMulti() { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());
                            break;
                        case 0:
                            // Example for key 0 with search JobType "a ", blank date and blank
                            // time: records with JobType A, A, B give two results, and the B
                            // record ends the scan.
                            if (rec.JobType.Trim().ToUpper() == commonObject.JobType.Trim().ToUpper())
                            {
                                // A blank search date or time acts as a wildcard; a non-blank one
                                // that differs ends the whole scan, and the inner break only
                                // leaves the switch, so the record is not added.
                                if (rec.MultiCallDate.Trim().ToUpper() != commonObject.MultiCallDate.Trim().ToUpper() && commonObject.MultiCallDate.Trim() != "")
                                {
                                    valid = false;
                                    break;
                                }

                                if (rec.MultiCallTime.Trim().ToUpper() != commonObject.MultiCallTime.Trim().ToUpper() && commonObject.MultiCallTime.Trim() != "")
                                {
                                    valid = false;
                                    break;
                                }

                                results.Add(GetRecordData());
                            }
                            else
                            {
                                valid = false;
                            }
                            break;
                        case 1:
                            // Key 1 compares only MultiCallDate and has no wildcard, so a blank
                            // search date matches only records whose date is blank after trimming.
                            if (rec.MultiCallDate.Trim().ToUpper() == commonObject.MultiCallDate.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                valid = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The scan advances along the same path it started on: the unkeyed GetNext for -1,
                // the chosen key otherwise.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return results;
        }

        public BtrStatus GetNext(ref OtMulti commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref OtMulti commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses the bookmark held by _datFile; when none is set the status becomes Badpos and
        /// commonObject is left unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref OtMulti commonObject)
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
            _btrStatus = BtrStatus.Badpos;
            return _btrStatus;
        }

        /// <summary>
        /// The Step operations move in physical order and ignore keys, so the default key number
        /// passed along is not used.
        /// </summary>
        public BtrStatus StepFirst(ref OtMulti commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        public BtrStatus StepLast(ref OtMulti commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        public BtrStatus StepNext(ref OtMulti commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        public BtrStatus StepPrevious(ref OtMulti commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps the file's current record buffer in a new OtMulti, so the result reflects the
        /// position at the moment of the call.
        /// </summary>
        private OtMulti GetRecordData()
        {
            return new OtMulti() { tRecBuffer = _datFile.Record.ValueRaw };
        }

        /// <summary>
        /// The buffer is loaded first because keyed gets take their search values from the current
        /// record; every case then stores its status in _btrStatus.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OtMulti commonObject, short keyNumber = 0)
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
            }

            // A failed read clears commonObject, so callers must check the returned status before
            // using its fields.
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


        /// <summary>
        /// Exists positions the file on the matching record, and DeleteLast then removes that
        /// record; false covers both not found and a failed delete.
        /// </summary>
        public bool Delete(OtMulti commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }


        public BtrStatus Insert(ref OtMulti commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        /// <summary>
        /// workingObject takes the caller's buffer before the lookup, because Exists replaces or
        /// clears commonObject's buffer; Update then writes the caller's data onto the record the
        /// lookup positioned on.
        /// </summary>
        public bool InsertOrUpdate(OtMulti commonObject, short keyNumber = 0)
        {
            var workingObject = new OtMulti();

            workingObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref workingObject) == BtrStatus.NoError;
            }
            return Insert(ref workingObject) == BtrStatus.NoError;
        }

        /// <summary>
        /// Like SaveAndLockSingle, this depends on _btrStatus from the previous call, normally a
        /// read of the same record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(OtMulti commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertAndMultiLockRecord);
        }

        public BtrStatus SaveAndLockSingle(OtMulti commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertAndSingleLockRecord);
        }

        /// <summary>
        /// Updates the record at the current position, which a successful get must have set
        /// beforehand.
        /// </summary>
        public BtrStatus Update(ref OtMulti commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Only Invalid (no lock) and the two insert-and-lock codes are accepted. If the last
        /// status was NoError, the current record is updated; otherwise, for example after a failed
        /// GetEqual, a new record is inserted and locked if requested.
        /// </summary>
        private BtrStatus Save(OtMulti commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.InsertAndSingleLockRecord && lockType != BtrOpCode.InsertAndMultiLockRecord)
                throw new ArgumentOutOfRangeException("lockType");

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
                        case BtrOpCode.InsertAndSingleLockRecord:
                            // The boolean from the lock is discarded, but the lock overwrites
                            // _btrStatus, so Save returns the lock's status, and a lock held
                            // elsewhere throws instead.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertAndMultiLockRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }


        /// <summary>
        /// The buffer is copied back whatever the status; RecordWasLocked from the base class turns
        /// a lock held elsewhere into RecordLockedException, and other failures return false.
        /// </summary>
        public bool LockMultiRecord(ref OtMulti commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.NoError;

        }


        /// <summary>
        /// Same flow as LockMultiRecord, using the file's single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref OtMulti commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.NoError;

        }
    }
}
