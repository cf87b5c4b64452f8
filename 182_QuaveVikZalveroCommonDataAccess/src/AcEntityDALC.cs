/*
 * Reads and writes AcEntity records in a keyed DAT file through a file object and status field
 * inherited from _BaseDALC. The constructor or OpenFile must run first; every later call reads or
 * writes the shared _datFile record buffer and stores its result in _btrStatus. The keyed and step
 * reads all go through ExecuteBtrieveGetOperation, which loads the caller's buffer as the search
 * key, runs the operation, then fills or clears the caller's object. GetList walks forward from a
 * start position while a key field still matches. Save chooses update or insert from whatever
 * status the previous call left, so the order of calls decides what it does.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Stateful per instance: _datFile, _btrStatus, DeleteLast and RecordWasLocked are not declared
    /// here and come from _BaseDALC.
    /// </summary>
    public class AcEntityDALC : _BaseDALC
    {
        // ACENTITY key numbers, in the order GetList tests them.
        private enum AcEntityKeysBtr : short { AccidentNum, LastNameOrBusiness, SSN, Citation1, Citation2 }
        public AcEntityDALC() { }
        /// <summary>
        /// Fails fast: a missing file raises FileNotFoundException and any other non-success status
        /// raises IOException carrying that status, so a constructed instance always has an open
        /// file.
        /// </summary>
        public AcEntityDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.ErrorNone:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments go unchanged to the base overload; the status is stored
            // as well as returned because Save later branches on _btrStatus.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 311, 319, 323, -1, 330, 338, 342, -1);
            return _btrStatus;
        }

        //Btrieve Functions
        public bool Exists(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            // Same as Get. On a hit the caller's object is overwritten with the stored record and
            // the file is left on it, which Delete and InsertOrUpdate rely on; on a miss the
            // object is cleared.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            // Any status other than ErrorNone gives false, so not-found and I/O failures look the
            // same to the caller.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.ErrorNone);
        }

        public BtrStatus GetEqual(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<AcEntity> GetList(AcEntity commonObject, short keyNumber)
        {
            // -1 means list every record from GetFirst to the end with no filter. Values above 4
            // pass this check but only throw in the switch's default case once a record is found;
            // if the start position finds nothing, an empty list is returned instead.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AcEntity> returnData = new List<AcEntity>();
            bool testValue = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Only the keyed path reads commonObject, so null is rejected here and not for -1.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search object's buffer supplies the key value, so GetGreaterOrEqual lands on
                // the first record whose key is equal to or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.ErrorNone) && (testValue))
            {
                // data exists only to compare fields; each list entry is a separate object built
                // by GetRecordData from the same record buffer.
                using (AcEntity data = new AcEntity() { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        case -1:
                            returnData.Add(GetRecordData());
                            break;

                        case (int)AcEntityKeysBtr.AccidentNum:
                            // Fields are compared trimmed and upper-cased, so a stored " ab12 "
                            // matches a search for "AB12". The first record that differs ends the
                            // whole walk; it is never skipped.
                            if (data.AccidentNum.Trim().ToUpper() != commonObject.AccidentNum.Trim().ToUpper()) { testValue = false; break; }
                            // A blank EntityNum lists every entity under the accident. A non-blank
                            // one also stops the walk at the first mismatch: searching A1 with
                            // EntityNum 2 over records (A1,2),(A1,3) returns one record and ends
                            // at (A1,3).
                            if ((data.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.EntityNum.Trim())))
                            {
                                testValue = false;
                                break;
                            }

                            returnData.Add(GetRecordData());
                            break;

                        case (int)AcEntityKeysBtr.LastNameOrBusiness:
                            if (data.LastNameOrBusiness.Trim().ToUpper() != commonObject.LastNameOrBusiness.Trim().ToUpper()) { testValue = false; break; }

                            returnData.Add(GetRecordData());
                            break;

                        case (int)AcEntityKeysBtr.SSN:
                            if (data.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper()) { testValue = false; break; }

                            returnData.Add(GetRecordData());
                            break;

                        case (int)AcEntityKeysBtr.Citation1:
                            if (data.Citation1.Trim().ToUpper() != commonObject.Citation1.Trim().ToUpper()) { testValue = false; break; }

                            returnData.Add(GetRecordData());
                            break;

                        case (int)AcEntityKeysBtr.Citation2:
                            if (data.Citation2.Trim().ToUpper() != commonObject.Citation2.Trim().ToUpper()) { testValue = false; break; }

                            returnData.Add(GetRecordData());
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Continuing must follow the same ordering that positioned the walk: unkeyed for
                // -1, otherwise along the same key.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // Empty when nothing lies at or after the start position or the first record found
            // already differs.
            return returnData;
        }

        public BtrStatus GetNext(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref AcEntity commonObject)
        {
            // With no bookmark set, InvalidRecordAddress is returned and the caller's object is
            // left unchanged; a failed direct read clears it instead.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.ErrorNone)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The four Step methods take no key; the default key is passed on to the helper, but the
        /// step calls never use it.
        /// </summary>
        public BtrStatus StepFirst(ref AcEntity commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcEntity commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AcEntity commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcEntity commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        //Internal Helper Functions
        private AcEntity GetRecordData()
        {
            // Builds a new AcEntity from whatever record the file last read.
            AcEntity data = new AcEntity();
            data.tRecBuffer = _datFile.Record.ValueRaw;
            return data;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            // Loading the caller's buffer first gives the keyed reads their search value. Only the
            // nine keyed and four step codes below make a file call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:           _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst:           _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater:         _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual:  _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast:            _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess:            _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual:     _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext:            _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious:        _btrStatus = _datFile.GetPrevious(keyNumber); break;

                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }

            // The object is passed by ref so it can be filled with the found record; on any
            // failure it is cleared rather than left holding the search values.
            if (_btrStatus == BtrStatus.ErrorNone)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        public bool Delete(AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            // commonObject is a by-value reference, yet Exists still fills or clears the same
            // instance the caller holds. DeleteLast is reached only after Exists found the record,
            // so the file is positioned on it.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.ErrorNone)
                {
                    return true;
                }
            }

            return false;
        }

        public BtrStatus Insert(ref AcEntity commonObject)
        {
            // On failure the caller's object keeps its own buffer; on success it takes back the
            // record buffer from after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.ErrorNone)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            // data takes the caller's buffer before Exists runs, because Exists then refills or
            // clears commonObject. If a caller edits a name, Exists reloads the stored name into
            // commonObject, while data still holds the edit and is what Update or Insert writes.
            AcEntity data = new AcEntity();
            data.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs on the record that Exists just positioned on.
                return (Update(ref data) == BtrStatus.ErrorNone);
            }
            else
            {
                return Insert(ref data) == BtrStatus.ErrorNone;
            }
        }

        public BtrStatus SaveAndLockMulti(AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            // Saves, and places a multiple-record lock only when the save inserts.
            return Save(commonObject, keyNumber, BtrOpCode.TransactionLockMulti);
        }

        public BtrStatus SaveAndLockSingle(AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum)
        {
            // Saves, and places a single-record lock only when the save inserts.
            return Save(commonObject, keyNumber, BtrOpCode.TransactionLockSingle);
        }

        public BtrStatus Update(ref AcEntity commonObject)
        {
            // Writes through the current file position, so a read of the same record must come
            // first; the object takes the buffer back only on success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.ErrorNone)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs no lookup of its own and relies on _btrStatus from the previous call, so a Get,
        /// Exists or lock on the same key should come right before it. A lockType other than None
        /// or the two transaction locks is rejected before anything is written.
        /// </summary>
        private BtrStatus Save(AcEntity commonObject, short keyNumber = (int)AcEntityKeysBtr.AccidentNum, BtrOpCode lockType = BtrOpCode.None)
        {
            if ((lockType != BtrOpCode.None)
                && (lockType != BtrOpCode.TransactionLockSingle)
                && (lockType != BtrOpCode.TransactionLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // After a GetEqual that returned ErrorNone this updates the positioned record; after
            // not-found, or any other error, it inserts.
            if (_btrStatus == BtrStatus.ErrorNone)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.ErrorNone)
                {
                    // Only a new insert is locked, not an update. The lock call overwrites
                    // _btrStatus, so the status returned below is the lock's result, and a held
                    // lock raises RecordLockedException from here.
                    switch (lockType)
                    {
                        case BtrOpCode.TransactionLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.TransactionLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        public bool LockMultiRecord(ref AcEntity commonObject, short keyNumber)
        {
            // Unlike the get operations, the buffer is copied back to the object whether or not
            // the lock succeeds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere raises an exception rather than returning false; false means
            // some other non-success status.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0); }

            return (_btrStatus == BtrStatus.ErrorNone);
        }

        public bool LockSingleRecord(ref AcEntity commonObject, short keyNumber)
        {
            // Same sequence as LockMultiRecord but requests a single-record lock; the buffer is
            // copied back on every outcome and a held lock raises RecordLockedException.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0); }

            return (_btrStatus == BtrStatus.ErrorNone);
        }
    }
}
