/*
 * Reads and writes GangImg records in a Btrieve DAT file by copying each object's raw record
 * buffer into and out of the file's shared record buffer. Every keyed or step read goes through
 * ExecuteBtrieveGetOperation. That method loads the caller's buffer as the search key, runs one
 * file operation, then copies the result back or clears the object. GetList repeats reads along
 * one key and collects the consecutive records that match the caller's key fields. The writes
 * (insert, update, save, lock) use the same buffer exchange. Each call stores its outcome in
 * _btrStatus, and Save reads that shared status from the previous call to choose between updating
 * and inserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each public read or write leaves its result in _btrStatus, which later calls on the same
    /// instance read, most directly Save.
    /// </summary>
    public class GangImgDALC : _BaseDALC
    {
        #region Constructors...

        /// <summary>
        /// Opens no file; OpenFile has to be called separately before records can be read or
        /// written.
        /// </summary>
        public GangImgDALC()
        {
        }

        public GangImgDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The status from OpenFile decides the outcome: Okay returns normally, IoError becomes
            // FileNotFoundException, and any other status becomes an IOException that includes the
            // status text.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;
                case BtrStatus.IoError:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion


        #region Overridden Methods...

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            // The fixed integer arguments go unchanged to the base overload on every open, so
            // every GangImg file is opened with the same values whichever constructor or caller
            // starts it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 98, 106, 110, -1, 117, 125, 129, -1);
            return _btrStatus;
        }

        #endregion


        #region Btrieve operations.

        /// <summary>
        /// Same as Get: true only when GetEqual on the chosen key returns Okay. It also loads the
        /// found record into commonObject, or clears commonObject when nothing is found.
        /// </summary>
        public bool Exists(ref GangImg commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref GangImg commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
        }


        public BtrStatus GetEqual(ref GangImg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref GangImg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref GangImg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref GangImg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref GangImg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref GangImg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref GangImg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Key -1 ignores commonObject, which may then be null, and returns every record in file
        /// order. Keys 0 to 2 start at the first record whose key is greater than or equal to
        /// commonObject's, and collect records until the first one that does not match. Any key
        /// below -1 throws at once.
        /// </summary>
        public List<GangImg> GetList(GangImg commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<GangImg> instances = new List<GangImg>();
            bool matches = true;

            // Setup info and get the first record.
            switch (keyNumber)
            {
                case -1:
                    _btrStatus = _datFile.GetFirst();
                    break;
                default:
                    // The null check is only here because key -1 never reads commonObject.
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }

                    // Place this object into the DAT file's record buffer
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                    // Go to the first record of interest and save that record.
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }

            // Save all the records.
            while (_btrStatus == BtrStatus.Okay && matches)
            {
                // currentRecord is used only to compare fields and is disposed after each pass.
                // Each record added to the list is a separate instance from GetRecordData, and the
                // caller keeps it.
                using (GangImg currentRecord = new GangImg())
                {
                    // Place the data returned by the DAT file into the current record
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            instances.Add(GetRecordData());
                            break;

                        case 0:
                            // The test trims and upper-cases both sides, so a stored "ab12 "
                            // matches a requested "AB12".
                            if (currentRecord.GangImageGUID.Trim().ToUpper() == commonObject.GangImageGUID.Trim().ToUpper())
                            {
                                instances.Add(GetRecordData());
                            }
                            else
                            {
                                matches = false;
                            }
                            break;

                        case 1:
                            if (currentRecord.GangRecordLinkGUID.Trim().ToUpper() == commonObject.GangRecordLinkGUID.Trim().ToUpper())
                            {
                                // A blank GangRecordLinkType or ImageID in commonObject acts as a
                                // wildcard. A non-blank one that differs ends the whole scan
                                // rather than skipping this record. The inner break leaves the
                                // switch, and matches=false then stops the loop.
                                if (currentRecord.GangRecordLinkType.Trim().ToUpper() != commonObject.GangRecordLinkType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.GangRecordLinkType.Trim()))
                                {
                                    matches = false;
                                    break;
                                }
                                if (currentRecord.ImageID.Trim().ToUpper() != commonObject.ImageID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ImageID.Trim()))
                                {
                                    matches = false;
                                    break;
                                }
                                instances.Add(GetRecordData());
                            }
                            else
                            {
                                matches = false;
                            }
                            break;

                        case 2:
                            // Same scheme on key 2: ModifiedDate must match, and a blank
                            // ModifiedTime accepts any time on that date.
                            if (currentRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (currentRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    matches = false;
                                    break;
                                }
                                instances.Add(GetRecordData());
                            }
                            else
                            {
                                matches = false;
                            }
                            break;

                        default:
                            // This throws only once a record has been read successfully. For an
                            // unsupported key that finds no record, GetList returns an empty list
                            // instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Step to the next record using the same access path that found the first one: no
                // key for a full-file read, otherwise the requested key.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return instances;
        }

        public BtrStatus GetNext(ref GangImg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref GangImg commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The bookmark itself is held by the file object. When none is set, this returns
        /// BookmarkMgmtErr and leaves commonObject unchanged. A failed direct read clears
        /// commonObject, the same way the keyed reads do.
        /// </summary>
        public BtrStatus GoToBookMark(ref GangImg commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.BookmarkMgmtErr; //Bookmark is not set, so we can't go to it.
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref GangImg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref GangImg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref GangImg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref GangImg commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion


        #region Helper Methods to Prevent Memory Leaks...

        /// <summary>
        /// The new GangImg takes the file's current raw buffer, so it holds whichever record the
        /// last read positioned on.
        /// </summary>
        private GangImg GetRecordData()
        {
            GangImg instanceToAdd = new GangImg();
            instanceToAdd.tRecBuffer = _datFile.Record.ValueRaw;
            return instanceToAdd;
        }

        /// <summary>
        /// commonObject's buffer is loaded first because the keyed operations take their key values
        /// from the record buffer. Step operations ignore keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GangImg commonObject, short keyNumber = 0)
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
            }

            // On success the caller's object holds the record that was read. On any failure it is
            // cleared with tClearRec, so stale key values do not remain in it.
            if (_btrStatus == BtrStatus.Okay)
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


        #region Btrieve data manipulation methods...

        public bool Delete(GangImg commonObject, short keyNumber = 0)
        {
            // Nothing is deleted unless an equal match is found on keyNumber first. If no record
            // matches, false is returned and DeleteLast is not called.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Okay)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public BtrStatus Insert(ref GangImg commonObject)
        {
            // Unlike the read methods, a failed insert leaves commonObject as it was. Only on
            // success is it refreshed from the file's buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(GangImg commonObject, short keyNumber = 0)
        {
            // tempObject takes the caller's buffer before Exists runs. Exists writes the found
            // record into commonObject, or clears it, so the insert or update is made from the
            // buffer as the caller passed it.
            GangImg tempObject = new GangImg();
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempObject) == BtrStatus.Okay;
            }

            return Insert(ref tempObject) == BtrStatus.Okay;
        }

        public BtrStatus SaveAndLockMulti(GangImg commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultipleSetAll);
        }

        public BtrStatus SaveAndLockSingle(GangImg commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        public BtrStatus Update(ref GangImg commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Only SaveAndLockMulti and SaveAndLockSingle reach this method, and lockType must be
        /// Invalid or one of the two lock codes.
        /// </summary>
        private BtrStatus Save(GangImg commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultipleSetAll)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // _btrStatus here is the status left by the last operation on this instance. After a
            // successful read the current record is updated; after anything else a new record is
            // inserted.
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Okay)
                {
                    // Locking happens only after an insert, not after an update. The lock call
                    // overwrites _btrStatus, so when a lock runs, Save returns the lock's status,
                    // not the insert's status. The lock methods can also throw
                    // RecordLockedException from here.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultipleSetAll:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks a multi-user record. KeyNumber must be non negative. Although this function will work for multiple 
        /// clients locking a single record it should only be used for multi-user records.
        /// </summary>
        /// <param name="commonObject">instance of the object being locked</param>
        /// <param name="keyNumber">non negative key numbershould be part of the unique index for the multi-user records (ie station number)</param>
        /// <returns>bool stating if the record is locked or not</returns>
        /// <remarks>
        /// Can not be called from TQCommandService client, used in Incident operations.
        /// </remarks>
        public bool LockMultiRecord(ref GangImg commonObject, short keyNumber)
        {
            // The file's buffer is copied back into commonObject whatever the lock status is. The
            // RecordWasLocked check then turns a lock held elsewhere into an exception instead of
            // a false return.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// Locks a single record for o0nlyone client. The other clients won't be able to access it until it is unlocked
        /// </summary>
        /// <param name="commonObject">instance of the object being locked</param>
        /// <param name="keyNumber">non negative key number (used for error reporting)</param>
        /// <returns>bool stating if the record is locked or not</returns>
        /// <remarks>
        /// Can not be called from TQCommandService client, used in Incident operations.
        /// </remarks>
        public bool LockSingleRecord(ref GangImg commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Works like LockMultiRecord, but calls the file's single-record lock. The buffer is
            // copied back and RecordWasLocked is checked in the same order.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Okay;
        }

        #endregion

    }
}
