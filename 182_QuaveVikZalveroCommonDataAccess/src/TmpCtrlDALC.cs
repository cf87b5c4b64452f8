using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Temporary control records.
	/// </summary>
	public class TmpCtrlDALC : _BaseDALC
	{
		#region Constructor/Destructor

		/// <summary>Initializes a new instance of the <see cref="TmpCtrlDALC"/> class. </summary>
		public TmpCtrlDALC()
		{
		}

		/// <summary>Initializes a new instance of the <see cref="TmpCtrlDALC"/> class. </summary>
		/// <param name="datFileName"><para>Full path of the DAT file to open.</para></param>
		/// <param name="userId"><para>User id of the user opening the file.</para></param>
		/// <param name="enableTimestamp"><para>Determines if updates to this file affects the timestamp of the system or not.</para></param>
		/// <param name="cacheTimeout"><para>Cache timeout value in seconds.</para></param>
		/// <param name="accessMode"><para>Read/write access mode.</para></param>
		/// <param name="systemId"><para>The Id of the system updating the record.</para></param>
		public TmpCtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
		                   BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// The constructor reports an open failure as an exception. Callers of OpenFile get the
			// status back instead.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				// A missing file maps to FileNotFoundException; every other status maps to
				// IOException naming the status.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}
		#endregion

		#region DAT Methods

		/// <summary>Attempts to open the data file with the specified access mode and cache timeout. </summary>
		/// <param name="datFileName"><para>Full path of the DAT file to open.</para></param>
		/// <param name="userId"><para>User id of the user opening the file.</para></param>
		/// <param name="enableTimestamp"><para>Determines if updates to this file affects the timestamp of the system or not.</para></param>
		/// <param name="cacheTimeout"><para>Cache timeout value in seconds.</para></param>
		/// <param name="accessMode"><para>Read/write access mode.</para></param>
		/// <param name="systemId"><para>The Id of the system updating the record.</para></param>
		/// <returns><para>BtrStatus of the opened data file.</para></returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
		                          bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Kept in _btrStatus because later calls, Save among them, branch on the last status.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			return _btrStatus;
		}

		/// <summary>Checks for the existence of the same type of record as the common
		/// object passed.  Returns true if the record exists, false otherwise.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>True if the record exists, false otherwise.</para></returns>
		public bool Exists(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			// Same as Get. On true the file is positioned on the record and commonObject holds its
			// stored values.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>Checks for the existence of the same type of record as the common
		/// object passed.  Returns true if the record exists, false otherwise.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>True if the record exists, false otherwise.</para></returns>
		public bool Get(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		/// <summary>Retrieves from the data file the same type of record as the passed object.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of GetEqualKey operation.</para></returns>
		public BtrStatus GetEqual(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves the first record from the data file.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of GetFirstKey operation.</para></returns>
		public BtrStatus GetFirst(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves the greater record from the data file.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of GetGreaterKey operation.</para></returns>
		public BtrStatus GetGreater(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves the greater or equal record from the data file.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of GetGreaterOrEqualKey operation.</para></returns>
		public BtrStatus GetGreaterOrEqual(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves the last record from the data file.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of GetLastKey operation.</para></returns>
		public BtrStatus GetLast(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves the less record from the data file.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of GetLessKey operation.</para></returns>
		public BtrStatus GetLess(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves the less record from the data file.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of GetLessOrEqualKey operation.</para></returns>
		public BtrStatus GetLessOrEqual(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves all records.</summary>
		/// <param name="commonObject"><para></para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>A list of all records in the data file.</para></returns>
		public List<TmpCtrl> GetList(TmpCtrl commonObject, short keyNumber)
		{
			// -1 is the only negative value allowed.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			var results = new List<TmpCtrl>();
			var include = true;
			// -1 means the whole file in the default order, with no key filter; commonObject may
			// be null here.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				// Any other key needs the caller's object, because its buffer holds the start
				// value and its fields are the comparison targets.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			// The walk stops at the first read error or the first record whose key field no longer
			// matches. GetGreaterOrEqual lands on the lowest key at or above the caller's, so
			// matching records form one contiguous run.
			while (_btrStatus == BtrStatus.NoError && include)
			{
				// temp only holds the current record's fields for the comparison and is disposed
				// on each pass.
				using (var temp = new TmpCtrl())
				{
					temp.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1: //Any key requested.
							results.Add(GetRecordData());
							break;
						case 0:
							// Key 0 matches on UniqueId, ignoring surrounding spaces and case. For
							// example, " ab " matches "AB".
							if (temp.UniqueId.Trim().ToUpper().Equals(commonObject.UniqueId.Trim().ToUpper()))
							{
								results.Add(GetRecordData());
							}
							else
							{
								include = false;
							}
							break;
						case 1:
							// Key 1 matches on ControlNumber with the same trimming and case rule.
							if (temp.ControlNumber.Trim().ToUpper().Equals(commonObject.ControlNumber.Trim().ToUpper()))
							{
								results.Add(GetRecordData());
							}
							else
							{
								include = false;
							}
							break;
						default:
							// This is reached only once a record is read. An unsupported key on an
							// empty or exhausted range returns an empty list instead of throwing.
							throw new ArgumentException("Invalid keyNumber parameter specified." + "  Key[" + keyNumber + "]");
					}
				}
				// Keep reading along the same path the loop started on, unkeyed for -1 and on the
				// requested key otherwise.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return results;
		}

		/// <summary>Retrieves the next record from the current position in the data file.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of GetNextKey operation.</para></returns>
		public BtrStatus GetNext(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves the previous record from the current position in the data file.</summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of GetPrevKey operation.</para></returns>
		public BtrStatus GetPrevious(ref TmpCtrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves the record at the file pointer location.</summary>
		/// <returns>
		/// <para>BtrStatus of the GetDirect operation.</para></returns>
		public BtrStatus GoToBookMark(ref TmpCtrl commonObject)
		{
			// Without a bookmark the caller's object is returned untouched. Only a failed
			// GetDirect clears it.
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
			_btrStatus = BtrStatus.BookmarkNotSet;
			return _btrStatus;
		}

		/// <summary>This method will retrieve the first record in the data file. </summary>
		/// <param name="commonObject"><para></para></param>
		/// <returns>
		/// <para>This method returns either an error if the first record is not retrievable,
		/// or the status of the file.</para></returns>
		public BtrStatus StepFirst(ref TmpCtrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>This method will retrieve the last record in the data file. </summary>
		/// <param name="commonObject"><para></para></param>
		/// <returns>
		/// <para>This method returns either an error if the last record is not retrievable,
		/// or the status of the file.</para></returns>
		public BtrStatus StepLast(ref TmpCtrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>This method will retrieve the next record in the data file from the current position. </summary>
		/// <param name="commonObject"><para></para></param>
		/// <returns>
		/// <para>This method returns either an error if the next record is not retrievable, or the status of the file.</para></returns>
		public BtrStatus StepNext(ref TmpCtrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>This method will retrieve the prev record in the data file from the current position. </summary>
		/// <param name="commonObject"><para></para></param>
		/// <returns>
		/// <para>This method returns either an error if the prev record is not retrievable,
		/// or the status of the file.</para></returns>
		public BtrStatus StepPrevious(ref TmpCtrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>Copies the corresponding DAT Record's data to a new common object.</summary>
		/// <returns>
		/// <para>Common Object with corresponding data.</para></returns>
		private TmpCtrl GetRecordData()
		{
			var foundRecord = new TmpCtrl();
			foundRecord.tRecBuffer = _datFile.Record.ValueRaw;
			return foundRecord;
		}

		/// <summary>Executes a get operations and acts accordingly to the result.</summary>
		/// <param name="operation"><para>Type of get operation to execute.</para></param>
		/// <param name="commonObject"><para></para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>BtrStatus of the operation.</para></returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref TmpCtrl commonObject, short keyNumber = 0)
		{
			// Load the caller's buffer so the keyed Get operations search on its key values. The
			// Step operations ignore it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// An opcode not listed here leaves _btrStatus as the previous operation set it.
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
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On failure the caller's object is cleared, so the key it was searching with is
				// lost. Keep a copy if a retry needs it.
				commonObject.tClearRec();
			}
			return _btrStatus;
		}

		#endregion

		#region DAT/DAO Methods

		/// <summary>Deletes the current data file record. </summary>
		/// <param name="commonObject"><para>The same time of object as the dal class.</para></param>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>True if deletion succeeded, false otherwise.</para></returns>
		public bool Delete(TmpCtrl commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record through GetEqual, and DeleteLast
			// then removes that record. Any other file operation between the two would move the
			// position.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return _btrStatus == BtrStatus.NoError;
			}
			return false;
		}

		#endregion

		#region DAO Methods

		/// <summary>Inserts a record into the table.</summary>
		/// <returns>
		/// <para>BtrStatus of insert operation.</para></returns>
		public BtrStatus Insert(ref TmpCtrl commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// On success the stored record is copied back. On failure the caller's object keeps
			// the values passed in, unlike the get operations, which clear it.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>Inserts or updates the current record in the data file.</summary>
		/// <returns>
		/// <para>True if operation succeeded, false otherwise.</para></returns>
		public bool InsertOrUpdate(TmpCtrl commonObject, short keyNumber = 0)
		{
			// Copy the caller's buffer first. Exists overwrites commonObject with the stored
			// record, or clears it when nothing matches, so only tempObject still holds the values
			// to write.
			var tempObject = new TmpCtrl {tRecBuffer = commonObject.tRecBuffer};
			if (Exists(ref commonObject, keyNumber))
			{
				// Update acts on the record Exists just positioned on.
				return Update(ref tempObject) == BtrStatus.NoError;
			}
			return Insert(ref tempObject) == BtrStatus.NoError;
		}

		/// <summary>This method will save the record in the data file and attempt to lock.</summary>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>The status of the operation.</para></returns>
		public BtrStatus SaveAndLockMulti(TmpCtrl commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>This method will save the record in the data file and attempt to lock.</summary>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>The status of the operation.</para></returns>
		public BtrStatus SaveAndLockSingle(TmpCtrl commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>Updates the current record in the data file.</summary>
		/// <returns>
		/// <para>The status of the operation.</para></returns>
		public BtrStatus Update(ref TmpCtrl commonObject)
		{
			// Updates the record at the current position, so a read on the same key must come
			// first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>This method will save the record in the data file and attempt to lock.</summary>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>The status of the operation.</para></returns>
		private BtrStatus Save(TmpCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOp)
		{
			// Only NoOp, LockSingle and LockMulti are accepted.
			if (lockType != BtrOpCode.NoOp && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Chooses update or insert from the status left by the previous operation on this
			// instance, not from a lookup done here. After a successful open or a found Get/Exists
			// it updates; after any failed operation it inserts. Callers must run the positioning
			// read immediately before saving.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// Locking is attempted only after a fresh insert succeeds. The update branch
					// returns without locking, and a failed insert skips the lock.
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		#endregion

		#region DAO Locking Methods

		/// <summary>This method finds the record matching the key value and locks it for edit.
		/// The search will retrieve the first match that falls under the key value.</summary>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>True if lock succeeded, false otherwise.</para></returns>
		public bool LockMultiRecord(ref TmpCtrl commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A refused lock raises RecordLockedException instead of returning false. The buffer
			// has already been copied back either way.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>This method finds the record matching the key value and locks it for edit.
		/// The search will retrieve the final match, so that no other record can match the key value.</summary>
		/// <param name="keyNumber"><para>The index of the alternate key to use.</para></param>
		/// <returns>
		/// <para>True if lock succeeded, false otherwise.</para></returns>
		public bool LockSingleRecord(ref TmpCtrl commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Same sequence as LockMultiRecord, using the single-record lock.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return _btrStatus == BtrStatus.NoError;
		}

		#endregion
	}
}
