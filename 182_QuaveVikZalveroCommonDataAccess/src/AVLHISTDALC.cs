/*
 * Provides keyed reads, range listing, inserts, updates, deletes and record locks for AVLHIST
 * records held in a data file opened through the base class. Each operation moves record bytes
 * between an AVLHIST's tRecBuffer and the shared _datFile.Record.ValueRaw, runs one file call, and
 * stores the resulting status in _btrStatus. That stored status is shared state: Save reads it to
 * choose between update and insert, so what a Save does depends on the call made just before it.
 * Single-record reads go through one helper that copies the found record into the caller's object
 * or clears that object on failure. Delete and InsertOrUpdate first run a GetEqual lookup on the
 * caller's key and then act on the outcome.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AVLHISTDALC : _BaseDALC
    {
        public AVLHISTDALC()
        {
        }

        /// <summary>
        /// Opens the file straight away and turns any failed open into an exception, so a
        /// constructed instance always has an open file. The parameterless constructor leaves
        /// opening to a later OpenFile call.
        /// </summary>
        public AVLHISTDALC(String datFileName, String userId = " ",
                                                       Boolean enableTimestamp = true,
                                                       BtrFileMode accessMode = BtrFileMode.Normal,
                                                       Int32 cacheTimeout = -1,
                                                       string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound is reported separately so callers can tell a missing file apart from
            // other open failures; every other non-success status becomes an IOException whose
            // message includes the status name.
            switch (LastStatus)
            {
            case BtrStatus.Success:
                break;

            case BtrStatus.FileNotFound:
                throw new FileNotFoundException("Could not find DAT file.", datFileName);

            default:
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + LastStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                                      Int32 cacheTimeout = -1,
                                                      Boolean enableTimestamp = true,
                                                      String userId = " ",
                                                      String systemId = " ")
        {
            // Forwards the caller's options to the base overload together with a fixed list of
            // integer arguments, keeps the base call's status, and then returns LastStatus.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                                       -1, -1, -1, -1, 138, 146, 150, -1);


            return LastStatus;
        }

        /// <summary>
        /// Performs a full GetEqual, so on success commonObject now holds the stored record, and on
        /// failure it has been cleared with tClearRec.
        /// </summary>
        public Boolean Exists(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber).Equals(true);
        }

        public Boolean Get(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber).Equals(BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every record whose key fields match the filter, reading forward from the first
        /// key that is greater than or equal to the filter's key. Filter fields that are left blank
        /// act as wildcards. A keyNumber of -1 returns all records from the start of the file and
        /// ignores commonObject, which may then be null.
        /// </summary>
        public List<AVLHIST> GetList(AVLHIST commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var ret = new List<AVLHIST>();
            var match = true;

            // For keyed scans, the filter's buffer is loaded into the record first, so
            // GetGreaterOrEqual starts at the first key not below the filter's values.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan ends on the first non-success read, such as at end of file, or on the first
            // record that fails the filter. Records further along that would match again are never
            // reached.
            while (_btrStatus.Equals(BtrStatus.Success)
                    && match)
            {
                // origObj is only used to compare the current record's fields and is disposed
                // after each step. Each added result is a new AVLHIST built by GetRecordData.
                using (var origObj = new AVLHIST())
                {
                    origObj.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                    case -1:
                        ret.Add(GetRecordData());

                        break;

                    // AgencyCode must always match; trimming and upper-casing both sides makes
                    // "abc " equal "ABC". GISDate, GISTime and UnitIP are checked only when the
                    // filter's value is not blank. A mismatch sets match to false, and the break
                    // leaves the switch so the while loop ends.
                    case 0:
                        if (origObj.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                        {
                            if (origObj.GISDate.Trim().ToUpper() != commonObject.GISDate.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.GISDate.Trim()))
                            {
                                match = false;
                                break;
                            }

                            if (origObj.GISTime.Trim().ToUpper() != commonObject.GISTime.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.GISTime.Trim()))
                            {
                                match = false;
                                break;
                            }

                            if (origObj.UnitIP.Trim().ToUpper() != commonObject.UnitIP.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.UnitIP.Trim()))
                            {
                                match = false;
                                break;
                            }

                            ret.Add(GetRecordData());
                        }
                        else
                        {
                            match = false;
                        }

                        break;

                    // Key 1 filters on ModifiedDate, which must match. ModifiedTime is checked
                    // only when the filter supplies one.
                    case 1:
                        if (origObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                        {
                            if (origObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                            {
                                match = false;
                                break;
                            }

                            ret.Add(GetRecordData());
                        }
                        else
                        {
                            match = false;
                        }

                        break;


                    // This throw happens only once a record has been read. If the first
                    // GetGreaterOrEqual fails on an unsupported key, an empty list is returned
                    // instead.
                    default:
                        throw new ArgumentException("Invalid keyNumber parameter specified."
                                                            + "  Key[" + keyNumber.ToString(CultureInfo.InvariantCulture) + "]");
                    }
                }

                // The next record is read along the key that was used for positioning. The -1 case
                // calls GetNext without a key number.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return ret;
        }

        public BtrStatus GetNext(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record directly using the stored bookmark and its key. With no
        /// bookmark set, InvalidRecordAddress is returned and commonObject is left unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref AVLHIST commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus.Equals(BtrStatus.Success))
                {
                    commonObject.tRecBuffer = (_datFile.Record.ValueRaw);
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;

                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step operations take no key number, so any key path is ignored for them.
        /// </summary>
        public BtrStatus StepFirst(ref AVLHIST commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AVLHIST commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AVLHIST commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AVLHIST commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps the record currently held in _datFile in a new AVLHIST. GetList uses it so that
        /// each list entry is its own object.
        /// </summary>
        private AVLHIST GetRecordData()
        {
            var retObject = new AVLHIST();
            retObject.tRecBuffer = (_datFile.Record.ValueRaw);
            return retObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AVLHIST commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer supplies the key values that the Get operations search on. Step
            // operations ignore it, but it is loaded anyway.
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

            // On success the found record replaces the caller's data. On failure the caller's
            // object is cleared, so the search values it held are gone after a miss.
            if (_btrStatus.Equals(BtrStatus.Success))
            {
                commonObject.tRecBuffer = (_datFile.Record.ValueRaw);
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deletes only after GetEqual finds a record on the given key. Returns false both when no
        /// match is found and when the delete itself fails.
        /// </summary>
        public Boolean Delete(AVLHIST commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast is reached only straight after the successful lookup. Its status
                // decides the result and stays in _btrStatus.
                _btrStatus = DeleteLast();
                if (_btrStatus.Equals(BtrStatus.Success))
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the caller's record. On success the buffer is copied back from the file record;
        /// on failure commonObject is left as it was.
        /// </summary>
        public BtrStatus Insert(ref AVLHIST commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus.Equals(BtrStatus.Success))
            {
                commonObject.tRecBuffer = (_datFile.Record.ValueRaw);
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates when GetEqual finds the key and inserts otherwise. Returns true only if the
        /// chosen write succeeds.
        /// </summary>
        public Boolean InsertOrUpdate(AVLHIST commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is assigned to a separate object before Exists runs, because the
            // lookup either sets commonObject's buffer to the stored record or calls tClearRec on
            // it. obj is the one that gets written.
            AVLHIST obj = new AVLHIST();
            obj.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref obj).Equals(BtrStatus.Success);
            }
            else
            {
                return Insert(ref obj).Equals(BtrStatus.Success);
            }
        }

        /// <summary>
        /// The record is locked only when Save takes the insert path. If the previous call
        /// succeeded, Save updates and does not lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveLockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(AVLHIST commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveLockSingleRecord);
        }

        /// <summary>
        /// Update is called without positioning the file first, so it must follow a read of the
        /// target record, as InsertOrUpdate does.
        /// </summary>
        public BtrStatus Update(ref AVLHIST commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus.Equals(BtrStatus.Success))
            {
                commonObject.tRecBuffer = (_datFile.Record.ValueRaw);
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from _btrStatus as left by the previous call on this instance,
        /// not from a lookup of its own. For example, after a successful GetEqual a save updates,
        /// and after a failed one it inserts and then applies the lock.
        /// </summary>
        private BtrStatus Save(AVLHIST commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Undefined is accepted and means insert or update with no lock. keyNumber is used
            // only by the lock calls.
            if (lockType != BtrOpCode.Undefined
                    && lockType != BtrOpCode.SaveLockSingleRecord
                    && lockType != BtrOpCode.SaveLockMultiRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus.Equals(BtrStatus.Success))
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // After a successful insert, the lock call's Boolean result is discarded.
                // _btrStatus then holds the lock status, and that is what Save returns.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus.Equals(BtrStatus.Success))
                {
                    switch (lockType)
                    {
                    case BtrOpCode.SaveLockSingleRecord:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;

                    case BtrOpCode.SaveLockMultiRecord:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Unlike the get helpers, the buffer is copied back whatever the status. If the record is
        /// held elsewhere, a RecordLockedException is thrown instead of returning false.
        /// </summary>
        public Boolean LockMultiRecord(ref AVLHIST commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = (_datFile.Record.ValueRaw);

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus.Equals(BtrStatus.Success);
        }

        /// <summary>
        /// Works like LockMultiRecord but uses the file's single-record lock. It throws
        /// RecordLockedException when RecordWasLocked is set and otherwise returns whether the lock
        /// succeeded.
        /// </summary>
        public Boolean LockSingleRecord(ref AVLHIST commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = (_datFile.Record.ValueRaw);

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus.Equals(BtrStatus.Success);
        }
    }
}
