namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;

    using Enumerations;
    using Objects;

    /// <summary>
    /// Reads and writes Jailctrl records through the DAT file held by the base class. Most calls
    /// leave their result in _btrStatus, and Save, Update and Delete depend on the status and file
    /// position left by the call before them.
    /// </summary>
    public class JailctrlDALC : _BaseDALC
    {
        private enum JailctrlKeyNum : short { JailNum, Troop, ArriveDate, SSN, InmateID, ReleaseDate, ReleaseType }
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public JailctrlDALC()
            : base()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="datFileName">The DAT file name.</param>
        /// <param name="userId">The user Id.</param>
        /// <param name="enableTimestamp">Whether to enable timestamps.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system Id.</param>
        public JailctrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // OpenFile also stores its status in _btrStatus, which this switch reads. A missing
            // file gets FileNotFoundException, and every other failure gets an IOException naming
            // the status.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw (new FileNotFoundException("Could not find DAT file.", datFileName));

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region Get Functions

        /// <summary>
        /// Opens the DAT file
        /// </summary>
        /// <param name="datFileName">The DAT File Name.</param>
        /// <param name="accessMode">The Access Mode.</param>
        /// <param name="cacheTimeout">The Cache Timeout.</param>
        /// <param name="userId">The User Id.</param>
        /// <param name="systemId">The System Id.</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, since the constructor and
            // later calls such as Save read the field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 433, 441, 445, -1, 452, 460, 464, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Checks if a record exists in the DAT file based on the given key number.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>Whether a record exists.</returns>
        public bool Exists(ref Jailctrl commonObject, short keyNumber = 0)
        {
            // Exists is a real read. On success commonObject is replaced by the stored record and
            // the file is positioned on it. On failure commonObject is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Checks if a record was returned while performing a GetEqual DAT file operation
        /// with the given parameter values from the given record.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>Whether a record was returned while performing a GetEqual DAT file operation.</returns>
        public bool Get(ref Jailctrl commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets a record from the DAT file with the same key segment values as the given record
        /// using the given key number (index).
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GetEqual(ref Jailctrl commonObject, short keyNumber = 0)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

            return status;
        }

        /// <summary>
        /// Gets the first record from the DAT file sorted by the given key number (index).
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GetFirst(ref Jailctrl commonObject, short keyNumber = 0)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

            return status;
        }

        /// <summary>
        /// Gets a record from the DAT file with a key segment value that is greater than the
        /// value in the same key segment of the given record using the given key number (index).
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GetGreater(ref Jailctrl commonObject, short keyNumber = 0)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

            return status;
        }

        /// <summary>
        /// Gets a record from the DAT file with a key segment value that is greater than or equal to
        /// the value in the same key segment of the given record using the given key number (index).
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GetGreaterOrEqual(ref Jailctrl commonObject, short keyNumber = 0)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

            return status;
        }

        /// <summary>
        /// Gets the last record from the DAT file using the given key number (index).
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GetLast(ref Jailctrl commonObject, short keyNumber = 0)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

            return status;
        }

        /// <summary>
        /// Gets a record from the DAT file with a key segment value that is less than the value in
        /// the same key segment of the given record using the given key number (index).
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GetLess(ref Jailctrl commonObject, short keyNumber = 0)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

            return status;
        }

        /// <summary>
        /// Gets a record from the DAT file with a key segment value that is less than or equal to
        /// the value in the same key segment of the given record using the given key number (index).
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GetLessOrEqual(ref Jailctrl commonObject, short keyNumber = 0)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

            return status;
        }

        /// <summary>
        /// Gets list of records from the DAT file that have the same key segment values of the given common object's properties in the given sort order (index).
        /// </summary>
        /// <param name="commonObject">The common object to search for matching keys to.</param>
        /// <param name="keyNumber">The sort order (index).</param>
        /// <returns>A list of common objects satisfying the search criteria.</returns>
        public List<Jailctrl> GetList(Jailctrl commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Jailctrl> list = new List<Jailctrl>();
            bool goNext = true;

            // Key -1 lists every record with no filter and never reads commonObject, so it may be
            // null. Any number below -1 is rejected above.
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

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Starting at the first key greater than or equal to the search values and
                // stopping at the first mismatch works because records come back in key order, so
                // all matches sit together. The comparison trims and ignores case, so "ab "
                // matches "AB".
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && goNext)
            {
                using (Jailctrl compareObject = new Jailctrl())
                {
                    // The current record goes into its own object so that commonObject keeps the
                    // search values for every comparison.
                    compareObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;

                        case (int)JailctrlKeyNum.JailNum:
                            {
                                if (compareObject.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper())
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    goNext = false;
                                }
                            }
                            break;

                        case (int)JailctrlKeyNum.Troop:
                            {
                                if (compareObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                                {
                                    // Barracks and ArriveDate are optional filters, and a blank
                                    // value in commonObject leaves that field unchecked. A record
                                    // that fails a filter ends the whole scan rather than being
                                    // skipped, so only the leading run of matching records is
                                    // returned. The break leaves the switch, not the loop.
                                    if (compareObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                    {
                                        goNext = false;
                                        break;
                                    }
                                    if (compareObject.ArriveDate.Trim().ToUpper() != commonObject.ArriveDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ArriveDate.Trim()))
                                    {
                                        goNext = false;
                                        break;
                                    }

                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    goNext = false;
                                }
                            }
                            break;

                        case (int)JailctrlKeyNum.ArriveDate:
                            {
                                if (compareObject.ArriveDate.Trim().ToUpper() == commonObject.ArriveDate.Trim().ToUpper())
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    goNext = false;
                                }
                            }
                            break;

                        case (int)JailctrlKeyNum.SSN:
                            {
                                if (compareObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    goNext = false;
                                }
                            }
                            break;

                        case (int)JailctrlKeyNum.InmateID:
                            {
                                if (compareObject.InmateID.Trim().ToUpper() == commonObject.InmateID.Trim().ToUpper())
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    goNext = false;
                                }
                            }
                            break;

                        case (int)JailctrlKeyNum.ReleaseDate:
                            {
                                if (compareObject.ReleaseDate.Trim().ToUpper() == commonObject.ReleaseDate.Trim().ToUpper())
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    goNext = false;
                                }
                            }
                            break;

                        // Under this key the match is on Troop, with Barracks and ReleaseDate as
                        // the optional filters. A failed filter ends the scan, as under Troop.
                        case (int)JailctrlKeyNum.ReleaseType:
                            {
                                if (compareObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                                {
                                    if (compareObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                    {
                                        goNext = false;
                                        break;
                                    }
                                    if (compareObject.ReleaseDate.Trim().ToUpper() != commonObject.ReleaseDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReleaseDate.Trim()))
                                    {
                                        goNext = false;
                                        break;
                                    }

                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    goNext = false;
                                }
                            }
                            break;


                        // This is reached only when the first positioning read succeeded. An
                        // unsupported key whose read fails gives an empty list instead of this
                        // exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // This read runs even after a mismatch has cleared goNext. The file therefore ends
                // positioned one record past the one that ended the scan, and _btrStatus holds the
                // status of that read.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        /// <summary>
        /// Gets second record from the DAT file that has a key segment value that is greater than
        /// the value in the same key segment of the given record using the given key number (index).
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GetNext(ref Jailctrl commonObject, short keyNumber = 0)
        {
            // GetNext and GetPrevious move from the position set by an earlier read on the same
            // key number.
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

            return status;
        }

        /// <summary>
        /// Gets the second to last record that has a key segment value that is less than the value
        /// in the same key segment of the given record using the given key number (index).
        /// Intended to be used in conjunction with GetLast.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GetPrevious(ref Jailctrl commonObject, short keyNumber = 0)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

            return status;
        }

        /// <summary>
        /// Gets a record stored in the DAT file's bookmark.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus GoToBookMark(ref Jailctrl commonObject)
        {
            // Without a bookmark the file is not read and commonObject is left unchanged.
            // InvalidRecordAddress is returned instead.
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, as the other reads do.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the STEP-FIRST record from the DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus StepFirst(ref Jailctrl commonObject)
        {
            // Step operations walk records in physical order without an index, which is why no key
            // number is taken.
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);

            return status;
        }

        /// <summary>
        /// Gets the last record from the DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus StepLast(ref Jailctrl commonObject)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);

            return status;
        }

        /// <summary>
        /// Gets the STEP-NEXT record from the DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus StepNext(ref Jailctrl commonObject)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);

            return status;
        }

        /// <summary>
        /// Gets the STEP-PREVIOUS record from the DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus StepPrevious(ref Jailctrl commonObject)
        {
            BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);

            return status;
        }

        private Jailctrl GetRecordData()
        {
            Jailctrl commonObject = new Jailctrl();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Jailctrl commonObject, short keyNumber = 0)
        {
            // Get operations take their key values from the record buffer, so the caller's values
            // must be loaded before the call. The Step operations ignore keyNumber.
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
            }

            // A failed read clears the object so that it never carries the values of an earlier
            // record. An operation not handled above leaves _btrStatus as the previous call set
            // it, and that status decides this branch.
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

        #endregion Get Functions

        #region Update Functions

        /// <summary>
        /// Deletes the given record if it exists in the DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>Whether the given record was deleted from the DAT file.</returns>
        public bool Delete(Jailctrl commonObject, short keyNumber = 0)
        {
            // Exists also changes the caller's object: it ends holding the stored record, or
            // cleared when none matches.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // DeleteLast runs straight after the GetEqual done in Exists, with no other file
                // call between them, so it acts on the record just found. False is returned both
                // when no record matches and when the delete fails, and _btrStatus tells which.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Inserts the given record into the DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus Insert(ref Jailctrl commonObject)
        {
            // Insert and Update copy the buffer back only on success. On failure the object keeps
            // the values it was given.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Checks if the given record exists in the DAT file and depending upon the outcome, updates or
        /// inserts the given record into the DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>Whether the record was successfully inserted or updated.</returns>
        public bool InsertOrUpdate(Jailctrl commonObject, short keyNumber = 0)
        {
            Jailctrl tVarObject = new Jailctrl();
            // The copy is taken before Exists because Exists, through ref, overwrites commonObject
            // with the stored record, or clears it when none is found. The caller's object
            // therefore ends up holding the stored values or an empty record, while the new values
            // are written from tVarObject.
            tVarObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber) == true)
            {
                // Update writes to the record the file is positioned on, which is the one the
                // GetEqual inside Exists just read.
                return (Update(ref tVarObject) == BtrStatus.Success);
            }

            return (Insert(ref tVarObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Inserts the given record and locks it for multi record access if it doesn't already exists in the DAT file
        /// or updates the record with multi record lock if it already exists.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus SaveAndLockMulti(Jailctrl commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.MultiRecLock));
        }

        /// <summary>
        /// Inserts the given record and locks it for single record access if it doesn't already exists in the DAT file
        /// or updates the record with a single record lock if it already exists.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus SaveAndLockSingle(Jailctrl commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.SingleRecLock));
        }

        /// <summary>
        /// Updates the given record with the record's lock bias (either single record or multiple record).
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <returns>An Enumerations.BtrStatus value.</returns>
        public BtrStatus Update(ref Jailctrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No key or lookup is used here. The write goes to the record the file is currently
            // positioned on, so a read of that record must come first.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(Jailctrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Invalid is accepted and means insert without a lock. Only the two lock codes are
            // allowed besides it.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.SingleRecLock && lockType != BtrOpCode.MultiRecLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save does no lookup of its own. It updates when the last file call left _btrStatus
            // at Success and inserts otherwise, so a GetEqual or Exists on the same record must
            // run just before it. Any other file call in between changes which branch is taken.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock methods overwrite _btrStatus, so after an insert the returned
                    // status is the lock's, not the insert's. A lock held elsewhere throws
                    // RecordLockedException from here. The update branch takes no lock at all.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleRecLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiRecLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the given record with Multi record lock.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>Whether the record was locked.</returns>
        public bool LockMultiRecord(ref Jailctrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The buffer is copied back before this check, so commonObject holds whatever the lock
            // call left in the record buffer even when the exception is thrown. Any other
            // unsuccessful status returns false instead of throwing.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the given record with Single record lock.
        /// </summary>
        /// <param name="commonObject">The Common Object.</param>
        /// <param name="keyNumber">The Key Number (index).</param>
        /// <returns>Whether the record was locked.</returns>
        public bool LockSingleRecord(ref Jailctrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As with the multi-record lock, the buffer is copied back first. Only a record held
            // elsewhere throws, and other failures return false.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion Update Functions
    }
}
