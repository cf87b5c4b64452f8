using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for Oldveh records in one record-manager file. Every operation stores its result
    /// in _btrStatus, and some members such as Save act on that stored value rather than running a
    /// lookup of their own.
    /// </summary>
    public class OldvehDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Initializes the class without opening the DAT file.  Call "OpenFile" to open the DAT file.
        /// </summary>
        public OldvehDALC()
        {
        }

        /// <summary>
        /// Initializes the class and opens the specified DAT file using the specified cache timeout and btrieve timestamp setting.
        /// </summary>
        /// <param name="datFileName">The location of the DAT file to open.</param>
        /// <param name="userId">The id of the user who is opening the file for btrieve auditing.</param>
        /// <param name="enableTimestamp">Whether or not btrieve auditing should be enabled.</param>
        /// <param name="accessMode">The access mode to be used when opening the file (Normal, Locked, or Read/Only).</param>
        /// <param name="cacheTimeout">The scheduled cache timeout of the DAT file to be used if caching will be used.</param>
        /// <param name="systemId">The name of client machine for btrieve auditing.</param>
        /// <exception cref="System.IO.IOException">Thrown if the DAT file open operation reports a non-zero btrieve status code</exception>
        /// <exception cref="System.IO.FileNotFoundException">Thrown if the specified DAT file cannot be found</exception>
        public OldvehDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
        {
            // The status is checked right after opening, so a constructed instance always has an
            // open file. FileNotFound gets its own exception type, and any other non-success
            // status raises IOException with the status in the message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break; //success!
                case BtrStatus.FileNotFound:
                    String message = String.Format("Could not find DAT file.");
                    throw new FileNotFoundException(message, datFileName);
                default:
                    //if any other code was returned, abort with a descriptive message!
                    throw new IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
            }
        }

        #endregion Constructors

        #region Open And Exist Methods
        /// <summary>
        /// Opens the DAT file at the specified location with the specified btrieve timestamp setting.
        /// </summary>
        /// <param name="datFileName">The location of the DAT file.</param>
        /// <param name="userId">The id of the user who is opening the file for btrieve auditing.</param>
        /// <param name="enableTimestamp">Whether or not btrieve auditing should be enabled.</param>
        /// <param name="accessMode">The access mode for the file: Normal, Locked, ReadOnly</param>
        /// <param name="cacheTimeout">The cache timeout when opening the file with a data cache enabled.</param>
        /// <param name="systemId">The name of client machine for btrieve auditing.</param>
        /// <returns>Returns the btrieve status code for the operation.</returns>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The result is stored in _btrStatus as well as returned, so a later Save sees the
            // open status if no other operation runs in between.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks to see if the specified object exists in the DAT file using the specified key number.
        /// </summary>
        /// <param name="commonObject">The common object</param>
        /// <param name="keyNumber">The key number to use when looking for the object.</param>
        public Boolean Exists(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            // This check still moves the file position and, because the object is passed by ref,
            // replaces its record with the stored one on a hit and clears it on a miss.
            return Get(ref commonObject, keyNumber);
        }
        #endregion

        #region GET Methods

        /// <summary>
        /// Gets an object from the DAT file based on the key number in the specified key and the key value specified in the common object's key buffer.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>True if the common object was found and false if it was not.</returns>
        public Boolean Get(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Success, including errors that are not a simple miss, reads as
            // "not found".
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets an object from the DAT file based on the key number in the specified key and the key value specified in the common object's key buffer.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus GetEqual(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the DAT file using the specified index number.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus GetFirst(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object from the DAT file based on the key number in the specified key and the key value specified in the common object's key buffer.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>
        /// Returns status code indicating success or failure (see BtrStatus class).
        /// </returns>
        public BtrStatus GetGreater(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object from the DAT file based on the key number in the specified key and the key value specified in the common object's key buffer.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>
        /// Returns status code indicating success or failure (see BtrStatus class).
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Gets the last record in the DAT file using the specified index number.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus GetLast(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object from the DAT file based on the key number in the specified key and the key value specified in the common object's key buffer.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>
        /// Returns status code indicating success or failure (see BtrStatus class).
        /// </returns>
        public BtrStatus GetLess(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object from the DAT file based on the key number in the specified key and the key value specified in the common object's key buffer.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>
        /// Returns status code indicating success or failure (see BtrStatus class).
        /// </returns>
        public BtrStatus GetLessOrEqual(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of objects using the specified key beginning with the key buffer of the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object specifying the key buffer.</param>
        /// <param name="keyNumber">The key number to be used. Using -1 returns all records without comparing keys.</param>
        /// <returns>A list of objects.  If no objects are found then an empty list (not null) is returned.</returns>
        public List<Oldveh> GetList(Oldveh commonObject, Int16 keyNumber)
        {
            // -1 means a full scan on key 0 with no comparison; anything below -1 is rejected.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<Oldveh> list = new List<Oldveh>();
            Boolean fullKeyMatch = true;

            if (keyNumber == -1) //NOKEY, we begin with the GetFirst, subsequent calls there are looking for GetNext
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                // commonObject is required only for a keyed search; with -1 it is never read and
                // may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's record buffer supplies the search key value for GetGreaterOrEqual.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer; ;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The start is positioned at the first key greater than or equal to the request, and
            // records then come back in key order. The first non-matching record ends the run,
            // because no later record can match again.
            while (_btrStatus == BtrStatus.Success && fullKeyMatch)
            {
                using (Oldveh foundObject = new Oldveh())
                {
                    foundObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case 0: // Compare and add the record, if it is requested by the caller
                            // Key 0 matches on E1 and E2, trimmed and case-insensitive. A blank
                            // requested E2 matches any E2; for example, a request of E1 "ab " and
                            // E2 "" accepts a stored "AB"/"X", while a requested E2 of "X" stops
                            // at a stored "AB"/"Y".
                            if (foundObject.E1.Trim().ToUpper() == commonObject.E1.Trim().ToUpper())
                            {
                                if (foundObject.E2.Trim().ToUpper() != commonObject.E2.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.E2.Trim()))
                                {
                                    fullKeyMatch = false;
                                    // This break leaves only the switch, not the while; the loop
                                    // ends because fullKeyMatch is now false.
                                    break; //our keybuffer doesn't match the requested one.
                                }
                                list.Add(GetRecordData()); //if we got a full key match
                            }
                            else
                            {
                                fullKeyMatch = false;
                                break; //our keybuffer doesn't match the requested one.
                            }
                            break;

                        case -1: //NOKEY, no need to compare, just add to the list!
                            list.Add(GetRecordData());
                            break;

                        default:
                            // Keys above 0 are not supported for listing. The exception is raised
                            // only when the first lookup finds a record, so if nothing is found
                            // the call returns an empty list instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // The scan advances on the same index it started on, so the list follows that
                // index's order.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }
            // When no record is found or matches, the list is empty, not null.
            return list;
        }

        /// <summary>
        /// Gets the next object from the DAT file based on the key number in the specified key and the key value specified in the common object's key buffer.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>
        /// Returns status code indicating success or failure (see BtrStatus class).
        /// </returns>
        public BtrStatus GetNext(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous object from the DAT file based on the key number in the specified key and the key value specified in the common object's key buffer.
        /// </summary>
        /// <param name="commonObject">Contains the key value to find and holds the returned data from the DAT.</param>
        /// <param name="keyNumber">The key number to be used when searching for the common object in the DAT file.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus GetPrevious(ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a specified object from the DAT file using the bookmark and bookmark key property assigned to the current opened instance of the DAT..
        /// </summary>
        /// <param name="commonObject">Holds the returned data from the DAT.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus GoToBookMark(ref Oldveh commonObject)
        {
            // The bookmark is held by the open file, not by this call, so it must have been set
            // earlier on the same instance.
            if (_datFile.BookmarkIsSet)
            {
                // The lookup uses the bookmark's own key, so later GetNext or GetPrevious calls
                // continue on that index.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            else
            {
                // Without a bookmark no file call is made and, unlike the other failure paths,
                // commonObject is left unchanged.
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Gets a specified object from the DAT file.  It uses "Step First" instead of "Get First" so that you can 
        /// scan across records using GetNext and GetPrevious.
        /// </summary>
        /// <param name="commonObject">Holds the returned data from the DAT.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus StepFirst(ref Oldveh commonObject)
        {
            // Step operations move in physical record order, so no key number is taken.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets a specified object from the DAT file.  It uses "Step Last" instead of "Get Last" so that you can 
        /// scan across records using GetNext and GetPrevious.
        /// </summary>
        /// <param name="commonObject">Holds the returned data from the DAT.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus StepLast(ref Oldveh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets a specified object from the DAT file.  It uses "Step Next" so that you can 
        /// scan across records using GetNext and GetPrevious.
        /// </summary>
        /// <param name="commonObject">Holds the returned data from the DAT.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus StepNext(ref Oldveh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets a specified object from the DAT file.  It uses "Step Previous" so that you can 
        /// scan across records using GetNext and GetPrevious.
        /// </summary>
        /// <param name="commonObject">Holds the returned data from the DAT.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus StepPrevious(ref Oldveh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private Oldveh GetRecordData()
        {
            Oldveh commonObject = new Oldveh();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Oldveh commonObject, Int16 keyNumber = 0)
        {
            // The object's buffer is loaded first because keyed operations read their search key
            // from the current record; Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here makes no file call, so the status from the previous
            // operation is returned and decides whether the object is filled or cleared.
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
                case BtrOpCode.GetGreaterThanOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessThanOrEqual:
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

            // On success the object receives the found record; on any failure its record is
            // cleared, so callers never see stale data after a miss.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }
        #endregion

        #region INSERT, UPDATE, DELETE, And SAVE Methods

        /// <summary>
        /// Deletes the specified object indexed by the specified key number if it exists.
        /// </summary>
        /// <param name="commonObject">The key buffer that will be used when checking for the existence of the object.</param>
        /// <param name="keyNumber">The key number that will be used when checking for the existence of the object.</param>
        /// <returns>True if the object exists and was deleted.  False if the object wasn't found and wasn't deleted.</returns>
        public Boolean Delete(Oldveh commonObject, Int16 keyNumber = 0)
        {
            Boolean deleted = false;

            // Deletion happens only after the key lookup succeeds; a missing record returns false
            // without any delete call.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                    deleted = true;
                else
                    deleted = false;
            }
            else
                deleted = false;

            return deleted;
        }

        /// <summary>
        /// Inserts the specified object into the DAT file.
        /// </summary>
        /// <param name="commonObject">The object to insert.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus Insert(ref Oldveh commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The object's buffer is replaced only on success; after a failed insert it keeps the
            // values the caller passed.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or Updates the common object in the DAT file as needed.
        /// </summary>
        /// <param name="commonObject">The common object to insert or update.</param>
        /// <returns>True if the insert or update succeeded, false otherwise.</returns>
        public Boolean InsertOrUpdate(Oldveh commonObject, Int16 keyNumber = 0)
        {
            // The copy is taken before Exists runs, because Exists passes commonObject by ref and
            // overwrites its buffer with the stored record on a hit or clears it on a miss. The
            // write then uses the caller's values held in tempObj.
            Oldveh tempObj = new Oldveh(); //update & insert should not change the state of the passed-in object, so we operate on a temp
            tempObj.tRecBuffer = commonObject.tRecBuffer;
            Boolean success = false;
            if (Exists(ref commonObject, keyNumber))
            {
                // The update follows the successful lookup on the same key, so it acts on the
                // record that lookup found.
                success = (Update(ref tempObj) == BtrStatus.Success);
            }
            else
            {
                success = (Insert(ref tempObj) == BtrStatus.Success);
            }
            return success;
        }

        /// <summary>
        /// If the object exists the current object will be updated. Otherwise, the object will be inserted.  A multi (non-exclusive) lock will be put on the object.
        /// </summary>
        /// <param name="commonObject">Object containing the record to be updated.</param>
        /// <param name="keyNumber">The key number to be used when attempting to lock the record.</param>
        /// <returns>A status which may indicate success or failure (see BtrStatus class).</returns>
        public BtrStatus SaveAndLockMulti(Oldveh commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertErLock);
        }

        /// <summary>
        /// If the object exists the current object will be updated. Otherwise, the object will be inserted.  An exclusive lock will be put on the object.
        /// </summary>
        /// <param name="commonObject">Object containing the record to be updated.</param>
        /// <param name="keyNumber">The key number to be used when attempting to lock the record.</param>
        /// <returns>A status which may indicate success or failure (see BtrStatus class).</returns>
        public BtrStatus SaveAndLockSingle(Oldveh commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertSingleLock);
        }

        /// <summary>
        /// Updates the object in the DAT file that has a key that matches the key in the specified struct.
        /// </summary>
        /// <param name="commonObject">The object to update.</param>
        /// <returns>Returns status code indicating success or failure (see BtrStatus class).</returns>
        public BtrStatus Update(ref Oldveh commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The object's buffer is replaced only on success; after a failed update it keeps the
            // values the caller passed.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the common object using the specified key and lock the record in any other instances of the class
        /// </summary>
        /// <param name="commonObject">Object containing the record to be updated.</param>
        /// <param name="keyNumber">The key number to be used when attempting to lock the record.</param>
        /// <param name="lockType">The lock to be placed on the record after an insert: NORMAL, InsertSingleLock or InsertErLock.</param>
        /// <returns>A status which may indicate success, a warning or an error.</returns>
        private BtrStatus Save(Oldveh commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NORMAL)
        {
            // Only these three values are accepted, and NORMAL inserts or updates without a lock.
            // Any other opcode throws before the buffer or the file is touched.
            if ((lockType != BtrOpCode.NORMAL)
                && (lockType != BtrOpCode.InsertSingleLock)
                && (lockType != BtrOpCode.InsertErLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the previous operation on this
            // instance, not from a fresh lookup. A successful GetEqual or Exists just before the
            // call makes this an update; any failed status, including one from an unrelated call,
            // makes it an insert.
            if (_btrStatus == BtrStatus.Success) //Found record
                _btrStatus = _datFile.UpdateRecord(-1);
            else //not found, need to insert
            {
                _btrStatus = _datFile.InsertRecord();
                // Only a new insert is locked; an update path returns without locking. The lock
                // call overwrites _btrStatus, so after a locked insert the returned status is the
                // lock's status, not the insert's.
                if (_btrStatus == BtrStatus.Success) // record was inserted, now we need to lock it if requested
                    switch (lockType)
                    {
                        case BtrOpCode.InsertSingleLock:
                            // The Boolean result is ignored here; a record held by someone else
                            // surfaces as RecordLockedException from the lock method, and other
                            // lock failures show only in the returned status.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertErLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Lock the current record for editing so that other user cannot edit it. (Multi Record Exclusive Lock)
        /// The DAT file and index must have been opened with LockingOn = true
        /// </summary>
        /// <param name="commonObject">The object to lock</param>
        /// <param name="keyNumber">The key number for the current index</param>
        /// <returns>Returns a boolean indicating success or failure</returns>
        public Boolean LockMultiRecord(ref Oldveh commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whether or not the lock succeeded, so the object shows
            // whatever the file returned for this attempt.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record or file held by another user throws instead of returning false; any other
            // non-success status returns false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Lock the current record for editing so that other user cannot edit it. (Single Record Exclusive Lock)
        /// The DAT file and index must have been opened with LockingOn = true
        /// </summary>
        /// <param name="commonObject">The object to lock</param>
        /// <param name="keyNumber">The key number for the current index</param>
        /// <returns>Returns a boolean indicating success or failure</returns>
        public Boolean LockSingleRecord(ref Oldveh commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whether or not the lock succeeded, so the object shows
            // whatever the file returned for this attempt.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record or file held by another user throws instead of returning false; any other
            // non-success status returns false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return (_btrStatus == BtrStatus.Success);
        }
        #endregion
    }
}
