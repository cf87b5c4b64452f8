using System;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Btrieve Data Access Class File Name: Mpsd03DALC.Internal.cs.
    /// Description: Methods to access and modify the btrieve file MPSD03.DAT.
    /// </summary>
    public class Mpsd03DALC : _BaseDALC
    {

        #region Constructors

        /// <summary>
        /// Constructor for the access layer class for file Mpsd03
        /// </summary>
        public Mpsd03DALC()
        {
        }

        /// <summary>
        /// Constructor for the access layer class for file Mpsd03
        /// </summary>
        /// <param name="datFileName">Name of the DAT file for the VRI.</param>
        /// <param name="accessMode">The mode specified how to open the file.</param>
        /// <param name="cacheTimeout">Milliseconds timeout of cache used to determined if a slave is still active.</param>
        /// <param name="userId">Id of user opening the file.</param>
        /// <param name="systemId">Id of system opening the file.</param>
        /// <param name="enableTimestamp">Flag indicating if timestamp functionality is enabled.</param>
        public Mpsd03DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile keeps its status in _btrStatus. Any status other than Ok makes construction
            // throw, so no instance is returned unless the open reported Ok.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            //  If an error occurred opening the file, throw an exception.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        ///<summary>
        ///  Opens the file with the AccessMode provided and changes
        ///  the last status to the value returned from open.
        ///</summary>
        ///<returns>
        ///  13        Access denied
        ///  12        File not found
        ///</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The stored status is also what a later Save reads if no other call comes between
            // them.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion Constructors

        #region Zalvero Find Methods

        /// <summary>
        /// Return True if a matching record exists; false otherwise.  For detailed equality information, use GetEqual.
        /// </summary>
        public bool Exists(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            // Besides the answer, this positions the file on the found record and replaces
            // commonObject with it, or clears commonObject on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Return True if a matching record exists; false otherwise.  For detailed equality information, use GetEqual.
        /// </summary>
        public bool Get(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets first record matching where parameter object(per key) matches any Mpsd03 equal to parameter object.
        /// </summary>
        /// <param name="commonObject">The common object containing the fields to check for equality; updated by method if a 
        ///  matching record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus GetEqual(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets first record by index.
        /// </summary>
        /// <param name="commonObject">The common object containing the fields to check for equality; updated by method if a 
        ///  matching record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus GetFirst(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets first record matching where parameter object(per key) is greater than any Mpsd03.
        /// </summary>
        /// <param name="commonObject">The common object containing the fields to check for equality; updated by method if a 
        ///  matching record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus GetGreater(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets first record matching where parameter object(per key) is greater than or equal to any Mpsd03.
        /// </summary>
        /// <param name="commonObject">The common object containing the fields to check for equality; updated by method if a 
        ///  matching record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus GetGreaterOrEqual(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets last record by index.
        /// </summary>
        /// <param name="commonObject">The common object containing the fields to check for equality; updated by method if a 
        ///  matching record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus GetLast(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets first record matching where parameter object(per key) is less than any Mpsd03.
        /// </summary>
        /// <param name="commonObject">The common object containing the fields to check for equality; updated by method if a 
        ///  matching record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus GetLess(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets first record matching where parameter object(per key) is less than or equal to any Mpsd03.
        /// </summary>
        /// <param name="commonObject">The common object containing the fields to check for equality; updated by method if a 
        ///  matching record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus GetLessOrEqual(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets all records for the passed object with the specified key.
        /// </summary>
        public System.Collections.Generic.List<Mpsd03> GetList(Mpsd03 commonObject, short keyNumber)
        {
            // Values below -1 are rejected before the file is touched.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var objectList = new System.Collections.Generic.List<Mpsd03>();
            bool blnAddObject = true;

            // Key -1 lists every record in key 0 order with no filtering, and commonObject may
            // then be null. Keys 0 and 1 start at the first record greater than or equal to the
            // passed key values and walk along that key.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else 
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                //  Move the values into the record record
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //  Loop through all matching by index or according to the non-index parameter arguments.
            while (_btrStatus == BtrStatus.Ok && blnAddObject)
            {
                // currentObject only exposes the fields of the current record for the tests below.
                // The list receives a separate object built by GetRecordData.
                using (var currentObject = new Mpsd03())
                {
                    currentObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // The walk ends at the first record that fails a test, and later records are
                    // not examined. The result is only the unbroken run of matches from the start
                    // position. Both sides are trimmed and upper-cased before comparing, and a
                    // blank field in commonObject matches anything.
                    switch (keyNumber)
                    {
                        case -1:
                            objectList.Add(GetRecordData());
                            break;
                        case 0:
                            // Key 0 requires Troop to match. The other fields act as filters only
                            // when they are set in commonObject. For example, a Troop of "b " in
                            // the passed object matches a stored "B".
                            if (currentObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (currentObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                    blnAddObject = false;
                                else if (currentObject.ForYear.Trim().ToUpper() != commonObject.ForYear.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForYear.Trim()))
                                    blnAddObject = false;
                                else if (currentObject.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                                    blnAddObject = false;
                                else if (currentObject.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Reason.Trim()))
                                    blnAddObject = false;
                                else if (currentObject.Hours.Trim().ToUpper() != commonObject.Hours.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Hours.Trim()))
                                    blnAddObject = false;
                                else if (currentObject.Minutes.Trim().ToUpper() != commonObject.Minutes.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Minutes.Trim()))
                                    blnAddObject = false;
                                else if (currentObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Jur.Trim()))
                                    blnAddObject = false;
                                else if (currentObject.Service.Trim().ToUpper() != commonObject.Service.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Service.Trim()))
                                    blnAddObject = false;
                                else
                                {
                                    objectList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                blnAddObject = false;
                            }
                            break;
                        case 1:
                            // Key 1 requires ForYear to match and filters on ForMonth only when
                            // ForMonth is set.
                            if (currentObject.ForYear.Trim().ToUpper() == commonObject.ForYear.Trim().ToUpper())
                            {
                                if (currentObject.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                                    blnAddObject = false;
                                else
                                {
                                    objectList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                blnAddObject = false;
                            }
                            break;
                        // A key above 1 throws only after a record has been found. If the
                        // positioning call fails, the method returns an empty list instead of
                        // throwing.
                        default: 
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                //  Get the next record
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            // The file position is left one read past the last record examined, so a following
            // GetNext does not resume at the stopping record.
            return objectList;
        }

        #endregion Zalvero Find Methods

        #region Zalvero Btrieve Find Methods

        /// <summary>
        /// Finds the next record in a file based on last find.
        /// </summary>
        /// <param name="commonObject">the object to be updated with find, if record is found</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus GetNext(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            // FindNext continues along the key path of the previous get, so keyNumber should be
            // the key that get used.
            return ExecuteBtrieveGetOperation(BtrOpCode.FindNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the prev record in a file based on last find.
        /// </summary>
        /// <param name="commonObject">the object to be updated with find, if record is found</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus GetPrevious(ref Mpsd03 commonObject, short keyNumber = 0)
        {
            // FindPrevious follows the same rule as GetNext: use the key of the previous get.
            return ExecuteBtrieveGetOperation(BtrOpCode.FindPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the record based upon the bookmark if any.  If the bookmark is
        /// not set then it will return an error code, if the bookmark is
        /// set but not found then it will return the error.  It is important
        /// to check for the error to avoid misinterpreting the data.
        /// </summary>
        /// <param name="commonObject">The object to update with the retrieved record information.</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref Mpsd03 commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The stored bookmark and its key select the record. The object is filled on
                // success and cleared on failure.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                //  If the record was found, save its values in the parameter object.  Otherwise, clear them.
                if (_btrStatus == BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            else
            {
                // With no bookmark no call is made, and commonObject is left exactly as passed.
                _btrStatus = BtrStatus.PositionNotSet;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Finds the first record in a file and resets the current position to be
        /// at the start of the file.  Should not be used unless the user does not
        /// know the exact key for the first record.
        /// </summary>
        /// <param name="commonObject">the object to be updated with find, if record is found</param>
        public BtrStatus StepFirst(ref Mpsd03 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Find the last record in a file and resets the current position to be
        /// at the end of the file.  Should not be used unless the user does not
        /// know the exact key for the first record.
        /// </summary>
        /// <param name="commonObject">the object to be updated with find, if record is found</param>
        public BtrStatus StepLast(ref Mpsd03 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Finds the next record in a file based on last find.
        /// </summary>
        /// <param name="commonObject">the object to be updated with find, if record is found</param>
        public BtrStatus StepNext(ref Mpsd03 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Finds the previous record in a file based on last find and 
        /// reset the the current position back one record.
        /// </summary>
        /// <param name="commonObject">the object to be updated with find, if record is found</param>
        public BtrStatus StepPrevious(ref Mpsd03 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Retrieved the current Mpsd03 record and returns an object representing it.
        /// </summary>
        private Mpsd03 GetRecordData()
        {
            var recordObject = new Mpsd03();
            recordObject.tRecBuffer = _datFile.Record.ValueRaw;
            return recordObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mpsd03 commonObject, short keyNumber = 0)
        {
            //  Populate the internal br record with the values from the common object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation with no case here makes no call. The status from the previous call then
            // decides whether the object is filled or cleared.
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
                case BtrOpCode.FindNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.FindPrevious:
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

            //  If the call succeeded, update the the parameter object with the found record into.  Otherwise, clear it.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the caller's object is cleared and its search values are lost, so
                // copy them first if they are needed again.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Zalvero Btrieve Find Methods

        #region Zalvero Btrieve Insert, Update, Delete Methods

        /// <summary>
        /// Deletes the last record found.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        public bool Delete(Mpsd03 commonObject, short keyNumber = 0)
        {
            // The GetEqual inside Exists sets the position that DeleteLast acts on. False is
            // returned both for a missing record and for a failed delete, and _btrStatus holds the
            // reason.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts a Mpsd03 record into the database.
        /// </summary>
        public BtrStatus Insert(ref Mpsd03 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // After a successful insert the object receives the record as it stands in the file.
            // On failure it keeps the caller's values.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Inserts common object if it doesn't exist or updates it if it does, using specified key to determine existence.
        /// </summary>
        /// <param name="commonObject">the object to be updated with find, if record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public bool InsertOrUpdate(Mpsd03 commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record on a hit and clears it on a miss. testObject keeps the caller's values
            // for the write, and Update then rewrites the record that GetEqual positioned on.
            var testObject = new Mpsd03();
            testObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref testObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref testObject) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Performs Save method and locks using Multilock.
        /// </summary>
        /// <param name="commonObject">the object to be updated with find, if record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus SaveAndLockMulti(Mpsd03 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BlockMultiRecordLock);
        }

        /// <summary>
        /// Performs Save method and locks using Singlelock.
        /// </summary>
        /// <param name="commonObject">the object to be updated with find, if record is found.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public BtrStatus SaveAndLockSingle(Mpsd03 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BlockSingleRecordLock);
        }

        /// <summary>
        /// Updates the current record with parameter object in the database.
        /// </summary>
        public BtrStatus Update(ref Mpsd03 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This rewrites the record at the current position, so a successful find must have
            // positioned the file first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record based on the existence of the record.
        /// </summary>
        /// <param name="commonObject">The object to be inserted of updated.</param>
        /// <param name="keyNumber">The key number to apply to insert/update lock parameters.</param>
        /// <param name="lockType">The type of lock to apply.  Must be BlockMultiRecordLock, BlockSingleRecordLock, or -1 for no lock.</param>
        /// <returns></returns>
        private BtrStatus Save(Mpsd03 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only these three values are accepted, so a caller cannot pass some other operation
            // code through as a lock.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.BlockSingleRecordLock && lockType != BtrOpCode.BlockMultiRecordLock)
                throw new ArgumentOutOfRangeException("lockType");

            // Save does no lookup of its own. The status left by the previous call on this
            // instance picks the branch. A successful find just before Save means the found record
            // is updated. Any other status, including a failed lock or delete, means the buffer is
            // inserted as a new record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //  If the record exists, update it.  Otherwise, insert it.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                //  If lock parameters have been passed as arguments, attempt to lock the record.
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locks are requested only after a successful insert, never after an update.
                    // The lock call overwrites _btrStatus, so Save then returns the lock status
                    // rather than the insert status. A held lock raises RecordLockedException out
                    // of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.BlockSingleRecordLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.BlockMultiRecordLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion Zalvero Btrieve Insert, Update, Delete Methods

        #region Zalvero Btrieve Lock Methods

        /// <summary>
        /// Perform specified row lock.
        /// </summary>
        /// <param name="commonObject">The object to apply the lock to.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public bool LockMultiRecord(ref Mpsd03 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds the record buffer as the call left it. RecordWasLocked is checked before the
            // status, so a held lock surfaces as an exception and other failures as false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //  If the record or the file is locked, throw an exception.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            
            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Perform specified row lock.
        /// </summary>
        /// <param name="commonObject">the object to apply the lock to.</param>
        /// <param name="keyNumber">Number of the key to check for equality.</param>
        public bool LockSingleRecord(ref Mpsd03 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // As in LockMultiRecord, the buffer comes back regardless of status, and a held lock
            // throws rather than returning false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //  If the record or the file is locked, throw an exception.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion Zalvero Btrieve Lock Methods
    }
}
