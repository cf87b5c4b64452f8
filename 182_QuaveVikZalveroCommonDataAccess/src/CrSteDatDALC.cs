namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    ///     Data Access Class component for accessing CrSteDat.DAT
    /// </summary>
    public class CrSteDatDALC : _BaseDALC
    {
        #region Constructors

        public CrSteDatDALC()
        {
        }

        /// <summary>
        ///     Initializes an instance of the CrSteDatDALC class.
        /// </summary>
        public CrSteDatDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);

            // The constructor opens the file straight away and fails loudly. A missing file gives
            // FileNotFoundException, and any other non-zero status gives IOException with that
            // status in the message.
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

        #region DAT File Record Operations

        /// <summary>
        ///     <para>
        ///         Calls the low level "Open File" function.
        ///     </para>
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because later operations such
            // as Save read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 170, 178, 182, -1, 189, 197, 201, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Returns True if the parameter object exists in the dat file.
        /// </summary>
        public bool Exists(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns true if the parameter object exists in the dat file.
        /// </summary>
        public bool Get(ref CrSteDat commonObject, short keyNumber = 0)
        {
            // Any non-zero status, not only a missing key, counts as not found.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets a CrSteDat object that is equal to the parameter object that is passed into this method.
        /// </summary>
        public BtrStatus GetEqual(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the first CrSteDat in the btrieve file.
        /// </summary>
        public BtrStatus GetFirst(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the CrSteDat in the btrieve file that is greater than the parameter object.
        /// </summary>
        public BtrStatus GetGreater(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the CrSteDat in the btrieve file that is greater than or equal to the parameter object.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the last CrSteDat in the btrieve file.
        /// </summary>
        public BtrStatus GetLast(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the CrSteDat in the btrieve file that is less than the parameter object.
        /// </summary>
        public BtrStatus GetLess(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the CrSteDat in the btrieve file that is less than or equal to the parameter object.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of CrSteDat pages which match the values of the filter object
        /// </summary>
        public List<CrSteDat> GetList(CrSteDat commonObject, short keyNumber)
        {
            // -1 means an unfiltered scan of the whole file; 0 to 3 pick a key and its filter. Any
            // other value of 4 or more is rejected only once a first record is read, so an empty
            // result returns an empty list without an exception.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            bool goOn = true;

            // Create the collection to store the results sets.
            List<CrSteDat> resultsList = new List<CrSteDat>();

            // Locate the first CrSteDat in the list to be passed back.
            if (keyNumber == -1)   // No filter.
            {
                // -1 is not a key, so the unfiltered scan walks key 0. The same key is used for
                // GetNext below.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is needed only when filtering, since its buffer supplies the
                // starting key values.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions at the first record whose key is at or after the filter values.
                // Records are then read in key order until a filter check fails.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Add the CrSteDats to the list until there are no more that meet the criteria or the end of the file is reached.
            while (_btrStatus == BtrStatus.NoError && goOn)
            {
                using (CrSteDat nextValue = new CrSteDat())
                {
                    nextValue.tRecBuffer = _datFile.Record.ValueRaw;
                    // Every comparison trims and upper-cases both sides, so "ny " matches "NY". A
                    // filter field that is empty or blank after trimming matches any value.
                    switch (keyNumber)
                    {
                        case -1:  // No filter
                            resultsList.Add(GetRecordData());
                            break;
                                    // The case number must match, otherwise the scan stops. Each
                                    // later field is checked only when set in the filter. A
                                    // mismatch on any of them ends the whole scan rather than
                                    // skipping the record, so records after it are never examined.
                                    case 0:
                            if (nextValue.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                // This break leaves only the switch; goOn = false is what ends the
                                // loop.
                                if (nextValue.State.Trim().ToUpper() != commonObject.State.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.State.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                                if (nextValue.StateVersionID.Trim().ToUpper() != commonObject.StateVersionID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StateVersionID.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                                if (nextValue.StateFieldID.Trim().ToUpper() != commonObject.StateFieldID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StateFieldID.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                                if (nextValue.OccurranceItemNumber.Trim().ToUpper() != commonObject.OccurranceItemNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.OccurranceItemNumber.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                               resultsList.Add(GetRecordData());
                            }
                            else
                            {
                              // Leaving the run of records with the requested case number ends the
                              // scan.
                              goOn = false;
                            }
                            break;
                        case 1:
                            // Key 1 is led by State, followed by optional StateVersionID,
                            // StateFieldID and FieldData filters. As with key 0, the first
                            // mismatch ends the scan.
                            if (nextValue.State.Trim().ToUpper() == commonObject.State.Trim().ToUpper())
                            {
                                if (nextValue.StateVersionID.Trim().ToUpper() != commonObject.StateVersionID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StateVersionID.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                                if (nextValue.StateFieldID.Trim().ToUpper() != commonObject.StateFieldID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StateFieldID.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                                if (nextValue.FieldData.Trim().ToUpper() != commonObject.FieldData.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.FieldData.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                               resultsList.Add(GetRecordData());
                            }
                            else
                            {
                              goOn = false;
                            }
                            break;
                        case 2:
                            // Key 2 is like key 1 but has no StateVersionID filter.
                            if (nextValue.State.Trim().ToUpper() == commonObject.State.Trim().ToUpper())
                            {
                                if (nextValue.StateFieldID.Trim().ToUpper() != commonObject.StateFieldID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StateFieldID.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                                if (nextValue.FieldData.Trim().ToUpper() != commonObject.FieldData.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.FieldData.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                               resultsList.Add(GetRecordData());
                            }
                            else
                            {
                              goOn = false;
                            }
                            break;
                        case 3:
                            // Key 3 is led by ObjectGUID, followed by optional StateFieldID and
                            // OccurranceItemNumber filters.
                            if (nextValue.ObjectGUID.Trim().ToUpper() == commonObject.ObjectGUID.Trim().ToUpper())
                            {
                                if (nextValue.StateFieldID.Trim().ToUpper() != commonObject.StateFieldID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StateFieldID.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                                if (nextValue.OccurranceItemNumber.Trim().ToUpper() != commonObject.OccurranceItemNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.OccurranceItemNumber.Trim()))
                                {
                                    goOn = false;
                                    break;
                                }
                               resultsList.Add(GetRecordData());
                            }
                            else
                            {
                              goOn = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // GetNext must use the same key as the positioning call, or the order and the
                // leading-field test no longer line up.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return resultsList;
        }

        /// <summary>
        /// Returns the next CrSteDat in the btrieve file.
        /// </summary>
        public BtrStatus GetNext(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the previous CrSteDat in the btrieve file.
        /// </summary>
        public BtrStatus GetPrevious(ref CrSteDat commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the CrSteDat in the btrieve file that the bookmark points to.
        /// </summary>
        public BtrStatus GoToBookMark(ref CrSteDat commonObject)
        {
            // When no bookmark is set, the file is not touched, commonObject is left as it is, and
            // NoBookmark is returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, the same as the keyed gets.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.NoBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// Returns the first CrSteDat within the step path.
        /// </summary>
        public BtrStatus StepFirst(ref CrSteDat commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Returns the last CrSteDat within the step path.
        /// </summary>
        public BtrStatus StepLast(ref CrSteDat commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Returns the next CrSteDat within the step path.
        /// </summary>
        public BtrStatus StepNext(ref CrSteDat commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Returns the previous CrSteDat within the step path.
        /// </summary>
        public BtrStatus StepPrevious(ref CrSteDat commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// This method returns a new object with the information set to the information in the DAT file.
        /// </summary>
        private CrSteDat GetRecordData()
        {
            CrSteDat resultValue = new CrSteDat();
            resultValue.tRecBuffer = _datFile.Record.ValueRaw;
            return resultValue;
        }

        /// <summary>
        /// Called to execute the Get and Step operations:  Equal, First, Greater, GreaterOrEqual, Last, Less, LessOrEqual, Next, Previous.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrSteDat commonObject, short keyNumber = 0)
        {
            // The buffer is loaded first because the key lookups read their key values from it.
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
                // Step operations read in physical order and ignore keyNumber.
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

            // On failure the caller's object is cleared, so it never keeps values from before the
            // call.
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

        /// <summary>
        /// Deletes the object that matches the parameter object from the dat file.
        /// </summary>
        public bool Delete(CrSteDat commonObject, short keyNumber = 0)
        {
            // Exists positions the matching record so DeleteLast removes that one. False means
            // either no match or a failed delete; _btrStatus tells which. commonObject is
            // overwritten or cleared by the lookup.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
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
        /// Inserts the parameter object into the dat file.
        /// </summary>
        public BtrStatus Insert(ref CrSteDat commonObject)
        {
            // The buffer is copied back only on success, so after a failed insert the object still
            // holds the values passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the parameter object into the dat file.
        /// </summary>
        public bool InsertOrUpdate(CrSteDat commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record, or clears it when none is
            // found. The caller's values are copied first so that those values, not the stored
            // ones, are written.
            CrSteDat commonObjectUnpadded = new CrSteDat();
            commonObjectUnpadded.tRecBuffer = commonObject.tRecBuffer;
            // A successful Exists leaves the matching record positioned, which is what Update
            // relies on.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref commonObjectUnpadded) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref commonObjectUnpadded) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Saves a CrSteDat to the btrieve file, locks collision on multiple fields.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CrSteDat commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMulti);
        }

        /// <summary>
        /// Saves a CrSteDat to the btrieve file, locks collision on a single field.
        /// </summary>
        public BtrStatus SaveAndLockSingle(CrSteDat commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
        }

        /// <summary>
        /// Updates the last CrSteDat record.
        /// </summary>
        public BtrStatus Update(ref CrSteDat commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record updated is whichever one was last positioned, so a successful get on the
            // same instance must come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves a CrSteDat to the btrieve file.
        /// </summary>
        private BtrStatus Save(CrSteDat commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Nothing)
        {
            // Only no lock, single lock or multi lock are accepted, since the switch below handles
            // nothing else.
            if (lockType != BtrOpCode.Nothing && lockType != BtrOpCode.GetEqualAndLockSingle && lockType != BtrOpCode.GetEqualAndLockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on the status left by the previous
            // operation on this instance, not on this record. A prior successful get must have
            // positioned the record to update. Any other outcome, including a failed lock or an
            // unrelated error, leads to an insert instead.
            if (_btrStatus == BtrStatus.NoError)   // Record was last included in a get operation.  Update it.
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Locking follows only a successful insert. An update leaves the record unlocked,
                // and a lock failure after insert can throw even though the insert already
                // succeeded.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Calls the low level "Multi Lock" function
        /// </summary>
        public bool LockMultiRecord(ref CrSteDat commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure the object holds
            // whatever the low level call left in the record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held elsewhere is raised as RecordLockedException rather than returned as
            // false. False covers other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Calls the low level "Single Lock" function
        /// </summary>
        public bool LockSingleRecord(ref CrSteDat commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same rule as the multi lock. A lock held elsewhere throws, and other failures return
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        #endregion
    }
}
