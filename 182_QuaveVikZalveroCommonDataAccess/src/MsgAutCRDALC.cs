using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Provides Data Access and Container methods for the MsgAutCR.DAT data file.
	/// </summary>
	public class MsgAutCRDALC : _BaseDALC
	{
		#region Constructors
		/// <summary>
		/// Constructor for creating a new instance of this class without opening or initializing a data file.
		/// </summary>
		public MsgAutCRDALC(): base()
		{

		}

		/// <summary>
		/// Constructor for creating a new instance of this class and opening the file connection.
		/// </summary>
		/// <param name="datFileName">File name to open</param>
		/// <param name="userId">UserInfo ID of user executing process</param>
		/// <param name="enableTimestamp">Specifies whether to have Btrieve timestamp any changes to this file</param>
		/// <param name="accessMode">File open Mode to use for accessing this file.  Caution should be taken as to what mode is used and its effects on processes sharing this file</param>
		/// <param name="cacheTimeout">Time interval (in seconds) between cache updates.  This allows fast read-only access.  Subsequent reads after the specified interval has elapsed will cause the internal cache to be updated</param>
		/// <param name="systemId">Id of the system that has open and is using this file.  Null or empty means the local machine</param>
		/// <exception cref="System.IO.IOException">An IO exception will be thrown if the file cannot be opened.  Possibly the file does not exist or the file is being used under incompatible modes by another process</exception>
		public MsgAutCRDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// OpenFile has already stored its result in _btrStatus. A missing file becomes
			// FileNotFoundException, and any other non-OK status becomes IOException carrying the
			// status name, so a constructed instance always has an open file.
			switch ( _btrStatus )
			{
			case BtrStatus.OK:
				break;
			case BtrStatus.FileNotFound:
				throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
			default:
				throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		#region Methods
		#region Btrieve Methods
		#region Open
		/// <summary>
		/// Open data file for access
		/// </summary>
		/// <param name="datFileName">File name to open</param>
		/// <param name="accessMode">File open Mode to use for accessing this file.  Caution should be taken as to what mode is used and its effects on processes sharing this file</param>
		/// <param name="cacheTimeout">Time interval (in seconds) between cache updates.  This allows fast read-only access.  Subsequent reads after the specified interval has elapsed will cause the internal cache to be updated</param>
		/// <param name="enableTimestamp">Specifies whether to have Btrieve timestamp any changes to this file</param>
		/// <param name="userId">UserInfo ID of user executing process</param>
		/// <param name="systemId">Id of the system that has open and is using this file.  Null or empty means the local machine</param>
		/// <returns>Status result of the initialization - OK = Successful - Any other value indicates a failure.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The numeric arguments go to the base class unchanged. The result is also kept in
			// _btrStatus, which the constructor and Save read afterwards.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
			                           33, 41, 26, -1, 52, 60, 45, -1);
			return _btrStatus;
		}
		#endregion	//Open

		#region Exists
		/// <summary>
		/// Checks to see if a record with a filled-in key exists
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>True if record is found - false otherwise</returns>
		public bool Exists(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			// This is a lookup by key, not a pure check. On success commonObject is filled with
			// the stored record, and on failure it is cleared.
			return Get(ref commonObject, keyNumber);
		}
		#endregion	//Exists
		#region Get
		/// <summary>
		/// Checks to see if a record with a filled-in key exists
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>True if record is found - false otherwise</returns>
		public bool Get(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			// Only a bool is returned. The status stays in _btrStatus, and the file position stays
			// where GetEqual left it.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
		}
		/// <summary>
		/// Get, using a key index, the first record in this file that has the same value for that key as commonObject.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus GetEqual(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Get, using a key index, the first record in this file.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus GetFirst(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Get, using a key index, the next record following the records Btrieve position, that has a key greater than commonObject key.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus GetGreater(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Get, using a key index, the first record equal to commonObject,  or if not found, the following record, using the position information associated with commonObject.  If not found. the file Btrieve pointer will remain unchanged.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus GetGreaterOrEqual(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Get, using a key index, the last record in this file.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus GetLast(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Get, using a key index, the record preceding the records Btrieve position, that has a key less than commonObject key.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus GetLess(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Get, using a key index, the first record equal to commonObject,  or if not found, the preceding record, using the position information associated with commonObject.  If not found, the file Btrieve pointer will remain unchanged.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus GetLessOrEqual(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Gets a collection of records that have been pre-populated with specific values in the passed in commonObject parameter.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - -1 returns all records</param>
		/// <returns>Collection found if successful - otherwise empty collection</returns>
		public List<MsgAutCR> GetList(MsgAutCR commonObject, short keyNumber)
		{
			// Key numbers above 1 pass this check. The switch below rejects them, but only after a
			// first record has been read.
			if ( keyNumber < -1 )
				throw new ArgumentOutOfRangeException("keyNumber");

			List<MsgAutCR> items = new List<MsgAutCR>();
			bool cont = true;

			if ( keyNumber == -1 )
			{
				// Key -1 reads every record in key 0 order. commonObject is not read on this path
				// and may be null.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if ( commonObject == null )
					throw new ArgumentNullException("commonObject");

				// The search values are loaded into the buffer so GetGreaterOrEqual starts at the
				// first record whose key is at or after them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop stops at the first record that does not match. This relies on records with
			// the same AutoID lying next to each other in the order of keys 0 and 1.
			while ( _btrStatus == BtrStatus.OK && cont )
			{
				using ( MsgAutCR item = new MsgAutCR() )
				{
					// The item is used only for comparison. Both sides are trimmed and
					// upper-cased, so "ab " matches "AB".
					item.tRecBuffer = _datFile.Record.ValueRaw;

					switch ( keyNumber )
					{
					case -1:
						items.Add(GetRecordData());
						break;
					case 0:
						if ( item.AutoID.Trim().ToUpper() == commonObject.AutoID.Trim().ToUpper() )
						{
							// A blank CallReason in commonObject accepts every call reason under
							// the AutoID. A non-blank one ends the list at the first record whose
							// call reason differs.
							if ( item.CallReason.Trim().ToUpper() != commonObject.CallReason.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallReason.Trim()) )
								cont = false;
							else
							{
								items.Add(GetRecordData());
							}
						}
						else
							cont = false;
						break;
					case 1:
						if ( item.AutoID.Trim().ToUpper() == commonObject.AutoID.Trim().ToUpper() )
						{
							items.Add(GetRecordData());
						}
						else
							cont = false;
						break;
					default:
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
				//Get next record
				if ( keyNumber == -1 )
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}

			// The list is empty when no record lies at or after the search key, or when the first
			// such record does not match.
			return items;
		}
		/// <summary>
		/// Get, using a key index, the record following the records Btrieve position, that has a key greater than commonObject key.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus GetNext(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Get, using a key index, the record preceding the records Btrieve position, that has a key less than commonObject key.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus GetPrevious(ref MsgAutCR commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Gets a record from the file by referencing the last saved bookmark (BtrievePointerAddress)
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <returns>Status result of the operation - Ok = successful - 43 = Bookmark was not set - Any other value indicates a failure.</returns>
		public BtrStatus GoToBookMark(ref MsgAutCR commonObject)
		{
			// Without a bookmark the object is left untouched and BookmarkNotSet is returned.
			// Every other failure clears the object.
			if ( _datFile.BookmarkIsSet )
			{
				// The read uses the bookmark together with the key number saved with it.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if ( _btrStatus == BtrStatus.OK )
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();
				return _btrStatus;
			}
			_btrStatus = BtrStatus.BookmarkNotSet;
			return _btrStatus;
		}
		/// <summary>
		/// Get the first record in this file.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus StepFirst(ref MsgAutCR commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}
		/// <summary>
		/// Get the last record in this file.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus StepLast(ref MsgAutCR commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		/// <summary>
		/// Get the next record after the file pointer position, using physical ordering.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus StepNext(ref MsgAutCR commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		/// <summary>
		/// Get the record previous to the current file position, using physical ordering.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus StepPrevious(ref MsgAutCR commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Gets current Row of file.
		/// </summary>
		/// <returns>Object holding the current record buffer</returns>
		private MsgAutCR GetRecordData()
		{
			MsgAutCR tempMsgAutCR = new MsgAutCR();
			tempMsgAutCR.tRecBuffer = _datFile.Record.ValueRaw;
			return tempMsgAutCR;
		}

		/// <summary>
		/// Handles executing all Btrieve Get() operations defined
		/// </summary>
		/// <param name="operation">Btrieve operation to execute</param>
		/// <param name="commonObject">Object to update</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgAutCR commonObject, short keyNumber = 0)
		{
			// Key-based operations read their search values from this buffer, so it must be loaded
			// before the call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Only the operations listed here are handled, and the callers in this class pass no
			// others.
			switch ( operation )
			{
			case BtrOpCode.GetEqual:
				_btrStatus = _datFile.GetEqual(keyNumber);
				break;
			case BtrOpCode.GetFirst:
				_btrStatus = _datFile.GetFirst(keyNumber);
				break;
			case BtrOpCode.GetGreaterThan:
				_btrStatus = _datFile.GetGreater(keyNumber);
				break;
			case BtrOpCode.GetGreaterThanOrEqual:
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				break;
			case BtrOpCode.GetLast:
				_btrStatus = _datFile.GetLast(keyNumber);
				break;
			case BtrOpCode.GetLessThan:
				_btrStatus = _datFile.GetLess(keyNumber);
				break;
			case BtrOpCode.GetLessThanOrEqual:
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

			// On failure the object is cleared, so after a failed lookup the caller's search
			// values are gone.
			if ( _btrStatus == BtrStatus.OK )
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();
			return _btrStatus;
		}
		#endregion	//Get

		#region Delete
		/// <summary>
		/// Deletes the record from disk.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>True if the delete was successful - false otherwise</returns>
		public bool Delete(MsgAutCR commonObject, short keyNumber = 0)
		{
			//Just a safety check.		
			if ( Exists(ref commonObject, keyNumber) )
			{
				// DeleteLast acts on the current file position, which the GetEqual inside Exists
				// has just set. Nothing may reposition the file between the two calls. Exists also
				// overwrites the caller's object with the stored record, or clears it when no
				// record is found.
				_btrStatus = DeleteLast();
				if ( _btrStatus == BtrStatus.OK )
					return true;
				return false;
			}
			return false;
		}
		#endregion	//Delete


		#region Insert
		/// <summary>
		/// Inserts the passed in object to the end of the file.  Does not lock the record.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <returns>Status result of the operation - Ok = successful - Any other value indicates a failure.</returns>
		public BtrStatus Insert(ref MsgAutCR commonObject)
		{
			// Nothing checks whether the record already exists. On failure the caller's object
			// keeps its own values, because the buffer is copied back only on OK.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if ( _btrStatus == BtrStatus.OK )
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}
		#endregion	//Insert

		#region InsertOrUpdate
		/// <summary>
		/// Inserts or Updates a record.  If a record with a filled-in key exists then it will be updated - otherwise it will be inserted
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>True if insert or update was successful - false otherwise</returns>
		public bool InsertOrUpdate(MsgAutCR commonObject, short keyNumber = 0)
		{
			//Temp for case preservation
			MsgAutCR tempMsgAutCR = new MsgAutCR();
			// The copy is taken before Exists, because Exists replaces commonObject with the
			// stored record or clears it. The copy keeps the caller's field values for the write.
			tempMsgAutCR.tRecBuffer = commonObject.tRecBuffer;
			// Update writes at the position found by this Exists call. When nothing is found, the
			// copy is inserted as a new record.
			if ( Exists(ref commonObject, keyNumber) )
				return Update(ref tempMsgAutCR) == BtrStatus.OK;
			else
				return Insert(ref tempMsgAutCR) == BtrStatus.OK;
		}
		#endregion	//InsertOrUpdate

		#region Save & LockRecord
		/// <summary>
		/// Saves the record and, after an insert, locks it with a multiple record lock (400).
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - OK = successful - Any other value indicates a failure.</returns>
		public BtrStatus SaveAndLockMulti(MsgAutCR commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiRecordLock);
		}
		/// <summary>
		/// Saves the record and, after an insert, locks it with a single record lock (200).
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file - defaults to 0</param>
		/// <returns>Status result of the operation - OK = successful - Any other value indicates a failure.</returns>
		public BtrStatus SaveAndLockSingle(MsgAutCR commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}
		private BtrStatus Save(MsgAutCR commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoRecordLock)
		{
			// Only these three lock kinds are accepted. Any other operation code is rejected
			// before the file is touched.
			if ( lockType != BtrOpCode.NoRecordLock && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.MultiRecordLock )
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save does no lookup of its own. It updates only when the previous operation on this
			// instance left _btrStatus as OK, and it updates the record at the position that
			// operation reached. Any earlier failure, including a failed Exists, leads to an
			// insert. keyNumber is used only for the lock after an insert, and the update path
			// never locks.
			if ( _btrStatus == BtrStatus.OK )
				_btrStatus = _datFile.UpdateRecord(-1);
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if ( _btrStatus == BtrStatus.OK )
				{
					switch ( lockType )
					{
					case BtrOpCode.LockSingle:
						// The lock's bool result is ignored, but _btrStatus now holds the lock
						// status, so an inserted but unlocked record returns a non-OK status. A
						// RecordLockedException from here escapes after the insert has already
						// been written.
						LockSingleRecord(ref commonObject, keyNumber);
						break;
					case BtrOpCode.MultiRecordLock:
						LockMultiRecord(ref commonObject, keyNumber);
						break;
					}
				}
			}

			return _btrStatus;
		}
		#endregion	//SaveAndLockRecord

		#region Update
		/// <summary>
		/// Updates the passed in object to its current position in the file.  Does not lock the record.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <returns>Status result of the operation - OK = successful - Any other value indicates a failure.</returns>
		public BtrStatus Update(ref MsgAutCR commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The update applies to the record at the current file position, so a Get, Exists or
			// lock on that record must come first.
			_btrStatus = _datFile.UpdateRecord(-1);
			if ( _btrStatus == BtrStatus.OK )
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}
		#endregion	//Update
		#endregion	//Btrieve Methods

		#region Utility Methods
		/// <summary>
		/// Attempts a multiple record lock on the record matching the key of commonObject.
		/// If the record is locked by another process then an exception will be thrown.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file</param>
		/// <returns>True if lock was acquired - false otherwise.</returns>
		/// <exception cref="QuaveVik.Zalvero.Common.Exceptions.RecordLockedException">Throws an exception when the record is in use and cannot be locked.</exception>
		public bool LockMultiRecord(ref MsgAutCR commonObject, short keyNumber)
		{
			// The record's key comes from the object's buffer. The buffer is copied back whatever
			// the status, so on a failed lock the object holds whatever the file buffer contains.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record held by another user raises RecordLockedException, while any other failure
			// only returns false.
			if ( RecordWasLocked )
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.OK;
		}
		/// <summary>
		/// Attempts a single record lock on the record matching the key of commonObject.
		/// If the record is locked by another process then an exception will be thrown.
		/// </summary>
		/// <param name="commonObject">Object to populate</param>
		/// <param name="keyNumber">Key Index to use for searching the file</param>
		/// <returns>True if lock was acquired - false otherwise.</returns>
		/// <exception cref="QuaveVik.Zalvero.Common.Exceptions.RecordLockedException">Throws an exception when the record is in use and cannot be locked.</exception>
		public bool LockSingleRecord(ref MsgAutCR commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record held by another user raises RecordLockedException, while any other failure
			// only returns false.
			if ( RecordWasLocked )
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.OK;
		}
		#endregion
		#endregion	//Methods
	}
}
