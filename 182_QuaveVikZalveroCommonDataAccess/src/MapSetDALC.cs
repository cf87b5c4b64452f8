/*
 * Reads and writes MapSet records in one data file by copying each MapSet's record buffer into the
 * shared file record, running one keyed or positional operation, and copying the result back.
 * Every operation stores its outcome in the inherited _btrStatus, and Save branches on that stored
 * status, so the order of calls matters. Single reads overwrite the caller's object on success and
 * clear it on failure. GetList walks the file from a start key and gathers the consecutive records
 * that match the caller's key fields. Exists, Delete and InsertOrUpdate reuse the GetEqual path,
 * so a match also becomes the file's current record.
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
    /// Holds no state of its own; the open file, its record buffer and the last status all live in
    /// the base class.
    /// </summary>
    public class MapSetDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Leaves the file closed, so OpenFile must run before any read or write.
        /// </summary>
        public MapSetDALC() : base() { }

        /// <summary>
        /// Opens the file at once, and a constructed instance is always open; blank strings stand
        /// in for the user and system ids when none are given.
        /// </summary>
        public MapSetDALC(string datFileName, string userId = " ", Boolean enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing file throws FileNotFoundException and any other failure throws IOException
            // carrying the status, so no half-open object is returned.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Wraps the base overload with a fixed tail of numeric arguments that is the same for
        /// every MapSet file, and keeps the result as the last status.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            Boolean enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                -1, -1, -1, -1,
                30, 38, 42, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Same call as Get, so a true result also loads the found record into commonObject and a
        /// false one clears it.
        /// </summary>
        public Boolean Exists(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Turns the GetEqual status into a plain yes or no; the record is still copied in or
        /// cleared as a side effect.
        /// </summary>
        public Boolean Get(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Pass -1 to read the whole file in key 0 order, or 0, 1 or 2 to read the run of records
        /// that share commonObject's key fields. Values below -1 throw before any read.
        /// </summary>
        public List<MapSet> GetList(MapSet commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<MapSet> commonObjects = new List<MapSet>();
            // Cleared at the first record that falls outside the requested group, which ends the
            // scan.
            Boolean add = true;
            if (keyNumber == -1)
            {
                // The whole-file path never reads commonObject, so a null argument is allowed
                // here.
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject is object == false)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's buffer carries the key values, so the scan starts at the first
                // record whose key is equal or greater.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            // An empty result, or a key above 2 when no record is at or after the start, returns
            // an empty list without throwing.
            while ((this._btrStatus == BtrStatus.Success) && add)
            {
                // Disposed each pass and used only for comparing fields; every record added to the
                // list is a new MapSet built by GetRecordData.
                using (MapSet co = new MapSet())
                {
                    co.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            commonObjects.Add(GetRecordData());
                            break;
                        // Key 0 groups by DataType, with MapID and MappingCode as optional
                        // narrowing fields. With DataType "A" and both others blank, every
                        // following record of type "A" is added until a different type is reached.
                        case 0:
                            if (co.DataType.Trim().ToUpper() == commonObject.DataType.Trim().ToUpper())
                            {
                                // Comparisons trim and ignore case, and a blank search value acts
                                // as a wildcard, so only non-blank MapID or MappingCode values can
                                // end the run.
                                if (co.MapID.Trim().ToUpper() != commonObject.MapID.Trim().ToUpper()
                                    && !(string.IsNullOrEmpty(commonObject.MapID.Trim())))
                                {
                                    // A mismatch ends the scan rather than skipping the record,
                                    // relying on key order to keep matching records next to each
                                    // other.
                                    add = false;
                                }
                                else if (co.MappingCode.Trim().ToUpper() != commonObject.MappingCode.Trim().ToUpper()
                                    && !(string.IsNullOrEmpty(commonObject.MappingCode.Trim())))
                                {
                                    add = false;
                                }
                                else
                                {
                                    commonObjects.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        // Key 1 matches AutoId alone, again trimmed and ignoring case.
                        case 1:
                            if (co.AutoId.Trim().ToUpper() == commonObject.AutoId.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        // Key 2 needs the same ModifiedDate, and ModifiedTime narrows it only when
                        // the search value is not blank.
                        case 2:
                            if (co.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (co.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
                                    && !(string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    add = false;
                                }
                                else
                                {
                                    commonObjects.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        default:
                            // Thrown only once a record has been read, because the check lives
                            // inside the loop.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                    // Advances on the same key the scan started with, with -1 mapped to key 0, so
                    // the order never changes mid-walk.
                    if (keyNumber == -1)
                    {
                        this._btrStatus = this._datFile.GetNext(0);
                    }
                    else
                    {
                        this._btrStatus = this._datFile.GetNext(keyNumber);
                    }
                }
            }
            return commonObjects;
        }

        public BtrStatus GetNext(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns InvalidPositionBlock without touching commonObject when no bookmark has been
        /// set.
        /// </summary>
        public BtrStatus GoToBookMark(ref MapSet commonObject)
        {
            if (this._datFile.BookmarkIsSet)
            {
                // Reads the bookmarked record by its stored position and key.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                this._btrStatus = BtrStatus.InvalidPositionBlock;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// The step operations take no key; the default key number passed through is ignored.
        /// </summary>
        public BtrStatus StepFirst(ref MapSet commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref MapSet commonObject)
        {
             return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref MapSet commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref MapSet commonObject)
        {
             return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gives each list entry its own MapSet filled from the current file record.
        /// </summary>
        private MapSet GetRecordData()
        {
            MapSet commonObject = new MapSet();
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Shared path for every single-record read; the Get and Step wrappers only pick the
        /// operation code.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MapSet commonObject, short keyNumber = 0)
        {

            // Copied in first so key-based operations search on the caller's key values.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }
            // A failed read clears the caller's record, so a stale record is never mistaken for a
            // match.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }

        #endregion

        #region Core

        /// <summary>
        /// Finds the record by keyNumber first; DeleteLast then runs on the record that GetEqual
        /// just positioned. Gives false both when no match exists and when the delete fails.
        /// </summary>
        public Boolean Delete(MapSet commonObject, Int16 keyNumber = 0)
        {
            // The lookup loads the found record into commonObject's buffer as a side effect.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// On success the record buffer is copied back into commonObject; on failure it is left as
        /// the caller supplied it.
        /// </summary>
        public BtrStatus Insert(ref MapSet commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Copies the caller's data into cObj first because Exists overwrites commonObject with the
        /// stored record or clears it, and the write must use the original values.
        /// </summary>
        public Boolean InsertOrUpdate(MapSet commonObject, Int16 keyNumber = 0)
        {
            MapSet cObj = new MapSet();
            cObj.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // The update applies to the record GetEqual just positioned on.
                return this.Update(ref cObj) == BtrStatus.Success;
            }
            else
            {
                return this.Insert(ref cObj) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Save wrapper that locks a newly inserted record with a multiple-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Save wrapper that locks a newly inserted record with a single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(MapSet commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Writes the buffer over the current record, so a read or lock must have positioned the
        /// file on it first.
        /// </summary>
        public BtrStatus Update(ref MapSet commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Picks update or insert from the status left by the previous call: success means an
        /// earlier read positioned on a record, and anything else means insert.
        /// </summary>
        private BtrStatus Save(MapSet commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two lock codes are accepted; any other code throws before anything
            // is written.
            if (lockType != BtrOpCode.None
                && lockType != BtrOpCode.LockSingleRecord
                && lockType != BtrOpCode.LockMultiRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (this._btrStatus == BtrStatus.Success)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Success)
                {
                    // Locks only after a successful insert, and a lock sets _btrStatus, so in that
                    // case the lock's status is the one returned. None adds no lock.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Copies the record back even when the lock fails, and throws RecordLockedException when
        /// the base class reports the record as already locked. Otherwise gives true only on
        /// success.
        /// </summary>
        public Boolean LockMultiRecord(ref MapSet commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but asks the file for a single-record lock.
        /// </summary>
        public Boolean LockSingleRecord(ref MapSet commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
