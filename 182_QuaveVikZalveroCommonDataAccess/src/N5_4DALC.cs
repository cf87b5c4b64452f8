using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data Access Layer Component for File N5_4.DAT
	/// </summary>
	public class N5_4DALC : _BaseDALC
	{
		#region Constructor(s)

		/// <summary>
		/// Default constructor
		/// </summary>
		public N5_4DALC() { }

		/// <summary>
		/// Instantiates a new <see cref="N5_4DALC">N5_4 DALC</see> object.
		/// </summary>
		/// <param name="datFileName"></param>
		/// <param name="userId"></param>
		/// <param name="enableTimestamp"></param>
		/// <param name="accessMode"></param>
		/// <param name="cacheTimeout"></param>
		/// <param name="systemId"></param>
		public N5_4DALC(string datFileName, string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
		    string systemId = " ")
		{
			// The base OpenFile sets _btrStatus, which decides below whether the object is usable.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				// A missing file is reported separately so callers can tell it apart from other
				// open failures.
				case BtrStatus.FileNotFound:
					throw (new FileNotFoundException("Could not find DAT file.", datFileName));
				// Every other non-success status aborts construction, so an instance that exists
				// always has the file open.
				default:
					throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
					                                _btrStatus.ToString() + "'"));
			}
		}
		#endregion Constructor(s)

		/// <summary>
		/// Opens N5_4 DAT file.
		/// </summary>
		/// <param name="datFileName">[string] DAT File Name</param>
		/// <param name="accessMode">[BtrFileMode] N, SO (ReadOnly), SU (SharedEditing) or SE (ExclusiveEditing)</param>
		/// <param name="cacheTimeout">Number of milliseconds to wait before declaring cache stale.</param>
		/// <param name="enableTimestamp">[bool] Enable time stamp auditing</param>
		/// <param name="userId"></param>
		/// <param name="systemId"></param>
		/// <returns>Returns [BtrStatus] value</returns>
		public BtrStatus OpenFile(string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 282, 290, 294,
				-1, 301, 309, 313, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Searches DAT file for equality against commonObject using keyNumber provided.
		/// Similar to <see cref="GetEqual">GetEqual</see>, but returns boolean status.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to search for.</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [TRUE] if found, else returns [FALSE].</returns>
		public bool Exists(ref N5_4 commonObject, short keyNumber = 0)
		{
			// commonObject is passed by ref and is overwritten with the found record or cleared on
			// a miss.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Searches DAT file for first equality occurrence against commonObject using keyNumber provided.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to search for.</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [TRUE] if found, else returns [FALSE]</returns>
		public bool Get(ref N5_4 commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		/// <summary>
		/// Searches DAT file for first equality occurrence against commonObject using keyNumber provided.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to search for.</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [BtrStatus] value.</returns>
		public BtrStatus GetEqual(ref N5_4 commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Searches DAT file for First record occurrence against commonObject using keyNumber provided.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to search for.</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [BtrStatus] value.</returns>
		public BtrStatus GetFirst(ref N5_4 commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Searches DAT file for first record occurrence against commonObject using keyNumber provided.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to search for.</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [BtrStatus] value.</returns>
		public BtrStatus GetGreater(ref N5_4 commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Searches DAT file for first record occurrence against commonObject using keyNumber provided.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to search for.</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [BtrStatus] value.</returns>
		public BtrStatus GetGreaterOrEqual(ref N5_4 commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Searches DAT file for last record occurrence against commonObject using keyNumber provided.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to search for.</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [BtrStatus] value.</returns>
		public BtrStatus GetLast(ref N5_4 commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Searches DAT file for last record occurrence against commonObject using keyNumber provided.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to search for.</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [BtrStatus] value.</returns>
		public BtrStatus GetLess(ref N5_4 commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Searches DAT file for last record occurrence against commonObject using keyNumber provided.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to search for.</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [BtrStatus] value.</returns>
		public BtrStatus GetLessOrEqual(ref N5_4 commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Return a list of all N5_4 records matching the specified key.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber">Key to use for search.  Specify -1 if you want to return all records.</param>
		/// <returns></returns>
		public List<N5_4> GetList(N5_4 commonObject, short keyNumber)
		{
			// -1 means all records. Other negative values are rejected before the file is touched.
			if (keyNumber < -1)
			{
				throw (new ArgumentOutOfRangeException("keyNumber"));
			}
			List<N5_4> resultList = new List<N5_4>();
			bool nextRecord = true;
			switch (keyNumber)
			{
				case -1:
					// Listing all records walks key 0 from its first entry, so commonObject is not
					// used and may be null here.
					_btrStatus = _datFile.GetFirst(0);
					break;
				default:
				{
					// commonObject is required for keyed listing because its buffer supplies the
					// starting key value.
					if (commonObject == null)
					{
						throw (new ArgumentNullException("commonObject"));
					}
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				}
					break;
			}

			while (_btrStatus == BtrStatus.NoError && nextRecord)
			{
				using (N5_4 tempRecord = new N5_4
				   {
					   tRecBuffer = _datFile.Record.ValueRaw
				   })
				{
					switch (keyNumber)
					{
						case -1:
							{
								resultList.Add(GetRecordData());
							}
							break;
						case 0:
							{
								//Segment by [DeptState+DeptFDID+IncidentNum+Exposure+SeqDate+SeqTime]
								if (tempRecord.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
								{
									// A blank segment in commonObject acts as a wildcard. A
									// non-blank segment that differs ends the scan. Comparison is
									// trimmed and case-insensitive. For example, DeptState "tx "
									// with every other segment blank lists every record whose
									// DeptState is "TX".
									if ((tempRecord.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()) &&
									    !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
									{
										nextRecord = false;
									}
									else if ((tempRecord.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()) &&
									         !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
									{
										nextRecord = false;
									}
									else if ((tempRecord.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper()) &&
									         !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
									{
										nextRecord = false;
									}
									else if ((tempRecord.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper()) &&
									         !string.IsNullOrEmpty(commonObject.SeqDate.Trim()))
									{
										nextRecord = false;
									}
									else if ((tempRecord.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper()) &&
									         !string.IsNullOrEmpty(commonObject.SeqTime.Trim()))
									{
										nextRecord = false;
									}
									else
									{
										resultList.Add(GetRecordData());
									}
								}
								else
								{
									// The scan started at GetGreaterOrEqual on key 0, so the first
									// record with a different DeptState marks the end of the
									// matching range.
									nextRecord = false;
								}
							}
							break;
						default:
							// This is reached only once a record was found. With any other key and
							// no record at or after the search value, an empty list comes back
							// without an exception.
							throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]"));
					}
				}

				if (keyNumber == -1)
				{
					// The loop must follow the same key the cursor was opened on, which is key 0
					// for a full listing.
					_btrStatus = _datFile.GetNext(0); //Always uses key zero.
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return resultList;
		}

		/// <summary>
		/// Gets the next matching record based on keyNumber (DEFAULT = 0)
		/// </summary>
		/// <param name="commonObject">[N5_4] The object being used for data to pull out matching records.</param>
		/// <param name="keyNumber">[Short] The Primary Key (DEFAULT = 0)</param>
		/// <returns>[BtrStatus] Status.NoError == Success</returns>
		public BtrStatus GetNext(ref N5_4 commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Pulls Previous matching record based on keyNumber provided (DEFAULT = 0)
		/// </summary>
		/// <param name="commonObject">[N5_4] The object being used for data to pull out matching records.</param>
		/// <param name="keyNumber">[Short] The Primary Key (DEFAULT = 0)</param>
		/// <returns>[BtrStatus] Status.NoError = Success</returns>
		public BtrStatus GetPrevious(ref N5_4 commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Pulls Record pointed to by Bookmark into N5_4 object
		/// </summary>
		/// <param name="commonObject">[N5_4] NOTE: Object is BYREF! It will be updated to contain record contents for found bookmark!</param>
		/// <returns>[BtrStatus] Status.NoError == Found, else Not Found.</returns>
		public BtrStatus GoToBookMark(ref N5_4 commonObject)
		{
			// Without a bookmark no read is done and commonObject is left unchanged.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			// NoCurrency signals that no bookmark is set, as opposed to a failed read.
			_btrStatus = BtrStatus.NoCurrency;
			return _btrStatus;
		}

		/// <summary>
		/// Steps to First Physical Record in file
		/// </summary>
		/// <param name="commonObject">N5_4 commonObject</param>
		/// <returns>[BtrStatus] Status.NoError = Success</returns>
		public BtrStatus StepFirst(ref N5_4 commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
			return _btrStatus;
		}

		/// <summary>
		/// Steps to Last Physical Record in file
		/// </summary>
		/// <param name="commonObject">N5_4 commonObject</param>
		/// <returns>[BtrStatus] Status.NoError = Success</returns>
		public BtrStatus StepLast(ref N5_4 commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
			return _btrStatus;
		}

		/// <summary>
		/// Steps forward 1 Physical Record in file
		/// </summary>
		/// <param name="commonObject">N5_4 commonObject</param>
		/// <returns>[BtrStatus] Status.NoError = Success</returns>
		public BtrStatus StepNext(ref N5_4 commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
			return _btrStatus;
		}

		/// <summary>
		/// Steps backward 1 Physical Record in file
		/// </summary>
		/// <param name="commonObject">N5_4 commonObject</param>
		/// <returns>[BtrStatus] Status.NoError = Success</returns>
		public BtrStatus StepPrevious(ref N5_4 commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
			return _btrStatus;
		}

		/// <summary>
		/// Fills a copy of the N5_4 object with data from DAT file.
		/// </summary>
		/// <returns></returns>
		private N5_4 GetRecordData()
		{
			N5_4 returnData = new N5_4();
			returnData.tRecBuffer = _datFile.Record.ValueRaw;
			return returnData;
		}

		/// <summary>
		/// Executes specified Btrieve operation and copies the result into the passed-by-reference object.
		/// </summary>
		/// <param name="operation">[BtrOpCode] Operation to execute</param>
		/// <param name="commonObject">[N5_4] commonObject to search with or return results into. BYREF</param>
		/// <param name="keyNumber">[short] key number to use for serch. DEFAULT = 0</param>
		/// <returns>Returns [BtrStatus] value.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_4 commonObject,
			short keyNumber = 0)
		{
			// Get operations take their search key from the record buffer, so it is loaded from
			// commonObject before every call. Step operations ignore keyNumber.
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
			// On failure the object is cleared rather than left holding its search values, so
			// callers cannot mistake a miss for a found record.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return _btrStatus;
		}

		/// <summary>
		/// Searches records against commonObject and keyNumber and if found, Deletes record. Returns boolean.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool Delete(N5_4 commonObject, short keyNumber = 0)
		{
			// Exists does a GetEqual, which leaves the file positioned on the matching record.
			// DeleteLast relies on that position, so the lookup must stay first. Note that
			// commonObject is overwritten with the found record, or cleared when there is no
			// match.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return (_btrStatus == BtrStatus.NoError);
			}
			return false;
		}

		/// <summary>
		/// Inserts commonObject record into file.
		/// </summary>
		/// <param name="commonObject">[N5_4] the commonObject that contains valid data to insert.</param>
		/// <returns>[BtrStatus] Status.NoError = Success. Note: [invalidkeyvalue] means duplicate key for commonObject exists.</returns>
		public BtrStatus Insert(ref N5_4 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// On failure commonObject keeps its original data. An invalid key value status means a
			// record with the same key already exists.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Determines if commonObject Exists by keyNumber. If it does, Updates file with commonObject.
		/// If it does not already exist, it Inserts commonObject.
		/// Returns [TRUE] for Success, Else returns [FALSE].
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject containing data to Insert/Update.</param>
		/// <param name="keyNumber">[Short] Key number to use. DEFAULT = 0</param>
		/// <returns>Returns [TRUE] for Success, Else returns [FALSE].</returns>
		public bool InsertOrUpdate(N5_4 commonObject, short keyNumber = 0)
		{
			// The data to write is copied before Exists runs, because Exists replaces
			// commonObject's buffer with the stored record or clears it on a miss. Writing the
			// copy keeps the caller's values.
			N5_4 tempObject = new N5_4();
			tempObject.tRecBuffer = commonObject.tRecBuffer;
			{
				// A successful Exists leaves the file positioned on the stored record, and Update
				// then writes over that record.
				if (Exists(ref commonObject, keyNumber))
				{
					return (Update(ref tempObject) == BtrStatus.NoError);
				}
				return (Insert(ref tempObject) == BtrStatus.NoError);
			}
		}

		/// <summary>
		/// Saves N5_4 data
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to save/update.</param>
		/// <param name="keyNumber">[Short] Key number. DEFAULT = 0</param>
		/// <returns>[BtrStatus] Status.NoError == Success, else Error.</returns>
		public BtrStatus SaveAndLockMulti(N5_4 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultipleRecordLock);
		}

		/// <summary>
		/// Saves N5_4 data
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to save/update.</param>
		/// <param name="keyNumber">[Short] Key number. DEFAULT = 0</param>
		/// <returns>[BtrStatus] Status.NoError == Success, else Error.</returns>
		public BtrStatus SaveAndLockSingle(N5_4 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleRecordLock);
		}

		/// <summary>
		/// Updates N5_4 object to data file.
		/// </summary>
		/// <param name="commonObject">[N5_4] commonObject to save. ByRef.</param>
		/// <returns>[BtrStatus] Status.NoError == Success, else Error</returns>
		public BtrStatus Update(ref N5_4 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			// Update writes over the record the file is currently positioned on, so a prior Get
			// for the same record is required.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Updates commonObject in N5_4.DAT file when the last operation succeeded, otherwise inserts it
		/// and then locks the inserted record for editing until commit or abort.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="lockType">[BtrOpCode] Values can only be of SingleRecordLock or MultipleRecordLock.
		/// This changes whether a lock is enabled for just editing the current record or if it's going to 
		/// be an update or insert operation.  If this is blank, only the update OR insert operation will be
		/// locked as opposed to locking the key on for an update/insert.</param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		private BtrStatus Save(N5_4 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
		{
			// NotSet is accepted here and means save without locking. Any other op code is
			// rejected before the file is touched.
			if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.SingleRecordLock && lockType != BtrOpCode.MultipleRecordLock)
			{
				throw (new ArgumentOutOfRangeException("lockType"));
			}
			// The buffer is loaded before either branch because both UpdateRecord and InsertRecord
			// write from the file's record buffer.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update or insert is chosen from the status left by whatever call ran last on this
			// object, not by a fresh lookup. Callers must position on the record first (for
			// example with GetEqual) so that NoError means it already exists. Any failure,
			// including one from an unrelated call, leads to an insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// Only a newly inserted record is locked. The update branch never locks, and
					// NotSet skips locking after insert too.
					switch (lockType)
					{
						case BtrOpCode.SingleRecordLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultipleRecordLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Locks ALL record occurrences for key given.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool LockMultiRecord(ref N5_4 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the lock status, so commonObject reflects the
			// file's buffer even when the lock fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record or file held by another user raises RecordLockedException instead of
			// returning false. Callers must catch it separately from other failures.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.NoError);
		}

		/// <summary>
		/// Locks ONE (1) record occurrence for keyNumber given.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool LockSingleRecord(ref N5_4 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record or file held by another user raises RecordLockedException instead of
			// returning false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.NoError);
		}		
	}
}
