using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class MailCodeDALC : _BaseDALC
    {
        //lock type value meaning that no lock is requested
        private const BtrOpCode NoLockType = BtrOpCode.None;

        #region Public Constructors

        public MailCodeDALC()
        {
        }

        /// <summary>
        /// The defaults for userId and systemId are a single space, not an empty string.
        /// </summary>
        public MailCodeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The open result comes back through _btrStatus. A missing file raises
            // FileNotFoundException, and every other non-zero status raises IOException with that
            // status included.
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

        #endregion

        #region Public Methods

        #region File Info Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode),
            int cacheTimeout = -1, bool enableTimestamp = true,
            string userId = " ", string systemId = " ")
        {
            // The field positions and lengths are fixed for the mail code record layout and passed
            // unchanged to the base overload.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 73, 81, 85, -1, 54, 62, 66, -1);
            return _btrStatus;
        }
        #endregion

        #region GetsChecks Methods
        /// <summary>
        /// Checks if the record exists in the database.
        /// </summary>
        public bool Exists(ref MailCode commonObject, short keyNumber = 0)
        {
            // Exists has the same side effect as Get: commonObject is filled with the stored
            // record, or cleared when nothing matches.
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the selected record from the database based on it's key.
        /// </summary>
        public bool Get(ref MailCode commonObject, short keyNumber = 0)
        {
            // Every status other than NoError counts as not found, including lock and I/O errors.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError) ? true : false;
        }
        #endregion

        #region Get Methods
        public BtrStatus GetEqual(ref MailCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref MailCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref MailCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref MailCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref MailCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref MailCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref MailCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of all matching versions of the <see cref="MailCode"/> Common Object provided.
        /// </summary>
        /// <returns>Returns empty list if no matching data is found in the database.</returns>
        public List<MailCode> GetList(MailCode commonObject, short keyNumber)
        {
            // -1 lists the whole file in key 0 order. Values below -1 are rejected before any file
            // access.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            //declare and initialize results
            List<MailCode> records = new List<MailCode>();
            bool addToList = true;

            //Get first or greater
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject may be null only for the whole-file listing (-1), which never reads
                // it.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // This positions on the first key at or after the values in commonObject, so the
                // scan starts at the requested group.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan relies on key order keeping matching records together. The first record
            // that fails the match ends the whole scan; it is not merely skipped.
            while (_btrStatus == BtrStatus.NoError && addToList)
            {
                //retrieve the current values from the file record
                using (MailCode loadedData = new MailCode())
                {
                    loadedData.tRecBuffer = _datFile.Record.ValueRaw;

                    //perform it key specific check to identify when the loop should end
                    switch (keyNumber)
                    {
                        //When getting the complete list, do nothing and rely on GetNext to report file EOF
                        case -1:
                            //got a record so add it to the list
                            records.Add(GetRecordData());
                            break;
                        #region GrouporCategory, Code, ID
                        case 0:
                            //looking for this GrouporCategory, Code, and ID
                            if (loadedData.GrouporCategory.Trim().ToUpper() == commonObject.GrouporCategory.Trim().ToUpper())
                            {
                                // A blank Code or ID in commonObject acts as a wildcard.
                                // GrouporCategory always has to match, even when it is blank. All
                                // comparisons ignore case and surrounding spaces.
                                if ((loadedData.Code.Trim().ToUpper() != commonObject.Code.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Code.Trim()))
                                {
                                    //Since Code passed and it is not blank, it is a mismatch so stop looking
                                    addToList = false;
                                }
                                else if ((loadedData.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {
                                    //Since ID passed and it is not blank, it is a mismatch so stop looking
                                    addToList = false;
                                }
                                else
                                {
                                    //found the next record so add it to the list and get the next one
                                    records.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                //not what we're looking for so stop getting records
                                addToList = false;
                            }
                            break;
                        #endregion
                        #region ModifiedDate, ModifiedTime
                        case 1:
                            //looking for this ModifiedDate and ModifiedTime
                            if (loadedData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // A blank ModifiedTime matches any time within the ModifiedDate.
                                // The date itself always has to match.
                                if ((loadedData.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    //Since ModifiedTime passed and it is not blank, it is a mismatch so stop looking
                                    addToList = false;
                                }
                                else
                                {
                                    //found the next record so add it to the list and get the next one
                                    records.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                //not what we're looking for so stop getting records
                                addToList = false;
                            }
                            break;
                        #endregion
                        default:
                            // Key numbers above 1 are only rejected once a record has been read.
                            // If the file is empty, or no key is at or past the start value, the
                            // method returns an empty list without throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //Get next record
                if (keyNumber == -1)
                {
                    // The whole-file listing keeps reading on key 0 until GetNext reports end of
                    // file.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return records;
        }

        public BtrStatus GetNext(ref MailCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref MailCode commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref MailCode commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark stores both the position and the key it was taken on, so later Next
                // and Previous calls follow that key again.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                //retrieve the data from the btrieve file
                if (_btrStatus == BtrStatus.NoError)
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
                //No Bookmark set so return an appropriate response with no data
                _btrStatus = BtrStatus.InvalidPosition;
            }
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref MailCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        public BtrStatus StepLast(ref MailCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        public BtrStatus StepNext(ref MailCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        public BtrStatus StepPrevious(ref MailCode commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Private Get Methods
        private MailCode GetRecordData()
        {
            MailCode facData = new MailCode();
            facData.tRecBuffer = _datFile.Record.ValueRaw;
            return facData;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MailCode commonObject, short keyNumber = 0)
        {
            // The Get operations take their key value from the record buffer, so the caller's
            // buffer has to be loaded first. The Step operations ignore both the buffer and
            // keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                #region Primary Get Operations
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
                #endregion
                #region Secondary Get Operations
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
                #endregion
                default:
                    break;
            }

            //retrieve the data from the btrieve file
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure, including end of file or key not found, the caller's object is
                // cleared, so it never keeps the previous record's data.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        #endregion

        #region Delete
        public bool Delete(MailCode commonObject, short keyNumber = 0)
        {
            //Get the record to ensure the correct one is being updated
            if (Exists(ref commonObject, keyNumber))
            {
                //delete the record
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            else
            {
                //Record not found to Delete
                return false;
            }
        }
        #endregion

        #region Insert
        public BtrStatus Insert(ref MailCode commonObject)
        {
            //prepare for operation
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //perform operation
            _btrStatus = _datFile.InsertRecord();
            // The caller gets the record as the file stored it. On failure the caller's object is
            // left unchanged, unlike the Get methods, which clear it.
            if (_btrStatus == BtrStatus.NoError)
            {
                //retrieve the data from the file and set it back to the object
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region InsertOrUpdate
        public bool InsertOrUpdate(MailCode commonObject, short keyNumber = 0)
        {
            //make a new empty instance to avoid obtaining a lock
            MailCode Record = new MailCode();
            // The copy is taken before the lookup because Exists overwrites commonObject with the
            // stored record, or clears it on a miss; Update and Insert must then write the
            // caller's original values.
            Record.tRecBuffer = commonObject.tRecBuffer;

            //Checks if the record already exists
            if (Exists(ref commonObject, keyNumber))
            {
                //Exists so update
                return (Update(ref Record) == BtrStatus.NoError) ? true : false;
            }
            else
            {
                //Doe not exist, so insert 
                return (Insert(ref Record) == BtrStatus.NoError) ? true : false;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Attempts to lock the record, if it exists, and update. 
        /// Otherwise, inserts and if insert was successful attempts to lock record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MailCode commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }
        /// <summary>
        /// Attempts to lock the record, if it exists, and update. 
        /// Otherwise, inserts and if insert was successful attempts to lock record.
        /// </summary>
        public BtrStatus SaveAndLockSingle(MailCode commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        #endregion

        #region Update

        public BtrStatus Update(ref MailCode commonObject)
        {
            //prepare for operation
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //perform operation with no lookup
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                //retrieve the data from the file
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Private Saving Methods
        /// <summary>
        /// Attempts to lock the record, if it exists, and update. 
        /// Otherwise, inserts and if insert was successful attempts to lock record depending on the lock type passed.
        /// </summary>
        /// <param name="lockType">Only accepts SingleLock and MultiLock</param>
        private BtrStatus Save(MailCode commonObject, short keyNumber = 0, BtrOpCode lockType = NoLockType)
        {
            //if the parameter does not get set to a value, the lock type should be  fully ignored

            //check that lock type will be one of the two supported or that it is to be ignored
            if ((lockType != NoLockType) && (lockType != BtrOpCode.SingleLock) && (lockType != BtrOpCode.MultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            //prepare for operation
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                //update the current record
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                //prepare a new object
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        #region SingleLock
                        // A lock is only requested after a successful insert, never after an
                        // update. The returned status is then the lock's status, not the insert's.
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        #endregion
                        #region MultiLock
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        #endregion
                        default:
                            //none specified so do not lock the record
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion
        #endregion

        #region Locking Methods
        public bool LockMultiRecord(ref MailCode commonObject, short keyNumber)
        {
            //prepare for operation
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //perform operation
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            //retrieve the data from the file
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //Throw exception if record was locked
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.NoError) ? true : false;
        }

        public bool LockSingleRecord(ref MailCode commonObject, short keyNumber)
        {
            //prepare for operation
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //perform operation
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            //retrieve the data from the file
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //Throw exception if record was locked
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.NoError) ? true : false;
        }
        #endregion
    }
}
