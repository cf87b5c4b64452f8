using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for BailJL records in one record file. Every operation stores its status in
    /// _btrStatus, and Save later branches on whatever status was left there.
    /// </summary>
    public class BailJLDALC : _BaseDALC
    {
        #region Initialization

        #region Constructors

        public BailJLDALC()
            : base()
        {
        }

        public BailJLDALC(string datFileName, string userId = " ",
            bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            // A missing file throws FileNotFoundException. Any other status that is not OK throws
            // an IOException that names the status.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus != Enumerations.BtrStatus.OK)
            {
                if (_btrStatus == Enumerations.BtrStatus.FILE_NOT_FOUND)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode),
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is also kept in _btrStatus, so a failed open influences a later Save on
            // this instance.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout,    
                enableTimestamp, userId, systemId, 
                515, 523, 527, -1, 
                496, 504, 508, -1);
            return _btrStatus;
        }
        #endregion Initialization       
        
        #region Get Functions
                #region Record Exists functions

        /// <summary> Reads through the records/keys until a match is found on the provided keyNumber, starting with the provided commonObject's key info.  This function 
        /// will fail if multiple records exist with the same key.  </summary> 
        /// <returns>True if a matching record was found for the provided key value.  In this instance, the commonObject will contain the matching record data.</returns>  
        /// <param name="keyNumber">The Btrieve index number to be searched.</param> 
        /// <param name="commonObject">The commonObject containing the key value to be searched for.  
        /// If a match is found, this reference will contain the matching record. </param> 
        public Boolean Exists(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            // This is Get under another name. On failure commonObject is cleared, not left holding
            // the search value.
            return Get(ref commonObject, keyNumber);
        }
        #endregion Record exist functions
        #region GetFunctions
        /// <summary> Get a record on the provided keyNumber, starting with the provided commonObject's key info.  If multiple keyNumber values match, the first one found in 
        /// Btrieve will be returned.  </summary> 
        ///<returns>True if the record was found.  Other exceptions may occur due to file conditions.</returns>
        /// <param name="keyNumber">The Btrieve index number to be searched.</param> 
        /// <param name="commonObject">The commonObject containing the key values to be searched for.  This 
        /// object will be changed to reflect the whatever Btrieve found to be equal to the key.</param> 
        public Boolean Get(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
        }

        /// <summary>Same as GetEqual with a key match (GetEqual assumes a key match)</summary>
        /// <param name="commonObject">The commonObject containing the record to be searched for.  This 
        /// object is changed to reflect the record that is found.</param> 
        /// <param name="keyNumber">The Btrieve index number to be searched.</param> 
        public BtrStatus GetEqual(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GE, ref commonObject, keyNumber);
        }

        /// <summary> Positions the Btrieve pointer to the first record based on the key </summary> 
        /// <param name="commonObject">The commonObject that the first record is inserted into.</param> 
        /// <param name="keyNumber">The Btrieve index number to be searched.</param> 
        /// <returns>Returns the status of the read operation.</returns> 
        public BtrStatus GetFirst(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GF, ref commonObject, keyNumber);
        }

        /// <summary> Reads a record greater than (contains a greater key value) than the record that is found.  This function 
        /// will fail if multiple records exist with the same key.  </summary> 
        /// <param name="commonObject">The object the greater record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus GetGreater(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GG, ref commonObject, keyNumber);
        }

        /// <summary> Reads a record that is equal to or higher (contains a greater or equal key value) than the record specified. The record found matches the data in the common object.
        /// Matching values for other keys may exist.  This function will fail if multiple records exist with the same key.  </summary> 
        /// <param name="commonObject">The object the greater record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus GetGreaterOrEqual(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GK, ref commonObject, keyNumber);
        }

        /// <summary> Positions the Btrieve pointer to the last record based on the key </summary> 
        /// <param name="commonObject">The commonObject that the first record is inserted into.</param> 
        /// <param name="keyNumber">The Btrieve key number whose order the search will be conducted.</param>
        public BtrStatus GetLast(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GL, ref commonObject, keyNumber);
        }

        /// <summary> Reads a record lower than (contains a lower key value) than the record that is found.  This function 
        /// will fail if multiple records exist with the same key.  </summary> 
        /// <param name="commonObject">The object the lower record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus GetLess(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GN, ref commonObject, keyNumber);
        }

        /// <summary> Reads a record that is equal to or lower (contains a lower or equal key value) than the record specified. The record found matches the data in the common object.
        /// Matching values for other keys may exist.  This function will fail if multiple records exist with the same key.  </summary> 
        /// <param name="commonObject">The object the greater record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus GetLessOrEqual(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GQ, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Lists records in key order. With keyNumber -1 it walks the whole file on key 0 from its
        /// first record and ignores commonObject, which may then be null. With keyNumber 0 it lists
        /// the records of commonObject's booking. Any key of 1 or more throws, but only once a
        /// record has been read; if the first read fails, an empty list comes back without an
        /// exception.
        /// </summary>
        public List<BailJL> GetList(BailJL commonObject, Int16 keyNumber)
        {
            // Only -1 and non-negative keys pass here. -1 is the whole-file marker.
            if ((keyNumber < -1))
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<BailJL> list = new List<BailJL>();

            Boolean keyMatch = true;

            if (keyNumber == -1)
            {
                // A full walk needs no search value, so the record buffer is not loaded from
                // commonObject.
                _btrStatus = _datFile.GetFirst(0);
            }
            else if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            else
            {
                // The search value comes from the record buffer, so commonObject's key fields must
                // be loaded before the positioning read.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

            }

            // keyMatch turns false at the first record outside the requested booking or sequence.
            // This ends the walk without reading further.
            while ((_btrStatus == BtrStatus.OK) && (keyMatch))
            {

                // tempObject holds the current record only for the key comparison. The listed
                // items come from GetRecordData.
                using (BailJL tempObject = new BailJL())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;


                    if (keyNumber == -1)
                    {
                        list.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // Both sides are trimmed and uppercased, so " a12 " and "A12" count as the
                        // same booking. The walk stops at the first different booking, which
                        // relies on key 0 keeping one booking's records together.
                        if (tempObject.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper())
                        {
                            // A blank JSeq in commonObject lists every sequence of the booking. A
                            // set one, say "2", ends the walk at the first record whose sequence
                            // differs.
                            if (tempObject.JSeq.Trim().ToUpper() != commonObject.JSeq.Trim().ToUpper()
                                && (!String.IsNullOrEmpty(commonObject.JSeq.Trim())))
                            {
                                keyMatch = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            keyMatch = false;
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }


                // Advances on the same key that positioned the walk. That is key 0 for the full
                // walk, since GetFirst(0) started it.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }


            return list;
        }

        /// <summary> Reads a record that is in record/key order.  This function 
        /// requires that a prior file position has been established.
        /// </summary> 
        /// <param name="commonObject">The object the read record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus GetNext(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary> Reads a record that is in reverse record/key order.  This function 
        /// requires that a prior file position has been established.
        /// </summary> 
        /// <param name="commonObject">The object the read record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus GetPrevious(ref BailJL commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GP, ref commonObject, keyNumber);
        }

        /// <summary> Positions the bailJL pointer at the specifed record number.  The 
        /// record number is retrieved after a successful read.</summary>
        /// <returns>Returns the status of the read operation.</returns> 
        /// <param name="commonObject">Contains the current record position (either file 
        /// beginning, file end, or record number</param> 
        public BtrStatus GoToBookMark(ref BailJL commonObject)
        {
            // Without a bookmark no read is made. commonObject is left unchanged and
            // INVALID_POSITION is returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.INVALID_POSITION;
            return _btrStatus;
        }
        #endregion GetFunctions
        #region StepFunctions
        /// <summary> Positions the Btrieve pointer to the first record in the file regardless of the key.  In other words, the 
        /// first record is the physically first record in the file.</summary>
        /// <param name="commonObject">The object the first record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus StepFirst(ref BailJL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.SF, ref commonObject);
        }

        /// <summary> Positions the Btrieve pointer to the last record in the file regardless of the key.  In other words, the 
        /// last record is the physically last record in the file.</summary>
        /// <param name="commonObject">The object the last record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus StepLast(ref BailJL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.SL, ref commonObject);
        }

        /// <summary> Reads a record that is next (physically) in the file.  This function 
        /// requires a prior successful read operation.</summary>
        /// <returns>Returns the status of the read operation.</returns> 
        /// <param name="commonObject">The object the read record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus StepNext(ref BailJL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);
        }

        /// <summary> Reads a record that is previous (physically) in the file.  This function 
        /// requires a prior successful read operation.</summary>
        /// <returns>Returns the status of the read operation.</returns> 
        /// <param name="commonObject">The object the read record will be inserted into. This 
        /// object is changed to reflect the record that is found.</param> 
        public BtrStatus StepPrevious(ref BailJL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.SP, ref commonObject);
        }


        #endregion StepFunctions
        #region Helper Functions
        private BailJL GetRecordData()
        {
            BailJL commObject = new BailJL();
            commObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commObject;
        }

        /// <summary>
        /// Shared body of the Get and Step reads. The buffer is loaded from commonObject first
        /// because the keyed reads take their search value from it. The Step reads ignore
        /// keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BailJL commonObject, Int16 keyNumber = 0)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GE:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GF:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GG:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GK:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GL:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GN:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GQ:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GP:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.SF:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.SL:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.STEP_NEXT:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.SP:
                    _btrStatus = _datFile.StepPrevious();
                    break;

            }

            // On any failure commonObject is cleared, so it never keeps the search value or an
            // earlier record. Callers must check the returned status rather than the object's
            // contents.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Helper Functions


        #endregion Get Functions
        #region Modification Functions

        #region Record modification functions

        /// <summary> Checks for the existence of a record and then either updates 
        /// or inserts the record based on whether a matching record was found. The insert
        /// or update parameters are assumed to be set within the commonObject.</summary>
        /// <returns>Returns whether the save operation was successful. </returns>
        /// <param name="commonObject">The object containing the data to save. </param>
        /// <param name="keyNumber">The index key being searched.</param>
        public Boolean InsertOrUpdate(BailJL commonObject, Int16 keyNumber = 0)
        {
            // Exists below replaces commonObject's record with the stored one or clears it. The
            // data to write is therefore taken into TempObject first.
            BailJL TempObject = new BailJL();
            TempObject.tRecBuffer = commonObject.tRecBuffer;

            // Update follows directly on the successful read made by Exists, with no other file
            // operation between them.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref TempObject) == BtrStatus.OK);
            }

            return (Insert(ref TempObject) == BtrStatus.OK);

        }

        #endregion RecordModification functions

        #region RecordDeletion functions
        /// <summary> Finds and deletes a record on the specified key.  The keyNumber refers to the index
        /// being searched.  This keyNumber can be different from the key number in the PK2 index.</summary>
        /// <returns>Returns whether the delete operation was successful. </returns>
        /// <param name="keyNumber">The index key being searched..</param>
        public Boolean Delete(BailJL commonObject, Int16 keyNumber = 0)
        {

            // DeleteLast is called right after the successful read by Exists, with no other file
            // operation between them. If nothing matches, nothing is deleted and false is
            // returned.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }

                return false;
            }
            return false;
        }
        #endregion RecordDeletion functions

        /// <summary> Inserts a record.  Make sure that the object contains 
        /// necessary data before calling save.</summary>
        /// <param name="commonObject">The object to be inserted into the database.</param>
        public BtrStatus Insert(ref BailJL commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success. On failure commonObject keeps exactly
            // what the caller set.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

    #region Locking Functions

        /// <summary> Saves a single record and locks that record (-bias method of locking).  
        /// Make sure that the object contains necessary data before calling save.</summary>
        /// <returns>Returns whether the save operation was successful. </returns>
        /// <param name="commonObject">The object to be inserted into the database and to be locked.</param>
        /// <param name="keyNumber">The key to lock the single record with</param>
        public BtrStatus SaveAndLockMulti(BailJL commonObject, Int16 keyNumber = 0)
        {
            // Goes through Save, so whether this inserts or updates depends on the status of the
            // previous operation on this instance.
            return Save(commonObject, keyNumber, BtrOpCode.INSERT_MULT_WITH_LOCK);
        }
        /// <summary> Saves a single record and locks that record (single lock method of locking).  
        /// Make sure that the object contains necessary data before calling save.</summary>
        /// <returns>Returns whether the save operation was successful. </returns>
        /// <param name="commonObject">The object to be inserted into the database and to be locked.</param>
        /// <param name="keyNumber">The key to lock the single record with</param>
        public BtrStatus SaveAndLockSingle(BailJL commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.INSERT_SINGLE_WITH_LOCK);
        }

        /// <summary> Updates a single record.  Make sure that the object contains necessary data before calling save.</summary>
        /// <param name="commonObject">The object to be updated</param>
        public BtrStatus Update(ref BailJL commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            // As with Insert, a failed update leaves commonObject's data as the caller set it.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary> Saves a single record, updating it if the last operation succeeded and 
        /// otherwise inserting it and applying the requested lock. 
        /// The insert or update parameters are assumed to be set within the commonObject.</summary>
        /// <returns>Returns whether the save operation was successful. </returns>
        /// <param name="commonObject">The object containing the data to save. </param>
        /// <param name="keyNumber">The index key being searched.</param>
        private BtrStatus Save(BailJL commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NOP)
        {
            // Only NOP, INSERT_SINGLE_WITH_LOCK and INSERT_MULT_WITH_LOCK are accepted. NOP
            // inserts without taking a lock.
            if ((lockType != BtrOpCode.NOP) && (lockType != BtrOpCode.INSERT_SINGLE_WITH_LOCK)
                && (lockType != BtrOpCode.INSERT_MULT_WITH_LOCK))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice rests on the status left by whatever operation last ran on this instance,
            // not on a search for the record. After a successful read it updates; after any
            // failure, including a failed lookup, it inserts.
            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // A lock is only taken after a fresh insert, never after an update. When it runs,
                // the lock's status replaces the insert status as the return value. A record
                // locked elsewhere throws RecordLockedException out of Save even though the insert
                // has already been made.
                if (_btrStatus == BtrStatus.OK)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.INSERT_SINGLE_WITH_LOCK:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.INSERT_MULT_WITH_LOCK:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        public Boolean LockMultiRecord(ref BailJL commonObject, Int16 keyNumber)
        {
            // The record buffer is loaded from commonObject before locking, so the lock applies to
            // the record its key fields describe.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so commonObject reflects what the
            // lock call left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user throws RecordLockedException. Any other failure only
            // returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.OK);
        }
        public Boolean LockSingleRecord(ref BailJL commonObject, Int16 keyNumber)
        {
            // Same order as LockMultiRecord: load the buffer, lock, copy back, then throw if the
            // record was held by another user.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.OK);
        }

        #endregion Locking Functions

        #endregion Modification Functions




    }
}
