using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for DiagSym records. Every read copies the caller's buffer into the shared
    /// record of the file first, and the outcome of each operation is kept in _btrStatus. Some
    /// later calls act on that status or on the current position left by earlier calls on the same
    /// instance.
    /// </summary>
    public class DiagSymDALC : _BaseDALC
    {
        #region Public Constructors

        public DiagSymDALC()
        {
        }

        public DiagSymDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor turns any open status other than Success into an exception. A
            // missing file gives FileNotFoundException and everything else gives IOException. Use
            // the parameterless constructor with OpenFile to get the status instead.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileDoesNotExist:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Public Constructors

        #region Public Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                       bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so the constructor and later
            // calls can test it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                   153, 161, 165, -1, 172,
                                   180, 184, -1);

            return _btrStatus;
        }

        public bool Exists(ref DiagSym commonObject, short keyNumber = 0)
        {
            // This is a lookup and not a pure test. On a hit commonObject is overwritten with the
            // stored record, and on a miss it is cleared.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Get record from the DAT file for the key values in <paramref name="commonObject"/> and returns a bool as to whether the record exists or not.
        /// </summary>
        /// <param name="commonObject"></param> Class containing the set of fields of the record.
        /// <param name="keyNumber"></param> Key number to use in the query.
        /// <returns>True/False</returns>
        public bool Get(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Get record from the DAT file for the key values in <paramref name="commonObject"/> and returns the BtrStatus of the operation.
        /// </summary>
        public BtrStatus GetEqual(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieve first record from the DAT file and returns the BtrStatus of the operation.
        /// </summary>
        public BtrStatus GetFirst(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieve first record from the DAT file that is greater than the key values in <paramref name="commonObject"/> and returns the BtrStatus of the operation.
        /// </summary>
        public BtrStatus GetGreater(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieve first record from the DAT file that is greater than or equal to the key values in <paramref name="commonObject"/> and returns the BtrStatus of the operation.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieve last record from the DAT file and returns the BtrStatus of the operation.
        /// </summary>
        public BtrStatus GetLast(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieve last record from the DAT file that is less than the key values in <paramref name="commonObject"/> and returns the BtrStatus of the operation.
        /// </summary>
        public BtrStatus GetLess(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieve last record from the DAT file that is less than or equal to the key values in <paramref name="commonObject"/> and returns the BtrStatus of the operation.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns a List of the records in the DAT file starting from the key values in <paramref name="commonObject"/> while they match those values.
        /// A keyNumber of -1 returns all records.
        /// </summary>
        public List<DiagSym> GetList(DiagSym commonObject, short keyNumber)
        {
            // -1 is the only negative key accepted, and it means all records.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<DiagSym> list = new List<DiagSym>();
            bool compare = true;

            // Key -1 lists the whole file in key 0 order, starting from its first record.
            // commonObject is not used and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // A null commonObject is only rejected here. With key -1 it is never read.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search starts at the first record whose key is greater than or equal to the
                // values in commonObject. So partial key values begin the scan at the right place,
                // and the field checks below decide where it ends.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && compare == true)
            {
                // dstRecord is only used for the comparison. The record added to the list is a
                // separate object built from the same buffer.
                using (DiagSym dstRecord = new DiagSym())
                {
                    dstRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        #region Case -1
                        case -1:
                            {
                                list.Add(GetRecordData());
                            }
                            break;
                        #endregion
                        #region Case 0
                        case 0:
                            {
                                // Keys are read in order, so the first record whose LibraryName
                                // differs ends the list. Comparison trims and ignores case.
                                // Category, SubCategory, Name and Seq left blank in commonObject
                                // match anything. For example, LibraryName "ABC" with the other
                                // fields blank lists every record of library ABC. None of these
                                // fields may be null, or Trim throws.
                                if (dstRecord.LibraryName.Trim().ToUpper() == commonObject.LibraryName.Trim().ToUpper())
                                {
                                    // A blank field does not stop later fields from being checked.
                                    // A set Name still filters when Category is blank.
                                    if (dstRecord.Category.Trim().ToUpper() != commonObject.Category.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Category.Trim()))
                                    {
                                        compare = false;
                                    }
                                    else if (dstRecord.SubCategory.Trim().ToUpper() != commonObject.SubCategory.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SubCategory.Trim()))
                                    {
                                        compare = false;
                                    }
                                    else if (dstRecord.Name.Trim().ToUpper() != commonObject.Name.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Name.Trim()))
                                    {
                                        compare = false;
                                    }
                                    else if (dstRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                    {
                                        compare = false;
                                    }
                                    else
                                    {
                                        list.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    compare = false;
                                }
                            }
                            break;
                        #endregion
                        #region Case 1
                        case 1:
                            {
                                // On key 1, ModifiedDate must match exactly (trimmed, ignoring
                                // case). A blank ModifiedTime matches any time.
                                if (dstRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    if (dstRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        compare = false;
                                    }
                                    else
                                    {
                                        list.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    compare = false;
                                }
                            }
                            break;
                        #endregion
                        // This throws only once a record has been read. A key other than -1, 0 or
                        // 1 that finds no record returns an empty list instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // GetNext keeps to the key used for the first read, with key 0 standing in for -1,
                // so the order the stop tests depend on is kept.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return (list);
        }

        /// <summary>
        /// Retrieve record from the DAT file after the current record has been retrieved using the same client session and file connection only.
        /// </summary>
        /// <remarks>The KeyNumber referenced by this function will automatically be selected as the key to use for the next operation.</remarks>
        public BtrStatus GetNext(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Retrieve record from the DAT file prior to the current record has been retrieved using the same client session and file connection only.
        /// </summary>
        /// <remarks>The KeyNumber referenced by this function will automatically be selected as the key to use for the next operation.</remarks>
        public BtrStatus GetPrevious(ref DiagSym commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Use previously stored bookmark in the class to retrieve a Record object containing the client information.
        /// </summary>
        /// <param name="commonObject"></param> Record object that will be filled with the client information upon a return of BtrStatus.Success
        /// <returns></returns> BtrStatus to indicate success or failure
        public BtrStatus GoToBookMark(ref DiagSym commonObject)
        {
            // Without a bookmark, FileNotOpen is returned and commonObject is left as it was, not
            // cleared.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
            }
            else
            {
                _btrStatus = BtrStatus.FileNotOpen;
                return (_btrStatus);
            }

            // On failure commonObject is cleared, so the key values passed in are lost.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return (_btrStatus);
        }

        /// <summary>
        /// Retrieve first record from the DAT file based on the current key path reading forward and returns the BtrStatus value if successful
        /// It will update the locally stored key path and key number based on which one had been used to successully complete a Step Operation.
        /// </summary>
        /// <remarks>The KeyNumber referenced by this function will automatically be selected as the key to use for the next operation.</remarks>
        public BtrStatus StepFirst(ref DiagSym commonObject)
        {
            // Step operations take no key. The 0 passed here is not used.
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
        }

        /// <summary>
        /// Retrieve last record from the DAT file reading backwards along the key path used by previous retrieval operation and returns the BtrStatus value if successful
        /// It will update the locally stored key path and key number based on which one had been used to successully complete a Step Operation.
        /// </summary>
        /// <remarks>The KeyNumber referenced by this function will automatically be selected as the key to use for the next operation.</remarks>
        public BtrStatus StepLast(ref DiagSym commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
        }

        /// <summary>
        /// Retrieve next record from the DAT file along the key path used by previous retrieval operation and returns the BtrStatus value if successful
        /// It will update the locally stored key path and key number based on which one had been used to successully complete a Step Operation.
        /// </summary>
        /// <remarks>The KeyNumber referenced by this function will automatically be selected as the key to use for the next operation.</remarks>
        public BtrStatus StepNext(ref DiagSym commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
        }

        /// <summary>
        /// Retrieve previous record from the DAT file along the key path used by previous retrieval operation and returns the BtrStatus value if successful
        /// It will update the locally stored key path and key number based on which one had been used to successully complete a Step Operation.
        /// </summary>
        /// <remarks>The KeyNumber referenced by this function will automatically be selected as the key to use for the next operation.</remarks>
        public BtrStatus StepPrevious(ref DiagSym commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
        }

        /// <summary>
        /// Deletes the record matching the key values in <paramref name="commonObject"/>, if it exists.
        /// </summary>
        public bool Delete(DiagSym commonObject, short keyNumber = 0)
        {
            // The GetEqual inside Exists positions the file on the record, and DeleteLast relies
            // on that position. A key that doesn't match returns false and deletes nothing.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                return (_btrStatus == BtrStatus.Success);
            }

            return (false);
        }

        /// <summary>
        /// Inserts <paramref name="commonObject"/> as a new record.
        /// </summary>
        public BtrStatus Insert(ref DiagSym commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success. On failure commonObject keeps the values
            // the caller supplied.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return (_btrStatus);
        }

        /// <summary>
        /// Updates the record if it exists, else inserts it.
        /// </summary>
        public bool InsertOrUpdate(DiagSym commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists writes into commonObject. A miss
            // clears it, which would otherwise insert an empty record. A hit replaces it with the
            // stored record, which would otherwise update with the old values.
            DiagSym record = new DiagSym();
            record.tRecBuffer = commonObject.tRecBuffer;

            // A successful Exists leaves the file positioned on the matching record, which is the
            // one the following Update changes.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref record) == BtrStatus.Success);
            }

            return (Insert(ref record) == BtrStatus.Success);
        }

        public BtrStatus SaveAndLockMulti(DiagSym commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock));
        }

        public BtrStatus SaveAndLockSingle(DiagSym commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock));
        }

        /// <summary>
        /// Updates the current record with the values in <paramref name="commonObject"/>.
        /// </summary>
        public BtrStatus Update(ref DiagSym commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This acts on the current record of the file, so a read on this instance must have
            // positioned on the record first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return (_btrStatus);
        }

        public bool LockMultiRecord(ref DiagSym commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file's record holds.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException. Any other failure only returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        public bool LockSingleRecord(ref DiagSym commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file's record holds.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException. Any other failure only returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion Public Methods

        #region Private Methods

        private DiagSym GetRecordData()
        {
            DiagSym rc = new DiagSym();
            rc.tRecBuffer = _datFile.Record.ValueRaw;
            return (rc);
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DiagSym commonObject, short keyNumber = 0)
        {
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

            // On any failure the caller's object is cleared, key values included. Callers that
            // retry with the same keys must keep their own copy.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return (_btrStatus);
        }

        private BtrStatus Save(DiagSym commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, SingleNoWaitLock and MultipleNoWaitLock are accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultipleNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the previous
            // operation on this instance. A successful read just before makes this an update of
            // the record read. Any other prior status makes it an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Locking happens only after a successful insert. The update path never locks,
                // whatever lockType is.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock calls overwrite _btrStatus, so after an insert the returned status
                    // is that of the lock. They can also throw RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return (_btrStatus);
        }
    
        #endregion Private Methods
    }
}
