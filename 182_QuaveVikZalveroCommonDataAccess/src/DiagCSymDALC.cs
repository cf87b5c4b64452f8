using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides methods for accessing the DiagCSym.DAT file.
    /// </summary>
    /// <version>2011-11-02</version>
    public class DiagCSymDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DiagCSymDALC class.
        /// </summary>
        public DiagCSymDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DiagCSymDALC class using the specified data file path.
        /// </summary>
        /// <param name="datFileName">The full path and filename of the data file.</param>
        /// <param name="userId">The login ID of the user accessing the data file.</param>
        /// <param name="enableTimestamp">Determines if write operations will store the date and time of the update.</param>
        /// <param name="accessMode">A setting that determines what kind of access (if any) is allowed by other connections while this one is active.</param>
        /// <param name="cacheTimeout">The number of seconds that will be allowed to pass before a change in access is reflected in this connection.</param>
        /// <param name="systemId">The value of the system on which this connection is being used.</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when datFileName is not found.</exception>
        /// <exception cref="System.IO.IOException">Thrown when the file could not be opened.</exception>
        public DiagCSymDALC(string datFileName, string userId = " ", bool enableTimestamp = true
                , BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Ok aborts construction, so an instance built by this overload
            // has had OpenFile return Ok. FileNotFound becomes FileNotFoundException; every other
            // failure becomes IOException carrying the status name.
            if (_btrStatus != BtrStatus.Ok)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region Public Methods

        #region Common

        /// <summary>
        /// Opens the specified data file for access.
        /// </summary>
        /// <param name="datFileName">The full path and filename of the data file.</param>
        /// <param name="accessMode">A setting that determines what kind of access (if any) is allowed by other connections while this one is active.</param>
        /// <param name="cacheTimeout">The number of seconds that will be allowed to pass before a change in access is reflected in this connection.</param>
        /// <param name="enableTimestamp">Determines if write operations will store the date and time of the update.</param>
        /// <param name="userId">The login ID of the user accessing the data file.</param>
        /// <param name="systemId">The value of the system on which this connection is being used.</param>
        /// <returns>The last value returned by the BTRV interface.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1
                , bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is stored in _btrStatus as well as returned, so later checks of
            // _btrStatus, such as the one in Save, see the open status until another operation
            // runs. The trailing numeric arguments are passed to the base open unchanged.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                    153, 161, 165, -1, 172, 180, 184, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines if a DiagCSym record exists.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns></returns>
        public bool Exists(ref DiagCSym commonObject, short keyNumber = 0)
        {
            // Exists is not read-only. The exact-match read replaces commonObject with the stored
            // record when one is found and clears it otherwise.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs an exact match record search on the DiagCSym.DAT file and returns True upon success.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns>True upon success.</returns>
        public bool Get(ref DiagCSym commonObject, short keyNumber = 0)
        {
            // Only Ok counts as found, so any other status gives false, not just a not-found
            // status.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Performs an exact match record search on the DiagCSym.DAT file and returns the operation's status.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus GetEqual(ref DiagCSym commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the first record in the DiagCSym.DAT file sorted by the specified key.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to receive the retrieved record from the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus GetFirst(ref DiagCSym commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a record search on the DiagCSym.DAT file for the next record past a specified point and returns the operation's status.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus GetGreater(ref DiagCSym commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a record search on the DiagCSym.DAT file for the specified point or the next record and returns the operation's status.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus GetGreaterOrEqual(ref DiagCSym commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the last record in the DiagCSym.DAT file sorted by the specified key.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to receive the retrieved record from the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus GetLast(ref DiagCSym commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a record search on the DiagCSym.DAT file for the previous record before a specified point and returns the operation's status.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus GetLess(ref DiagCSym commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a record search on the DiagCSym.DAT file for the specified point or the previous record and returns the operation's status.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus GetLessOrEqual(ref DiagCSym commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of all DiagCSym objects in DiagCSym.DAT.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used when searchingfor the GetList operation starting position.</param>
        /// <param name="keyNumber">The key to use when searching the DiagCSym.DAT file.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">Thrown when keyNumber requires a valid reference to commonObject.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown when keyNumber is less than -1.</exception>
        public List<DiagCSym> GetList(DiagCSym commonObject, short keyNumber)
        {
            // Values below -1 are rejected before the file is touched. -1 lists every record from
            // GetFirst onward and needs no search object; 0 and 1 require commonObject.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<DiagCSym> recordList = new List<DiagCSym>();
            bool doAdd = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's record buffer seeds GetGreaterOrEqual, so the listing starts at the
                // first record at or after the supplied values in key order.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && doAdd == true)
            {
                using (DiagCSym tRec = new DiagCSym())
                {
                    // Check the supplied key match criteria.
                    #region KeyMatching

                    tRec.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            recordList.Add(GetRecordData());
                            break;
                        // Key 0 requires LibraryName to match, ignoring case and surrounding
                        // spaces. Category, SubCategory, Name and Seq act as filters only when the
                        // supplied value is not blank. For example, a supplied LibraryName of "
                        // abc" with a blank Category matches a record whose LibraryName is "ABC",
                        // whatever its category. The first record that fails any test ends the
                        // whole listing rather than being skipped. The result is therefore the
                        // unbroken run of matches from the start position.
                        case 0:
                            if (tRec.LibraryName.Trim().ToUpper() == commonObject.LibraryName.Trim().ToUpper())
                            {
                                if (tRec.Category.Trim().ToUpper() != commonObject.Category.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Category.Trim()))
                                {
                                    doAdd = false;
                                    break;
                                }
                                if (tRec.SubCategory.Trim().ToUpper() != commonObject.SubCategory.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SubCategory.Trim()))
                                {
                                    doAdd = false;
                                    break;
                                }
                                if (tRec.Name.Trim().ToUpper() != commonObject.Name.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Name.Trim()))
                                {
                                    doAdd = false;
                                    break;
                                }
                                if (tRec.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    doAdd = false;
                                    break;
                                }

                                recordList.Add(GetRecordData());
                                break;
                            }
                            doAdd = false;
                            break;
                        // Key 1 follows the same rules: ModifiedDate must match, and ModifiedTime
                        // is compared only when the supplied value is not blank.
                        case 1:
                            if (tRec.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (tRec.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    doAdd = false;
                                    break;
                                }
                                recordList.Add(GetRecordData());
                                break;
                            }
                            doAdd = false;
                            break;
                        // A keyNumber above 1 is rejected only once a record has been found at the
                        // start position. If GetGreaterOrEqual fails first, the loop never runs
                        // and an empty list is returned instead of the exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                    #endregion KeyMatching

                }

                // The walk advances the same way it started: without a key for -1, and along the
                // same key for 0 and 1. This keeps records arriving in the key order that the
                // match tests depend on.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recordList;
        }

        /// <summary>
        /// Performs record search on the DiagCSym.DAT file in the next record based on the current record or last position and returns True upon success.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref DiagCSym commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs record search on the DiagCSym.DAT file in the previous record based on the current record or last position and returns True upon success.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <param name="keyNumber">The key to use when searching for the DiagCSym record.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref DiagCSym commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs record search on the DiagCSym.DAT file based on the last bookmark and returns True upon success.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to retrieve the record data.</param>
        /// <returns>The last status.</returns>
        public BtrStatus GoToBookMark(ref DiagCSym commonObject)
        {
            // The bookmark is read back with the key it was saved under. When no bookmark is set,
            // no read is made, the status becomes UnsetBookmark and commonObject is left
            // unchanged.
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
            _btrStatus = BtrStatus.UnsetBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// Performs record search on the DiagCSym.DAT file on the first record within the view's bounds and returns True upon success.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to receive the retrieved record from the DiagCSym.DAT file.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref DiagCSym commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs record search on the DiagCSym.DAT file on the last record within the view's bounds and returns True upon success.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object used to receive the retrieved record from the DiagCSym.DAT file.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref DiagCSym commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs record search on the DiagCSym.DAT file in the next record based on the current record or last position without regard for index
        /// and returns True upon success.
        /// </summary>
        /// <remarks>StepFirst must be called before any operation using StepNext.</remarks>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref DiagCSym commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs record search on the DiagCSym.DAT file for the previous record based on the current record or last position and without regard for
        /// index and returns True upon success.
        /// </summary>
        /// <remarks>StepLast must be called before any operation involving StepPrevious.</remarks>
        /// <param name="commonObject">The DiagCSym object used to search the DiagCSym.DAT file.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref DiagCSym commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Common

        #region Private Methods

        /// <summary>
        /// Copies the engine's current record buffer into a new DiagCSym; GetList uses it for each
        /// record it adds.
        /// </summary>
        private DiagCSym GetRecordData()
        {
            DiagCSym tRec = new DiagCSym();
            tRec.tRecBuffer = _datFile.Record.ValueRaw;
            return tRec;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DiagCSym commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded into the engine record before every operation because
            // the keyed searches take their search values from it. The Step operations take no key
            // number, so keyNumber has no effect on them.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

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
                default:
                    break;
            }

            // On failure the caller's object is cleared, so a failed search does not leave the
            // search values looking like a retrieved record.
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

        #endregion Private Methods

        #region Write

        /// <summary>
        /// Deletes the record associated with the supplied DiagCSym object.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object to delete.</param>
        /// <param name="keyNumber">The key number to use when searching for the DiagCSym record.</param>
        /// <returns>True if successful.</returns>
        public bool Delete(DiagCSym commonObject, short keyNumber = 0)
        {
            // The delete is attempted only after a successful exact match on keyNumber. If no
            // record matches, false is returned and nothing is deleted. As in Exists, the supplied
            // object is overwritten by that read.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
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

        /// <summary>
        /// Inserts the supplied data into the DiagCSym.DAT file as a new record.
        /// </summary>
        /// <remarks>Key 0 is used for duplicate checking only.</remarks>
        /// <param name="commonObject">The DiagCSym object containing the data to insert.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus Insert(ref DiagCSym commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back only on success, so the caller's object matches what
                // was stored. On failure it keeps the data supplied, unlike the read methods,
                // which clear it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs record search on the DiagCSym.DAT file and returns True upon success.  This function calls either Update or Insert depending
        /// on the return value of the Exists function.
        /// </summary>
        /// <remarks>Key 0 is used for duplicate checking only.</remarks>
        /// <param name="commonObject">The DiagCSym object containing the data to insert.</param>
        /// <param name="keyNumber">The key number to use when searching for the DiagCSym record.</param>
        /// <returns>True if successful.</returns>
        public bool InsertOrUpdate(DiagCSym commonObject, short keyNumber = 0)
        {
            // The caller's data is copied into tRec first because Exists reads through a ref and
            // overwrites commonObject: with the stored record on a hit, or cleared on a miss.
            // Update and Insert are given tRec so that the caller's new values are written, not
            // the values just read.
            DiagCSym tRec = new DiagCSym();
            tRec.tRecBuffer = commonObject.tRecBuffer;

            // Update runs straight after the exact-match read done by Exists on keyNumber, so it
            // acts on the record that read found. Afterwards commonObject holds the old stored
            // record or a cleared record, not the saved data.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tRec) == BtrStatus.Ok;
            }
            return Insert(ref tRec) == BtrStatus.Ok;
        }

        /// <summary>
        /// Saves the supplied data into the DiagCSym.DAT file.  If the record already exists, then the record will be updated, otherwise the record
        /// will be inserted as a new one.
        /// </summary>
        /// <remarks>Key 0 is used for duplicate checking only.</remarks>
        /// <param name="commonObject">The DiagCSym object containing the data to save.</param>
        /// <param name="keyNumber">The key number to use when searching for the DiagCSym record.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus SaveAndLockMulti(DiagCSym commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirect_Multi_Lock);
        }

        /// <summary>
        /// Saves the supplied data into the DiagCSym.DAT file.  If the record already exists, then the record will be updated, otherwise the record
        /// will be inserted as a new one.
        /// </summary>
        /// <remarks>Key 0 is used for duplicate checking only.</remarks>
        /// <param name="commonObject">The DiagCSym object containing the data to save.</param>
        /// <param name="keyNumber">The key number to use when searching for the DiagCSym record.</param>
        /// <returns>The operation's status.</returns>
        public BtrStatus SaveAndLockSingle(DiagCSym commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirect_Single_Lock);
        }

        /// <summary>
        /// Performs record save on the DiagCSym.DAT file and returns True upon success.
        /// </summary>
        /// <remarks>Key 0 is used for duplicate checking only.</remarks>
        /// <param name="commonObject">The DiagCSym object containing the data to save.</param>
        /// <returns></returns>
        public BtrStatus Update(ref DiagCSym commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // As in Insert, the buffer is copied back only on success; a failed update leaves
                // the caller's data in place.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the supplied records into the file.
        /// </summary>
        /// <remarks>Key 0 is used for duplicate checking only.</remarks>
        /// <param name="commonObject">The DiagCSym object containing the data to save.</param>
        /// <param name="keyNumber">The key number to use when searching for the DiagCSym record.</param>
        /// <param name="lockType">The type of record to lock.</param>
        /// <returns>The operation's status.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown when lockType is not 200, 400, or -1.</exception>
        private BtrStatus Save(DiagCSym commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no lock, a single lock or a multi lock is accepted. The check runs before any
            // write, so a bad lockType changes nothing in the file.
            if ((int)lockType != -1 && (int)lockType != (int)BtrOpCode.GetDirect_Single_Lock && (int)lockType != (int)BtrOpCode.GetDirect_Multi_Lock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save does not search for the record itself. It chooses update or insert from the
            // status left in _btrStatus by the last operation run on this instance. So the caller
            // should run a read such as GetEqual on the same record just before calling
            // SaveAndLockSingle or SaveAndLockMulti. An Ok status leads to UpdateRecord; any other
            // status, including a not-found from that read, leads to InsertRecord.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock follows only a successful insert; the update branch never locks. The
                    // lock call overwrites _btrStatus, so Save then returns the lock's status
                    // rather than the insert's. A RecordLockedException thrown by the lock leaves
                    // the new record already inserted.
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirect_Single_Lock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetDirect_Multi_Lock:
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
        /// Locks the record without updating the record.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object containing the data to update.</param>
        /// <param name="keyNumber">The key number to use when searching for the DiagCSym record.</param>
        /// <exception cref="RecordLockedException">Thrown when the record cannot be locked.</exception>
        /// <returns></returns>
        public bool LockMultiRecord(ref DiagCSym commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the engine
            // record even when the lock fails. A record in use raises RecordLockedException
            // instead of returning false, so false means some other status than Ok.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Locks the record without updating the record.
        /// </summary>
        /// <param name="commonObject">The DiagCSym object containing the data to update.</param>
        /// <param name="keyNumber">The key number to use when searching for the DiagCSym record.</param>
        /// <exception cref="RecordLockedException">Thrown when the record cannot be locked.</exception>
        /// <returns></returns>
        public bool LockSingleRecord(ref DiagCSym commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Same order as LockMultiRecord: the copy back happens before the lock check, and a
            // record in use throws rather than returning false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }

        #endregion Write

        #endregion Public Methods
    }
}
