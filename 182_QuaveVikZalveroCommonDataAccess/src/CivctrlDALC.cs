// QuaveVik.Zalvero.Common.DataAccess.CivctrlDALC
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Reads and writes Civctrl records in a keyed data file opened through the inherited _BaseDALC
    /// members, with every call leaving its result in the shared _btrStatus field. Each operation
    /// copies the caller's tRecBuffer into _datFile.Record.ValueRaw and, for reads, copies the
    /// stored record back on success or clears the caller's object on failure. The single-record
    /// Get and Step methods all go through ExecuteBtrieveGetOperation, while GetList walks a key
    /// with GetNext and stops at the first record whose key fields no longer match. Delete,
    /// InsertOrUpdate and Save depend on the position or status left by an earlier call, so the
    /// order of calls matters.
    /// </summary>
    public class CivctrlDALC : _BaseDALC
    {
        public CivctrlDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception: a NotFound status
        /// becomes FileNotFoundException and any other non-success status becomes IOException with
        /// the status text in its message. A caller using this overload never gets an instance
        /// bound to a file that failed to open.
        /// </summary>
        public CivctrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWriteWait, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.Success)
            {
                if (_btrStatus == BtrStatus.NotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Forwards to the base OpenFile overload with a fixed set of extra integer arguments,
        /// stores the status in _btrStatus and returns it. The parameterless constructor leaves
        /// opening to a later call to this method.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWriteWait, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 960, 968, 972, -1, 869, 877, 881, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Exists is a plain alias of Get, so it has the same side effect. On a match commonObject
        /// is replaced by the stored record, and on a miss it is cleared with tClearRec, which
        /// loses whatever the caller had set beyond the key.
        /// </summary>
        public bool Exists(ref Civctrl commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collapses the GetEqual status to a bool, so the caller cannot tell "not found" apart
        /// from other failures here. The detailed status is still left in _btrStatus.
        /// </summary>
        public bool Get(ref Civctrl commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref Civctrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Civctrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Civctrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Civctrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Civctrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Civctrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Civctrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every record whose key fields match commonObject, starting at the first key
        /// value greater than or equal to commonObject's. A keyNumber of -1 returns all records in
        /// key 0 order and is the only case that accepts a null commonObject. If the first
        /// positioning call fails, an empty list comes back, even for an unsupported keyNumber
        /// above 11. That value throws ArgumentException only once a first record has been read.
        /// </summary>
        public List<Civctrl> GetList(Civctrl commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Civctrl> list = new List<Civctrl>();
            bool keepGoing = true;
            switch (keyNumber)
            {
                case -1:
                    // The -1 case reads the file through key 0 from its first entry, so no search
                    // value is needed.
                    _btrStatus = _datFile.GetFirst(0);
                    break;
                default:
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }

                    // Loads the caller's search values into the file buffer so GetGreaterOrEqual
                    // can position on the first entry at or after them.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }

            // The loop ends on the first read failure, such as the end of the key, or on the first
            // record whose key no longer matches. It relies on matching records lying next to each
            // other in the key's order.
            while (_btrStatus == BtrStatus.Success && keepGoing)
            {
                // A throwaway Civctrl used only to read the current record's fields for
                // comparison; it is disposed each pass. The list receives separate objects built
                // by GetRecordData.
                using (Civctrl civctrl = new Civctrl())
                {
                    civctrl.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            // Fields are compared after Trim and ToUpper on both sides, so "ab  "
                            // matches "AB". The first mismatch ends the whole scan rather than
                            // skipping the record.
                            if (civctrl.CivilNum.Trim().ToUpper() == commonObject.CivilNum.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 1:
                            // Key 1 must match on Troop, while Barracks and ReceiveDate are
                            // checked only when commonObject gives a non-blank value; a blank acts
                            // as a wildcard. For example, Troop "A" with blank Barracks returns
                            // every record for troop A. With Barracks "B1", the scan stops at the
                            // first troop-A record whose barracks differs.
                            if (civctrl.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (civctrl.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    keepGoing = false;
                                    // This break leaves only the inner switch. keepGoing is
                                    // already false, so the loop exits after the GetNext call
                                    // below.
                                    break;
                                }

                                if (civctrl.ReceiveDate.Trim().ToUpper() != commonObject.ReceiveDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceiveDate.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 2:
                            if (civctrl.CustName.Trim().ToUpper() == commonObject.CustName.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 3:
                            if (civctrl.Defendant.Trim().ToUpper() == commonObject.Defendant.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 4:
                            if (civctrl.Plaintiff.Trim().ToUpper() == commonObject.Plaintiff.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 5:
                            if (civctrl.ReceiveDate.Trim().ToUpper() == commonObject.ReceiveDate.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 6:
                            if (civctrl.InvoiceDate.Trim().ToUpper() == commonObject.InvoiceDate.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 7:
                            if (civctrl.PostingDate.Trim().ToUpper() == commonObject.PostingDate.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 8:
                            // Key 8 must match on PayStatus; CustID and CustExt narrow the match
                            // only when commonObject supplies them non-blank.
                            if (civctrl.PayStatus.Trim().ToUpper() == commonObject.PayStatus.Trim().ToUpper())
                            {
                                if (civctrl.CustID.Trim().ToUpper() != commonObject.CustID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CustID.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if (civctrl.CustExt.Trim().ToUpper() != commonObject.CustExt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CustExt.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 9:
                            // Key 9 must match on CustID; CustExt and ReceiveDate are optional
                            // filters in the same way, each ending the scan at the first differing
                            // record.
                            if (civctrl.CustID.Trim().ToUpper() == commonObject.CustID.Trim().ToUpper())
                            {
                                if (civctrl.CustExt.Trim().ToUpper() != commonObject.CustExt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CustExt.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if (civctrl.ReceiveDate.Trim().ToUpper() != commonObject.ReceiveDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReceiveDate.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 10:
                            // Key 10 must match on FollowUpCompleteYN, with FollowUpDate used as
                            // an extra filter only when commonObject's value is non-blank.
                            if (civctrl.FollowUpCompleteYN.Trim().ToUpper() == commonObject.FollowUpCompleteYN.Trim().ToUpper())
                            {
                                if (civctrl.FollowUpDate.Trim().ToUpper() != commonObject.FollowUpDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.FollowUpDate.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 11:
                            if (civctrl.AdjustedPrePayDate.Trim().ToUpper() == commonObject.AdjustedPrePayDate.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances along the same key used for positioning, key 0 for the -1 case, so the
                // next record follows the same order the match tests assume.
                switch (keyNumber)
                {
                    case -1:
                        _btrStatus = _datFile.GetNext(0);
                        break;
                    default:
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                }
            }

            return list;
        }

        public BtrStatus GetNext(ref Civctrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Civctrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the stored bookmark using the key saved with it. With no bookmark
        /// set, the method returns InvalidPositioning and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Civctrl commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On a failed direct read the caller's object is cleared, the same as for a
                    // failed Get.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// The Step methods call the parameterless Step operations, so the default keyNumber passed
        /// to ExecuteBtrieveGetOperation plays no part in them.
        /// </summary>
        public BtrStatus StepFirst(ref Civctrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Civctrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Civctrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Civctrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh Civctrl from the current file buffer, so each list entry has its own copy
        /// rather than the disposable object used for matching.
        /// </summary>
        private Civctrl GetRecordData()
        {
            Civctrl civctrl = new Civctrl();
            civctrl.tRecBuffer = _datFile.Record.ValueRaw;
            return civctrl;
        }

        /// <summary>
        /// Single dispatch point for positioned reads. The caller's buffer is loaded first because
        /// Get-by-key operations read their search value from it. After the call, success copies
        /// the found record into commonObject and any other status clears it, so the object never
        /// keeps stale search data beside a failure status.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Civctrl commonObject, short keyNumber = 0)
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
            }

            if (_btrStatus == BtrStatus.Success)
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
        /// Finds the record with Exists and then calls DeleteLast, which relies on the position
        /// that successful read left behind. False is returned both when nothing matches and when
        /// the delete fails, and _btrStatus tells these apart.
        /// </summary>
        public bool Delete(Civctrl commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        public BtrStatus Insert(ref Civctrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(Civctrl commonObject, short keyNumber = 0)
        {
            // The caller's values are copied into a temporary object before Exists runs, because
            // Exists overwrites commonObject with the stored record or clears it. Update or Insert
            // then writes the caller's original values.
            Civctrl tempCommonObject = new Civctrl
            {
                tRecBuffer = commonObject.tRecBuffer
            };
            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs right after the successful Exists read, so it applies to the record
                // that read positioned on.
                return Update(ref tempCommonObject) == BtrStatus.Success;
            }

            return Insert(ref tempCommonObject) == BtrStatus.Success;
        }

        /// <summary>
        /// Saves commonObject and, only if the save ends in an insert that succeeds, takes a
        /// multiple-record lock on it. A RecordLockedException from the lock call can reach the
        /// caller.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Civctrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        /// <summary>
        /// Same as SaveAndLockMulti but takes a single-record lock after a successful insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(Civctrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Writes the caller's buffer over the currently positioned record, so a successful read of
        /// that record must come first. On success the caller's object is refreshed from the file
        /// buffer.
        /// </summary>
        public BtrStatus Update(ref Civctrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Only BtrCallReserved, which means save without locking, and the two no-wait lock codes
        /// are accepted; any other lockType throws ArgumentOutOfRangeException.
        /// </summary>
        private BtrStatus Save(Civctrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BtrCallReserved)
        {
            switch (lockType)
            {
                default:
                    throw new ArgumentOutOfRangeException("lockType");
                case BtrOpCode.BtrCallReserved:
                case BtrOpCode.SingleNoWaitLock:
                case BtrOpCode.MultipleNoWaitLock:
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    // Whether to update or insert is decided by the status left by the previous
                    // call on this instance, not by a lookup here. After a successful read Save
                    // updates that record, and after a failed one it inserts commonObject.
                    if (_btrStatus == BtrStatus.Success)
                    {
                        // The update path breaks out before the lock switch, so no lock is taken
                        // when Save updates.
                        _btrStatus = _datFile.UpdateRecord(-1);
                        break;
                    }

                    _btrStatus = _datFile.InsertRecord();
                    if (_btrStatus == BtrStatus.Success)
                    {
                        // BtrCallReserved matches neither case here, so a plain save inserts
                        // without locking.
                        switch (lockType)
                        {
                            case BtrOpCode.SingleNoWaitLock:
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            case BtrOpCode.MultipleNoWaitLock:
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                        }
                    }

                    break;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The caller's buffer is loaded as the key to lock and is always copied back, whatever the
        /// status. If the base RecordWasLocked flag is set, RecordLockedException is thrown instead
        /// of returning false. Otherwise the method returns whether the lock call succeeded.
        /// </summary>
        public bool LockMultiRecord(ref Civctrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same flow as LockMultiRecord but takes a single-record lock. A record already held
        /// elsewhere raises RecordLockedException rather than a false result.
        /// </summary>
        public bool LockSingleRecord(ref Civctrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }
    }
}
