using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class is used to access the PcrME DAT file.
    /// 
    /// This class is associated with the PcrME object.
    /// </summary>
    public class PcrMEDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PcrMEDALC" /> class.
        /// </summary> 
        public PcrMEDALC()
            : base()
        {
        }
        public PcrMEDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {

            // Any status other than None makes construction fail, so a constructed instance always
            // has its file open.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (base._btrStatus)
            {
                case BtrStatus.None:
                    {
                        break;
                    }
                case BtrStatus.FileNotFound:
                    {
                        // A missing file is reported separately so callers can tell it apart from
                        // other open errors.
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        // The status name is included in the message because it is the only detail
                        // kept about the failure.
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + base._btrStatus.ToString() + "'");
                    }
            }
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The open status is kept in the shared status field, so the next Save sees it when
            // choosing update or insert.
            base._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return base._btrStatus;
        }

        /// <summary>
        /// Exists the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool Exists(ref PcrME commonObject, short keyNumber = 0)
        {
            // The object is filled or cleared as a side effect, as with Get.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool Get(ref PcrME commonObject, short keyNumber = 0)
        {
            // Any status other than None counts as not found, including errors and locks.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.None;
        }

        /// <summary>
        /// Gets the equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref PcrME commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref PcrME commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref PcrME commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref PcrME commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref PcrME commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref PcrME commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref PcrME commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method returns a collection of matching PcrME objects based
        /// on the current key.
        /// </summary>
        /// <param name="commonObject">An optional PcrME object to use for the key</param>
        /// <param name="keyNumber">The btrieve index to use when searching records.  If -1, all records are returned.</param>
        /// <returns></returns>
        public List<PcrME> GetList(PcrME commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<PcrME> objectList = new List<PcrME>();
            bool isMatch = true;
            // The list is built from the file's current record after each move, and walking
            // continues only while the status stays None.
            if (keyNumber == -1)
            {
                // Listing all records walks key 0 from its first entry. An empty file gives an
                // empty list.
                base._btrStatus = base._datFile.GetFirst(0);
            }
            else
            {
                // A search object is needed only for a keyed search. With -1 it may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search key value is read from the file's record buffer, so the object's
                // buffer is loaded before positioning.
                base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                base._btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
            }

            //check for END OF FILE indication
            while (base._btrStatus == BtrStatus.None && isMatch)
            {
                using (PcrME tmpObject = new PcrME())
                {
                    tmpObject.tRecBuffer = base._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                PcrME recordObject = this.GetRecordData();
                                {
                                    objectList.Add(recordObject);
                                }
                                break;
                            }
                        case 0:
                            {
                                // Key 0 matches on PcrNum after trimming and upper-casing, so "ab
                                // " equals "AB". Records come back in key order from the
                                // GetGreaterOrEqual start, so the first mismatch ends the run.
                                if (tmpObject.PcrNum.Trim().ToUpper() == commonObject.PcrNum.Trim().ToUpper())
                                {
                                    PcrME recordObject = this.GetRecordData();
                                    {
                                        objectList.Add(recordObject);
                                    }
                                }
                                else
                                {
                                    isMatch = false;
                                }
                                break;
                            }
                        default:
                            {
                                // Only -1 and 0 are supported. Another key throws only once a
                                // record has been found. If the start search finds nothing, the
                                // result is an empty list.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }
                // Get the next record starting with the key used above.
                if (keyNumber == -1)
                {
                    // Stepping with the same key used to position keeps the walk in that key's
                    // order.
                    base._btrStatus = base._datFile.GetNext(0);
                }
                else
                {
                    base._btrStatus = base._datFile.GetNext(keyNumber);
                }
            }
            return objectList;
        }

        /// <summary>
        /// Gets the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref PcrME commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref PcrME commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method will use the Bookmark that has been set on the DAT file to retrieve
        ///  the PcrME object with that Bookmark.
        /// 
        /// The commonObject parameter should be the current object in memory or any properly
        /// initialized PcrME object, this function doesn't care since the internal record
        /// buffer will be returned with the requested Bookmark.
        /// 
        /// </summary>
        /// <param name="commonObject">An (initialized) object of type PcrME</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref PcrME commonObject)
        {
            // Without a bookmark, the file is not read and commonObject is left unchanged.
            // ApiPosBlockNotFound is stored as the status and returned.
            if (base._datFile.BookmarkIsSet)
            {
                base._btrStatus = base._datFile.GetDirect(base._datFile.Bookmark, base._datFile.BookmarkKey);
                if (base._btrStatus == BtrStatus.None)
                {
                    commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object rather than leaving earlier data in
                    // it.
                    commonObject.tClearRec();
                }
                return base._btrStatus;
            }
            else
            {
                base._btrStatus = BtrStatus.ApiPosBlockNotFound;
                return base._btrStatus;
            }
        }

        /// <summary>
        /// Steps the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref PcrME commonObject)
        {
            // Step operations take no key, so 0 is passed only to fill the parameter.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Steps the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref PcrME commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Steps the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref PcrME commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Steps the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref PcrME commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns></returns>
        private PcrME GetRecordData()
        {
            // The new object receives a copy of the file's current record buffer, not the buffer
            // of any caller object.
            PcrME tmpObject = new PcrME();
            {
                tmpObject.tRecBuffer = base._datFile.Record.ValueRaw;
                return tmpObject;
            }
        }

        /// <summary>
        /// Executes the 'default' set of btrieve operations, which are
        /// the operations that do not modify a record.  This includes
        /// all of the get[Whatever] functions.
        /// </summary>
        /// <param name="operation">The operation to perform (this is the Btrieve OpCode!).</param>
        /// <param name="commonObject">The current record.  This is updated if a record is found.</param>
        /// <param name="keyNumber">The number of the key to use in the search.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrME commonObject, short keyNumber = 0)
        {
            // Keyed gets read their search value from the record buffer, so the caller's buffer is
            // loaded before the call.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    base._btrStatus = base._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    base._btrStatus = base._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    base._btrStatus = base._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    base._btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    base._btrStatus = base._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    base._btrStatus = base._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    base._btrStatus = base._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    base._btrStatus = base._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    base._btrStatus = base._datFile.GetPrevious(keyNumber);
                    break;
                // Step operations move in physical order and take no key.
                case BtrOpCode.StepFirst:
                    base._btrStatus = base._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    base._btrStatus = base._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    base._btrStatus = base._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    base._btrStatus = base._datFile.StepPrevious();
                    break;
            }
            // On any failure the object is cleared, so a caller never holds the previously loaded
            // record as if it had been found.
            if (base._btrStatus == BtrStatus.None)
            {
                commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return (base._btrStatus);
        }

        /// <summary>
        /// This method uses the key specified to find a matching record before deleting.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number(s) to use in locating existing records.</param>
        /// <returns></returns>
        /// <remarks>
        /// A return value of TRUE indicates the record was successfully deleted.  A return
        /// value of FALSE indicates the record was not deleted.
        /// </remarks>
        public bool Delete(PcrME commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast acts on that
            // position, so the lookup must come first. The caller's object is loaded with the
            // stored record, or cleared when no match is found.
            if (this.Exists(ref commonObject, keyNumber))
            {
                base._btrStatus = base.DeleteLast();
                if (base._btrStatus == BtrStatus.None)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Insert(ref PcrME commonObject)
        {
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = base._datFile.InsertRecord();
            if (base._btrStatus == BtrStatus.None)
            {
                // The object receives the stored buffer only on success. On failure it keeps the
                // values that were sent.
                commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            }

            return base._btrStatus;
        }

        /// <summary>
        /// Updates the specified record if a match is found, otherwise an 
        /// insert is performed.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool InsertOrUpdate(PcrME commonObject, short keyNumber = 0)
        {
            PcrME tmpRecord = new PcrME();
            // Exists overwrites the caller's object with the stored record, or clears it when
            // nothing is found. This copy keeps the caller's values so they are the ones written.
            tmpRecord.tRecBuffer = commonObject.tRecBuffer;
            // Exists also positions the file on the matching record, which the update relies on.
            // It leaves commonObject holding the stored record or an empty one.
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref tmpRecord) == BtrStatus.None);
            }
            else
            {
                return (this.Insert(ref tmpRecord) == BtrStatus.None);
            }
        }

        /// <summary>
        /// Obtains a multi-page lock on the affected page if possible.
        /// (Lock is released following a lock release or updateCommit command).
        /// </summary> 
        public BtrStatus SaveAndLockMulti(PcrME commonObject, short keyNumber = 0)
        {
            // Any lock is taken only when Save inserts a new record. The status returned is the
            // lock's status in that case.
            return this.Save(commonObject, keyNumber, BtrOpCode.LockRecordNoWait_Multiple);
        }

        /// <summary>
        /// Obtains a single record lock on the specified record if possible.
        /// (Lock is released following a lock release or updateCommit command).
        /// </summary> 
        public BtrStatus SaveAndLockSingle(PcrME commonObject, short keyNumber = 0)
        {
            // Any lock is taken only when Save inserts a new record. The status returned is the
            // lock's status in that case.
            return this.Save(commonObject, keyNumber, BtrOpCode.LockRecordNoWait_Single);
        }

        /// <summary>
        /// Updates the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Update(ref PcrME commonObject)
        {
            // Update writes over the record the file is currently positioned on. A successful
            // fetch of the same record must come before it.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = base._datFile.UpdateRecord(-1);
            if (base._btrStatus == BtrStatus.None)
            {
                // The object receives the stored buffer only on success. On failure it keeps the
                // values that were sent.
                commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            }
            return (base._btrStatus);
        }

        /// <summary>
        /// Main save logic that attempts to call the insert or update functions as required.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns></returns>
        /// <remarks>BtrOpCodes specified for lockType are treated as BtrOpCode_Lock_NoWait_Single
        /// and BtrOpCode_Lock_NoWait_Multiple.
        /// </remarks>
        private BtrStatus Save(PcrME commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two no-wait lock codes are accepted. Any other code throws before
            // the file is touched.
            if ((lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.LockRecordNoWait_Single) &&
                (lockType != BtrOpCode.LockRecordNoWait_Multiple))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the previous
            // operation on this file, not on a fresh lookup. A successful fetch or Exists call
            // made just before positions the file and selects the update path. Any non-zero status
            // selects the insert path.
            if (base._btrStatus == BtrStatus.None)
            {
                base._btrStatus = base._datFile.UpdateRecord(-1);
            }
            else
            {
                // The lock type is applied only on this insert path, after the record is stored.
                // The update path above requests no lock.
                base._btrStatus = base._datFile.InsertRecord();
                if (base._btrStatus == BtrStatus.None)
                {
                    // Record was initially saved with NO lock. We now lock it if requested.
                    switch (lockType)
                    {
                        case BtrOpCode.LockRecordNoWait_Single:
                            {
                                // The lock call overwrites the status, so Save returns the lock
                                // result rather than the insert result. A record held by someone
                                // else raises RecordLockedException from here instead of returning
                                // a status.
                                this.LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockRecordNoWait_Multiple:
                            {
                                this.LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }

            return (base._btrStatus);
        }

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool LockMultiRecord(ref PcrME commonObject, short keyNumber)
        {
            // The lock reads its key value from the record buffer, so the caller's buffer is
            // loaded first.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = base._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so the object reflects the file's
            // record buffer after the call.
            commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            // A lock held elsewhere throws RecordLockedException. A false return therefore means
            // some other failure.
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (base._btrStatus == BtrStatus.None);
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool LockSingleRecord(ref PcrME commonObject, short keyNumber)
        {
            // The lock reads its key value from the record buffer, so the caller's buffer is
            // loaded first.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = base._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            // A lock held elsewhere throws RecordLockedException. A false return therefore means
            // some other failure.
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (base._btrStatus == BtrStatus.None);
        }
    }
}
