/*
 * Provides typed record access to one data file whose records load into and out of SolvCrit
 * objects through their tRecBuffer. Most reads go through ExecuteBtrieveGetOperation: it loads the
 * caller's buffer into the file's record, runs one positioning call, then either copies the found
 * record back or clears the object. GetList walks a key from a starting point and collects records
 * until a key field stops matching. Writes and locks move the buffer the same way. Each call
 * stores its outcome in the shared _btrStatus, which Save later reads to choose between update and
 * insert.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every operation needs an open file, set up by the second constructor or by calling OpenFile
    /// after the parameterless one.
    /// </summary>
    public class SolvCritDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Opens nothing, so OpenFile must be called before any method that uses _datFile.
        /// </summary>
        public SolvCritDALC()
        {
        }
        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// instance always has an open file.
        /// </summary>
        public SolvCritDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            BtrStatus lastStatus = this._btrStatus;
            if (lastStatus != BtrStatus.Success)
            {
                // A missing file raises FileNotFoundException; any other failing status raises
                // IOException with that status in the message.
                if (lastStatus != BtrStatus.FileNotFound)
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
                }
                throw new FileNotFoundException("Could not find DAT file.", datFileName);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Passes the caller's options on to the base OpenFile, adding a fixed list of numeric
        /// arguments for this record type. It keeps the result in _btrStatus, which the constructor
        /// then checks.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 148, 156, 160, -1, 167, 175, 179, -1);
            return this._btrStatus;
        }

        #region Get Commands

        /// <summary>
        /// Works the same way as Get. On a hit, the object's buffer is replaced by the stored
        /// record; on a miss, the object is cleared.
        /// </summary>
        public bool Exists(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reduces GetEqual's status to true only on Success. Any other status, including a
        /// not-found one, gives false.
        /// </summary>
        public bool Get(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every record from the starting position whose key fields match commonObject.
        /// keyNumber -1 lists the whole file in key 0 order, and any value below -1 is rejected.
        /// Matching stops at the first record that differs, so records are never skipped. For
        /// example, key 1 with AgencyCode "ab " and an empty SolvabilityCritDesc returns each
        /// record with agency "AB" that follows in key order. It stops when the agency changes or
        /// the file ends.
        /// </summary>
        public List<SolvCrit> GetList(SolvCrit commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<SolvCrit> list = new List<SolvCrit>();
            bool keepGoing = true;
            // The full listing starts at the first record and never reads commonObject, so null is
            // allowed only in this case.
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search values come from commonObject's buffer, and GetGreaterOrEqual
                // positions on the first record whose key is not below them.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            while (this._btrStatus == BtrStatus.Success)
            {
                // keepGoing is set inside the switch, so the break happens one pass later, after
                // the next GetNext.
                if (!keepGoing)
                {
                    break;
                }
                // The scratch object is used only to compare key fields and is disposed each pass.
                // Each record added to the list is a separate object built by GetRecordData.
                using (SolvCrit solvCrit = new SolvCrit())
                {
                    solvCrit.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                    case -1:
                        SolvCrit recordData = this.GetRecordData();
                        {
                            list.Add(recordData);
                        }
                        break;
                    case 0:
                        // Key 0 compares GUIDs ignoring surrounding spaces and case: " abc"
                        // matches "ABC ".
                        if (solvCrit.SolvabilityCritGUID.Trim().ToUpper() == commonObject.SolvabilityCritGUID.Trim().ToUpper())
                        {
                            SolvCrit matchedRecord = this.GetRecordData();
                            {
                                list.Add(matchedRecord);
                            }
                        }
                        else
                        {
                            keepGoing = false;
                        }
                        break;
                    case 1:
                        if (solvCrit.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                        {
                            // A blank SolvabilityCritDesc in commonObject acts as a wildcard. When
                            // it is not blank, the first record with a different description ends
                            // the list.
                            if (solvCrit.SolvabilityCritDesc.Trim().ToUpper() != commonObject.SolvabilityCritDesc.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SolvabilityCritDesc.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                SolvCrit matchedRecord = this.GetRecordData();
                                {
                                    list.Add(matchedRecord);
                                }
                            }
                        }
                        else
                        {
                            keepGoing = false;
                        }
                        break;
                    case 2:
                        // Key 2 works like key 1: the date must match, and a blank ModifiedTime
                        // matches any time.
                        if (solvCrit.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                        {
                            if (solvCrit.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                SolvCrit matchedRecord = this.GetRecordData();
                                {
                                    list.Add(matchedRecord);
                                }
                            }
                        }
                        else
                        {
                            keepGoing = false;
                        }
                        break;
                    default:
                        // Only keys 0 to 2 have match rules. Another key is caught here, after a
                        // successful positioning call, so the list is never returned.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The full listing advances along key 0, the same key it started on.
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

        public BtrStatus GetNext(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref SolvCrit commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the record the file object has bookmarked, using the key stored with that
        /// bookmark. If no bookmark is set, it returns BookmarkNotSet and leaves commonObject
        /// untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref SolvCrit commonObject)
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
                return this._btrStatus;
            }
            this._btrStatus = BtrStatus.BookmarkNotSet;
            return this._btrStatus;
        }

        /// <summary>
        /// The Step operations take no key, so the 0 passed here is not used by the file call.
        /// </summary>
        public BtrStatus StepFirst(ref SolvCrit commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref SolvCrit commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref SolvCrit commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref SolvCrit commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Wraps the file's current record in a new SolvCrit that the caller owns. GetList uses it
        /// so each list entry is a separate object.
        /// </summary>
        private SolvCrit GetRecordData()
        {
            SolvCrit solvCrit = new SolvCrit();
            {
                solvCrit.tRecBuffer = this._datFile.Record.ValueRaw;
                return solvCrit;
            }
        }

        /// <summary>
        /// All typed Get and Step methods share this path. The input buffer supplies the search
        /// key, and the result replaces the object's contents. Callers can tell a miss by the
        /// status or by the cleared object. The operation must be one of the listed codes; any
        /// other code runs no file call and reuses the previous status.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SolvCrit commonObject, short keyNumber = 0)
        {
            // Positioning calls read their key values from the record buffer, so the object is
            // loaded into it first.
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

        #region Set Commands

        /// <summary>
        /// Finds the record by the given key, then deletes through the base DeleteLast, which
        /// relies on the position that the Exists call leaves. A missing record or a failed delete
        /// gives false. Because Exists writes into commonObject, the caller's object holds the
        /// stored record, or is cleared, afterwards.
        /// </summary>
        public bool Delete(SolvCrit commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public BtrStatus Insert(ref SolvCrit commonObject)
        {
            // On success the buffer is copied back, since the file may return the record as
            // stored.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Exists overwrites or clears commonObject. solvCrit is therefore loaded from the caller's
        /// buffer first, so the update or insert uses the values as given. The update relies on
        /// Exists having positioned on the matching record.
        /// </summary>
        public bool InsertOrUpdate(SolvCrit commonObject, short keyNumber = 0)
        {
            SolvCrit solvCrit = new SolvCrit();
            solvCrit.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                return this.Update(ref solvCrit) == BtrStatus.Success;
            }
            return this.Insert(ref solvCrit) == BtrStatus.Success;
        }

        /// <summary>
        /// Same as Save, but locks a newly inserted record with a multi-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(SolvCrit commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(SolvCrit commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// UpdateRecord rewrites the record the file is positioned on, so a successful Get or lock
        /// on that record should come first.
        /// </summary>
        public BtrStatus Update(ref SolvCrit commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from _btrStatus, the status left by whatever call ran
        /// before. Success means update; any other status means insert. Only an insert is followed
        /// by a lock, and the lock's status then replaces the insert's. The Reserved default asks
        /// for no lock. Any lock code other than the two lock types is rejected before the file is
        /// touched.
        /// </summary>
        private BtrStatus Save(SolvCrit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Reserved)
        {
            if (lockType != BtrOpCode.Reserved && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord)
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
                    switch (lockType)
                    {
                    case BtrOpCode.LockSingleRecord:
                        this.LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.LockMultiRecord:
                        this.LockMultiRecord(ref commonObject, keyNumber);
                        break;
                    }
                }
            }
            return this._btrStatus;
        }

        #endregion

        #region Lock Commands

        /// <summary>
        /// Copies the buffer back even when the lock fails. It throws RecordLockedException when
        /// the base class reports the record as held elsewhere, and otherwise returns whether the
        /// lock succeeded.
        /// </summary>
        public bool LockMultiRecord(ref SolvCrit commonObject, short keyNumber)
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
        /// Follows the same steps as LockMultiRecord, using the file's single-record lock instead.
        /// </summary>
        public bool LockSingleRecord(ref SolvCrit commonObject, short keyNumber)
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

        #endregion
    }
}
