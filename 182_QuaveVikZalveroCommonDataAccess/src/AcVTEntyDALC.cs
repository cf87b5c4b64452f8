/*
 * Wraps one DAT file of AcVTEnty records for Btrieve-style access on top of _BaseDALC: opening,
 * keyed and physical reads, list queries, inserts, updates, deletes and record locks. Data moves
 * through one shared record buffer, _datFile.Record.ValueRaw: a method copies the object's
 * tRecBuffer into it, runs a file operation, and copies the result back. Each operation stores its
 * outcome in the inherited _btrStatus field, which later calls read, notably Save, which picks
 * update or insert from it. Single-record reads that fail clear the caller's object, so a failed
 * lookup leaves an emptied record rather than stale data.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Database;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    using AcVTEnty = QuaveVik.Zalvero.Common.Objects.AcVTEnty;

    /// <summary>
    /// Declares no fields of its own; the open file, its record buffer, the bookmark and the last
    /// status all come from _BaseDALC.
    /// </summary>
    public class AcVTEntyDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing, so OpenFile is called before any record method, since they all work
        /// through _datFile.
        /// </summary>
        public AcVTEntyDALC() {}
        /// <summary>
        /// Opens the file at construction and turns the resulting status into exceptions, so a
        /// constructed instance has an open file: FileNotFound becomes FileNotFoundException, and
        /// any other status except NoError becomes an IOException carrying that status.
        /// </summary>
        public AcVTEntyDALC(
            string datFileName, 
            string userId = " ", 
            bool enableTimestamp = true, 
            BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, 
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.NoError:
                    break;
                case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Public overload for opening the file; it adds the fixed integer arguments that the base
        /// overload takes and returns the status, also kept in _btrStatus, without throwing.
        /// </summary>
        public BtrStatus OpenFile(
            string datFileName, 
            BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, 
            bool enableTimestamp = true, 
            string userId = " ", 
            string systemId = " ")
        {
            _btrStatus = OpenFile(
                datFileName, 
                accessMode, 
                cacheTimeout, 
                enableTimestamp, 
                userId, 
                systemId, 
                105, 
                113, 
                117, 
                -1, 
                124, 
                132, 
                136, 
                -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same call as Get, so the object is filled on success and cleared on a miss; it is not a
        /// read-only test.
        /// </summary>
        public bool Exists(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, including not-found and I/O errors, reads as false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects records from a start set by keyNumber: -1 walks the whole file in key 0 order
        /// from the first record and ignores commonObject, while 0 starts at the first key-0 entry
        /// at or above commonObject and continues while AccidentNum matches, ignoring case and
        /// surrounding blanks. A non-blank EntityNum on commonObject narrows the run: the loop
        /// stops at the first record whose EntityNum differs instead of skipping it.
        /// </summary>
        public List<AcVTEnty> GetList(AcVTEnty commonObject, short keyNumber)
        {
            // Values below -1 are rejected before any file access; values above 0 pass here and
            // throw only from inside the loop, once a record is found, so an empty file yields an
            // empty list.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AcVTEnty> dataObjects = new List<AcVTEnty>();
            bool include = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The object's buffer supplies the key value that GetGreaterOrEqual searches from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan ends when include turns false at the first non-matching record or when a
            // read fails, for example past the last record; that final status stays in _btrStatus.
            while ((_btrStatus == BtrStatus.NoError) && include)
            {
                // dataObject only serves the comparison and is disposed each pass; the list
                // receives separate objects built by GetRecordData.
                using (AcVTEnty dataObject = new AcVTEnty())
                {
                    dataObject.tRecBuffer = _datFile.Record.ValueRaw;
                    if (keyNumber == -1)
                    {
                        dataObjects.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // Example: a filter of AccidentNum "a1 " and blank EntityNum accepts every
                        // following record whose AccidentNum is "A1"; with EntityNum "7" it
                        // accepts the A1/7 run and stops at the first A1 record with another
                        // EntityNum.
                        if (dataObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                        {
                            if ((dataObject.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper()) &&
                                (!string.IsNullOrEmpty(commonObject.EntityNum.Trim())))
                            {
                                include = false;
                            }
                            else
                            {
                                dataObjects.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            include = false;
                        }
                    }
                    else
                    {
                        // Only keys -1 and 0 are handled here.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Key -1 steps along key 0, matching the GetFirst(0) that started the walk.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return dataObjects;
        }

        public BtrStatus GetNext(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcVTEnty commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark held by the base file object, using the key stored with
        /// it; with no bookmark set it returns InvalidRecordAddress and leaves commonObject
        /// untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcVTEnty commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key, so ExecuteBtrieveGetOperation gets its default keyNumber
        /// and the switch does not pass it on.
        /// </summary>
        public BtrStatus StepFirst(ref AcVTEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcVTEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AcVTEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcVTEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps the current file buffer in a new AcVTEnty, so each list entry is its own object,
        /// apart from the disposed loop variable.
        /// </summary>
        private AcVTEnty GetRecordData()
        {
            AcVTEnty rtnValue = new AcVTEnty();
            rtnValue.tRecBuffer = _datFile.Record.ValueRaw;
            return rtnValue;
        }

        /// <summary>
        /// Shared path for single-record reads: the caller's buffer is loaded first because keyed
        /// reads take their search key from it, then one operation runs. An op code not in the
        /// switch issues no call, so the copy-or-clear step below follows whatever status the
        /// previous operation left.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcVTEnty commonObject, short keyNumber = 0)
        {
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
                default:
                    break;
            }
            // On success the found record replaces the caller's buffer; on any failure the object
            // is cleared, so callers check the returned status before using its fields.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>
        /// Looks the record up by keyNumber first, so DeleteLast runs right after a positioning
        /// read; a miss returns false without deleting and, through Exists, clears the caller's
        /// object.
        /// </summary>
        public bool Delete(AcVTEnty commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The buffer is copied back only on success, picking up any change the file layer made
        /// during the insert; on failure the object keeps what the caller passed.
        /// </summary>
        public BtrStatus Insert(ref AcVTEnty commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(AcVTEnty commonObject, short keyNumber = 0)
        {
            // Exists takes its object by ref and clears it when no match is found. The lookup
            // therefore runs on a copy, so the caller's data is what gets updated or inserted.
            AcVTEnty dataObject = new AcVTEnty();
            dataObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref dataObject, keyNumber))
            {
                return (Update(ref commonObject) == BtrStatus.NoError);
            }
            return (Insert(ref commonObject) == BtrStatus.NoError);
        }

        /// <summary>
        /// Both lock variants go through Save; the lock is applied only when Save takes the insert
        /// path.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcVTEnty commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        public BtrStatus SaveAndLockSingle(AcVTEnty commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        public BtrStatus Update(ref AcVTEnty commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // As with Insert, the object is refreshed from the buffer only on success.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from _btrStatus as left by the previous call, not from a lookup
        /// here: after a successful read such as Get on the same record it updates, after a miss or
        /// any error it inserts. A lock is then requested only after a successful insert.
        /// </summary>
        private BtrStatus Save(AcVTEnty commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two no-wait lock codes are accepted.
            if ((lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.SingleNoWaitLock) &&
                (lockType != BtrOpCode.MultipleNoWaitLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        
        /// <summary>
        /// The object takes the buffer back whatever the status. If RecordWasLocked reports the
        /// record or file in use, a RecordLockedException is thrown instead of returning false;
        /// other failures return false.
        /// </summary>
        public bool LockMultiRecord(ref AcVTEnty commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, using the single-record lock call.
        /// </summary>
        public bool LockSingleRecord(ref AcVTEnty commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
