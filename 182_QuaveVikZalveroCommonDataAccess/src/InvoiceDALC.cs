using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Class Definition

    /// <summary>
    /// Represents a manager class used to open, close and accessing the Btrieve File 'Invoice'.
    /// </summary>
    public class InvoiceDALC : _BaseDALC
    {
        /* These values represent the corresponding index in the key array stored in the QuaveVik.Zalvero.Database.BaseDatFile. */
        #region Enums

        private enum Keys : int
        {
            /// <summary>
            /// Each value is the key number handed to the data file, so this order must match the
            /// file's key order. InvoiceNumber is 0 and StatusKey is 4.
            /// </summary>
            InvoiceNumber = 0, //'INVOICE_NUMBER_Key'
            DateBilled,        //'DATE_BILLED_Key
            CustomerKey,       //'CUSTOMER_Key
            LastMaintKey,      //'LAST_MAINT_Key
            StatusKey          //'STATUS_Key
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InvoiceDALC"/> class.
        /// </summary>
        public InvoiceDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvoiceDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the file.</param>
        /// <param name="userId">The UserId for the currently logged in station.</param>
        /// <param name="enableTimestamp">Enable record timestamping when creating and updating records.</param>
        /// <param name="accessMode">The access mode for the DAT file</param>
        /// <param name="cacheTimeout"> </param>
        /// <param name="systemId">The SystemId for where the txn is coming from</param>
        public InvoiceDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                              BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The parameterless constructor opens nothing. OpenFile must be called before any
            // other member is used.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file becomes FileNotFoundException and any other non-success status
            // becomes IOException carrying that status, so a constructed instance always has the
            // file open.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Properties

        #endregion

        #region Methods

        #region OpenCLose

        /// <summary>
        /// Opens the specified DAT file name.
        /// </summary>
        /// <param name="datFileName">Name of the file w/no path.</param>
        /// <param name="accessMode">The btrieve file access mode.</param>
        /// <param name="cacheTimeout">The cache timeout for the btrieve file</param>
        /// <param name="enableTimestamp">Enable record timestamping when creating and updating records.</param>
        /// <param name="userId">Optional UserId for the currently logged in usr</param>
        /// <param name="systemId">The SystemId for where the txn is coming from</param>
        /// <returns>The Btrieve status code associated with the file open request.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                     int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The trailing values are passed unchanged to the base overload together with the
            // caller's settings. The returned status is also kept in _btrStatus for the
            // constructor's checks.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 187, 195, 199, -1, 206, 214, 218, -1);
            return _btrStatus;
        }

        #endregion OpenCLose

        #region COM only Btrieve Getters

        /// <summary>
        /// Determines whether this instance exists using the specified common object.
        /// </summary>
        /// <param name="commonObject">The invoice object.</param>
        /// <param name="keyNumber">The key number to use for the equality search</param>
        /// <returns>True if exists, otherwise false</returns>
        public bool Exists(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            // Same lookup as Get, including its side effect: the object receives the stored record
            // on a hit and is cleared on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified btrieve common object.
        /// </summary>
        /// <param name="commonObject">The btrieve common object.</param>
        /// <param name="keyNumber">The key number to use for the equality search</param>
        /// <returns>
        /// True if we found the record, otherwise false
        /// </returns>
        public bool Get(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            // Any status other than Success, locks and errors included, reads as not found.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Gets record using the equality operator
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use for the equality search</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first.
        /// </summary>
        /// <param name="commonObject">A reference to a common object, where data is populated from DAT record.</param>
        /// <param name="keyNumber">The key number to use for the get.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        public BtrStatus GetFirst(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater.
        /// </summary>
        /// <param name="commonObject">A reference to a common object, where data is populated from DAT record.</param>
        /// <param name="keyNumber">The key number to use for the get.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        public BtrStatus GetGreater(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater or equal.
        /// </summary>
        /// <param name="commonObject">A reference to a common object, where data is populated from DAT record.</param>
        /// <param name="keyNumber">The key number to use for the get.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last.
        /// </summary>
        /// <param name="commonObject">A reference to a common object, where data is populated from DAT record.</param>
        /// <param name="keyNumber">The key number to use for the get.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        public BtrStatus GetLast(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less.
        /// </summary>
        /// <param name="commonObject">A reference to a common object, where data is populated from DAT record.</param>
        /// <param name="keyNumber">The key number to use for the get.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        public BtrStatus GetLess(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less or equal.
        /// </summary>
        /// <param name="commonObject">A reference to a common object, where data is populated from DAT record.</param>
        /// <param name="keyNumber">The key number to use for the get.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        public BtrStatus GetLessOrEqual(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records for the specified parameters.
        /// </summary>
        /// <param name="commonObject">The CommonObject to use in the Get operations.</param>
        /// <param name="keyNumber">The key to use with the "GetEqual".  Pass -1 to get all records.</param>
        /// <returns>List of CommonObjects of Type T</returns>
        public List<Invoice> GetList(Invoice commonObject, short keyNumber)
        {
            const int keyForAll = -1;

            // -1 means all records. Any other negative key is rejected here, but a key above
            // StatusKey is only rejected by the switch once a record has been read, so on an empty
            // file or an early miss it returns an empty list.
            if ((keyNumber < keyForAll))
                throw new ArgumentOutOfRangeException("keyNumber");

            var list = new List<Invoice>();
            bool keysAreEqual = true;

            //get first record or first to match keyNumber
            if (keyNumber == keyForAll)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // commonObject may be null only for the all-records path.
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // Seeding the record buffer with the caller's key fields makes GetGreaterOrEqual
                // start at the first record whose key is at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The walk stops at the first record whose key field differs, so it returns one
            // contiguous run of equal keys in key order.
            while (_btrStatus == BtrStatus.Success && keysAreEqual)
            {
                using (var matchComp = new Invoice())
                {
                    // matchComp only wraps the current raw record so its key fields can be
                    // compared. The list gets its own Invoice from GetRecordData.
                    matchComp.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case keyForAll:
                            list.Add(GetRecordData());
                            break;
                        case (short) Keys.InvoiceNumber:
                            // Matching ignores case and surrounding blanks, e.g. " inv01 " and
                            // "INV01" are equal.
                            if (matchComp.InvoiceNumber.Trim().ToUpper() ==
                                commonObject.InvoiceNumber.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                                keysAreEqual = false;
                            break;
                        case (short) Keys.DateBilled:
                            if (matchComp.DateBilled.Trim().ToUpper() ==
                                commonObject.DateBilled.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                                keysAreEqual = false;
                            break;
                        case (short) Keys.CustomerKey:
                            if (matchComp.Customer.Trim().ToUpper() ==
                                commonObject.Customer.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                                keysAreEqual = false;
                            break;
                        case (short) Keys.LastMaintKey:
                            if (matchComp.LastDateMaintained.Trim().ToUpper() ==
                                commonObject.LastDateMaintained.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                                keysAreEqual = false;
                            break;
                        case (short) Keys.StatusKey:
                            if (matchComp.Status.Trim().ToUpper() == commonObject.Status.Trim().ToUpper())
                            {
                                // A non-blank Customer narrows the status match. The first record
                                // with the same status but another customer ends the whole walk,
                                // not just that record. A blank Customer matches every customer.
                                if (matchComp.Customer.Trim().ToUpper() !=
                                    commonObject.Customer.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Customer.Trim()))
                                {
                                    keysAreEqual = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                                keysAreEqual = false;
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    }
                } //end of using()

                // Each step must use the same access path as the first read. For -1 that is
                // GetNext with no key after GetFirst with no key, otherwise GetNext on keyNumber.
                if (keyNumber == keyForAll)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            } //end while statement

            return list;
        }

        /// <summary>
        /// Gets the next.
        /// </summary>
        /// <param name="commonObject">A reference to a common object, where data is populated from DAT record.</param>
        /// <param name="keyNumber">The key number to use for the get.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        public BtrStatus GetNext(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous.
        /// </summary>
        /// <param name="commonObject">A reference to a common object, where data is populated from DAT record.</param>
        /// <param name="keyNumber">The key number to use for the get.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        public BtrStatus GetPrevious(ref Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the records for a previously specified bookmark.
        /// </summary>
        /// <param name="commonObject">A reference to a common object, where data is populated from DAT record.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        public BtrStatus GoToBookMark(ref Invoice commonObject)
        {
            // Reads the record at the saved bookmark position using the key saved with it.
            if (_datFile.BookmarkIsSet)
            {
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
            // Without a bookmark the caller's object is left untouched, unlike a failed read,
            // which clears it.
            _btrStatus = BtrStatus.NotSetForBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// Steps to the first record in cache
        /// </summary>
        /// <param name="commonObject">The comm object.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref Invoice commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Stepperses to the last record.
        /// </summary>
        /// <param name="commonObject">The comm object.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref Invoice commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Stepperses the next.
        /// </summary>
        /// <param name="commonObject">The comm object.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref Invoice commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps the previous.
        /// </summary>
        /// <param name="commonObject">The comm object.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref Invoice commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Converts the Btrieve buffer into a ComObject
        /// </summary>
        /// <returns></returns>
        private Invoice GetRecordData()
        {
            var invoice = new Invoice();
            invoice.tRecBuffer = _datFile.Record.ValueRaw;
            return invoice;
        }

        /// <summary>
        /// Executes the btrieve get operations (all but Stat, Open, Close)
        /// </summary>
        /// <param name="operation">The btrieve opcode</param>
        /// <param name="commonObject">The common object to be populated with data if one is found.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Invoice commonObject,
                                                    short keyNumber = (short)Keys.InvoiceNumber)
        {
            // The caller's buffer is loaded first because the keyed gets take their search values
            // from the record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here leaves _btrStatus from the previous call in place.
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
                // Step operations ignore keyNumber and move in the file's physical order, not by
                // any key.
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

            // On any failure the caller's object is cleared, so its search key is gone after a
            // miss and must be set again before a retry.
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

        #endregion COM only Btrieve Getters

        #region CUD (Create, Update, Delete) Operations

        #region Delete

        /// <summary>
        /// Deletes the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber"> </param>
        /// <returns>
        /// Returns tru or false based on success or failure of delete
        /// </returns>
        public bool Delete(Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            // Exists must run first. It positions the file by a GetEqual on keyNumber, and
            // DeleteLast gets no record argument. Exists also overwrites or clears the caller's
            // object, even though it is passed without ref.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Success);
            }
            return false;
        }

        #endregion Delete

        #region Insert

        /// <summary>
        /// Inserts the specified common object into the current file.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>
        /// Returns success or appropriate btrieve status error
        /// </returns>
        public BtrStatus Insert(ref Invoice commonObject)
        {
            // On success the buffer is read back into the object. On failure the object keeps its
            // own data, unlike the get operations.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer; //convert common object into btrieve byte stream
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Insert

        #region InsertOrUpdate

        /// <summary>
        /// Inserts or updates the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber"> </param>
        /// <returns>
        /// returns success or failure
        /// </returns>
        public bool InsertOrUpdate(Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            // comm must take the caller's buffer before Exists runs, because Exists replaces
            // commonObject's buffer with the stored record on a hit and clears it on a miss.
            // Update or Insert then writes the caller's values, not the ones just read.
            var comm = new Invoice {tRecBuffer = commonObject.tRecBuffer};

            // Update relies on the file position set by the GetEqual inside Exists, so nothing may
            // use this file between the two calls.
            return Exists(ref commonObject, keyNumber) ? (Update(ref comm) == BtrStatus.Success) : (Insert(ref comm) == BtrStatus.Success);
        }

        #endregion InsertOrUpdate

        #region Save

        /// <summary>
        /// Saves the Common Object to the DAT after locking the multi page.
        /// Does a btrieve insert or update depending on if the record exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber"> </param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetMultiForUpdate);
        }

        /// <summary>
        /// Saves the Common Object to the DAT after locking the record.
        /// Does a btrieve insert or update depending on if the record exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber"> </param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetSingleForUpdate);
        }

        #endregion Save

        #region Update

        /// <summary>
        /// Updates a common object's data in a Btrieve database.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Update(ref Invoice commonObject)
        {
            // Same read-back rule as Insert: the object is refreshed only when the update
            // succeeds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Update

        /// <summary>
        /// Inserts or updates and lock current.
        /// </summary>
        /// <param name="commonObject">The comm object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <returns>If successful, any matching record will be returned in the parameter <paramref name="commonObject"/>.  The return value will be a 'BtrStatus.Success' code for a successful operation.</returns>
        private BtrStatus Save(Invoice commonObject, short keyNumber = (short)Keys.InvoiceNumber, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two for-update opcodes are accepted. Any other opcode is rejected
            // before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetSingleForUpdate && lockType != BtrOpCode.GetMultiForUpdate)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer; //convert common object into btrieve byte stream
            // The choice between update and insert rests on the status left by whatever call this
            // instance made last, not on the record passed in. A successful Get of the same record
            // must come directly before this call, and any failure status, not only not-found,
            // leads to an insert.
            if (_btrStatus == BtrStatus.Success) //we can ONLY lock a record if the btrieve get was successful.
                _btrStatus = _datFile.UpdateRecord();
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock is requested only after a successful insert. The update branch
                    // takes no lock, and with lockType None nothing is locked.
                    switch (lockType)
                    {
                        case BtrOpCode.GetSingleForUpdate:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetMultiForUpdate:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion CUD (Create, Update, Delete) Operations

        #region Locking Operations

        /// <summary>
        /// Locks multi record and throws exception if the record is locked
        /// </summary>
        /// <param name="commonObject">The comm object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        /// <returns></returns>
        public bool LockMultiRecord(ref Invoice commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the outcome, so the caller's object holds what
            // the lock call left in the record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is checked after this lock call has set _btrStatus. A lock held
            // elsewhere throws instead of returning false. Other failures return false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks single record and throws exception if the record is locked
        /// </summary>
        /// <param name="commonObject">The comm object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        /// <returns></returns>
        public bool LockSingleRecord(ref Invoice commonObject, short keyNumber)
        {
            // Same sequence as LockMultiRecord, with a single-record lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion Locking Operations

        #endregion Methods
    }

    #endregion Class Definition
}
