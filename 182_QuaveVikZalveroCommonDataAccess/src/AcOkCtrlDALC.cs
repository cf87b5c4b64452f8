namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using Enumerations;
	using Objects;
	using Database;


    /// <summary>
    ///  Class implements the DALC for the AcOkCtrl file.
    /// </summary>
    public class AcOkCtrlDALC : _BaseDALC
    {
        #region Methods

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AcOkCtrlDALC"/> class.
        /// Default constructor.  This would typically be followed by a call to <see cref="OpenFile"/>.
        /// </summary>
        public AcOkCtrlDALC() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AcOkCtrlDALC"/> class.
        /// This constructor "opens" the specified physical file.
        /// </summary>
        /// <param name="datFileName">Must specify the local path and file name of the physical Btrieve database file to be opened..</param>
        /// <param name="accessMode">Specifies the requested open mode.
        /// <list>
        /// <item><see cref="BtrFileMode"/>.<see cref="BtrFileMode.Normal"/></item>
        /// Normal. This value indicates a normal mode file open where the calling client wishes to establish ownership of the open instance of the file. Bit 1 of the Flags value (0001) is set for stating that ownership should be acquired when the file is opened. This mode is used by most clients since Btrieve preserves the logical record's integrity. Using any other mode may result in an inconsistent state in the database. In this mode, logical records are locked while being accessed. Maximum performance for both single-threaded and multi-threaded applications is achieved using this mode.
        /// </item>
        /// <item><see cref="BtrFileMode.Accelerated"/></item>
        /// Accelerated. This value indicates that the calling client wishes to run the Btrieve session in accelerated mode for the specified file. Acceleration minimizes the overhead required to support concurrent data access to the database by allowing the client to manage the timing and procedure for updating pages to the physical database. Clients running in the accelerated mode must clear their data buffers to ensure their data is consistent with the current contents of the database file.
        /// </item>
        /// <item><see cref="BtrFileMode.ReadOnly"/></item>
        /// Read-only.  This value indicates the calling client wishes to open the specified file in read-only mode. Bit 3 of the Key Flags value (0008) is set for stating that the file should be opened in shared read-only mode. In this mode, no modifications or key manipulation are allowed; therefore, logical record locking is not needed.
        /// </item>
        /// <item><see cref="BtrFileMode.Exclusive"/></item>
        /// Exclusive.  This value has no use and raises '17'
        /// </item>
        /// <item><see cref="BtrFileMode.SingleClient"/></item>
        /// Single-Client Mode.  Logical record locking are not required on files opened in this mode.
        /// </item>
        /// </list>
        /// </param>
        /// <param name="userId">The user ID of the person opening the file</param>
        /// <param name="systemId">The system ID of the system opening the file</param>
        /// <exception cref="FileNotFoundException">Specified DAT file could not be found.</exception>
        public AcOkCtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);

            // Only a missing file gets its own exception type; every other open failure becomes an
            // IOException carrying the status.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructors


        /// <summary>
        /// Method opens the specified physical Btrieve database file.
        /// </summary>
        /// <param name="datFileName">Must specify the local path and file name of the physical Btrieve database file to be opened..</param>
        /// <param name="accessMode">Specifies the requested open mode.
        /// <list>
        /// <item><see cref="BtrFileMode"/>.<see cref="BtrFileMode.Normal"/></item>
        /// Normal. This value indicates a normal mode file open where the calling client wishes to establish ownership of the open instance of the file. Bit 1 of the Flags value (0001) is set for stating that ownership should be acquired when the file is opened. This mode is used by most clients since Btrieve preserves the logical record's integrity. Using any other mode may result in an inconsistent state in the database. In this mode, logical records are locked while being accessed. Maximum performance for both single-threaded and multi-threaded applications is achieved using this mode.
        /// </item>
        /// <item><see cref="BtrFileMode.Accelerated"/></item>
        /// Accelerated. This value indicates that the calling client wishes to run the Btrieve session in accelerated mode for the specified file. Acceleration minimizes the overhead required to support concurrent data access to the database by allowing the client to manage the timing and procedure for updating pages to the physical database. Clients running in the accelerated mode must clear their data buffers to ensure their data is consistent with the current contents of the database file.
        /// </item>
        /// <item><see cref="BtrFileMode.ReadOnly"/></item>
        /// Read-only.  This value indicates the calling client wishes to open the specified file in read-only mode. Bit 3 of the Key Flags value (0008) is set for stating that the file should be opened in shared read-only mode. In this mode, no modifications or key manipulation are allowed; therefore, logical record locking is not needed.
        /// </item>
        /// <item><see cref="BtrFileMode.Exclusive"/></item>
        /// Exclusive.  This value has no use and raises '17'
        /// </item>
        /// <item><see cref="BtrFileMode.SingleClient"/></item>
        /// Single-Client Mode.  Logical record locking are not required on files opened in this mode.
        /// </item>
        /// </list>
        /// </param>
        /// <exception cref="FileNotFoundException">Specified DAT file could not be found.</exception>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // These fixed arguments are passed by position to the base overload, so their order
            // must be kept.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 460, 468, 472, -1, 479, 487, 373, -1);

            return _btrStatus;
        }

        /// <summary>
        /// This is not a read-only test. It positions the file and overwrites or clears
        /// commonObject, exactly as Get does.
        /// </summary>
        public bool Exists(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, including lock conflicts and I/O errors.
            // Callers cannot tell "not found" apart from a failure.
            bool result = (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
            return result;
        }

        /// <summary>
        /// The GetEqual method returns the first record that matches the specified values within the defined index (or key).
        /// </summary>
        /// <param name="keyNumber">The index to use when seeking the data.  0 = Btrieve file definition first index definition.</param>
        public BtrStatus GetEqual(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The GetFirst method returns the first record that matches the specified values within the defined index (or key).
        /// </summary>
        /// <param name="keyNumber">The index to use when seeking the data.  0 = Btrieve file definition first index definition.</param>
        public BtrStatus GetFirst(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The GetGreater method retrieves the first record that contains a key value greater than the specified value.
        /// </summary>
        /// <param name="keyNumber">The index to use when seeking the data.  0 = Btrieve file definition first index definition.</param>
        public BtrStatus GetGreater(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The GetGreaterOrEqual method retrieves the first record that is greater than or equal to the specified key value.
        /// </summary>
        /// <param name="keyNumber">The index to use when seeking the data.  0 = Btrieve file definition first index definition.</param>
        public BtrStatus GetGreaterOrEqual(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The GetLast method returns the last record that matches the specified values within the defined index (or key).
        /// </summary>
        /// <param name="keyNumber">The index to use when seeking the data.  0 = Btrieve file definition first index definition.</param>
        public BtrStatus GetLast(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The GetLess method retrieves the first record that contains a key value less than the specified value.
        /// </summary>
        /// <param name="keyNumber">The index to use when seeking the data.  0 = Btrieve file definition first index definition.</param>
        public BtrStatus GetLess(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The GetLessOrEqual method retrieves the first record that is less than or equal to the specified key value. Like GetLast, GetLessOrEqual operates in a reverse direction, moving backwards in the file, and starting on the last record of the index. In addition, when you perform a GetLassOrEqual operation, the file does not position on key zero; therefore, there is no current position established in the file. When you perform a subsequent GetNext or GetPrevious operation, the file positions on key zero.
        /// </summary>
        /// <param name="keyNumber">The index to use when seeking the data.  0 = Btrieve file definition first index definition.</param>
        public BtrStatus GetLessOrEqual(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<AcOkCtrl> GetList(AcOkCtrl commonObject, short keyNumber)
        {
            // The value -1 is reserved to mean every record; anything lower is rejected.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AcOkCtrl> localList = new List<AcOkCtrl>();
            bool found = true;

            // If the keyNumber is -1, then we're explicitly loading all records, so regardless of the commonObject value, we disregard the commonObject value and load the whole list, because that's what the user requested.
            if (keyNumber == -1)
            {
                // Key 0 is used for the full scan, and commonObject is not read, so it may be null
                // here. If the file is empty, this fails and the list stays empty.
                _btrStatus = _datFile.GetFirst(0/* Ensure key number shifts to first key */);
            }
            else
            {
                // However, for all other load-list queries, the commonObject reference parameter must have a value. Null references are not allowed.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The scan starts at the first record whose key is greater than or equal to
                // commonObject's key value. For key 0, commonObject should hold the accident
                // number being listed.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.NoError) && found)
            {
                using (AcOkCtrl localCommonObject = new AcOkCtrl())
                {
                    localCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        localList.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // This match ignores case and leading or trailing blanks. The loop stops
                        // at the first record whose AccidentNum differs, so it depends on key 0
                        // keeping records with the same AccidentNum next to each other.
                        if (localCommonObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                        {
                            localList.Add(GetRecordData());
                        }
                        else
                        {
                            found = false;
                        }
                    }
                    else
                    {
                        // Only -1 and 0 are handled here. Other keys throw only once a record has
                        // been read; if the first read fails, an empty list is returned instead.
                        throw new ArgumentException("Invalid " + "keyNumber" + " parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Since we're using a "greater or equal" operation, we need to do a "get next" after the first record is fetched.
                if (keyNumber == -1)
                {
                    // The next read must use the same key as the first read, or it would follow a
                    // different order.
                    _btrStatus = _datFile.GetNext(0/* Ensure key number shifts to first key */);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            } // end while

            return localList;
        }

        /// <summary>
        /// The GetNext method retrieves the next record with the next larger key value based on the current record's key value. The current record must be based on the same key as the current record.
        /// </summary>
        /// <param name="keyNumber">The index to use when seeking the data.  0 = Btrieve file definition first index definition.</param>
        public BtrStatus GetNext(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The GetPrevious method retrieves the next record with the next smaller key value based on the current record's key value. The current record must be based on the same key as the current record.
        /// </summary>
        public BtrStatus GetPrevious(ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref AcOkCtrl commonObject)
        {
            // With no bookmark set, the file is not read and commonObject is left unchanged. Only
            // the status reports the miss.
            if (_datFile.BookmarkIsSet)
            {
                // Passing the stored key restores the key path that was active when the bookmark
                // was taken, so later GetNext or GetPrevious calls follow that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else
                { commonObject.tClearRec(); }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.BookmarkNosetStructureNotExist;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The StepFirst method returns the first record in the Btrieve file, based on the current key path.
        /// </summary>
        public BtrStatus StepFirst(ref AcOkCtrl commonObject)
        {
            // Step operations ignore any key and move in physical file order, so the keyNumber
            // default in the helper is not used for them.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcOkCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// The StepNext method returns the next record in the file, based on the current key path.
        /// </summary>
        public BtrStatus StepNext(ref AcOkCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// The StepPrevious method retrieves the record previous to the current position in the file, based on the current key path.
        /// </summary>
        public BtrStatus StepPrevious(ref AcOkCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        private AcOkCtrl GetRecordData()
        {
            AcOkCtrl localCommonObject = new AcOkCtrl();
            localCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return localCommonObject;
        }


        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOkCtrl commonObject, short keyNumber = 0)
        {
            // The caller's buffer supplies the key value for the search. On success it is replaced
            // by the record found; on any failure it is cleared. After a miss, the search values
            // are therefore lost and must be set again before retrying.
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

        public bool Delete(AcOkCtrl commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast removes the record
            // at that position. As a side effect, commonObject receives the stored record, or is
            // cleared if no match is found.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.NoError);
            }
            else
            { return false; }
        }

        /// <summary>
        /// On failure, commonObject keeps its own values, unlike the get methods, which clear it.
        /// </summary>
        public BtrStatus Insert(ref AcOkCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        public bool InsertOrUpdate(AcOkCtrl commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists runs because Exists replaces commonObject's buffer
            // with the stored record on a hit and clears it on a miss. Writing from commonObject
            // afterwards would save the stored or cleared values instead of the caller's.
            AcOkCtrl localAcOkCtrl = new AcOkCtrl();
            localAcOkCtrl.tRecBuffer = commonObject.tRecBuffer;

            // Update relies on the position set by the GetEqual inside Exists, so nothing may move
            // the file position between these two calls.
            if (Exists(ref commonObject, keyNumber: keyNumber))
            { return (Update(ref localAcOkCtrl) == BtrStatus.NoError); }
            else
            { return (Insert(ref localAcOkCtrl) == BtrStatus.NoError); }
        }

        public BtrStatus SaveAndLockMulti(AcOkCtrl commonObject, short keyNumber = 0)
        {
            // After an insert, the multi-record lock is taken. An update is saved without locking.
            return Save(commonObject, keyNumber, BtrOpCode.GetGreaterLocking);
        }

        public BtrStatus SaveAndLockSingle(AcOkCtrl commonObject, short keyNumber = 0)
        {
            // After an insert, the single-record lock is taken. An update is saved without
            // locking.
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualLocking);
        }

        public bool LockMultiRecord(ref AcOkCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported as an exception, while every other failure returns
            // false. The buffer has already been copied back, whatever the status.
            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }
            else
            { return (_btrStatus == BtrStatus.NoError); }
        }

        public bool LockSingleRecord(ref AcOkCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported as an exception, while every other failure returns
            // false. The buffer has already been copied back, whatever the status.
            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }
            else
            { return (_btrStatus == BtrStatus.NoError); }
        }

        public BtrStatus Update(ref AcOkCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The -1 makes the update apply to the current position, so a successful get of the
            // same record must come right before it.
            _btrStatus = _datFile.UpdateRecord(-1/* Update record in current position.  No need to do a get first */);
            if (_btrStatus == BtrStatus.NoError)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }


        /// <param name="lockType">
        /// The Database Administrator configures the Btrieve file specification of the files opened during the 
        /// session in either single-user, equal locking mode or multi-user, all locking mode. Under multi-user 
        /// mode, to lock records using an operation, you pass a keyNumber to be used for the key buffer and a X'FF'
        /// locking offset. The default is an all locking mode.
        /// </param>
        private BtrStatus Save(AcOkCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.UseDATFileProperties)
        {
            // Only these three lock types are accepted; any other opcode is rejected before the
            // record buffer is touched.
            if ((lockType != BtrOpCode.UseDATFileProperties) && (lockType != BtrOpCode.GetEqualLocking) && (lockType != BtrOpCode.GetGreaterLocking)) { throw new ArgumentOutOfRangeException("lockType"); }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // The branch depends on the status left by the previous call on this instance, not on
            // anything in commonObject. After a successful get, the record at the current position
            // is overwritten. After any failed or missing call, the buffer is inserted as a new
            // record. Callers must therefore position on the record immediately before saving.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1/* Update record in current position.  No need to do a get first */);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                { 
                    // Only the insert path locks; an update is never followed by a lock.
                    // UseDATFileProperties matches no case, so it inserts without locking. The
                    // lock call overwrites _btrStatus, so the value returned is the lock's status
                    // rather than the insert's, and a held lock raises RecordLockedException out
                    // of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualLocking:
                            // The lock uses commonObject's own buffer as the key. The inserted
                            // values are not copied back into it first.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetGreaterLocking:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion methods
    }
}
