/*
 * Wraps one Btrieve-style DAT file of SvcFnl records, copying each record's raw buffer into the
 * shared _datFile.Record before a file call and back out afterwards. Lookups and cursor moves go
 * through ExecuteBtrieveGetOperation, which fills the caller's object on success and clears it
 * otherwise. GetList walks a key and collects the records that match the leading fields of a
 * sample object. Every call stores its result in the inherited _btrStatus, and Save, Delete,
 * Update and InsertOrUpdate depend on that status and on the file position left by the previous
 * call, so call order matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class SvcFnlDALC : _BaseDALC 
    {
        #region Constructors
        public SvcFnlDALC() 
        {

        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, FileNotFoundException
        /// for FILE_NOT_FOUND and IOException naming the status otherwise. userId comes second here
        /// but is passed into OpenFile's own parameter order.
        /// </summary>
        public SvcFnlDALC(string datFileName, 
			string userId = " ", 
			Boolean enableTimestamp = true, 
			BtrFileMode accessMode = BtrFileMode.Normal, 
			int cacheTimeout = -1,
			string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			//Check to see if file was opened
			if (_btrStatus != BtrStatus.SUCCESS)
			{
				if (_btrStatus ==  BtrStatus.FILE_NOT_FOUND)
				{
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}
				else
				{
					throw new IOException("Unable to open file '" + datFileName  + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
				}
			}
        }
        #endregion

        #region Public Methods
        public BtrStatus OpenFile(string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal, 
			int cacheTimeout = -1,
			Boolean enableTimestamp = true, 
			string  userId = " ", 
			string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
				37, 
				45,
				49,
				-1,
				56,
				64,
				68,
				-1);

			return _btrStatus; 
		}

		/// <summary>
		/// Exists is not a pure test: on a match it overwrites commonObject with the stored record,
		/// on a miss it clears it, and it leaves the file positioned for a following Delete or
		/// Update.
		/// </summary>
		public Boolean Exists(ref SvcFnl commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

		public Boolean Get(ref SvcFnl commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.SUCCESS;
        }

		public BtrStatus GetEqual(ref SvcFnl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

		public BtrStatus GetFirst(ref SvcFnl commonObject, short keyNumber = 0) 
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref SvcFnl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

		public BtrStatus GetGreaterOrEqual(ref SvcFnl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

		public BtrStatus GetLast(ref SvcFnl commonObject, short keyNumber = 0) 
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref SvcFnl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

		public BtrStatus GetLessOrEqual(ref SvcFnl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

		public List<SvcFnl> GetList(SvcFnl commonObject, short keyNumber)
        {
            // Valid keys are -1, 0 and 1. -1 lists every record in key 0 order and ignores
            // commonObject. 0 and 1 start at the first record greater than or equal to
            // commonObject's key value. Keys above 1 throw only once a record is read, so they
            // return an empty list when none is found.
            if (keyNumber < -1)
                throw new System.ArgumentOutOfRangeException("keyNumber");


            List<SvcFnl> dataList = new List<SvcFnl>();
            // Cleared when a record falls outside the requested range; the loop ends on this flag
            // or on any non-success status such as end of file.
            bool listIsActive = true;
             
            //Note: Currently assuming that the query does not have an upper limit
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if(commonObject == null)
                    throw new System.ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.SUCCESS  && listIsActive) 
            {
                // dataRecord is used only for comparison and is disposed on each pass; the list
                // gets a separate object from GetRecordData so stored items outlive this block.
                using(SvcFnl dataRecord = new SvcFnl())
                {
                    dataRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    switch(keyNumber)
                    {
                        //Note: This is the default list query
                        case -1:
                            dataList.Add(GetRecordData());
                            break;

						case 0:
                            // For key 0 the trimmed, case-insensitive CaseNumber must match, and
                            // CaseType narrows the range only when the request's CaseType is not
                            // blank. Example: CaseNumber " ab12 " with CaseType "" accepts every
                            // record whose CaseNumber is "AB12" in any case and stops at the first
                            // "AB13".
                            if(dataRecord.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper())
                            {
								listIsActive = false;
                                // This break leaves only the switch; the loop still performs one
                                // more GetNext before it sees the flag, so _btrStatus afterwards
                                // reflects that extra read.
                                break;
							}
                            else if(dataRecord.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                            {
								listIsActive = false;
                                break;
							}
                            dataList.Add(GetRecordData());
                            break;

                        case 1:
                            if(dataRecord.DispositionDate.Trim().ToUpper() != commonObject.DispositionDate.Trim().ToUpper())
                            {
								listIsActive = false;
                                break;
							}
                            else if(dataRecord.DispositionTime.Trim().ToUpper() != commonObject.DispositionTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DispositionTime.Trim()))
                            {
								listIsActive = false;
                                break;
							}
                            dataList.Add(GetRecordData());
                            break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }//end using dataRecord

                //Note: Currently assuming that the query does not have an upper limit
                if(keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return dataList;
        }

		public BtrStatus GetNext(ref SvcFnl commonObject, short keyNumber = 0) 
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref SvcFnl commonObject, short keyNumber = 0) 
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref SvcFnl commonObject)
		{
			// Without a set bookmark the caller's object is left untouched, not cleared, and
			// INVALID_POSITION is returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.SUCCESS)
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

		public BtrStatus StepFirst(ref SvcFnl commonObject) 
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast(ref SvcFnl commonObject) 
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext(ref SvcFnl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious(ref SvcFnl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
        #endregion

		#region Private Methods
        private SvcFnl GetRecordData() 
        {
            SvcFnl item = new SvcFnl();
            item.tRecBuffer = _datFile.Record.ValueRaw;
            return item;
        }

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SvcFnl commonObject, short keyNumber = 0) 
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// An opcode with no case here makes no file call, and the earlier _btrStatus then
			// decides whether the object is filled or cleared.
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

			if (_btrStatus == BtrStatus.SUCCESS)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

        public Boolean Delete(SvcFnl commonObject, short keyNumber = 0) 
        {
            // Exists both confirms the record and positions the file on it, and DeleteLast acts on
            // that position. Because commonObject is the caller's own instance, the lookup
            // overwrites or clears it.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.SUCCESS)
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

		public BtrStatus Insert(ref SvcFnl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.SUCCESS)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

		public Boolean InsertOrUpdate(SvcFnl commonObject, short keyNumber = 0) 
		{
			// The copy is taken first because Exists overwrites commonObject with the stored
			// record or clears it on a miss, which would lose the caller's new values.
			SvcFnl updatedRecord = new SvcFnl();
			updatedRecord.tRecBuffer = commonObject.tRecBuffer;
			// Update relies on the position Exists leaves. Afterwards commonObject holds the
			// stored pre-update record or a cleared one, and the written result exists only in the
			// local copy.
			if (Exists(ref commonObject, keyNumber))
                return Update(ref updatedRecord) == BtrStatus.SUCCESS;
            else
                return Insert(ref updatedRecord) == BtrStatus.SUCCESS;
        }

        /// <summary>
        /// Saves the record and takes a multi-record lock only when the record is newly inserted;
        /// the update path takes no lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(SvcFnl commonObject, short keyNumber = 0)
        {
			return Save(commonObject, keyNumber, BtrOpCode.InsertKeyUnlockMulti);
        }

        public BtrStatus SaveAndLockSingle(SvcFnl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertKeyUnlockSingle);
        }

        public BtrStatus Update(ref SvcFnl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.SUCCESS)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

		private BtrStatus Save(SvcFnl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.InsertKeyUnlockSingle && lockType != BtrOpCode.InsertKeyUnlockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on the status left by whatever call came
			// before, not on a lookup made here. Example: a GetEqual that returns a not-found
			// status, followed by SaveAndLockSingle, inserts the record and then locks it, while a
			// successful get before it leads to an update.
			if (_btrStatus == BtrStatus.SUCCESS)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.SUCCESS)
				{
					switch (lockType)
					{
						case BtrOpCode.InsertKeyUnlockSingle:
							// A lock conflict throws RecordLockedException out of Save; otherwise
							// the lock's status replaces the insert's status in _btrStatus.
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.InsertKeyUnlockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		#endregion


		#region Locking Methods

		public Boolean LockMultiRecord(ref SvcFnl commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// Unlike the get helper, this copies the buffer back whatever the status, so a failed
			// lock leaves the object holding the file buffer's current contents.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// RecordWasLocked comes from the base class and is checked after the call; when it is
			// true the method throws instead of returning false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.SUCCESS;
		}

		public Boolean LockSingleRecord(ref SvcFnl commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.SUCCESS;
		}
		#endregion
    }
}
