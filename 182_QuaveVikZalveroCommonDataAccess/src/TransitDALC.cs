using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for Transit records in a Btrieve file. Every operation records its outcome in
	/// _btrStatus, which later calls such as Save read.
	/// </summary>
	public class TransitDALC : _BaseDALC
	{
		/// <summary>
		/// Default constructor. No file is opened.
		/// </summary>
		public TransitDALC()
		{
		}

		/// <summary>
		/// Constructor. Will open the .dat file supplied to allow access to the records
		/// contained within.  The FileStatus will be inspected to ensure the file was
		/// opened correctly, if not, an exception will be thrown.
		/// </summary>
		/// <param name="datFileName">
		/// Full path to the Btrieve .dat file.
		/// </param>
		/// <param name="accessMode"></param>
		/// <param name="cacheTimeout"></param>
		/// <param name="enableTimestamp"></param>
		/// <param name="userId"></param>
		/// <param name="systemId"></param>
		/// <exception cref="FileNotFoundException">
		/// Arises when the file could not be found.
		/// </exception>
		/// <exception cref="IOException">
		/// Arises when the file could not be opened.
		/// </exception>
		public TransitDALC(
			string datFileName,
			string userId = " ",
			Boolean enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.ReadOnly,
			int cacheTimeout = -1,
			string systemId = " "
			)
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Any status other than Success leaves the instance unusable, so the constructor
			// throws. A missing file gets its own FileNotFoundException carrying the path.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		/// <summary>
		/// Will open the btrieve file supplied.
		/// </summary>
		/// <param name="datFileName"></param>
		/// <param name="accessMode"></param>
		/// <param name="cacheTimeout"></param>
		/// <param name="enableTimestamp"></param>
		/// <param name="userId"></param>
		/// <param name="systemId"></param>
		/// <returns>Result of the open operation</returns>
		public BtrStatus OpenFile(string datFileName,
			BtrFileMode accessMode = BtrFileMode.ReadOnly,
			int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
			string systemId = " ")
		{

			// The status is stored as well as returned, so the constructor can inspect it
			// afterwards.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout,
				enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

			return _btrStatus;
		}
		#region --- Basic Monitor methods ---

		/// <summary>
		/// Passes the commonObject's TRecBuffer to the btrieve .dat file via the
		/// datFile.GetEqual method using the supplied keyNumber.
		/// 
		/// This method will return a success (true) when the .dat file has returned
		/// a success status.
		/// 
		/// Otherwise, the commonObject will be cleared and a failure (false) will be returned.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns>
		/// True: A record matching the TRecBuffer was found and returned to the commonObject.
		/// False: Otherwise.
		/// </returns>
		public bool Exists(ref Transit commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Passes the commonObject's TRecBuffer to the btrieve .dat file via the
		/// datFile.GetEqual method using the supplied keyNumber.
		/// 
		/// This method will return a success (true) when the .dat file has returned
		/// a success status.
		/// 
		/// Otherwise, the commonObject will be cleared and a failure (false) will be returned.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns>
		/// True: A record matching the TRecBuffer was found and returned to the commonObject.
		/// False: Otherwise.
		/// </returns>
		public bool Get(ref Transit commonObject, short keyNumber = 0)
		{
			// Success is the only status treated as found. Any other status counts as not found
			// and clears the caller's object.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		/// <summary>
		/// Finds first record matching the field values given the keyNumber.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetEqual(ref Transit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record in the order of the given key
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetFirst(ref Transit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Find record greater than the record provided
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetGreater(ref Transit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Find a record greater than or equal to what was provided
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetGreaterOrEqual(ref Transit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the last record in the order of the given key
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetLast(ref Transit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Find a record less than the record provided
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetLess(ref Transit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Find a record equal to or less than what was provided
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetLessOrEqual(ref Transit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///  Returns a list of records that match what was given in the commonObject.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public List<Transit> GetList(Transit commonObject, short keyNumber)
		{
			// -1 means read the whole file in key 0 order, with no filter. It is the only value
			// that accepts a null commonObject.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			// Will return the resulting collection
			var retVal = new List<Transit>();

			// Will be set to false when the key values no longer match.
			// Thereby allowing us to break out of the do loop.
			bool foundMatchingKeys = true;

			// Prime the record so we can iterate over the result set.
			if (keyNumber == -1)
			{
				// On a full scan commonObject is never read, so its buffer is not loaded.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				// The caller's key values seed the search, so the scan starts at the first record
				// at or above them in the order of keyNumber.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop keeps only the matches found next to each other from the starting position.
			// The first record that does not match ends the scan, even if later records would
			// match.
			while (_btrStatus == BtrStatus.Success && foundMatchingKeys == true)
			{
				using (var rec = new Transit())
				{
					rec.tRecBuffer = _datFile.Record.ValueRaw;

					// Perform the record comparison based on the supplied keyNumber
					switch (keyNumber)
					{
						// Keys other than -1 and 0 are rejected only once a record was found. If
						// positioning fails, for example on an empty file, an empty list comes
						// back without an exception.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");

						case -1:
							retVal.Add(GetRecordData());
							break;

						// Example: searching incident "abcd " with a blank exposure over ABCD/1,
						// ABCD/2, ABCE/1 returns the first two and stops at ABCE. Comparison
						// ignores case and surrounding spaces. A non-blank exposure that differs
						// also stops the scan.
						case 0:
							// 2014-08-27-105 - #2014-177-007 Fixed issue where we would return
							// everything after the initial match.  For example, if searching for
							// Incident = "ABCD", we were returning "ABCD" and anything greater than
							// or equal to "ABCD"!  Need to check for exact matches.

							// Check for a matching incident number
							if (rec.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
							{
								// Add an Exposure check (to cater for UI usage where we supply Incidents
								// but not exposures from the MDC.
								if (rec.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper() &&
									!String.IsNullOrEmpty(commonObject.ExposureNum.Trim()))
								{
									foundMatchingKeys = false;
								}
								else
								{
									retVal.Add(GetRecordData());
								}
							}
							else
							{
								foundMatchingKeys = false;
							}
							break;
					}
				}

				// Get the next record to see if it satisfies our incident state criteria.
				if (keyNumber == -1)
				{
					// Moving forward on the same key used to prime the scan keeps the order the
					// match test relies on.
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Gets the next record in the order of the given key.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetNext(ref Transit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Finds previous record going backwards
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetPrevious(ref Transit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record at the bookmarked file position.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref Transit commonObject)
		{
			// Without a bookmark the caller's object is left untouched and NoCurrentPosition is
			// reported. A failed jump clears it.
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

			_btrStatus = BtrStatus.NoCurrentPosition;
			return _btrStatus;
		}

		/// <summary>
		/// SIMILAR TO GetFirst, but the records are stepped over instead of
		/// indexed.  Much faster.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepFirst(ref Transit commonObject)
		{
			// Step operations take no key number because they move in physical record order rather
			// than key order.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// SIMILAR TO GetLast, but the records are stepped over instead of
		/// indexed.  Much faster.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepLast(ref Transit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// SIMILAR TO GetNext, but the records are stepped over instead of
		/// indexed.  Much faster.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepNext(ref Transit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// SIMILAR TO GetPrevious, but the records are stepped over instead of
		/// indexed.  Much faster.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepPrevious(ref Transit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#region Helper Methods

		/// <summary>
		/// Helper method. Returns the cloned data from within
		/// </summary>
		/// <returns></returns>
		private Transit GetRecordData()
		{
			var record = new Transit();
			record.tRecBuffer = _datFile.Record.ValueRaw;
			return record;
		}

		/// <summary>
		/// Uses a generic set of operations to exceute Get* operations.
		/// </summary>
		/// <param name="operation"></param>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns>The outcome of the operation</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Transit commonObject, short keyNumber = 0)
		{
			// The buffer is loaded first so that Get operations have key values to search from.
			// Step operations ignore the key and move in physical order.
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

			// On any non-success status the caller's object is cleared, so it never holds a
			// partial or stale record after a miss.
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

		#endregion
		#region --- Basic Edit methods ---

		/// <summary>
		/// Deletes the record matching the commonObject's TRecBuffer.
		/// Operation will return success (true) is the operation succeded.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool Delete(Transit commonObject, short keyNumber = 0)
		{
			// DeleteLast runs only after a successful GetEqual on keyNumber. A miss returns false
			// and also clears the caller's object.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}

				return false;
			}

			return false;
		}

		/// <summary>
		/// Uses the contents of the common object to add its TRecBuffer to the
		/// Btrieve .dat file.  The TRecBuffer is then updated with the resulting
		/// save.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus Insert(ref Transit commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			// On failure the caller's buffer is left as supplied, unlike the Get operations, which
			// clear it.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// If the commonObject record exists, this method will attempt to update its TRecBuffer to
		/// the database.  If the commonObject record does not exist, this method will attempt to insert
		/// its TRecBuffer to the database.  This method is used to get around having to lock records
		/// before hand, and also reduces code for this common update or insert occurance.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public Boolean InsertOrUpdate(Transit commonObject, short keyNumber = 0)
		{
			// 20140630 - #2014-153-010 - Copying the record before proceeding.
			// Without this, the exists call resulted in the commonObject being
			// populated with the corresponding database record when it returned TRUE.
			// Since we were checking it for null after the call, it was always returning
			// the existing record!

			// Clone the object to avoid overwritting data
			var rec = new Transit();
			// The copy must be taken before Exists, because Exists overwrites commonObject with
			// the stored record when found and clears it when not. Afterwards the caller's object
			// holds that stored or cleared buffer, not the saved values.
			rec.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// More than likely the common object will already be loaded and we simply wish to update
				// changes - hence the exists call.
				return (Update(ref rec) == BtrStatus.Success);
			}

			return (Insert(ref rec) == BtrStatus.Success);
		}

		/// <summary>
		/// Same as SaveAndLockSingle, except that multiple record locking is used instead of a single record lock.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns>The outcome of the operation.</returns>
		public BtrStatus SaveAndLockMulti(Transit commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, lockType: BtrOpCode.LockMultiRecordWaitOnLock);
		}

		/// <summary>
		/// Updates the record to the database, or inserts a new one if it does not exist.
		/// When a new record is inserted, it will be locked immediately after the save operation, causing the
		/// record to remain in a locked state.  
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns>The outcome of the operation.</returns>
		public BtrStatus SaveAndLockSingle(Transit commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, lockType: BtrOpCode.LockSingleRecordWaitOnLock);
		}

		/// <summary>
		/// Updates the Transit record to the database given the commonObject's TRecBuffer.
		/// The TRecBuffer is then updated to contain the resulting changes.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns>The outcome of the operation.</returns>
		public BtrStatus Update(ref Transit commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.UpdateRecord(-1);

			// On success the buffer is refreshed from the file. On failure it keeps the caller's
			// values.
			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// Updates the record to the database, or inserts a new one if it does not exist. The 
		/// lockType is used to define what type of multi-user locking will be performed after the save
		/// operation is completed.  The only two values allow are LockSingleRecordWaitOnLock and
		/// LockMultiRecordWaitOnLock.  Other values will result in an exception being thrown!
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <param name="lockType"></param>
		/// <returns></returns>
		private BtrStatus Save(Transit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
		{
			if ((lockType != BtrOpCode.Unknown) &&
				(lockType != BtrOpCode.LockSingleRecordWaitOnLock) &&
				(lockType != BtrOpCode.LockMultiRecordWaitOnLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// 20140916 - Success indicates that it exists and should be updated
			// instead of created.
			if (_btrStatus == BtrStatus.Success)
			{
				// The update path never locks, even when a lock type was requested.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// Record doesn't exist, create a new one instead.
				_btrStatus = _datFile.InsertRecord();
				// 20140916 - Success indicates it was inserted, so we now do some pesimistic locking
				if (_btrStatus == BtrStatus.Success)
				{
					// Each lock method overwrites _btrStatus, so after an insert Save returns the
					// lock outcome rather than the insert outcome. A record that is already locked
					// raises RecordLockedException from here. With lockType Unknown, nothing is
					// locked.
					switch (lockType)
					{
						case BtrOpCode.LockSingleRecordWaitOnLock:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMultiRecordWaitOnLock:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		#region Lock methods
		#region --- Multi Lock methods ---

		/// <summary>
		/// Locks the record using multiple record locking.
		/// Caller must invoke UnlockMultiRecord after the lock was successfully acquired,
		/// and the updaing operation has completed.  The passed commonObject is updated
		/// with its contents from the database.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns>when True, the operation has completed, but the record is still locked.</returns>
		public bool LockMultiRecord(ref Transit commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// When the record or file is already in use, the caller gets an exception instead of
			// false. The buffer has already been copied back before that check, whatever the
			// status.
			if (RecordWasLocked == true)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Success;
		}
		#endregion

		#region --- Single Lock methods ---

		/// <summary>
		/// Locks the single TRecBuffer record only.
		/// Caller must invoke UnlockSingleRecord after the lock was successfully acquired,
		/// and the updaing operation has completed.  The passed commonObject is updated
		/// with its contents from the database.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool LockSingleRecord(ref Transit commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as the multi-record lock: the buffer is copied back first, and an in-use
			// record throws rather than returning false.
			if (RecordWasLocked == true)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}

		#endregion
		#endregion
		#endregion
	}
}
