/*
 * Reads and writes RpTables records in a Btrieve-style data file through the inherited file
 * object. Each operation copies the object's record buffer into the shared file record, runs a
 * keyed get, a step, an insert, an update, a delete or a lock, and on success copies the resulting
 * buffer back into the object. The last status is kept in the inherited _btrStatus field, and
 * later calls read it: Save picks update or insert from it, and Update and Delete act on the
 * record that an earlier get positioned. The file must be opened, by the second constructor or
 * OpenFile, before any other call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class RpTablesDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance of RpTablesDALC.
		///		Simply calls the base class.
		/// </summary>
		public RpTablesDALC()
			: base()
		{
		}

		/// <summary>
		/// Opens the file at once and turns the resulting status into exceptions: FileNotFound
		/// raises FileNotFoundException, and any other non-Ok status raises IOException with the
		/// status in its message, so a constructed instance always has an open file.
		/// </summary>
		public RpTablesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Read, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			OpenFile(datFileName,
				accessMode,
				cacheTimeout,
				enableTimestamp,
				userId,
				systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#endregion Constructors

		#region File Management

		/// <summary>
		/// Forwards to the inherited overload with a fixed set of extra arguments, then stores the
		/// status in _btrStatus as well as returning it.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Read, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(
				datFileName,
				accessMode,
				cacheTimeout,
				enableTimestamp,
				userId,
				systemId,
				-1,
				-1,
				-1,
				-1,
				109,
				117,
				121,
				-1
				);

			return _btrStatus;
		}

		#endregion File Management

		#region Get Operations

		/// <summary>
		/// Same call as Get, so a hit overwrites commonObject with the stored record and a miss
		/// clears it with tClearRec.
		/// </summary>
		public bool Exists(ref RpTables commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref RpTables commonObject, short keyNumber = 0)
		{
			// Any status other than Ok gives false, so "not found" and real I/O errors look the
			// same here.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		public BtrStatus GetEqual(ref RpTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref RpTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref RpTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref RpTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref RpTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref RpTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref RpTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a list of records of objects from the data file.
		/// </summary>
		/// <param name="commonObject">The object to use as search object in the retrieval of all objects.
		///		If no search is desired, use this in the GetList call(s):
		///		<code>
		///		GetList(new RpTables(), -1);
		///		</code></param>
		/// <param name="keyNumber">
		/// The key number the search will be conducted upon.
		/// To retrieve all items from the database file, use GetList(object o, -1).
		/// </param>
		/// <returns>List of objects of type RpTables.</returns>
		public List<RpTables> GetList(RpTables commonObject, short keyNumber)
		{
			// -1 means "no qualification"; anything below it is rejected. Values above 1 pass this
			// check but only fail in the loop's default case, so they throw only if the first read
			// succeeds.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<RpTables> returnList = new List<RpTables>();
			bool retrieveAll = true;

			// The unqualified path starts at the first record on key 0 and never reads
			// commonObject, so null is accepted here.
			if (keyNumber == -1)
			{
				// Get all items without qualification.
				_btrStatus = _datFile.GetFirst(0);
			}
			else if (commonObject == null)
			{
				throw new ArgumentNullException("commonObject");
			}
			else
			{
				// Get all items in the database file based on qualification.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Ends silently on the first non-Ok read (such as end of file) or on the first record
			// that no longer matches.
			while (_btrStatus == BtrStatus.Ok && retrieveAll)
			{
				// This object is used only to compare fields; each added item is a fresh copy made
				// by GetRecordData from the same buffer.
				using (RpTables gottenFileByLibrary = new RpTables())
				{
					gottenFileByLibrary.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							returnList.Add(GetRecordData());
							break;

						case 0:
							// Records come back in key order, so the first TableID mismatch means
							// the matching range is over. Example: TableID "ab" with blank KeyCode
							// returns every record whose trimmed, upper-cased TableID is "AB".
							if (gottenFileByLibrary.TableID.Trim().ToUpper() != commonObject.TableID.Trim().ToUpper())
							{
								retrieveAll = false;
							}
							else
							{
								// A blank KeyCode acts as a wildcard; a non-blank one also has to
								// match, and the walk stops at the first record where it differs.
								if (gottenFileByLibrary.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
								{
									retrieveAll = false;
								}
								else
								{
									returnList.Add(GetRecordData());
								}
							}
							break;

						case 1:
							// Key 1 follows the same pattern: ModifiedDate must match, and
							// ModifiedTime is checked only when it is non-blank.
							if (gottenFileByLibrary.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
							{
								retrieveAll = false;
							}
							else
							{
								if (gottenFileByLibrary.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									retrieveAll = false;
								}
								else
								{
									returnList.Add(GetRecordData());
								}
							}
							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Reads the next record on the same key used for the starting read; key 0 matches
				// the GetFirst(0) of the unqualified case.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return returnList;
		}

		public BtrStatus GetNext(ref RpTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref RpTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref RpTables commonObject)
		{
			// Re-reads the bookmarked record directly on the key saved with the bookmark. If no
			// bookmark is set, it returns PositionBlockNull and leaves commonObject untouched.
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
			else
			{
				_btrStatus = BtrStatus.PositionBlockNull;
				return _btrStatus;
			}
			
		}

		/// <summary>
		/// The step operations ignore keys; ExecuteBtrieveGetOperation passes its default key,
		/// which the step cases never use.
		/// </summary>
		public BtrStatus StepFirst(ref RpTables commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref RpTables commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref RpTables commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref RpTables commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private RpTables GetRecordData()
		{
			RpTables returnObj = new RpTables();
			returnObj.tRecBuffer = _datFile.Record.ValueRaw;
			return returnObj;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RpTables commonObject, short keyNumber = 0)
		{
			// The search values must be in the file record before the call, because keyed gets
			// read their key from it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Only the listed opcodes are handled; any other leaves _btrStatus as the previous
			// call set it, and the copy or clear below then follows that old status.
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

			// On failure the object is cleared, so the caller is not left holding its own search
			// values as if they had been found.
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

		#endregion Get Operations

		#region Insert Operations

		public bool Delete(RpTables commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record and, through ref, replaces or
			// clears commonObject. DeleteLast runs only after that lookup succeeds; a miss or a
			// failed delete both return false.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public BtrStatus Insert(ref RpTables commonObject)
		{
			// The buffer is copied back only on success, so after a failed insert commonObject
			// keeps its original values.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public bool InsertOrUpdate(RpTables commonObject, short keyNumber = 0)
		{
			// Copies the caller's values first because Exists overwrites or clears commonObject;
			// recordObject's copy is what gets written in either branch.
			RpTables recordObject = new RpTables();
			recordObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				BtrStatus stat = Update(ref recordObject);
				return (stat == BtrStatus.Ok);
			}
			else
			{
				BtrStatus stat = Insert(ref recordObject);
				return (stat == BtrStatus.Ok);
			}
		}

		#endregion Insert Operations

		#region Save Operations

		public BtrStatus SaveAndLockMulti(RpTables commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiWaitLock);
		}

		public BtrStatus SaveAndLockSingle(RpTables commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleWaitLock);
		}

		public BtrStatus Update(ref RpTables commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Writes to whichever record the file is currently positioned on, so a successful get
			// of the target record has to come first.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		private BtrStatus Save(RpTables commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Reserved)
		{
			// Only Reserved (meaning no lock), SingleWaitLock and MultiWaitLock are accepted.
			if (lockType != BtrOpCode.Reserved
				&& lockType != BtrOpCode.SingleWaitLock
				&& lockType != BtrOpCode.MultiWaitLock
				)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice rests on the status left by the previous call on this instance, not on a
			// new lookup. Example: after a successful GetEqual this updates; after a failed one it
			// inserts.
			if (_btrStatus == BtrStatus.Ok)
			{
				// This means we have retrieved it earlier, so it exists, and can be updated.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// This means it has never been retrieved, so it must be inserted.
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Ok)
				{

					// A lock is taken only after a new insert, not on the update path. The lock
					// call overwrites _btrStatus, so Save then returns the lock's status.
					switch (lockType)
					{
						case BtrOpCode.SingleWaitLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultiWaitLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;

						default:
							// No lock required.
							break;
					}
				}
			}

			return _btrStatus;
		}

		#endregion Save Operations

		#region Lock Operations

		public bool LockMultiRecord(ref RpTables commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The buffer is copied back whatever the status, so commonObject reflects the file
			// record even when the lock fails.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// When the inherited RecordWasLocked is true, this throws RecordLockedException
			// instead of returning false.
			if (RecordWasLocked == true)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
					string.Empty, string.Empty, 0);
			}

			return (_btrStatus == BtrStatus.Ok);
		}

		public bool LockSingleRecord(ref RpTables commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as the multi-record lock: a locked record raises RecordLockedException,
			// and any other failure returns false.
			if (RecordWasLocked == true)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
					string.Empty, string.Empty, 0);
			}

			return (_btrStatus == BtrStatus.Ok);
		}

		#endregion Lock Operations
	}
}
