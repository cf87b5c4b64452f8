/*
 * Reads and writes REPUCRCL records in a Btrieve data file by moving each record's raw buffer
 * (tRecBuffer) between the caller's object and the file's Record.ValueRaw. Most operations follow
 * the same steps: copy the caller's buffer into the file record, call one file operation, and
 * store its status in the shared base._btrStatus. They then copy the result back to the caller or
 * clear the caller's record. The file must be opened by the parameterised constructor or by
 * OpenFile before any other call. Keyed lookups set the file position that GetNext, GetPrevious
 * and the delete and update paths rely on, so the order of calls matters.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    public class REPUCRCLDALC : _BaseDALC
    {
        public REPUCRCLDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// instance is always usable. A FileNotFound status raises FileNotFoundException; any other
        /// nonzero status raises IOException with that status in the message.
        /// </summary>
        public REPUCRCLDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            BtrStatus status = base._btrStatus;
            if (status != 0)
            {
                if (status != BtrStatus.FileNotFound)
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + base._btrStatus.ToString() + "'");
                }
                throw new FileNotFoundException("Could not find DAT file.", datFileName);
            }
        }

        /// <summary>
        /// Forwards to the wider OpenFile overload, passing -1 for its eight remaining arguments.
        /// The status is also kept in base._btrStatus for later calls to read.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            base._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return base._btrStatus;
        }

        /// <summary>
        /// Does the same as Get, so it also overwrites commonObject: with the found record on a
        /// match, or with a cleared record on a miss.
        /// </summary>
        public bool Exists(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// True only when the GetEqual status is 0 (OK). Any other status, including not found,
        /// gives false with no exception.
        /// </summary>
        public bool Get(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == 0);
        }

        public BtrStatus GetEqual(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects matching records in key order. The key -1 walks every record by key 0, and
        /// commonObject is not read, so it may be null. Keys 0 and 1 seek with GetGreaterOrEqual
        /// from commonObject's buffer and read forward until a record stops matching. Because the
        /// records arrive sorted, the first mismatch ends the scan. If the seek itself fails, an
        /// empty list is returned.
        /// </summary>
        public List<REPUCRCL> GetList(REPUCRCL commonObject, short keyNumber)
        {
            // Only values below -1 are rejected here. A key above 1 raises ArgumentException only
            // once a record has been read, in the switch's default branch.
            if (keyNumber < -1L)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<REPUCRCL> list = new List<REPUCRCL>();
            bool keepGoing = true;
            if (keyNumber == -1)
            {
                base._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                base._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop ends on any non-OK status, such as the end of the file, or when a mismatch
            // clears keepGoing.
            while ((base._btrStatus == BtrStatus.OK) && keepGoing)
            {
                // This instance is only used to compare the current record's fields. Each record
                // added to the list is a separate object built by GetRecordData, so disposing this
                // one does not affect the result.
                using (REPUCRCL repucrcl = new REPUCRCL())
                {
                    repucrcl.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            REPUCRCL recordData = this.GetRecordData();
                            {
                                list.Add(recordData);
                            }
                            break;

                        case 0:
                            // The comparison ignores case and surrounding spaces. For example,
                            // "abc " and "ABC" match and the record is kept.
                            if (repucrcl.SubmissionID.Trim().ToUpper() != commonObject.SubmissionID.Trim().ToUpper())
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                REPUCRCL matchedRecord = this.GetRecordData();
                                {
                                    list.Add(matchedRecord);
                                }
                            }
                            break;

                        case 1:
                            if (repucrcl.OriNumber.Trim().ToUpper() != commonObject.OriNumber.Trim().ToUpper())
                            {
                                keepGoing = false;
                            }
                            else if ((repucrcl.SubmissionStartDate.Trim().ToUpper() != commonObject.SubmissionStartDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SubmissionStartDate.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                REPUCRCL matchedRecord = this.GetRecordData();
                                {
                                    list.Add(matchedRecord);
                                }
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The read advances on the same key used for the seek, so the matching records
                // stay in sorted order. With -1 it advances on key 0.
                if (keyNumber == -1)
                {
                    base._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    base._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        public BtrStatus GetNext(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Without a bookmark, the method returns InvalidRecordAddress and leaves commonObject
        /// unchanged. With one, it reads the record directly at the bookmark's position and key. On
        /// success it copies the record to commonObject; on failure it clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref REPUCRCL commonObject)
        {
            if (this._datFile.BookmarkIsSet)
            {
                base._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (base._btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return base._btrStatus;
            }
            base._btrStatus = BtrStatus.InvalidRecordAddress;
            return base._btrStatus;
        }

        public BtrStatus StepFirst(ref REPUCRCL commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref REPUCRCL commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref REPUCRCL commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref REPUCRCL commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new object holding a copy of the file's current buffer, so list entries do not
        /// share the loop's temporary object.
        /// </summary>
        private REPUCRCL GetRecordData()
        {
            REPUCRCL repucrcl = new REPUCRCL();
            {
                repucrcl.tRecBuffer = this._datFile.Record.ValueRaw;
                return repucrcl;
            }
        }

        /// <summary>
        /// Runs all the Get and Step operations shown here. The caller's buffer is loaded into the
        /// file record first, because keyed operations such as GetEqual take their search key from
        /// it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref REPUCRCL commonObject, short keyNumber = 0)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    base._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    base._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    base._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    base._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    base._btrStatus = this._datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    base._btrStatus = this._datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqual:
                    base._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    base._btrStatus = this._datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:
                    base._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;

                // The Step operations move by physical record order, so keyNumber is not passed to
                // them.
                case BtrOpCode.StepFirst:
                    base._btrStatus = this._datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:
                    base._btrStatus = this._datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    base._btrStatus = this._datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    base._btrStatus = this._datFile.StepPrevious();
                    break;
            }
            // On success the found record replaces the caller's buffer. On any other status the
            // caller's record is cleared, so it never keeps data from before a failed read.
            if (base._btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                return base._btrStatus;
            }
            commonObject.tClearRec();
            return base._btrStatus;
        }

        /// <summary>
        /// The lookup comes first so that nothing is deleted when there is no match; false is
        /// returned without calling DeleteLast. Otherwise the delete runs with the file positioned
        /// on the record just found.
        /// </summary>
        public bool Delete(REPUCRCL commonObject, short keyNumber = 0)
        {
            if (!this.Exists(ref commonObject, keyNumber))
            {
                return false;
            }
            base._btrStatus = this.DeleteLast();
            return (0 == base._btrStatus);
        }

        /// <summary>
        /// On success the file's buffer is copied back, so the caller sees the record as stored
        /// after the insert.
        /// </summary>
        public BtrStatus Insert(ref REPUCRCL commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = this._datFile.InsertRecord();
            if (base._btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return base._btrStatus;
        }

        /// <summary>
        /// The copy is taken before Exists runs because Exists overwrites commonObject: with the
        /// stored record on a match, or with a cleared record on a miss. The copy keeps the
        /// caller's new values for the Update or Insert. The lookup also positions the file on the
        /// matching record before Update runs.
        /// </summary>
        public bool InsertOrUpdate(REPUCRCL commonObject, short keyNumber = 0)
        {
            REPUCRCL repucrcl = new REPUCRCL {
                tRecBuffer = commonObject.tRecBuffer
            };
            return (this.Exists(ref commonObject, keyNumber) ? (this.Update(ref repucrcl) == 0) : (this.Insert(ref repucrcl) == 0));
        }

        public BtrStatus SaveAndLockMulti(REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }

        public BtrStatus SaveAndLockSingle(REPUCRCL commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Loads the caller's buffer into the file record and updates it. On success the stored
        /// buffer is copied back to the caller.
        /// </summary>
        public BtrStatus Update(ref REPUCRCL commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = this._datFile.UpdateRecord(-1);
            if (base._btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return base._btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the status the previous operation left in
        /// base._btrStatus: OK leads to UpdateRecord, and anything else leads to InsertRecord. The
        /// lock is applied only after a successful insert.
        /// </summary>
        private BtrStatus Save(REPUCRCL commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Accepts only None and the two no-wait lock kinds. Any other opcode raises
            // ArgumentOutOfRangeException before the file is touched.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.SingleNoWaitLock) && (lockType != BtrOpCode.MultiNoWaitLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (base._btrStatus == BtrStatus.OK)
            {
                base._btrStatus = this._datFile.UpdateRecord(-1);
                return base._btrStatus;
            }
            base._btrStatus = this._datFile.InsertRecord();
            if (base._btrStatus != BtrStatus.OK)
            {
                return base._btrStatus;
            }
            // The lock methods' bool result is not used. Their call still updates base._btrStatus,
            // which is what Save returns, and a RecordLockedException from them propagates to the
            // caller.
            switch (lockType)
            {
                case BtrOpCode.SingleNoWaitLock:
                    this.LockSingleRecord(ref commonObject, keyNumber);
                    return base._btrStatus;

                case BtrOpCode.MultiNoWaitLock:
                    this.LockMultiRecord(ref commonObject, keyNumber);
                    break;
            }
            return base._btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status is. A record held elsewhere raises
        /// RecordLockedException; otherwise the result is true only for an OK status.
        /// </summary>
        public bool LockMultiRecord(ref REPUCRCL commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (base._btrStatus == BtrStatus.OK);
        }

        /// <summary>
        /// Works like LockMultiRecord but requests a single-record no-wait lock. The buffer is
        /// copied back before the lock check, and a record held elsewhere raises
        /// RecordLockedException.
        /// </summary>
        public bool LockSingleRecord(ref REPUCRCL commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            base._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (base._btrStatus == BtrStatus.OK);
        }
    }
}
