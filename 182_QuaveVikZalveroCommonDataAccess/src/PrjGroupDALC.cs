/*
 * Reads and writes PrjGroup records in a Btrieve-style DAT file through the inherited _datFile and
 * its current-record buffer. Most calls copy the object's tRecBuffer into _datFile.Record, run one
 * file operation, keep the result in the shared _btrStatus, and copy the record back into the
 * object on success. That shared status also drives later calls: Save picks update or insert from
 * whatever status the previous operation left. A file must be opened, through the constructor or
 * OpenFile, before any record call.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    public class PrjGroupDALC : _BaseDALC
    {
        public PrjGroupDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than NoError into an exception, so a
        /// constructed instance has an open file. FileNotFound gets a FileNotFoundException
        /// carrying the file name; every other status gets an IOException that quotes the status.
        /// </summary>
        public PrjGroupDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the constructor's
            // switch reads it from there.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Looks up the record by the key values already in commonObject. As with GetEqual, the
        /// object is reloaded from the file when the record is found and cleared when it is not;
        /// Delete and InsertOrUpdate depend on this lookup running first.
        /// </summary>
        public bool Exists(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_LessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 returns every record in key 0 order and ignores commonObject, which may
        /// then be null. keyNumber 0 starts at the first record whose key is greater than or equal
        /// to commonObject's and gathers records while their ID, trimmed and upper-cased, equals
        /// commonObject's, so " ab" and "AB " match; the first mismatch ends the loop. Any other
        /// key passes the range check but throws ArgumentException once a record is read; if the
        /// start position finds nothing, an empty list is returned.
        /// </summary>
        public List<PrjGroup> GetList(PrjGroup commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<PrjGroup> list = new List<PrjGroup>();
            bool keepGoing = true;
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
                // The search key for GetGreaterOrEqual comes from the record buffer, so the
                // object's bytes are loaded first.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while ((_btrStatus == BtrStatus.NoError) && keepGoing)
            {
                // This temporary object only exposes the ID for the comparison and is disposed on
                // each pass; the list receives separate objects built by GetRecordData.
                using (PrjGroup group = new PrjGroup())
                {
                    group.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;

                        case 0:
                            if (group.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper())
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Key -1 walks on key 0, matching the GetFirst(0) that started the scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        public BtrStatus GetNext(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PrjGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark held by _datFile, using the key stored with it. With no
        /// bookmark set, commonObject is left unchanged and No_Record_In_Collating_Seq is returned
        /// without touching the file.
        /// </summary>
        public BtrStatus GoToBookMark(ref PrjGroup commonObject)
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
            _btrStatus = BtrStatus.No_Record_In_Collating_Seq;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key, so 0 is passed only to fill the parameter.
        /// </summary>
        public BtrStatus StepFirst(ref PrjGroup commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref PrjGroup commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref PrjGroup commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref PrjGroup commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject, 0);
        }

        /// <summary>
        /// Wraps the current record in a new PrjGroup; GetList calls it for each record it adds.
        /// </summary>
        private PrjGroup GetRecordData()
        {
            PrjGroup group = new PrjGroup();
            group.tRecBuffer = _datFile.Record.ValueRaw;
            return group;
        }

        /// <summary>
        /// Central path for every single-record read. The object's buffer goes into the file record
        /// first, because Get operations take their key value from it. On NoError the found record
        /// replaces the object's contents; on any other status the object is cleared, so a failed
        /// read never leaves the caller's old data looking current.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PrjGroup commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.Get_GreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.Get_LessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.Get_Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.Get_Previous:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.Step_First:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.Step_Last:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.Step_Next:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.Step_Previous:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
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
        /// Exists runs GetEqual first, and only a found record reaches DeleteLast. A failed lookup
        /// returns false without deleting and, as a side effect, clears commonObject's fields.
        /// </summary>
        public bool Delete(PrjGroup commonObject, short keyNumber = 0)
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
        /// The buffer is written back only on NoError, so a failed insert leaves the object as the
        /// caller passed it.
        /// </summary>
        public BtrStatus Insert(ref PrjGroup commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(PrjGroup commonObject, short keyNumber = 0)
        {
            // The caller's data is copied aside before the lookup because Exists overwrites
            // commonObject with the stored record, or clears it when none exists; writing the copy
            // keeps the caller's new values. Update then relies on the lookup having just read the
            // matching record.
            PrjGroup group = new PrjGroup();
            group.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref group) == BtrStatus.NoError);
            }
            return (Insert(ref group) == BtrStatus.NoError);
        }

        public BtrStatus SaveAndLockMulti(PrjGroup commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Ex_WrtLock_Multi);
        }

        public BtrStatus SaveAndLockSingle(PrjGroup commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Ex_WrtLock_Single);
        }

        /// <summary>
        /// Writes over the record the file is currently on, so a read of that record must come
        /// first; the object takes the stored record back only on NoError.
        /// </summary>
        public BtrStatus Update(ref PrjGroup commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the status of the previous operation on this
        /// instance, not from a lookup of its own: call GetEqual or Exists first, then NoError
        /// updates the found record and anything else inserts. For example, a GetEqual that
        /// returned a not-found status, followed by SaveAndLockSingle, inserts the record and then
        /// takes a single-record lock. A null lockType means no lock; any value other than the two
        /// write-lock codes throws.
        /// </summary>
        private BtrStatus Save(PrjGroup commonObject, short keyNumber = 0, BtrOpCode? lockType = null)
        {
            if ((lockType != null) && (lockType != BtrOpCode.Ex_WrtLock_Single) && (lockType != BtrOpCode.Ex_WrtLock_Multi))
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
                    // Locks are taken only after an insert, not after an update. The lock call
                    // overwrites _btrStatus, so the returned status is the lock's, and a record
                    // already in use surfaces as a RecordLockedException from here.
                    switch (lockType)
                    {
                        case BtrOpCode.Ex_WrtLock_Single:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.Ex_WrtLock_Multi:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Unlike the read path, the buffer is copied back whatever the status, and a record
        /// already in use raises RecordLockedException instead of returning false; the result is
        /// true only for NoError.
        /// </summary>
        public bool LockMultiRecord(ref PrjGroup commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but takes a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref PrjGroup commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
