/*
 * Wraps one keyed record file of ProgHist records, moving each record between a ProgHist object's
 * tRecBuffer and the shared _datFile.Record buffer. Reads load the caller's buffer as search
 * criteria, run one navigation call, then copy the found record back or clear the object. GetList
 * repeats such reads along a key and stops at the first record that no longer matches. Writes and
 * locks follow the same pattern: load the buffer, make the call, copy back. Every call stores its
 * result in the shared _btrStatus, and Save branches on whatever status the previous call left
 * there, so call order matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// The file handle _datFile and the last-status field _btrStatus come from _BaseDALC and are
    /// shared by every method below, so interleaved calls on one instance affect each other's
    /// status.
    /// </summary>
    public class ProgHistDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing; callers using this constructor call OpenFile themselves before the record
        /// methods, which all work through _datFile.
        /// </summary>
        public ProgHistDALC() : base() { }

        /// <summary>
        /// The optional parameters run userId, enableTimestamp, accessMode, cacheTimeout, systemId
        /// here, but accessMode, cacheTimeout, enableTimestamp, userId, systemId in OpenFile. The
        /// call below maps them correctly, so positional callers follow each method's own order.
        /// </summary>
        public ProgHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.BTR_TRANSACTION_MODE, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Turns the open status into exceptions so that a constructed instance has an open
            // file. A missing file gives FileNotFoundException carrying the path, and any other
            // non-success status gives an IOException naming that status.
            switch (_btrStatus)
            {
                case BtrStatus.SUCCESS:
                    break;
                case BtrStatus.FILE_NOT_FOUND:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        //Open the Data File
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(string datFileName, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.BTR_TRANSACTION_MODE, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed integers are passed unchanged to the base OpenFile along with the caller's
            // settings; the result is kept in _btrStatus as well as returned.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 827, 835, 839, -1, 846, 854, 789, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get, including its side effect: commonObject is overwritten with the found
        /// record or cleared. Callers that still need their original values keep a copy first, as
        /// InsertOrUpdate does.
        /// </summary>
        public bool Exists(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            // Reduces the status to a bool; the specific failure status remains in _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.SUCCESS);
        }
        /// <summary>
        /// This wrapper and the other Get* wrappers differ only in the op code they pass. Each
        /// takes its key values from commonObject for keyNumber, and on failure leaves commonObject
        /// cleared rather than unchanged.
        /// </summary>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetEqual(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_EQUAL, ref commonObject, keyNumber);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_FIRST, ref commonObject, keyNumber);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreater(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_GREATER, ref commonObject, keyNumber);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_GREATERTHAN_OR_EQUAL, ref commonObject, keyNumber);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_LAST, ref commonObject, keyNumber);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLess(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_LESS_THAN, ref commonObject, keyNumber);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_LESS_THAN_OR_EQUAL, ref commonObject, keyNumber);
        }

        #region GetList
        /// <summary>
        /// Get all objects that include the values in commonObject for the keyNumber.
        /// Special Case keyNumber == -1 Get All
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<QuaveVik.Zalvero.Common.Objects.ProgHist> GetList(QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber)
        {
            // Only -1 and 0 to 3 are handled. Values below -1 are rejected here, but values above
            // 3 reach the default case only if the first read succeeds. An unknown key with no
            // starting record therefore returns an empty list instead of throwing.
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            List<QuaveVik.Zalvero.Common.Objects.ProgHist> tempList = new List<QuaveVik.Zalvero.Common.Objects.ProgHist>();
            // addIt turns false at the first record that fails the key's match test, which ends
            // the loop; the scan stops at that mismatch rather than skipping it.
            bool addIt = true;

            //Special case for Key == -1
            if (keyNumber == -1)
            {
                // With -1 the criteria are ignored and commonObject may be null; the scan starts
                // at the first record of key 0 and walks key 0 to its end.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The null check sits only on this branch because the -1 case never reads
                // commonObject.
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer; //Load the record object with the criteria object
                // Positions at the first record whose keyNumber value is greater than or equal to
                // the criteria, which is where the matching records start.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //MAIN LOOP
            while (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.SUCCESS && addIt == true)
            {
                // tempObject only gives typed access to the current record's fields for the
                // comparison and is disposed each pass; the list keeps separate objects built by
                // GetRecordData.
                using (QuaveVik.Zalvero.Common.Objects.ProgHist tempObject = new Common.Objects.ProgHist())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            tempList.Add(GetRecordData());
                            break;

                        case 0:
                            // The comparison ignores surrounding spaces and letter case. For
                            // example, criteria EnrollNum " ab12 " matches a stored "AB12", while
                            // a stored "AB13" ends the scan.
                            if (tempObject.EnrollNum.Trim().ToUpper() == commonObject.EnrollNum.Trim().ToUpper())
                            {
                                tempList.Add(GetRecordData());
                            }
                            else
                            {
                                addIt = false;
                            }
                            break;

                        case 1:
                            // Key 1 first requires the same ProgCode; CurrentlyEnrolledY filters
                            // only when the criteria value is non-blank.
                            if (tempObject.ProgCode.Trim().ToUpper() == commonObject.ProgCode.Trim().ToUpper()) // if matching Program Code
                            {
                                // Example: criteria ProgCode "X" with a blank flag collects every
                                // "X" record. With flag "Y", it collects "X" records until the
                                // first "X" record whose flag is not "Y", and stops there.
                                if (tempObject.CurrentlyEnrolledY.Trim().ToUpper() != commonObject.CurrentlyEnrolledY.Trim().ToUpper() && ! string.IsNullOrEmpty(commonObject.CurrentlyEnrolledY.Trim())) // and if matching CurrentlyEnrolledY? filter
                                { // no match, stop searching
                                    addIt = false;
                                }
                                else // we have a match
                                {
                                    tempList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                addIt = false;
                            }
                            break;

						case 2:
                            // Key 2 compares only CurrentlyEnrolledY; a blank criteria value here
                            // matches only records whose trimmed flag is also blank.
                            if (tempObject.CurrentlyEnrolledY.Trim().ToUpper() == commonObject.CurrentlyEnrolledY.Trim().ToUpper()) // if scanning key 2 we only care about this field
                            {
                                tempList.Add(GetRecordData());
                            }
                            else
                            {
                                addIt = false;
                            }
                            break;

                        case 3:
                            // Key 3 matches on SSN with the same trimmed, case-insensitive
                            // comparison.
                            if (tempObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                tempList.Add(GetRecordData());
                            }
                            else
                            {
                                addIt = false;
                            }
                            break;

                        default:
                            // Reached only after a successful first read with a key number above
                            // 3.
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                } // using tempObject

                // The next record is read along the same key the scan started on, with 0 used for
                // the -1 case. The loop ends on any non-success status, such as end of file, as
                // well as on a mismatch.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            } //End Main Loop

            // The list is empty when the starting read fails; a failed read is reported only
            // through _btrStatus.
            return tempList;
        }
        #endregion

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_NEXT, ref commonObject, keyNumber);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetPrevious(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_PREVIOUS, ref commonObject, keyNumber);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GoToBookMark(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject)
        {
            // Without a bookmark, neither the file buffer nor commonObject is touched; only
            // BOOKMARK_NOT_SET is stored and returned.
            if (_datFile.BookmarkIsSet)
            {
                // Reads directly at the stored bookmark along the key it was saved with, then
                // copies into or clears commonObject like the other reads.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.SUCCESS)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.BOOKMARK_NOT_SET;
                return _btrStatus;
            }
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepFirst(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject)
        {
            // The step calls on _datFile take no key, so the 0 passed here is unused.
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_STEP_FIRST, ref commonObject, 0);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepLast(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_STEP_LAST, ref commonObject, 0);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepNext(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_STEP_NEXT, ref commonObject, 0);
        }
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus StepPrevious(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject)
        {
            return ExecuteBtrieveGetOperation(QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_STEP_PREVIOUS, ref commonObject, 0);
        }

        private QuaveVik.Zalvero.Common.Objects.ProgHist GetRecordData()
        {
            // Builds a new ProgHist from whatever record _datFile currently holds, so it is only
            // meaningful right after a successful read.
            QuaveVik.Zalvero.Common.Objects.ProgHist tempCommonObject = new QuaveVik.Zalvero.Common.Objects.ProgHist();
            tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempCommonObject;
        }

        private QuaveVik.Zalvero.Common.Enumerations.BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the key-based reads take their search
            // values from the record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An op code not listed here runs no call and leaves _btrStatus at the previous call's
            // value, which the copy-back below then acts on.
            switch (operation)
            {
                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_EQUAL:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_FIRST:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_GREATER:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_GREATERTHAN_OR_EQUAL:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_LAST:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_LESS_THAN:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_LESS_THAN_OR_EQUAL:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_NEXT:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_GET_PREVIOUS:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_STEP_FIRST:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_STEP_LAST:
                    _btrStatus = _datFile.StepLast();
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_STEP_NEXT:
                    _btrStatus = _datFile.StepNext();
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.B_OPER_STEP_PREVIOUS:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // Clearing on failure means a failed lookup does not leave the caller's criteria
            // looking like a found record.
            if (_btrStatus == BtrStatus.SUCCESS)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #region Delete
        public bool Delete(QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            // The equal lookup both checks existence and positions on the record, and DeleteLast
            // runs straight after it with no other call on this instance in between.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.SUCCESS)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Insert
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject)
        {
            // Unlike the reads, a failed insert leaves commonObject unchanged; only success copies
            // the buffer back.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.SUCCESS)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        #region Insert Or Update
        public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites or clears commonObject;
            // the write then uses the caller's original values.
            QuaveVik.Zalvero.Common.Objects.ProgHist tempProgHist = new QuaveVik.Zalvero.Common.Objects.ProgHist();
            tempProgHist.tRecBuffer = commonObject.tRecBuffer;

            // When the record is found, the lookup has positioned on it and Update writes the
            // saved values there; otherwise the saved values go in as a new record.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update
                return (this.Update(ref tempProgHist) == BtrStatus.SUCCESS);
            }
            else
            {
                // Insert
                return (this.Insert(ref tempProgHist) == BtrStatus.SUCCESS);
            }
        }
        #endregion

        #region SaveAndLock
        /// <summary>
        /// Saves the record and locks it
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockMulti(QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save takes its insert path; an update is saved without
            // a lock.
            return Save(commonObject, keyNumber, BtrOpCode.B_OPER_INSERT_EXTENDED_WITH_MULTI_LOCK);
        }

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus SaveAndLockSingle(QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.B_OPER_INSERT_EXTENDED_WITH_LOCK);
        }
        #endregion

        #region Update
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes the loaded buffer with UpdateRecord(-1); as with Insert, commonObject is
            // refreshed only on success.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.SUCCESS)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        #region Save and Lock Record 
        private QuaveVik.Zalvero.Common.Enumerations.BtrStatus Save(QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.B_OPER_DUMMY_SENTINEL)
        {
            // lockType must be one of these three; DUMMY_SENTINEL, the default, inserts without
            // locking.
            if (lockType != BtrOpCode.B_OPER_DUMMY_SENTINEL
                && lockType != BtrOpCode.B_OPER_INSERT_EXTENDED_WITH_LOCK
                && lockType != BtrOpCode.B_OPER_INSERT_EXTENDED_WITH_MULTI_LOCK)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The branch depends on _btrStatus from whatever call ran before Save, not on a lookup
            // made here. After a successful read the current record is updated; after any failure
            // a new record is inserted. Run a read for this record right before Save so the choice
            // matches the file.
            if (_btrStatus == BtrStatus.SUCCESS)
            {
                // The update path applies no lock, whatever lockType was passed.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.SUCCESS)
                {
                    // After a successful insert the lock call overwrites _btrStatus, so Save
                    // returns the lock's status and may throw RecordLockedException from it.
                    switch (lockType)
                    {
                        case BtrOpCode.B_OPER_INSERT_EXTENDED_WITH_MULTI_LOCK:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.B_OPER_INSERT_EXTENDED_WITH_LOCK:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region Lock Single Or Multi Record and RecordIsLocked Properties

        public bool LockMultiRecord(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // commonObject is refreshed from the buffer whatever the lock status, unlike the
            // reads, which clear it on failure.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // RecordWasLocked is checked after the status is stored; when it is true the method
            // throws RecordLockedException instead of returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.SUCCESS);
        }

        /// <summary>
        /// Same load, lock, copy-back and throw sequence as LockMultiRecord, using the
        /// single-record lock call.
        /// </summary>
        public bool LockSingleRecord(ref QuaveVik.Zalvero.Common.Objects.ProgHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.SUCCESS);
        }
        #endregion
    }
}
