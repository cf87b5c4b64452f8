/*
 * Reads and writes Course records in a Btrieve-style DAT file through the _datFile handle
 * inherited from _BaseDALC. Most calls copy the Course's raw buffer (tRecBuffer) into
 * _datFile.Record, run one file operation, and on success copy the record back into the Course.
 * Single-record reads clear the Course when they fail. Every operation stores its result in the
 * shared _btrStatus field, and later calls read it: Delete and InsertOrUpdate act on what a
 * preceding Exists lookup found, and Save picks update or insert from the status left by the last
 * operation.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class CourseDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing; OpenFile must be called before any record operation can use _datFile.
        /// </summary>
        public CourseDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// instance always has an open file.
        /// </summary>
        public CourseDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    return;

                case BtrStatus.UnableToFindFile:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
            }
            // Reached for any status other than Success or UnableToFindFile; the message includes
            // that status.
            throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments pass unchanged to the base OpenFile; the status is both
            // kept in _btrStatus and returned.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 0x149, 0x151, 0x155, -1, 0x15c, 0x164, 360, -1);
            return _btrStatus;
        }

        /// <summary>
        /// This is not a read-only check: it is Get itself, so on success commonObject is
        /// overwritten with the stored record and on failure it is cleared.
        /// </summary>
        public bool Exists(ref Course commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Course commonObject, short keyNumber = 0)
        {
            // Only Success counts as true; any other status, including a missing key, gives false
            // without telling the caller which.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref Course commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Course commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Course commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Course commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Course commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Course commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Course commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 returns every record in key 0 order. keyNumber 0 returns the run of records
        /// whose CourseDate matches commonObject, starting at the first key at or above it. Values
        /// below -1 throw before any read.
        /// </summary>
        public List<Course> GetList(Course commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Course> list = new List<Course>();
            bool keepGoing = true;
            // In whole-file mode commonObject is never read, so null is accepted here.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            } else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's buffer is the search key, so its CourseDate must be filled in.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.Success) && keepGoing)
            {
                // The temporary Course only serves the comparison and is disposed; list entries
                // are separate copies made by GetRecordData.
                using (Course course = new Course())
                {
                    course.tRecBuffer = _datFile.Record.ValueRaw;
                    if (keyNumber != -1)
                    {
                        // Any key other than 0 throws, but only once a first record has been
                        // found; if the initial search fails, an empty list is returned instead.
                        if (keyNumber != 0)
                        {
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                        // Example: with CourseDate "X" and an empty EventNumber, every following
                        // record dated " x " is collected, compared after trimming and
                        // upper-casing, and the scan stops at the first record with a different
                        // date.
                        if (course.CourseDate.Trim().ToUpper() == commonObject.CourseDate.Trim().ToUpper())
                        {
                            // A non-blank EventNumber narrows the run: the first same-date record
                            // with a different event number ends the scan rather than being
                            // skipped.
                            if ((course.EventNumber.Trim().ToUpper() != commonObject.EventNumber.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.EventNumber.Trim()))
                            {
                                keepGoing = false;
                            } else
                            {
                                list.Add(GetRecordData());
                            }
                        } else
                        {
                            keepGoing = false;
                        }
                    } else
                    {
                        list.Add(GetRecordData());
                    }
                }
                // Advances along the same key used for the first read, so records come back in
                // that key's order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                } else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;

        }

        public BtrStatus GetNext(ref Course commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Course commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the stored bookmark position using the key saved with it.
        /// </summary>
        public BtrStatus GoToBookMark(ref Course commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            // With no bookmark, nothing is read and commonObject is left untouched, unlike a
            // failed read, which clears it.
            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key, so 0 is passed and never used.
        /// </summary>
        public BtrStatus StepFirst(ref Course commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Course commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Course commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Course commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new Course from the current record buffer for callers that keep the result.
        /// </summary>
        private Course GetRecordData()
        {
            Course course = new Course();
            course.tRecBuffer = _datFile.Record.ValueRaw;
            return course;
        }

        /// <summary>
        /// Shared path for all single-record reads. The caller's buffer is loaded first because
        /// key-based searches take their key value from it. On success the found record replaces
        /// the buffer; on failure the object is cleared. An opcode with no case below leaves
        /// _btrStatus as the previous call set it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Course commonObject, short keyNumber = 0)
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

                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
            }
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>
        /// Looks the record up by key first. If the lookup fails, false is returned and nothing is
        /// deleted. If it succeeds, DeleteLast from the base class runs, and its status decides the
        /// result.
        /// </summary>
        public bool Delete(Course commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Success);
            }
            return false;
        }

        /// <summary>
        /// On success the buffer is refreshed from the record, picking up any values the insert
        /// filled in; on failure commonObject keeps what the caller passed.
        /// </summary>
        public BtrStatus Insert(ref Course commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(Course commonObject, short keyNumber = 0)
        {
            // The caller's values are copied before Exists runs, because Exists overwrites or
            // clears commonObject. The update or insert then writes the copied values, not
            // whatever Exists loaded.
            Course objectToProcess = new Course();
            objectToProcess.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref objectToProcess) == BtrStatus.Success);
            }
            return (Insert(ref objectToProcess) == BtrStatus.Success);
        }

        public BtrStatus SaveAndLockMulti(Course commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(Course commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Writes the caller's buffer over the current record, so a read or lock of the target
        /// record must come first to position the file on it.
        /// </summary>
        public BtrStatus Update(ref Course commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Only None, LockSingle and LockMulti are accepted; any other opcode throws before the
        /// file is touched.
        /// </summary>
        private BtrStatus Save(Course commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.LockSingle) && (lockType != BtrOpCode.LockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No lookup happens here: the status left by the previous operation on this instance
            // decides between updating the current record and inserting a new one.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
                return _btrStatus;
            }
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus != BtrStatus.Success)
            {
                return _btrStatus;
            }
            // After a successful insert the new record is locked with the requested lock type. The
            // lock method's bool result is not used, but it also sets _btrStatus, so the lock's
            // status is what gets returned.
            switch (lockType)
            {
                case BtrOpCode.LockSingle:
                    LockSingleRecord(ref commonObject, keyNumber);
                    return _btrStatus;

                case BtrOpCode.LockMulti:
                    LockMultiRecord(ref commonObject, keyNumber);
                    return _btrStatus;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status, so commonObject reflects the record
        /// buffer even after a failed lock.
        /// </summary>
        public bool LockMultiRecord(ref Course commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock refused because another user holds the record or file throws instead of
            // returning false; other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, using a single-record lock: the buffer is copied back
        /// whatever the status, a refused lock throws, and other failures return false.
        /// </summary>
        public bool LockSingleRecord(ref Course commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }
    }
}
