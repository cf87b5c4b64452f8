namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Zalvero.Common.DataAccess.BillsDALC
    /// This class provides all of the functionality for manipulating data records(s) located in
    /// the Bills.Dat file.
    /// </summary>
    public class BillsDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="BillsDALC"/> class.
        /// </summary>
        public BillsDALC()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BillsDALC"/> class and opens a connection to the DAT file.
        /// </summary>
        /// <param name="datFileName">Full path and file name for the Bills.dat file</param>
        /// <param name="userId">ID of the user who's access is to be monitored within the <see cref="AccessLog"/> file</param>
        /// <param name="enableTimestamp">Set to <c>true</c> if the DAT file is one that utilizes the automatic timestamp feature of DAT files</param>
        /// <param name="accessMode">File access mode used when opening your files (requires multi-user files)</param>
        /// <param name="cacheTimeout">Number of seconds that Manager should wait for the file to come available if it is already in use</param>
        /// <param name="systemId">ID of the service, module or workstation which is permitted to access your DAT file</param>
        public BillsDALC(
                  string datFileName,
                  string userId = " ",
                  bool enableTimestamp = true,
                  BtrFileMode accessMode = BtrFileMode.Normal,
                  int cacheTimeout = -1,
                  string systemId = " ")
        {
            //// OpenFile the file if it is not already open other wise
            //// this will be ignored
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Turns the open status into exceptions, so a constructed instance always has its file
            // opened: NoError returns, FileNotFound raises FileNotFoundException carrying the
            // path, and any other status raises IOException with the status text.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" +
                      datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region OpenFile
        /// <summary>
        /// This method will attempt to open the Bills dat file.
        /// </summary>
        /// <param name="datFileName">Full path and file name for the Bills.dat file</param>
        /// <param name="accessMode">File access mode used when opening your files (requires multi-user files)</param>
        /// <param name="cacheTimeout">Number of seconds that Manager should wait for the file to come available if it is already in use</param>
        /// <param name="enableTimestamp">Set to <c>true</c> if the DAT file is one that utilizes the automatic timestamp feature of DAT files</param>
        /// <param name="userId">ID of the user who's access is to be monitored within the <see cref="AccessLog"/> file</param>
        /// <param name="systemId">ID of the service, module or workstation which is permitted to access your DAT file</param>
        /// <returns>Returns a BtrStatus reflecting the result of the OpenFile attempt</returns>
        public BtrStatus OpenFile(
                  string datFileName,
                  BtrFileMode accessMode = BtrFileMode.Normal,
                  int cacheTimeout = -1,
                  bool enableTimestamp = true,
                  string userId = " ",
                  string systemId = " ")
        {
            // The status is stored in _btrStatus as well as returned, because the constructor
            // reads the field rather than the return value. The fixed numeric arguments are passed
            // through to the base OpenFile unchanged.
            _btrStatus = OpenFile(
                           datFileName, accessMode, cacheTimeout,
                           enableTimestamp, userId, systemId,
                           177, 185, 46, -1,
                           165, 173, 38, -1);
            return _btrStatus;
        }

        #endregion
        #region Exists

        /// <summary>
        /// Method to determine of a <see cref="Bills"/> exists based on the specified <see cref="commonObject"/> parameter value.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine if the specified item already exists.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a boolean value indicating whether the <see cref="Bills"/> was found.</returns>
        public bool Exists(ref Bills commonObject, short keyNumber = 0)
        {
            // Same as Get, including its side effect on commonObject: the stored record on a hit,
            // a cleared record on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Method to retrieve a <see cref="Bills"/> based on the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a boolean value indicating whether the request was fulfilled.</returns>
        public bool Get(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            // Any status other than NoError gives false, so a missing record and a file error
            // cannot be told apart here. Call GetEqual to see the status.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        #endregion

        #region Get

        /// <summary>
        /// Method to retrieve a <see cref="Bills"/> based on the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus GetEqual(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Method to retrieve the first <see cref="Bills"/> based on the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus GetFirst(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Method to retrieve the first <see cref="Bills"/> greater than the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus GetGreater(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Method to retrieve the first <see cref="Bills"/> greater than or equal to the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Method to retrieve the last <see cref="Bills"/> based on the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus GetLast(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Method to retrieve the last <see cref="Bills"/> less than the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus GetLess(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Method to retrieve the last <see cref="Bills"/> less than or equal to the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus GetLessOrEqual(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Method to retrieve a list of <see cref="Bills"/> based on the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>A <see cref="List&lt;Bills&gt;" /> containing the results of the Get operation.</returns>
        public List<Bills> GetList(Bills commonObject, short keyNumber)
        {
            // keyNumber -1 walks every record from the first one. Values 0 to 7 start at the first
            // record at or after commonObject's key and stop at the first record that fails the
            // field checks. Values below -1 are rejected here.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            bool exact;

            List<Bills> result = new List<Bills>();

            // With -1, commonObject is never read, so it may be null; the null check only applies
            // to the keyed path.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
                exact = true;
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // Puts the search values into the record buffer so that GetGreaterOrEqual
                // positions on the first record whose key is at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                exact = true;
            }

            // The loop ends on the first status other than NoError, such as the end of the file,
            // or on the first record that fails the checks. No record after that point is
            // examined.
            while (_btrStatus == BtrStatus.NoError && exact)
            {
                using (Bills temp = new Bills())
                {
                    // temp holds the current record only for the comparisons; matching records are
                    // copied again through GetRecordData.
                    temp.tRecBuffer = _datFile.Record.ValueRaw;
                    // All comparisons trim both sides and ignore case, so " ab12 " matches "AB12".
                    // A blank or whitespace-only secondary field in commonObject acts as a
                    // wildcard. A non-blank secondary field that differs ends the scan.
                    switch (keyNumber)
                    {
                        case (-1):
                            result.Add(GetRecordData());
                            break;
                        // Key 0 matches on BillNumber only.
                        case (0):
                            if (temp.BillNumber.Trim().ToUpper() == commonObject.BillNumber.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                                exact = false;
                            break;
                        // Key 1 needs Troop to match; Barracks and then DateBilled narrow the
                        // result only when they are given.
                        case (1):
                            if (temp.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (temp.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                    exact = false;
                                else if (temp.DateBilled.Trim().ToUpper() != commonObject.DateBilled.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DateBilled.Trim()))
                                    exact = false;
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                                exact = false;
                            break;
                        // Key 2 matches on DateBilled only.
                        case (2):
                            if (temp.DateBilled.Trim().ToUpper() == commonObject.DateBilled.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                                exact = false;
                            break;
                        // Key 3 needs Customer to match, with Status as an optional filter.
                        case (3):
                            if (temp.Customer.Trim().ToUpper() == commonObject.Customer.Trim().ToUpper())
                            {
                                if (temp.Status.Trim().ToUpper() != commonObject.Status.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Status.Trim()))
                                    exact = false;
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                                exact = false;
                            break;
                        // Key 4 needs BillType to match. It then checks Troop, Barracks,
                        // DateBilled and Customer in that order, each only when given.
                        case (4):
                            if (temp.BillType.Trim().ToUpper() == commonObject.BillType.Trim().ToUpper())
                            {
                                if (temp.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Troop.Trim()))
                                    exact = false;
                                else if (temp.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                    exact = false;
                                else if (temp.DateBilled.Trim().ToUpper() != commonObject.DateBilled.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DateBilled.Trim()))
                                    exact = false;
                                else if (temp.Customer.Trim().ToUpper() != commonObject.Customer.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Customer.Trim()))
                                    exact = false;
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                                exact = false;
                            break;
                        // Key 5 needs Troop to match, with Barracks and StatusDate as optional
                        // filters.
                        case (5):
                            if (temp.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if (temp.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                    exact = false;
                                else if (temp.StatusDate.Trim().ToUpper() != commonObject.StatusDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.StatusDate.Trim()))
                                    exact = false;
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                                exact = false;
                            break;
                        // Key 6 matches on StatusDate only.
                        case (6):
                            if (temp.StatusDate.Trim().ToUpper() == commonObject.StatusDate.Trim().ToUpper())
                            {
                                result.Add(GetRecordData());
                            }
                            else
                                exact = false;
                            break;
                        // Key 7 needs ActiveDebtY to match, with Customer as an optional filter.
                        case (7):
                            if (temp.ActiveDebtY.Trim().ToUpper() == commonObject.ActiveDebtY.Trim().ToUpper())
                            {
                                if (temp.Customer.Trim().ToUpper() != commonObject.Customer.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Customer.Trim()))
                                    exact = false;
                                else
                                {
                                    result.Add(GetRecordData());
                                }
                            }
                            else
                                exact = false;
                            break;
                        // Reached only inside the loop. A keyNumber above 7 therefore throws only
                        // if the first read found a record; when nothing is found, an empty list
                        // is returned instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances along the same path the scan started on: no key for -1, otherwise
                // keyNumber, so the records stay in that key's order.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return result;
        }

        /// <summary>
        /// Method to retrieve the next <see cref="Bills"/> based on the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus GetNext(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Method to retrieve the previous <see cref="Bills"/> based on the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus GetPrevious(
                      ref Bills commonObject,
                      short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the <see cref="Bills"/> based on the DAT's bookmark physical location.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> object based on DAT's bookmark physical location.</param>
        /// <returns>BtrStatus indicating success or failure of operation.</returns>
        public BtrStatus GoToBookMark(ref Bills commonObject)
        {
            // Without a bookmark, NotBookmarked is returned and commonObject is left untouched. It
            // is cleared only when the direct read itself fails.
            if (_datFile.BookmarkIsSet)
            {
                // Reads by the stored physical position together with the key saved with the
                // bookmark.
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
            else
            {
                _btrStatus = BtrStatus.NotBookmarked;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Method to retrieve the first <see cref="Bills"/> in the DAT file.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are not utilized to determine what common items to retrieve.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus StepFirst(ref Bills commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Method to retrieve the last <see cref="Bills"/> in the DAT file.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are not utilized to determine what common items to retrieve.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus StepLast(ref Bills commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Method to retrieve the next <see cref="Bills"/> in the DAT file.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are not utilized to determine what common items to retrieve.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus StepNext(ref Bills commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Method to retrieve the previous <see cref="Bills"/> in the DAT file.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are not utilized to determine what common items to retrieve.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus StepPrevious(ref Bills commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new Bills from the record the file is currently positioned on.
        /// </summary>
        private Bills GetRecordData()
        {
            Bills record = new Bills();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        #endregion

        #region Btrieve data operations
        /// <summary>
        /// Executes the given Btrieve get operation.
        /// </summary>
        /// <param name="operation">Btrieve operation to execute</param>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to determine what common items to retrieve.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>
        /// Returns a BtrStatus indicating the result of the operation.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Bills commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that the key-based operations search by the
            // values it holds. After the call the buffer holds the found record on success and is
            // cleared on any failure, so a miss loses the search values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                // Step operations take no key number and ignore keyNumber; they move through the
                // file without using an index.
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }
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

        #region Delete
        /// <summary>
        /// Deletes the <see cref="Bills"/> found by the specified <see cref="commonObject"/> parameter values.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item whose ids are utilized to locate the item to delete.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a boolean value indicating whether the item was deleted.</returns>
        public bool Delete(Bills commonObject, short keyNumber = 0)
        {
            // Exists replaces commonObject's buffer with the stored record on a hit and clears it
            // on a miss. The caller's object is changed either way, although the parameter is not
            // passed by ref.
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs immediately after the lookup succeeded. Keep any other file operation from
                // coming between the lookup and the delete.
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.NoError;
            }
            return false;
        }
        #endregion

        #region Insert / Update
        /// <summary>
        /// Inserts the specified <see cref="Bills"/> into the DAT file.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item to insert.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus Insert(ref Bills commonObject)
        {
            // On success the buffer is refreshed from the file. On failure commonObject keeps the
            // values passed in, unlike the get operations, which clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates the <see cref="Bills"/> if it already exists, otherwise inserts it.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item to insert or update.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a boolean value indicating whether the operation succeeded.</returns>
        public bool InsertOrUpdate(Bills commonObject, short keyNumber = 0)
        {
            // The caller's buffer is copied before the lookup because Exists overwrites
            // commonObject: it takes the stored record on a hit and is cleared on a miss. Only
            // this copy still holds the new values to write.
            Bills record = new Bills();
            record.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs straight after the successful lookup with the copied values, so no
                // other file operation may be placed between the two calls.
                return Update(ref record) == BtrStatus.NoError;
            }
            return Insert(ref record) == BtrStatus.NoError;
        }

        /// <summary>
        /// Saves the <see cref="Bills"/> and places a multiple record lock on it.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item to save.</param>
        /// <param name="keyNumber">The key number used for the lock.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus SaveAndLockMulti(Bills commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }

        /// <summary>
        /// Saves the <see cref="Bills"/> and places a single record lock on it.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item to save.</param>
        /// <param name="keyNumber">The key number used for the lock.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus SaveAndLockSingle(Bills commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Updates the current record with the specified <see cref="Bills"/>.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item to update.</param>
        /// <returns>Returns a BtrStatus indicating the result of the operation.</returns>
        public BtrStatus Update(ref Bills commonObject)
        {
            // Writes the buffer over the record the file is currently positioned on, so a
            // successful get of that record must come first. On failure commonObject is left
            // unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        private BtrStatus Save(Bills commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, SingleNoWaitLock and MultiNoWaitLock are accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultiNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Chooses between update and insert from the status left by the previous operation on
            // this instance, not from a fresh lookup. The caller's last read therefore decides the
            // path, so a failed or missing read before Save leads to an insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is only taken on the insert path; the update path never locks. The
                    // lock methods overwrite _btrStatus, so after an insert Save returns the lock
                    // status, not the insert status. They can also throw RecordLockedException out
                    // of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region Locking
        /// <summary>
        /// Places a multiple record lock on the specified <see cref="Bills"/>.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item to lock.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a boolean value indicating whether the lock succeeded.</returns>
        public bool LockMultiRecord(ref Bills commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the lock status is. When RecordWasLocked reports
            // true, a RecordLockedException is thrown in place of returning false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Places a single record lock on the specified <see cref="Bills"/>.
        /// </summary>
        /// <param name="commonObject"><see cref="Bills"/> common item to lock.</param>
        /// <param name="keyNumber">The key number by which the item is being searched.</param>
        /// <returns>Returns a boolean value indicating whether the lock succeeded.</returns>
        public bool LockSingleRecord(ref Bills commonObject, short keyNumber)
        {
            // Same sequence as LockMultiRecord, but with a single-record lock. A conflict throws
            // RecordLockedException; any other status other than NoError returns false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
        #region Custom Methods_________________________________________________________________

        #endregion
    }
}
