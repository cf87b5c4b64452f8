using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{

    public class SearchDALC : _BaseDALC
    {
        
#region Constructors and Overrides
        

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SearchDALC()
        {
        }
        
        
        /// <summary>
        /// Constructor that opens a Btrieve data file.
        /// </summary>
        public SearchDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            
            // Call OpenFile - if an exception does not occur, the object is successfully opened.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            
            // Throw an exception if appropriate.
            switch (_btrStatus) 
            {
                case BtrStatus.NoError:  // Successl!
                    break;
                case BtrStatus.FileNotFound:  // Chances are the file path was incorrect.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                // Any status other than FileNotFound ends up here, and its name is included in the
                // message.
                default:  // As good a catch all as any other - need to add cases if we want to get more fancy.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

#endregion


#region Public Methods


        /// <summary>
        /// The status is kept in _btrStatus as well as returned, because the constructor reads it
        /// from there.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {

            // Call the base implementation.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 900, 908, 912, -1, 919, 927, 931, -1);

            return _btrStatus;
        }


        /// <summary>
        /// Same as Get. On success commonObject holds the stored record, and on failure it is
        /// cleared.
        /// </summary>
        public bool Exists(ref Search commonObject, Int16 keyNumber = 0) 
        {
            return Get(ref commonObject, keyNumber);
        }
            

        public bool Get(ref Search commonObject, Int16 keyNumber = 0) 
        {
            // Any status other than NoError, including not found, gives false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }


        public BtrStatus GetEqual(ref Search commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
            
            
        public BtrStatus GetFirst(ref Search commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
            
            
        public BtrStatus GetGreater(ref Search commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
            
            
        public BtrStatus GetGreaterOrEqual(ref Search commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
            
            
        public BtrStatus GetLast(ref Search commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
            
            
        public BtrStatus GetLess(ref Search commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
            
            
        public BtrStatus GetLessOrEqual(ref Search commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        public List<Search> GetList(Search commonObject, Int16 keyNumber)
        {
            // Input validation.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Collection of records to return.
            List<Search> retVal = new List<Search>();

            // Makes sure all records are returned.
            Boolean extraIdRecords = true;
            
            // With -1 the caller's object is ignored and may be null, and the whole file is walked
            // in key 0 order.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Only needed from here on, since key 0 compares against its arrest number.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first failed read, such as end of file, or on the first record
            // with a different arrest number. Only the run of matches starting at the
            // GetGreaterOrEqual position is collected.
            while (_btrStatus == BtrStatus.NoError && extraIdRecords)
            {
                using (Search nextCO = new Search())
                {
                    nextCO.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // If keyNumber is -1, return the whole file.
                            retVal.Add(GetRecordData());
                            break;
                        case 0:                           
                            // Make sure the IDs are exact matches.
                            if ((nextCO.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper()))
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                // If we find a different ID, then there aren't any known more matching records.
                                extraIdRecords = false;
                            }
                            break;
                        // Key numbers above zero pass the range check but throw here, and only
                        // once a record has been read. If the first read fails, they return an
                        // empty list instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Get the next record.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
                                                  
            return retVal;
        }
                                                     
                        
        public BtrStatus GetNext(ref Search commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
            
            
        public BtrStatus GetPrevious(ref Search commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
            
            
        /// <summary>
        /// Returns to the record saved as the bookmark, using the key that was current when it was
        /// set.
        /// </summary>
        public BtrStatus GoToBookMark(ref Search commonObject)
        {
            
            // Check if a bookmark has been set.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else 
                {
                    // A failed direct read clears the caller's object.
                    commonObject.tClearRec();
                }
                return _btrStatus;                
            }
            else 
            {
                // With no bookmark, the caller's object is left as it was and NoCurrentPosition is
                // returned.
                _btrStatus = BtrStatus.NoCurrentPosition;
                return _btrStatus;
            }
        }
            
            
        public BtrStatus StepFirst(ref Search commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
            
            
        public BtrStatus StepLast(ref Search commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
            
            
        public BtrStatus StepNext(ref Search commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
            
            
        public BtrStatus StepPrevious(ref Search commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        #endregion Public Methods
        
        
        #region Private Methods


        private Search GetRecordData()
        {
            Search rec = new Search();
            rec.tRecBuffer = _datFile.Record.ValueRaw;
            return rec;
        }

        
        /// <summary>
        /// Executes the specified Btrieve Get* operation.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Search commonObject, Int16 keyNumber = 0)
        {
            // Load the Btrieve priming buffer with the data object what was passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Perform the requested operation.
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
                // Step operations move in physical order and ignore keyNumber.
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
                // An unlisted operation keeps the status of the previous call. The copy-back or
                // clear below then follows that older status.
                default: 
                    // Leave _btrStatus untouched.
                    break;
             }

            // Retrieve the returned record if there was a successful read.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else 
            {
                // On any failure, including end of file, the caller's object is cleared rather
                // than left with its old values.
                commonObject.tClearRec();
            }
            
            return _btrStatus;
        }


#endregion Private Methods
        

#region Record Level Helper Methods - Delete, Insert, InsertOrUpdate, SaveAndLockMulti, SaveAndLockSingle, Update, Save, LockMultiRecord and LockSingleRecord


        /// <summary>
        /// Returns false both when no record matches the key and when the delete itself fails.
        /// </summary>
        public Boolean Delete(Search commonObject, Int16 keyNumber = 0)
        {
            // This one *can't* possibly be optimized, we have to find it first.

            // Make sure we don't delete unless we actually find a record.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the position that the GetEqual inside Exists just set. Any
                // call placed between the two would change which record is removed.
                _btrStatus = DeleteLast();  // Leveraging the state established by Exists.
                if (_btrStatus == BtrStatus.NoError)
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


        public BtrStatus Insert(ref Search commonObject)
        {
            // Load the Btrieve priming buffer with the data object what was passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            _btrStatus = _datFile.InsertRecord();
            // On failure the caller's object keeps the data it was given.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            
            return _btrStatus;
        }


        /// <summary>
        /// Returns true only when the chosen update or insert returns NoError.
        /// </summary>
        public Boolean InsertOrUpdate(Search commonObject, Int16 keyNumber = 0)
        {
            // dummy takes the caller's buffer before Exists runs, because Exists rewrites
            // commonObject with the found record or clears it on a miss. The update or insert is
            // then made from dummy.
            Search dummy = new Search();
            dummy.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return(Update(ref dummy) == BtrStatus.NoError);
            }
            else
            {
                return(Insert(ref dummy) == BtrStatus.NoError);
            }
        }

        
        /// <summary>
        /// Saves the specified data object and, when it is inserted, places a
        /// multiple-record lock on it using the specified key.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Search commonObject, Int16 keyNumber = 0)
        {
            // Locks with GetForUpdateMulti, and only when the record ends up inserted.
            return Save(commonObject, keyNumber, BtrOpCode.GetForUpdateMulti);	
        }


        /// <summary>
        /// Saves the specified data object and, when it is inserted, places a
        /// single-record lock on it using the specified key.
        /// </summary>
        public BtrStatus SaveAndLockSingle(Search commonObject, Int16 keyNumber = 0)
        {
            // Locks with GetForUpdate, and only when the record ends up inserted.
            return Save(commonObject, keyNumber, BtrOpCode.GetForUpdate);	
        }
		
		
        public BtrStatus Update(ref Search commonObject)
        {
            // Load the Btrieve priming buffer with the data object what was passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            _btrStatus = _datFile.UpdateRecord();
            // On failure the caller's object keeps the data it was given.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            
            return _btrStatus;
        }


        /// <summary>
        /// The choice between update and insert rests on _btrStatus as left by whatever call ran
        /// before Save, not on a lookup made here. A successful prior Get leads to an update, and
        /// any other status leads to an insert.
        /// </summary>
        private BtrStatus Save(Search commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two GetForUpdate codes are accepted as lock types.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetForUpdate && lockType != BtrOpCode.GetForUpdateMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // If the operation status is good, we found the record
            // so we can just go ahead and update it since it wasn't
            // provided with a write lock.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else 
            {
                // Otherwise, we should try to insert the record.
                _btrStatus = _datFile.InsertRecord(); 
            
                // And, if the operation is successful, apply the appropriate lock.
                if (_btrStatus == BtrStatus.NoError) 
                {
                    // A lock is only attempted after a successful insert, so the update path never
                    // locks. The lock's own result is not folded into the returned status. If the
                    // lock throws RecordLockedException, the inserted record stays in the file.
                    switch (lockType) 
                    {
                        case BtrOpCode.GetForUpdate:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetForUpdateMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default: 
                            // Do nothing - just an insert.
                            break;
                    }
                }
            }
                                                                        
            return _btrStatus;
        }


        /// <summary>
        /// Attempts to place a multiple-record lock on the specified record.
        /// </summary>
        /// <param name="commonObject">The data object whose associated record is to be locked.</param>
        /// <param name="keyNumber">The key number of the associated record.</param>
        /// <returns>Boolean True if the record was locked, False otherwise.</returns>
        public Boolean LockMultiRecord(ref Search commonObject, Int16 keyNumber)
        {

            // Load the Btrieve priming buffer with the data object that was passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as an exception rather than returned as false. False means
            // some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return(_btrStatus == BtrStatus.NoError); // Will be False if the operation failed.
        }


        /// <summary>
        /// Attempts to place a single-record lock on the specified record.
        /// </summary>
        /// <param name="commonObject">The data object whose associated record is to be locked.</param>
        /// <param name="keyNumber">The key number of the associated record.</param>
        /// <returns>Boolean True if the record was locked, False otherwise.</returns>
        public Boolean LockSingleRecord(ref Search commonObject, Int16 keyNumber)
        {

            // Load the Btrieve priming buffer with the data object that was passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as an exception rather than returned as false. False means
            // some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return(_btrStatus == BtrStatus.NoError); // Will be False if the operation failed.
        }
#endregion


    }

}
