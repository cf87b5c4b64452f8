using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Used to access Closed Objects
    /// </summary>
    public class ClosedDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Default Constructor:  Only use when needing to test the file to see if needs conversion (to see API Version and compiler version)
        /// </summary>
        public ClosedDALC()
        {
        }

        /// <summary>
        /// Overloaded Constructor.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="userId">User ID or Workstation ID.</param>
        /// <param name="enableTimestamp">Enable or disable insert/update timestamping.</param>
        public ClosedDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The constructor succeeds only when the open returns NoError. A missing file becomes
            // FileNotFoundException, and every other status becomes IOException carrying the
            // status name.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }


        /// <summary>
        /// Opens the DAT file with the provided parameters.
        /// </summary>
        /// <param name="datFileName">filename including full path</param>
        /// <param name="accessMode">One of the Btrieve file open modes [Namespace: Enumerations, Type: BtrFileMode].</param>
        /// <param name="cacheTimeout">amount of time in seconds</param>
        /// <param name="enableTimestamp">should timestamps be applied during insert and update operations?</param>
        /// <param name="userId">Workstation user id (0 for all non-workstations)</param>
        /// <param name="systemId">SystemID like "IMGAPI" or "CSCAD"</param>
        /// <returns>Btrieve Status from the open operation</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Every file layout argument is passed as -1. Only the mode, cache timeout, stamping
            // flag and IDs vary per call.
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,   // Time Stamp inserts and updates
                userId,        // Loaded so Btrieve can timestamp records with the user ID
                systemId,      // Loaded so Btrieve can timestamp records with the application ID
                -1,            // NumberOfKeys
                -1,            // NumberOfRecords
                -1,            // RecordLength
                -1,            // NumberOfSegments
                -1,            // NumberOfPages
                -1,            // maxKeyLenght
                -1,            // FileVersion
                -1             // SubFileCount
                );

            // The status is also kept in _btrStatus, which later Save calls read.
            return _btrStatus;
        }

        #endregion Constructors


        #region Fetch Methods

        /// <summary>
        /// Tries, returning false if not successful, to Get data from the specified key.  Set IFileXXXXXXXX.CurrentRecord prior to using this method.<br />
        /// Initiates a Btrieve GetEqual on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject"><see cref="Closed"/> object which will contain the closed data.</param>
        /// <param name="keyNumber"><see cref="Closed"/> object key by which the data will be found..</param>
        /// <returns>[<b>Boolean</b>] False if could not get data; True if it could.</returns>
        public bool Exists(ref Closed commonObject, Int16 keyNumber = 0)
        {

            // Exists is the same read as Get. The caller's object is filled on success and cleared
            // on failure.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Tries, returning false if not successful, to Get data from the specified key.  Set IFileXXXXXXXX.CurrentRecord prior to using this method.<br />
        /// Initiates a Btrieve GetEqual on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the retrieved data.</param>
        /// <param name="keyNumber">Key number by which the data will be found..</param>
        /// <returns>
        /// [<b>Boolean</b>] False if could not find a record; True if it could.
        /// </returns>
        public bool Get(ref Closed commonObject, Int16 keyNumber = 0)
        {
            // Any status other than NoError, including lock and not-found statuses, counts as not
            // found, and the caller's object is cleared.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Retrieves data with a Btrieve GetEqual operation.<br />
        /// Initiates a Btrieve GetEqual on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <param name="keyNumber">Key number by which the data will be found.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GetEqual(ref Closed commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeGetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves data with a Btrieve GetFirst operation.<br />
        /// Initiates a Btrieve GetFirst on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <param name="keyNumber">Key number by which the data will be found.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GetFirst(ref Closed commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeGetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves data with a Btrieve GetGreater operation.<br />
        /// Initiates a Btrieve GetGreater on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <param name="keyNumber">Key number by which the data will be found.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GetGreater(ref Closed commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeGetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves data with a Btrieve GetGreaterOrEqual operation.<br />
        /// Initiates a Btrieve GetGreaterOrEqual on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <param name="keyNumber">Key number by which the data will be found.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref Closed commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeGetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves data with a Btrieve GetLast operation.<br />
        /// Initiates a Btrieve GetLast on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <param name="keyNumber">Key number by which the data will be found.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GetLast(ref Closed commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeGetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves data with a Btrieve GetLess operation.<br />
        /// Initiates a Btrieve GetLess on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <param name="keyNumber">Key number by which the data will be found.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GetLess(ref Closed commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeGetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves data with a Btrieve GetLessOrEqual operation.<br />
        /// Initiates a Btrieve GetLessOrEqual on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <param name="keyNumber">Key number by which the data will be found.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref Closed commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeGetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of Closed objects based upon a Btrieve operation
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<Closed> GetList(Closed commonObject, Int16 keyNumber)
        {
            // keyNumber -1 lists every record in key 0 order and ignores commonObject, which may
            // then be null. Key 0 matches on arrest number and key 1 on incident number. Any other
            // non-negative key is rejected only once a first record has been read, so an empty
            // file or a failed first read returns an empty list without an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Closed> retList = new List<Closed>();
            bool keepGetting = true;
            if (keyNumber == -1)
            {
                // With key -1 the run starts from the first record on key 0, so no search values
                // are needed.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search values must be in the record buffer before GetGreaterOrEqual, since
                // the key to search from is taken from that buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop also ends on any status other than NoError, such as reaching the end of the
            // file.
            while (_btrStatus == BtrStatus.NoError && keepGetting )
            {

                using (Closed newCommonObject = new Closed())
                {
                    newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            // The list entry is built from the raw record buffer just read.
                            retList.Add(GetRecordData());
                            break;

                        // <!-- AccessKey_UindexD_ArrestNumber
                        case 0:
                            // Keys are compared trimmed and upper-cased, so " a12 " matches "A12".
                            // The read starts at the first record greater than or equal to the
                            // search key, so matching records form one run, and the first
                            // non-match ends the list.
                            if (newCommonObject.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
                            {
                                // they can pass an empty sequence number to just use the arrest number, otherwise they need to be an exact match
                                if ((newCommonObject.SequenceNum.Trim().ToUpper() != commonObject.SequenceNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SequenceNum.Trim())))
                                {
                                    keepGetting = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                                break;
                            }
                            // Reached only on an arrest number mismatch, because the match path
                            // leaves the switch through its own break.
                            keepGetting = false;
                            break;

                        // <!-- AccessKey_UindexDgt_IncidentNumber
                        case 1:
                            if (newCommonObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                retList.Add(GetRecordData());
                                break;

                            }
                            keepGetting = false;
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // This read also runs after keepGetting has been cleared. The file is then left
                // one record past the last match, and _btrStatus holds the status of that extra
                // read rather than NoError.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Reads continue on the same key used to start the run, so records arrive in
                    // that key's order.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return retList;
        }

        /// <summary>
        /// Retrieves data with a Btrieve GetNext operation.<br />
        /// Initiates a Btrieve GetNext on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <param name="keyNumber">Key number by which the data will be found.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GetNext(ref Closed commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeGetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves data with a Btrieve GetPrevious operation.<br />
        /// Initiates a Btrieve GetPrevious on the specified key number.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <param name="keyNumber">Key number by which the data will be found.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GetPrevious(ref Closed commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeGetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves data with a Btrieve Get Direct operation, using the bookmark.<br />
        /// Retrieves data corresponding to the present record's bookmark.  Ignores any lock errors and returns record unlocked.  Will not clear the record if unsuccessful in reading it.
        /// </summary>
        /// <param name="commonObject">Common Object which will contain the closed data.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] Btrieve Status result from the get operation.
        /// </returns>
        public BtrStatus GoToBookMark(ref Closed commonObject)
        {
            // Without a saved bookmark, neither the file nor commonObject is touched, and only
            // NoBookmark is returned.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back through the key saved with the bookmark, so later Next
                // and Previous calls continue in that key's order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the caller's object, as the keyed reads do.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

        // Otherwise...
            _btrStatus = BtrStatus.NoBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// Steps the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref Closed commonObject)
        {
            // Step operations walk the file in physical order and take no key number.
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeStepFirst, ref commonObject);
        }

        /// <summary>
        /// Steps the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref Closed commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeStepLast, ref commonObject);
        }
        /// <summary>
        /// Steps the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref Closed commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeStepNext, ref commonObject);
        }
        /// <summary>
        /// Steps the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref Closed commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.eBtrOpCodeStepPrevious, ref commonObject);
        }
        #endregion Fetch Methods

        #region Private Get Methods

        /// <summary>
        /// get the data from the buffer and put it into _commonObject
        /// </summary>
        private Closed GetRecordData()
        {
            Closed retVal = new Closed();
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        /// <summary>
        /// Executes the Btrieve get operations.
        /// </summary>
        /// <param name="operation"><see cref="BtrOpCode"/> operation that is to be executed.</param>
        /// <param name="commonObject"><see cref="Closed"/> object to write the retrieved data into.</param>
        /// <param name="keyNumber">Retrieve using this key, if applicable to the operation.</param>
        /// <returns><see cref="BtrStatus"/> result of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Closed commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first because the Get operations read their search key
            // from it. The Step operations ignore it and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.eBtrOpCodeGetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.eBtrOpCodeGetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.eBtrOpCodeGetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.eBtrOpCodeGetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.eBtrOpCodeGetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.eBtrOpCodeGetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.eBtrOpCodeGetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.eBtrOpCodeGetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.eBtrOpCodeGetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.eBtrOpCodeStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.eBtrOpCodeStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.eBtrOpCodeStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.eBtrOpCodeStepPrevious:
                    _btrStatus = _datFile.StepPrevious();

                    break;
            }

            // On any other status, including not found or end of file, the caller's object is
            // cleared rather than left as it was. A failed Get, Exists or Step therefore always
            // empties the object it was given.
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
        #endregion Private Get Methods


        #region Delete Methods

        /// <summary>
        /// Delete the currently loaded record.  If key is passed, then the record is pulled before deleting.
        /// </summary>
        /// <param name="commonObject"> commonObject containing the data that should be deleted</param>
        /// <param name="keyNumber">Key to use for finding the data to remove.</param>
        /// <returns><b>True</b>: found and deleted; <b>False</b>: not found and could not delete</returns>
        public bool Delete(Closed commonObject, Int16 keyNumber = 0)
        {
            // Exists positions the file on the matching record, which DeleteLast then removes, so
            // the read must come first. The caller's object is changed as a side effect: it
            // receives the stored record when found and is cleared when not.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        #endregion Delete Methods

        #region Insert Methods

        /// <summary>
        /// Insert - Inserts a new record based on the information contained within an Closed object.
        /// </summary>
        /// <param name="commonObject"><see cref="Closed"/> object containing the new record data.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] <see cref="BtrStatus"/> from the insert operation.
        /// </returns>
        public BtrStatus Insert(ref Closed commonObject)
        {
            // The buffer is copied back only on success, so values set while the record is
            // written, such as timestamps when enabled, reach the caller. On failure the caller's
            // object keeps what it held.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Insert Methods

        #region Insert or Update Methods
        /// <summary>
        /// Insert or update data.  If key passed, checks to see if exists, then uses true insert or update.
        /// </summary>
        /// <param name="commonObject">Object containing the data to be inserted or updated</param>
        /// <param name="keyNumber">Key to use for finding the data to update.</param>
        /// <returns><b>True</b>: insert or update successful. <b>False</b>: insert or update failed.</returns>
        public bool InsertOrUpdate(Closed commonObject, Int16 keyNumber = 0)
        {
            // The buffer is taken before Exists runs, because Exists replaces commonObject's
            // buffer with the stored record on a hit and clears it on a miss. The write therefore
            // uses insertOrUpdateObject, never commonObject.
            Closed  insertOrUpdateObject = new Closed();
            insertOrUpdateObject.tRecBuffer = commonObject.tRecBuffer;
            // Update relies on the file being positioned on the record that this GetEqual found.
            // Insert runs only when no record matches on keyNumber.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref insertOrUpdateObject) == BtrStatus.NoError;
            }
            else
            {
                return Insert(ref insertOrUpdateObject) == BtrStatus.NoError;
            }
        }
        #endregion Insert or Update Methods
        #region Locking and Saving Methods

        /// <summary>
        /// <paramref name="commonObject" /> is copied to the file's record buffer which is saved (inserted or updated in the DAT file) and a multi lock is applied.
        /// </summary>
        /// <param name="commonObject"><see cref="Closed"/> object to be saved to the file; the <see cref="Closed"/> object will be updated with the data provided after the Saving/Inserting operation has concluded.</param>
        /// <param name="keyNumber">If not provided (default value), then setting operations will not be attempted since clearing the data also clears the settings.</param>
        /// <returns><see cref="BtrStatus"/> results of the save operation.</returns>
        public BtrStatus SaveAndLockMulti(Closed commonObject, Int16 keyNumber = 0)
        {
            // The lock follows the insert only. A successful prior read sends the save down the
            // update path, which is never locked here.
            return Save(commonObject, keyNumber, BtrOpCode.eBtrOpCodeGetEqualMultiLocking);
        }
        /// <summary>
        /// <paramref name="commonObject" /> is copied to the file's record buffer which is saved (inserted or updated in the DAT file) and a single lock is applied.
        /// </summary>
        /// <param name="commonObject"><see cref="Closed"/> object to be saved to the file; the <see cref="Closed"/> object will be updated with the data provided after the Saving/Inserting operation has concluded.</param>
        /// <param name="keyNumber">If not provided (default value), then setting operations will not be attempted since clearing the data also clears the settings.</param>
        /// <returns><see cref="BtrStatus"/> results of the save operation.</returns>
        public BtrStatus SaveAndLockSingle(Closed commonObject, Int16 keyNumber = 0)
        {
            // The lock follows the insert only. A successful prior read sends the save down the
            // update path, which is never locked here.
            return Save(commonObject, keyNumber, BtrOpCode.eBtrOpCodeGetEqualSingleLocking);
        }
        #endregion Locking and Saving Methods


        #region Update Methods

        /// <summary>
        /// Update - Updates a record based on the information contained within an Closed object.
        /// </summary>
        /// <param name="commonObject"><see cref="Closed"/> object containing the updated record data.</param>
        /// <returns>
        /// [<b>BtrStatus</b>] <see cref="BtrStatus"/> from the update operation.
        /// </returns>
        public BtrStatus Update(ref Closed commonObject)
        {
            // The file must already be positioned on the record being replaced, for example by a
            // Get or a lock beforehand. On failure the caller's object keeps its own data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Update Methods

        #region private methods
        /// <summary>
        /// <paramref name="commonObject" /> is copied to the file's record buffer which is saved (inserted or updated in the DAT file). A lock is applied if <paramref name="lockType" /> is not `<see langword="null" />`.
        /// </summary>
        /// <param name="commonObject"><see cref="Closed"/> object to be saved to the file; the <see cref="Closed"/> object will be updated with the data provided after the Saving/Inserting operation has concluded.</param>
        /// <param name="keyNumber">If not provided (default value), then setting operations will not be attempted since clearing the data also clears the settings.</param>
        /// <param name="lockType">If not provided (default value), then the file record will not be locked after saving, inserting, or updating.</param>
        /// <returns><see cref="BtrStatus"/> results of the save operation.</returns>
        private BtrStatus Save(Closed commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.eBtrOpCodeInvalid)
        {
            // Only no lock, a single lock or a multi lock is accepted. Any other op code is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.eBtrOpCodeInvalid && lockType != BtrOpCode.eBtrOpCodeGetEqualSingleLocking && lockType != BtrOpCode.eBtrOpCodeGetEqualMultiLocking)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether this saves by update or by insert depends only on the status left by the
            // previous operation on this instance. A successful read just before, such as an
            // Exists or a lock, makes it an update; anything else, including a failed read or a
            // fresh instance, makes it an insert.
            if (_btrStatus == BtrStatus.NoError) //save through an update
            {
                _btrStatus = _datFile.UpdateRecord(); //save through an update
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // The requested lock is applied only after a successful insert. LockSingleRecord
                // and LockMultiRecord rethrow a record-locked condition as RecordLockedException,
                // so Save can throw even though the insert has already been written.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.eBtrOpCodeGetEqualSingleLocking:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.eBtrOpCodeGetEqualMultiLocking:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to locks the data record indentified by <paramref name="commonObject" />. If it cannot lock, it will reread the record unlocked, then throw a <see cref="RecordLockedException">RecordLockedException (EC-LAW0003)</see>.
        /// </summary>
        /// <param name="commonObject">common object that is to be locked</param>
        /// <param name="keyNumber">key to use for GetEqual lock</param>
        /// <returns>
        /// [<see langword="Boolean"/>] True if lock has been placed.
        /// </returns>
        /// <seealso cref="LockSingleRecord">LockSingleRecord</seealso>
        public bool LockMultiRecord(ref Closed commonObject, Int16 keyNumber)
        {
            // The lock is requested on the record identified by the caller's buffer and keyNumber.
            // The buffer is copied back whatever the outcome, so the caller sees whatever the file
            // returned.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record locked elsewhere throws rather than returning false. False is returned only
            // for other failing statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
        /// <summary>
        /// Attempts to locks the data record indentified by <paramref name="commonObject" />. If it cannot lock, it will reread the record unlocked, then throw a <see cref="RecordLockedException">RecordLockedException (EC-LAW0003)</see>.
        /// </summary>
        /// <param name="commonObject">common object that is to be locked</param>
        /// <param name="keyNumber">key to use for GetEqual lock</param>
        /// <returns>
        /// [<see langword="Boolean"/>] True if lock has been placed.
        /// </returns>
        /// <seealso cref="LockMultiRecord">LockMultiRecord</seealso>
        public bool LockSingleRecord(ref Closed commonObject, Int16 keyNumber)
        {
            // The lock is requested on the record identified by the caller's buffer and keyNumber.
            // The buffer is copied back whatever the outcome.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record locked elsewhere throws rather than returning false. False is returned only
            // for other failing statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
        #endregion private methods
    }
}
