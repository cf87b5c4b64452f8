using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data Access Layer Class for the Trans database file.
	/// </summary>
	public class TransDALC : _BaseDALC
	{
		#region Constructor(s)

		/// <summary>
		/// Default constructor.
		/// </summary>
		public TransDALC() { }
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <exception cref="System.IO.FileNotFoundException"></exception>
		/// <exception cref="System.IO.IOException"></exception>
		public TransDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// The constructor turns a failed open into an exception. Callers using the default
			// constructor check the status returned by OpenFile instead.
			switch (_btrStatus)
			{
				case BtrStatus.StatusOK:
					return;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}
		#endregion

		/// <summary>
		/// Opens a DAT file.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The file's status is kept as well as returned, because later saves decide between
			// insert and update from it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 138, 146, 150, -1, 157, 165, 169, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Exists.  A convenience wrapper around Get() that uses TransDate index by default.
		/// </summary>
		public bool Exists(ref Trans commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get.  A convenience wrapper around GetEqual() that uses TransDate index by default.
		/// </summary>
		public bool Get(ref Trans commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOK;
		}

		/// <summary>
		/// Gets a record equal to the index values in commonObject.
		/// Uses TransDate index by default.
		/// </summary>
		public BtrStatus GetEqual(ref Trans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record.
		/// </summary>
		public BtrStatus GetFirst(ref Trans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the next record off of bookmark equal to the index values in commonObject.
		/// </summary>
		public BtrStatus GetGreater(ref Trans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the current record off of bookmark equal to the index values in commonObject.
		/// </summary>
		public BtrStatus GetGreaterOrEqual(ref Trans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last record in the file.
		/// </summary>
		public BtrStatus GetLast(ref Trans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous record off of bookmark equal to the index values in commonObject.
		/// </summary>
		public BtrStatus GetLess(ref Trans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the current record off of bookmark equal to the index values in commonObject.
		/// </summary>
		public BtrStatus GetLessOrEqual(ref Trans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets all of the records on the file in a list object starting where commonObject left off.
		/// </summary>
		/// <param name="commonObject">Use this object as the start point to build the list.  If keyNumber is -1, pass in a null object.</param>
		/// <param name="keyNumber">Key number to use for the list, those values must be set in the commonObject passed in.  Pass in -1 to do a sequential search through the DAT file.</param>
		public List<Trans> GetList(Trans commonObject, short keyNumber)
		{
			// Key -1 asks for a walk in stored order, and anything lower is rejected before the
			// file is touched.
			if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
			var retVal = new List<Trans>();

			var isMatch = true;

			// If keyNumber == -1 don't need to check for valid object.
			if (keyNumber == -1) { _btrStatus = _datFile.GetFirst(); }
			else
			{
				// The null check only applies to keyed reads, because key -1 never reads
				// commonObject.
				if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
				// The key values are loaded from commonObject so that GetGreaterOrEqual starts at
				// the first match.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == BtrStatus.StatusOK && isMatch)
			{
				using (var dalObject = new Trans { tRecBuffer = _datFile.Record.ValueRaw })
				{
					switch (keyNumber)
					{
						case -1:
							// Add every record to the list.
							retVal.Add(GetRecordData());
							break;
						case 0:
							// Keep on adding the records to the list as long as the date stays the same.
							if (dalObject.TransDate.Trim().ToUpper() == commonObject.TransDate.Trim().ToUpper())
							{
								// A blank Sequence on commonObject returns every record for the
								// date. Otherwise the list stops at the first record whose
								// Sequence differs. Like the date test, this comparison trims and
								// ignores case.
								if (dalObject.Sequence.Trim().ToUpper() != commonObject.Sequence.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Sequence.Trim()))
								{
									isMatch = false;
									break;
								}
								retVal.Add(GetRecordData());
								break;
							}
							// A record with a different date ends the loop, because key 0 keeps
							// records for the same date next to each other.
							isMatch = false;
							break;
						// Keys above 0 only throw here, once a record has been found. If the first
						// read fails, an empty list is returned with no error.
						default:
							{
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
							}
					}
				}

				// The next call must match the first call: the unkeyed GetNext follows the unkeyed
				// GetFirst, and the keyed GetNext follows the index being walked.
				if (keyNumber == -1) { _btrStatus = _datFile.GetNext(); }
				else { _btrStatus = _datFile.GetNext(keyNumber); }
			}

			return retVal;
		}

		/// <summary>
		/// Gets the next record off of bookmark equal to the index values in commonObject.
		/// </summary>
		public BtrStatus GetNext(ref Trans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous record off of bookmark equal to the index values in commonObject.
		/// </summary>
		public BtrStatus GetPrevious(ref Trans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// GoTo_Bookmark.
		/// </summary>
		public BtrStatus GoToBookMark(ref Trans commonObject)
		{
			// Check for a valid bookmark first.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				// On failure the object is cleared, the same as the other get operations do.
				if (_btrStatus == BtrStatus.StatusOK) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
				else { commonObject.tClearRec(); }

				return _btrStatus;
			}

			// Without a bookmark, PositionError is returned and commonObject is left as it was.
			_btrStatus = BtrStatus.PositionError;
			return _btrStatus;
		}

		/// <summary>
		/// Gets the first record on file.
		/// </summary>
		public BtrStatus StepFirst(ref Trans commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Gets the last record on file.
		/// </summary>
		public BtrStatus StepLast(ref Trans commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Gets the next record off of bookmark.
		/// </summary>
		public BtrStatus StepNext(ref Trans commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Gets the previous record off of bookmark.
		/// </summary>
		public BtrStatus StepPrevious(ref Trans commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#region Private Methods

		private Trans GetRecordData()
		{
			var retVal = new Trans();
			retVal.tRecBuffer = _datFile.Record.ValueRaw;
			return retVal;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Trans commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first so that keyed operations search on the key
			// values it holds.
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

			// On any failure the caller's object is cleared. A caller that needs its input after a
			// miss must keep its own copy.
			if (_btrStatus == BtrStatus.StatusOK) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
			else { commonObject.tClearRec(); }
			return _btrStatus;
		}

		#endregion

		#region Update Functions

		/// <summary>
		/// Deletes a record.
		/// </summary>
		public bool Delete(Trans commonObject, short keyNumber = 0)
		{
			// Exists runs GetEqual, which replaces commonObject's buffer with the stored record.
			// The delete is only attempted when that lookup succeeded.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return _btrStatus == BtrStatus.StatusOK;
			}
			return false;
		}

		/// <summary>
		/// Inserts a record.
		/// </summary>
		public BtrStatus Insert(ref Trans commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// The buffer is copied back only on success. A failed insert leaves commonObject as
			// the caller passed it.
			if (_btrStatus == BtrStatus.StatusOK) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
			return _btrStatus;
		}

		/// <summary>
		/// Checks the database for the existance of a record and determines if it needs to be inserted or updated, and then executes an insert or update respectively.
		/// </summary>
		public bool InsertOrUpdate(Trans commonObject, short keyNumber = 0)
		{
			// Exists takes commonObject by ref and overwrites it, or clears it on a miss. This
			// copy keeps the caller's values so that they are what gets updated or inserted.
			var dalObject = new Trans();
			dalObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber)) { return Update(ref dalObject) == BtrStatus.StatusOK; }
			return Insert(ref dalObject) == BtrStatus.StatusOK;
		}

		/// <summary>
		/// Saves data either by inserting or updating depending on the positioning of the file, and then locks all of the records.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Trans commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndMultiWaitLock);
		}

		/// <summary>
		/// Saves data either by inserting or updating depending on the positioning of the file, and then locks the record.
		/// </summary>
		public BtrStatus SaveAndLockSingle(Trans commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndSingleWaitLock);
		}

		/// <summary>
		/// Updates a record.
		/// </summary>
		public BtrStatus Update(ref Trans commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			// The buffer is copied back only on success. A failed update leaves commonObject as
			// the caller passed it.
			if (_btrStatus == BtrStatus.StatusOK) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
			return _btrStatus;
		}

		private BtrStatus Save(Trans commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.InvalidLockType)
		{
			// Only the two save-and-lock codes and InvalidLockType are accepted. InvalidLockType
			// saves without locking.
			if (lockType != BtrOpCode.InvalidLockType && lockType != BtrOpCode.SaveAndSingleWaitLock && lockType != BtrOpCode.SaveAndMultiWaitLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Whether this saves by update or by insert depends on _btrStatus from the previous
			// call on this instance, not on this record. A successful earlier get leads to an
			// update, and any other status leads to an insert, so the caller should position the
			// file just before saving.
			if (_btrStatus == BtrStatus.StatusOK) { _btrStatus = _datFile.UpdateRecord(); }
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.StatusOK)
				{
					// The lock is only taken after an insert. After an update, no lock is
					// requested here.
					switch (lockType)
					{
						case BtrOpCode.SaveAndSingleWaitLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.SaveAndMultiWaitLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}

		#endregion

		#region Locking Methods

		/// <summary>
		/// LockMultiRecord - If the specificed record cannot be locked, it will keep trying until the lock is obtained or a lock violation occurs.
		/// Use this for record locks that occur within a transaction.
		/// </summary>
		public bool LockMultiRecord(ref Trans commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The buffer is copied back before the locked check, so the caller holds the record
			// buffer even when the exception is thrown.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }

			return _btrStatus == BtrStatus.StatusOK;
		}

		/// <summary>
		/// LockSingleRecord - If the specificed record cannot be locked, it will keep trying until the lock is obtained or a lock violation occurs.
		/// Use this for record locks that occur within a transaction.
		/// </summary>
		public bool LockSingleRecord(ref Trans commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// The buffer is copied back before the locked check, so the caller holds the record
			// buffer even when the exception is thrown.
			if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }

			return _btrStatus == BtrStatus.StatusOK;
		}

		#endregion
	}
}
