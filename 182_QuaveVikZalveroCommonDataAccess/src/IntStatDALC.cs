using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Intermap Stat DAL.
    /// </summary>
    public class IntStatDALC : _BaseDALC
    {
        #region ---- Constructors ------------------------------------------------------------------------------------
        public IntStatDALC()
        {
        }

        public IntStatDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                           string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, which is checked below. Any status but
            // NoError throws, so an object built by this constructor has its file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch(_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }
        #endregion /// Constructors

        #region ---- Btrieve Related Methods -------------------------------------------------------------------------
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                  string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 293,
                                  301, 305, -1, 312, 320, 324, -1);
            return _btrStatus;
        }
        #endregion /// Btrieve Related Methods

        #region ---- Additional Methods ------------------------------------------------------------------------------
        /// <summary>
        /// Checks to see if a stat exists.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - Stat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - True if a record exists, False otherwise.</returns>
        public bool Exists(ref IntStat commonObject, short keyNumber = 0)
        {
            // This is the same lookup as Get. It refills commonObject with the stored record or
            // clears it, and it moves the file position, which Delete and InsertOrUpdate rely on.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets an IntStat based on values in the passed in commonObject.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - True if data was successfully retrieved, False otherwise.</returns>
        public bool Get(ref IntStat commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found; any other status, including a file error, gives false.
            return ((GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError));
        }

        /// <summary>
        /// GetEqual based on interfaceId in the passed in commonObject.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GetEqual(ref IntStat commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the first IntStat based on the keyNumber in the passed in commonObject.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GetFirst(ref IntStat commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets an IntStat greater than the currently set criteria in the passed in commonObject.  Sets position within
        /// the file.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GetGreater(ref IntStat commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets an IntStat greater than or equal to the currently set criteria in the passed in commonObject.  Sets
        /// position within the file.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref IntStat commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the last IntStat based on the keyNumber in the passed in commonObject.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GetLast(ref IntStat commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets an IntStat less than the currently set criteria in the passed in commonObject.  Sets position within
        /// the file.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GetLess(ref IntStat commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets an IntStat less than or equal to the currently set criteria in the passed in commonObject.  Sets
        /// position within the file.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GetLessOrEqual(ref IntStat commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets a list of IntStats matching the key values in the passed in commonObject.
        /// </summary>
        /// <param name="commonObject">[IN] - IntStat object containing the key values to match.</param>
        /// <param name="keyNumber">[IN] - Key to enumerate by, or -1 for all records.</param>
        /// <returns>[OUT] - List of matching IntStats.</returns>
        public List<IntStat> GetList(IntStat commonObject, short keyNumber)
        {
            // Values below -1 are rejected here. Values above 1 are rejected only inside the loop,
            // once the first seek has succeeded.
            if(keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<IntStat> results = new List<IntStat>();

            // Used by non-default keys to determine if there are additional records to enumerate.
            bool continueEnumeration;

            // keyNumber -1 walks key 0 from the first record and keeps every record without
            // comparing anything.
            if(keyNumber == -1)
            {
                // Get the first record in the data file.
                _btrStatus = _datFile.GetFirst(0);
                continueEnumeration = true;
            }
            else
            {
                // A null commonObject is accepted only when listing all records (keyNumber -1).
                if(commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                continueEnumeration = true;

                // The search value is taken from the caller's record buffer, so the key fields for
                // keyNumber must be set in commonObject before calling.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any status other than NoError from the first seek, an empty file included, gives an
            // empty list.
            if(_btrStatus == BtrStatus.NoError)
            {
                while(continueEnumeration)
                {
                    // Get the data stored within the record.
                    using(IntStat tempCommonObject = new IntStat())
                    {
                        tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                        switch(keyNumber)
                        {
                            case -1: // No Specified Keys
                                results.Add(GetRecordData());
                                break;

                            case 0: // InterfaceId
                                // Matching is trimmed and case-insensitive, so " ab " equals "AB".
                                // The first record whose value differs ends the list. This relies
                                // on records with equal key values lying next to each other in key
                                // order after the GetGreaterOrEqual seek.
                                if(tempCommonObject.InterfaceId.Trim().ToUpper() !=
                                   commonObject.InterfaceId.Trim().ToUpper())
                                {
                                    continueEnumeration = false;
                                    // This break leaves only the switch. The GetNext below still
                                    // runs once more before the while test stops the loop, so the
                                    // file ends positioned past the first non-matching record.
                                    break;
                                }
                                results.Add(GetRecordData());
                                break;

                            case 1: // InterfaceTypeAndStatus
                                if(tempCommonObject.InterfaceType.Trim().ToUpper() !=
                                   commonObject.InterfaceType.Trim().ToUpper())
                                {
                                    continueEnumeration = false;
                                    break;
                                }
                                // A blank InterfaceStatus in commonObject matches every status of
                                // the given type. Otherwise, the first record with a different
                                // status ends the list.
                                if(tempCommonObject.InterfaceStatus.Trim().ToUpper() !=
                                   commonObject.InterfaceStatus.Trim().ToUpper() &&
                                   !String.IsNullOrEmpty(commonObject.InterfaceStatus.Trim()))
                                {
                                    continueEnumeration = false;
                                    break;
                                }
                                results.Add(GetRecordData());
                                break;

                            // Reached only when the initial seek succeeded. A key above 1 with no
                            // record at or after the seek returns an empty list instead of
                            // throwing.
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                            keyNumber.ToString() + "]");
                        }
                    }

                    // Listing all records keeps stepping on key 0. After the step, any status
                    // other than NoError, whether end of file or error, stops the loop and returns
                    // the records gathered so far.
                    if(keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }

                    // If no more records then stop enumeration
                    if(_btrStatus != BtrStatus.NoError)
                    {
                        break;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Gets IntStat data from the record pointed to by the .Position record pointer.
        /// </summary>
        /// <returns>IntStat.</returns>
        private IntStat GetRecordData()
        {
            IntStat tempStat = new IntStat();
            tempStat.tRecBuffer = _datFile.Record.ValueRaw;
            return (tempStat);
        }

        /// <summary>
        /// Gets the next IntStat based on the keyNumber in the passed in commonObject.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GetNext(ref IntStat commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the previous IntStat based on the keyNumber in the passed in commonObject.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GetPrevious(ref IntStat commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets an IntStat from the database based on a previously set bookmark.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus GoToBookMark(ref IntStat commonObject)
        {
            // Without a bookmark the file is not touched and commonObject is left as passed. A
            // failed GetDirect, by contrast, clears it.
            if(_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if(_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return (_btrStatus);
            }
            else
            {
                _btrStatus = BtrStatus.RecordNotFound;
                return (_btrStatus);
            }
        }

        /// <summary>
        /// Gets the first IntStat in physical order.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        ///     returned.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus StepFirst(ref IntStat commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }

        /// <summary>
        /// Gets the last IntStat in physical order.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        ///     returned.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus StepLast(ref IntStat commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        /// <summary>
        /// Gets the next IntStat in physical order.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        ///     returned.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus StepNext(ref IntStat commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        /// <summary>
        /// Gets the previous IntStat in physical order.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        ///     returned.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus StepPrevious(ref IntStat commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

        /// <summary>
        /// Executes one of the Btrieve get operations.
        /// </summary>
        /// <param name="operation">BtrOpCode to execute (GetEqual, GetNext, GetPrevious).</param>
        /// <param name="commonObject">[IN/OUT] - IntStat object containing the requested data or clear default data is
        /// returned.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IntStat commonObject,
                                                     short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed gets take their search value
            // from the record buffer. The step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch(operation)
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

            // On success the caller's object is refilled with the record read. On any failure it
            // is cleared rather than left holding the search key, so check the returned status
            // rather than the object's contents.
            if(_btrStatus == BtrStatus.NoError)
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
        /// Deletes an existing intstat.
        /// </summary>
        /// <param name="commonObject">[IN] - Stat object containing the data to be deleted.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - True if the record was able to be deleted, False otherwise.</returns>
        public bool Delete(IntStat commonObject, short keyNumber = 0)
        {
            // Exists leaves the file positioned on the matching record, and DeleteLast removes
            // that positioned record, so no other file operation may run between the two. On a
            // miss nothing is deleted and commonObject is cleared.
            if(Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if(_btrStatus == BtrStatus.NoError)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Performs a Btrieve Insert operation on an IntStat.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat containing data to be updated, updated to reflect database
        /// automated fields when completed.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus Insert(ref IntStat commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if(_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return (_btrStatus);
        }

        /// <summary>
        /// Checks to see if a an IntStat Exists, if true update else insert the specified record.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat containing the data to be inserted or updated,
        /// updated to reflect database automated fields when completed.</param>
        /// <param name="keyNumber">[IN] - Primary or alt key that should be used to return the data.</param>
        /// <returns>[OUT] - True if the record was able to be inserted or updated, False otherwise.</returns>
        public bool InsertOrUpdate(IntStat commonObject, short keyNumber = 0)
        {
            // Copy the commonObject to preserve the key.
            IntStat tempCommonObject = new IntStat();
            // The copy must be taken before Exists runs. Exists overwrites commonObject's buffer
            // with the stored record, or clears it when none is found, and the caller's new values
            // would be lost.
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // Exists also positions the file on the found record, which Update then writes over.
            // Afterwards commonObject holds what Exists read, not what was written.
            if(Exists(ref commonObject, keyNumber))
            {
                return ((Update(ref tempCommonObject) == BtrStatus.NoError));
            }
            else
            {
                return ((Insert(ref tempCommonObject) == BtrStatus.NoError));
            }
        }

        /// <summary>
        /// Updates or inserts an existing IntStat using a multi-file lock on the new record if an insert occurs.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat containing the stat to be updated, updated to reflect
        /// database automated fields when completed.</param>
        /// <param name="keyNumber">[IN] - Key to be used when performing a multi record lock.
        /// (Use the current index, typically zero)</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        /// <exception cref="RecordLockedException">Record is currently locked</exception>
        public BtrStatus SaveAndLockMulti(IntStat commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.MultiLock));
        }

        /// <summary>
        /// Updates or inserts an existing IntStat using a single-file lock on the new record if an insert occurs.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat containing the stat to be updated, updated to reflect
        /// database automated fields when completed.</param>
        /// <param name="keyNumber">[IN] - Key to be used when performing a single record lock.
        /// (Use the current index, typically zero)</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        /// <exception cref="RecordLockedException">Record is currently locked</exception>
        public BtrStatus SaveAndLockSingle(IntStat commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.SingleWaitLock));
        }

        /// <summary>
        /// Performs a Btrieve Update operation on an IntStat.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat containing data to be updated, updated to reflect database
        /// automated fields when completed.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        public BtrStatus Update(ref IntStat commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes over the record at the current file position, so a get must have
            // positioned on this record first. Insert needs no positioning.
            _btrStatus = _datFile.UpdateRecord(-1); // Need to remember to release the lock.
            if(_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return (_btrStatus);
        }

        /// <summary>
        /// Performs a Btrieve InsertOrUpdate operation on an IntStat.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat containing data to be updated, updated to reflect database
        /// automated fields when completed.</param>
        /// <returns>[OUT] - Status of Btrieve operation.</returns>
        private BtrStatus Save(IntStat commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means save without locking. Apart from it, only the two lock op
            // codes are accepted.
            if(lockType != BtrOpCode.None && lockType != BtrOpCode.SingleWaitLock && lockType != BtrOpCode.MultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether Save inserts or updates depends only on the status left by the previous call
            // on this object, not on anything in commonObject. NoError updates the record at the
            // current position, and any other status inserts. Call a get on the same key (for
            // example GetEqual) just before Save, so that this status and the file position both
            // refer to this record.
            if(_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1); // Need to remember to release the lock.
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if(_btrStatus == BtrStatus.NoError)
                {
                    // Only a newly inserted record is locked, using keyNumber; the update path
                    // takes no lock here. The lock call overwrites _btrStatus, so the returned
                    // status is the lock result, and a RecordLockedException from it propagates
                    // out of Save.
                    switch(lockType)
                    {
                        case BtrOpCode.SingleWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return (_btrStatus);
        }

        /// <summary>
        /// Lock (prevents updates on) the pre-existing IntStat.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat to be locked.</param>
        /// <param name="keyNumber">[IN] - Which key to update.</param>
        /// <returns>[OUT] - True if the record was successfully locked, False otherwise.</returns>
        /// <remarks>This lock (record lock) prevents updates and deletes on the specified record, allows reads to
        /// occur, but requires a commit or delete to free the lock.
        /// </remarks>
        /// <exception cref="RecordLockedException">Record is currently locked</exception>
        public bool LockMultiRecord(ref IntStat commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status. RecordWasLocked is checked before
            // returning, so a lock held elsewhere surfaces as an exception, while other failures
            // return false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                            "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Lock (prohibits other transactions from viewing or updating) the IntStat.
        /// </summary>
        /// <param name="commonObject">[IN/OUT] - IntStat to be locked.</param>
        /// <param name="keyNumber">[IN] - Which key to update.</param>
        /// <returns>[OUT] - True if the record was successfully locked, False otherwise.</returns>
        /// <remarks>This lock (record lock) prevents updates and deletes on the specified record, allows reads but
        /// requires a commit or delete to free the lock.
        /// </remarks>
        /// <exception cref="RecordLockedException">Record is currently locked</exception>
        public bool LockSingleRecord(ref IntStat commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same order as LockMultiRecord: copy back, then throw if the record is held
            // elsewhere, else report success as a bool.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                            "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion /// Additional Methods
    }
}
