/*
 * Reads and writes FrceSubj records in a Btrieve data file: it opens the file, fetches records by
 * key or in step order, collects runs of records that share a key prefix, and inserts, updates,
 * deletes and locks records. Almost every operation copies the object's tRecBuffer into
 * _datFile.Record.ValueRaw, runs one file call, stores the result in the shared _btrStatus field,
 * and copies the record buffer back into the object. Save chooses between update and insert by
 * reading _btrStatus, so what it does depends on the call made just before it on the same
 * instance. The parameterless constructor does not call OpenFile, so OpenFile has to run before
 * any record operation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every public call overwrites _btrStatus, so the field always holds the status of the most
    /// recent file operation on this instance.
    /// </summary>
    public class FrceSubjDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Opens nothing; OpenFile must be called before any record operation.
        /// </summary>
        public FrceSubjDALC()
        {
        }
        /// <summary>
        /// Turns a failed open into an exception, so a constructed instance always has an open
        /// file: DdfFileNotFound becomes FileNotFoundException, and any other status except NoError
        /// becomes IOException with the status in its message.
        /// </summary>
        public FrceSubjDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (this._btrStatus)
            {
                case BtrStatus.DdfFileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                case BtrStatus.NoError:
                    break;

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region General Methods
        /// <summary>
        /// Hides the base OpenFile so callers need not supply the fixed trailing numeric arguments,
        /// which this class always passes with the same values for FrceSubj files; the status is
        /// also kept in _btrStatus.
        /// </summary>
        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 192, 200, 204, -1, 211, 219, 223, -1);
            return this._btrStatus;
        }
        #endregion

        #region Get Methods
        /// <summary>
        /// Shares Get's side effects: on a match the object's buffer is replaced by the stored
        /// record, otherwise tClearRec clears it, and the file is left positioned by the GetEqual.
        /// </summary>
        public bool Exists(ref FrceSubj commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// True only when GetEqual returns NoError; every other status, including errors other than
        /// not found, gives false.
        /// </summary>
        public bool Get(ref FrceSubj commonObject, short keyNumber = 0)
        {
            bool rt = false;

            if (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError)
                rt = true;

            return rt;
        }

        /// <summary>
        /// Get Equal
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref FrceSubj commonObject, short keyNumber = 0)
        {
            // Like every Get* wrapper, this depends on the object's buffer holding the key values
            // to search for, because ExecuteBtrieveGetOperation sends that buffer to the file
            // first.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get First
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref FrceSubj commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get Greater
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref FrceSubj commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get Greater or Equal
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref FrceSubj commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get Last
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLast(ref FrceSubj commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get Less
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLess(ref FrceSubj commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get Less Or Eqaul
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref FrceSubj commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the records whose key starts with the search object's leading field. keyNumber
        /// -1 reads the whole file in key 0 order, and 0 to 2 read a range on that key. Example for
        /// key 0 with Casenumber "A1" and a blank SuspectID: the stored rows (A1,S1), (A1,S2),
        /// (B2,S1) give the first two, and the scan stops at B2.
        /// </summary>
        public List<FrceSubj> GetList(FrceSubj commonObject, short keyNumber)
        {
            // -1 is the only accepted negative value; a key above 2 is rejected later, inside the
            // loop.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<FrceSubj> rtList = new List<FrceSubj>();

            // if record should be added
            bool addRecord = true;

            // GetFirst
            if (keyNumber == -1)
            {
                // In full-file mode commonObject is not read, so it may be null.
                this._btrStatus = this._datFile.GetFirst(0);
            }
            // GetGreaterThenOrEqual
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search object's buffer sets the starting key for GetGreaterOrEqual. If no
                // record is found, the loop never runs, and the result is an empty list with no
                // error even when keyNumber is above 2.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // While records found
            while (this._btrStatus == BtrStatus.NoError && addRecord)
            {
                // Get Current record
                using (FrceSubj foundObject = new FrceSubj())
                {
                    // foundObject is used only to compare fields and is disposed each pass; the
                    // list gets its own FrceSubj from GetRecordData.
                    foundObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // Expando Key
                        case -1:
                            // With no filter, every record reached by the key 0 walk is added
                            // until GetNext returns a status other than NoError.
                            rtList.Add(this.GetRecordData());
                            break;

                        // Primary Key - Casenumber(0) || SuspectID(0)
                        case 0:
                            // Comparison ignores surrounding spaces and case, so " a1" matches
                            // "A1". The first difference in the leading key field ends the scan,
                            // because later records in key order cannot match it again.
                            if (foundObject.Casenumber.Trim().ToUpper() != commonObject.Casenumber.Trim().ToUpper())
                            {
                                addRecord = false;
                                break;
                            }

                            // A blank SuspectID on the search object acts as a wildcard and lets
                            // every suspect under the case through. A non-blank one must match
                            // exactly, and the first record that differs ends the scan.
                            if (foundObject.SuspectID.Trim().ToUpper() != commonObject.SuspectID.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.SuspectID.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                            }

                                rtList.Add(this.GetRecordData());

                            break;

                        // Index Key - Casenumber(1) || SuspectSSN(1)
                        case 1:
                            // Same prefix rule as key 0, with Casenumber as the leading field and
                            // SuspectSSN as the optional second field.
                            if (foundObject.Casenumber.Trim().ToUpper() != commonObject.Casenumber.Trim().ToUpper())
                            {
                                addRecord = false;
                                break;
                            }

                            // A blank SuspectSSN accepts any value; a non-blank one ends the scan
                            // at the first record that differs.
                            if (foundObject.SuspectSSN.Trim().ToUpper() != commonObject.SuspectSSN.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.SuspectSSN.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                            }

                            rtList.Add(this.GetRecordData());
                            break;

                        // Index Key - ModifiedDate(2) || ModifiedTime(2)
                        case 2:
                            // Key 2 groups by ModifiedDate; a blank ModifiedTime on the search
                            // object returns every record for that date.
                            if (foundObject.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                addRecord = false;
                                break;
                            }

                            // As above, a non-blank time must match exactly.
                            if (foundObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                            }

                            rtList.Add(this.GetRecordData());
                            break;

                        default:
                            // Thrown only after a first record was found, because the switch runs
                            // only inside the loop.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get Next Record
                if (keyNumber == -1)
                {
                    // The next read runs even after addRecord turns false, so the file is left one
                    // record past the last match, or on the record that stopped the scan.
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            // The list holds only records that were added; the caller can read _btrStatus to see
            // why the scan ended.
            return rtList;
        }

        /// <summary>
        /// GetNext - The object will be populated with the next better for the current record; if EOF has been reached 
        ///     the 'tClearRec' method will be called
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetNext(ref FrceSubj commonObject, short keyNumber = 0)
        {
            // Moves from the current position on the given key; the result depends on the file's
            // position, not only on the object's key values.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref FrceSubj commonObject, short keyNumber = 0)
        {
            // Reads backwards from the current position on the given key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Returns to the record saved as the bookmark on _datFile and reads it with the key stored
        /// with the bookmark, so later GetNext or GetPrevious calls continue on that key.
        /// </summary>
        public BtrStatus GoToBookMark(ref FrceSubj commonObject)
        {
            // Check if the any object bookmarks are set
            if (this._datFile.BookmarkIsSet)
            {
                // Only this branch changes the object: it copies in the record on success and
                // clears it on failure.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }

            // When no bookmark is set, PositionError is returned and the object is left as it was.
            this._btrStatus = BtrStatus.PositionError;
            return this._btrStatus;
        }
        /// <summary>
        /// The Step* methods pass no key number, so they read in step order rather than in the
        /// order of any index.
        /// </summary>
        public BtrStatus StepFirst(ref FrceSubj commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        public BtrStatus StepLast(ref FrceSubj commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        public BtrStatus StepNext(ref FrceSubj commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        public BtrStatus StepPrevious(ref FrceSubj commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gives a new FrceSubj holding the current record buffer, for collecting many records
        /// without reusing one object.
        /// </summary>
        private FrceSubj GetRecordData()
        {
            FrceSubj record = new FrceSubj();
            record.tRecBuffer = this._datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Private method that executes each of the Btrieve get operation codes (Get*)
        ///     determined by the 'BtrOpCode'.  This is a centralized method that ensures
        ///     the correct code is used for each BtrieveGet*.
        /// </summary>
        /// <param name="operation">BtrOpCode</param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FrceSubj commonObject, short keyNumber = 0)
        {
            // Loading the buffer first supplies the key values that the Get operations search on.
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

            // On failure the object is cleared, so stale data from an earlier record never stays
            // in it after a miss or an end-of-file status.
            if (this._btrStatus == BtrStatus.NoError)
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

        #region Insert/Update/Delete Methods
        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Delete(FrceSubj commonObject, short keyNumber = 0)
        {
            // Exists takes commonObject by ref, so the caller's object is replaced by the stored
            // record or cleared, and DeleteLast is reached only after GetEqual on the given key
            // has succeeded.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Returns false both when no record matches and when the delete itself fails;
                // _btrStatus tells the two apart.
                this._btrStatus = this.DeleteLast();

                if (this._btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Insert(ref FrceSubj commonObject)
        {
            // Unlike the Get path, a failed insert leaves the object's buffer untouched.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            // On success the buffer is refreshed from the file record after the insert.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Insert or update
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(FrceSubj commonObject, short keyNumber = 0)
        {
            // object2 takes the buffer before Exists runs, because Exists replaces or clears
            // commonObject's record; the copy keeps the values the caller wanted to save.
            FrceSubj object2 = new FrceSubj();

            // Copy an instance of tRecBuffer
            object2.tRecBuffer = commonObject.tRecBuffer;

            // This GetEqual also positions the file on the matching record, which the Update just
            // below depends on.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update runs right after the match, so it writes to the record Exists found.
                return (this.Update(ref object2) == BtrStatus.NoError);
            }
            else
            {
                return (this.Insert(ref object2) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// SaveAndLockMulti (Update or Insert)
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(FrceSubj commonObject, short keyNumber = 0)
        {
            // Applies a lock only when Save inserts; see Save for how it chooses between insert
            // and update.
            return this.Save(commonObject, keyNumber, BtrOpCode.DPCUpdateLockNoWait);
        }

        /// <summary>
        /// SaveAndLockSingle (Update or Insert)
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(FrceSubj commonObject, short keyNumber = 0)
        {
            // Single-record version of SaveAndLockMulti; the same rule about the preceding status
            // applies.
            return this.Save(commonObject, keyNumber, BtrOpCode.DPCUpdateLockSingleNoWait);
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Update(ref FrceSubj commonObject)
        {
            // Depends on an earlier successful read on this instance to position the file on the
            // record to change.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the object keeps the values it was given, so the caller can retry or
            // inspect them.
            this._btrStatus = this._datFile.UpdateRecord(-1);

            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Private method that perfroms a save of either Update or Insert
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns></returns>
        private BtrStatus Save(FrceSubj commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means "no lock". The only other codes accepted are the two no-wait
            // lock codes.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.DPCUpdateLockNoWait && lockType != BtrOpCode.DPCUpdateLockSingleNoWait)
                throw new ArgumentOutOfRangeException("lockType");

            // Nothing here reads the file before the decision below, so _btrStatus is still
            // whatever the caller's last operation left.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // NoError from the previous call, such as a successful GetEqual, means update; any
            // other status, such as not found, means insert. An update never takes a lock,
            // whatever lockType was given.
            if (this._btrStatus == BtrStatus.NoError)
                this._btrStatus = this._datFile.UpdateRecord(-1);
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                if (this._btrStatus == BtrStatus.NoError)
                {
                    // After a successful insert, the lock call overwrites _btrStatus, so the
                    // returned status is the lock's result; a held record raises
                    // RecordLockedException instead.
                    switch (lockType)
                    {
                        case BtrOpCode.DPCUpdateLockSingleNoWait:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.DPCUpdateLockNoWait:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            // For lockType None this is the plain update or insert status.
            return this._btrStatus;
        }
        #endregion

        #region Locking Methods
        /// <summary>
        /// The buffer is copied back whatever the status, so the object reflects the file record
        /// even when the lock fails.
        /// </summary>
        public bool LockMultiRecord(ref FrceSubj commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // RecordWasLocked is checked before the return, so a lock conflict is an exception
            // rather than a false result.
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            // False here means a failure other than a held lock.
            return (this._btrStatus == BtrStatus.NoError);
        }
        /// <summary>
        /// Same flow as LockMultiRecord, using the single-record lock call on _datFile.
        /// </summary>
        public bool LockSingleRecord(ref FrceSubj commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return (this._btrStatus == BtrStatus.NoError);
        }
        #endregion
    }
}
