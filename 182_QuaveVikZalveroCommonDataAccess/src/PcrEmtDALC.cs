using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class PcrEmtDALC : _BaseDALC
    {
        /// <summary>
        /// Does not call OpenFile; call it before any read or write.
        /// </summary>
        public PcrEmtDALC()
        {
        }

        /// <summary>
        /// The parameter order differs from OpenFile, with userId and enableTimestamp first here,
        /// so positional arguments for one do not fit the other. A missing file throws
        /// FileNotFoundException and any other non-Ok status throws IOException naming it, so a
        /// constructed instance always has its file opened with status Ok.
        /// </summary>
        public PcrEmtDALC(string datFileName, string userId = " ",
                                              bool enableTimestamp = true,
                                              BtrFileMode accessMode = BtrFileMode.NormalReadWrite,
                                              int cacheTimeout = -1,
                                              string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Do a few checks...
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    // Success!
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.NormalReadWrite,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The eight trailing numbers are fixed positional arguments to the base OpenFile and
            // must stay in this order.
            _btrStatus = base.OpenFile(datFileName,
                                     accessMode,
                                     cacheTimeout,
                                     enableTimestamp,
                                     userId,
                                     systemId,
                                     59,
                                     67,
                                     71,
                                     -1,
                                     78,
                                     86,
                                     90,
                                     -1);

            // The status is also kept in _btrStatus, which the constructor inspects after the
            // call.
            return _btrStatus;
        }

        /// <summary>
        /// Determines if the PcrEmt record exists.
        /// </summary>
        /// <param name="commonObject">PcrEmts record</param>
        /// <param name="keyNumber">(default=0) The Btrieve index to use when retrieving the record.</param>
        /// <returns>True if operation(s) succeed, otherwise false.</returns>
        public bool Exists(ref PcrEmt commonObject, short keyNumber = 0)
        {
            // Exists is a full GetEqual. On a match commonObject is overwritten with the stored
            // record, otherwise it is cleared, and the file is left positioned by that lookup.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieves a PcrEmt matching the specified identifier.
        /// </summary>
        /// <param name="commonObject">The record to retrieve.</param>
        /// <param name="keyNumber">(default=0) The Btrieve index to use when retrieving the record.</param>
        /// <returns>True/False depending on if a matching PcrEmt was found.</returns>
        public bool Get(ref PcrEmt commonObject, short keyNumber = 0)
        {
            // Attempt retrieval.
            if (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok)
            {
                // Success!
                return true;
            }

            // Every non-Ok status, not only not-found, yields false; the exact status stays in
            // _btrStatus.
            return false;
        }

        /// <summary>
        /// Retrieves the PcrEmt matching the specified parameters.
        /// </summary>
        /// <param name="commonObject">Reference variable containing the comparison parameters which triggers the retrieval of the record from the data store.</param>
        /// <param name="keyNumber">(optional, default=0) The Btrieve index to use when retrieving the record.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus GetEqual(ref PcrEmt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first PcrEmt from the data store.
        /// </summary>
        /// <param name="commonObject">Reference variable that receieves the record data from the data store.</param>
        /// <param name="keyNumber">(optional, default=0) The Btrieve index to use when retrieving the record.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus GetFirst(ref PcrEmt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last PcrEmt from the data store.
        /// </summary>
        /// <param name="commonObject">Reference variable that receieves the record data from the data store.</param>
        /// <param name="keyNumber">(optional, default=0) The Btrieve index to use when retrieving the record.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus GetLast(ref PcrEmt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the next PcrEmt from the data store.
        /// </summary>
        /// <param name="commonObject">Reference variable that receieves the record data from the data store.</param>
        /// <param name="keyNumber">(optional, default=0) The Btrieve index to use when retrieving the record.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus GetNext(ref PcrEmt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous PcrEmt from the data store.
        /// </summary>
        /// <param name="commonObject">Reference variable containing the comparison parameters which triggers the retrieval of the record from the data store.</param>
        /// <param name="keyNumber">(optional, default=0) The Btrieve index to use when retrieving the record.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus GetPrevious(ref PcrEmt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public List<PcrEmt> GetList(PcrEmt commonObject, short keyNumber)
        {
            // -1 means the whole file; only -1 and 0 are handled by the loop below.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<PcrEmt> oList = new List<PcrEmt>();
            bool foundEqualResult = true;

            // Key -1 reads the whole file in key 0 order and ignores commonObject, which may then
            // be null. A key other than -1 or 0 is rejected only once a record is found; if the
            // first positioning fails, the list comes back empty and nothing is thrown.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search values for GetGreaterOrEqual come from the caller's record buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.Ok) && (foundEqualResult))
            {
                using (PcrEmt oPcrEmt = new PcrEmt())
                {
                    oPcrEmt.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            oList.Add(GetRecordData());
                            break;

                        case 0:
                            // The scan began at the first record at or after the search values and
                            // stops at the first record whose pcrNum differs, so only a contiguous
                            // run in key 0 order is collected. The comparison ignores surrounding
                            // spaces and case, so " a1 " matches "A1".
                            if (oPcrEmt.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper())
                            {
                                // A blank seq collects every record of the pcrNum; a non-blank seq
                                // stops at the first record whose seq differs. For example, pcrNum
                                // "A1" with seq "" returns all consecutive A1 records, while seq
                                // "2" returns them only as long as seq stays "2".
                                if ((oPcrEmt.seq.Trim().ToUpper() != commonObject.seq.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.seq.Trim())))
                                {
                                    foundEqualResult = false;
                                }
                                else
                                {
                                    oList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                foundEqualResult = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The whole-file scan keeps walking key 0 to match its GetFirst(0).
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return oList;
        }

        public BtrStatus GetGreater(ref PcrEmt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PcrEmt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PcrEmt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PcrEmt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the record using the current bookmark.
        /// </summary>
        /// <param name="commonObject">Common object for record being retrieved.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus GoToBookMark(ref PcrEmt commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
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
                // Without a bookmark no file call is made and commonObject is left untouched;
                // NullIndex signals that case.
                _btrStatus = BtrStatus.NullIndex;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the first record in a step pattern.
        /// </summary>
        /// <param name="commonObject">Reference variable containing the comparison parameters which triggers the retrieval of the record from the data store.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus StepFirst(ref PcrEmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the last record in a step pattern.
        /// </summary>
        /// <param name="commonObject">Reference variable that receieves the record data from the data store.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus StepLast(ref PcrEmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next record in a step pattern.
        /// </summary>
        /// <param name="commonObject">Reference variable that receieves the record data from the data store.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus StepNext(ref PcrEmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the previous record in a step pattern.
        /// </summary>
        /// <param name="commonObject">Reference variable containing the comparison parameters which triggers the retrieval of the record from the data store.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus StepPrevious(ref PcrEmt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region Private methods
        /// <summary>
        /// Convenience method that retrieves data without the need to lock the record.
        /// </summary>
        /// <returns>PcrEmt</returns>
        private PcrEmt GetRecordData()
        {
            PcrEmt oPcrEmt = new PcrEmt();
            oPcrEmt.tRecBuffer = _datFile.Record.ValueRaw;
            return oPcrEmt;
        }

        /// <summary>
        /// Convenience method used by each of the Btrieve 'get' operations to do all of the dirty work.
        /// </summary>
        /// <param name="operation">The operation to perform.  Must be one of the *GET* Btrieve operations.</param>
        /// <param name="commonObject">Reference for results container.</param>
        /// <param name="keyNumber">(optional)The index to use when performing the retrieval operation.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrEmt commonObject, short keyNumber = 0)
        {
            // Load the record values into the buffer first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Figure out which operation to run.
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

                // Step operations take no key, so keyNumber is ignored and records come in the
                // file's own order rather than by an index.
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

            // Set commonObject value depending on Btrieve status.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // A failed get clears the caller's record, so after a miss it holds neither the
                // search values nor data from an earlier read.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        /* CUD methods (Create, Update, Delete) */

        #region Public methods
        /// <summary>
        /// Deletes the specified PcrEmt record.
        /// </summary>
        /// <param name="commonObject">The PcrEmt record to delete.</param>
        /// <param name="keyNumber">The key to use when performing the delete operation.</param>
        /// <returns>True if operation succeeds, otherwise false.</returns>
        public bool Delete(PcrEmt commonObject, short keyNumber = 0)
        {
            // DeleteLast is attempted only after this lookup succeeds; a miss or any lookup error
            // returns false without deleting.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // Success!
                    return true;
                }
                else
                {
                    // Fail...
                    return false;
                }
            }
            else
            {
                // Could not find record.
                return false;
            }
        }

        /// <summary>
        /// Inserts a new PcrEmt into the data store.
        /// </summary>
        /// <param name="commonObject">The PcrEmt to insert into the data store.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus Insert(ref PcrEmt commonObject)
        {
            // On failure the caller's record is left as given; on success it receives the buffer
            // as it stands after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Determines if a PcrEmt already exists and updates data, otherwise inserts a new one.
        /// </summary>
        /// <param name="commonObject">The PcrEmt to insert or update.</param>
        /// <param name="keyNumber">(default=0) The Btrieve index to use when performing the retrieval/save.</param>
        /// <returns>True/False depending on if the operation succeeded.</returns>
        public bool InsertOrUpdate(PcrEmt commonObject, short keyNumber = 0)
        {
            PcrEmt pcremtTemp = new PcrEmt();
            // Copy the caller's values before the lookup. Exists overwrites commonObject with the
            // stored record on a match and clears it on a miss, so the save uses this copy to
            // carry the caller's fields to the file. Afterwards commonObject holds the record as
            // found, or a cleared one, not the values that were saved.
            pcremtTemp.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Exists, so update.
                return (Update(ref pcremtTemp) == BtrStatus.Ok);
            }
            else
            {
                // Doesn't exist, so insert.
                return (Insert(ref pcremtTemp) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Updates the specified PcrEmt in the data store.
        /// </summary>
        /// <param name="commonObject">The PcrEmt to update in the data store.</param>
        /// <returns>An integer representing the Btrieve status code.</returns>
        public BtrStatus Update(ref PcrEmt commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                // On failure the caller's record is left unchanged rather than cleared.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #region Special insert/update methods
        /// <summary>
        /// Attempts to insert the PcrEmt into the data store (or update if it already exists) and returns the result along with a lock on all of the records in its index group.
        /// </summary>
        /// <param name="commonObject">The object to try and save.</param>
        /// <param name="keyNumber">(optional, default=0) The key number to use for the Get operation.</param>
        /// <returns>Represents the Btrieve call's status.</returns>
        public BtrStatus SaveAndLockMulti(PcrEmt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
        }

        /// <summary>
        /// Attempts to insert the PcrEmt into the data store (or update if it already exists) and returns the result along with a lock on the record.
        /// </summary>
        /// <param name="commonObject">The object to try and save.</param>
        /// <param name="keyNumber">(optional, default=0) The key number to use for the Get operation.</param>
        /// <returns>Represents the Btrieve call's status.</returns>
        public BtrStatus SaveAndLockSingle(PcrEmt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
        }

        /// <summary>
        /// Convenience method used by the any save method that needs to lock records on insert/update as well.
        /// </summary>
        /// <param name="commonObject">The object to try and save.</param>
        /// <param name="keyNumber">(optional, default=0) The key number to use for the Get operation.</param>
        /// <param name="lockType">(optional, default=BtrOpCode.None) The type of lock to perform.</param>
        /// <returns>Represents the Btrieve call's status.</returns>
        private BtrStatus Save(PcrEmt commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Verify provided lock type parameter...
            switch (lockType)
            {
                case BtrOpCode.None:
                case BtrOpCode.SaveAndLockSingle:
                case BtrOpCode.SaveAndLockMulti:
                    // Proceed as normal.  We only needed to make sure we weren't using the parameter incorrectly.
                    break;

                default:
                    // Only None and the two lock codes are accepted; any other code throws before
                    // the record buffer or file is touched.
                    throw new ArgumentOutOfRangeException("lockType");
            }

            // Set the current value of our record...
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The status of the last operation tells whether the data already exists.
            if (_btrStatus == BtrStatus.Ok)
            {
                // Record already exists, so just update information.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // New record, so insert it..
                _btrStatus = _datFile.InsertRecord();

                // Process lock on inserts.
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locks are requested only after a successful insert; the update path takes no
                    // lock here. The lock methods overwrite _btrStatus, so the status returned is
                    // the lock's, not the insert's. A RecordLockedException thrown there leaves
                    // the new record in the file.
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

            // Done!
            return _btrStatus;
        }
        #endregion

        #region Locking methods
        /// <summary>
        /// Retrieves a record using the provided key and creates a lock on all of the records in its index group (preventing other deletes, updates and/or inserts into this group).
        /// </summary>
        /// <param name="commonObject">The common object containing the key to use when locking.</param>
        /// <param name="keyNumber">The Btrieve index to use when performing the retrieval and locking operation.</param>
        /// <returns>True if lock succeeded, ottherwise false.</returns>
        public bool LockMultiRecord(ref PcrEmt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is checked only after the buffer is copied back, so the caller's
            // record is overwritten even when the lock fails or throws. Failures other than a held
            // lock return false rather than throw.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Retrieves a record using the provided key and creates a lock on the specified record (preventing other updates against it and causing it to appear as deleted to other Btrieve APIs).
        /// </summary>
        /// <param name="commonObject">The common object containing the key to use when locking.</param>
        /// <param name="keyNumber">The Btrieve index to use when performing the retrieval and locking operation.</param>
        /// <returns>True if lock succeeded, ottherwise false.</returns>
        public bool LockSingleRecord(ref PcrEmt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the gets, which clear it on
            // failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion

        #endregion
    }
}
