using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{   

	/// <summary>
	/// Data access class for the SSQUESTN Database, DAT file.
    /// </summary>
	public class SSQUESTNDALC: _BaseDALC
	{
        //========================== CONSTRUCTORS ==========================

        public SSQUESTNDALC() : base()
		{
		}

		public SSQUESTNDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// OpenFile stores its status in _btrStatus. Only Okay yields a usable object.
			// FileNotFound becomes FileNotFoundException, and any other status becomes an
			// IOException naming that status.
			switch (_btrStatus)
			{ 
                case BtrStatus.Okay:
					{
						break;
					}
				case BtrStatus.FileNotFound:
					{
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					}
				default:
					{
						throw new IOException(string.Concat("Unable to open file '", datFileName, "'.  LastStatus = '", _btrStatus.ToString(), "'"));
					}
			}
		}

        //========================== METHODS - GET ==========================

        #region GET METHODS FOR ALL KEYS

        /// <summary>
        /// Opens the specified data file.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
		    _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 68, 76, 80, -1, 87, 95, 99, -1);
			return _btrStatus;
		}

        /// <summary>
        /// Checks to see if a record exists with the specified key information (procedure overload).
        /// </summary>
        /// <remarks>
        /// If duplicates are allowed for the specified key then it will return only the first instance of the key.
        /// </remarks>
        public bool Exists(ref SSQUESTN commonObject, short keyNumber = 0)
        {
			return Get(ref commonObject, keyNumber);
		}

        /// <summary>
        /// Get the record with the specified key information (procedure overload).
        /// </summary>
        /// <remarks>
        /// If duplicates are allowed for the specified key then it will return only the first instance of the key.
        /// The specified key number is required if the datafile contains more than 1 key.
        /// </remarks>
        public bool Get(ref SSQUESTN commonObject, short keyNumber = 0)
        {
			// Every non-Okay status gives false, not only a missing key. Call GetEqual when the
			// reason matters.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
		}

        /// <summary>
        /// Get the record with the specified key information.
        /// </summary>
        /// <remarks>
        /// If duplicates are allowed for the specified key then it will return only the first instance of the key.
        /// The specified key number is required if the datafile contains more than 1 key.
        /// </remarks>
        public BtrStatus GetEqual(ref SSQUESTN commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.GetEqual,
                ref commonObject,
                keyNumber);
		}

        /// <summary>
        /// First gets the first record on the key specified.
        /// </summary>
        public BtrStatus GetFirst(ref SSQUESTN commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.GetFirst,
                ref commonObject,
                keyNumber);
        }

        /// <summary>
        /// Gets the next record that the key value is greater than the specified key.
        /// </summary>
        /// <remarks>
        /// If duplicates are allowed for the specified key then it will return only the first instance of the key.
        /// </remarks>
        public BtrStatus GetGreater(ref SSQUESTN commonObject, short keyNumber = 0)
        {
		    return ExecuteBtrieveGetOperation(
                BtrOpCode.GetGreater,
                ref commonObject,
                keyNumber);
		}
        
        /// <summary>
        /// Gets the first record that the key value is greater than or equal to the specified key.
        /// </summary>
        /// <remarks>
        /// If duplicates are allowed for the specified key then it will return the first instance of the key.
        /// </remarks>
        public BtrStatus GetGreaterOrEqual(ref SSQUESTN commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.GetGreaterOrEqual,
                ref commonObject,
                keyNumber);
        }

        /// <summary>
        /// Gets the last record based on the specified key.
        /// </summary>
        public BtrStatus GetLast(ref SSQUESTN commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.GetLast,
                ref commonObject,
                keyNumber);
        }

        /// <summary>
        /// Gets the next record that the key value is less than the specified key.
        /// </summary>
        /// <remarks>
        /// If duplicates are allowed for the specified key then it will return only the first instance of the key.
        /// </remarks>
        public BtrStatus GetLess(ref SSQUESTN commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.GetLess,
                ref commonObject,
                keyNumber);
        }

        /// <summary>
        /// Gets the first record that the key value is less than or equal to the specified key.
        /// </summary>
        /// <remarks>
        /// If duplicates are allowed for the specified key then it will return only the first instance of the key.
        /// </remarks>
        public BtrStatus GetLessOrEqual(ref SSQUESTN commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.GetLessOrEqual,
                ref commonObject,
                keyNumber);
        }

        /// <summary>
        /// Returns a list of all the records in the data file that match the passed in value instead of
        /// just the first instance.  Useful when querying a table based on a partial key.
        /// </summary>
        public List<SSQUESTN> GetList(SSQUESTN commonObject, short keyNumber)
        {
            // With -1, every record is returned in key 0 order with no matching, and commonObject
            // may then be null. Values above 2 pass this check and are rejected only inside the
            // loop. So when no record is found at or after the key, an empty list comes back
            // instead of an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<SSQUESTN> theList = new List<SSQUESTN>();
            bool notDone = true;

            if (keyNumber == -1)
            {
                // Starting at the first record of key 0 covers the whole file whatever the search
                // object holds.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

            	// The caller's object supplies the partial key, and GetGreaterOrEqual lands on the
            	// first record at or after it. The loop below stops at the first record whose key
            	// field differs, which relies on matching records lying next to each other in key
            	// order.
            	_datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
    
            while (_btrStatus == BtrStatus.Okay && notDone)
            {
                // tRec is used only to compare the current record. The list receives a separate
                // object built by GetRecordData.
                using (SSQUESTN tRec = new SSQUESTN())
                {
                    tRec.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: // NO KEY MATCHING
                            {
                                theList.Add(GetRecordData());
                                break;
                            }
                        case  0:
                            {
                                // Matching ignores case and surrounding spaces, so "q1 " and "Q1"
                                // count as the same question ID.
                                if (tRec.QuestionID.Trim().ToUpper() == commonObject.QuestionID.Trim().ToUpper())
                                {
                                    theList.Add(GetRecordData());
                                }
                                else
                                {
                                    notDone = false;
                                }
                                break;
                            }
                        case  1:
                            {
                                if (tRec.CodeID.Trim().ToUpper() == commonObject.CodeID.Trim().ToUpper())
                                {
                                    theList.Add(GetRecordData());
                                }
                                else
                                {
                                    notDone = false;
                                }
                                break;
                            }
                        case  2:
                            {
                                if (tRec.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    // A blank ModifiedTime in the search object matches every
                                    // record on that date. A non-blank one must match, and the
                                    // first record with a different time ends the scan.
                                    if (tRec.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() ||
                                        string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        theList.Add(GetRecordData());
                                    }
                                    else
                                    {
                                        notDone = false;
                                    }
                                }
                                else
                                {
                                    notDone = false;
                                }
                                break;
                            }
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }

                // Each step advances on the same key used to position the scan, key 0 for the
                // unmatched walk, so records come back in that key's order.
                if (keyNumber == -1) 
                {
            	    _btrStatus = _datFile.GetNext(0);
            	}
            	else
            	{
            	    _btrStatus = _datFile.GetNext(keyNumber);
            	}
            }

            return theList;
        }
        
        
        /// <summary>
        /// Gets the next record sequentially based on the specified key.
        /// </summary>
        public BtrStatus GetNext(ref SSQUESTN commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.GetNext,
                ref commonObject,
                keyNumber);
        }

        /// <summary>
        /// Gets the previous record sequentially based on the specified key.
        /// </summary>
        public BtrStatus GetPrevious(ref SSQUESTN commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.GetPrevious,
                ref commonObject,
                keyNumber);
        }

        /// <summary>
        /// Moves the file pointer to the previously set bookmark.
        /// </summary>
        /// <remarks>
        /// A Bookmark is set when any \"Get\" or \"Step\" procedures are called.
        /// This set the Bookmark is set to the location in the file of the last record retrieved and returned.
        /// </remarks>
        public BtrStatus GoToBookMark(ref SSQUESTN commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The record at the saved position is read again using the key stored with the
                // bookmark.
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
            else
            {
                // With no bookmark set there is no file I/O and the caller's object is left
                // untouched. NotDataFileOwner is the status used to report this.
                _btrStatus = BtrStatus.NotDataFileOwner;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Steps the file to the first record.
        /// </summary>
        public BtrStatus StepFirst(ref SSQUESTN commonObject)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.StepFirst, 
                ref commonObject,
                0);
        }

        /// <summary>
        /// Steps the file to the last record.
        /// </summary>
        public BtrStatus StepLast(ref SSQUESTN commonObject)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.StepLast, 
                ref commonObject,
                0);
        }

        /// <summary>
        /// Steps forward sequentially one record within the file.
        /// </summary>
        public BtrStatus StepNext(ref SSQUESTN commonObject)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.StepNext, 
                ref commonObject,
                0);
        }

        /// <summary>
        /// Steps backward sequentially one record within the file.
        /// </summary>
        public BtrStatus StepPrevious(ref SSQUESTN commonObject)
        {
            return ExecuteBtrieveGetOperation(
                BtrOpCode.StepPrevious, 
                ref commonObject,
                0);
        }

        /// <summary>
        /// Populates an instance of the 'commonObject' with the data from the currently pointed to btrieve record.
        /// </summary>
        private SSQUESTN GetRecordData()
        {
            SSQUESTN rd = new SSQUESTN();
            rd.tRecBuffer = _datFile.Record.ValueRaw;
            return rd;
        }

        /// <summary>
        /// Generic method that executes one of the Btrieve \"Get\" operations.
        /// </summary>
        /// <remarks>
        /// Will not throw an exception if the record being pointed to by the call is busy and wasn't able to be changed
        /// to a locked record, this error must be handled by the calling method.  If any of the \"Get\" operations return
        /// a 'LockErrorRecordInUse' status, then the 'RecordWasLocked' method property should be checked before 
        /// proceeding, if the 'RecordWasLocked' property returns true then the returned status must be changed to 
        /// reflect that information by changing the status to 'NoErrorWasLocked' so that the calling method can respond
        /// properly. 
        /// </remarks>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SSQUESTN commonObject, short keyNumber = 0)
        {
            // Get operations take their key value from this record buffer, so the caller's object
            // must already hold the key fields before the call. Step operations take no key
            // number.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                // SECTION 1 - RECORD GET LOGIC
                case BtrOpCode.GetEqual: 
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreater: 
                	{
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterOrEqual: 
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast: 
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLess: 
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessOrEqual: 
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                	{
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                    
                // SECTION 2 - STEP GET LOGIC
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }


            // On any non-Okay status, end of file included, the caller's object is cleared rather
            // than left with its search values. A loop over GetNext must therefore test the
            // returned status, not the object.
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

        #endregion GET METHODS FOR ALL KEYS

        //======================= METHODS - UPDATE ==========================

        #region UPDATE METHODS

        /// <summary>
        /// Deletes the specified record from the data file.
        /// </summary>
        /// <remarks>
        /// The record passed in will be validated that it does indeed exexist in the data file before the actual physical delete occurs.
        /// If the record does not exist then the rest of this code is skipped saving the user the file I/O that it would otherwise do.
        /// </remarks>
        /// <param name="commonObject">A reference to the actual record object that is to be deleted from the data file.</param>
        /// <param name="keyNumber">Integer indicating which key to use to determine if the record exists in the data file.</param>
        /// <returns>A boolean True if the delete was successful or False if the delete was not successful.</returns>
        public bool Delete(SSQUESTN commonObject, short keyNumber = 0)
        {
            // Exists is a GetEqual on the given key. It positions the file on the first matching
            // record, so DeleteLast removes that one, and with duplicate keys only that first one
            // goes. It also loads the stored record into the caller's object, or clears it when
            // nothing matches.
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
                return false;   // cannot delete a record that does not exist.
            }
        }

        /// <summary>
        /// Performs an insert of the object to the data file.
        /// </summary>
        /// <remarks>
        /// NOTE: Validation logic has not been added to properly verify the validity of the order of operation, this exception must be handled in the calling code.
        /// <param name="commonObject">The record to insert into the data file.</param>
        /// <returns>The insert operation's 'BtrStatus'.</returns>
        /// </remarks>
        public BtrStatus Insert(ref SSQUESTN commonObject)
        {
            // copy the object into the data file record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the caller's object is left as passed, not cleared as the Get operations
            // do.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
            {
                // update the object record with whatever Btrieve changed
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Performs an insert (does not exist) or update (exists) of the object to the data file into the object's specific datafile.
        /// </summary>
        /// <remarks>
        /// NOTE: Validation logic has not been added to properly verify the validity of the order of operation.
        /// </remarks>
        /// <param name="commonObject">The record to insert/update into the data file.</param>
        /// <param name="keyNumber">The specific integer key number to use during the get/insert/update, default for this parameter is 0.</param>
        /// <returns>Boolean indicating the success or failure of the resultant 'InsertOrUpdate' operation..</returns>
        public bool InsertOrUpdate(SSQUESTN commonObject, short keyNumber = 0)
        {
            SSQUESTN tC = new SSQUESTN();
            
            tC.tRecBuffer = commonObject.tRecBuffer;

            // Exists writes the found record into commonObject, or clears it when nothing matches.
            // That is why the data to write was first placed in tC. The update then acts on the
            // record Exists just positioned on, and only tC, not the caller's object, receives the
            // buffer after the write.
            if(Exists(ref commonObject, keyNumber))
            {
                return Update(ref tC) == BtrStatus.Okay;
            }
            else
            {
                return Insert(ref tC) == BtrStatus.Okay;
            }
        }

        /// <summary>
        /// Saves the passed in object record to the data file and automatically creates a multirecord lock.
        /// </summary>
        /// <remarks>
        /// This method could either attempt to insert or update the passed in object record, based upon the
        /// status of the last operation.
        /// </remarks>
        public BtrStatus SaveAndLockMulti(SSQUESTN commonObject, short keyNumber = 0)
        {
            // The opcode only selects the multi-record lock taken after an insert. An update takes
            // no lock.
            return Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqualMulti);
        }
        
        /// <summary>
        /// Saves the passed in object record to the data file and a automatically creates a single record lock.
        /// </summary>
        /// <remarks>
        /// This method could either attempt to insert or update the passed in object record, based upon the
        /// status of the last operation.
        /// </remarks>
        public BtrStatus SaveAndLockSingle(SSQUESTN commonObject, short keyNumber = 0)
        {
            // The opcode only selects the single-record wait lock taken after an insert. An update
            // takes no lock.
            return Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqualWait);
        }

        /// <summary>
        /// Performs a database update to the data file.  Internally sets the specific object that was passed in.
        /// </summary>
        /// <remarks>
        /// WARNING!!! It is expected that the calling code wrap the code with a 'TryCatch' exception handling or
        /// check object 'DoesExist' logic so that object is actually available to the database engine,
        /// specifically because if this is done outside of a 'LOCK' call then the constructed record 
        /// object will not actually be pointed to by the database engine and will then cause a database exception.
        /// (see 'LockMultiRecord' and 'InsertRecord')
        /// </remarks>
        /// <param name="commonObject">The record to update into the data file.</param>
        /// <returns>The update operation's 'BtrStatus'.</returns>
        public BtrStatus Update(ref SSQUESTN commonObject)
        {
            // UpdateRecord writes over the record the file is currently positioned on. A Get or
            // lock on that same record must come just before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs a database Save operation to the data file.  Internally sets the specific object that was passed in.
        /// </summary>
        /// <remarks>
        /// If the status of the last operation is "Okay" then the method performs an UPDATE, otherwise
        /// the method does an INSERT and then locks the inserted record.
        /// 
        /// WARNING!!! It is expected that the calling code wrap the code with a 'TryCatch' exception handling or
        /// check object 'DoesExist' logic so that object is actually available to the database engine,
        /// specifically because if this is done outside of a 'LOCK' call then the constructed record 
        /// object will not actually be pointed to by the database engine and will then cause a database exception.
        /// (see database 'LockMultiRecord' and 'InsertRecord')
        /// </remarks>
        /// <param name="commonObject">The record to update into the data file.</param>
        /// <param name="keyNumber">The index number of the specific key that is to be used for the lock operation.</param>
        /// <param name="lockType">(PRIVATE PROPERTY) - The LOCK opcode to perform after inserting the record.</param>
        /// <returns>The save operation's 'BtrStatus'.</returns>
        private BtrStatus Save(SSQUESTN commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Recommended that all database access using this method is locked (multi preferred,
            // but single will do) before doing any manipulations on the datafile.  However we
            // are going to give a free pass to no locking...just in case.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.GetGreaterOrEqualWait &&
                lockType != BtrOpCode.GetGreaterOrEqualMulti)
            {
                // Only three values are accepted: BtrOpCode.None, which means save without
                // locking, the single wait lock and the multi lock.
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

	        // The choice between update and insert rests only on the status left by the previous
	        // call on this object. Save must directly follow the Get or lock that positioned on
	        // the record. Any call in between, including a failed one, changes which branch runs.
	        if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Okay)
                {
                    // The lock runs only after a successful insert, never after an update. Its
                    // status replaces the insert status in _btrStatus, so the value returned is
                    // the lock result. A lock the engine refuses raises RecordLockedException even
                    // though the insert has already been written.
                    switch (lockType)
                    {
                        case BtrOpCode.GetGreaterOrEqualWait:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }

                        case BtrOpCode.GetGreaterOrEqualMulti:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        #endregion UPDATE METHODS

        #region LOCK METHODS

        /// <summary>
        /// Gets and locks the specified record on multirecord lock.
        /// </summary>
        public bool LockMultiRecord(ref SSQUESTN commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The buffer is copied back whatever the status, unlike the Get operations, which
            // clear the object on failure.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is true this throws instead of returning false. Only other
            // non-Okay statuses give false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// Gets and locks the specified record on single record lock.
        /// </summary>
        public bool LockSingleRecord(ref SSQUESTN commonObject, short keyNumber) 
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As with the multi-record lock, the buffer comes back whatever the status.
            // RecordWasLocked turns into an exception, and false covers every other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Okay;
        }

        #endregion LOCK METHODS
    } // end class
} // end namespace
