/*
 * Reads and writes GangMemA records in a keyed data file held by the base class. Before each
 * operation it copies the record's raw buffer into the file's current record, and after a
 * successful one it copies the buffer back. Every operation stores its result in the shared
 * _btrStatus field, and later calls read it: Save picks update or insert from whatever status the
 * previous call left. Single-record reads go through ExecuteBtrieveGetOperation, which clears the
 * caller's object on failure. GetList walks forward on one key and collects records until a field
 * comparison fails. The file must be opened, by the parameterized constructor or by OpenFile,
 * before any other call.
 */
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class GangMemADALC : _BaseDALC
	{
		/// <summary>
		/// Leaves the file unopened, so OpenFile must be called before any read or write.
		/// </summary>
		public GangMemADALC()
		{
		}

		/// <summary>
		/// Opens the file and turns a failed open into an exception: FileNotFound becomes
		/// FileNotFoundException, and any other non-Ok status becomes an IOException that names the
		/// status.
		/// </summary>
		public GangMemADALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
			bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The result is kept in _btrStatus as well as returned, so the next Save sees the open
			// status.
			_btrStatus = OpenFile(
				datFileName,
				accessMode,
				cacheTimeout,
				enableTimestamp,
				userId,
				systemId,
				78,
				86,
				90,
				-1,
				97,
				105,
				109,
				-1);

			return _btrStatus;
		}

		/// <summary>
		/// Behaves exactly like Get, so on a miss the caller's object is cleared, not left holding
		/// the search values.
		/// </summary>
		public bool Exists(ref GangMemA commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref GangMemA commonObject, short keyNumber = 0)
		{
			// Any status other than Ok, not-found included, yields false.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		public BtrStatus GetEqual(ref GangMemA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref GangMemA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref GangMemA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref GangMemA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref GangMemA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref GangMemA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref GangMemA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Key -1 reads every record starting from the first on key 0. Keys 0 to 3 start at the
		/// first record at or above the key value in commonObject and keep going while the fields
		/// match. A key below -1 throws at once. A key above 3 throws only once a record has been
		/// read, so an empty result returns an empty list.
		/// </summary>
		public List<GangMemA> GetList(GangMemA commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var list = new List<GangMemA>();
			// Set false on the first record that does not match, which ends the loop after the
			// following read.
			var validByComapre = true;

			// Get initial record
			if (keyNumber == -1)
			{
				// commonObject is never read on this path, so it may be null.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The search key values come from the caller's buffer.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Get all records compared to the Common/DAL object values
			while (_btrStatus == BtrStatus.Ok)
			{
				// Used only for the field comparisons; each list entry is a separate object built
				// by GetRecordData.
				using (var currentRecData = new GangMemA())
				{
					currentRecData.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							list.Add(GetRecordData());

							break;

						case 0:
							// Comparisons ignore surrounding spaces and letter case through Trim
							// and ToUpper.
							if (currentRecData.GangMemberAssessmentGUID.Trim().ToUpper() == commonObject.GangMemberAssessmentGUID.Trim().ToUpper())
							{

								list.Add(GetRecordData());
							}
							else
							{
								validByComapre = false;
							}

							break;

						case 1:
							if (currentRecData.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
							{

								// The criteria GUID only narrows the match when the caller gives
								// one. A blank criteria GUID with SSN "123" collects every
								// consecutive record for that SSN until the SSN changes.
								if (currentRecData.GangAssessmentCriteriaGUID.Trim().ToUpper() == commonObject.GangAssessmentCriteriaGUID.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.GangAssessmentCriteriaGUID.Trim()))
								{
									list.Add(GetRecordData());
								}
								else
								{
									validByComapre = false;
								}
							}
							else
							{
								validByComapre = false;
							}

							break;

						case 2:
							if (currentRecData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{

								// As with key 1, a blank ModifiedTime accepts every record on the
								// matching ModifiedDate.
								if (currentRecData.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									list.Add(GetRecordData());
								}
								else
								{
									validByComapre = false;
								}
							}
							else
							{
								validByComapre = false;
							}

							break;

						case 3:
							if (currentRecData.GangAssessmentCriteriaGUID.Trim().ToUpper() == commonObject.GangAssessmentCriteriaGUID.Trim().ToUpper())
							{

								list.Add(GetRecordData());
							}
							else
							{
								validByComapre = false;
							}

							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Key -1 advances along key 0, the same key its first read used.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}

				// A mismatched record is never added, and the loop ends either here or through the
				// while condition when the read failed.
				if (_btrStatus == BtrStatus.Ok && validByComapre == false)
				{
					break;
				}
			}

			// _btrStatus now holds the last read's status, which a following Save call consults.
			return list;
		}

		public BtrStatus GetNext(ref GangMemA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref GangMemA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Without a bookmark, returns InvalidPositioning and leaves commonObject untouched.
		/// Otherwise it reads directly at the bookmarked position with its key, then fills or
		/// clears the object.
		/// </summary>
		public BtrStatus GoToBookMark(ref GangMemA commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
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

			_btrStatus = BtrStatus.InvalidPositioning;
			return _btrStatus;
		}

		/// <summary>
		/// Step operations take no key, so the helper's default key number is not used.
		/// </summary>
		public BtrStatus StepFirst(ref GangMemA commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref GangMemA commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref GangMemA commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref GangMemA commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Builds a new GangMemA from the file's current record buffer.
		/// </summary>
		private GangMemA GetRecordData()
		{
			var commonClass = new GangMemA();
			commonClass.tRecBuffer = _datFile.Record.ValueRaw;
			return commonClass;
		}

		/// <summary>
		/// Shared path for all keyed and step reads: load the caller's buffer, run the operation,
		/// then copy back the result or clear the object.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GangMemA commonObject, short keyNumber = 0)
		{
			// For keyed reads such as GetEqual, this buffer supplies the key value being searched
			// for.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// An operation with no case here leaves _btrStatus as the previous call set it.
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

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On failure the caller's search values are wiped, so callers needing them again
				// must keep their own copy.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// Looks the record up by the given key and then calls DeleteLast. It returns false if
		/// either step fails, and a failed lookup clears the caller's object.
		/// </summary>
		public bool Delete(GangMemA commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Ok)
				{
					return true;
				}

				return false;
			}

			return false;
		}

		public BtrStatus Insert(ref GangMemA commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public bool InsertOrUpdate(GangMemA commonObject, short keyNumber = 0)
		{
			// Built before the lookup, which overwrites or clears commonObject, so the write uses
			// a separate object carrying the caller's buffer.
			var recordCopy = new GangMemA { tRecBuffer = commonObject.tRecBuffer };

			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref recordCopy) == BtrStatus.Ok);
			}

			return (Insert(ref recordCopy) == BtrStatus.Ok);
		}

		/// <summary>
		/// Saves the record and, after an insert, applies a multiple-record lock.
		/// </summary>
		public BtrStatus SaveAndLockMulti(GangMemA commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultipleSingleRecordLocking);
		}

		/// <summary>
		/// Saves the record and, after an insert, applies a single-record lock.
		/// </summary>
		public BtrStatus SaveAndLockSingle(GangMemA commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleSingleRecordLocking);
		}

		public BtrStatus Update(ref GangMemA commonObject)
		{
			// On success the caller's buffer is refreshed from the file's record; on failure it is
			// left as supplied.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// The choice between update and insert rests on _btrStatus from the previous call. After a
		/// Get that found the record it updates; after a miss it inserts. Only an insert is
		/// followed by the requested lock. Lock types other than Undefined, single or multiple are
		/// rejected.
		/// </summary>
		private BtrStatus Save(GangMemA commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			if ((lockType != BtrOpCode.Undefined) && (lockType != BtrOpCode.SingleSingleRecordLocking) && (lockType != BtrOpCode.MultipleSingleRecordLocking))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
						case BtrOpCode.SingleSingleRecordLocking:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultipleSingleRecordLocking:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		public bool LockMultiRecord(ref GangMemA commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The buffer is copied back whatever the lock status was.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// RecordWasLocked comes from the base class and is checked after the lock call. When
			// it is set, a RecordLockedException is thrown instead of returning false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Ok;
		}

		/// <summary>
		/// Same sequence as LockMultiRecord, but using the file's single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref GangMemA commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Ok;
		}
	}
}
