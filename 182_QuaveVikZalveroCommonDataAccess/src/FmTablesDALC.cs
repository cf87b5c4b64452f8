/*
 * Reads and writes FmTables records in a keyed record file held by the base class as _datFile.
 * Nearly every call copies the object's tRecBuffer into _datFile.Record.ValueRaw, runs one file
 * operation and records the outcome in the shared _btrStatus field. On success the call copies the
 * file buffer back into the object, and on a failed read it clears the object. Calls depend on
 * order: Delete and InsertOrUpdate run Exists first, and Save picks update or insert from whatever
 * status the previous call left.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class FmTablesDALC : _BaseDALC
	{
		public FmTablesDALC() {}
		
		/// <summary>
		/// The constructor opens the file at once and turns any failed status into an exception.
		/// FileNotFound becomes FileNotFoundException, and every other non-NoError status becomes
		/// an IOException that names the status.
		/// </summary>
		public FmTablesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus) 
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The eight trailing integers are passed unchanged to the base OpenFile overload, and
			// the result is also kept in _btrStatus.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,  295,  303,  307,  314, 245, 253, 257 , 264);
			return _btrStatus;
		}
		
		/// <summary>
		/// Exists is identical to Get, so it has the same side effect. On a hit it loads the stored
		/// record into commonObject, and on a miss it clears commonObject.
		/// </summary>
		public bool Exists(ref FmTables commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref FmTables commonObject, short keyNumber = 0)
		{
			// Only NoError counts as found. Any other status, such as not found or a lock or I/O
			// error, also gives false.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		public BtrStatus GetEqual(ref FmTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		
		public BtrStatus GetFirst(ref FmTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref FmTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref FmTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref FmTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref FmTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref FmTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Collects a run of consecutive records into new objects. With keyNumber -1 it reads every
		/// record in key 0 order and ignores commonObject, which may then be null. With 0 or 1 it
		/// starts at the first key at or after commonObject's values and stops at the first record
		/// outside the requested group.
		/// </summary>
		public List<FmTables> GetList(FmTables commonObject, short keyNumber)
		{
			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			
			List<FmTables> objList = new List<FmTables>();
			bool checkKey = true;
			if (keyNumber == -1) {
				_btrStatus = _datFile.GetFirst(0);
			} else {
				if (commonObject == null) {
					throw new ArgumentNullException("commonObject");
				}
				
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// A read that fails on the first try returns an empty list, so an unsupported
			// keyNumber throws only if a first record was actually found.
			while (_btrStatus == BtrStatus.NoError && checkKey)
			{
				// dbObj only decodes the current buffer for the comparisons, and each added item
				// is a fresh object from GetRecordData.
				using (FmTables dbObj = new FmTables()) {
					dbObj.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							objList.Add(GetRecordData());
							break;
						case 0:
							// Comparisons trim and upper-case both sides. For example, with Table
							// "abc " and a blank KeyCode, every following ABC row is collected.
							// With KeyCode "X1", collection stops at the first ABC row whose
							// KeyCode is not X1.
							if (dbObj.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
							{
								if (dbObj.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
								{ 
									checkKey = false; 
									// This break leaves only the switch. The loop still calls
									// GetNext once more before checkKey ends it, so the file ends
									// positioned past the last collected record.
									break;
								}
								objList.Add(GetRecordData());
							}
							else
							{
								checkKey = false; 
							}
							break;
						case 1:
							// Key 1 applies the same rule with ModifiedDate as the group and
							// ModifiedTime as the optional second match.
							if (dbObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (dbObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{ 
									checkKey = false; 
									break;
								}
								objList.Add(GetRecordData());
							}
							else
							{
								checkKey = false; 
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
				if (keyNumber == -1) {
					_btrStatus = _datFile.GetNext(0);
				} else {
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return objList;
		}

		public BtrStatus GetNext(ref FmTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref FmTables commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref FmTables commonObject)
		{
			// With no bookmark set, the method returns NullPosBlk and leaves commonObject
			// unchanged.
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
			_btrStatus = BtrStatus.NullPosBlk;
			return _btrStatus;
		}

		public BtrStatus StepFirst(ref FmTables commonObject)
		{
			// The step operations take no key, so keyNumber keeps its default and is not passed to
			// the file.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref FmTables commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		public BtrStatus StepNext(ref FmTables commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		
		public BtrStatus StepPrevious(ref FmTables commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private FmTables GetRecordData()
		{
			FmTables commonObject = new FmTables();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		/// The object's buffer is loaded before the operation so its key fields act as the search
		/// value for the Get operations. An opcode not listed below leaves _btrStatus as the
		/// previous call set it, and the copy-back or clear then follows that older status.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FmTables commonObject, short keyNumber = 0)
		{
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

		#region "DB insert, delete, and update methods"	
		
		public bool Delete(FmTables commonObject, short keyNumber = 0)
		{
 			// Exists loads and positions on the matching record before DeleteLast runs. The result
 			// is false both when no record matches and when the delete itself fails.
 			if (Exists(ref commonObject, keyNumber))
			{ 
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		public BtrStatus Insert(ref FmTables commonObject)
		{
			// On failure the object keeps its own values, and nothing is cleared.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		
		public bool InsertOrUpdate(FmTables commonObject, short keyNumber = 0)
		{
			// obj takes the caller's buffer before Exists runs, because Exists replaces
			// commonObject's buffer with the stored record or clears it. The update or insert
			// therefore writes the caller's intended values.
			FmTables obj = new FmTables();
			obj.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref obj) == BtrStatus.NoError);
			else
				return (Insert(ref obj) == BtrStatus.NoError);
		}
		
		public BtrStatus SaveAndLockMulti(FmTables commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndWaitLock);
		}
		
		public BtrStatus SaveAndLockSingle(FmTables commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndNoWaitLock);
		}

		public BtrStatus Update(ref FmTables commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		
		#endregion "DB insert, delete, and update methods"

		
		#region "public wrapper methods"
		
		/// <summary>
		/// The choice between update and insert reads the status left by the previous call, not the
		/// state of commonObject. The caller should therefore look up the same record just before
		/// saving. For example, if GetEqual returned NoError, Save updates; if it returned not
		/// found, Save inserts.
		/// </summary>
		private BtrStatus Save(FmTables commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// BtrOpCode.None means save without locking. Any other value outside the two lock
			// codes is rejected.
			if (lockType != BtrOpCode.None &&
				 lockType != BtrOpCode.GetEqualAndNoWaitLock &&
				 lockType != BtrOpCode.GetEqualAndWaitLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// Locking happens only after a successful insert. The lock call overwrites
					// _btrStatus, so Save returns the lock status and may throw
					// RecordLockedException.
					switch (lockType)
					{
						case BtrOpCode.GetEqualAndNoWaitLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetEqualAndWaitLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}
		
		public bool LockMultiRecord(ref FmTables commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status. A record that is already locked
			// raises RecordLockedException instead of returning false.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			
			return (_btrStatus == BtrStatus.NoError);
		}
		
		public bool LockSingleRecord(ref FmTables commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// Behaves like LockMultiRecord but calls the file's single-record lock. It also copies
			// the buffer back unconditionally and throws when RecordWasLocked is set.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			
			return (_btrStatus == BtrStatus.NoError);
		}
		
		#endregion
	}
}
