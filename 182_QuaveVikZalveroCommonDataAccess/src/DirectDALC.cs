namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// Provides data access methods for a specific data object - used to safely separate the data layer from the object layer
    /// </summary>
    public class DirectDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Instantiates an instance of this class without opening a file.
        /// </summary>
        public DirectDALC()
        {
            // Intentionally left blank.
        }

        /// <summary>
        /// Instantiates an instance of this class and opens the file specified.
        /// </summary>
        /// <param name="datFileName">Path and name of the Btrieve DAT file to open.</param>
        /// <param name="userId">The ID of the user accessing the data.</param>
        /// <param name="enableTimestamp">Indicates whether or not the timestamp should be updated.</param>
        /// <param name="accessMode">The BtrFileMode to determine what type of access rights should be used to open the file..</param>
        /// <param name="cacheTimeout">The time, in milliseconds, that cached data will remain available.</param>
        /// <param name="systemId">The ID of the CAD system that instantiated this class.</param>
        public DirectDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile leaves its result in _btrStatus. A missing file becomes a
            // FileNotFoundException, and any other failure becomes an IOException that carries the
            // status.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Public/Protected Methods

        /// <summary>
        /// Opens a Btrieve DAT file.
        /// </summary>
        /// <param name="datFileName">The path and name of the Btrieve DAT file to open.</param>
        /// <param name="accessMode">The BtrFileMode to determine what type of access rights should be used to open the file.</param>
        /// <param name="cacheTimeout">The time, in milliseconds, that cached data will remain available.</param>
        /// <param name="enableTimestamp">Indicates whether or not the timestamp should be updated.</param>
        /// <param name="userId">The ID of the user accessing the data.</param>
        /// <param name="systemId">The ID of the CAD system that instantiated this class.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments are passed unchanged to the base overload and must stay
            // in the order it expects.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 617, 595, 599, -1, 587, 606, 610, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Returns true if a record was located by the specified key number.
        /// </summary>
        /// <param name="commonObject">The common object containing the keys of the object to locate.</param>
        /// <param name="keyNumber">The key number of the record to read.</param>
        /// <returns>True if successful.</returns>
        public bool Exists(ref Direct commonObject, short keyNumber = 0)
        {
            // On a hit commonObject holds the stored record and that record becomes current; on a
            // miss commonObject is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a Btrieve GetEqual operation.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.  Also provides key values to use for the equality operation.</param>
        /// <param name="keyNumber">The key number to use for searching.</param>
        /// <returns>True if the record was located; otherwise false.</returns>
        public bool Get(ref Direct commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Every other status, including errors unrelated to a
            // missing key, returns false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets a record from the DAT file that matches a given key value.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.  Also provides key values to use for the equality operation.</param>
        /// <param name="keyNumber">The key number to use for the GetEqual operation.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GetEqual(ref Direct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.KeyEqualsValue, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record of a Btrieve file.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.</param>
        /// <param name="keyNumber">The key number to be used to determine sort order of the records.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GetFirst(ref Direct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record whose key is greater than a specified value
        /// </summary>
        /// <param name="commonObject">The object data to be returned.  Also provides key values to use for the Greater operation.</param>
        /// <param name="keyNumber">The key number to use for determining what record to get.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GetGreater(ref Direct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.KeyGreaterThanValue, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record which has a key greater than or equal to a specified value.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.  Also provides key values to use for the GreaterOrEqual operation.</param>
        /// <param name="keyNumber">The key number to use for determining what record to get.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GetGreaterOrEqual(ref Direct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.KeyEqualsOrGreaterThanValue, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record of a Btrieve file.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.</param>
        /// <param name="keyNumber">The key number to use for sorting.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GetLast(ref Direct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record whose key is less than a specified value.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.  Also provides key values to use for the Less operation.</param>
        /// <param name="keyNumber">The key number to use for determining what record to get.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GetLess(ref Direct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.KeyLessThanValue, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record which has a key less than or equal to a specified value.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.  Also provides key values to use for the LessOrEqual operation.</param>
        /// <param name="keyNumber">The key number to use for determining what record to get.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GetLessOrEqual(ref Direct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.KeyLessThanOrEqualsValue, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of objects matching the values specified in an object.
        /// Wildcards in the keys of the object passed indicate that multiple objects will be returned.
        /// </summary>
        /// <param name="commonObject">The object of type T with key values used for the selection criteria.</param>
        /// <param name="keyNumber">The key number to use for determining what records to get.</param>
        /// <returns>A List of objects of type Direct</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">The keyNumber provided is not valid.</exception>
        /// <exception cref="System.ArgumentNullException">The commonObject provided was null.</exception>
        public List<Direct> GetList(Direct commonObject, short keyNumber)
        {
            // -1 is allowed and means "every record"; any other negative key is rejected before
            // the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var objects = new List<Direct>();

            bool keepGoing = true;
            // Set the current record.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            { // We expect a class definition if selecting on other keys.
                // Only the whole-file listing can run without a search object. Every keyed case
                // reads its match values from commonObject.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's key fields go into the record buffer so GetGreaterOrEqual starts at
                // the first record whose key is at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Records come back in key order, so matches form one run. The loop stops at the first
            // record that differs. For example, a State of "TX" lists every TX record and stops at
            // the first "UT". If the first record found already differs, the list is empty.
            while (_btrStatus == BtrStatus.NoError && keepGoing)
            {
                using (var temp = new Direct())
                {
                    temp.tRecBuffer = _datFile.Record.ValueRaw;
                    // A key above 5 is only rejected once a record has been read. If positioning
                    // fails first, an empty list is returned instead of an exception.
                    switch (keyNumber)
                    {
                        case -1:
                            objects.Add(GetRecordData());

                            break;
                        case 0: // IdSeq
                            // Comparisons ignore case and surrounding blanks, so " ab " matches
                            // "AB".
                            if (temp.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                // A blank Seq lists every record for the ID. A non-blank Seq stops
                                // the walk at the first record whose Seq differs, so only the run
                                // with that ID and Seq is returned.
                                if (temp.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    keepGoing = false;
                                    // This break leaves only the switch; keepGoing is what ends
                                    // the loop.
                                    break;
                                }
                                objects.Add(GetRecordData());
                            } //if 
                            else
                            {
                                keepGoing = false;
                            } //else
                            break;
                        case 1: // State
                            if (temp.State.Trim().ToUpper() == commonObject.State.Trim().ToUpper())
                            {
                                objects.Add(GetRecordData());
                            } //if 
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        case 2: // Zip
                            if (temp.Zip.Trim().ToUpper() == commonObject.Zip.Trim().ToUpper())
                            {
                                objects.Add(GetRecordData());
                            } //if 
                            else
                            {
                                keepGoing = false;
                            } //else
                            break;
                        case 3: // LastFirst
                            // Only the last name is compared, so every first name under that last
                            // name is listed.
                            if (temp.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                objects.Add(GetRecordData());
                            } //if 
                            else
                            {
                                keepGoing = false;
                            } //else
                            break;
                        case 4: // Business
                            if (temp.Business.Trim().ToUpper() == commonObject.Business.Trim().ToUpper())
                            {
                                objects.Add(GetRecordData());
                            } //if 
                            else
                            {
                                keepGoing = false;
                            } //else
                            break;
                        case 5: // FirstLast
                            // Only the first name is compared, so every last name under that first
                            // name is listed.
                            if (temp.FirstName.Trim().ToUpper() == commonObject.FirstName.Trim().ToUpper())
                            {
                                objects.Add(GetRecordData());
                            } //if 
                            else
                            {
                                keepGoing = false;
                            } //else
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // Position the current record to the next sequential record based on the sort order.
                _btrStatus = keyNumber == -1 ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
            }

            return objects;
        }

        /// <summary>
        /// Gets the next record of a Btrieve file.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.  Also provides key values to use for sorting.</param>
        /// <param name="keyNumber">The key number to be used to get the next record for.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GetNext(ref Direct commonObject, short keyNumber = 0)
        {
            // Moves on from the current position along keyNumber, so the record must first be
            // reached with a Get on that same key.
            return ExecuteBtrieveGetOperation(BtrOpCode.KeyGreaterThanValueAlt, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record of a Btrieve file.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.  Also provides key values to use for sorting.</param>
        /// <param name="keyNumber">The key number to be used to get the previous record for.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GetPrevious(ref Direct commonObject, short keyNumber = 0)
        {
            // Moves back from the current position along keyNumber, so the record must first be
            // reached with a Get on that same key.
            return ExecuteBtrieveGetOperation(BtrOpCode.KeyLessThanValueAlt, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a bookmark to set the current record.  Returns an error if the bookmark has not been set.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus GoToBookMark(ref Direct commonObject)
        {
            // With no bookmark set, InvalidRecAddress is returned and commonObject is left
            // unchanged rather than cleared.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back using the key stored with the bookmark, which makes it
                // current on that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            _btrStatus = BtrStatus.InvalidRecAddress;
            // Bookmark is not set
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record of a Btrieve file based on the current file position.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus StepFirst(ref Direct commonObject)
        {
            // Step operations follow physical order and ignore keys; the 0 passed here is not
            // used.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the last record of a Btrieve file based on the current file position.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus StepLast(ref Direct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the next record of a Btrieve file based on the current file position.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus StepNext(ref Direct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the previous record of a Btrieve file based on the current file position.
        /// </summary>
        /// <param name="commonObject">The object data to be returned.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus StepPrevious(ref Direct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets a reference to a local object containing the current record data.
        /// </summary>
        /// <returns>A Direct object reference containing the Btrieve record data.</returns>
        private Direct GetRecordData()
        {
            var o = new Direct();
            o.tRecBuffer = _datFile.Record.ValueRaw;
            return o;
        }

        /// <summary>
        /// Executes a Btrieve record retrieval operation and stores the resulting Btrieve record bytes in the common object.
        /// </summary>
        /// <param name="operation">The Btrieve operation code.</param>
        /// <param name="commonObject">The common object used to store the record bytes.</param>
        /// <param name="keyNumber">(optional) The Btrieve key number.</param>
        /// <returns>The result of the operation in terms of a BtrStatus.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Direct commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so the keyed operations read their search values
            // from it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.KeyEqualsValue:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.KeyGreaterThanValue:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.KeyEqualsOrGreaterThanValue:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.KeyLessThanValue:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.KeyLessThanOrEqualsValue:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.KeyGreaterThanValueAlt:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.KeyLessThanValueAlt:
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
            // On success the caller's object is overwritten with the record found. On any failure
            // it is cleared, so no data from an earlier record remains in it.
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

        #endregion

        #region Insert, Update, Clear, ...

        /// <summary>
        /// Removes the last record read from the DAT file.
        /// </summary>
        /// <param name="commonObject">The object data to be deleted.  Key values are used to determine which record to delete.</param>
        /// <param name="keyNumber">The key number to use for determining what record to delete.</param>
        /// <returns>True if successfully deleted; else false.</returns>
        public bool Delete(Direct commonObject, short keyNumber = 0)
        {
            // Exists makes the matched record the current one, and DeleteLast removes whatever was
            // read last. No other read may come between the two calls.
            if (Exists(ref commonObject, keyNumber))
            {
                // On a miss, Get has already cleared commonObject and false is returned without
                // deleting anything.
                _btrStatus = DeleteLast(); //Delete the last record read from the DAT file
                return _btrStatus == BtrStatus.NoError;
            }
            return false;
        }

        /// <summary>
        /// Inserts a record into a Btrieve file based on the field values in the provided object.
        /// </summary>
        /// <param name="commonObject">The object data to be inserted.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus Insert(ref Direct commonObject)
        {
            // The caller's field values become the new record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back only on success. After a failed insert the caller's object
            // still holds the values it was given.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record based on whether or not the given object already exists in the database.
        /// </summary>
        /// <param name="commonObject">The object data to be inserted/updated.  Also provides key values to use for sorting.</param>
        /// <param name="keyNumber">The key number to be used to determine if the object exists.</param>
        /// <returns>True if successful; else false.</returns>
        public bool InsertOrUpdate(Direct commonObject, short keyNumber = 0)
        {
            var cache = new Direct();
            // cache is taken before Exists runs. Exists writes the stored record into
            // commonObject, or clears it on a miss, and the caller's values are what must be
            // written.
            cache.tRecBuffer = commonObject.tRecBuffer;
            // A hit also makes the stored record current, which Update needs.
            if (Exists(ref commonObject, keyNumber))
            {
                //Attempt to Update the record in the file if it already exists
                return (Update(ref cache) == BtrStatus.NoError);
            }
            //Attempt to Insert the object as a new record if it does not already exist in the file
            return (Insert(ref cache) == BtrStatus.NoError);
        }

        /// <summary>
        /// Saves and locks the object's data for editing - one record at a time. Unlock must be called when done.
        /// </summary>
        /// <param name="commonObject">The object data to be inserted/updated/saved/locked.  Also provides key values to use for sorting.</param>
        /// <param name="keyNumber">The key number to be used to determine if the object exists.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus SaveAndLockMulti(Direct commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord_MultiFile);
        }

        /// <summary>
        /// Saves and locks the object's data for editing - one record at a time.  Unlock must be called when done.
        /// </summary>
        /// <param name="commonObject">The object data to be inserted/updated/saved/locked.  Also provides key values to use for sorting.</param>
        /// <param name="keyNumber">The key number to be used to determine if the object exists.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus SaveAndLockSingle(Direct commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Updates a record in a Btrieve file based on the field values in the provided object.
        /// </summary>
        /// <param name="commonObject">The object data used to update the record.  Also provides key values to use for sorting.</param>
        /// <returns>A BtrStatus.</returns>
        public BtrStatus Update(ref Direct commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the current record, so a successful read of that record must
            // come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Convenience method to save a record to the DAT file.
        /// </summary>
        /// <param name="commonObject">The object data to be inserted/updated/saved.  Also provides key values to use for sorting.</param>
        /// <param name="keyNumber">The key number to be used to determine if the object exists.</param>
        /// <param name="lockType">The type of lock to perform.</param>
        /// <returns>A BtrStatus.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if invalid lock type is specified.</exception>
        private BtrStatus Save(Direct commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // The lock type is checked before the record buffer is touched, so an invalid value
            // leaves the file buffer and status as they were.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockSingleRecord_MultiFile)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends on the status left by the last operation on
            // this instance. The caller should run a Get on the record just before. NoError
            // updates that current record; any other status, for example key not found, inserts a
            // new one.
            if (_btrStatus == BtrStatus.NoError)
            {
                //Attempt to Update the record in the file if it already exists
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                //Attempt to Insert the object as a new record if it does not already exist in the file
                _btrStatus = _datFile.InsertRecord();
                // A lock is only requested after a successful insert; the update branch takes no
                // lock here. When a lock is requested, its status replaces the insert status in
                // _btrStatus. Save then returns the lock result, and a RecordLockedException
                // passes straight out.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockSingleRecord_MultiFile:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion

        #region Record Locking

        /// <summary>
        /// Gets an exclusive lock on the record. Use unlock after finishing your updates.
        /// If another process has the record locked this will throw a RecordLockedException.
        /// RecordLockedException.File is the name of the file the record belongs to
        /// RecordLockedException.User is the user that locked the record
        /// RecordLockedException.TerminalID is the computer name that locked the record
        /// </summary>
        /// <param name="commonObject">The object to lock.</param>
        /// <param name="keyNumber">The key describing the current record.</param>
        /// <returns>Returns True if the status is NoError.</returns>
        /// <exception cref="RecordLockedException">RecordLockedException thrown if record is already locked by another process.</exception>
        public bool LockMultiRecord(ref Direct commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back before the lock check, so the caller sees what the engine
            // returned even when the exception is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held elsewhere becomes an exception. Other failures only come back as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets an exclusive lock on the record. Use unlock after finishing your updates.
        /// If another process has the record locked this will throw a RecordLockedException.
        /// RecordLockedException.File is the name of the file the record belongs to
        /// RecordLockedException.User is the user that locked the record
        /// RecordLockedException.TerminalID is the computer name that locked the record
        /// </summary>
        /// <param name="commonObject">The object to lock.</param>
        /// <param name="keyNumber">The key describing the current record.</param>
        /// <returns>Returns True if the status is NoError.</returns>
        /// <exception cref="RecordLockedException">RecordLockedException thrown if record is already locked by another process.</exception>
        public bool LockSingleRecord(ref Direct commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back before the lock check, so the caller sees what the engine
            // returned even when the exception is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held elsewhere becomes an exception. Other failures only come back as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }

        #endregion
    }
}
