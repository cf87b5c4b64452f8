/*
 * Wraps a Btrieve-style DAT file of OtReserv records. Each read, write and lock copies the
 * object's tRecBuffer into the shared _datFile.Record buffer, calls the matching _datFile
 * operation, and on success copies the buffer back. Every call stores its result in _btrStatus,
 * and later calls read it, so call order matters: Delete and InsertOrUpdate first position on a
 * record through Exists, and Save picks update or insert from the status left by the previous
 * call. GetList walks the file by key and returns new OtReserv objects. The file must be opened
 * through the full constructor or OpenFile before any other call.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class OtReservDALC : _BaseDALC
    {
        /// <summary>
        /// Leaves the file unopened, so the caller must call OpenFile before using any read or
        /// write method.
        /// </summary>
        public OtReservDALC()
        {
        }

        public OtReservDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The status is read from the field that OpenFile just set, so any non-success result
            // from the open becomes an exception and no half-open instance is handed back.
            BtrStatus btrStatus = this._btrStatus;
            if (btrStatus != BtrStatus.Success)
            {
                if (btrStatus != BtrStatus.FileNotFound)
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
                }
                // A missing file gets its own exception type carrying the file name; any other
                // failure becomes an IOException that names the status.
                throw new FileNotFoundException("Could not find DAT file.", datFileName);
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes the file settings on to the base open along with a fixed set of numeric
            // arguments, and keeps the status so that later calls such as Save can read it.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 48, 56, 60, -1, 29, 37, 41, -1);
            return this._btrStatus;
        }

        /// <summary>
        /// Exists does the same as Get: a GetEqual lookup on the given key. On a miss, commonObject
        /// still has tClearRec called on it, so the caller's key values are lost.
        /// </summary>
        public bool Exists(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref OtReserv commonObject, short keyNumber = 0)
        {
            // Collapses the status to a bool, so a caller cannot tell "not found" from any other
            // failure; _btrStatus still holds the exact code.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 returns every record in key 0 order. keyNumber 0 starts at the first record
        /// at or after commonObject's key, then collects records while JobNum matches and, when
        /// commonObject.ID is not blank, while ID matches too, all trimmed and compared
        /// case-insensitively. Any other key above -1 throws as soon as a record is found, and
        /// returns an empty list if none is found.
        /// </summary>
        public List<OtReserv> GetList(OtReserv commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<OtReserv> list = new List<OtReserv>();
            bool keepGoing = true;
            if (keyNumber == -1)
            {
                // A full scan does not use commonObject, so it may be null here.
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // Seeds the record buffer with the caller's key values so that GetGreaterOrEqual
                // starts at the first record at or after them.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            while (this._btrStatus == BtrStatus.Success && keepGoing)
            {
                // This temporary object is used only to compare against commonObject; the list
                // receives separate objects built by GetRecordData.
                using (OtReserv otReserv = new OtReserv())
                {
                    otReserv.tRecBuffer = this._datFile.Record.ValueRaw;
                    if (keyNumber == -1)
                    {
                        OtReserv otRecordData = this.GetRecordData();
                        {
                            list.Add(otRecordData);
                        }
                    }
                    else if (keyNumber == 0)
                    {
                        // Example: a stored JobNum of "ab1 " matches a requested "AB1", because
                        // both sides are trimmed and upper-cased before comparing.
                        if (otReserv.JobNum.Trim().ToUpper() == commonObject.JobNum.Trim().ToUpper())
                        {
                            // Because the key is ordered, the first JobNum or ID mismatch ends the
                            // scan instead of skipping ahead. With a blank requested ID, every
                            // record for the job is taken.
                            if (otReserv.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                OtReserv otRecordData = this.GetRecordData();
                                {
                                    list.Add(otRecordData);
                                }
                            }
                        }
                        else
                        {
                            keepGoing = false;
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The next read follows the same key as the first one, key 0 for a full scan, so
                // the walk stays in one key order.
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

        public BtrStatus GetNext(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref OtReserv commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark stored on _datFile, through that bookmark's key. With
        /// no bookmark set, it returns InvalidRecordAddress and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref OtReserv commonObject)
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
            this._btrStatus = BtrStatus.InvalidRecordAddress;
            return this._btrStatus;
        }

        /// <summary>
        /// The Step methods pass key 0, but ExecuteBtrieveGetOperation's step cases do not use the
        /// key.
        /// </summary>
        public BtrStatus StepFirst(ref OtReserv commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref OtReserv commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref OtReserv commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref OtReserv commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new OtReserv from whatever the shared record buffer holds right now, so it must
        /// be called before the next file operation changes that buffer.
        /// </summary>
        private OtReserv GetRecordData()
        {
            OtReserv otReserv = new OtReserv();
            {
                otReserv.tRecBuffer = this._datFile.Record.ValueRaw;
                return otReserv;
            }
        }

        /// <summary>
        /// This is the common path for all keyed and step reads: load the caller's buffer as the
        /// search key, run the operation, then take the found record back into commonObject or call
        /// tClearRec on it. An opcode without a case here leaves _btrStatus as the previous call
        /// left it, and the copy or clear follows that older status.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OtReserv commonObject, short keyNumber = 0)
        {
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

        /// <summary>
        /// Exists both checks for the record and positions the file on it, which DeleteLast relies
        /// on. As a side effect, the caller's object is filled with the stored record, or has
        /// tClearRec called on it.
        /// </summary>
        public bool Delete(OtReserv commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                return this._btrStatus == BtrStatus.Success;
            }
            return false;
        }

        /// <summary>
        /// On success, the buffer is read back so commonObject holds whatever the insert left in
        /// the record buffer.
        /// </summary>
        public BtrStatus Insert(ref OtReserv commonObject)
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
        /// The write goes through otReserv, which is given the caller's buffer before Exists runs,
        /// because Exists overwrites commonObject's buffer with the stored record or calls
        /// tClearRec on it. Update relies on the position that Exists set.
        /// </summary>
        public bool InsertOrUpdate(OtReserv commonObject, short keyNumber = 0)
        {
            OtReserv otReserv = new OtReserv();
            otReserv.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                return this.Update(ref otReserv) == BtrStatus.Success;
            }
            return this.Insert(ref otReserv) == BtrStatus.Success;
        }

        /// <summary>
        /// The lock is taken only when Save inserts a new record; on the update path no lock is
        /// requested.
        /// </summary>
        public BtrStatus SaveAndLockMulti(OtReserv commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        public BtrStatus SaveAndLockSingle(OtReserv commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        public BtrStatus Update(ref OtReserv commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Updates the record the file is currently positioned on, so a successful read of that
            // record must come before this call.
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert by the status that the last operation on this instance
        /// left in _btrStatus. Callers should therefore call GetEqual or Exists on the same key
        /// just before this, so that Success means the record exists and the file is positioned on
        /// it.
        /// </summary>
        private BtrStatus Save(OtReserv commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            if (lockType != BtrOpCode.NoLock && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultipleNoWaitLock)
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
                    // NoLock matches no case, so a plain save stops after the insert.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleNoWaitLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return this._btrStatus;
        }

        /// <summary>
        /// The buffer is copied back even when the lock fails, so commonObject shows whatever the
        /// lock call left in the record buffer.
        /// </summary>
        public bool LockMultiRecord(ref OtReserv commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // A record already locked elsewhere raises RecordLockedException instead of returning
            // false. Other failures come back as false, with the code kept in _btrStatus.
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but it requests a single-record lock through
        /// _datFile.LockSingleRecord.
        /// </summary>
        public bool LockSingleRecord(ref OtReserv commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }
    }
}
