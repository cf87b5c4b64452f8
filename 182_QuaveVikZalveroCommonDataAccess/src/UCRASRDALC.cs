using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for the UCRASR file. Every operation shares one record buffer and the status of
	/// the most recent operation, which later calls such as Save read.
	/// </summary>
	public class UCRASRDALC : _BaseDALC
	{
        /// <summary>
        /// Default constructor that does not open the data file.
        /// </summary>
        public UCRASRDALC()
        {
        }

        /// <summary>
        /// Constructor to open the data file.
        /// </summary>
        /// <param name="datFileName">Name of the Btrieve data file (.DAT)</param>
        /// <param name="userId">User id to pass to Btrieve file.</param>
        /// <param name="enableTimestamp">Flag used to enable or disable timestamp in the Btrieve file.</param>
        /// <param name="accessMode">Enum value to indicate file access mode used to open the file.</param>
        /// <param name="cacheTimeout">Time in milliseconds used to flush the file to the disk. (See _BaseDALC.DefaultCacheTimeout for default value.)</param>
        /// <param name="systemId">Used to identify the machine which created the file.</param>
		public UCRASRDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// A missing file and other open failures are reported as different exception types, so
			// callers can tell them apart.
			if (_btrStatus == BtrStatus.StatusOK)
				return;
			if (_btrStatus == BtrStatus.FileNotFound)
				throw new FileNotFoundException("Could not find DAT file.", datFileName);
			else
				throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
        }

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		public bool Exists(ref UCRASR commonObject, short keyNumber = 0)
		{
			return this.Get(ref commonObject, keyNumber);
		}

		// Explicit GET implementation for consistency
		public bool Get(ref UCRASR commonObject, short keyNumber = 0)
		{
			bool iGet = false;
			// Any status other than StatusOK, an error or a missing key alike, gives false.
			if (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOK)
			{
				iGet = true;
			}
			return iGet;
		}

		public BtrStatus GetEqual(ref UCRASR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref UCRASR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref UCRASR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref UCRASR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref UCRASR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref UCRASR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref UCRASR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		public List<UCRASR> GetList(UCRASR commonObject, short keyNumber)
		{
			// -1 means "whole file"; any lower value is rejected before the file is touched.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<UCRASR> rArr = new List<UCRASR>();
			bool iContinue = true;
			// Key -1 lists every record with no filter, and commonObject may then be null. Other
			// keys seed the search from the caller's buffer with GetGreaterOrEqual.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.StatusOK && iContinue == true)
			{
				using (UCRASR tempObject = new UCRASR())
				{
					tempObject.tRecBuffer = _datFile.Record.ValueRaw;
					// The key-0 and key-1 branches stop at the first record whose submission
					// differs. This relies on the key keeping one submission's records together in
					// order; any record past the first mismatch is never examined.
					switch (keyNumber)
					{
                   case -1:
                            rArr.Add(this.GetRecordData());
							break;

						case 0:
                            if (tempObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                rArr.Add(this.GetRecordData());
                            }
                            else
                            {
                                iContinue = false;
                            }
							break;

						// With a non-empty OffenseClass on the request, the scan ends at the first
						// record of another class. An empty or blank class lists every record of
						// the submission. Comparisons ignore case and surrounding spaces.
						case 1:
                            // The file collection is ordered, this logic will cause a "break" in the record collection
                            if (tempObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                // Second Key Match
                                if (tempObject.OffenseClass.Trim().ToUpper() != commonObject.OffenseClass.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.OffenseClass.Trim()))
                                {
                                    // No Offense Class Match, stop loop
                                    iContinue = false;
                                    break;
                                }

                                // Add to our list
                                rArr.Add(this.GetRecordData());
                            }
                            else
                            {
                                // Submission ID didn't match - stop the loop
                                iContinue = false;
                            }
							break;

						// This is reached only after the positioning read found a record. For a
						// key above 1 on an empty range, an empty list comes back instead.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// Continues along the key that positioned the scan. For -1 that is key 0, so the
				// whole file is read in key 0 order.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}

            return rArr;
		}

		public BtrStatus GetNext(ref UCRASR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref UCRASR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref UCRASR commonObject)
		{
			// Without a bookmark, BookmarkNotSet is returned and commonObject is left untouched.
			if (_datFile.BookmarkIsSet == true)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.StatusOK)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed direct read clears the object, as the other reads do.
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.BookmarkNotSet;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref UCRASR commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref UCRASR commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref UCRASR commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref UCRASR commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

        /// <summary>
        /// Returns the current record of the UCR ASR File as a UCRASR Object
        /// </summary>
        private UCRASR GetRecordData()
        {
            return new UCRASR() { tRecBuffer = _datFile.Record.ValueRaw };
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref UCRASR commonObject, short keyNumber = 0)
        {
            // Keyed reads take their key value from this buffer, so the caller's object is loaded
            // first. Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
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

            // On any failure the object is cleared, so a caller never sees the record from an
            // earlier read.
            if (_btrStatus != BtrStatus.StatusOK)
            {
                commonObject.tClearRec();
            }
            else
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Delete is deletes the last cached record. It does not support Keyed deletes.
        /// </summary>
        /// <param name="commonObject">Object used for record comparison.</param>
        /// <param name="keyNumber">Primary Key number for searching.</param>
        /// <returns>Returns True if the record is successfully deleted.</returns>
        public bool Delete(UCRASR commonObject, short keyNumber = 0)
        {
            // DeleteLast removes whatever record is current, so the Exists lookup must come
            // immediately before it. Both a missing record and a failed delete give false.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.StatusOK)
                    return true;
                return false;
            }
            return false;
        }

		public BtrStatus Insert(ref UCRASR commonObject)
		{
			// On success the object is refreshed from the buffer as it stands after the insert. On
			// failure it keeps the caller's values.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.StatusOK)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		
		public bool InsertOrUpdate(UCRASR commonObject, short keyNumber = 0)
		{
			//saving commonObject to tempobject
			UCRASR tobj = new UCRASR();
			tobj.tRecBuffer = commonObject.tRecBuffer;

			// A successful Exists also makes the found record current, which the update relies on.
			if (this.Exists(ref commonObject, keyNumber))
			{
				if (this.Update(ref tobj) == BtrStatus.StatusOK)
				{
					return true;

				}
				else
					return false;

			}
			else
			{
				if (this.Insert(ref tobj) == BtrStatus.StatusOK)
				{
					return true;
				}

			}
			return false;
		}
        
        /// <summary>
        /// This function may be used to save a record in the Btrieve MultiMulti record locked model.
        /// The function will Update the record if the last operation succeeded.  Otherwise function will attempt to 
        /// Insert the record and then if successful, will lock the record. 
        ///
        /// Note:  Funtion should be send with the MultiMulti locked Keynumber as this function will call 
        /// LockMulti if the Insert is successful.
        /// </summary>
        /// <param name="commonObject">Common Object for comparison and record returns.</param>
        /// <param name="keyNumber">Keynumber (Key12) that should always be used for MultiMulti record locking.</param>
        /// <returns>Returns a BtrStatus enum.</returns>
		public BtrStatus SaveAndLockMulti(UCRASR commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.InsertAndMultiRecordLock);
		}

        /// <summary>
        /// This function may be used to save a record in the Btrieve Single record locked model.
        /// The function will Update the record if the last operation succeeded.  Otherwise function will attempt to 
        /// Insert the record and then if successful, will lock the record. 
        ///
        /// Note:  Funtion should be send with the Single locked Keynumber as this function will call 
        /// LockSingle if the Insert is successful.
        /// </summary>
        /// <param name="commonObject">Common Object for comparison and record returns.</param>
        /// <param name="keyNumber">Keynumber (Key12) that should always be used for Single record locking.</param>
        /// <returns>Returns a BtrStatus enum.</returns>
		public BtrStatus SaveAndLockSingle(UCRASR commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.InsertAndSingleRecordLock);
		}

        public BtrStatus Update(ref UCRASR commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The object is refreshed only when the update succeeds.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.StatusOK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }
        
        /// <summary>
        /// This function is private and should not be called outside this class.  
        /// Function was made to consolidate code in SaveAndLock* functions.
        /// </summary>
        /// <param name="commonObject">Common Object for comparison and record returns.</param>
        /// <param name="keyNumber">Keynumber (Key12) that should always be used for Single record locking.</param>
        /// <param name="lockType">Opcode that indicates what type of lock to perform.</param>
        /// <returns>Returns a BtrStatus enum.</returns>
        private BtrStatus Save(UCRASR commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotDefined)
        {
            // NotDefined passes this check and inserts without locking. Any other opcode is
            // refused.
            if (lockType != BtrOpCode.NotDefined &&
                lockType != BtrOpCode.InsertAndSingleRecordLock &&
                lockType != BtrOpCode.InsertAndMultiRecordLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }


            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether to update or insert is decided by the status of the previous operation on
            // this file. The caller must position on the record (for example with GetEqual) just
            // before calling. Otherwise a failed earlier read turns the save into an insert.
            if (_btrStatus == BtrStatus.StatusOK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.StatusOK)
                {
                    // A lock is taken only after a successful insert; the update path never locks.
                    // A RecordLockedException from the lock call propagates out of the save.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertAndSingleRecordLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertAndMultiRecordLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        
        /// <summary>
        /// Locks a record for updating. If the record or file is in use,
        /// a RecordLockedException will be thrown.
        /// </summary>
        /// <returns>Returns True if the LockMulti status is OK.</returns>
        /// <exception cref="RecordLockedException">Thrown when the record or file is in use.</exception>
        public bool LockMultiRecord(ref UCRASR commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back even when the lock fails, so the object reflects what the
            // lock call left in the record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as an exception. Other failures only return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.StatusOK;
        }

        /// <summary>
        /// Locks a record for updating. If the record or file is in use,
        /// a RecordLockedException will be thrown.
        /// </summary>
        /// <returns>Returns True if the LockSingle status is OK.</returns>
        /// <exception cref="RecordLockedException">Thrown when the record or file is in use.</exception>
        public bool LockSingleRecord(ref UCRASR commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.StatusOK;
        }

	}
}
