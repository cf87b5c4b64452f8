using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each instance wraps one open response file. Nearly every call leaves its outcome in
    /// _btrStatus as well as returning it, and Save reads that field, so the order of calls on one
    /// instance matters.
    /// </summary>
    public class SSRESPONSESDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Instantiates a new <see cref = "SSRESPONSESDALC" /> object.
        /// </summary>
        public SSRESPONSESDALC()
        {
        }

        /// <summary>
        /// Instantiates a new <see cref = "SSRESPONSESDALC" /> object.
        /// </summary>
        public SSRESPONSESDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor has no way to return a status, so any outcome other than success
            // throws. A missing file gives FileNotFoundException, and any other status gives
            // IOException naming the status.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'." + "  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Opens a data file.
        /// </summary>
        /// <param name = "datFileName">Name of the DAT file.</param>
        /// <param name = "accessMode">Mode to open the file.</param>
        /// <param name = "cacheTimeout">Timeout for database transaction.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is also stored in _btrStatus, so a Save called straight after opening
            // takes the update branch.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 151, 159, 163, -1, 170, 178, 182, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the specified common object exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// <c>true</c> if the specified common object exists; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            // Same as Get, so the caller's object is overwritten with the stored record or
            // cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public bool Get(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            // Only success counts. Any other status, including lock or I/O errors, yields false,
            // with the detail left in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets the object with the provided key.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>The status of the request.</returns>
        public BtrStatus GetEqual(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>The status of the request.</returns>
        public BtrStatus GetFirst(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object greater than the specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetGreater(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object greater than or equal to the specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// The status of the request.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last object.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>The status of the request.</returns>
        public BtrStatus GetLast(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object less than the specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// The status of the request.
        /// </returns>
        public BtrStatus GetLess(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first object less than or equal to the specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// The status of the request.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of common objects that match the number object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public List<SSRESPONSES> GetList(SSRESPONSES commonObject, short keyNumber)
        {
            // -1 requests a full scan, and anything below it is rejected here. Keys above 4 are
            // only rejected inside the loop. So with such a key, if no record is found at or after
            // the start position, the call returns an empty list instead of throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            
            var results = new List<SSRESPONSES>();
            bool added = true;
            
            //if the key number is negative one treat it as a full table scan
            if (keyNumber == -1)
            {
                // The full scan starts without a key number and never reads commonObject, so null
                // is allowed only in this case.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
               }

                //copy the data buffer and search for the first key greater or equal
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search object's buffer supplies the start position. Records before it on
                // this key are never visited.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops at the first record that fails the filter, or at the first
            // unsuccessful read such as end of file.
            while (_btrStatus == BtrStatus.Success && added)
            {
                // temp only exposes the current buffer's fields for comparison; the list receives
                // objects built by GetRecordData.
                using (var temp = new SSRESPONSES())
                {
                    //store returned data into an object so that its keys can be used for filters
                    temp.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());
                            break;
                        case 0:
                            // Comparisons ignore surrounding whitespace and letter case, so " ab"
                            // and "AB " match.
                            if (temp.ResponseID.Trim().ToUpper() == commonObject.ResponseID.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;
                        case 1:
                            // CaseType must always match. CaseNumber, CodeID, QuestionID and
                            // AnswerID are checked only when they are non-blank in the search
                            // object. A failed check ends the whole scan, not just this record:
                            // the break leaves the switch and the cleared flag stops the loop. For
                            // example, with CaseType "A", CaseNumber blank and CodeID "X", type-A
                            // records with code X are collected until the first type-A record with
                            // another code.
                            if (temp.CaseType.Trim().ToUpper() == commonObject.CaseType.Trim().ToUpper())
                            {
                                if (temp.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                                {
                                    added = false;
                                    break;
                                }

                                if (temp.CodeID.Trim().ToUpper() != commonObject.CodeID.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.CodeID.Trim()))
                                {
                                    added = false;
                                    break;
                                }

                                if (temp.QuestionID.Trim().ToUpper() != commonObject.QuestionID.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.QuestionID.Trim()))
                                {
                                    added = false;
                                    break;
                                }

                                if (temp.AnswerID.Trim().ToUpper() != commonObject.AnswerID.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.AnswerID.Trim()))
                                {
                                    added = false;
                                    break;
                                }

                                results.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;
                        case 2:
                            if (temp.QuestionID.Trim().ToUpper() == commonObject.QuestionID.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;
                        case 3:
                            if (temp.AnswerID.Trim().ToUpper() == commonObject.AnswerID.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;
                        case 4:
                            if (temp.CodeID.Trim().ToUpper() == commonObject.CodeID.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                added = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  " + "Key[" + keyNumber + "]");
                    }
                }

                //retrieve the next object
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // The next read must stay on the same key path as the start, or the scan would
                    // leave the order the filter relies on.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            
            return results;
        }

        /// <summary>
        /// Gets the next object in the specified key sequence.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetNext(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous object in the specified key sequence.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetPrevious(ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Goes to a previous bookmarked record.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GoToBookMark(ref SSRESPONSES commonObject)
        {
            // Without a bookmark, commonObject is left untouched and BookmarkError is returned.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back by the stored position on the stored key path.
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
            
            _btrStatus = BtrStatus.BookmarkError;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first object without changing position in file.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <returns>The status of the request.</returns>
        public BtrStatus StepFirst(ref SSRESPONSES commonObject)
        {
            // Step operations take no key number, so their order does not follow any index.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last object without changing position in file.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <returns>The status of the request.</returns>
        public BtrStatus StepLast(ref SSRESPONSES commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next object without changing position in file.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <returns>The status of the request.</returns>
        public BtrStatus StepNext(ref SSRESPONSES commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous object without changing position in file.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <returns>The status of the request.</returns>
        public BtrStatus StepPrevious(ref SSRESPONSES commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns a common object based on the current row in the data file.
        /// </summary>
        /// <returns>The common object based on the current row in the data file.</returns>
        private SSRESPONSES GetRecordData()
        {
            var commonObject = new SSRESPONSES();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Executes the specified Btrieve operation for the given commonObject using the provided options.
        /// </summary>
        /// <param name = "operation">The Btrieve operation to execute.</param>
        /// <param name = "commonObject">The common object to execute the GET operation on.</param>
        /// <param name = "keyNumber">The index key number to use in the search.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SSRESPONSES commonObject, short keyNumber = 0)
        {
            // The buffer is loaded first because keyed lookups take their search values from it;
            // the step operations use neither it nor keyNumber.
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

            // On failure the caller's object is cleared, so a search key cannot be reused after a
            // miss without being set again.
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

        #region Delete

        /// <summary>
        /// Delete the specified object.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        public bool Delete(SSRESPONSES commonObject, short keyNumber = 0)
        {
            // DeleteLast runs straight after the successful lookup, with no other file call in
            // between. Exists also replaces commonObject's buffer with the stored record.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }
            // This is returned both when nothing matches and when the delete fails; _btrStatus
            // tells the two apart.
            return false;
        }
        #endregion

        #region Insert

        /// <summary>
        /// Inserts the specified object.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus Insert(ref SSRESPONSES commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On success the buffer is read back so the object matches the file. On failure the
            // object keeps its unsaved values.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        #region Insert or Update

        /// <summary>
        /// Inserts or updates the specified common object that match the GetEqual criteria.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public bool InsertOrUpdate(SSRESPONSES commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists, because Exists overwrites the caller's buffer with
            // the stored record on a match and clears it on a miss. The copy keeps the caller's
            // values for the update or insert.
            var t = new SSRESPONSES {tRecBuffer = commonObject.tRecBuffer};

            // Afterwards the caller's object holds either the stored record as it was before the
            // update or a cleared record, not the values just written.
            return Exists(ref commonObject, keyNumber) ? Update(ref t) == BtrStatus.Success : Insert(ref t) == BtrStatus.Success;
        }
        #endregion

        #region Save

        /// <summary>
        /// Saves the record with multi record lock.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus SaveAndLockMulti(SSRESPONSES commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.StepNextMultiWithLock);
        }

        /// <summary>
        /// Saves the record with a single record lock.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus SaveAndLockSingle(SSRESPONSES commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.StepNextWithLock);
        }
        #endregion

        #region Update

        /// <summary>
        /// Updates the specified object.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus Update(ref SSRESPONSES commonObject)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // As with insert, the object is refreshed only on success.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region Save private

        /// <summary>
        /// Saves the current object in the database.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <param name = "lockType">The type of lock.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus Save(SSRESPONSES commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.InvalidOperation)
        {
            // InvalidOperation is the default and means save without locking. Any opcode other
            // than the two step-with-lock codes is rejected before the file is touched.
            if (lockType != BtrOpCode.InvalidOperation && lockType != BtrOpCode.StepNextWithLock && lockType != BtrOpCode.StepNextMultiWithLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on whatever status this instance's last
            // call left behind. An update happens only when the save directly follows a successful
            // call on the same instance, such as a read or the open itself. After a miss or any
            // failed call, the record is inserted instead.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Only a newly inserted record is locked; the update branch takes no lock whatever
                // lockType says.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.StepNextWithLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.StepNextMultiWithLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                                
                    }
                }
            }
            
            return _btrStatus;
        }
        #endregion

        #region LockMultiRecord

        /// <summary>
        /// Locks the specified object for Multi-Record updating.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>true if the lock succeeds; otherwise, false.</returns>
        /// <exception cref = "RecordLockedException">File or record is locked by another workstation.</exception>
        public bool LockMultiRecord(ref SSRESPONSES commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back even when the lock fails, so the caller's object reflects
            // whatever the lock call left there.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Only a locked record or file throws. Any other failure returns false, with the
            // status kept in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }
        #endregion

        #region LockSingleRecord

        /// <summary>
        /// Locks the specified object for Single-Record updating.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>true if the lock succeeds; otherwise, false.</returns>
        /// <exception cref = "RecordLockedException">File or record is locked by another workstation.</exception>
        public bool LockSingleRecord(ref SSRESPONSES commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Like the multi-record lock, the buffer is copied back whether or not the lock
            // succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
