/*
 * Reads and writes Suspect3 records in a Btrieve-style DAT file through the _datFile and
 * _btrStatus members inherited from _BaseDALC. Each operation copies the object's tRecBuffer into
 * _datFile.Record.ValueRaw, runs one file call and, on success, copies the record buffer back; the
 * single-record reads clear the object when the call fails. Every call overwrites _btrStatus, and
 * some methods build on the previous call: Delete and InsertOrUpdate look the record up first, and
 * Save picks update or insert from whatever status the last call on this instance left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class Suspect3DALC : _BaseDALC
	{
		public Suspect3DALC() { }
		/// <summary>
		/// Opens the file at once and turns the status into exceptions: FileNotFound raises
		/// FileNotFoundException, and any other non-Ok status raises IOException naming that
		/// status.
		/// </summary>
		public Suspect3DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.DefaultSharedFile, int cacheTimeout = -1, string systemId = " ")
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

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.DefaultSharedFile, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The result is stored in _btrStatus as well as returned, because the constructor's
			// switch reads the field rather than the return value.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 373, 381, 385, -1, 392, 400, 404, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Runs a full read, so on success commonObject is overwritten with the stored record and
		/// on a miss it is cleared.
		/// </summary>
		public bool Exists(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		public BtrStatus GetEqual(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// keyNumber -1 walks every record in key 0 order from the first one; keyNumber 0 collects
		/// records whose incident matches commonObject. Values below -1 throw at once, and any key
		/// of 1 or above throws ArgumentException only once a record has been found, so a failed
		/// positioning call returns an empty list instead.
		/// </summary>
		public List<Suspect3> GetList(Suspect3 commonObject, short keyNumber)
		{
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			// + Variables
			var returnList = new List<Suspect3>();
			var isListUpToDate = true;

			// + Get Data
			if (keyNumber == -1)
				_btrStatus = _datFile.GetFirst(0);
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
				// The search starts from the key values held in commonObject's buffer, so the
				// GreaterOrEqual call lands on the first record at or after them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// + Get all of the desired records
			while (_btrStatus == BtrStatus.Ok && isListUpToDate)
			{
				using (var valueRaw = new Suspect3())
				{
					valueRaw.tRecBuffer = _datFile.Record.ValueRaw;

					// - See if the current record should be included
					switch (keyNumber)
					{
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
						case -1:
							returnList.Add(GetRecordData());
							break;
						case 0:
							// Both sides are trimmed and upper-cased, so a stored "ab12 " matches
							// a requested "AB12". The walk stops at the first record whose
							// incident differs, so only the run of records after the starting
							// position is returned.
							if (valueRaw.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
							{
								// - Check the sequence number (if specified)
								if (valueRaw.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									isListUpToDate = false;
									break;
								}
								returnList.Add(GetRecordData());
							}
							else
								isListUpToDate = false;
							break;
					}
				}

				// For -1 the walk advances on key 0, the key used by the GetFirst call that
				// started it.
				_btrStatus = keyNumber == -1 ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
			}

			// + return
			return returnList;
		}

		public BtrStatus GetNext(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref Suspect3 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// When no bookmark is set, this returns InvalidRecordAddress and leaves commonObject as it
		/// was.
		/// </summary>
		public BtrStatus GoToBookMark(ref Suspect3 commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();
				return _btrStatus;
			}
			_btrStatus = BtrStatus.InvalidRecordAddress;
			return _btrStatus;
		}

		public BtrStatus StepFirst(ref Suspect3 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref Suspect3 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref Suspect3 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref Suspect3 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Wraps the current record buffer in a new Suspect3 so that each list entry is its own
		/// object.
		/// </summary>
		private Suspect3 GetRecordData()
		{
			var tempValue = new Suspect3();
			tempValue.tRecBuffer = _datFile.Record.ValueRaw;
			return tempValue;
		}

		/// <summary>
		/// The buffer is loaded before the switch so that key-based reads search on the object's
		/// current key values; the Step operations ignore keyNumber.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Suspect3 commonObject, short keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch(operation)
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
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
		}

		/// <summary>
		/// On a failed lookup this returns false without deleting, and Exists has already cleared
		/// the caller's object, since only the parameter variable is local.
		/// </summary>
		public bool Delete(Suspect3 commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return _btrStatus == BtrStatus.Ok ? true : false;
			}
			else
				return false;
		}

		/// <summary>
		/// On failure the object keeps the values it was passed in with.
		/// </summary>
		public BtrStatus Insert(ref Suspect3 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		public bool InsertOrUpdate(Suspect3 commonObject, short keyNumber = 0)
		{
			// Exists runs on a copy because it overwrites the object with the stored record, or
			// clears it when no record is found. Update or Insert then writes the caller's
			// values. Update relies on the position that Exists just set.
			var tempValue = new Suspect3();
			tempValue.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref tempValue, keyNumber))
				return Update(ref commonObject) == BtrStatus.Ok;
			else
				return Insert(ref commonObject) == BtrStatus.Ok;
		}

		public BtrStatus SaveAndLockMulti(Suspect3 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
		}

		public BtrStatus SaveAndLockSingle(Suspect3 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
		}

		/// <summary>
		/// Writes the caller's buffer over the record at the file's current position and copies the
		/// stored buffer back only on success.
		/// </summary>
		public BtrStatus Update(ref Suspect3 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		/// <summary>
		/// lockType must be GetNowhere, LockSingleRecord or LockMultiRecord; anything else throws
		/// before the file is touched. An Ok status from the previous call selects an update, and
		/// any other status selects an insert: after a GetEqual that returned Ok, Save updates, and
		/// after a miss it inserts. Locking follows only a successful insert, and the lock call
		/// overwrites _btrStatus, so the returned status is the lock's.
		/// </summary>
		private BtrStatus Save(Suspect3 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.GetNowhere)
		{
			if (lockType != BtrOpCode.GetNowhere)
			{
				switch (lockType)
				{
					case BtrOpCode.LockSingleRecord:
					case BtrOpCode.LockMultiRecord:
						// accecptable lock codes
						break;
					default:
						throw new ArgumentOutOfRangeException("lockType");
				}
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Ok)
				_btrStatus = _datFile.UpdateRecord(-1);
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
						case BtrOpCode.LockSingleRecord:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMultiRecord:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Unlike the reads, this copies the buffer back whatever the status. When RecordWasLocked
		/// reports the record as held elsewhere, RecordLockedException is thrown instead of
		/// returning false.
		/// </summary>
		public bool LockMultiRecord(ref Suspect3 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.Ok;
		}

		/// <summary>
		/// Follows the same steps as LockMultiRecord, using the single-record lock call.
		/// </summary>
		public bool LockSingleRecord(ref Suspect3 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.Ok;
		}
	}
}
