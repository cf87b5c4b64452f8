using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// This is a Data Access Layer Controller for the P DAT file.
	/// </summary>
	public class PcrRIDALC : _BaseDALC
	{
		#region Constructors
        /// <summary>
        /// No file is opened here; OpenFile must succeed before any read or write.
        /// </summary>
        public PcrRIDALC()
		{
		}

        public PcrRIDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// An open failure throws instead of leaving a half-usable object. A missing file gets
			// its own exception type so callers can tell it apart from other open errors.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

        #region Public Methods
        /// <summary>
        /// The status is also kept in _btrStatus, which Save reads later to choose between update
        /// and insert.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 72, 80, 84, -1, 91, 99, 103, -1);

			return _btrStatus;
		}
		#endregion

        #region Btrieve Methods

        /// <summary>
		/// Determines if this PCR record exists
		/// </summary>
		/// <param name="commonObject">Object to check</param>
        /// <returns>True if record exists.  False otherwise.</returns>
        public bool Exists(ref PcrRI commonObject, short keyNumber = 0)
		{
            // Besides testing, this overwrites the object with the stored record, or clears it on
            // a miss, and moves the file position.
            return Get(ref commonObject, keyNumber);
		}

        /// <summary>
        /// Gets individual PCR_RI record based on the keyNumber (matches exact values)
        /// </summary>
        /// <param name="keyNumber">0</param>
        public bool Get(ref PcrRI commonObject, short keyNumber = 0)
        {
            // Any status other than Success, including a plain not-found, counts as false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Get record from key using Equals operator
        /// </summary>
        /// <param name="keyNumber">0</param>
        public BtrStatus GetEqual(ref PcrRI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_EQUAL_OPERATION, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get first pcr_ri record
        /// </summary>
        /// <param name="keyNumber">0</param>
        public BtrStatus GetFirst(ref PcrRI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_FIRST_OPERATION, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get Greater than the specified key (see operator definition)
        /// </summary>
        /// <param name="keyNumber">0</param>
        public BtrStatus GetGreater(ref PcrRI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_GREATER_THAN_OPERATION, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get Greater than or Equal to the specified key (see operator definition)
        /// </summary>
        /// <param name="keyNumber">0</param>
        public BtrStatus GetGreaterOrEqual(ref PcrRI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_GREATER_THAN_OR_EQUAL_OPERATION, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets last pcr_ri record
        /// </summary>
        /// <param name="keyNumber">0</param>
        public BtrStatus GetLast(ref PcrRI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_LAST_OPERATION, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Less than the specified key (see operator definition)
        /// </summary>
        /// <param name="keyNumber">0</param>
        public BtrStatus GetLess(ref PcrRI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_LESS_THAN_OPERATION, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Less than or Equal to the specified key (see operator definition)
        /// </summary>
        /// <param name="keyNumber">0</param>
        public BtrStatus GetLessOrEqual(ref PcrRI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_LESS_THAN_OR_EQUAL_OPERATION, ref commonObject, keyNumber);
        }

        /// <param name="commonObject">pcr_ri to match key values</param>
        /// <param name="keyNumber">-1 no matching</param>
        public List<PcrRI> GetList(PcrRI commonObject, short keyNumber)
        {
            // Only -1 and 0 are handled. Other key numbers are rejected only once a record has
            // been read, so if positioning finds nothing an empty list comes back with no
            // exception.
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            var returnList = new List<PcrRI>();

            var checkMatching = true;

            //
            // special case is keyNumber = -1
            // which means just get everything from beginning to end
            //
            if (keyNumber == -1)
            {
                // With -1 there is no key value and no match check, so commonObject may be null
                // and is never read.
                _btrStatus = _datFile.GetFirst();
            }
            //
            // otherwise get greater or equal to the key values
            //
            else
            {
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }

                // commonObject supplies the key values; reading starts at the first record whose
                // key is greater than or equal to them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //
            // only worry about checking matching if key is not -1
            //
            while (_btrStatus == BtrStatus.Success && checkMatching)
            {
                // pcrObject is used only to compare the key; the object added to the list is built
                // separately from the same current record.
                using (PcrRI pcrObject = new PcrRI())
                {
                    pcrObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        returnList.Add(GetRecordData());
                    }
                    else
                    {
                        switch (keyNumber)
                        {
                            case 0:
                                // Records come in key order, so reading stops at the first one
                                // whose PcrNum differs. Case and surrounding spaces are ignored:
                                // "ab " matches a stored "AB".
                                if (pcrObject.PcrNum.Trim().ToUpper() == commonObject.PcrNum.Trim().ToUpper())
                                {
                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    checkMatching = false;
                                }
                                break;
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }
                }

                // 
                // time to check for more records
                //
                if (keyNumber == -1)
                {
                    // Reading goes on with the same kind of call that positioned it, keyless for
                    // -1 and keyed otherwise, so the order stays the same.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Get next pcr_ri
        /// </summary>
        /// <param name="keyNumber">0</param>
        public BtrStatus GetNext(ref PcrRI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_NEXT_OPERATION, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get previous pcr_ri
        /// </summary>
        /// <param name="keyNumber">0</param>
        public BtrStatus GetPrevious(ref PcrRI commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_PREVIOUS_OPERATION, ref commonObject, keyNumber);
        }

        /// <summary>
        /// go to previous bookmark
        /// </summary>
        public BtrStatus GoToBookMark(ref PcrRI commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            // With no bookmark set, the caller's object is left as it was, unlike a failed read,
            // which clears it.
            _btrStatus = BtrStatus.InvalidPositioning;

            return _btrStatus;
        }

        /// <summary>
        /// StepFirst pcr_ri
        /// </summary>
        public BtrStatus StepFirst(ref PcrRI commonObject) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_STEP_FIRST_OPERATION, ref commonObject, 0);
        }

        /// <summary>
        /// StepLast pcr_ri
        /// </summary>
        public BtrStatus StepLast(ref PcrRI commonObject) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_STEP_LAST_OPERATION, ref commonObject, 0);
        }

        /// <summary>
        /// StepNext pcr_ri
        /// </summary>
        public BtrStatus StepNext(ref PcrRI commonObject) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_STEP_NEXT_OPERATION, ref commonObject, 0);
        }

        /// <summary>
        /// StepPrevious pcr_ri
        /// </summary>
        public BtrStatus StepPrevious(ref PcrRI commonObject) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_STEP_PREVIOUS_OPERATION, ref commonObject, 0);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the object from the record most recently read into the file buffer, so it must be
        /// called before the next read.
        /// </summary>
        private PcrRI GetRecordData()
        {
            var pcrRi = new PcrRI();
            pcrRi.tRecBuffer = _datFile.Record.ValueRaw;
            return pcrRi;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrRI commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because keyed reads take their key values from
            // the current record. commonObject must not be null.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.BTR_EQUAL_OPERATION:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.BTR_FIRST_OPERATION:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.BTR_GREATER_THAN_OPERATION:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.BTR_GREATER_THAN_OR_EQUAL_OPERATION:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.BTR_LAST_OPERATION:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.BTR_LESS_THAN_OPERATION:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.BTR_LESS_THAN_OR_EQUAL_OPERATION:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.BTR_NEXT_OPERATION:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.BTR_PREVIOUS_OPERATION:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                // Step operations ignore keyNumber and read in physical order rather than key
                // order.
                case BtrOpCode.BTR_STEP_FIRST_OPERATION:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.BTR_STEP_LAST_OPERATION:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.BTR_STEP_NEXT_OPERATION:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.BTR_STEP_PREVIOUS_OPERATION:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On success the caller's object gets the record that was read. On any failure it is
            // cleared, so key values set before a miss are lost and must be set again before
            // retrying.
            if (_btrStatus == BtrStatus.Success)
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

        #region Non-Conflicting Btrieve Methods
        /// <summary>
		/// Deletes a single record with matching key values
		/// </summary>
		/// <param name="commonObject">pcr_ri to delete from the file</param>
		/// <param name="keyNumber">Optional key number</param>
		/// <returns>True if successful.  False otherwise</returns>
        public bool Delete(PcrRI commonObject, short keyNumber = 0)
		{
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast removes the record Exists just positioned on. On a miss, Exists has
                // already cleared the caller's object, since it is the same instance.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }

            return false;
		}

        /// <summary>
        /// Used to insert a record into the file.
        /// </summary>
        /// <param name="commonObject">Object with the values to be inserted into the file</param>
        /// <returns>Btrieve status of operation</returns>
        public BtrStatus Insert(ref PcrRI commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // The caller's buffer is refreshed from the file only on success; on failure it keeps
            // the values passed in.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// If the record is not found by matching key values, it will call the Insert method.
        /// If the record is found, then it will call the Update method.
        /// If either record fails, you can check the LastStatus to see what the last return code was.
        /// </summary>
        /// <param name="commonObject">The common object you wish to save in the insert/update.</param>
        /// <param name="keyNumber">Optional key to use when checking for existance</param>
        /// <returns>True if successful.  False otherwise.</returns>
        public bool InsertOrUpdate(PcrRI commonObject, short keyNumber = 0)
        {
            var tempObject = new PcrRI();
            // tempObject takes the caller's values before Exists runs, because Exists overwrites
            // commonObject's buffer with the stored record on a match or clears it on a miss.
            // Saving commonObject afterwards would write back the stored record, or insert a
            // cleared one.
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the matching record, and Update acts on that
            // current record, so nothing may move the position between these two calls.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref tempObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Uses Save methodology but protects the record with lock directive
        /// </summary>
        /// <param name="commonObject">Record to save</param>
        /// <param name="keyNumber">Key number to reference the file with</param>
        /// <returns>Btrieve Status code</returns>
        public BtrStatus SaveAndLockMulti(PcrRI commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save inserts; see Save.
            return Save(commonObject, keyNumber, BtrOpCode.BTR_MULTI_LOCK);
        }

        /// <summary>
        /// Uses Save methodology but protects the record with lock directive
        /// </summary>
        /// <param name="commonObject">Record to save</param>
        /// <param name="keyNumber">Key number to reference the file with</param>
        /// <returns>Btrieve Status code</returns>
        public BtrStatus SaveAndLockSingle(PcrRI commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BTR_SINGLE_LOCK);
        }

        /// <summary>
        /// Used to update a record in the file.
        /// </summary>
        /// <param name="commonObject">Object with the values to be updated from the file</param>
        /// <returns>Btrieve status of operation</returns>
        public BtrStatus Update(ref PcrRI commonObject)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            // Like Insert, the caller's object is refreshed only when the update succeeds.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
		}

        #endregion

        #region non-Btrieve Methods
        /// <summary>
        /// Updates the record if the last status was successful; otherwise inserts it and, on success,
        /// locks it with the requested lock type.
        /// </summary>
        /// <param name="commonObject">Object to save</param>
        /// <param name="keyNumber">Key number to reference the file with</param>
        /// <param name="lockType">Specify whether to use "Single" or "Multi" lock system.  Defaults to no lock</param>
        /// <returns>Btrieve Status Code</returns>
        private BtrStatus Save(PcrRI commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no lock, single lock and multi lock are accepted; any other op code is rejected
            // before the file is touched.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.BTR_SINGLE_LOCK &&
                lockType != BtrOpCode.BTR_MULTI_LOCK)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether to update or insert is decided by the status of whatever operation ran last
            // on this instance, not by a lookup here. A successful get of the record must come
            // right before this call for it to be updated.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // A lock is only taken after a successful insert; the update path never locks.
                // keyNumber is used only for that lock.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.BTR_SINGLE_LOCK:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.BTR_MULTI_LOCK:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks a PCR_RI record with an exact match on key number provided.
        /// </summary>
        public bool LockMultiRecord(ref PcrRI commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so the caller sees what the lock call
            // left in the record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere raises RecordLockedException instead of returning false; any
			// other failure returns false.
			if (RecordWasLocked)
			{
					throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks a PCR_RI record with an exact match on key number provided.
        /// </summary>
        public bool LockSingleRecord(ref PcrRI commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as the multi lock: a held record throws, and other failures return false.
			if (RecordWasLocked)
			{
					throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

            return _btrStatus == BtrStatus.Success;
        }
        #endregion
	}
}
