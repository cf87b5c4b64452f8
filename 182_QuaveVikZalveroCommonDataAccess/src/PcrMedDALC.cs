using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class PcrMedDALC : _BaseDALC
    {
        /// <summary>
        ///     Required for serialization
        /// </summary>
        public PcrMedDALC()
        {
        }

        /// <exception cref="FileNotFoundException">
        /// </exception>
        /// <exception cref="IOException">
        /// </exception>
        public PcrMedDALC(string datFileName,
                          string userId = " ",
                          bool enableTimestamp = true,
                          BtrFileMode accessMode = BtrFileMode.ReadOnly,
                          int cacheTimeout = -1,
                          string systemId = " ")
        {
            // The constructor takes its arguments in a different order from OpenFile and reorders
            // them here, so keep this mapping in step when either signature changes.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only Ok returns normally. FileNotFound becomes FileNotFoundException, and every
            // other status becomes an IOException carrying the status.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw (new FileNotFoundException("Could not find DAT file.", datFileName));
                default:
                    throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                           _btrStatus + "'"));
            }
        }

        /// <summary>
        /// new hides the base OpenFile. The constructor binds to this overload, while the inner
        /// call with the extra short values binds to the base one.
        /// </summary>
        public new BtrStatus OpenFile(string datFileName,
                                      BtrFileMode accessMode = BtrFileMode.ReadOnly,
                                      int cacheTimeout = -1,
                                      bool enableTimestamp = true,
                                      string userId = " ",
                                      string systemId = " ")
        {
            // The short values are positional, each paired with the label beside it, and two
            // entries pass -1. Keep their order intact when editing.
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  /* sequence */ 78,
                                  /* pcrNum */ 86,
                                  /* pcrNum+seq */ 90,
                                  /* Medication */ -1,
                                  /* addedBy */ 97,
                                  /*addedBy+dateAdded*/ 105,
                                  /*dateAdded+pcrNum*/ 109,
                                  /* timestamp */ -1);
            // The status also stays in _btrStatus, which Save reads on a later call.
            return _btrStatus;
        }

        /// <summary>
        /// Exists is Get under another name: it repositions the file and overwrites or clears
        /// commonObject.
        /// </summary>
        public bool Exists(ref PcrMed commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject
                       , keyNumber);
        }

        public bool Get(ref PcrMed commonObject
                        , short keyNumber = 0)
        {
            return GetEqual(ref commonObject
                            , keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        ///     Gets the key value specified.
        /// </summary>
        /// <param name="keyNumber"> Key number to use to find the object. </param>
        public BtrStatus GetEqual(ref PcrMed commonObject
                                  , short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal
                                              , ref commonObject
                                              , keyNumber);
        }

        /// <summary>
        ///     Gets the very first object in the table using the sort order specified.
        /// </summary>
        /// <param name="keyNumber"> Key number to use as the sort order. </param>
        public BtrStatus GetFirst(ref PcrMed commonObject
                                  , short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First
                                              , ref commonObject
                                              , keyNumber);
        }

        /// <summary>
        ///     Gets the value after finding the key that matches the one specified.
        /// </summary>
        /// <param name="keyNumber"> Key number to find. </param>
        public BtrStatus GetGreater(ref PcrMed commonObject
                                    , short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater
                                              , ref commonObject
                                              , keyNumber);
        }

        /// <summary>
        ///     Gets the value matching the key specified, or if there is no matching key returns the first key
        ///     after the one specified.
        /// </summary>
        /// <param name="keyNumber"> Key number to find. </param>
        public BtrStatus GetGreaterOrEqual(ref PcrMed commonObject
                                           , short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GreaterOrEqual
                                              , ref commonObject
                                              , keyNumber);
        }

        /// <summary>
        ///     Gets the very last object in the table using the sort order specified.
        /// </summary>
        /// <param name="keyNumber"> Key number to use as the sort order. </param>
        public BtrStatus GetLast(ref PcrMed commonObject
                                 , short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last
                                              , ref commonObject
                                              , keyNumber);
        }

        /// <summary>
        ///     Gets the value prior to the matching value of the key specified.
        /// </summary>
        /// <param name="keyNumber"> Key number to find. </param>
        public BtrStatus GetLess(ref PcrMed commonObject
                                 , short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less
                                              , ref commonObject
                                              , keyNumber);
        }

        /// <summary>
        ///     Gets the value matching the key specified, or if there is no matching key returns the first key
        ///     prior to the one specified.
        /// </summary>
        /// <param name="keyNumber"> Key number to find. </param>
        public BtrStatus GetLessOrEqual(ref PcrMed commonObject
                                        , short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_LessOrEqual
                                              , ref commonObject
                                              , keyNumber);
        }

        /// <summary>
        ///     Returns a list of objects containing the records in the order that is specified
        ///     by the 'keyNumber' parameter.  If 'keyNumber' is '-1' all of the records will be returned and the
        ///     specified object is ignored.  If 'keyNumber' is '0' the records matching the specified object's
        ///     'pcrNum' (and 'seq', if it is not blank) are returned.
        /// </summary>
        /// <param name="keyNumber"> Order in which the list will be generated. </param>
        /// <exception cref="ArgumentNullException">
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// </exception>
        /// <exception cref="ArgumentException">
        /// </exception>
        public List<PcrMed> GetList(PcrMed commonObject
                                         , short keyNumber)
        {
            // Only -1 and 0 produce a list. With -1, commonObject is never read and may be null.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<PcrMed> returnList = new List<PcrMed>();
            bool isValidObject = true;

            /* Get the first record in the sort order specified [not specifying 0] */
            if (keyNumber == -1)
            {
                // get the first row of data
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                /* Set the start position for the index */
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                // The caller's key fields set the start position for GetGreaterOrEqual.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // find the first row of data greater or equal to the search keys
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // For key 0 the scan stops at the first record whose pcrNum differs, or whose seq
            // differs when a seq was given. Matching records must therefore follow one another
            // from the start position. The flag takes effect only after one more GetNext, and the
            // loop also ends on any non-Ok status such as end of file.
            while (_btrStatus == BtrStatus.Ok)
            {
                using (PcrMed item = new PcrMed())
                {
                    item.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        case 0:
                            // Both sides are trimmed and compared without case, so " ab1" matches
                            // "AB1". A blank seq in commonObject matches every seq under the same
                            // pcrNum.
                            if (item.pcrNum.Trim().ToUpper().Equals(commonObject.pcrNum.Trim().ToUpper()))
                            {
                                if (!(item.seq.Trim().ToUpper().Equals(commonObject.seq.Trim().ToUpper()) ||
                                    string.IsNullOrEmpty(commonObject.seq.Trim())))
                                {
                                    isValidObject = false;
                                    // This break leaves the switch, not the loop.
                                    break;
                                }

                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isValidObject = false;
                            }
                            break;

                        default:
                            // Any key above 0 passes the initial seek and then throws on the first
                            // record found. If the seek finds nothing, an empty list comes back
                            // without an exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // With -1 the walk continues with GetNext and no key number, following the keyless
                // GetFirst above. Otherwise it stays on the key used for the seek.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                if ((_btrStatus == BtrStatus.Ok) && (!isValidObject))
                    break;
            }
            return returnList;
        }

        /// <summary>
        ///     Gets the value after the one currently specified with the key specified.
        /// </summary>
        /// <param name="keyNumber"> Key number to find. </param>
        public BtrStatus GetNext(ref PcrMed commonObject
                                 , short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next
                                              , ref commonObject
                                              , keyNumber);
        }

        /// <summary>
        ///     Gets the value prior to the one currently specified with the key specified.
        /// </summary>
        /// <param name="keyNumber"> Key number to find. </param>
        public BtrStatus GetPrevious(ref PcrMed commonObject
                                     , short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the record specified by that was saved in the bookmark and returns the data in the referenced object.
        /// </summary>
        public BtrStatus GoToBookMark(ref PcrMed commonObject)
        {
            // Without a bookmark nothing is read, commonObject is left as it was, and
            // IORequestNotSupported is returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark
                                                , _datFile.BookmarkKey);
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
            _btrStatus = BtrStatus.IORequestNotSupported;
            return _btrStatus;
        }

        /// <summary>
        ///     This method gets the very first object in the table using the sort order(index) specified.
        /// </summary>
        public BtrStatus StepFirst(ref PcrMed commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First
                                              , ref commonObject);
        }

        /// <summary>
        ///     This method gets the very last object in the table using the sort order(index) specified.
        /// </summary>
        public BtrStatus StepLast(ref PcrMed commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last
                                              , ref commonObject);
        }

        /// <summary>
        ///     This method gets the very next object in the table using the sort order(index) specified.
        /// </summary>
        public BtrStatus StepNext(ref PcrMed commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next
                                              , ref commonObject);
        }

        /// <summary>
        ///     This method gets the very previous object in the table using the sort order(index) specified.
        /// </summary>
        public BtrStatus StepPrevious(ref PcrMed commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous
                                              , ref commonObject);
        }

        private PcrMed GetRecordData()
        {
            PcrMed item = new PcrMed();
            item.tRecBuffer = _datFile.Record.ValueRaw;
            return item;
        }

        /// <summary>
        ///     Internal processing method for optimizing the get operations used to retrieve information from the data table.
        /// </summary>
        /// <param name="operation"> Operation to be performed. </param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation
                                                     , ref PcrMed commonObject
                                                     , short keyNumber = 0)
        {
            /* initialize the record with the current object */
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The record buffer was loaded from commonObject first, so Get_Equal and the other key
            // operations search on its key fields. Step operations ignore keyNumber. An operation
            // not listed here makes no file call, and the earlier _btrStatus is returned.
            switch (operation)
            {
                case BtrOpCode.Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.Get_GreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.Get_LessOrEqual:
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

            // On failure the object is cleared, which also drops the search key it held. A caller
            // that wants to retry must copy the key first.
            if (_btrStatus == BtrStatus.Ok)
            {
                // copy the data into the object
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // the operation did not succeed, clear the object
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        public bool Delete(PcrMed commonObject
                           , short keyNumber = 0)
        {
            // Exists makes the matched record current, and DeleteLast depends on that position, so
            // no other file call may run between the two.
            if (Exists(ref commonObject
                       , keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Ok;
            }
            return false;
        }

        /// <summary>
        ///     Adds a record to the table and does not lock the record.
        ///     <para> It is assumed that the record is already locked
        ///     at this point.  This function is only to be used for stand alone
        ///     updates to the database.  NEVER use this method while manipulating a record with multiple
        ///     calls to this library or the results are undefined - saveRecord and lockMultiRecord/unlockMultiRecord are
        ///     designed to manipulate multiple records where this method is not. </para>
        /// </summary>
        /// <returns> The status of the operation performed </returns>
        public BtrStatus Insert(ref PcrMed commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back only on success, so after a failed insert commonObject
                // still holds the caller's values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///     Checks for the existance of the record based on the key number and calls the 'Update' function
        ///     or 'Insert' depending on the results.
        /// </summary>
        public bool InsertOrUpdate(PcrMed commonObject
                                   , short keyNumber = 0)
        {
            // The buffer is copied before Exists because Exists overwrites commonObject with the
            // stored record, or clears it when none is found. tempObject keeps the caller's values
            // for the write.
            PcrMed tempObject = new PcrMed();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject
                       , keyNumber))
            {
                // Update writes to the record that Exists has just made current.
                return Update(ref tempObject) == BtrStatus.Ok;
            }
            return Insert(ref tempObject) == BtrStatus.Ok;
        }

        /// <summary>
        ///     Attempts to save the record as a multiple record lock type.  This is equivalent to the
        ///     "saveRecord" function and is provided for convenience in manipulating multiple records.
        /// </summary>
        public BtrStatus SaveAndLockMulti(PcrMed commonObject
                                          , short keyNumber = 0)
        {
            return Save(commonObject
                        , keyNumber
                        , BtrOpCode.Insert_MultiRecordLock);
        }

        /// <summary>
        ///     Attempts to save the record as a single record lock (will wait for the operation to succeed).
        /// </summary>
        public BtrStatus SaveAndLockSingle(PcrMed commonObject
                                           , short keyNumber = 0)
        {
            return Save(commonObject
                        , keyNumber
                        , BtrOpCode.Insert_SingleRecordLock);
        }

        /// <summary>
        ///     Updates the current record after it has been set with the new values
        /// </summary>
        public BtrStatus Update(ref PcrMed commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                // As with Insert, a failed update leaves commonObject holding the caller's values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///     If the last operation succeeded, then perform an update, otherwise perform an insert
        ///     and lock the inserted record as requested.  The status of the operation will be set correctly based on the results.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// </exception>
        private BtrStatus Save(PcrMed commonObject
                               , short keyNumber = 0
                               , BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two insert lock codes are accepted; anything else throws before
            // the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.Insert_SingleRecordLock &&
                lockType != BtrOpCode.Insert_MultiRecordLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from the status left by the previous call on this object,
            // not from a lookup here. Run GetEqual or another Get on the same record just before,
            // since any call in between changes _btrStatus and so changes which branch runs.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Locks are taken only after a fresh insert; the update branch leaves lock state
                // as it was. A lock call overwrites _btrStatus, so a failed lock is what gets
                // returned even though the insert succeeded, and the lock may also throw
                // RecordLockedException.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.Insert_SingleRecordLock:
                            LockSingleRecord(ref commonObject
                                             , keyNumber);
                            break;
                        case BtrOpCode.Insert_MultiRecordLock:
                            LockMultiRecord(ref commonObject
                                            , keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        ///     Lock a specific record as specified by the index and keyNumber provided.  This method is for use when you need to lock a record for editing
        ///     purposes.
        ///     <para>
        ///         This function will throw a 'RecordLockedException' if the record is already locked or exclusively locked.
        ///     </para>
        ///     <para>
        ///         WARNING:  If row level locking is enabled due to record level locking or globally, this function will
        ///         put the record into a multiple record lock.  This means that any other process (including the one that is
        ///         currently running)
        ///         that attempts to access the current record will fail with a 'multiple record lock' error if they also attempt
        ///         to lock the record.
        ///     </para>
        /// </summary>
        public bool LockMultiRecord(ref PcrMed commonObject
                                    , short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock commonObject
            // holds whatever the file's record buffer holds. RecordLockedException comes only when
            // RecordWasLocked is set; any other failure is reported only by returning false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        ///     Lock a specific record as specified by the index and keyNumber provided (and ONLY this 1 record).
        ///     This method is only intended for use when you need to lock a record for editing and nothing else.
        ///     This function will throw a 'RecordLockedException' if the record is already locked or exclusively locked.
        /// </summary>
        public bool LockSingleRecord(ref PcrMed commonObject
                                     , short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Same rules as LockMultiRecord: the buffer is copied back unconditionally, and only
            // RecordWasLocked leads to the exception.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
    }
}
