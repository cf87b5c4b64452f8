/*
 * Reads and writes RecLinks records in a keyed data file through the base class's _datFile. Nearly
 * every operation copies the object's tRecBuffer into _datFile.Record.ValueRaw, runs one file
 * call, stores the result in the shared _btrStatus and, on success, copies the record buffer back
 * into the object. The positioned get and step methods all go through ExecuteBtrieveGetOperation,
 * while GetList walks one key and collects records until a key field stops matching. Delete and
 * InsertOrUpdate first call Exists so the file is positioned on the record they act on. Because
 * _btrStatus is shared, Save chooses between update and insert from the status left by whatever
 * call ran before it.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Holds no state of its own; the file handle, record buffer, bookmark and last status all come
    /// from _BaseDALC.
    /// </summary>
    public class RecLinksDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file, unlike the other constructor.
        /// </summary>
        public RecLinksDALC()
        {
        }


        /// <summary>
        /// Same options as OpenFile but with userId second; the call below passes them on in
        /// OpenFile's own order.
        /// </summary>
        public RecLinksDALC(string datFileName,
                              string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1,
                            string systemId = " ")
        {
            // The status is turned into exceptions here, so a constructed instance always has a
            // successfully opened file: FileNotFound gives FileNotFoundException, and any other
            // non-success status gives IOException quoting that status.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (this._btrStatus)
            {
                case BtrStatus.Successful:
                    break;

                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
                    }
            }
        }

        /// <summary>
        /// Passes -1 for the extended base settings named in the trailing comments and fixed values
        /// for open mode, page lock basis and transaction mode. It keeps the result in _btrStatus
        /// so the constructor can test it after the call.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                     BtrFileMode accessMode = BtrFileMode.Normal,
                                       int cacheTimeout = -1,
                                        bool enableTimestamp = true,
                                        string userId = " ",
                                        string systemId = " ")
        {
            this._btrStatus = base.OpenFile(datFileName,
                                             accessMode,
                                              cacheTimeout,
                                              enableTimestamp,
                                              userId,
                                                         systemId,
                                               -1, //          errorLogMaxSizeInKB,
                                                     -1, //           extraBufferSizeInBytes,
                                               -1, //          extraBufferCacheSizeInBytes,
                                                     -1, //           prefetchLookaheadCount,
                                                  63, //          openMode,
                                               71, //          pageLockBasisMode,
                                                   75, //          transactionMode,
                                               -1); //           useLocalPathForSingleUserMode);

            return this._btrStatus;
        }



        /// <summary>
        /// Same call as Get, but its side effects matter to Delete and InsertOrUpdate: on success
        /// the file is positioned on the found record and commonObject is refilled from it, and on
        /// failure commonObject is cleared by tClearRec.
        /// </summary>
        public bool Exists(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// True only for BtrStatus.Successful; not-found and every other failure status give false.
        /// </summary>
        public bool Get(ref RecLinks commonObject, short keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Successful);
        }

        /// <summary>
        /// The key fields for keyNumber are taken from commonObject's current buffer and used as
        /// the search value.
        /// </summary>
        public BtrStatus GetEqual(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 lists the whole file in key 0 order with no filter. Keys 0, 1 and 2 start
        /// at the first record whose key is greater than or equal to commonObject's, and they
        /// collect records only while the leading fields match, stopping at the first mismatch.
        /// Values below -1 throw at once. A key above 2 throws only once a record has been found,
        /// so an empty file returns an empty list instead.
        /// </summary>
        public List<RecLinks> GetList(RecLinks commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<RecLinks> results = new List<RecLinks>();

            bool continueLoop = true;
            // commonObject is checked for null only on this path, so with -1 it may be null.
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
                else
                {
                    // Loads the search values into the shared record buffer so GetGreaterOrEqual
                    // starts from them.
                    this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                }
            }

            while (this._btrStatus == BtrStatus.Successful && continueLoop)
            {
                // fileData is used only to read fields for comparison and is disposed after each
                // record. The list gets separate objects built by GetRecordData.
                using (RecLinks fileData = new RecLinks())
                {
                    fileData.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Comparisons ignore surrounding spaces and letter case, so " ab1 "
                            // matches "AB1".
                            if (fileData.VoidGuid.Trim().ToUpper() == commonObject.VoidGuid.Trim().ToUpper())
                            {
                                results.Add(this.GetRecordData());
                            }
                            else
                            {
                                continueLoop = false;
                            }
                            break;
                        case 1:
                            if (fileData.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                // A blank RecObjectName on commonObject means every record for the
                                // case. For example CaseNumber "C1" with RecObjectName "" collects
                                // every C1 record in a row. With RecObjectName "X", the scan ends
                                // at the first C1 record whose name is not X.
                                if (fileData.RecObjectName.Trim().ToUpper() != commonObject.RecObjectName.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.RecObjectName.Trim()))
                                {
                                    continueLoop = false;
                                }
                                else
                                {
                                    results.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                continueLoop = false;
                            }
                            break;
                        case 2:
                            if (fileData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // Same rule as key 1: a blank ModifiedTime collects the whole
                                // date, and a given time ends the scan at the first record on that
                                // date with another time.
                                if (fileData.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    continueLoop = false;
                                }
                                else
                                {
                                    results.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                continueLoop = false;
                            }
                            break;
                        default:
                            {
                                // Reached only after a record was fetched, which is why keys above
                                // 2 are rejected late.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }

                // Moves along the same key that positioned the scan; -1 maps to key 0, the key its
                // GetFirst used.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return results;
        }

        /// <summary>
        /// Moves from the file's current position, so it depends on an earlier positioning call on
        /// the same key. The buffer copied in from commonObject does not choose the record.
        /// </summary>
        public BtrStatus GetNext(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref RecLinks commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the base class's saved bookmark using the key stored with it. If no
        /// bookmark is set, it returns RecordNotFound without touching the file or commonObject.
        /// </summary>
        public BtrStatus GoToBookMark(ref RecLinks commonObject)
        {
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Successful)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return this._btrStatus;
            }

            this._btrStatus = BtrStatus.RecordNotFound;
            return this._btrStatus;
        }

        /// <summary>
        /// The step methods follow physical record order with no key; the 0 passed here is not used
        /// by their branches.
        /// </summary>
        public BtrStatus StepFirst(ref RecLinks commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref RecLinks commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref RecLinks commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref RecLinks commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Wraps whatever record the file is currently positioned on; GetList calls it once per
        /// record it collects.
        /// </summary>
        private RecLinks GetRecordData()
        {
            RecLinks newItem = new RecLinks();
            {
                newItem.tRecBuffer = this._datFile.Record.ValueRaw;
                return newItem;
            }
        }


        /// <summary>
        /// Central path for all get and step calls. It loads the object's buffer, runs the one
        /// engine call that matches the op code, and then either refills or clears the object. Each
        /// public caller passes a code handled by the switch.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RecLinks commonObject, short keyNumber = 0)
        {
            // Gives the keyed gets their search values; for next, previous and step calls the copy
            // is harmless.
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

            // Clearing on failure keeps callers from mistaking the search values they passed in
            // for a fetched record.
            if (this._btrStatus == BtrStatus.Successful)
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
        /// The record is deleted only after Exists has found it and positioned the file there.
        /// False means either not found or a failed delete. The lookup also refills or clears
        /// commonObject, which changes the caller's object.
        /// </summary>
        public bool Delete(RecLinks commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Successful)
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
        /// On success the buffer is copied back, so any values the engine filled in during the
        /// insert reach the caller.
        /// </summary>
        public BtrStatus Insert(ref RecLinks commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Successful)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// tempItem keeps a copy of the caller's values because Exists overwrites or clears
        /// commonObject. Update then works because Exists has just positioned the file on the
        /// existing record, and Insert gets the original values after a miss.
        /// </summary>
        public bool InsertOrUpdate(RecLinks commonObject, short keyNumber = 0)
        {
            RecLinks tempItem = new RecLinks();
            tempItem.tRecBuffer = commonObject.tRecBuffer;
            

            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref tempItem) == BtrStatus.Successful);
            }
            else
            {
                return (this.Insert(ref tempItem) == BtrStatus.Successful);
            }
        }

        /// <summary>
        /// Same as Save, but an inserted record is then locked with the multi-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(RecLinks commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiLock);
        }

        /// <summary>
        /// Same as Save, but an inserted record is then locked with the single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(RecLinks commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleLock);
        }

        /// <summary>
        /// Updates the record the file is currently positioned on, so a successful Get or Exists
        /// must come first.
        /// </summary>
        public BtrStatus Update(ref RecLinks commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Successful)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }



        /// <summary>
        /// Only None and the two lock op codes are accepted. No new lookup is made: a Successful
        /// status from the previous call, such as after GetEqual found the record, leads to an
        /// update. Any other status, such as RecordNotFound, leads to an insert followed by the
        /// requested lock. Only the insert path takes a lock.
        /// </summary>
        private BtrStatus Save(RecLinks commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetEqualWithSingleLock && lockType != BtrOpCode.GetEqualWithMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (this._btrStatus == BtrStatus.Successful)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Successful)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualWithSingleLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetEqualWithMultiLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }


        /// <summary>
        /// The buffer is copied back whatever the status. If the base class reports the record as
        /// already locked, this throws RecordLockedException; otherwise it returns whether the lock
        /// succeeded.
        /// </summary>
        public bool LockMultiRecord(ref RecLinks commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return this._btrStatus == BtrStatus.Successful;
            }
        }

        /// <summary>
        /// Single-record form of LockMultiRecord, with the same buffer copying, exception and
        /// return rules.
        /// </summary>
        public bool LockSingleRecord(ref RecLinks commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return this._btrStatus == BtrStatus.Successful;
            }
        }
    }
}
