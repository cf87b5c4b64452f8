/*
 * Wraps a Btrieve-style DAT file of Code records, moving each record's raw buffer between a Code
 * object and the file's record buffer. Callers open the file first, either with the throwing
 * constructor or with OpenFile. Single-record reads go through ExecuteBtrieveGetOperation, which
 * loads the caller's buffer as the search key, runs one positioning call, then copies the found
 * record back or clears the object. GetList walks a key range, and the write and lock methods
 * reuse the file's current position. Every call stores its result in _btrStatus, which Save later
 * reads to choose between update and insert.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class CodeDALC : _BaseDALC
	{
		#region Constructors

		public CodeDALC()
		{
		}

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception: FileNotFoundException
		/// for a missing file, IOException carrying the status for any other failure.
		/// </summary>
		public CodeDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.NormalBufferedReadWrite, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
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

		#endregion

		#region File Management Methods

		public BtrStatus OpenFile(string datFileName,
			BtrFileMode accessMode = BtrFileMode.NormalBufferedReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
			string systemId = " ")
		{
			// Passes the caller's settings through and fills the eight trailing arguments with -1.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		#endregion

		#region Select/Get Methods

		/// <summary>
		/// Behaves exactly like Get: true only when GetEqual finds a match, and a match leaves
		/// commonObject filled with the stored record.
		/// </summary>
		public bool Exists(ref Code commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref Code commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		public BtrStatus GetEqual(ref Code commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref Code commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref Code commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref Code commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref Code commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref Code commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref Code commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// A keyNumber of -1 returns every record in key-0 order and ignores commonObject; 0, 1 and
		/// 2 return the run of records whose CodeCode, KindOfCode or TextCode matches the search
		/// object after trimming and upper-casing. Other non-negative keys throw only once a record
		/// has been reached; if the first positioning fails, the result is an empty list.
		/// </summary>
		public List<Code> GetList(Code commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var listToReturn = new List<Code>();
			bool doesApply;

			//determine start point for data retrieval based on keyNumber (-1 is 'All'), and start there
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// Only the keyed search needs a search object; it supplies both the start key and
				// the values to compare.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// Loading the search buffer lets GetGreaterOrEqual start at the first key at or
				// after the search value.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber); //jump to the first record we want; ~<=
			}
			while (_btrStatus == BtrStatus.Ok)
			{
				doesApply = true; //set to true by default
				// currentRecord is only used for field comparison; records added to the list are
				// fresh objects from GetRecordData.
				using (var currentRecord = new Code())
				{
					currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							listToReturn.Add(GetRecordData()); //copy it!
							break;
						case 0:
							if (currentRecord.CodeCode.Trim().ToUpper() == commonObject.CodeCode.Trim().ToUpper())
							{
								listToReturn.Add(GetRecordData()); //copy it!
							}
							else
							{
								doesApply = false;
							}
							break;
						case 1:
							if (currentRecord.KindOfCode.Trim().ToUpper() == commonObject.KindOfCode.Trim().ToUpper())
							{
								listToReturn.Add(GetRecordData()); //copy it!
							}
							else
							{
								doesApply = false;
							}
							break;
						// Key 2 also filters on KindOfCode unless the search KindOfCode is blank.
						// Example: searching TextCode "X" with KindOfCode "" accepts kinds "A" and
						// "B", while KindOfCode "A" rejects the "B" record.
						case 2:
							if (currentRecord.TextCode.Trim().ToUpper() == commonObject.TextCode.Trim().ToUpper())
							{
								if (currentRecord.KindOfCode.Trim().ToUpper() != commonObject.KindOfCode.Trim().ToUpper() &&
									commonObject.KindOfCode.Trim() != "")
								{
									doesApply = false;
								}
								else
								{
									listToReturn.Add(GetRecordData()); //copy it!
								}
							}
							else
							{
								doesApply = false;
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
				//get the next record
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
				// The first record that does not match is left out and ends the scan. Example, key
				// 1 with KindOfCode "AB": records "AB", "ab " and "AC" yield two entries, and "AC"
				// stops the loop. A failed fetch also ends it through the while condition.
				if ((_btrStatus == BtrStatus.Ok) && (doesApply == false))
				{
					break; //!doesApply
				}
			}

			return listToReturn;
		}

		public BtrStatus GetNext(ref Code commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref Code commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// With no bookmark set, the call returns InvalidRecordBTRCall and leaves commonObject
		/// untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref Code commonObject)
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
			_btrStatus = BtrStatus.InvalidRecordBTRCall;
			return _btrStatus;
		}

		public BtrStatus StepFirst(ref Code commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref Code commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref Code commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref Code commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion

		#region Data Retrieval Methods

		/// <summary>
		/// Builds a new Code from whatever record the file buffer holds now, so call it only right
		/// after a successful fetch.
		/// </summary>
		Code GetRecordData()
		{
			var recordData = new Code();
			recordData.tRecBuffer = _datFile.Record.ValueRaw; //copy it!
			return recordData;
		}

		BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Code commonObject, short keyNumber = 0)
		{
			// The caller's buffer supplies the key for the Get operations. The Step operations
			// move by physical position, and on success the buffer is overwritten anyway.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer; //copy it in!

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

			// On failure the object is cleared, so callers can't mistake the old search values for
			// a fetched record.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw; //copy it back out!
			}
			else
			{
				commonObject.tClearRec(); //clear if not found!
			}

			return _btrStatus;
		}

		#endregion

		#region Data Modification Methods

		/// <summary>
		/// Returns false both when no record matches under keyNumber and when the delete itself
		/// fails.
		/// </summary>
		public bool Delete(Code commonObject, short keyNumber = 0)
		{
			// A successful Exists positions the file on the matched record, which the following
			// DeleteLast call relies on.
			if (Exists(ref commonObject, keyNumber)) //exists will fill the buffer
			{
				_btrStatus = DeleteLast(); //so the buffer will be valid
				if (_btrStatus == BtrStatus.Ok)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		public BtrStatus Insert(ref Code commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// The copy is taken before Exists because GetEqual overwrites commonObject with the stored
		/// record, or clears it on a miss. The copy keeps the caller's values for the write, and
		/// Update writes at the position Exists just set.
		/// </summary>
		public bool InsertOrUpdate(Code commonObject, short keyNumber = 0)
		{
			var tempTransPrefObj = new Code();
			tempTransPrefObj.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				return Update(ref tempTransPrefObj) == BtrStatus.Ok;
			}
			return Insert(ref tempTransPrefObj) == BtrStatus.Ok;
		}

		public BtrStatus SaveAndLockMulti(Code commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		public BtrStatus SaveAndLockSingle(Code commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		public BtrStatus Update(ref Code commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The buffer is copied back only on success; on failure commonObject keeps the values
			// the caller passed.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Any lock type except Undefined, LockSingle or LockMulti throws before the file is
		/// touched.
		/// </summary>
		BtrStatus Save(Code commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			//If updating a curent record, no need to check for existance or lock
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The branch depends on the status left by the previous call on this instance. A
			// successful Get just before Save makes it update that record; a failed lookup, or any
			// other failed call, makes it insert.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					//if inserted, lock it as requested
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

		#region Explicit Record Locking Methods

		public bool LockMultiRecord(ref Code commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so on failure commonObject reflects
			// the file buffer as it now stands.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere raises RecordLockedException instead of returning false;
			// false covers other failures only.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Ok;
		}

		public bool LockSingleRecord(ref Code commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as the multi-record lock: contention throws, other failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Ok;
		}

		#endregion
	}
}
