using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Abstraction layer that provides access to the REP_AG_EMP table.
	/// </summary>
	public class RepAgEmpDALC : _BaseDALC
	{
		#region Public Constructors

		public RepAgEmpDALC()
			: base()
		{
		}

		public RepAgEmpDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.AccelNormal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			// A FileNotFound status becomes FileNotFoundException, and any other status that is
			// not Ok becomes IOException carrying the status text, so a constructed instance
			// always has the file open.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					break;
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#endregion Public Constructors

		#region Public Methods

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.AccelNormal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is kept in _btrStatus as well as returned, because the constructor and
			// Save read it from there.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			return _btrStatus;
		}

		#endregion Public Methods

		#region Public Get Methods

		/// <summary>
		/// Checks to see if the <paramref name="commonObject"/> exists in the specified table.
		///
		/// If <paramref name="commonObject"/> exists, this function returns <c>true</c> and <paramref name="commonObject"/> will contain
		/// the requested record data.
		///
		/// If <paramref name="commonObject"/> does *not* exist, this function returns <c>false</c> and <paramref name="commonObject"/>
		/// will be default initialized.
		///
		/// Passing a value greater than zero for the <paramref name="keyNumber"/> will change the access path for the btrieve data file
		/// until such time as the file is closed.  Currently there is no way to restore the default access path without closing
		/// and re-opening the data file.
		/// </summary>
		/// <param name="commonObject">The object to search against.  It contains the unique identifier and will get populated
		/// with all of the data in the record if the record is found.
		/// </param>
		/// <param name="keyNumber">The key number to use for the btrieve search.
		/// </param>
		/// <returns><c>Boolean</c> indicating whether or not <paramref name="commonObject"/> was found.
		/// </returns>
		/// <remarks>Caller is responsible for disposing <paramref name="commonObject"/> object.</remarks>
		public bool Exists(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			// Exists adds nothing to Get; it takes the same key number and has the same effect on
			// the access path.
			var rtnVal = Get(ref commonObject, keyNumber);
			return rtnVal;
		}

		/// <summary>
		/// Gets the first record from the database that exactly matches the <paramref name="commonObject"/>.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns><c>True</c> if the record was found, otherwise <c>False</c>.</returns>
		public bool Get(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			// Any status other than Ok counts as not found, including errors that are not a
			// missing key.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		/// <summary>
		/// Gets the first record from the database that exactly matches the <paramref name="commonObject"/>.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GetEqual(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record from the database.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GetFirst(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record from the database that is greater than the <paramref name="commonObject"/>.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GetGreater(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record from the database that is greater than or equal to the <paramref name="commonObject"/>.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GetGreaterOrEqual(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last record from the database.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GetLast(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record from the database that is less than the <paramref name="commonObject"/>.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GetLess(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record from the database that is less than or equal to the <paramref name="commonObject"/>.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GetLessOrEqual(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a list of <see cref="RepAgEmp"/> records, based on the <paramref name="commonObject"/>.
		/// </summary>
		///
		/// <param name="commonObject">An instantiated <see cref="RepAgEmp"/> object that contains initialized data
		/// for the specified <paramref name="keyNumber"/>.  Zero-values can be used.</param>
		/// <param name="keyNumber">The key number to search against.  0 indicates the Key[0] for Agency/Employee.</param>
		/// <returns>Returns a List{<see cref="RepAgEmp"/>} object containing zero or more <see cref="RepAgEmp"/>
		/// commonObjects as specified by the search criteria.
		/// </returns>
		/// <remarks>Caller is responsible for disposing all items in list.</remarks>
		public List<RepAgEmp> GetList(RepAgEmp commonObject, short keyNumber)
		{
			// -1 is the only negative key number accepted.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var retVal = new List<RepAgEmp>();

			var isManualSearch = true;
			// keyNumber -1 walks the whole file in key 0 order with no search buffer, so
			// commonObject may be null only in this case.
			if (keyNumber == -1)
			{
				//No need to AquireRec() or ClearRec() or set Key[0]...
				_btrStatus = _datFile.GetFirst(0);
			}
			else if (commonObject == null)
			{
				throw new ArgumentNullException("commonObject");
			}
			else
			{
				// The caller's key fields seed the search. GetGreaterOrEqual lands on the first
				// record at or after them, and the loop below stops at the first record that no
				// longer matches.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop also ends on any status that is not Ok, including end of file. An empty
			// file or an empty key range therefore returns an empty list.
			while (_btrStatus == BtrStatus.Ok && isManualSearch)
			{
				using (var recordObject = new RepAgEmp())
				{
					recordObject.tRecBuffer = _datFile.Record.ValueRaw;
					if (keyNumber == -1)
					{
						retVal.Add(GetRecordData());
					}
					else if (keyNumber == 0)
					{
						// The agency comparison ignores case and surrounding spaces. Because key 0
						// keeps records of one agency together, the first record with a different
						// ORINumber ends the scan.
						if (recordObject.ORINumber.Trim().ToUpper() != commonObject.ORINumber.Trim().ToUpper())
						{
							isManualSearch = false;
						}
						else if (recordObject.SeqNum.Trim().ToUpper() != commonObject.SeqNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SeqNum.Trim()))
						{
							isManualSearch = false;
						}
						else
						{
							retVal.Add(GetRecordData());
						}
					}
					else
					{
						// Key numbers other than -1 and 0 are rejected only once a record has been
						// read. If the first search fails, such a key returns an empty list
						// instead of throwing.
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// With -1 the scan keeps stepping on key 0, since -1 is not a key path of the
				// file.
				if (keyNumber == -1)
				{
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
		/// Gets the next record from the database.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GetNext(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous record from the database.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <param name="keyNumber">The key number to use in the search.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GetPrevious(ref RepAgEmp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Moves to the record in the database that is currently bookmarked.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus GoToBookMark(ref RepAgEmp commonObject)
		{
			// Without a bookmark, no file operation runs and commonObject is left as passed in.
			if (_datFile.BookmarkIsSet)
			{
				// The read uses the key the bookmark was taken on, so later GetNext or GetPrevious
				// calls continue along that key path.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}

			// This status is reported when no bookmark is set.
			_btrStatus = BtrStatus.InvalidKeyPosition;
			return _btrStatus;
		}

		/// <summary>
		/// Moves through the database in the same order as a forward access using the key path which is set for the file.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus StepFirst(ref RepAgEmp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Moves through the database in the reverse order of the key path which is set for the file.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus StepLast(ref RepAgEmp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Moves through the database in the same order as a forward access using the key path.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus StepNext(ref RepAgEmp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Moves through the database in the reverse order of the key path which is set for the file.
		/// </summary>
		/// <param name="commonObject">The BCRecord object whose ValueRaw property contains the data to search by.</param>
		/// <returns>The Zero based return code based on the search.</returns>
		public BtrStatus StepPrevious(ref RepAgEmp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion Public Get Methods

		#region Private Get Methods

		/// <summary>
		/// Allocates a new <see cref="RepAgEmp"/> object and populates it from
		/// the btrieve record.
		/// </summary>
		private RepAgEmp GetRecordData()
		{
			// The new object is filled from the record currently in the file buffer, so it
			// reflects the last successful read.
			var commonObject = new RepAgEmp();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		/// Executes the specified <paramref name="operation"/> with the corresponding <paramref name="keyNumber"/>.
		/// </summary>
		/// <param name="operation">The specific Btrieve Get* operation to execute.</param>
		/// <param name="commonObject">The object to operate against.</param>
		/// <param name="keyNumber">The key number to use for the btrieve operation.</param>
		/// <returns>The Btrieve response code from the attempted operation.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RepAgEmp commonObject, short keyNumber = 0)
		{
			// The Get operations take their key values from the record buffer, so it is loaded
			// before the call. The Step operations move by physical position and do not use it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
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
			// On failure the object is cleared, so a caller never holds the search values or stale
			// data after a miss.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return _btrStatus;
		}

		#endregion Private Get Methods

		#region Public Save Methods

		public bool Delete(RepAgEmp commonObject, short keyNumber = 0)
		{
			var retVal = false;

			// Exists reads the matching record first, so the file is positioned on it before
			// DeleteLast runs. When there is no match, nothing is deleted and the result is false.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
				{
					retVal = true;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Inserts the specified <paramref name="commonObject"/>.
		/// </summary>
		/// <param name="commonObject">The instantiated commonObject to insert.</param>
		/// <returns>Returns the 0-based status code of the operation.</returns>
		public BtrStatus Insert(ref RepAgEmp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// The record is copied back only on success, so the caller sees the stored form. On
			// failure commonObject keeps the values it was passed with.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		public bool InsertOrUpdate(RepAgEmp commonObject, short keyNumber = 0)
		{
			// The caller's data is copied into a separate object before Exists runs. On a hit,
			// Exists overwrites commonObject with the stored record; on a miss, it clears it.
			// Either way the values to be written survive only in this copy.
			var common = new RepAgEmp();
			common.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				// Update acts on the position that Exists just established, so this call must
				// follow Exists directly.
				return (Update(ref common) == BtrStatus.Ok);
			}
			return (Insert(ref common) == BtrStatus.Ok);
		}

		/// <summary>
		/// Saves the <paramref name="commonObject"/> with a lock on the record only for the duration of the query.
		/// </summary>
		/// <param name="commonObject">The object to save in the database.</param>
		/// <param name="keyNumber">The key number to search by.</param>
		/// <returns>Returns the database result code from the save operation ( or locking attempt ).</returns>
		public BtrStatus SaveAndLockMulti(RepAgEmp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiParallelLockRecord);
		}

		/// <summary>
		/// Saves the <paramref name="commonObject"/> with a lock on the record for the specified callback procedure.
		/// </summary>
		/// <param name="commonObject">The object to save in the database.</param>
		/// <param name="keyNumber">The key number to search by.</param>
		/// <returns>Returns the database result code from the save operation ( or locking attempt ).</returns>
		public BtrStatus SaveAndLockSingle(RepAgEmp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleParallelLockRecord);
		}

		/// <summary>
		/// Updates the specified <paramref name="commonObject"/>.
		/// </summary>
		/// <param name="commonObject">The instantiated commonObject to update.</param>
		/// <returns>Returns the 0-based status code of the operation.</returns>
		public BtrStatus Update(ref RepAgEmp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			// As with Insert, commonObject changes only when the update succeeds.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		#endregion Public Save Methods

		#region Private Save Methods

		/// <summary>
		/// Performs the specified Save on the objects data commonObject.
		/// </summary>
		/// <param name="commonObject">The object to save in the database.</param>
		/// <param name="keyNumber">The key number to search by.</param>
		/// <param name="lockType">The lock type to use when saving the item.</param>
		/// <returns>Returns the database result code from the save operation ( or locking attempt ).</returns>
		private BtrStatus Save(RepAgEmp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			// Only Undefined and the two parallel lock codes are accepted; Undefined saves without
			// locking.
			if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.SingleParallelLockRecord && lockType != BtrOpCode.MultiParallelLockRecord)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save decides by the status left from the previous call on this instance. If that
			// status is Ok, the record at the current position is updated. If not, the buffer is
			// inserted as a new record. Callers should therefore run a Get or Exists for the same
			// record just before saving, or an unrelated earlier result picks the wrong path.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					// Locking happens only after a successful insert, never after an update. When
					// a lock runs, its status replaces the insert status in _btrStatus and in the
					// value returned.
					switch (lockType)
					{
						case BtrOpCode.SingleParallelLockRecord:
							{
								LockSingleRecord(ref commonObject, keyNumber);
								break;
							}
						case BtrOpCode.MultiParallelLockRecord:
							{
								LockMultiRecord(ref commonObject, keyNumber);
								break;
							}
					}
				}
			}
			return _btrStatus;
		}

		#endregion Private Save Methods

		#region LOCKS

		/// <summary>
		/// Locks a multiple access record in the designated data file while the callback procedure is executed.
		/// </summary>
		/// <param name="commonObject">The commonObject whose data should be located.</param>
		/// <param name="keyNumber">The key number to search by.</param>
		/// <returns>Returns the result code of the operation.  <c>True</c> if lock acquired, or <c>False</c> if not.</returns>
		public bool LockMultiRecord(ref RepAgEmp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject holds what the engine
			// left after the lock attempt.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record held by another user raises RecordLockedException instead of returning
			// false; false covers the other failing statuses.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return (_btrStatus == BtrStatus.Ok ? true : false);
		}

		/// <summary>
		/// Locks a single record in the designated data file while the callback procedure is executed.
		/// </summary>
		/// <param name="commonObject">The commonObject whose data should be located.</param>
		/// <param name="keyNumber">The key number to search by.</param>
		/// <returns>Returns the result code of the operation.  <c>True</c> if lock acquired, or <c>False</c> if not.</returns>
		public bool LockSingleRecord(ref RepAgEmp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// As with the multi-record lock, a record held elsewhere throws instead of returning
			// false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return (_btrStatus == BtrStatus.Ok ? true : false);
		}

		#endregion LOCKS
	}
}
