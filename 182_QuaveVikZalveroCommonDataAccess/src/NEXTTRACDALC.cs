namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.IO;
    using System.Collections.Generic;

    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;


    /// <summary>
    /// Data access for NEXTTRAC records. Every call stores its result in _btrStatus, and Save reads
    /// that value to choose between update and insert, so the order of calls on one instance
    /// matters.
    /// </summary>
    public class NEXTTRACDALC : _BaseDALC
    {

        #region [ CONSTRUCTORS ]

        public NEXTTRACDALC()
            : base()
        {
        }


        /// <summary>
        /// Opens the file at once. A missing file raises FileNotFoundException and any other non-OK
        /// status raises IOException, so a constructed instance always has its file open.
        /// </summary>
        public NEXTTRACDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWriteNoWait, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.StatusOk:
                    break;

                case BtrStatus.DatFileOpenError:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion [ CONSTRUCTORS ]


        #region [ METHODS ]


        // Btrieve Access methods ===============================================

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWriteNoWait, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") 
        {
            // The status is kept in _btrStatus so the constructor's switch, and later Save, can
            // read it.
            return (_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                                   25, 33, 37, -1, 44, 52, 56, -1));
        }


        /// <summary>
        /// Same as Get, side effects included: on a hit commonObject holds the stored record, and
        /// on a miss it is cleared.
        /// </summary>
        public bool Exists(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves the record associated with the provided keys.  
        ///     Provided keys are varified with BtrieveDAT file and if the matching record exists it is returned.
        ///     The data fetched is automatically stored into the provided parameter fields.
        /// </summary>
        /// <param name="commonObject">NEXTTRACObject containing the keys used to fetch record.</param>
        /// <param name="keyNumber">Key number used to perform searching.</param>
        /// <returns>Returns true if matching record exists, otherwise false.</returns>
        public bool Get(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOk);
        }


        /// <summary>
        ///     Retrieves the record associated with the provided keys.  
        ///     Provided keys are varified with BtrieveDAT file and if the matching record exists it is returned.  
        ///     The data fetched is automatically stored into the provided parameter fields.
        /// </summary>
        /// <param name="commonObject">NEXTTRACObject containing the keys used to fetch record.</param>
        /// <param name="keyNumber">Key number used to perform searching.</param>
        /// <returns>Returns the Btrieve status of the operation.</returns>
        public BtrStatus GetEqual(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Gets the first record matching the key and direction requested.
        /// </summary>
        public BtrStatus GetFirst(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreater(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreaterOrEqual(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetLast(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        public BtrStatus GetLess(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        public BtrStatus GetLessOrEqual(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        ///     Retrieves a list of NEXTTRAC objects based on the provided parameter data.  
        ///     If the KeyNumber is -1, then no parameter data is required and all records for this table will be retrieved.  
        ///     If the KeyNumber is 0, the provided data is needed for limiting record retrieval.  
        ///     If the provided data is null, then an exception is thrown.
        /// </summary>
        /// <param name="commonObject">A NEXTTRACObject that provides parameter information limiting record retrieval.</param>
        /// <param name="keyNumber">The key number that determines how the parameter data is used, or if it should be ignored.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if provided keyNumber parameter is less than -1.</exception>
        /// <exception cref="System.ArgumentNullException">Thrown if provided commonObject parameter is null.</exception>
        /// <returns>Returns a list of NEXTTRACObjects based on parameter data and any other filtering via haveMoreRecords.</returns>
        public List<NEXTTRAC> GetList(NEXTTRAC commonObject, short keyNumber)
        {
            // Key -1 lists every record on key 0, and key 0 lists a filtered run. Any other key
            // number throws inside the loop, but only once a first record has been found, so an
            // empty seek on such a key returns an empty list.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<NEXTTRAC> results = new List<NEXTTRAC>();
            bool haveMoreRecords = true;

            // commonObject is only checked for null when a filter is used; with -1 it may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                else
                {
                    // The filter object's buffer supplies the key values for the seek.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }
            }

            while (_btrStatus == BtrStatus.StatusOk && haveMoreRecords)
            {
                using (NEXTTRAC newCommonObject = new NEXTTRAC())
                {
                    newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(this.GetRecordData());
                            break;

                        case 0:
                            // Matching ignores case and surrounding blanks, and a blank MachineID
                            // or CaseType in the filter matches any value. The first mismatch ends
                            // the walk rather than being skipped, so only the contiguous run after
                            // the seek position is returned. For example, a filter of agency "A1",
                            // blank machine and case "T" stops at the first A1 record whose case
                            // type is not T, even if later A1 records have T.
                            if ((newCommonObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper()))
                            {
                                if (newCommonObject.MachineID.Trim().ToUpper() != commonObject.MachineID.Trim().ToUpper() && !(commonObject.MachineID.Trim().Equals(String.Empty)))
                                {
                                    haveMoreRecords = false;
                                }
                                else if (newCommonObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !(commonObject.CaseType.Trim().Equals(String.Empty)))
                                {
                                    haveMoreRecords = false;
                                }
                                else
                                {
                                    results.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                haveMoreRecords = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Key -1 started with GetFirst on key 0, so the walk continues on key 0; GetNext
                // follows the key path of the last positioning call.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return results;
        }


        public BtrStatus GetNext(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        public BtrStatus GetPrevious(ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        public BtrStatus GoToBookMark(ref NEXTTRAC commonObject)
        {
            // Without a bookmark the result is RecordNotFound, and neither the file position nor
            // commonObject changes.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.StatusOk)
                {                 
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.RecordNotFound;
            }
            
            return _btrStatus;
        }


        public BtrStatus StepFirst(ref NEXTTRAC commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        public BtrStatus StepLast(ref NEXTTRAC commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        public BtrStatus StepNext(ref NEXTTRAC commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        public BtrStatus StepPrevious(ref NEXTTRAC commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        ///     Gets the record contained within the _datFile field.
        /// </summary>
        /// <returns>NEXTTRAC Object.</returns>
        private NEXTTRAC GetRecordData()
        {
            NEXTTRAC objRetVal = new NEXTTRAC();

            objRetVal.tRecBuffer = _datFile.Record.ValueRaw;
            return objRetVal;
        }


        /// <summary>
        ///     Handles executing the desired operation.
        /// </summary>
        /// <returns>Returns the Btrieve status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NEXTTRAC commonObject, short keyNumber = 0)
        {
            // The caller's buffer is copied in first so that key-based operations see its key
            // values. Step operations ignore keyNumber.
            _datFile.Record.ValueRaw= commonObject.tRecBuffer;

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

            // On any failure the caller's object is cleared, so the key values used for a miss are
            // lost and must be set again before a retry.
            if (_btrStatus == BtrStatus.StatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }


        public bool Delete(NEXTTRAC commonObject, short keyNumber = 0)
        {
            // DeleteLast runs only after Exists has read the record by key. A miss returns false
            // and leaves commonObject cleared.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.StatusOk)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        ///     Inserts the record into the database
        /// </summary>
        /// <param name="commonObject">ref NEXTTRACObject structure containing data to be insert.</param>
        /// <returns>Returns the Btrieve status of the operation.</returns>
        public BtrStatus Insert(ref NEXTTRAC commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Unlike the get methods, a failed insert leaves commonObject unchanged.
            if (_btrStatus == BtrStatus.StatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        ///     Processes the provided commonObject data for insert or update database record (i.e. DAT file).
        ///     If the record already exists, then it is updated with the newer data.  
        ///     If it does not exists, then it is inserted.
        /// </summary>
        /// <param name="commonObject">ref element containing fields to be inserted or updated.</param>
        /// <returns>Returns true if record inserted or updated successfully, otherwise false.</returns>
        public bool InsertOrUpdate(NEXTTRAC commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it on a miss. The copy keeps the caller's new data for
            // writing.
            NEXTTRAC tmpCommonObject = new NEXTTRAC();
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the matching record, which Update needs.
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref tmpCommonObject) == BtrStatus.StatusOk);
            }
            else
            {
                return (this.Insert(ref tmpCommonObject) == BtrStatus.StatusOk);
            }
        }


        public BtrStatus SaveAndLockMulti(NEXTTRAC commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetMultLock);
        }


        public BtrStatus SaveAndLockSingle(NEXTTRAC commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetLock);
        }


        public BtrStatus Update(ref NEXTTRAC commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // A Btrieve update writes over the current record, so it needs a preceding successful
            // read of that record on this instance.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.StatusOk) 
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        private BtrStatus Save(NEXTTRAC commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no lock (BtrOpCode.None), GetLock or GetMultLock are accepted.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetLock) && (lockType != BtrOpCode.GetMultLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the previous call on this
            // instance, not by a lookup here. A caller that wants an update must have just read
            // the record successfully.
            if (_btrStatus == BtrStatus.StatusOk)
            {
                _btrStatus = _datFile.UpdateRecord(-1);

            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                //If the record insertion succeeded, lock it according to the provided locktype
                if (_btrStatus == BtrStatus.StatusOk)
                {
                    // Locks are taken only after an insert; the update path never locks.
                    switch (lockType)
                    {
                        case BtrOpCode.GetLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetMultLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        public bool LockMultiRecord(ref NEXTTRAC commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict raises RecordLockedException, while other failures only return
            // false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (_btrStatus == BtrStatus.StatusOk);
            }
        }


        public bool LockSingleRecord(ref NEXTTRAC commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (_btrStatus == BtrStatus.StatusOk);
            }
        }
        #endregion [ METHODS ]
    }
}
