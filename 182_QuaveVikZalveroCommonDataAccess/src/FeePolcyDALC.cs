#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class FeePolcyDALC : _BaseDALC
	{
		private static class ZALVEROConstants { internal enum FEEPOLICYKEYS : short { ALL = -1, PRI, ZALVERO_IA08 } }
		/// <summary>
		/// This constructor opens nothing; OpenFile must succeed before any get, save or lock.
		/// </summary>
		public FeePolcyDALC()
		{
		
		}

		#region Methods: Public: OpenFile Functions

		/// <summary>
        ///     Opens the associated dat file
        /// </summary>
		public FeePolcyDALC(String datFileName, String userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, Int32 cacheTimeout = -1, string systemId = " ") 
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// A constructed instance always has its file open. File-not-found and every other
			// failing status throw instead of leaving a half-open object.
			switch (_btrStatus)
			{
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				case BtrStatus.NoError:
					break;
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}		

		/// <summary>
        ///     Opens the associated dat file
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="systemId">The system identifier.</param>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = 0, Int32 cacheTimeout = -1, bool enableTimestamp = true, String userId = " ", string systemId = " ") 
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 8, 16, 20, -1, 27, 35, 39, -1);

			// The status is kept on the instance as well, and later calls such as Save read it.
			return _btrStatus;
		}

        #endregion Methods: Public: OpenFile Functions

		#region Methods: Public: Get Functions

        /// <summary>
        ///     Determines whether the specified common object exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        ///     <c>true</c> if the specified common object exists; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
        {
        	return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        ///     <c>true</c> if successful; otherwise, <c>false</c>.
        /// </returns>
        public bool Get(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI)
        {
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

        /// <summary>
        ///     Gets the equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
        {
        	return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the greater.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

        /// <summary>
        ///     Gets the greater or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
        {
        	return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
        {
        	return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the less.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

        /// <summary>
        ///     Gets the less or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
        {
        	return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets all records by key.
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         Passing a key value of -1 will cause all records to be returned, bypassing the subsetting.
        ///     </para>
        ///     <para>
        ///         If the key number is zero or positive than any existing values in the
        ///         <paramref name="commonObject" /> will be used as the subset for returned records.
        ///     </para>
        /// </remarks>
        /// <param name="commonObject">
        ///     In value indicating the subset of records that should be returned.
        /// </param>
        /// <param name="keyNumber">In value indicating the key to use when retrieving records.</param>
        /// <returns>List of FeePolcys.</returns>
        public List<FeePolcy> GetList(FeePolcy commonObject, short keyNumber) {
            // Key numbers below ALL are rejected before any file access.
            if (keyNumber < (short) ZALVEROConstants.FEEPOLICYKEYS.ALL) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            bool include = true;
            FeePolcy record;
            var returnValue = new List<FeePolcy>();

            // ALL walks every record in primary-key order and applies no filter.
            if (keyNumber == (short) ZALVEROConstants.FEEPOLICYKEYS.ALL) {
                _btrStatus = _datFile.GetFirst((short) ZALVEROConstants.FEEPOLICYKEYS.PRI);
            }
            else {
                if (commonObject == null) {
					throw new ArgumentNullException("commonObject");
				}
                // The caller's buffer is the search key: the read starts at the first record whose
                // key is greater than or equal to it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order, so the first record whose leading field differs ends
            // the range, and the loop stops there instead of skipping it.
            while (_btrStatus == BtrStatus.NoError && include == true) {
                using (record = new FeePolcy()) {
                    record.tRecBuffer = _datFile.Record.ValueRaw;
                    switch ((ZALVEROConstants.FEEPOLICYKEYS) keyNumber) {
                            //ALL (All Records)
                        case ZALVEROConstants.FEEPOLICYKEYS.ALL:
                            returnValue.Add(GetRecordData());
                            break;

                            //PRI (Primary Key)
                        case ZALVEROConstants.FEEPOLICYKEYS.PRI:
                            // Matching is trimmed and case-insensitive. With PolicyType "ab " and
                            // RecordType blank, every record whose PolicyType trims to "AB" is
                            // returned, whatever its RecordType.
                            if (record.PolicyType.Trim().ToUpper() != commonObject.PolicyType.Trim().ToUpper()) {
                                include = false;
                                break;
                            }
                            // The second key part filters only when the caller gave it a non-blank
                            // value. A blank value acts as a wildcard.
                            if ((record.RecordType.Trim().ToUpper() != commonObject.RecordType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.RecordType.Trim()))) {
                                include = false;
                                break;
                            }
                            returnValue.Add(GetRecordData());
                            break;

                            //ZALVERO_IA08 (Modified date and time)
                        case ZALVEROConstants.FEEPOLICYKEYS.ZALVERO_IA08:
                            if (record.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) {
                                include = false;
                                break;
                            }
                            // As with the primary key, a blank ModifiedTime matches any time on
                            // the given ModifiedDate.
                            if ((record.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))) {
                                include = false;
                                break;
                            }
                            returnValue.Add(GetRecordData());
                            break;
                        default:
                            // A key with no case here throws only when the seek found at least one
                            // record. If the seek finds nothing, the method returns an empty list
                            // for that key instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Continue along the same index used for the seek, so the order matches the filter
                // above.
                if (keyNumber == (short) ZALVEROConstants.FEEPOLICYKEYS.ALL) {
                    _btrStatus = _datFile.GetNext((short) ZALVEROConstants.FEEPOLICYKEYS.PRI);
                }
                else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnValue;
        }

        /// <summary>
        ///     Gets the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
        {
        	return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
        {
        	return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Goes to book mark.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref FeePolcy commonObject)
        {
	        // When no bookmark is set, the object is left untouched and NotSet is returned.
	        if (_datFile.BookmarkIsSet) {
		        _btrStatus = _datFile.GetDirect(_datFile.Bookmark,_datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else {
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
		    _btrStatus = BtrStatus.NotSet;  
	        return _btrStatus;
		}

        /// <summary>
        ///     Steps the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref FeePolcy commonObject)
        {
			// Step operations move by physical position and ignore the key number, so 0 is passed.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

        /// <summary>
        ///     Steps the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref FeePolcy commonObject)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

        /// <summary>
        ///     Steps the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref FeePolcy commonObject)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

        /// <summary>
        ///     Steps the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
		public BtrStatus StepPrevious(ref FeePolcy commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

        /// <summary>
        ///     Gets the record data.
        /// </summary>
        /// <returns></returns>
        private FeePolcy GetRecordData()
        {
            var tmpCO = new FeePolcy();
            tmpCO.tRecBuffer = _datFile.Record.ValueRaw;
            return tmpCO;
        }

        /// <summary>
        ///     Executes the btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI)
		{
            // The object's buffer is loaded first because keyed gets take their key value from the
            // current record. commonObject must not be null.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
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

			// On failure the object is cleared so callers never see a previous record mistaken for
			// the result.
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else {
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		
		#endregion Methods: Public: Get Functions

		#region Methods: Public: Data Change Functions

        /// <summary>
        ///     Deletes the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        ///     <c>true</c> if successful; otherwise, <c>false</c>.
        /// </returns>
		public bool Delete(FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
		{
    		// Exists both finds the record and positions the file on it, and DeleteLast then
    		// removes that positioned record. As a side effect, the caller's object is overwritten
    		// with the stored record, or cleared if nothing matches.
    		if (Exists(ref commonObject, keyNumber)) {
    			_btrStatus = DeleteLast();
    			if (_btrStatus == BtrStatus.NoError) {
    				return true;
    			}
    			return false;
    		}
    		return false;
    	}

        /// <summary>
        ///     Inserts the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Insert(ref FeePolcy commonObject) 
        {
        	// On failure commonObject is not changed. On success it receives the buffer as the
        	// file layer holds it after the insert.
        	_datFile.Record.ValueRaw = commonObject.tRecBuffer;              
        	_btrStatus = _datFile.InsertRecord();
        	if (_btrStatus == BtrStatus.NoError) {
        		commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        	}
        	return _btrStatus;
        }
        
        /// <summary>
        ///     Updates the existing record or add the missing one.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        ///     <c>true</c> if successful; otherwise, <c>false</c>.
        /// </returns>
        public bool InsertOrUpdate(FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI)
        {
        	FeePolcy record = new FeePolcy();
        	// The caller's values are copied into a separate record first because Exists
        	// overwrites commonObject with the stored record, or clears it when none matches.
        	// Update and Insert then write the caller's values, not the lookup result.
        	record.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber)) {
				// Update has no key argument, so it works on the record Exists just positioned the
				// file on. The lookup has to come first.
				return Update(ref record) == BtrStatus.NoError;
			}
			return Insert(ref record) == BtrStatus.NoError;
		}

        /// <summary>
        ///     Saves the and lock multi.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
        {
        	return Save(commonObject, keyNumber, BtrOpCode.GetDirectMulti);
        }

        /// <summary>
        ///     Saves the and lock single.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI) 
        {
        	return Save(commonObject, keyNumber, BtrOpCode.GetDirect);
        }

        /// <summary>
        ///     Updates the existing data.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Update(ref FeePolcy commonObject) 
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;              
            // The update applies to the record the file is currently positioned on, so a
            // successful get or lock must come before it.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
		}
		
        /// <summary>
        ///     Saves the specified common object.
        /// </summary>
        /// <remarks>
        ///     If the record already exists in the database an update will be done rather than an insert.
        /// </remarks>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <returns></returns>
        private BtrStatus Save(FeePolcy commonObject, short keyNumber = (short)ZALVEROConstants.FEEPOLICYKEYS.PRI, BtrOpCode lockType = BtrOpCode.None) 
        {
        	// Only three lock types are accepted: -1 saves without locking, GetDirect takes a
        	// single-record lock and GetDirectMulti a multi-record lock. Any other code throws
        	// before the file is touched.
        	if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetDirect && lockType != BtrOpCode.GetDirectMulti) {
        		throw new ArgumentOutOfRangeException("lockType");
			}
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;              
			// The choice between update and insert rests on the status left by whatever call last
			// ran on this instance, not on a lookup made here. A successful get or lock just
			// before means update; any other status, including a failed lookup, means insert.
			if (_btrStatus == BtrStatus.NoError) {
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else {
	            _btrStatus = _datFile.InsertRecord();
	            // The lock is taken only after a successful insert. The update branch never locks,
	            // and a failed insert returns its status unlocked.
	            if (_btrStatus == BtrStatus.NoError) {
	            	switch (lockType) {
	            		case BtrOpCode.GetDirect:				
							LockSingleRecord(ref commonObject, keyNumber);	
							break;
	            		case BtrOpCode.GetDirectMulti:				
							LockMultiRecord(ref commonObject, keyNumber);	
							break;
					}
	            }
            }
            return _btrStatus;
        }

        #endregion Methods: Public: Data Change Functions

        #region Methods: Public: Locking Functions

        /// <summary>
        ///     Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        ///     <c>true</c> if successful; otherwise, <c>false</c>.
        /// </returns>
        public bool LockMultiRecord(ref FeePolcy commonObject, short keyNumber) 
        {
        	_datFile.Record.ValueRaw = commonObject.tRecBuffer;              
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// Unlike the get methods, the buffer is copied back whatever the status, so the object
			// holds whatever the lock call left in the record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict throws RecordLockedException, while any other failing status just
			// returns false.
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}
		
        /// <summary>
        ///     Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        ///     <c>true</c> if successful; otherwise, <c>false</c>.
        /// </returns>
		public bool LockSingleRecord(ref FeePolcy commonObject, short keyNumber) 
		{
        	_datFile.Record.ValueRaw = commonObject.tRecBuffer;              
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}

		#endregion Methods: Public: Locking Functions
	}
}
