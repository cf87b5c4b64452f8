/*
 * Reads and writes Security records in a keyed record file by copying each record's raw bytes
 * between the object's tRecBuffer and the file's single shared Record buffer. Every single-record
 * read goes through ExecuteBtrieveGetOperation, which loads the caller's buffer as the search
 * value, runs the operation, and then copies the found record back or clears the object. The
 * status of the latest call is kept in _btrStatus, and later calls depend on it: Save chooses
 * between update and insert from the status the previous call left. Delete and InsertOrUpdate rely
 * on Exists having positioned the file on the matching record first.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Each instance wraps one open file, whose current position and last status it shares across
    /// all of its methods.
    /// </summary>
    public class SecurityDALC : _BaseDALC
    {
        public SecurityDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and throws rather than leaving a half-usable object. FileNotFound
        /// becomes FileNotFoundException, and any other non-success status becomes IOException with
        /// that status in the message.
        /// </summary>
        public SecurityDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor takes its arguments in a different order from OpenFile, so they are
            // reordered here. OpenFile stores its result in _btrStatus, which the check below
            // reads.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (this._btrStatus != BtrStatus.Success)
            {
                if (this._btrStatus == BtrStatus.FileNotFound)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }
                throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Exists searches with the given key and moves the file onto the matching record, and
        /// DeleteLast then removes that record. It also overwrites the passed object's buffer with
        /// the stored record, or clears it when nothing matches. It returns false both when no
        /// record matches and when the delete fails.
        /// </summary>
        public bool Delete(Security commonObject, short keyNumber = 0)
        {
            if (!this.Exists(ref commonObject, keyNumber))
            {
                return false;
            }
            this._btrStatus = this.DeleteLast();
            return (this._btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// The single path for all get and step reads. The returned status is also left in
        /// _btrStatus for later calls.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Security commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed gets use it as the search
            // value. The step operations ignore it.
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
            // On success the object receives the record that was read. On failure it is cleared,
            // so the caller never keeps the old search values as if they had been found.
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

        /// <summary>
        /// This is the same as Get. Because the object is passed by ref, it holds the stored record
        /// or an empty record afterwards, not the caller's original values.
        /// </summary>
        public bool Exists(ref Security commonObject, short keyNumber = 0) => 
            this.Get(ref commonObject, keyNumber);

        /// <summary>
        /// Collapses the GetEqual status to a bool, so any non-success status, not only "not
        /// found", gives false.
        /// </summary>
        public bool Get(ref Security commonObject, short keyNumber = 0) => 
            (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);

        /// <summary>
        /// The helper has already stored its status in _btrStatus, so returning the field gives the
        /// same value.
        /// </summary>
        public BtrStatus GetEqual(ref Security commonObject, short keyNumber = 0)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        public BtrStatus GetFirst(ref Security commonObject, short keyNumber = 0)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        public BtrStatus GetGreater(ref Security commonObject, short keyNumber = 0)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        public BtrStatus GetGreaterOrEqual(ref Security commonObject, short keyNumber = 0)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        public BtrStatus GetLast(ref Security commonObject, short keyNumber = 0)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        public BtrStatus GetLess(ref Security commonObject, short keyNumber = 0)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        public BtrStatus GetLessOrEqual(ref Security commonObject, short keyNumber = 0)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Gets every record when keyNumber is -1, or else the run of records matching commonObject
        /// on key 0 (ID, optionally SysType) or key 1 (ModifiedDate, optionally ModifiedTime).
        /// Comparisons ignore case and surrounding spaces. Example: with key 0, ID "ab " and
        /// SysType "", it starts at the first key at or after the buffer, collects every record
        /// whose ID is "AB" whatever its SysType, and stops at the first record whose ID differs.
        /// </summary>
        public List<Security> GetList(Security commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Security> list = new List<Security>();
            bool keepGoing = true;
            if (keyNumber == -1)
            {
                // The -1 case never reads commonObject, so null is allowed there and the walk
                // starts at the first record in key 0 order.
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                // Only keyed searches need a search value, so only they reject null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            while ((this._btrStatus == BtrStatus.Success) && keepGoing)
            {
                // This temporary object is used only for the comparison. Each list entry is a
                // separate object built by GetRecordData, so disposing this one does not affect
                // what is returned.
                using (Security security = new Security())
                {
                    security.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(this.GetRecordData());
                            break;

                        case 0:
                            // This stops at the first record with a different ID. Because the
                            // records are read in key order, that mismatch ends the matching run.
                            if (security.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper())
                            {
                                keepGoing = false;
                            }
                            else if ((security.SysType.Trim().ToUpper() != commonObject.SysType.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SysType.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                list.Add(this.GetRecordData());
                            }
                            break;

                        case 1:
                            if (security.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                keepGoing = false;
                            }
                            else if ((security.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                list.Add(this.GetRecordData());
                            }
                            break;

                        // A key above 1 throws only when a starting record exists. If
                        // GetGreaterOrEqual fails, the loop never runs and an empty list is
                        // returned.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // -1 is not a real key, so the whole-file walk continues on key 0.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        public BtrStatus GetNext(ref Security commonObject, short keyNumber = 0)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        public BtrStatus GetPrevious(ref Security commonObject, short keyNumber = 0)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            return this._btrStatus;
        }

        /// <summary>
        /// Builds a new object from the record the file is currently on.
        /// </summary>
        private Security GetRecordData()
        {
            Security security = new Security();
            security.tRecBuffer = this._datFile.Record.ValueRaw;
            return security;
        }

        /// <summary>
        /// Reads the record at the saved bookmark through the bookmark's own key. When no bookmark
        /// is set, it returns InvalidAccess and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Security commonObject)
        {
            if (this._datFile.BookmarkIsSet)
            {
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
                this._btrStatus = BtrStatus.InvalidAccess;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// The buffer is copied back only on success, so after a failed insert the caller keeps its
        /// own values.
        /// </summary>
        public BtrStatus Insert(ref Security commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// The copy is taken before Exists because Exists replaces commonObject with the stored
        /// record or clears it. The caller's values therefore reach Update or Insert through
        /// tempCommonObject.
        /// </summary>
        public bool InsertOrUpdate(Security commonObject, short keyNumber = 0)
        {
            Security tempCommonObject = new Security {
                tRecBuffer = commonObject.tRecBuffer
            };
            // Exists moves the file onto the matching record, which Update then writes. When no
            // record matches, the copy is inserted as a new record.
            return (this.Exists(ref commonObject, keyNumber) ? (this.Update(ref tempCommonObject) == BtrStatus.Success) : (this.Insert(ref tempCommonObject) == BtrStatus.Success));
        }

        /// <summary>
        /// The buffer is copied back even when the lock fails. A locked record throws
        /// RecordLockedException instead of returning false, so callers must handle both outcomes.
        /// </summary>
        public bool LockMultiRecord(ref Security commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (this._btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// This works the same way as LockMultiRecord but calls the file's single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref Security commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (this._btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Fills the remaining arguments of the base OpenFile with fixed values and keeps the
        /// result in _btrStatus, which the constructor checks.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 0x14e, 0x156, 0x15a, 0x163);
            return this._btrStatus;
        }

        /// <summary>
        /// The lock kind is passed as a get opcode: GetFirstExclusive asks for a single-record
        /// lock, GetFirstWait for a multi-record lock, and None for no lock. Any other value
        /// throws.
        /// </summary>
        private BtrStatus Save(Security commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetFirstExclusive)) && (lockType != BtrOpCode.GetFirstWait))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends on the status left by the previous call on
            // this instance. After a successful read it updates the current record; after a failed
            // one it inserts.
            if (this._btrStatus == BtrStatus.Success)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Success)
                {
                    // A lock is taken only after a new insert. The lock call may throw
                    // RecordLockedException, and its status replaces the insert status that is
                    // returned.
                    switch (lockType)
                    {
                        case BtrOpCode.GetFirstExclusive:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetFirstWait:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Saves the record and, if it was newly inserted, takes a multi-record lock on it.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Security commonObject, short keyNumber = 0) => 
            this.Save(commonObject, keyNumber, BtrOpCode.GetFirstWait);

        /// <summary>
        /// Saves the record and, if it was newly inserted, takes a single-record lock on it.
        /// </summary>
        public BtrStatus SaveAndLockSingle(Security commonObject, short keyNumber = 0) => 
            this.Save(commonObject, keyNumber, BtrOpCode.GetFirstExclusive);

        /// <summary>
        /// Step operations ignore keys, so 0 is passed only to fill the parameter.
        /// </summary>
        public BtrStatus StepFirst(ref Security commonObject)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
            return this._btrStatus;
        }

        public BtrStatus StepLast(ref Security commonObject)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
            return this._btrStatus;
        }

        public BtrStatus StepNext(ref Security commonObject)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
            return this._btrStatus;
        }

        public BtrStatus StepPrevious(ref Security commonObject)
        {
            this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
            return this._btrStatus;
        }

        /// <summary>
        /// Call this after a read that found the record, as InsertOrUpdate does with Exists. On
        /// success the object is refreshed from the buffer that was written.
        /// </summary>
        public BtrStatus Update(ref Security commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
    }
}
