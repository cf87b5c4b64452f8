using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class InjHistDALC : _BaseDALC
    {
        private enum InjHistKeys : short { PrimaryKey, SSN, StartDate, Troop }
        #region Properties
        #endregion

        #region Public Methods

        /// <summary>
        /// Opens DAT file and creates file pool.
        /// </summary>
        /// <param name="datFileName">Name of DAT file to be opened</param>
        /// <param name="accessMode">Access mode determining if file should be opened in normal or exclusive mode</param>
        /// <param name="cacheTimeout">Timeout for cache</param>
        /// <param name="enableTimestamp">Flag indicating if timestamp should be enabled</param>
        /// <param name="userId">User Id of user requesting to open file</param>
        /// <param name="systemId">System Id of user requesting to open file</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result goes into _btrStatus as well as being returned, because the constructor
            // calls this overload and then reads _btrStatus, not the return value.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 184, 192, 196, -1, 203, 211, 16, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks for existence of InjHist record based on key fields of InjuryNum
        /// </summary>
        /// <param name="commonObject">InjHist object to lookup using InjuryNum</param>
        /// <param name="keyNumber">Index of key to be used during lookup.  If not specified defaults to key 0.</param>
        /// <returns>True if record is found, False otherwise</returns>
        public bool Exists(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            // This is the same as Get. The object is changed by the lookup: on a hit it is filled
            // with the stored record, and on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the matching InjHist record from the file based on the key fields.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <returns>True if record is found and returned, False otherwise.</returns>
        public bool Get(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            // Any status other than ok gives false, so read errors and not-found look the same
            // here.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.ok);
        }

        /// <summary>
        /// Gets the matching InjHist record from the file based on the key fields.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GetEqual(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the first matching InjHist record from the file based on the key fields.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GetFirst(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the matching InjHist record from the file based on the key fields.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GetGreater(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the matching InjHist record from the file based on the key fields.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GetGreaterOrEqual(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the matching InjHist record from the file based on the key fields.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GetLast(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the matching InjHist record from the file based on the key fields.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GetLess(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the matching InjHist record from the file based on the key fields.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GetLessOrEqual(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets all records matching the provided lookup object.
        /// </summary>
        /// <param name="commonObject">InjHist containing values to use for filtering records</param>
        /// <param name="keyNumber">Index of key to use for filtering results. Specify -1 to return all records.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>List of InjHist records matching provided criteria</returns>
        public List<InjHist> GetList(InjHist commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted, and it means every record. Unknown positive
            // keys are caught by the switch below, but only once a record has been read. If the
            // first read fails, an empty list comes back instead of an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var returnList = new List<InjHist>();
            var isMatch = true;

            // With -1 the lookup object is never read, so it may be null.
            if (keyNumber == -1)
            {
                // Get all records
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Need to return either everything (keynum == -1), or filter based on one of the indexes.
                // record will hold the values to compare, and the object we actually deal with in this method holds
                // the search parameters.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // This positions on the first record whose key is at or after the search values.
                // The loop then reads forward on the same key and stops at the first record that
                // does not match. So the result holds only the run of matching records that sit
                // together in this key's order.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            
            // The loop also ends at end of file or on any read error. The records gathered so far
            // are returned, and that status is left in _btrStatus.
            while (_btrStatus == BtrStatus.ok && isMatch)
            {
                using (var currentRecord = new InjHist())
                {
                    // currentRecord is used only for the comparisons below. The records that are
                    // kept are built separately from the file buffer.
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());

                            break;

                        case (short)InjHistKeys.PrimaryKey:
                            // The match ignores leading and trailing spaces and letter case, so
                            // "ab " matches "AB".
                            if (currentRecord.InjuryNum.Trim().ToUpper() == commonObject.InjuryNum.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }

                            break;

                        case (short)InjHistKeys.SSN:
                            if (currentRecord.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }

                            break;

                        case (short)InjHistKeys.StartDate:
                            if (currentRecord.StartDate.Trim().ToUpper() == commonObject.StartDate.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }

                            break;

                        case (short)InjHistKeys.Troop:
                            if (currentRecord.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                // For the Troop key, Barracks and StartDate filter only when the
                                // lookup object has them set. A blank or all-space value accepts
                                // any value.
                                if (currentRecord.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    isMatch = false;
                                    // This break leaves the switch, not the loop. The loop then
                                    // exits through its condition because isMatch is now false.
                                    break;
                                }

                                if (currentRecord.StartDate.Trim().ToUpper() != commonObject.StartDate.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.StartDate.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }

                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }

                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber +
                                                        "]");
                    }

                }

                // Reading forward must use the same mode as the first read. That is GetFirst with
                // no key for -1, otherwise the key the scan was positioned on, so records come in
                // the order the comparisons expect.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Gets next InjHist record from the file based on the key fields.  Operation gets current record and increments to next.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GetNext(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets previous InjHist record from the file based on the key fields. Operation gets current record and goes to previous record.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <param name="keyNumber">Index of key to use during lookup.  If not specified defaults to 0.</param>
        /// <exception cref="System.ArgumentException">Thrown when an invalid key number is specified.</exception>
        /// <exception cref="System.ArgumentNullException">Throws when a null InjHist object is specified.</exception>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GetPrevious(ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record pointed to by the BookMark.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus GoToBookMark(ref InjHist commonObject)
        {
            // If no bookmark is set, no file call is made and commonObject is left as it was. Only
            // the status changes, to bookmarkNotSet.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed read clears the object, the same as the key-based reads.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.bookmarkNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Performs a step first to the first record in the file on the specified key.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus StepFirst(ref InjHist commonObject)
        {
            // Step operations take no key. keyNumber falls back to its default in the helper, but
            // the step branches never pass it on.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs a step last to the last record in the file on the specified key.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus StepLast(ref InjHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs a step next operation to retrieve all records in the file on the specified key.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus StepNext(ref InjHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs a step previous operation to retrieve all records in the file on the specified key.
        /// </summary>
        /// <param name="commonObject">InjHist object used to return record</param>
        /// <returns>BtrStatus.Ok if record found, otherwise other appropriate BtrStatus value.</returns>
        public BtrStatus StepPrevious(ref InjHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Protected Methods
        #endregion

        #region Private Methods

        /// <summary>
        /// Creates a new InjHist record based on the current record in Btrieve file object.
        /// </summary>
        /// <returns>New InjHist object based on current piloted data.</returns>
        private InjHist GetRecordData()
        {
            // The object is filled straight from the file's current record buffer. It must be
            // called while the file is still on the record wanted, before the next read moves it.
            var currentRecord = new InjHist();
            currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return currentRecord;
        }

        /// <summary>
        /// Executes the specified btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            // The caller's buffer is copied in before every operation because the keyed searches
            // take their search values from it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode with no case here makes no file call. _btrStatus then keeps the previous
            // operation's result, and the object is filled or cleared from that.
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

            // On any status other than ok the caller's object is cleared, so its search values are
            // lost. The key fields must be set again before retrying.
            if (_btrStatus == BtrStatus.ok)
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
    }

    /// <summary>
    /// Collection of convenience methods used for saving and updating records.
    /// </summary>
    public partial class InjHistDALC : _BaseDALC
    {
        #region Public Methods

        /// <summary>
        /// Deletes the specified object from the DAT file.
        /// </summary>
        /// <param name="commonObject">The object to delete from the file.</param>
        /// <param name="keyNumber">The index of the key to use when searching for the object.</param>
        /// <returns>True if record is deleted, False otherwise.</returns>
        public bool Delete(InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            // The delete is tried only after a successful lookup on the given key. When nothing
            // matches, no delete is attempted and false comes back. The lookup also overwrites the
            // caller's object with the stored record.
            if(Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if(_btrStatus == BtrStatus.ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes the InjHist data to the DAT file as a new record.
        /// </summary>
        /// <param name="commonObject">Record to write</param>
        /// <returns>BtrStatus indicating success or error - BtrStatus.ok indicates Insert was successful</returns>
        public BtrStatus Insert(ref InjHist commonObject)
        {
            // The caller's buffer becomes the record written to the file.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if(_btrStatus == BtrStatus.ok)
            {
                // The buffer is copied back only on success, so a failed insert leaves the
                // caller's object as it was passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Determines if the object exists.  If so, performs an update otherwise performs an insert operation.
        /// </summary>
        /// <param name="commonObject">Record to save</param>
        /// <param name="keyNumber">Key index to use during lookup</param>
        /// <returns>True if operation was successful.</returns>
        public bool InsertOrUpdate(InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            // The copy is taken before the lookup because Exists overwrites the caller's object:
            // with the stored record on a hit, cleared on a miss. The write uses the copy, so the
            // caller's values are what gets stored.
            var workCommonObject = new InjHist{tRecBuffer=commonObject.tRecBuffer};
            if( Exists(ref commonObject, keyNumber) )
            {
                // Update acts on the record the lookup just positioned on, so no other file call
                // may come between them.
                return Update(ref workCommonObject) == BtrStatus.ok;
            }
            return Insert(ref workCommonObject) == BtrStatus.ok;
        }

        /// <summary>
        /// Locks the record in multi-record mode using the specified key, then saves it to the file (performs either insert or update).
        /// </summary>
        /// <param name="commonObject">Record to save</param>
        /// <param name="keyNumber">Key index to use during lookup</param>
        /// <returns>BtrStatus indicating success or error - BtrStatus.ok indicates save was completed.</returns>
        public BtrStatus SaveAndLockMulti(InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            // The lock is taken in multi-record mode without waiting.
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWait);
        }

        /// <summary>
        /// Locks the record in single-record mode using the specified key, then saves it to the file (performs either insert or update).
        /// </summary>
        /// <param name="commonObject">Record to save</param>
        /// <param name="keyNumber">Key index to use during lookup</param>
        /// <returns>BtrStatus indicating success or error - BtrStatus.ok indicates lock is successful.</returns>
        public BtrStatus SaveAndLockSingle(InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey)
        {
            // The lock is taken in single-record mode without waiting.
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWait);
        }

        /// <summary>
        /// Updates the specified InjHist record data on the DAT file.
        /// </summary>
        /// <param name="commonObject">Record to update</param>
        /// <returns>BtrStatus indicating success or error - BtrStatus.Ok if update succeeded.</returns>
        public BtrStatus Update(ref InjHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The update applies to the file's current record, so a read that positions on the
            // right record must come first.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.ok)
            {
                // As with Insert, the caller's object is refreshed only when the update succeeds.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Performs save operation using specified commonObject InjHist, using its associated fields as search values using the
        /// specified key.  Possible values for lockType are 200(BtrOpCode.SingleNoWait) and 400(BtrOpCode.MultiNoWait).  Default is -1(BtrOpCode.Default), which does no locking.
        /// </summary>
        /// <param name="commonObject">Record to save</param>
        /// <param name="keyNumber">The index of the key to use during lookup</param>
        /// <param name="lockType">Indicates whether to lock the record or not.  Possible values are -1(BtrOpCode.Default), 200(BtrOpCode.SingleNoWait), and 400(BtrOpCode.MultiNoWait)</param>
        /// <returns>BtrStatus indicating success or error - BtrStatus.Ok if update succeeded.</returns>
        private BtrStatus Save(InjHist commonObject, short keyNumber = (short)InjHistKeys.PrimaryKey, BtrOpCode lockType = BtrOpCode.Default)
        {
            // Only three lock values are accepted. Default means no lock, and anything else throws
            // before the file is touched.
            if (lockType != BtrOpCode.Default && lockType != BtrOpCode.SingleNoWait && lockType != BtrOpCode.MultiNoWait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiNoWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks a row for editing.  Throws an Exception if the record could not be locked.
        /// </summary>
        /// <param name="commonObject">InjHist object containing a reference to the row to be locked.</param>
        /// <param name="keyNumber">The key index to use when reading (and locking) the record.</param>
        public bool LockMultiRecord(ref InjHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock is taken through a keyed read, so the key fields for keyNumber must be set
            // in the object.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Set the commonObject to the record returned
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set this throws instead of returning. Otherwise the result
            // is simply whether the status is ok.
            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.ok);
        }

        /// <summary>
        /// Locks a row for editing.  Throws an Exception if the record could not be locked.
        /// </summary>
        /// <param name="commonObject">InjHist object containing a reference to the row to be locked.</param>
        /// <param name="keyNumber">The key index to use when reading (and locking) the record.</param>
        public bool LockSingleRecord(ref InjHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same pattern as LockMultiRecord, but the lock is single-record.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Set the commonObject to the record returned
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi-record lock: a set RecordWasLocked throws, and other failures
            // return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.ok);
        }
        #endregion
    }
}
