using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class N5_1bDALC : _BaseDALC
	{
        #region | Constructor |

        public N5_1bDALC()
            : base()
        {
        }
        
        public N5_1bDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The constructor either opens the file or throws. A missing file gives
            // FileNotFoundException, and any other non-success status gives IOException with that
            // status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.StatusCodeSuccess:
                    break;
                case BtrStatus.StatusCodeFileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion | Constructor |

        #region | Public Methods |

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,  
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                277,
                285,
                289,
                -1,
                296,
                304,
                308,
                -1
                );
            return _btrStatus;
        }

        /// <summary>Checks to see if the DATFile contains a Key(Index) value matching the current value of the Record Property of the DataAccessObject passed in.</summary> 
        /// <remarks>Use the DataAccesObject to verify the KeyValue prior to calling this method..</remarks> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">The Key Number of the DATFile Object to use for testing</param> 
        /// <returns type="bool">True on success.</returns> 
        public bool Exists(ref N5_1b commonObject, short keyNumber = 0) { return Get(ref commonObject, keyNumber); }

        /// <summary>Gets the record and fills the DataAccessObject Record Property with the record.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Key number to use as index.</param> 
        /// <returns type="bool">True on success, False otherwise.</returns> 
        public bool Get(ref N5_1b commonObject, short keyNumber = 0) { return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusCodeSuccess; }

        /// <summary>Gets the record and fills the DataAccessObject Record Property with the record.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Key number to use as index.</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus GetEqual(ref N5_1b commonObject, short keyNumber = 0) { return this.ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber); }

        /// <summary>Gets the first record from the DAT starting at the key index provided.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Decimal value for the key/index number to use.</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus GetFirst(ref N5_1b commonObject, short keyNumber = 0) { return this.ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber); }

        /// <summary>Gets the next record from the DAT that does not match the key value provided starting at the key index provided.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Decimal value for the key/index number to use.</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus GetGreater(ref N5_1b commonObject, short keyNumber = 0) { return this.ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber); }

        /// <summary>Gets the next record from the DAT that matches, or comes after, the key value provided starting at the key index provided.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Decimal value for the key/index number to use.</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus GetGreaterOrEqual(ref N5_1b commonObject, short keyNumber = 0) { return this.ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqual, ref commonObject, keyNumber); }

        /// <summary>Gets the last record from the DAT starting at the key index provided.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Decimal value for the key/index number to use.</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus GetLast(ref N5_1b commonObject, short keyNumber = 0) { return this.ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber); }

        /// <summary>Gets the next record from the DAT that does not match the key value provided starting backwards from the key index provided.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Decimal value for the key/index number to use.</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus GetLess(ref N5_1b commonObject, short keyNumber = 0) { return this.ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber); }

        /// <summary>Gets the next record from the DAT that matches, or comes before, the key value provided starting backwards from the key index provided</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Decimal value for the key/index number to use.</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus GetLessOrEqual(ref N5_1b commonObject, short keyNumber = 0) { return this.ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber); }

        /// <summary>Gets a list of N5_1b objects from the database that match or greater than the input object on the specified index query</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Decimal value for the key/index number to use.</param> 
        /// <returns type="List<N5_1b>">Returns a List of N5_1b objects.</returns> 
        public List<N5_1b> GetList(N5_1b commonObject, short keyNumber) 
        {
            // -1 means a full unfiltered pass. Values from 0 up are checked inside the loop, and
            // values below -1 are rejected here.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            
            List<N5_1b> tmpList = new List<N5_1b>();
            bool bAdd = true;

            // Get all records starting with the earliest record in the file
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            } 
            else if ( commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            else if (commonObject != null)
            {
                // GetGreaterOrEqual takes its search key from the record buffer, so the caller's
                // values must be loaded before the read.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first failed read (end of file included) or once the filter has
            // cleared bAdd.
            while (_btrStatus == BtrStatus.StatusCodeSuccess && bAdd)
            {
                using (N5_1b tmpRecord = new N5_1b())
                {
                    tmpRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            tmpList.Add(GetRecordData());
                            break;
                        case 0:
                            // With key 0 the scan stops at the first record that breaks the filter
                            // instead of skipping it, because records arrive in key order.
                            // DeptState always has to match; the other fields are compared only
                            // when the caller left them non-blank. All comparisons trim and ignore
                            // case. Example: DeptState "ca", DeptFDID "123", the rest blank,
                            // returns the run of "CA"/"123" records from the start position, and
                            // the first record with DeptFDID "124" ends the list.
                            if (tmpRecord.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                if ((tmpRecord.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.DeptFDID.Trim())))
                                {
                                    bAdd = false;
                                    // This break leaves only the switch. The next-record read
                                    // below still runs once before the loop test sees bAdd, so
                                    // _btrStatus afterwards reflects that extra read.
                                    break;
                                }
                                else if ((tmpRecord.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.IncidentNum.Trim())))
                                {
                                    bAdd = false;
                                    break;
                                }
                                else if ((tmpRecord.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Exposure.Trim())))
                                {
                                    bAdd = false;
                                    break;
                                }
                                else if ((tmpRecord.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.SeqDate.Trim())))
                                {
                                    bAdd = false;
                                    break;
                                }
                                else if ((tmpRecord.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.SeqTime.Trim())))
                                {
                                    bAdd = false;
                                    break;
                                }
                                else
                                {
                                    tmpList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                bAdd = false;
                            }
                            break;
                        default:
                            // Any key other than -1 or 0 throws here, on the first record read. If
                            // the starting read finds nothing, the loop never runs and an empty
                            // list is returned without an exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get the next record to process.
                if (keyNumber == -1)
                {
                    // The advance must use the same mode as the first read: no key for the full
                    // pass, and the filter key otherwise, so the records stay in that key's order.
                    _btrStatus = this._datFile.GetNext();
                }
                else
                {
                    _btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return tmpList;
        }

        /// <summary>Gets the next record from the DAT in the order of the key index provided.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Decimal value for the key/index number to use.</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus GetNext(ref N5_1b commonObject, short keyNumber = 0) { return this.ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, keyNumber); }

        /// <summary>Gets the last record to read sequentially on the previous key</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <param name="keyNumber">Decimal value for the key/index number to use.</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus GetPrevious(ref N5_1b commonObject, short keyNumber = 0) { return this.ExecuteBtrieveGetOperation(BtrOpCode.Previous, ref commonObject, keyNumber); }

        /// <summary> Gets the record at the previously saved bookmark location (called after a succesful GetEqual, GetFirst,
        /// etc). The bookmark location is only valid right after a successful Get[XXXX] call 
        /// </summary>
        public BtrStatus GoToBookMark(ref N5_1b commonObject)
        {
            // A bookmark that was never set gives StatusCodeProgramError, and commonObject is left
            // unchanged. Once a read is attempted, commonObject is filled on success and cleared
            // on failure.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark,_datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.StatusCodeSuccess)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }; 
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.StatusCodeProgramError;
                return _btrStatus;
            }
        }

        /// <summary>Move to, and retrieves, the first physical record of the DAT file.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus StepFirst(ref N5_1b commonObject) { return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject); }

        /// <summary>Move to, and retrieves, the last physical record of the DAT file</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus StepLast(ref N5_1b commonObject) { return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject); }

        /// <summary>Move to, and retrieves, the next physical record of the DAT file.</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus StepNext(ref N5_1b commonObject) { return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject); }

        /// <summary>Move to, and retrieves, the previous physical record of the DAT file</summary> 
        /// <param name="commonObject">N5_1b DataAccessObject</param> 
        /// <returns type="BtrStatus">The status of the Btrieve Operation</returns> 
        public BtrStatus StepPrevious(ref N5_1b commonObject) { return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject); }

        private N5_1b GetRecordData()
        {
            N5_1b tmpN5_1b = new N5_1b();
            {
                tmpN5_1b.tRecBuffer = _datFile.Record.ValueRaw;
                return tmpN5_1b;
            }

        }

        #endregion
        #region | Private Methods |

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_1b commonObject, 
           short keyNumber = 0)
        {
            // Key-based gets such as Equal and GreaterOrEqual read their search value from the
            // record buffer, so the caller's object is loaded before the call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.LessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Previous:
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
                // An op code not listed runs nothing. The fill-or-clear step below then follows
                // whatever _btrStatus already held.
                default:
                    break;
            }

            if (_btrStatus == BtrStatus.StatusCodeSuccess)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure, including end of file or key not found, the caller's object is
                // cleared, so its search values do not survive a miss.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

		#endregion

		#region | Public Methods Specific to N5_1bDALC

		public bool Delete(N5_1b commonObject, short keyNumber = 0)
		{
			// Exists leaves the file positioned on the matching record, and DeleteLast acts on
			// that position. On a miss, commonObject comes back cleared and nothing is deleted.
			if (this.Exists(ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast();
				if (_btrStatus == BtrStatus.StatusCodeSuccess)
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

		public BtrStatus Insert(ref N5_1b commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = this._datFile.InsertRecord();
			// The object receives the buffer back only on success; on failure it keeps what the
			// caller passed.
			if (_btrStatus == BtrStatus.StatusCodeSuccess)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Attempts to insert the record into the database.  If the record already exists, updates the record instead.
		/// </summary>
		/// <param name="commonObject">The object to be inserted or updated</param>
		/// <returns>True if the Insert or Update is successful.  Records should be locked before calling this method.</returns>
		public bool InsertOrUpdate(N5_1b commonObject, short keyNumber = 0)
		{
			N5_1b tmpN5_1b = new N5_1b();
			// The buffer is taken before Exists runs, because Exists reads into commonObject by
			// ref: it fills it with the stored record on a hit and clears it on a miss, which
			// would lose the caller's new data.
			tmpN5_1b.tRecBuffer = commonObject.tRecBuffer;
			// Does the Record already exist?
			if (this.Exists(ref commonObject, keyNumber))
			{
				// Try to update the record
				return (this.Update(ref tmpN5_1b) == BtrStatus.StatusCodeSuccess);
			}
			else
			{
				// Insert the new record
				return (this.Insert(ref tmpN5_1b) == BtrStatus.StatusCodeSuccess);
			}
		}

		/// <summary>
		/// Saves and, if the save was an insert, takes a multi-record lock. Any lock conflict
		/// throws.
		/// </summary>
		public BtrStatus SaveAndLockMulti(N5_1b commonObject, short keyNumber = 0) { return this.Save(commonObject, keyNumber, BtrOpCode.UpdateWithMultiLock); }
		
		/// <summary>
		/// Saves and, if the save was an insert, takes a single-record lock. Any lock conflict
		/// throws.
		/// </summary>
		public BtrStatus SaveAndLockSingle(N5_1b commonObject, short keyNumber = 0) { return this.Save(commonObject, keyNumber, BtrOpCode.SingleLockOneTransaction); }

        /// <summary>Updates the record in the file named in the constructor with the data in the current record</summary>
        /// <param name="commonObject"></param>
		/// <returns type="BtrStatus">BtrStatus Enumeration</returns>
        public BtrStatus Update(ref N5_1b commonObject)
        {
			// Update acts on the record at the file's current position, so a successful get or
			// lock on this instance must come first. On success the object receives the buffer as
			// the file holds it; on failure it keeps the caller's data.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = this._datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.StatusCodeSuccess)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
        }

		/// <summary>
		/// Save and Lock a record in the current Btrieve file.  Does not unlock the database once the save operation is completed.
		/// SaveAndLock is not compatable with autolocking.
		/// </summary>
		/// <param name="commonObject">N5_1b_(IALRS) object containing the data to be saved.</param>
		/// <param name="keyNumber">The key number to use to search for existing keys.</param>
		/// <returns>BtrStatus enumeration of the status of the operation.</returns>
		/// <remarks>If the last operation succeeded, uses UpdateRecord.  Otherwise uses InsertRecord and then locks the record with a single- or multi-record lock.</remarks>
		private BtrStatus Save(N5_1b commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only no lock (-1), a single lock or a multi lock is accepted; any other op code is
			// rejected before the file is touched.
			if ((lockType != BtrOpCode.None) &&
				(lockType != BtrOpCode.SingleLockOneTransaction) &&
				(lockType != BtrOpCode.UpdateWithMultiLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			
			// Copy the necessary buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Save the new record
			if (_btrStatus == BtrStatus.StatusCodeSuccess)
			{
				_btrStatus = this._datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = this._datFile.InsertRecord();

				// A lock is taken only after a new insert; the update path never locks here. A
				// lock conflict throws RecordLockedException even though the insert has already
				// succeeded.
				if (_btrStatus == BtrStatus.StatusCodeSuccess)
				{
					switch (lockType)
					{
						case BtrOpCode.SingleLockOneTransaction:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.UpdateWithMultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}

		public bool LockMultiRecord(ref N5_1b commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = this._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict is raised as RecordLockedException rather than returned, so false
			// means some other failure. The buffer is copied back whatever the status.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			else
			{
				return (_btrStatus == BtrStatus.StatusCodeSuccess);
			}
		}

		public bool LockSingleRecord(ref N5_1b commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict is raised as RecordLockedException rather than returned, so false
			// means some other failure. The buffer is copied back whatever the status.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			else
			{
				return (_btrStatus == BtrStatus.StatusCodeSuccess);
			}
		}
        #endregion
    }
}
