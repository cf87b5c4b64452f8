/*
 * Reads, lists, inserts, updates, deletes and locks MlogXA records in one record file, using the
 * file wrapper and status field inherited from _BaseDALC. Data moves through a raw buffer: most
 * operations copy the object's tRecBuffer into _datFile.Record.ValueRaw, make one file call, then
 * copy the buffer back or clear the object. Every call stores its result in the shared _btrStatus,
 * so Save chooses between update and insert from whatever call ran last on the instance.
 * InsertOrUpdate and Delete first look the record up through Exists and then write or delete. The
 * parameterized constructor opens the file itself, while the parameterless one leaves that to a
 * later OpenFile call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// An instance keeps state between calls in _btrStatus and _datFile, so the order of calls on
    /// one instance matters.
    /// </summary>
    public class MlogXADALC : _BaseDALC
    {
        // methods
        public MlogXADALC() { }

        /// <summary>
        /// A constructed instance has opened its file or thrown. The parameters come in a different
        /// order than OpenFile's, and the constructor passes them on in OpenFile's order.
        /// </summary>
        public MlogXADALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Status 0 continues; a missing file raises FileNotFoundException carrying the path,
            // and any other status raises IOException with the status text in the message.
            switch (_btrStatus)
            {
                case 0:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Stores the base result in _btrStatus as well as returning it, so Save and the other
        /// status-driven calls see the outcome of the open. The trailing -1 arguments go to the
        /// base unchanged.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// The same lookup as Get. On a match commonObject is overwritten with the stored record,
        /// and otherwise it is cleared, so the caller's search values are gone either way.
        /// </summary>
        public bool Exists(ref MlogXA commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Turns the GetEqual status into a bool: any nonzero status gives false, not only a
        /// missing key.
        /// </summary>
        public bool Get(ref MlogXA commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == 0;
        }

        /// <summary>
        /// The search uses the key values already held in commonObject's buffer for the chosen key
        /// number.
        /// </summary>
        public BtrStatus GetEqual(ref MlogXA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The methods from GetFirst to GetLessOrEqual differ only in the opcode they pass. The
        /// Greater and Less variants search relative to the key values in commonObject, and all of
        /// them replace or clear commonObject as the shared helper does.
        /// </summary>
        public BtrStatus GetFirst(ref MlogXA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref MlogXA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref MlogXA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGtOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref MlogXA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref MlogXA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref MlogXA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLsOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects a run of neighbouring records. keyNumber -1 reads the whole file in key 0 order
        /// with no filter. Keys 0 to 4 start at the first record at or after commonObject's key
        /// value and stop at the first record that fails the filter, so the result depends on
        /// matching records lying together in key order.
        /// </summary>
        public List<MlogXA> GetList(MlogXA commonObject, short keyNumber)
        {
            // Values below -1 are rejected at once. Values above 4 are rejected only inside the
            // loop, so such a key returns an empty list without throwing when the start search
            // finds nothing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var list = new List<MlogXA>();
            var pass = true;
            // On this path commonObject is never read, so it may be null here.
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
                // Loads the caller's key values so that GetGreaterOrEqual starts the scan at them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // pass turns false at the first record that fails the filter. The read after the
            // switch still runs once more, so on return _btrStatus holds the status of the read
            // after the last record examined.
            while (_btrStatus == BtrStatus.OK && pass)
            {
                // local is used only for comparing fields and is disposed after each pass, so each
                // kept record is copied into a fresh object by GetRecordData.
                using (var local = new MlogXA())
                {
                    local.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            MlogXA local16 = GetRecordData();
                            {
                                list.Add(local16);
                                // This break leaves the switch, not the while loop; the loop ends
                                // only through pass or a non-OK status.
                                break;
                            }
                        case 0:
                            // MsgServerID must match after trimming and upper-casing, so "s1 " in
                            // the filter matches a stored "S1". The later fields match when equal
                            // or when the filter value is blank. Any failing field ends the whole
                            // list, not just that record.
                            if (local.MsgServerID.Trim().ToUpper() != commonObject.MsgServerID.Trim().ToUpper())
                            {
                                pass = false;
                                break;
                            }
                            // For example, with a blank MsgLogDate in the filter, every date
                            // passes this test and the time, instance and seq tests decide.
                            if ((local.MsgLogDate.Trim().ToUpper() == commonObject.MsgLogDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                            {
                                if ((local.MsgLogTime.Trim().ToUpper() == commonObject.MsgLogTime.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    if ((local.Instance.Trim().ToUpper() == commonObject.Instance.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                    {
                                        if ((local.Seq.Trim().ToUpper() == commonObject.Seq.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                        {
                                            MlogXA local13 = GetRecordData();
                                            {
                                                list.Add(local13);
                                                break;
                                            }
                                        }
                                        pass = false;
                                        break;
                                    }
                                    pass = false;
                                    break;
                                }
                                pass = false;
                                break;
                            }
                            pass = false;
                            break;

                        case 1:
                            // Uses the same rule as key 0, with PersonnelID checked between time
                            // and instance.
                            if (local.MsgServerID.Trim().ToUpper() != commonObject.MsgServerID.Trim().ToUpper())
                            {
                                pass = false;
                                break;
                            }
                            if ((local.MsgLogDate.Trim().ToUpper() == commonObject.MsgLogDate.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                            {
                                if ((local.MsgLogTime.Trim().ToUpper() == commonObject.MsgLogTime.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    if ((local.PersonnelID.Trim().ToUpper() == commonObject.PersonnelID.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.PersonnelID.Trim()))
                                    {
                                        if ((local.Instance.Trim().ToUpper() == commonObject.Instance.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.Instance.Trim()))
                                        {
                                            if ((local.Seq.Trim().ToUpper() == commonObject.Seq.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                            {
                                                MlogXA local12 = GetRecordData();
                                                {
                                                    list.Add(local12);
                                                    break;
                                                }
                                            }
                                            pass = false;
                                            break;
                                        }
                                        pass = false;
                                        break;
                                    }
                                    pass = false;
                                    break;
                                }
                                pass = false;
                                break;
                            }
                            pass = false;
                            break;

                        case 2:
                            // Uses the same match-or-blank rule written as flat checks, with
                            // DeviceIDFrom in place of PersonnelID; the first filled field that
                            // differs stops the list.
                            if (local.MsgServerID.Trim().ToUpper() != commonObject.MsgServerID.Trim().ToUpper())
                            {
                                pass = false;
                                break;
                            }
                            if ((local.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            if ((local.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            if ((local.DeviceIDFrom.Trim().ToUpper() != commonObject.DeviceIDFrom.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.DeviceIDFrom.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            if ((local.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            if ((local.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            MlogXA local11 = GetRecordData();
                            {
                                list.Add(local11);
                                break;
                            }

                        case 3:
                            // Uses the same flat checks as key 2, with MessageType in place of
                            // DeviceIDFrom.
                            if (local.MsgServerID.Trim().ToUpper() != commonObject.MsgServerID.Trim().ToUpper())
                            {
                                pass = false;
                                break;
                            }
                            if ((local.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            if ((local.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            if ((local.MessageType.Trim().ToUpper() != commonObject.MessageType.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.MessageType.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            if ((local.Instance.Trim().ToUpper() != commonObject.Instance.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Instance.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            if ((local.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                pass = false;
                                break;
                            }
                            MlogXA local10 = GetRecordData();
                            {
                                list.Add(local10);
                                break;
                            }

                        case 4:
                            // AutoIncID has no wildcard: a blank filter value matches only records
                            // whose AutoIncID trims to blank.
                            if (local.AutoIncID.Trim().ToUpper() != commonObject.AutoIncID.Trim().ToUpper())
                            {
                                pass = false;
                                break;
                            }
                            MlogXA local9 = GetRecordData();
                            {
                                list.Add(local9);
                                break;
                            }

                        default:
                            // Reached only after the start search has found a record, because the
                            // loop body runs only on an OK status.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // With -1 the walk stays on key 0, matching the GetFirst(0) that started it.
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

        public BtrStatus GetNext(ref MlogXA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref MlogXA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record with the key stored alongside the bookmark and copies it
        /// back or clears commonObject. With no bookmark set it returns NoCurrency and leaves
        /// commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref MlogXA commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.NoCurrency;
            return _btrStatus;
        }

        /// <summary>
        /// The Step methods pass key 0 only to satisfy the shared helper's signature, since the
        /// step calls in the helper take no key.
        /// </summary>
        public BtrStatus StepFirst(ref MlogXA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref MlogXA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref MlogXA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref MlogXA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Wraps the current record buffer in a new MlogXA that is not disposed, so GetList can
        /// keep it after its loop object is disposed.
        /// </summary>
        private MlogXA GetRecordData()
        {
            var local = new MlogXA();
            {
                local.tRecBuffer = _datFile.Record.ValueRaw;
                return local;
            }
        }

        /// <summary>
        /// Shared read path. The buffer goes in first so key searches use the caller's values, one
        /// file call runs, then the record is copied back on OK. On failure the object is cleared,
        /// so it holds an empty record rather than the search values. Every caller passes one of
        /// the opcodes in the switch.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MlogXA commonObject, short keyNumber = 0)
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

                case BtrOpCode.GetGtOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLsOrEqual:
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
            }
            // Only an OK read hands data back. Any other status, such as a missing key or end of
            // file, clears commonObject.
            if (_btrStatus == BtrStatus.OK)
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
        /// Deletes only after an exact match on the given key through Exists. A missing record and
        /// a failed delete both return false, and the lookup also replaces or clears commonObject's
        /// buffer.
        /// </summary>
        public bool Delete(MlogXA commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Copies the buffer back only on success; after a failed insert commonObject still holds
        /// what the caller sent.
        /// </summary>
        public BtrStatus Insert(ref MlogXA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Copies the caller's buffer into local before Exists runs, because Exists overwrites
        /// commonObject with the stored record or clears it; local then carries the caller's values
        /// to Update or Insert.
        /// </summary>
        public bool InsertOrUpdate(MlogXA commonObject, short keyNumber = 0)
        {
            var local = new MlogXA
            {
                tRecBuffer = commonObject.tRecBuffer
            };
            // For example, if a record with the same key exists, Exists returns true and Update
            // runs right after that lookup with local's values. Otherwise Insert adds local as a
            // new record, and the result is true only for status 0.
            return Exists(ref commonObject, keyNumber)
                       ? Update(ref local) == 0
                       : Insert(ref local) == 0;
        }

        /// <summary>
        /// Saves, and if the save inserted a record, takes a multiple-record lock on it through
        /// Save.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MlogXA commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreatAndRelMulti);
        }

        /// <summary>
        /// Saves, and if the save inserted a record, takes a single-record lock on it through Save.
        /// </summary>
        public BtrStatus SaveAndLockSingle(MlogXA commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreatAndRelSingle);
        }

        /// <summary>
        /// Takes no key number and passes -1 through unchanged. InsertOrUpdate calls it straight
        /// after the lookup inside Exists, and the buffer is copied back only on OK.
        /// </summary>
        public BtrStatus Update(ref MlogXA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses by the status left in _btrStatus: after an OK status it updates, otherwise it
        /// inserts. Only a fresh insert is locked, and the lock call's status then replaces the
        /// insert's in the returned value.
        /// </summary>
        private BtrStatus Save(MlogXA commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NullOperation)
        {
            // NullOperation passes this check but takes neither lock branch; the public callers
            // pass only the two lock opcodes.
            if ((lockType != BtrOpCode.NullOperation) && (lockType != BtrOpCode.CreatAndRelSingle) && (lockType != BtrOpCode.CreatAndRelMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // For example, right after a successful GetEqual the record is updated; right after a
            // GetEqual that found nothing, a new record is inserted.
            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.CreatAndRelSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.CreatAndRelMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Unlike the read path, the buffer is copied back whatever the status. If RecordWasLocked
        /// is set after the call, RecordLockedException is thrown instead of returning false;
        /// otherwise true means an OK status.
        /// </summary>
        public bool LockMultiRecord(ref MlogXA commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.OK;
        }

        /// <summary>
        /// Works like LockMultiRecord but calls the single-record lock; the buffer copy, exception
        /// and return rules are the same.
        /// </summary>
        public bool LockSingleRecord(ref MlogXA commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.OK;
        }
    }
}
