/*
 * Reads and writes AgencyOrgMap records in a Btrieve DAT file through the _datFile and _btrStatus
 * members inherited from _BaseDALC. Most operations copy the object's tRecBuffer into the file's
 * record buffer, run one file call, then copy the buffer back on success or clear the object on
 * failure. _btrStatus is shared state that every call overwrites, and Save reads it to choose
 * between update and insert, so its behaviour depends on the call made just before it. GetList
 * walks the file in key order and gathers records that match an agency code and optional system
 * and organization filters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class AgencyOrgMapDALC : _BaseDALC
	{
		public AgencyOrgMapDALC() { }
		/// <summary>
		/// Opens the file right away. A FileNotFound status becomes a FileNotFoundException and any
		/// other status other than NoError becomes an IOException that carries the status text, so
		/// a constructed instance always has an open file.
		/// </summary>
		public AgencyOrgMapDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Passes the caller's settings and a fixed set of extra arguments to the base
			// overload, and keeps the result in _btrStatus so later calls such as Save can see it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 69, 77, 81, -1, 50, 58, 62, -1);
			return _btrStatus;
		}

		#region Manual Methods
		/// <summary>
		/// Has the side effect of Get: on a hit the caller's object is reloaded from the stored
		/// record and the file is positioned on it, and on a miss the object is cleared. Delete and
		/// InsertOrUpdate depend on that position.
		/// </summary>
		public bool Exists(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		public BtrStatus GetEqual(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Key -1 returns every record in key 0 order, and commonObject may then be null. Key 0
		/// starts at the first record whose key is greater than or equal to commonObject and
		/// collects records while the trimmed, upper-cased AgencyCode still matches. Any key below
		/// -1 throws ArgumentOutOfRangeException. If no record is found at the start, the result is
		/// an empty list.
		/// </summary>
		public List<AgencyOrgMap> GetList(AgencyOrgMap commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<AgencyOrgMap> returnList = new List<AgencyOrgMap>();
			bool breakOut = true;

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
				// The search key for GetGreaterOrEqual is read from the record buffer, so the
				// caller's record has to be loaded into it first.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.NoError && breakOut)
			{
				// newRec is used only for the field comparisons, and GetRecordData makes a
				// separate copy of the same buffer for the list.
				using (AgencyOrgMap newRec = new AgencyOrgMap())
				{
					newRec.tRecBuffer = _datFile.Record.ValueRaw;

					if (keyNumber == -1)
					{
						returnList.Add(GetRecordData());
					}
					else if (keyNumber == 0)
					{
						if (newRec.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
						{
							// A blank System or OrganizationID filter matches anything. A mismatch
							// ends the whole walk instead of skipping the record. For example,
							// with filter System "A" and stored records A, B, A for the same
							// agency, only the first record is returned.
							if ((newRec.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.System.Trim())))
							{
								breakOut = false;
							}
							else if ((newRec.OrganizationID.Trim().ToUpper() != commonObject.OrganizationID.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.OrganizationID.Trim())))
							{
								breakOut = false;
							}
							else
							{
								returnList.Add(GetRecordData());
							}
						}
						else
						{
							breakOut = false;
						}
					}
					else
					{
						// Reached only for keys above 0, and only when the first positioning call
						// found a record.
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					// The walk must continue on the same key that positioned it, or the AgencyCode
					// run would not be contiguous.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return returnList;
		}

		public BtrStatus GetNext(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Goes back to the stored bookmark using the key saved with it. If no bookmark is set, it
		/// returns BookmarkNotSet and leaves commonObject unchanged.
		/// </summary>
		public BtrStatus GoToBookMark(ref AgencyOrgMap commonObject)
		{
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
			}
			else
			{
				_btrStatus = BtrStatus.BookmarkNotSet;
			}
			return _btrStatus;
		}

		/// <summary>
		/// The Step operations move in physical order with no key, so the keyNumber parameter
		/// defaults and is not used.
		/// </summary>
		public BtrStatus StepFirst(ref AgencyOrgMap commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref AgencyOrgMap commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref AgencyOrgMap commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref AgencyOrgMap commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private AgencyOrgMap GetRecordData()
		{
			AgencyOrgMap returnRecord = new AgencyOrgMap();
			returnRecord.tRecBuffer = _datFile.Record.ValueRaw;
			return returnRecord;
		}

		/// <summary>
		/// Keyed gets read their search key from the record buffer, so the buffer is loaded before
		/// the call. Each caller receives either the found record or a cleared object, never a
		/// stale copy of the old values.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AgencyOrgMap commonObject, short keyNumber = 0)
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

		/// <summary>
		/// Exists positions the file on the matching record, and DeleteLast then removes that
		/// current record. The caller's object is also reloaded or cleared by Exists.
		/// </summary>
		public bool Delete(AgencyOrgMap commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// The buffer is copied back only after a successful insert, so the object shows the record
		/// as the file left it.
		/// </summary>
		public BtrStatus Insert(ref AgencyOrgMap commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// The copy is taken before Exists because Exists overwrites or clears commonObject.
		/// newObject keeps the caller's values to write. Update then applies them to the record
		/// that Exists positioned on.
		/// </summary>
		public bool InsertOrUpdate(AgencyOrgMap commonObject, short keyNumber = 0)
		{
			AgencyOrgMap newObject = new AgencyOrgMap();
			newObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref newObject) == BtrStatus.NoError);
			}
			return (Insert(ref newObject) == BtrStatus.NoError);
		}

		/// <summary>
		/// Update the record passed if the last operation succeeded; otherwise insert it and lock it for multi-record access.
		/// </summary>
		/// <param name="commonObject">The record to save</param>
		/// <param name="keyNumber">The key number to use to lock the inserted record</param>
		/// <returns>The last Btrieve status code from the attempted operation</returns>
		public BtrStatus SaveAndLockMulti(AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>
		/// Update the record passed if the last operation succeeded; otherwise insert it and lock it for single-record access.
		/// </summary>
		/// <param name="commonObject">The record to save</param>
		/// <param name="keyNumber">The key number to use to lock the inserted record</param>
		/// <returns>The last Btrieve status code from the attempted operation</returns>
		public BtrStatus SaveAndLockSingle(AgencyOrgMap commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>
		/// Updates the current record (the -1 argument), so a successful get or lock must come
		/// first to set the position.
		/// </summary>
		public BtrStatus Update(ref AgencyOrgMap commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Any lock type other than None, LockSingle or LockMulti is rejected. A NoError status
		/// left by the previous call means a current record exists, so that record is updated.
		/// Otherwise a new record is inserted and, when asked, locked.
		/// </summary>
		private BtrStatus Save(AgencyOrgMap commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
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
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							// The lock call overwrites _btrStatus, so Save then returns the lock
							// status rather than the insert status. The lock can also throw
							// RecordLockedException.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							//NOP
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Takes a lock that allows several records to be held at once. The buffer is copied back
		/// whatever the status. RecordWasLocked, from the base class, turns a lock conflict into a
		/// RecordLockedException instead of a false result.
		/// </summary>
		public bool LockMultiRecord(ref AgencyOrgMap commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.NoError);
		}

		/// <summary>
		/// The single-record version of LockMultiRecord. It follows the same buffer copy, status
		/// and exception rules.
		/// </summary>
		public bool LockSingleRecord(ref AgencyOrgMap commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.NoError);
		}
		#endregion
	}
}
