/*
 * Wraps one DAT file of NarrHead records so that each call moves a record between a caller's
 * NarrHead object and the file's shared record buffer. Every read copies the caller's buffer in,
 * runs one keyed or stepping operation and then either copies the result back or clears the
 * object. Each call stores its outcome in _btrStatus. Save later reads that field to choose
 * between update and insert, so the order of calls matters. Delete and InsertOrUpdate position the
 * file with GetEqual before they change it, and OpenFile must succeed before any other call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class NarrHeadDALC : _BaseDALC
	{
        public NarrHeadDALC()
		{
		}
        /// <summary>
        /// Opens the file at once and turns failure into exceptions: FileNotFound becomes
        /// FileNotFoundException, and any other non-Success status becomes IOException with the
        /// status text. The parameters come in a different order from OpenFile's, but they are
        /// passed to it by name position in the right slots.
        /// </summary>
        public NarrHeadDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
		}
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
            // The eight integer arguments go unchanged to the base overload. The status is kept in
            // _btrStatus so that later calls and Save see it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                91,
                99,
                103,
                -1,
                137,
                145,
                149,
                -1);

			return _btrStatus;
		}
        /// <summary>
        /// Same as Get. On a hit it overwrites the object with the stored record, and on a miss it
        /// clears the object.
        /// </summary>
        public bool Exists(ref NarrHead commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        public bool Get(ref NarrHead commonObject, short keyNumber = 0)
        {
            // True only on Success. ExecuteBtrieveGetOperation has already filled or cleared
            // commonObject by then.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }
        public BtrStatus GetEqual(ref NarrHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref NarrHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref NarrHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref NarrHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref NarrHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref NarrHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref NarrHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// keyNumber -1 returns every record in key 0 order and ignores commonObject. keyNumber 0
        /// starts at the first record greater than or equal to commonObject's key. It collects
        /// records while CaseNum matches, and ID and Seq filter only when they are non-blank. The
        /// first mismatch ends the scan; it does not skip that record. For example, CaseNum "A1"
        /// with a blank ID gives every A1 record, while ID "X" stops at the first A1 record whose
        /// ID is not X. Comparisons are trimmed and case-insensitive.
        /// </summary>
        public List<NarrHead> GetList(NarrHead commonObject, short keyNumber)
        {
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");
            var records = new List<NarrHead>();
            var compareResult = true;

            // Values below -1 were rejected above. A key above 0 throws only inside the loop, so
            // an empty list comes back without an exception if GetGreaterOrEqual fails.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // Loads the caller's key values so that GetGreaterOrEqual starts from them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && compareResult)
            {
                // tempRecord exists only for the comparisons and is disposed on each pass. The
                // list gets separate objects from GetRecordData.
                using (var tempRecord = new NarrHead())
                {
                    tempRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            var listRecord = GetRecordData();
                            records.Add(listRecord);
                            break;
                        case 0:
                            if (tempRecord.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                if (tempRecord.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {
                                    compareResult = false;
                                }
                                else if (tempRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    compareResult = false;
                                }
                                else
                                {
                                    var newRecord = GetRecordData();
                                    records.Add(newRecord);
                                }
                            }
                            else
                            {
                                compareResult = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances along the key used for positioning, so the records arrive in that key's
                // order.
                switch (keyNumber)
                {
                    case -1:
                        _btrStatus = _datFile.GetNext(0);
                        break;
                    default:
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                }
            }

            return records;

        }
        public BtrStatus GetNext(ref NarrHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref NarrHead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Returns to the position saved in the file's bookmark. If no bookmark is set, it returns
        /// FilePositionNotDefined and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref NarrHead commonObject)
        {

			if (_datFile.BookmarkIsSet) {
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
			} else {
				_btrStatus = BtrStatus.FilePositionNotDefined;
			}

			return _btrStatus;
		}
        /// <summary>
        /// Stepping takes no key. The 0 fills the parameter and is ignored by the Step branches.
        /// </summary>
        public BtrStatus StepFirst(ref NarrHead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }
        public BtrStatus StepLast(ref NarrHead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }
        public BtrStatus StepNext(ref NarrHead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }
        public BtrStatus StepPrevious(ref NarrHead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        /// <summary>
        /// Builds a new object from the current file record, so each list entry keeps its own copy
        /// of the buffer.
        /// </summary>
        private NarrHead GetRecordData()
        {
            var newRecord = new NarrHead();
            newRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return newRecord;
        }
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NarrHead commonObject, short keyNumber = 0)
		{
			// Copied in first because the key-based operations read their key values from this
			// buffer.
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
                case BtrOpCode.GetGreaterThanOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLessThan:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
                case BtrOpCode.GetLessThanOrEqual:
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

			// A failed read clears the object, so callers cannot mistake the previous record's
			// data for a match.
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// Finds the record by key through Exists and then deletes the position that GetEqual set.
		/// Exists also overwrites commonObject with the stored record, so the caller's object
		/// changes.
		/// </summary>
		public bool Delete(NarrHead commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast();
				if ((_btrStatus == BtrStatus.Success)) {
					return true;
				} 
				return false;
			} 
			return false;
		}
        

		public BtrStatus Insert(ref NarrHead commonObject)
		{
			// On success the buffer is copied back, so the caller sees the record as the file
			// returned it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }


            return _btrStatus;
			
		}

        public bool InsertOrUpdate(NarrHead commonObject, short keyNumber = 0)
        {
            // Exists runs on the copy because it overwrites the object it is given with the
            // stored record on a hit and clears it on a miss. commonObject keeps the caller's
            // values, and Update relies on that GetEqual having positioned the file.
            NarrHead temp = new NarrHead();
            temp.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref temp, keyNumber))
            {
                // Returns true only when the chosen operation reports Success.
                return ((Update(ref commonObject) == BtrStatus.Success));
            }
            else
            {
                return ((Insert(ref commonObject) == BtrStatus.Success));
            }
        }

        /// <summary>
        /// Save decides from the _btrStatus left by the previous call. A prior successful GetEqual
        /// leads to an update; anything else leads to an insert followed by a multi-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(NarrHead commonObject, short keyNumber = 0)
        {           
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }
        public BtrStatus SaveAndLockSingle(NarrHead commonObject, short keyNumber = 0)
        {
           return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }


        /// <summary>
        /// Updates the record at the current file position. Callers must position the file first,
        /// as InsertOrUpdate does through Exists.
        /// </summary>
        public BtrStatus Update(ref NarrHead commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
		}

        /// <summary>
        /// lockType Invalid means no lock, and the three checked values are the only ones allowed.
        /// Example: after a failed GetEqual the status is not Success, so the record is inserted.
        /// With LockSingleRecord it is then locked, and the lock's status replaces the insert's in
        /// the returned value. A lock conflict throws RecordLockedException.
        /// </summary>
        private BtrStatus Save(NarrHead commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
		{
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord)
                throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (_btrStatus == BtrStatus.Success) {
				_btrStatus = _datFile.UpdateRecord();
			} else {
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success) {
					switch (lockType) {
						case BtrOpCode.LockSingleRecord:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
                        case BtrOpCode.LockMultiRecord:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
        
		public bool LockMultiRecord(ref NarrHead commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
							
			// The buffer is copied back whatever the status. The caller's object then holds
			// whatever the lock call left in the record.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock conflict is raised as an exception rather than returned as false. false is
			// kept for other non-Success statuses.
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}

		public bool LockSingleRecord(ref NarrHead commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Behaves like LockMultiRecord apart from this call. It copies back whatever the
			// status and throws on a lock conflict.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}
	}
}
