using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Typed access to PatientU records. Every operation records its outcome in _btrStatus, and
	/// Save and Delete depend on the status left by the call before them.
	/// </summary>
	public class PatientUDALC : _BaseDALC
	{
		#region --- constructors ---

		// Class Constructors
		public PatientUDALC()
		{ }

		public PatientUDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile stores its status in _btrStatus, and the switch below turns that status
			// into success or an exception.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Success:
					return;
				// A missing file gets its own exception type so callers can tell it apart from
				// other open failures, which all become IOException carrying the status.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		#endregion //--- constructors ---

		#region --- Common Methods ---

		/// <summary>
		/// Opens the file for access
		/// </summary>
		/// <param name="datFileName">Path to PatientU.DAT file</param>
		/// <param name="accessMode">Access mode to use for file.  Defaults to ReadWrite.</param>
		/// <param name="cacheTimeout">How many milliseconds to try for file lock</param>
		/// <param name="enableTimestamp">Enable CreatedOn &amp; UpdatedOn timestamps</param>
		/// <param name="userId">Default user to insert into create-by and updated-by fields.  Defaults to single space.</param>
		/// <param name="systemId">Default system id to insert into created-by and updated-by fields.  Defaults to single space.</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The result is kept in _btrStatus as well as returned, because the constructor checks
			// the field.
			_btrStatus = OpenFile(
				datFileName,
				accessMode,
				cacheTimeout,
				enableTimestamp,
				userId,
				systemId,
                35,
                43,
                47,
                -1,
                54,
                62,
                66,
                -1
			);
			return _btrStatus;
		}

		/// <summary>
		/// Gets the current PatientUrecord for the Record Number in the commonObject parameter.  If the record exists, it will replace the commonObject's current tRecBuffer.  If nothing 
		/// is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">The PatientU record to read</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public bool Exists(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			// Exists is the same lookup as Get, including its side effect: commonObject's buffer
			// is replaced on a hit and cleared on a miss.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the current PatientUrecord for the Record Number in the commonObject parameter.  If the record exists, it will replace the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">The PatientU record to read</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public bool Get(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			// Any status other than Success, including errors other than not-found, is reported as
			// false.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		/// <summary>
		/// Gets the current PatientUrecord for the key number and keybuffer value passed in the commonObject.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public BtrStatus GetEqual(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first PatientUrecord in the table using the designated key number sequence.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public BtrStatus GetFirst(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first PatientUrecord where the key number and keybuffer value is greater than the key number and key buffer value of the buffer in commonObject.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public BtrStatus GetGreater(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first PatientUrecord where the key number and keybuffer value is greater than or equal to the key number and key buffer value of the buffer in commonObject.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public BtrStatus GetGreaterOrEqual(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last PatientUrecord in the table using the designated key number sequence.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public BtrStatus GetLast(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first PatientUrecord where the key number and keybuffer value is less than the key number and key buffer value of the buffer in commonObject.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public BtrStatus GetLess(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first PatientUrecord where the key number and keybuffer value is less than or equal to the key number and key buffer value of the buffer in commonObject.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public BtrStatus GetLessOrEqual(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a list of records based on commonObject and keyNumber.  Returns all records when keyNumber = -1.
		/// </summary>
		/// <param name="commonObject">PatientU object containing data to use as filter source</param>
		/// <param name="keyNumber">The key number to use as filter source. Valid values are -1 and 0 through 1</param>
		public List<PatientU> GetList(PatientU commonObject, Int16 keyNumber)
		{
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<PatientU> tempList = new List<PatientU>();
			bool addResult = true;

			if (keyNumber == -1) //Get all records
				_btrStatus = _datFile.GetFirst(0);
			else
			{
				// commonObject is needed only for filtered listing. With keyNumber -1 it may be
				// null.
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				// The filter's key fields are loaded into the record buffer because the
				// greater-or-equal read takes its starting key from there.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.Success && addResult)
			{
				using (PatientU tempRec = new PatientU())
				{
					// tempRec holds the current record only for the filter comparisons and is
					// disposed each pass.
					tempRec.tRecBuffer = _datFile.Record.ValueRaw;

					// A keyNumber above 1 reaches the default case only after the first read
					// succeeds. On an empty file, or when no record is at or after the filter, the
					// empty list is returned without an exception.
					switch (keyNumber)
					{
						case -1: //Get all records
							tempList.Add(GetRecordData());
							break;

						case 0: // Key 0
							// Reads run in key order from the first key greater than or equal to
							// the filter, so the first record with another PatientNum ends the
							// list. Comparison ignores case and surrounding spaces.
							if (tempRec.PatientNum.Trim().ToUpper() == commonObject.PatientNum.Trim().ToUpper())
							{
								// A blank Seq in the filter matches any Seq. A non-blank Seq that
								// differs ends the scan, and this break leaves the switch without
								// adding the record.
								if (tempRec.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									addResult = false;
									break;
								}

								tempList.Add(GetRecordData());
							}
							else
								addResult = false;
							break;

						case 1: // Key 1
							if (tempRec.PatientNum.Trim().ToUpper() == commonObject.PatientNum.Trim().ToUpper())
							{
								// Immunization and Year narrow the match only when they are
								// non-blank in the filter. The first mismatch stops the whole scan
								// and does not skip just that record.
								if (tempRec.Immunization.Trim().ToUpper() != commonObject.Immunization.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.Immunization.Trim()))
								{
									addResult = false;
									break;
								}

								if (tempRec.Year.Trim().ToUpper() != commonObject.Year.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.Year.Trim()))
								{
									addResult = false;
									break;
								}

								tempList.Add(GetRecordData());
							}
							else
								addResult = false;
							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				// The all-records path reads forward on key 0 to match the GetFirst(0) that
				// started it.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}

			return tempList;
		}

		/// <summary>
		/// Gets the Next PatientUrecord in the table using the designated key number sequence, keyNumber, and key buffer value of the buffer in commonObject.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public BtrStatus GetNext(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the Previous PatientUrecord in the table using the designated key number sequence, keyNumber, and key buffer value of the buffer in commonObject.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		/// <param name="keyNumber">Key number to use for query.  Defaults to 0</param>
		public BtrStatus GetPrevious(ref PatientU commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Goes to the last saved bookmark for this object instance and retrieves the record data into the provided PatientU.  If no bookmark has been set, returns BtrieveStatus.InvalidPosition
		/// as it's status code.  The CommonClasses object's tRecBuffer is overwritten with the returned data in the event data is found for the provided bookmark.  
		/// If an error occurs while reading the bookmark, it clears the commonObject's recordBuffer (it's a bad idea to use a bookmark without first qualifying bookmark state).
		/// </summary>
		/// <param name="commonObject">PatientUobject containing the tRecBuffer to use for the query</param>
		public BtrStatus GoToBookMark(ref PatientU commonObject)
		{
			// With no bookmark set, the status becomes InvalidPosition and commonObject's buffer
			// is left unchanged. It is cleared only when reading a set bookmark fails.
			if (_datFile.BookmarkIsSet)
			{
				// The record is read back by the saved position and the key that was current when
				// the bookmark was taken.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();

				return _btrStatus;
			}

			_btrStatus = BtrStatus.InvalidPosition;

			return _btrStatus;
		}

		/// <summary>
		/// Gets the first PatientUrecord in the physical order of the .DAT file.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		public BtrStatus StepFirst(ref PatientU commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Gets the last PatientUrecord in the physical order of the .DAT file.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		public BtrStatus StepLast(ref PatientU commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Gets the next PatientUrecord in the current physical position in the .DAT file.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		public BtrStatus StepNext(ref PatientU commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Gets the previous PatientUrecord in the current physical position in the .DAT file.  If the record exists, it will replace 
		/// the commonObject's current tRecBuffer.  If nothing is found, the commonObject's tRecBuffer is cleared.
		/// </summary>
		/// <param name="commonObject">PatientU object containing the tRecBuffer used to query for a record</param>
		public BtrStatus StepPrevious(ref PatientU commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Returns a separate PatientU holding a copy of the current record buffer, for adding to
		/// the result list.
		/// </summary>
		private PatientU GetRecordData()
		{
			PatientU tempRecord = new PatientU();
			tempRecord.tRecBuffer = _datFile.Record.ValueRaw;
			return tempRecord;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PatientU commonObject, Int16 keyNumber = 0)
		{
			// The caller's buffer is loaded first because the keyed reads (Equal, Greater, Less
			// and their variants) take their search key from the record buffer. The Step
			// operations ignore keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
				case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
				case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
				case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
				case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
				case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
				case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
				case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
				case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;

				case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
				case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
				case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
				case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
			}

			// On failure the caller's buffer is cleared, so a miss cannot leave stale data that
			// looks like a found record.
			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
		}

		#endregion //--- Common Methods ---

		#region --- Abstract Data Methods ---

		/// <summary>
		/// Deletes the current PatientU record.  First attempts to find the record based on the commonObject buffer value and key number.
		/// If found, calls DeleteLast(), else returns false;
		/// </summary>
		/// <param name="commonObject">Common object buffer to search for</param>
		/// <param name="keyNumber">Key number to use for search filter.  Defaults to 0</param>
		public bool Delete(PatientU commonObject, Int16 keyNumber = 0)
		{
			// DeleteLast acts on the record that Exists just positioned on, so nothing may run
			// between the two calls. When the record is not found, nothing is deleted and
			// _btrStatus keeps the failed lookup status.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return _btrStatus == BtrStatus.Success;
			}
			else
				return false;
		}

		/// <summary>
		/// Insert data from the commonObject into the .DAT file
		/// </summary>
		public BtrStatus Insert(ref PatientU commonObject)
		{
			// On a failed insert the caller's buffer is left as it was. On success it is replaced
			// with the buffer as stored.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// Either updates or inserts a record based on whether or not it exists
		/// </summary>
		public bool InsertOrUpdate(PatientU commonObject, Int16 keyNumber = 0)
		{
			// Exists takes commonObject by ref and overwrites its buffer on a hit or clears it on
			// a miss, so the caller's data is copied into tComObj first and the copy is what gets
			// written.
			PatientU tComObj = new PatientU {tRecBuffer = commonObject.tRecBuffer};
			return Exists(ref commonObject, keyNumber) ? (Update(ref tComObj) == BtrStatus.Success) : (Insert(ref tComObj) == BtrStatus.Success);
		}

		/// <summary>
		/// Save and lock the current commonObject buffer with a multiple record lock.  Auto inserts if the record does not exist
		/// </summary>
		/// <param name="commonObject">Common object buffer to save</param>
		/// <param name="keyNumber">Key number to use when determining to update or insert. Defaults to 0</param>
		public BtrStatus SaveAndLockMulti(PatientU commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiWait);
		}

		/// <summary>
		/// Save and lock the current commonObject buffer for a single record update.  Auto inserts if the record does not exist
		/// </summary>
		/// <param name="commonObject">Common object buffer to save</param>
		/// <param name="keyNumber">Key number to use when determining to update or insert. Defaults to 0</param>
		public BtrStatus SaveAndLockSingle(PatientU commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleWait);
		}

		/// <summary>
		/// Updates the current record based on the buffer in commonObject
		/// </summary>
		public BtrStatus Update(ref PatientU commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Btrieve updates the record at the current position, so the record must first be read
			// or locked through this instance. The caller's buffer is refreshed only on success.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// Updates the record when the last operation succeeded, otherwise inserts it.  A successful insert
		/// is followed by the requested lock, which refreshes the buffer with the current data from file 
		/// </summary>
		/// <param name="commonObject">Object containing the buffer to insert or update</param>
		/// <param name="keyNumber">Key to use for query</param>
		/// <param name="lockType">OpCode indicating the type of lock that should be applied after a successful record save</param>
		private BtrStatus Save(PatientU commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
		{
			// Only Default, LockSingleWait and LockMultiWait are accepted. Default saves without
			// taking any lock.
			if (lockType != BtrOpCode.Default && (lockType != BtrOpCode.LockSingleWait &&
												 lockType != BtrOpCode.LockMultiWait))
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on _btrStatus from the previous operation
			// on this instance, so a lookup of the same record (Exists, Get or a lock) has to run
			// immediately before Save. Any other call in between changes the outcome.
			if (_btrStatus == BtrStatus.Success)
				_btrStatus = _datFile.UpdateRecord(-1);
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus != BtrStatus.Success)
					return _btrStatus;

				// The lock runs only after an insert. Its status replaces the insert status, so
				// after a successful insert Save returns the lock result. A lock conflict throws
				// RecordLockedException and does not return.
				switch (lockType)
				{
					case BtrOpCode.LockSingleWait:
						LockSingleRecord(ref commonObject, keyNumber);
						break;

					case BtrOpCode.LockMultiWait:
						LockMultiRecord(ref commonObject, keyNumber);
						break;
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Get and locks the current PatientUrecord based on the commonObject buffer using the keyNumber to look up the record.
		/// </summary>
		/// <param name="commonObject">PatientUobject containing the tRecBuffer to use for the query</param>
		/// <param name="keyNumber">Key number to use for the lookup</param>
		public bool LockMultiRecord(ref PatientU commonObject, Int16 keyNumber)
		{
			// The buffer is copied back even when the lock fails, so the caller sees whatever the
			// file left in the record buffer.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held by another user surfaces as RecordLockedException rather than as a
			// false return. Other failures return false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// Get and locks the current PatientUrecord based on the commonObject buffer using the keyNumber to look up the record.
		/// </summary>
		/// <param name="commonObject">PatientUobject containing the tRecBuffer to use for the query</param>
		/// <param name="keyNumber">Key number to use for the lookup</param>
		public bool LockSingleRecord(ref PatientU commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held by another user surfaces as RecordLockedException rather than as a
			// false return. Other failures return false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.Success;
		}
		#endregion
	}
}
