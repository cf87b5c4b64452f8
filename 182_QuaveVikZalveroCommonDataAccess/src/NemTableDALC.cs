/*
 * Wraps one Btrieve-style data file of NemTable records in typed operations: open, keyed and
 * physical reads, filtered list scans, bookmarks, insert, update, delete and record locks. Nearly
 * every call works through the same cycle: copy the caller's record buffer into _datFile.Record,
 * run one file operation, save the result in the shared _btrStatus, and then either copy the
 * file's record back into the caller's object or clear it. Because _btrStatus outlives each call,
 * Save chooses between update and insert using the status left by whatever operation ran before
 * it. Callers therefore position on a record (Get, Exists, GetEqual) before Delete or Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#pragma warning disable 1591
// ReSharper disable once CheckNamespace

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each public read takes the NemTable by ref and replaces its buffer, so the key values a
    /// caller filled in are lost after the call, whether or not it succeeds.
    /// </summary>
    public class NemTableDALC : _BaseDALC
    {
        public NemTableDALC()
        {

        }

        /// <summary>
        /// Opens the file straight away and turns any non-success status into an exception, so a
        /// constructed instance always has an open file.
        /// </summary>
        public NemTableDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
            )
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // FileNotFound gets its own exception type carrying the file name; every other failure
            // becomes an IOException that includes the status text.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Stores the open status in _btrStatus as well as returning it, so later calls such as
        /// Save see it too.
        /// </summary>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
            )
        {
            // Passes a fixed set of numeric arguments to the base overload; they are the same on
            // every open.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                549, 557, 561, -1, 568, 576, 580, 587);
            return _btrStatus;
        }

        
        /// <summary>
        /// Same result as Get. On success commonObject holds the stored record, and on failure it
        /// is cleared.
        /// </summary>
        public bool Exists(ref NemTable commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

       
        public bool Get(ref NemTable commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Any other status, including errors that are not "not
            // found", returns false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        
        /// <summary>
        /// The key fields already in commonObject select the record. Afterwards commonObject holds
        /// the match, or is cleared if there is none.
        /// </summary>
        public BtrStatus GetEqual(ref NemTable commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        
        public BtrStatus GetFirst(ref NemTable commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        
        public BtrStatus GetGreater(ref NemTable commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        
        public BtrStatus GetGreaterOrEqual(ref NemTable commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        
        public BtrStatus GetLast(ref NemTable commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        
        public BtrStatus GetLess(ref NemTable commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        
        public BtrStatus GetLessOrEqual(ref NemTable commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        
        /// <summary>
        /// Collects a run of matching records. Key -1 reads the whole file in GetFirst/GetNext
        /// order with no filter. Keys 0 to 2 start at the first record at or after commonObject's
        /// key and keep going while the table matches and each non-blank filter field matches.
        /// Comparisons ignore surrounding spaces and letter case. For example, key 0 with table
        /// "abc ", code blank and state "TX" collects records whose table is "ABC" and stops at the
        /// first one whose state is not "TX".
        /// </summary>
        public List<NemTable> GetList(NemTable commonObject, short keyNumber)
        {
            // Only values below -1 are rejected here. Keys above 2 get through and are rejected
            // inside the loop, and only if the first read succeeds.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var resultList = new List<NemTable>();

            var returnRecord = true;
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // The null check happens only for keyed scans, because key -1 never reads
                // commonObject.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // Loads the caller's record so that GetGreaterOrEqual uses its key fields as the
                // starting point.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.NoError && returnRecord)
            {
#pragma warning disable 219
                // recordData is a throwaway view used only for comparing fields. The records added
                // to the list are separate instances built by GetRecordData.
                using (var recordData = new NemTable())
#pragma warning restore 219
                {
                    recordData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            resultList.Add(GetRecordData());
                            break;
                        case 0:
                            // The first record whose table differs ends the scan, which relies on
                            // the key ordering records by table first.
                            if (recordData.table.Trim().ToUpper() == commonObject.table.Trim().ToUpper())
                            {
                                // A blank code in commonObject acts as a wildcard. A non-blank
                                // code that does not match stops the whole scan; it does not skip
                                // that record. This break leaves only the switch, and returnRecord
                                // ends the loop.
                                if (recordData.code.Trim().ToUpper() != commonObject.code.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.code.Trim()))
                                {
                                    returnRecord = false;
                                    break;
                                }
                                if (recordData.state.Trim().ToUpper() != commonObject.state.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.state.Trim()))
                                {
                                    returnRecord = false;
                                    break;
                                }

                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                returnRecord = false;
                            }
                            break;
                        case 1:
                            // Key 1 filters on state and nemsisCode. A blank value in commonObject
                            // for either field matches anything.
                            if (recordData.table.Trim().ToUpper() == commonObject.table.Trim().ToUpper())
                            {
                                if (recordData.state.Trim().ToUpper() != commonObject.state.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.state.Trim()))
                                {
                                    returnRecord = false;
                                    break;
                                }
                                if (recordData.nemsisCode.Trim().ToUpper() != commonObject.nemsisCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.nemsisCode.Trim()))
                                {
                                    returnRecord = false;
                                    break;
                                }

                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                returnRecord = false;
                            }
                            break;
                        case 2:
                            // Key 2 filters on state and stateCode, with the same blank-means-any
                            // rule.
                            if (recordData.table.Trim().ToUpper() == commonObject.table.Trim().ToUpper())
                            {
                                if (recordData.state.Trim().ToUpper() != commonObject.state.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.state.Trim()))
                                {
                                    returnRecord = false;
                                    break;
                                }
                                if (recordData.stateCode.Trim().ToUpper() != commonObject.stateCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.stateCode.Trim()))
                                {
                                    returnRecord = false;
                                    break;
                                }

                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                returnRecord = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // Still advances after a stop, because the loop condition is checked only after
                // the next read. The stored status therefore comes from that extra read.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return resultList;
        }

        
        public BtrStatus GetNext(ref NemTable commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        
        public BtrStatus GetPrevious(ref NemTable commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        
        /// <summary>
        /// Returns to the saved bookmark position using the key saved with it. If no bookmark is
        /// set, the result is InvalidPositioning and commonObject is left unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref NemTable commonObject)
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

            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        
        /// <summary>
        /// The Step operations ignore keys and move in physical order, so the overload without
        /// keyNumber is used.
        /// </summary>
        public BtrStatus StepFirst(ref NemTable commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        
        public BtrStatus StepLast(ref NemTable commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        
        public BtrStatus StepNext(ref NemTable commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        
        public BtrStatus StepPrevious(ref NemTable commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        #region Helper Methods

        /// <summary>
        /// Builds a new NemTable from the file's current record. GetList returns these to callers.
        /// </summary>
        private NemTable GetRecordData()
        {
            var record = new NemTable();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Copies the caller's buffer in first so that keyed Get operations search by its key
        /// fields. Afterwards the caller gets the fetched record on success, or a cleared record on
        /// failure.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NemTable commonObject, short keyNumber = 0)
        {
            // An opcode that is not in this switch makes no file call. The previous _btrStatus
            // then decides whether the buffer is copied back or cleared.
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
        /// Deletes only after Exists has just found the record on keyNumber. A missing record and a
        /// failed delete both return false; the reason is in _btrStatus.
        /// </summary>
        public bool Delete(NemTable commonObject, short keyNumber = 0)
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
        /// Sends the caller's record to the file. On success the buffer is copied back, so any
        /// values the file set on insert reach the caller.
        /// </summary>
        public BtrStatus Insert(ref NemTable commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        
        /// <summary>
        /// sendRecord is built before Exists runs, because Exists replaces commonObject's buffer
        /// with the stored record or clears it. The update or insert then uses the caller's values.
        /// </summary>
        public bool InsertOrUpdate(NemTable commonObject, short keyNumber = 0)
        {
            var sendRecord = new NemTable {tRecBuffer = commonObject.tRecBuffer};

            // If found, the record is updated; otherwise it is inserted. An update relies on the
            // position that the successful Exists just set.
            return Exists(ref commonObject, keyNumber) ? Update(ref sendRecord) == BtrStatus.NoError : Insert(ref sendRecord) == BtrStatus.NoError;
        }

        
        /// <summary>
        /// On the insert path the new record is locked with a multiple-record lock. The update path
        /// takes no lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(NemTable commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
        }

        
        /// <summary>
        /// On the insert path the new record is locked with a single-record lock. The update path
        /// takes no lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(NemTable commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
        }

        
        /// <summary>
        /// Updates the current record, so it should follow a successful read of that record. On
        /// failure commonObject keeps the values the caller sent.
        /// </summary>
        public BtrStatus Update(ref NemTable commonObject)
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
        /// Only Insert and the two SaveAndLock codes are accepted; any other opcode throws before
        /// the file is touched.
        /// </summary>
        private BtrStatus Save(NemTable commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Insert)
        {
            switch (lockType)
            {
                case (BtrOpCode.Insert):
                case (BtrOpCode.SaveAndLockSingle):
                case (BtrOpCode.SaveAndLockMulti):
                    //these are valid
                    break;
                default:
                    throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No lookup happens here. A NoError left by the previous operation means update, and
            // any other status means insert. For example, after a failed GetEqual (status not
            // NoError) the record is inserted and then locked as lockType asks.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock result is not passed on. The method returns the insert status, and
                    // a lock conflict shows up only as the exception thrown by the lock methods.
                    switch (lockType)
                    {
                        case BtrOpCode.SaveAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.SaveAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        
        /// <summary>
        /// Copies the buffer back whatever the status. If the base reports RecordWasLocked after
        /// the call, it throws RecordLockedException instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref NemTable commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }

        
        /// <summary>
        /// Works the same way as LockMultiRecord but requests a single-record lock. A conflict
        /// raises RecordLockedException; any other failure returns false.
        /// </summary>
        public bool LockSingleRecord(ref NemTable commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
    }
}

#pragma warning restore 1591
