namespace QuaveVik.Zalvero.Common.DataAccess
{
using System;
using System.Collections.Generic;
using System.IO;

using Enumerations;
using Objects;


public class ClasHistDALC : _BaseDALC
    {
        public ClasHistDALC() : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="datFileName">The file name of the DAT file being accessed with this instance.</param>
        /// <param name="userId">The userId of the person accessing the DAT file.</param>
        /// <param name="enableTimestamp">Determines if the instance will update the timestamp when new records are inserted.</param>
        /// <param name="accessMode">The file accessMode to use to access the DAT file.</param>
        /// <param name="cacheTimeout">The number of minutes to cache the btrieve file for before closing it.  Passing -1 makes the time infinite.</param>
        /// <param name="systemId">(optional) The workstation that is logging into the Zalvero Database.</param>
        /// <remarks>This is passed into the Btrieve layer to log in which technician has made the most recent changes.
        /// It is passed in from an external source because the Windows LogOn ID and the IMACS logon id can be different.</remarks>
        public ClasHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only success returns normally. A missing file becomes FileNotFoundException, and any
            // other status becomes IOException carrying the status text.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.InvalidFileName:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// This function opens and initializes the passed in DAT file.
        /// </summary>
        /// <param name="datFileName">The file name of the DAT file being accessed with this instance.</param>
        /// <param name="accessMode">The file accessMode to use to access the DAT file.</param>
        /// <param name="cacheTimeout">The number of minutes to cache the btrieve file for before closing it.  Passing -1 makes the time infinite.</param>
        /// <param name="enableTimestamp">Determines if the instance will update the timestamp when new records are inserted.</param>
        /// <param name="userId">The userId of the person accessing the DAT file.</param>
        /// <param name="systemId">The workstation that is logging into the Zalvero Database.</param>
        /// <returns>BtrStatus of the call.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // _btrStatus is stored as well as returned, because the constructor checks it right
            // after this call.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 617, 625, 629, -1, 598, 613, 606, -1);
            return _btrStatus;
        }

        #region EQUAL CHECK function

        /// <summary>
        /// This function checks to see if the current record exists.
        /// </summary>
        /// <param name="commonObject">The object being tested for existance.</param>
        /// <param name="keyNumber">The key number used to check for existance.</param>
        /// <returns></returns>
        public bool Exists(ref ClasHist commonObject, short keyNumber = 0)
        {
            // This is the same call as Get. Besides answering the question, it moves the file
            // position and overwrites or clears commonObject.
            return Get(ref commonObject, keyNumber);
        }
        #endregion

        #region GET functions

        /// <summary>
        /// This function gets the record matching the passed in object using the keynumber to specify how to get the record.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public bool Get(ref ClasHist commonObject, short keyNumber = 0)
        {
            // Any status other than Success, including not found, gives false. The exact status
            // remains in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// This executes a get equal against the dat file.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref ClasHist commonObject, short keyNumber = 0)
        {
            // No match leaves commonObject cleared and the status set to the failure.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This executes a get first against the dat file.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref ClasHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This executes a get greater against the dat file.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref ClasHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This executes a get greater or equal against the dat file.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref ClasHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This executes a get last against the dat file.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref ClasHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This executes a get less against the dat file.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref ClasHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This executes a get less or equal against the dat file.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref ClasHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This function gets a list of matching records based on the passed in object and keyNumber.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record. Passing -1 will return ALL records in the current Table.</param>
        /// <returns></returns>
        public List<ClasHist> GetList(ClasHist commonObject, short keyNumber)
        {
            // -1 means all records; anything lower is rejected before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<ClasHist> objList = new List<ClasHist>();
            bool matches = true;

            // With -1 the scan starts at the first record and moves on with GetNext() without a
            // key number. No filter is applied, and commonObject may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Null is allowed only for keyNumber -1.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // GetGreaterOrEqual takes its search value from the record buffer, so the buffer
                // must be loaded first. It positions on the first record at or after that value,
                // and the loop walks forward from there.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at end of file, on any failing status, or at the first record whose
            // fields no longer match. Records arrive in key order, so matching records sit
            // together and one mismatch ends the scan instead of skipping that record.
            while (_btrStatus == BtrStatus.Success && matches)
            {
                using (ClasHist newClasHist = new ClasHist())
                {
                    newClasHist.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            objList.Add(GetRecordData());
                            break;

                        case 0:
                            // Both sides are trimmed and compared without regard to case, so a
                            // stored "ab12 " matches a search for "AB12".
                            if (newClasHist.ClassNum.Trim().ToUpper() == commonObject.ClassNum.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                matches = false;
                            }

                            break;

                        case 1:
                            if (newClasHist.ClassDate.Trim().ToUpper() == commonObject.ClassDate.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                matches = false;
                            }

                            break;

                        case 2:
                            if (newClasHist.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else
                            {
                                matches = false;
                            }

                            break;

                        case 3:
                            if (newClasHist.NextClassNotComplete.Trim().ToUpper() == commonObject.NextClassNotComplete.Trim().ToUpper())
                            {
                                // An empty NextClassDate in the search object matches any date. A
                                // date mismatch ends the scan even when NextClassNotComplete still
                                // matches.
                                if (newClasHist.NextClassDate.Trim().ToUpper() == commonObject.NextClassDate.Trim().ToUpper()
                                    || string.IsNullOrEmpty(commonObject.NextClassDate.Trim()))
                                {
                                    objList.Add(GetRecordData());
                                }
                                else
                                {
                                    matches = false;
                                }
                            }
                            else
                            {
                                matches = false;
                            }

                            break;

                        case 4:
                            if (newClasHist.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                // Barracks and ClassDate each match anything when left empty in
                                // the search object. A mismatch on either one ends the scan, even
                                // while Troop still matches.
                                if ((newClasHist.Barracks.Trim().ToUpper() == commonObject.Barracks.Trim().ToUpper()
                                     || string.IsNullOrEmpty(commonObject.Barracks.Trim())))
                                {
                                    if (newClasHist.ClassDate.Trim().ToUpper() == commonObject.ClassDate.Trim().ToUpper()
                                        || string.IsNullOrEmpty(commonObject.ClassDate.Trim()))
                                    {
                                        objList.Add(GetRecordData());
                                    }
                                    else
                                    {
                                        matches = false;
                                    }
                                }
                                else
                                {
                                    matches = false;
                                }
                            }
                            else
                            {
                                matches = false;
                            }

                            break;

                        case 5:
                            if (newClasHist.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                // An empty LatestClassY matches any value. A mismatch ends the
                                // scan even while SSN still matches.
                                if (newClasHist.LatestClassY.Trim().ToUpper() == commonObject.LatestClassY.Trim().ToUpper()
                                    || string.IsNullOrEmpty(commonObject.LatestClassY.Trim()))
                                {
                                    objList.Add(GetRecordData());
                                }
                                else
                                {
                                    matches = false;
                                }
                            }
                            else
                            {
                                matches = false;
                            }

                            break;

                        // This is reached only after a record has been read. If the positioning
                        // call fails, an unsupported key number returns an empty list instead of
                        // throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next call must use the same key as the positioning call, so that records
                // keep coming in that key's order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return objList;
        }

        /// <summary>
        /// This executes a get next against the dat file.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref ClasHist commonObject, short keyNumber = 0)
        {
            // Moves on from the current position in the order of keyNumber, so an earlier get on
            // the same key must have set that position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This executes a get previous against the dat file.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref ClasHist commonObject, short keyNumber = 0)
        {
            // Like GetNext, this needs a position set by an earlier get on the same key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref ClasHist commonObject)
        {
            // With no bookmark set, the file position and commonObject are left untouched and
            // BookmarkError is returned.
            if (_datFile.BookmarkIsSet)
            {
                // Success copies the record into commonObject and failure clears it, the same rule
                // the get operations follow.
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
            else
            {
                _btrStatus = BtrStatus.BookmarkError;
            }

            return _btrStatus;
        }

        #endregion

        #region STEP functions

        /// <summary>
        /// This function moves to the first record.  
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref ClasHist commonObject)
        {
            // Step operations run in physical order and ignore keys, so the sequence can differ
            // from any key-ordered get sequence.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// This function moves to the last record.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref ClasHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// This function moves to the next record.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref ClasHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// This function moves to the prev record.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref ClasHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        /// <summary>
        /// This function creates a ClasHist object based on the current record in the file.
        /// </summary>
        /// <returns></returns>
        private ClasHist GetRecordData()
        {
            ClasHist newClasHist = new ClasHist();
            newClasHist.tRecBuffer = _datFile.Record.ValueRaw;
            return newClasHist;
        }

        /// <summary>
        /// This function executes a Btrieve get operation based on the passed in parameters.
        /// </summary>
        /// <param name="operation">The OpCode of the operation to execute.</param>
        /// <param name="commonObject">The record being searched for.</param>
        /// <param name="keyNumber">The key number used to get the record.</param>
        /// <returns>The BtrStatus of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ClasHist commonObject, short keyNumber = 0)
        {
            // Key-based gets read their search value from the record buffer, so the caller's
            // buffer is loaded before the call. Step operations ignore both the buffer and
            // keyNumber and move through the file in physical order.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

        // An opcode not listed below leaves _btrStatus as the previous call set it, and the result
        // is decided by that earlier value.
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

            // On failure the object is cleared, so it holds neither the search values nor an
            // earlier record.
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

        #region DELETE function

        /// <summary>
        /// This funciton deletes the current record.
        /// </summary>
        /// <param name="commonObject">The object to be deleted.</param>
        /// <param name="keyNumber">The key number being used to get the record to be deleted.</param>
        /// <returns>True if the delete operation was successful.</returns>
        public bool Delete(ClasHist commonObject, short keyNumber = 0)
        {
            // Exists runs a GetEqual that positions the file on the record. DeleteLast removes the
            // record last read, so the lookup must come directly before it. As a side effect,
            // commonObject is loaded with the stored record, or cleared when none matches.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Success;
            }

            return false;
        }
        #endregion

        #region INSERT functions

        /// <summary>
        /// This function inserts a record into the Dat file and writes it to the file system.
        /// </summary>
        /// <param name="commonObject">The object being inserted.</param>
        /// <returns>The BtrStatus of the insert operation.</returns>
        public BtrStatus Insert(ref ClasHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // Read back on success so that the object holds the record as stored after the
                // insert.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This function inserts or updates a record if it exists or not, this allows to create the record if it does not exist or to update the record if it does exist.
        /// </summary>
        /// <param name="commonObject">The object to get and insert\update.</param>
        /// <param name="keyNumber">The keyNumber to get\insert\update with.</param>
        /// <returns>True if the operation was successful or false if it was not.</returns>
        public bool InsertOrUpdate(ClasHist commonObject, short keyNumber = 0)
        {
            ClasHist newClasHist = new ClasHist();
            // newClasHist takes the incoming buffer before Exists runs, because Exists loads the
            // stored record into commonObject or clears it. The update or insert then writes the
            // caller's values. An update applies to the record Exists positioned on.
            newClasHist.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref newClasHist) == BtrStatus.Success;
            }

            return Insert(ref newClasHist) == BtrStatus.Success;
        }
        #endregion

        #region UPDATE fucntions

        /// <summary>
        /// Saves the record and, when it is inserted, locks it with a multiple record lock.
        /// </summary>
        /// <param name="commonObject">The object to get and insert\update.</param>
        /// <param name="keyNumber">The keyNumber to get\insert\update with.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(ClasHist commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithLockMultiRec);
        }

        /// <summary>
        /// Saves the record and, when it is inserted, locks it with a single record lock.
        /// </summary>
        /// <param name="commonObject">The object to get and insert\update.</param>
        /// <param name="keyNumber">The keyNumber to get\insert\update with.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(ClasHist commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithLockSingleRec);
        }

        /// <summary>
        /// This function updates the passed in object in the file system.
        /// </summary>
        /// <param name="commonObject">The object being updated.</param>
        /// <returns>The BtrStatus of the update operation.</returns>
        public BtrStatus Update(ref ClasHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the record the file is currently positioned on, so a
            // successful get or lock on that record must come first. On success the buffer is read
            // back so the object matches what was written.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs a context sensitive save operation. If the last operation on the file succeeded,
        /// it performs an update. If not, it performs an insert.
        /// </summary>
        /// <param name="commonObject">The object to save.</param>
        /// <param name="keyNumber">The number of the key to use to update the record.</param>
        /// <param name="lockType">The type of lock to perform. This can be BtrOpCode.GetEqualWithLockMultiRec or BtrOpCode.GetEqualWithLockSingleRec</param>
        /// <returns>The BtrStatus of the operation.</returns>
        private BtrStatus Save(ClasHist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Checked before any file access, so an invalid lock type leaves the file and
            // _btrStatus as they were.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.GetEqualWithLockSingleRec &&
                lockType != BtrOpCode.GetEqualWithLockMultiRec)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The branch depends on _btrStatus as left by the last call on this instance. After a
            // successful get or lock, the buffer updates the record the file is positioned on.
            // After a failed lookup, or any other failure, it is inserted as a new record. Run a
            // lookup on the same record just before calling Save so that this status refers to it.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualWithLockSingleRec:
                            // The lock runs only after a successful insert, never after an update.
                            // It replaces _btrStatus, so the status returned is the lock's. A
                            // record held elsewhere shows up as a RecordLockedException rather
                            // than as a status.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualWithLockMultiRec:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region LOCK functions

        /// <summary>
        /// This function calls Btrieve to lock down the current record for updates by Btrieve.
        /// NOTE: The record will be released next time another Btrieve Get function is called, or, if a Releaserecord call is used.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to update the record.</param>
        /// <returns></returns>
        public bool LockMultiRecord(ref ClasHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the outcome. After a failed lock the object
            // therefore holds whatever the file's record buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set the call throws instead of returning. Otherwise the
            // result is whether the lock call succeeded, and the status stays in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// This function calls Btrieve to lock down the current record for updates by Btrieve.
        /// </summary>
        /// <param name="commonObject">The object being used to specify what to get from the DAT file.</param>
        /// <param name="keyNumber">The key number used to update the record.</param>
        /// <returns></returns>
        public bool LockSingleRecord(ref ClasHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Copied back whatever the outcome, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multiple record lock: a held record throws, and any other failure
            // returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
