/*
 * Reads and writes RepAgncy records in a keyed record file by passing each record's raw buffer,
 * tRecBuffer, between the caller's object and the file's shared buffer, _datFile.Record.ValueRaw.
 * Most operations load the object's buffer into the shared buffer, make one file call, store the
 * result in the inherited _btrStatus field, and on success copy the shared buffer back into the
 * object. Because _btrStatus and the file position carry over between calls, call order matters.
 * Delete and InsertOrUpdate act right after an Exists lookup, Save picks update or insert from the
 * status the previous call left, and GetNext/GetPrevious continue from the last position reached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class RepAgncyDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing, so a file has to be opened later through OpenFile before the record
        /// methods are used.
        /// </summary>
        public RepAgncyDALC()
        {
        }
        /// <summary>
        /// userId and systemId default to a single space, and cacheTimeout defaults to -1; all are
        /// passed through unchanged to OpenFile.
        /// </summary>
        public RepAgncyDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile has just stored its result in _btrStatus, so the status read here is the
            // outcome of that open.
            BtrStatus bTRStatus = this._btrStatus;
            switch (bTRStatus)
            {
                case BtrStatus.Success:
                    {
                        return;
                    }
                // A missing file gets its own exception type carrying the path; any other failed
                // status becomes an IOException naming the status, so the constructor only returns
                // when the open succeeded.
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException(string.Concat("Unable to open file '", datFileName, "'.  LastStatus = '", this._btrStatus.ToString(), "'"));
                    }
            }
        }
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the inherited overload with eight further arguments fixed at -1, and
            // keeps the status in _btrStatus so the constructor and later calls can inspect it.
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return this._btrStatus;
        }
        /// <summary>
        /// Not a read-only check: through Get it loads the found record into commonObject, or
        /// clears it when none is found, and moves the file position. Delete and InsertOrUpdate
        /// depend on that position.
        /// </summary>
        public bool Exists(ref RepAgncy commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }
        public bool Get(ref RepAgncy commonObject, short keyNumber = 0)
        {
            // Every status other than Success, including not found, becomes false; the exact
            // status stays in _btrStatus.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }
        public BtrStatus GetEqual(ref RepAgncy commonObject, short keyNumber = 0)
        {
            // The key value searched for is taken from the fields already set in commonObject's
            // buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Get, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref RepAgncy commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref RepAgncy commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref RepAgncy commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref RepAgncy commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref RepAgncy commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref RepAgncy commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// keyNumber -1 returns every record in key-0 order from the first one. Key 0 or 1 returns
        /// the run of records whose ORINumber or AgencyName matches commonObject's, starting at the
        /// first key greater than or equal to it. Values below -1 throw at once. Values above 1
        /// throw only once a record has been read, so an empty result returns an empty list.
        /// </summary>
        public List<RepAgncy> GetList(RepAgncy commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<RepAgncy> commonObjects = new List<RepAgncy>();
            bool anyKey = true;
            if (keyNumber != -1)
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                else
                {
                    // Seeds the shared buffer with the caller's key values for positioning;
                    // commonObject itself is not changed here.
                    this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                }
            }
            else
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            // Stops at the first unsuccessful read, such as the end of the file, or once anyKey
            // has been cleared by a record that does not match.
            while (this._btrStatus == BtrStatus.Success && anyKey)
            {
                // The temporary object is used only to read the key field of the current buffer
                // and is disposed on each pass. Each stored record is a separate object from
                // GetRecordData.
                using (RepAgncy tmpCommonObject = new RepAgncy())
                {
                    tmpCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                commonObjects.Add(this.GetRecordData());
                                break;
                            }
                        case 0:
                            {
                                // Ignores case and surrounding spaces, so a stored value "ab1 "
                                // matches a sought "AB1".
                                if (tmpCommonObject.ORINumber.Trim().ToUpper() != commonObject.ORINumber.Trim().ToUpper())
                                {
                                    // Clearing anyKey ends the loop, but the GetNext below still
                                    // runs once first, which moves the position past the
                                    // non-matching record and replaces _btrStatus.
                                    anyKey = false;
                                    break;
                                }
                                else
                                {
                                    commonObjects.Add(this.GetRecordData());
                                    break;
                                }
                            }
                        case 1:
                            {
                                if (tmpCommonObject.AgencyName.Trim().ToUpper() != commonObject.AgencyName.Trim().ToUpper())
                                {
                                    anyKey = false;
                                    break;
                                }
                                else
                                {
                                    commonObjects.Add(this.GetRecordData());
                                    break;
                                }
                            }
                        default:
                            {
                                throw new ArgumentException(string.Concat("Invalid keyNumber parameter specified.  Key[", keyNumber.ToString(), "]"));
                            }
                    }
                }
                // Advances along the same key used for positioning; the whole-file case walks key
                // 0, matching the GetFirst(0) it started with.
                if (keyNumber != -1)
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
            }
            return commonObjects;
        }
        public BtrStatus GetNext(ref RepAgncy commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref RepAgncy commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        public BtrStatus GoToBookMark(ref RepAgncy commonObject)
        {
            // Goes to the bookmark and bookmark key held by _datFile. With no bookmark set, it
            // makes no file call, leaves commonObject untouched and reports CallSequenceError.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus != BtrStatus.Success)
                {
                    // As with the other reads, a failed direct get clears the object so that it
                    // holds no old data.
                    commonObject.tClearRec();
                }
                else
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                return this._btrStatus;
            }
            this._btrStatus = global::QuaveVik.Zalvero.Common.Enumerations.BtrStatus.CallSequenceError;
            return this._btrStatus;
        }
        public BtrStatus StepFirst(ref RepAgncy commonObject)
        {
            // Step operations read in physical order rather than by key; the 0 key number has no
            // effect, because the step calls take no key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirstNoWait, ref commonObject, 0);
        }
        public BtrStatus StepLast(ref RepAgncy commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLastNoWait, ref commonObject, 0);
        }
        public BtrStatus StepNext(ref RepAgncy commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }
        public BtrStatus StepPrevious(ref RepAgncy commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPreviousNoWait, ref commonObject, 0);
        }
        /// <summary>
        /// Builds a new RepAgncy from the current shared buffer, so each list entry is its own
        /// object.
        /// </summary>
        private RepAgncy GetRecordData()
        {
            RepAgncy tRecord = new RepAgncy();
            tRecord.tRecBuffer = this._datFile.Record.ValueRaw;
            return tRecord;
        }
        /// <summary>
        /// Common path for every positioned and stepped read; the opcode selects the _datFile call.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RepAgncy commonObject, short keyNumber = 0)
        {
            // Loads the caller's buffer first, because keyed gets take their search value from the
            // shared buffer.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Get:
                    {
                        this._btrStatus = this._datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        this._btrStatus = this._datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreater:
                    {
                        this._btrStatus = this._datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        this._btrStatus = this._datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLess:
                    {
                        this._btrStatus = this._datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessOrEqual:
                    {
                        this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        this._btrStatus = this._datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        this._btrStatus = this._datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirstNoWait:
                    {
                        this._btrStatus = this._datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLastNoWait:
                    {
                        this._btrStatus = this._datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        this._btrStatus = this._datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPreviousNoWait:
                    {
                        this._btrStatus = this._datFile.StepPrevious();
                        break;
                    }
            }
            // On failure the object is cleared with tClearRec; on success it receives the record
            // just read.
            if (this._btrStatus != BtrStatus.Success)
            {
                commonObject.tClearRec();
            }
            else
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        /// <summary>
        /// Exists first looks the record up by the given key and overwrites the caller's object
        /// with the stored record. Only when that lookup succeeds is DeleteLast called. Either a
        /// failed lookup or a failed delete returns false, with the status left in _btrStatus.
        /// </summary>
        public bool Delete(RepAgncy commonObject, short keyNumber = 0)
        {
            if (!this.Exists(ref commonObject, keyNumber))
            {
                return false;
            }
            this._btrStatus = this.DeleteLast();
            if (this._btrStatus != BtrStatus.Success)
            {
                return false;
            }
            return true;
        }
        public BtrStatus Insert(ref RepAgncy commonObject)
        {
            // Copies the buffer back only on success, so the caller sees whatever the file call
            // left in the buffer; on failure the object keeps its own values.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        public bool InsertOrUpdate(RepAgncy commonObject, short keyNumber = 0)
        {
            // The caller's new values are kept in updateObject before Exists runs, because Exists
            // overwrites commonObject with the stored record or clears it. Without this copy the
            // insert or update would write the wrong data.
            RepAgncy updateObject = new RepAgncy();
            updateObject.tRecBuffer = commonObject.tRecBuffer;
            if (!this.Exists(ref commonObject, keyNumber))
            {
                return this.Insert(ref updateObject) == BtrStatus.Success;
            }
            // Runs immediately after the successful lookup, so it updates at the position that
            // lookup reached.
            return this.Update(ref updateObject) == BtrStatus.Success;
        }
        public BtrStatus SaveAndLockMulti(RepAgncy commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMultiBias);
        }
        public BtrStatus SaveAndLockSingle(RepAgncy commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingleBias);
        }
        public BtrStatus Update(ref RepAgncy commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The -1 argument is passed straight to UpdateRecord; as with Insert, the buffer is
            // copied back only on success.
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        private BtrStatus Save(RepAgncy commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Accepts only a lockType whose value is -1, LockSingleBias or LockMultiBias; anything
            // else throws before the file is touched.
            if ((int)lockType != -1 && lockType != BtrOpCode.LockSingleBias && lockType != BtrOpCode.LockMultiBias)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            else
            {
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Chooses the operation from the status left by the previous call on this
                // instance. After a successful read it updates that record; after a failed one,
                // such as not found, it inserts.
                if (this._btrStatus == BtrStatus.Success)
                {
                    this._btrStatus = this._datFile.UpdateRecord(-1);
                }
                else
                {
                    this._btrStatus = this._datFile.InsertRecord();
                    if (this._btrStatus == BtrStatus.Success)
                    {
                        // Locks only a newly inserted record; the update path takes no lock. The
                        // lock methods overwrite _btrStatus, so after an insert Save returns the
                        // lock's status and can throw RecordLockedException.
                        switch (lockType)
                        {
                            case BtrOpCode.LockMultiBias:
                                {
                                    this.LockMultiRecord(ref commonObject, keyNumber);
                                    break;
                                }
                            case BtrOpCode.LockSingleBias:
                                {
                                    this.LockSingleRecord(ref commonObject, keyNumber);
                                    break;
                                }
                        }
                    }
                }
                return this._btrStatus;
            }
        }
        public bool LockMultiRecord(ref RepAgncy commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The key number passed here is handed to the file's lock call along with the buffer
            // loaded just above.
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // Unlike the get operations, the buffer is copied back whatever the outcome, without
            // clearing the object on failure.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // A record or file held by someone else raises RecordLockedException rather than
            // returning false; any other failure returns false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }
        public bool LockSingleRecord(ref RepAgncy commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // Same pattern as LockMultiRecord: the buffer returns to the caller whatever the
            // outcome, a held record throws, and true means the status was Success.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }
    }
}
