/*
 * StudyDALC reads and writes Study records in a Btrieve-style DAT file through the _datFile and
 * _btrStatus members it inherits from _BaseDALC. Almost every operation copies the Study's
 * tRecBuffer into the file's record buffer, runs one file call, and stores that call's status in
 * the shared _btrStatus. Read operations then copy the buffer back into the Study on success or
 * clear the Study on failure. GetList positions on an index and collects records until one stops
 * matching the search prefix. Save chooses between update and insert from the _btrStatus left by
 * the previous call, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Every method except GetList and Save reports its outcome as a BtrStatus or a bool derived
	/// from one; the last status also stays in _btrStatus.
	/// </summary>
	public class StudyDALC : _BaseDALC
	{
		public StudyDALC()
		{
		}

		/// <summary>
		/// Opens the file at once and turns any failed open into an exception, so a constructed
		/// instance always has an open file.
		/// </summary>
		public StudyDALC(string datFileName,
                         string userId = " ",
                         bool enableTimestamp = true,
                         BtrFileMode accessMode = BtrFileMode.Normal,
                         int cacheTimeout = -1,
                         string systemId = " ")
		{
			OpenFile(datFileName,
                     accessMode,
                     cacheTimeout,
                     enableTimestamp,
                     userId,
                     systemId);

			// STATUS_NORMAL returns normally, STATUS_FILE_NOT_FOUND becomes FileNotFoundException,
			// and every other status becomes an IOException that carries the status.
			switch (_btrStatus)
			{
				case BtrStatus.STATUS_NORMAL:
					break;
				case BtrStatus.STATUS_FILE_NOT_FOUND:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		/// <summary>
		/// Passes the caller's options plus eight fixed numeric arguments to the base overload, and
		/// keeps the result in _btrStatus for later calls.
		/// </summary>
		public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp=true,
                                  string userId = " ",
                                  string systemId=" ")
		{
			_btrStatus = OpenFile(datFileName,
			                      accessMode,
			                      cacheTimeout,
			                      enableTimestamp,
			                      userId,
			                      systemId,
			                      134,
			                      142,
			                      146,
			                      -1,
			                      114,
			                      122,
			                      126,
			                      -1);

			return _btrStatus;
		}

        /// <summary>
        /// Returns the data record if a comparable (indexed) record exists.  If no record was found, false is returned and the data record is empty.
        /// </summary>
        /// <param name="commonObject">Object representing the data record</param>
        /// <param name="keyNumber">Index</param>
        public bool Exists(ref Study commonObject, short keyNumber = 0)
        {
            // Behaves exactly like Get, including loading the stored record into commonObject,
            // which Delete relies on before calling DeleteLast.
            return Get(ref commonObject, keyNumber);
        }
		
		/// <summary>
		/// Returns the data record if a comparable (indexed) record exists.  If no record was found, false is returned and the data record is empty.
		/// </summary>
		/// <param name="commonObject">Object representing the data record</param>
		/// <param name="keyNumber">Index</param>
		public bool Get(ref Study commonObject, short keyNumber = 0)
		{
			// Only STATUS_NORMAL counts as found; on any other status ExecuteBtrieveGetOperation
			// has already cleared commonObject.
			return GetEqual(ref  commonObject, keyNumber) == BtrStatus.STATUS_NORMAL;
		}

        /// <summary>
        /// The key searched for is read from commonObject's buffer on the given index.
        /// </summary>
        public BtrStatus GetEqual(ref Study commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
		}

        public BtrStatus GetFirst(ref Study commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
		}

        public BtrStatus GetGreater(ref Study commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber);
		}

        public BtrStatus GetGreaterOrEqual(ref Study commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
		}

        public BtrStatus GetLast(ref Study commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
		}

        public BtrStatus GetLess(ref Study commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber);
		}

        public BtrStatus GetLessOrEqual(ref Study commonObject,
		                                       short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
		}
			
  /// <summary>
  /// keyNumber -1 returns every record in index 0 order, while 0 and 1 return the run of records
  /// matching the given key prefix. Larger numbers throw ArgumentException only once a record is
  /// read, so with no records they return an empty list.
  /// </summary>
  public List<Study> GetList(Study commonObject, short keyNumber)
		{
			// Values below -1 are rejected before the file is touched.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var dataList = new List<Study>();

			#region File Scan

			// No search criteria, simply return all the records in the database.
			bool keepSearching = true;
			// Only in this branch may commonObject be null, because its fields are never compared.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else if (commonObject == null)
			{
				throw new ArgumentNullException("commonObject");
			}
			else
			{
				// Loading the search values first lets GetGreaterOrEqual start at the first record
				// whose key is at or after them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				// Ensure we walk the desired index's chain in order to query on the correct key
				// segment
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends on any non-normal status, such as running past the last record, or
			// when a record falls outside the searched prefix.
			while (_btrStatus == BtrStatus.STATUS_NORMAL && keepSearching)
			{
				// dataRecord is only a view for comparing fields and is disposed each pass; the
				// list receives separate objects from GetRecordData.
				using (var dataRecord = new Study())
				{
					dataRecord.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:

							// No search criteria, return all the records in the database
							dataList.Add(GetRecordData());
							break;

						// DeptState must match, trimmed and case-insensitive, while FDID and
						// StudyID are compared only when the search value is not blank. For
						// example, DeptState "tx" with blank FDID and StudyID collects every "TX"
						// record and stops at the first record with a different DeptState.
						case 0:
							//C O M M O N   K E Y   G E T T E R

							//DeptState; FDID; StudyID these indexes are editable
							if (dataRecord.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
							{
								// DeptState
								if (dataRecord.FDID.Trim().ToUpper() != commonObject.FDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.FDID.Trim()))
								{
									// This break leaves only the switch, so one more GetNext runs
									// before the while condition sees keepSearching false.
									keepSearching = false;
									break;
								}
								if (dataRecord.StudyID.Trim().ToUpper() != commonObject.StudyID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StudyID.Trim()))
								{
									keepSearching = false;
									break;
								}

								dataList.Add(GetRecordData());
							}
							else
							{
								keepSearching = false;
							}
							break;

						// ModifiedDate must match, and ModifiedTime is checked only when the
						// search value is not blank, mirroring key 0.
						case 1:
							//S N A P   S H O T   K E Y   G E T T E R

							//ModifiedDate; ModifiedTime

							if (dataRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (dataRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									keepSearching = false;
									break;
								}

								dataList.Add(GetRecordData());
							}
							else
							{
								keepSearching = false;
							}

							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// The full scan keeps walking index 0 to match GetFirst(0); a keyed search keeps
				// walking the index it positioned on.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					//Let GetNext walk the key chain based on keyNumber
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			#endregion

			return dataList;
		}

		public BtrStatus GetNext(ref Study commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref Study commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Reads the bookmarked record directly using the key it was saved with. With no bookmark
		/// set, it returns STATUS_NO_BOOKMARK and leaves commonObject untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref Study commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.STATUS_NORMAL)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}

			_btrStatus = BtrStatus.STATUS_NO_BOOKMARK;
			return _btrStatus;
		}

		/// <summary>
		/// Step operations take no key number, so ExecuteBtrieveGetOperation gets its default of 0,
		/// which these cases never use.
		/// </summary>
		public BtrStatus StepFirst(ref Study commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject);
		}

		public BtrStatus StepLast(ref Study commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject);
		}

		public BtrStatus StepNext(ref Study commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);
		}

		public BtrStatus StepPrevious(ref Study commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject);
		}

		/// <summary>
		/// Wraps the current record buffer in a new Study so each list entry is its own object.
		/// </summary>
		private Study GetRecordData()
		{
			var commonObject = new Study();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

        /// <summary>
        /// Shared by every positioning read. It sends the caller's buffer, runs one operation, then
        /// copies the result back or clears the object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
		                                             ref Study commonObject,
		                                             short keyNumber = 0)
		{
			// The buffer has to be loaded first because keyed reads such as GetEqual take their
			// search key from it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// An opcode not listed here leaves _btrStatus unchanged, so the result would repeat
			// the previous call's status.
			switch (operation)
			{
				case BtrOpCode.GET_EQUAL:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;

				case BtrOpCode.GET_FIRST:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;

				case BtrOpCode.GET_GREATER:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;

				case BtrOpCode.GET_GREATER_OR_EQUAL:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;

				case BtrOpCode.GET_LAST:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;

				case BtrOpCode.GET_LESS:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;

				case BtrOpCode.GET_LESS_OR_EQUAL:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;

				case BtrOpCode.GET_NEXT:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;

				case BtrOpCode.GET_PREVIOUS:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;

				case BtrOpCode.STEP_FIRST:
					_btrStatus = _datFile.StepFirst();
					break;

				case BtrOpCode.STEP_LAST:
					_btrStatus = _datFile.StepLast();
					break;

				case BtrOpCode.STEP_NEXT:
					_btrStatus = _datFile.StepNext();
					break;

				case BtrOpCode.STEP_PREVIOUS:
					_btrStatus = _datFile.StepPrevious();
					break;
			}

			// On failure the record is cleared, so a caller never mistakes the search values it
			// passed in for a record that was found.
			if (_btrStatus == BtrStatus.STATUS_NORMAL)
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
		/// Deletes the matching data record.
		/// </summary>
		/// <param name="commonObject">Object representing the data record</param>
		/// <param name="keyNumber">Index</param>
        public bool Delete(Study commonObject, short keyNumber = 0)
		{
			// The record is first looked up by key, then DeleteLast removes it; the method returns
			// false when the record is not found or the delete fails.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.STATUS_NORMAL)
				{
					return true;
				}
				return false;
			}
			return false;
		}

        /// <summary>
        /// commonObject is refreshed from the file buffer only on success; otherwise it keeps the
        /// values the caller passed.
        /// </summary>
        public BtrStatus Insert(ref Study commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.STATUS_NORMAL)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

        public bool InsertOrUpdate(Study commonObject,
		                           short keyNumber = 0)
		{
			// The caller's values are copied out before Exists, because Exists overwrites
			// commonObject with the stored record or clears it when nothing is found.
			var tmpObject = new Study {tRecBuffer = commonObject.tRecBuffer};
		    if (Exists(ref commonObject, keyNumber))
			{
				// The saved copy, not commonObject, is written, so the update stores the caller's
				// values rather than the record just read.
				return Update(ref tmpObject) == BtrStatus.STATUS_NORMAL;
			}

			return Insert(ref tmpObject) == BtrStatus.STATUS_NORMAL;
		}

        /// <summary>
        /// Saves, and after a successful insert also places a multiple-record wait lock on the
        /// record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Study commonObject,
		                              short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LOCK_MULTI_WAIT);
		}

        /// <summary>
        /// Saves, and after a successful insert also places a single-record wait lock on the
        /// record.
        /// </summary>
        public BtrStatus SaveAndLockSingle(Study commonObject,
		                               short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LOCK_SINGLE_WAIT);
		}

        /// <summary>
        /// Writes the caller's buffer with key number -1 and copies it back only on success.
        /// </summary>
        public BtrStatus Update(ref Study commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.STATUS_NORMAL)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

        /// <summary>
        /// Update or insert is chosen from _btrStatus as left by the previous call. For example,
        /// after a GetEqual that returned STATUS_NORMAL this updates, and after one that found
        /// nothing it inserts. Locking happens only on the insert path, and only when the insert
        /// succeeds.
        /// </summary>
        private BtrStatus Save(Study commonObject,
		                              short keyNumber = 0,
		                              BtrOpCode lockType = BtrOpCode.None)
		{
			// BtrOpCode.None means save without locking; any other value besides the two wait
			// locks is rejected before the file is touched.
			if (lockType != BtrOpCode.None &&
				lockType != BtrOpCode.LOCK_SINGLE_WAIT &&
				lockType != BtrOpCode.LOCK_MULTI_WAIT)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			// The buffer is loaded before the status check because both the update and the insert
			// write from it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (_btrStatus == BtrStatus.STATUS_NORMAL)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.STATUS_NORMAL)
				{
					switch (lockType)
					{
						case BtrOpCode.LOCK_SINGLE_WAIT:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LOCK_MULTI_WAIT:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

        /// <summary>
        /// The buffer is copied back whatever the lock status is. If the base class's
        /// RecordWasLocked reports a lock, a RecordLockedException is thrown instead of returning
        /// false.
        /// </summary>
        public bool LockMultiRecord(ref Study commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.STATUS_NORMAL;
		}

        /// <summary>
        /// Works the same way as LockMultiRecord but requests a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref Study commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.STATUS_NORMAL;
		}
	}
}
