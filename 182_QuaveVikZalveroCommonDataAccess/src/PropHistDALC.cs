/*
 * Lets callers read, list, insert, update, delete and lock PropHist records in a keyed record file
 * opened through the inherited _datFile. Each operation copies the object's tRecBuffer into
 * _datFile.Record.ValueRaw, runs the file call, then copies the buffer back on success or clears
 * the object on failure. Every result also goes into the inherited _btrStatus field, which later
 * calls read. Lookups move the file's current position, so Delete, InsertOrUpdate and Save depend
 * on the call made just before them. GetList seeks once, then reads forward while a per-key match
 * rule holds.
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
    /// Data access class for PropHist records; one instance holds one open file and a single shared
    /// status, so calls on one instance affect each other's results.
    /// </summary>
    public class PropHistDALC : _BaseDALC
    {
        public PropHistDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any failing status into an exception, so an instance
        /// built this way is always open.
        /// </summary>
        public PropHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // _btrStatus was set by OpenFile just above.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    // A missing file is reported separately from every other open failure.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Any other non-success status becomes an IOException whose message includes
                    // the status name.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                  bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The caller's options go to the base overload together with a fixed set of numeric
            // arguments. The returned status is also kept in _btrStatus for the constructor's
            // check.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 211, 219, 223,
                                  -1, 199, 230, 93, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Does the same lookup as Get, so the object is overwritten: it gets the stored record
        /// when found, or is cleared through tClearRec when not.
        /// </summary>
        public bool Exists(ref PropHist commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref PropHist commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, including errors that are not "not
            // found".
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref PropHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref PropHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PropHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PropHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PropHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PropHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PropHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the run of records that match commonObject on the chosen key. keyNumber -1 reads
        /// the whole file, values below -1 throw, and 0 to 4 each have their own match rule.
        /// </summary>
        public List<PropHist> GetList(PropHist commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var functionReturnValue = new List<PropHist>();
            bool dataMatches = true;

            // The whole-file case never reads commonObject, so it may be null only here.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The keyed seek uses the key values held in commonObject's buffer as the starting
                // point.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first record that does not match, so only the matching records
            // that directly follow the seek are returned.
            while (_btrStatus == BtrStatus.NoError && dataMatches)
            {
                // This temporary object is used only for comparing fields and is disposed after
                // each pass. Each list entry is a separate object built by GetRecordData.
                using (var currentCommonObject = new PropHist())
                {
                    currentCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    // An unsupported key above 4 throws only after the seek found a record. If the
                    // seek fails, an empty list is returned instead.
                    switch (keyNumber)
                    {
                        case -1:
                            functionReturnValue.Add(GetRecordData());
                            break;
                        case 0:
                            // Comparisons trim and upper-case both sides, so " ab " matches "AB".
                            if (currentCommonObject.PropNum.Trim().ToUpper() == commonObject.PropNum.Trim().ToUpper())
                            {
                                functionReturnValue.Add(GetRecordData());
                            }
                            else
                            {
                                dataMatches = false;
                            }
                            break;
                        case 1:
                            if (currentCommonObject.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper())
                            {
                                functionReturnValue.Add(GetRecordData());
                            }
                            else
                            {
                                dataMatches = false;
                            }
                            break;
                        case 2:
                            // Troop must match. Barracks and IssueDate act as extra filters only
                            // when they are non-blank in commonObject. For example, with Troop
                            // "A", Barracks blank and IssueDate "X", reading stops at the first
                            // record whose Troop is not "A" or whose IssueDate is not "X".
                            if (currentCommonObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if ((currentCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    dataMatches = false;
                                    // This break leaves the switch without adding the record, and
                                    // dataMatches ends the loop.
                                    break;
                                }
                                if ((currentCommonObject.IssueDate.Trim().ToUpper() != commonObject.IssueDate.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.IssueDate.Trim()))
                                {
                                    dataMatches = false;
                                    break;
                                }

                                functionReturnValue.Add(GetRecordData());
                            }
                            else
                            {
                                dataMatches = false;
                            }
                            break;
                        case 3:
                            if (currentCommonObject.IssueDate.Trim().ToUpper() == commonObject.IssueDate.Trim().ToUpper())
                            {
                                functionReturnValue.Add(GetRecordData());
                            }
                            else
                            {
                                dataMatches = false;
                            }
                            break;
                        case 4:
                            // JailNum must match. NeedsToReturnY is also checked only when
                            // commonObject supplies a non-blank value, and a mismatch stops the
                            // scan.
                            if (currentCommonObject.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper())
                            {
                                if ((currentCommonObject.NeedsToReturnY.Trim().ToUpper() !=
                                     commonObject.NeedsToReturnY.Trim().ToUpper()) &&
                                    !String.IsNullOrEmpty(commonObject.NeedsToReturnY.Trim()))
                                {
                                    dataMatches = false;
                                    break;
                                }

                                functionReturnValue.Add(GetRecordData());
                            }
                            else
                            {
                                dataMatches = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The whole-file scan advances without a key, which mirrors the unkeyed GetFirst
                // used to start it.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return (functionReturnValue);
        }

        public BtrStatus GetNext(ref PropHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PropHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark and key stored on _datFile. Without a bookmark it
        /// returns InvalidBookmark and leaves commonObject unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref PropHist commonObject)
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
                return (_btrStatus);
            }
            _btrStatus = BtrStatus.InvalidBookmark;
            return (_btrStatus);
        }

        /// <summary>
        /// The Step methods take no key. The default keyNumber of 0 passed on is not used by the
        /// step branches.
        /// </summary>
        public BtrStatus StepFirst(ref PropHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref PropHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref PropHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref PropHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region Support Functions

        /// <summary>
        /// Wraps the file's current buffer in a new PropHist, so list entries do not share the
        /// loop's temporary object.
        /// </summary>
        private PropHist GetRecordData()
        {
            var results = new PropHist();
            results.tRecBuffer = _datFile.Record.ValueRaw;
            return (results);
        }

        /// <summary>
        /// Shared routine behind every single-record read. The buffer is loaded first so that
        /// key-based operations search by the key fields the caller filled in.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PropHist commonObject, short keyNumber = 0)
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
            // If the call fails, the object is cleared, so the caller also loses the search values
            // it passed in.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return (_btrStatus);
        }

        #endregion Support Functions

        #region Generated Code

        /// <summary>
        /// Deletes only when the lookup on keyNumber succeeds, so the file's current record is the
        /// one just matched. It returns false both when nothing is found and when the delete fails.
        /// </summary>
        public bool Delete(PropHist commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return (true);
                }
                return (false);
            }
            return (false);
        }

        /// <summary>
        /// The file's buffer is copied back only on success. On failure the caller's object keeps
        /// the data it had.
        /// </summary>
        public BtrStatus Insert(ref PropHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return (_btrStatus);
        }

        /// <summary>
        /// modifiableObject takes the incoming buffer before Exists runs, because Exists replaces
        /// or clears commonObject. The update relies on the position Exists leaves when a record is
        /// found.
        /// </summary>
        public bool InsertOrUpdate(PropHist commonObject, short keyNumber = 0)
        {
            var modifiableObject = new PropHist();
            modifiableObject.tRecBuffer = commonObject.tRecBuffer;
            bool recordExists = Exists(ref commonObject, keyNumber);
            if (recordExists)
            {
                return (Update(ref modifiableObject) == BtrStatus.NoError);
            }
            return (Insert(ref modifiableObject) == BtrStatus.NoError);
        }

        /// <summary>
        /// Saves, then takes a multiple-record lock if a new record was inserted.
        /// </summary>
        public BtrStatus SaveAndLockMulti(PropHist commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.LockMultiSingle));
        }

        /// <summary>
        /// Saves, then takes a single-record lock if a new record was inserted.
        /// </summary>
        public BtrStatus SaveAndLockSingle(PropHist commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.LockSingleWait));
        }

        /// <summary>
        /// Writes the buffer over the file's current record, so a preceding read must have
        /// positioned it.
        /// </summary>
        public BtrStatus Update(ref PropHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return (_btrStatus);
        }

        /// <summary>
        /// lockType may only be Reset (no lock), LockSingleWait or LockMultiSingle. Any other value
        /// throws before the file is touched.
        /// </summary>
        private BtrStatus Save(PropHist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Reset)
        {
            if ((lockType != BtrOpCode.Reset) && (lockType != BtrOpCode.LockSingleWait) && (lockType != BtrOpCode.LockMultiSingle))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on the _btrStatus left by the previous
            // call on this instance. NoError updates the current record, and that path never
            // locks.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
                return (_btrStatus);
            }
            // Otherwise the record is inserted, and the lock is taken only when the insert
            // succeeds. keyNumber is used only for that lock.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                switch (lockType)
                {
                    case BtrOpCode.LockSingleWait:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.LockMultiSingle:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                }
            }
            return (_btrStatus);
        }

        /// <summary>
        /// The buffer is copied back whatever the status. If RecordWasLocked is set afterwards,
        /// RecordLockedException is thrown; otherwise the result is true only on NoError.
        /// </summary>
        public bool LockMultiRecord(ref PropHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Single-record counterpart of LockMultiRecord. It has the same copy-back, the same
        /// locked-record exception and the same NoError result.
        /// </summary>
        public bool LockSingleRecord(ref PropHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion Generated Code
    }
}
