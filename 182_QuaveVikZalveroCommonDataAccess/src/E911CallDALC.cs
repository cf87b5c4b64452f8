/*
 * Reads and writes E911Call records in a data file through the inherited _datFile handle, copying
 * each record's raw buffer between the E911Call object and _datFile.Record.ValueRaw. Every
 * operation stores its result in the shared _btrStatus field, and some methods depend on the
 * status and cursor position left by an earlier call: Delete and InsertOrUpdate run Exists first,
 * and Save picks update or insert from whatever status is current. Single-record reads all pass
 * through ExecuteBtrieveGetOperation, which loads the buffer, runs the operation, then refreshes
 * or clears the caller's object. GetList walks forward from a starting key and collects records
 * while they match the search object.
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
	/// Holds no state of its own; the file handle and the last status come from _BaseDALC, so one
	/// instance keeps one cursor position shared by all of its methods.
	/// </summary>
	public class E911CallDALC : _BaseDALC
	{
		#region Constructors...

		public E911CallDALC()
			: base()
		{
		}

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception, so a constructed
		/// instance always has an open file.
		/// </summary>
		public E911CallDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// FILE_NOT_FOUND gets its own exception type; any other non-zero status becomes an
			// IOException that carries the status name.
			if (_btrStatus != BtrStatus.NO_ERROR)
			{
				if (_btrStatus == BtrStatus.FILE_NOT_FOUND)
				{
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}
				else
				{
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
				}
			}
		}

		#endregion ...Constructors

		#region OpenFile()...

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Passes this record type's fixed numeric layout arguments to the base OpenFile, then
			// keeps the result in _btrStatus for later calls.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 260, 268, 272, -1, 279, 287, 291, -1);

			return _btrStatus;
		}
		#endregion ...OpenFile()

		#region Get...() methods...

		/// <summary>
		/// Check if database item exists.
		/// </summary>
		/// <param name="commonObject">The database item to check for.</param>
		/// <returns>True if it exists, false if it doesn't.</returns>
		public bool Exists(ref E911Call commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Collapses the status into a bool, so callers that need the reason for a failure must
		/// read _btrStatus or call GetEqual instead.
		/// </summary>
		public bool Get(ref E911Call commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NO_ERROR;
		}
		public BtrStatus GetEqual(ref E911Call commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
		}
		public BtrStatus GetFirst(ref E911Call commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreater(ref E911Call commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_THAN, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreaterOrEqual(ref E911Call commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_THAN_OR_EQUAL, ref commonObject, keyNumber);
		}
		public BtrStatus GetLast(ref E911Call commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
		}
		public BtrStatus GetLess(ref E911Call commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_THAN, ref commonObject, keyNumber);
		}
		public BtrStatus GetLessOrEqual(ref E911Call commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_THAN_OR_EQUAL, ref commonObject, keyNumber);
		}
		/// <summary>
		/// keyNumber -1 lists every record in key 0 order, ignoring commonObject; 0, 1 and 2 list
		/// the run of records that match commonObject on that key's fields, starting at the first
		/// key value greater than or equal to it.
		/// </summary>
		public List<E911Call> GetList(E911Call commonObject, short keyNumber)
		{
			// Rejects values below -1 before any read; values above 2 are only rejected inside the
			// loop, so on an empty file or a failed first read they return an empty list without
			// throwing.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<E911Call> returnList = new List<E911Call>();

			bool bAddItem = true;

			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The search object's buffer supplies the key value for the greater-or-equal
				// positioning.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Stops on the first read error, such as end of file, or once a record falls outside
			// the matching run.
			while (_btrStatus == BtrStatus.NO_ERROR && bAddItem)
			{
				// The temporary object only exposes fields for comparison; the record added to the
				// list is a separate copy made by GetRecordData.
				using (E911Call testCommonObject = new E911Call())
				{
					testCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							returnList.Add(GetRecordData());

							break;
						// Key 0 matches on GUID alone, compared after trimming and upper-casing,
						// so "ab " matches "AB".
						case 0:
							if (testCommonObject.GUID.Trim().ToUpper() == commonObject.GUID.Trim().ToUpper())
							{
								returnList.Add(GetRecordData());
							}
							else
							{
								bAddItem = false;
							}

							break;
						// Key 1 requires ActiveYN to match; E911Date and E911Time act as filters
						// only when the search object has them set. For example, with ActiveYN "Y"
						// and a blank date, every active record in the run is collected whatever
						// its date.
						case 1:
							if (testCommonObject.ActiveYN.Trim().ToUpper() == commonObject.ActiveYN.Trim().ToUpper())
							{
								// The break here leaves the switch, not the loop; the loop then
								// ends because bAddItem is false.
								if ((testCommonObject.E911Date.Trim().ToUpper() != commonObject.E911Date.Trim().ToUpper()) &&
										(!String.IsNullOrEmpty(commonObject.E911Date.Trim())))
								{
									bAddItem = false;
									break;
								}

								if ((testCommonObject.E911Time.Trim().ToUpper() != commonObject.E911Time.Trim().ToUpper()) &&
										(!String.IsNullOrEmpty(commonObject.E911Time.Trim())))
								{
									bAddItem = false;
									break;
								}

								returnList.Add(GetRecordData());
							}
							else
							{
								bAddItem = false;
							}
							break;
						// Key 2 requires PhoneNumber to match and applies APU, E911Date, E911Time
						// and ActiveYN as optional filters. The first non-blank field that differs
						// ends the whole listing, so records later in key order that might match
						// again are not read.
						case 2:
							if (testCommonObject.PhoneNumber.Trim().ToUpper() == commonObject.PhoneNumber.Trim().ToUpper())
							{
								if ((testCommonObject.APU.Trim().ToUpper() != commonObject.APU.Trim().ToUpper()) &&
										(!String.IsNullOrEmpty(commonObject.APU.Trim())))
								{
									bAddItem = false;
									break;
								}

								if ((testCommonObject.E911Date.Trim().ToUpper() != commonObject.E911Date.Trim().ToUpper()) &&
										(!String.IsNullOrEmpty(commonObject.E911Date.Trim())))
								{
									bAddItem = false;
									break;
								}

								if ((testCommonObject.E911Time.Trim().ToUpper() != commonObject.E911Time.Trim().ToUpper()) &&
										(!String.IsNullOrEmpty(commonObject.E911Time.Trim())))
								{
									bAddItem = false;
									break;
								}

								if ((testCommonObject.ActiveYN.Trim().ToUpper() != commonObject.ActiveYN.Trim().ToUpper()) &&
										(!String.IsNullOrEmpty(commonObject.ActiveYN.Trim())))
								{
									bAddItem = false;
									break;
								}

								returnList.Add(GetRecordData());
							}
							else
							{
								bAddItem = false;
							}
							break;
						// Reached only once a record has been read, so the first record is
						// consumed before the exception is thrown.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// The next read runs even after a non-matching record, so the cursor ends one
				// record past the last one added.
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
		public BtrStatus GetNext(ref E911Call commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
		}
		public BtrStatus GetPrevious(ref E911Call commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Reads the record stored at the bookmark through the key the bookmark was taken on; on
		/// failure the caller's object is cleared rather than left holding stale data.
		/// </summary>
		public BtrStatus GoToBookMark(ref E911Call commonObject)
		{
			// Without a bookmark, no read is made and the caller's object is left untouched.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NO_ERROR)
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
				//  This BtrStatus value is the ZALVERO internal method of reporting invalid bookmark errors.
				_btrStatus = BtrStatus.ZALVERO_BOOKMARK_INVALID;

				return _btrStatus;
			}
		}
		public BtrStatus StepFirst(ref E911Call commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject);
		}
		public BtrStatus StepLast(ref E911Call commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject);
		}
		public BtrStatus StepNext(ref E911Call commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);
		}
		public BtrStatus StepPrevious(ref E911Call commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject);
		}
		/// <summary>
		/// Returns a new object each time so that list entries do not share a buffer with the
		/// caller's object or with each other.
		/// </summary>
		private E911Call GetRecordData()
		{
			//  This method should be called after the _datFile.Record.ValueRaw has been updated.
			E911Call newCommonObject = new E911Call();
			newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return newCommonObject;
		}
		/// <summary>
		/// Copies the caller's buffer in first so that keyed operations search on its key fields,
		/// then replaces or clears the object in place. Step operations ignore keyNumber and move
		/// in physical order.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref E911Call commonObject, short keyNumber = 0)
		{
			// Also sets the data that GET_NEXT and GET_PREVIOUS see, since they are run against
			// whatever the record holds.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GET_EQUAL:
					_btrStatus = _datFile.GetEqual(keyNumber);

					break;
				case BtrOpCode.GET_FIRST:
					//  This call IS REQUIRED to handle the case where no keyNumber is specified
					_btrStatus = _datFile.GetFirst(keyNumber);

					break;
				case BtrOpCode.GET_GREATER_THAN:
					_btrStatus = _datFile.GetGreater(keyNumber);

					break;
				case BtrOpCode.GET_GREATER_THAN_OR_EQUAL:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

					break;
				case BtrOpCode.GET_LAST:
					_btrStatus = _datFile.GetLast(keyNumber);

					break;
				case BtrOpCode.GET_LESS_THAN:
					_btrStatus = _datFile.GetLess(keyNumber);

					break;
				case BtrOpCode.GET_LESS_THAN_OR_EQUAL:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);

					break;
				case BtrOpCode.GET_NEXT:
					//  This call IS REQUIRED to handle the case where no keyNumber is specified
					_btrStatus = _datFile.GetNext(keyNumber);

					break;
				case BtrOpCode.GET_PREVIOUS:
					//  This call IS REQUIRED to handle the case where no keyNumber is specified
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
				default:
					//  Do nothing
					break;
			}

			// After any failure, including an unrecognised operation that leaves _btrStatus
			// unchanged but non-zero, the object is cleared, so callers should check the status
			// before using it.
			if (_btrStatus == BtrStatus.NO_ERROR)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
		#endregion ...Get...() methods

		#region Delete, Insert, Save, Update methods...

		/// <summary>
		/// Returns false both when no record matches the key and when the delete itself fails;
		/// _btrStatus tells the two apart.
		/// </summary>
		public bool Delete(E911Call commonObject, short keyNumber = 0)
		{
			//  Required to get _btrStatus set properly for this call.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NO_ERROR)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			return false;
		}

		public BtrStatus Insert(ref E911Call commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NO_ERROR)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		/// <summary>
		/// Uses key keyNumber to decide whether a record already exists, then writes the caller's
		/// data as an update or an insert.
		/// </summary>
		public bool InsertOrUpdate(E911Call commonObject, short keyNumber = 0)
		{
			// A copy is needed because Exists takes commonObject by ref and overwrites it with the
			// stored record, or clears it, before the write happens.
			E911Call newCommonObject = new E911Call();
			newCommonObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref newCommonObject) == BtrStatus.NO_ERROR);
			}
			else
			{
				return (Insert(ref newCommonObject) == BtrStatus.NO_ERROR);
			}
		}
		/// <summary>
		/// Saves the object and, when the save ends in an insert, locks the new record.
		/// </summary>
		public BtrStatus SaveAndLockMulti(E911Call commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.BTRIEVE_INSERT_MULTI);
		}
		public BtrStatus SaveAndLockSingle(E911Call commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.BTRIEVE_INSERT_SINGLE);
		}
		public BtrStatus Update(ref E911Call commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NO_ERROR)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		/// <summary>
		/// Both saving and locking depend on the status of the previous call on this instance, so a
		/// successful Get must come first for an update; any other status leads to an insert.
		/// </summary>
		private BtrStatus Save(E911Call commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NONE)
		{
			// NONE means save without locking; any other lock type apart from the two
			// insert-and-lock codes is rejected.
			if (lockType != BtrOpCode.NONE)
			{
				if ((lockType != BtrOpCode.BTRIEVE_INSERT_SINGLE) && (lockType != BtrOpCode.BTRIEVE_INSERT_MULTI))
				{
					throw new ArgumentOutOfRangeException("lockType");
				}
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.NO_ERROR)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// Locking follows only a successful insert; after an update no lock is taken here.
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NO_ERROR)
				{
					switch (lockType)
					{
						case BtrOpCode.BTRIEVE_INSERT_SINGLE:
							LockSingleRecord(ref commonObject, keyNumber);

							break;
						case BtrOpCode.BTRIEVE_INSERT_MULTI:
							LockMultiRecord(ref commonObject, keyNumber);

							break;
						default:
							//  Do nothing.

							break;
					}
				}
			}

			return _btrStatus;
		}
		/// <summary>
		/// The record buffer is copied back even when the lock fails, so commonObject shows what
		/// the file returned.
		/// </summary>
		public bool LockMultiRecord(ref E911Call commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock conflict is raised as an exception instead of being reported through the bool
			// result.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NO_ERROR;
		}
		/// <summary>
		/// Works like LockMultiRecord, but asks the file for a single-record lock and throws on the
		/// same lock conflict.
		/// </summary>
		public bool LockSingleRecord(ref E911Call commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NO_ERROR;
		}
		#endregion ...Delete, Insert, Save, Update methods
	}
}
