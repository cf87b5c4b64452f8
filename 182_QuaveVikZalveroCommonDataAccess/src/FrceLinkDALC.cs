/*
 * Provides typed read, list, insert, update, delete and lock operations for FrceLink records
 * stored in a Btrieve-style DAT file, built on the shared file handle and status kept by
 * _BaseDALC. Every operation copies the FrceLink's raw record buffer into _datFile.Record, calls
 * the matching file operation, stores the result in _btrStatus, and copies the buffer back on
 * success. Because _btrStatus and the file position are shared across calls, the order of calls
 * matters. Save decides between update and insert from the status left by the previous call.
 * Delete relies on Exists having just positioned the file on the target record.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class FrceLinkDALC : _BaseDALC
    {
        #region Construct/Destruct

        /// <summary>
        /// Leaves the file unopened, so OpenFile must be called before any get, insert or lock
        /// method touches _datFile.
        /// </summary>
        public FrceLinkDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception. A missing file raises
        /// FileNotFoundException, and any other non-success status raises IOException with the
        /// status text in the message.
        /// </summary>
        public FrceLinkDALC(String datFileName, String userId = " ",
            Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1,
            String systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    return;

                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                                    _btrStatus + "'");
            }
        }

        #endregion

        #region Open Methods

        /// <summary>
        /// Returns the open status and also keeps it in _btrStatus. The fixed integer arguments
        /// after systemId are passed unchanged to the base overload for every FrceLink file.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            Int32 cacheTimeout = -1,
            Boolean enableTimestamp = true,
            String userId = " ",
            String systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 71, 79, 83,
                -1, 90, 98, 102, -1);
            return _btrStatus;
        }

        #endregion

        #region Get Methods

        /// <summary>
        /// Identical to Get. On success the caller's object is overwritten with the stored record;
        /// on a miss it is cleared. Either way the file is left positioned by a Get_Equal on
        /// keyNumber.
        /// </summary>
        public Boolean Exists(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public Boolean Get(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            // Collapses every non-success status (not found, lock, I/O) into false. Callers
            // needing the reason should read the status from GetEqual instead.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater_Than, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater_Than_Or_Equal, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less_Than, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less_Than_Or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every record whose leading key field equals commonObject's, walking forward in
        /// key order. Secondary fields act as filters, and a blank one matches anything. Passing -1
        /// instead lists the whole file in key 0 order and ignores commonObject.
        /// </summary>
        public List<FrceLink> GetList(FrceLink commonObject, Int16 keyNumber)
        {
            // -1 is the only allowed negative value. Numbers above 3 pass this check but throw
            // ArgumentException later, inside the loop, and only if positioning found a record.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var toReturn = new List<FrceLink>();
            // Cleared on the first record that fails a comparison, which ends the scan. This works
            // only because key order groups all matching records together right after the start
            // position.
            var allFieldMatched = true;

            /* Position DAT file - set read pointer to first matching record */
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject may be null only for the -1 full scan, since every keyed case reads
                // its fields.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // GetGreaterOrEqual takes its search values from the record buffer, so the
                // caller's buffer is loaded first. The scan starts at the first record at or after
                // those values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            /* Loop until end of file or until a record no longer matches */
            while (_btrStatus == BtrStatus.Success && allFieldMatched)
            {
                using (var passedData = new FrceLink())
                {
                    passedData.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            toReturn.Add(GetRecordData());
                            break;

                        case 0:
                            // Comparison trims and upper-cases both sides, so a record holding
                            // "ab12" matches a search value of " AB12 ". A different case number
                            // ends the whole scan, not just this record.
                            if (passedData.Casenumber.Trim().ToUpper() == commonObject.Casenumber.Trim().ToUpper())
                            {
                                // A blank OfficerID in commonObject is a wildcard. A non-blank one
                                // that differs stops the scan. This break leaves the switch, not
                                // the while loop, and the cleared flag then ends the loop after
                                // the next read.
                                if (passedData.OfficerID.Trim().ToUpper() != commonObject.OfficerID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.OfficerID.Trim()))
                                {
                                    allFieldMatched = false;
                                    break;
                                }
                                // Only a non-blank SubjectID filters. For example, with Casenumber
                                // "X1" and SubjectID "S9", records with X1/S9 are added, and the
                                // first X1 record whose subject is not S9 stops the scan.
                                if (passedData.SubjectID.Trim().ToUpper() != commonObject.SubjectID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SubjectID.Trim()))
                                {
                                    allFieldMatched = false;
                                    break;
                                }
                                toReturn.Add(GetRecordData());
                            }
                            else
                            {
                                allFieldMatched = false;
                            }
                            break;

                        case 1:
                            if (passedData.Casenumber.Trim().ToUpper() == commonObject.Casenumber.Trim().ToUpper())
                            {
                                // Key 1 checks the same two fields as key 0, in the opposite
                                // order. The outcome is the same, since either mismatch stops the
                                // scan.
                                if (passedData.SubjectID.Trim().ToUpper() != commonObject.SubjectID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SubjectID.Trim()))
                                {
                                    allFieldMatched = false;
                                    break;
                                }
                                if (passedData.OfficerID.Trim().ToUpper() != commonObject.OfficerID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.OfficerID.Trim()))
                                {
                                    allFieldMatched = false;
                                    break;
                                }
                                toReturn.Add(GetRecordData());
                            }
                            else
                            {
                                allFieldMatched = false;
                            }
                            break;

                        case 2:
                            if (passedData.Casenumber.Trim().ToUpper() == commonObject.Casenumber.Trim().ToUpper())
                            {
                                // Key 2 groups by case number and optionally filters on
                                // SubjectSSN. A blank SubjectSSN returns every record with that
                                // case number.
                                if (passedData.SubjectSSN.Trim().ToUpper() != commonObject.SubjectSSN.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SubjectSSN.Trim()))
                                {
                                    allFieldMatched = false;
                                    break;
                                }
                                toReturn.Add(GetRecordData());
                            }
                            else
                            {
                                allFieldMatched = false;
                            }
                            break;

                        case 3:
                            // Key 3 groups by ModifiedDate and optionally narrows to one
                            // ModifiedTime. With a blank time, every record from that date is
                            // returned.
                            if (passedData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (passedData.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    allFieldMatched = false;
                                    break;
                                }
                                toReturn.Add(GetRecordData());
                            }
                            else
                            {
                                allFieldMatched = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    }
                }
                // Steps along the same key used for positioning so records arrive in that key's
                // order. The full scan advances on key 0 because it started there.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // Empty when positioning fails or the first record does not match. Read errors during
            // the scan end the loop silently, and the records gathered so far are returned.
            return toReturn;
        }

        public BtrStatus GetNext(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref FrceLink commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the address and key saved as the bookmark. Without a bookmark, the
        /// caller's object is left untouched and InvalidRecordAddress is returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref FrceLink commonObject)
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
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// The Step methods move in physical record order, ignoring keys, so no key number is
        /// passed.
        /// </summary>
        public BtrStatus StepFirst(ref FrceLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject);
        }

        public BtrStatus StepLast(ref FrceLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject);
        }

        public BtrStatus StepNext(ref FrceLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject);
        }

        public BtrStatus StepPrevious(ref FrceLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh FrceLink from the current record buffer, so each list entry holds its own
        /// snapshot and is not overwritten by later reads.
        /// </summary>
        private FrceLink GetRecordData()
        {
            var returnData = new FrceLink();
            returnData.tRecBuffer = _datFile.Record.ValueRaw;
            return returnData;
        }

        /// <summary>
        /// Shared path for all get and step calls. The caller's buffer goes in first so key-based
        /// operations search by its values. On success the found record replaces it; on failure the
        /// object is cleared, so the search values are lost after a miss.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FrceLink commonObject,
            Int16 keyNumber = 0)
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

                case BtrOpCode.Get_Greater_Than:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.Get_Greater_Than_Or_Equal:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.Get_Less_Than:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.Get_Less_Than_Or_Equal:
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

        #endregion

        #region Insert/Delete/Update Methods

        /// <summary>
        /// Returns false both when no record matches on keyNumber and when the delete itself fails.
        /// _btrStatus tells these cases apart.
        /// </summary>
        public Boolean Delete(FrceLink commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs only after Exists succeeded, so it acts on the position that lookup just
                // set.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The buffer is copied back after a successful insert so the caller sees any values the
        /// file filled in during the insert.
        /// </summary>
        public BtrStatus Insert(ref FrceLink commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public Boolean InsertOrUpdate(FrceLink commonObject, Int16 keyNumber = 0)
        {
            // A copy is taken before Exists runs, because Exists overwrites commonObject with the
            // stored record or clears it on a miss. The copy keeps the caller's new values for the
            // write.
            var passedData = new FrceLink();
            passedData.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Updates the record Exists just positioned on, using the caller's original values
                // rather than the stored ones.
                return Update(ref passedData) == BtrStatus.Success;
            }
            return Insert(ref passedData) == BtrStatus.Success;
        }

        /// <summary>
        /// Passes the caller's object by value. On the insert path the lock is taken on Save's own
        /// reference, so the caller's variable is not refreshed.
        /// </summary>
        public BtrStatus SaveAndLockMulti(FrceLink commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(FrceLink commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Rewrites the record at the current file position, so a successful get or lock on the
        /// intended record must come first.
        /// </summary>
        public BtrStatus Update(ref FrceLink commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status left by the previous call on this instance. A
        /// successful lookup just before means update; any other status means insert. The lock is
        /// taken only after a successful insert.
        /// </summary>
        private BtrStatus Save(FrceLink commonObject, Int16 keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.NoOperationRequested)
        {
            // Only no lock, single lock or multi lock is accepted; any other op code is rejected
            // before the file is touched.
            if (lockType != BtrOpCode.NoOperationRequested && lockType != BtrOpCode.LockSingleRecord &&
                lockType != BtrOpCode.LockMultiRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion

        #region Lock Methods

        /// <summary>
        /// Copies the buffer back even when the lock fails, so the caller's object holds whatever
        /// the file operation left there. A record already locked elsewhere raises
        /// RecordLockedException instead of returning false.
        /// </summary>
        public Boolean LockMultiRecord(ref FrceLink commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but uses the single-record lock call. A lock held
        /// elsewhere throws; other failures return false.
        /// </summary>
        public Boolean LockSingleRecord(ref FrceLink commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
