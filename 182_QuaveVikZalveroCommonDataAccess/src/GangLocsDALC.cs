/*
 * Reads and writes GangLocs records in one DAT file opened through the _BaseDALC base. Every call
 * copies the GangLocs raw buffer into the file's shared Record before the engine call, and copies
 * the result back afterwards. Each operation keeps its result in the inherited _btrStatus, and
 * later calls read it: Save chooses update or insert from whatever status the previous call left.
 * Most lookups take the caller's object, seed the key from its buffer, then overwrite it with the
 * found record or clear it on failure. GetList walks a key forward from a seek and gathers the
 * consecutive records whose key fields match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class GangLocsDALC : _BaseDALC
	{
		/// <summary>
		/// Opens nothing, so OpenFile has to succeed before any read or write on this instance.
		/// </summary>
		public GangLocsDALC()
		{
		}

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception. FileNotFound becomes
		/// FileNotFoundException naming the file, and any other non-NoError status becomes
		/// IOException carrying the status text.
		/// </summary>
		public GangLocsDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// Arguments are reordered here because OpenFile takes enableTimestamp before userId,
			// unlike this constructor.
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
					                      _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Returns the open status and also keeps it in _btrStatus, which Save reads later. The
		/// fixed numeric arguments go to the base unchanged.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
			bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 296,
				304, 308, -1, 315, 323, 327, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Same call as Get, so it also overwrites the given object with the stored record, or
		/// clears it when nothing matches.
		/// </summary>
		public bool Exists(ref GangLocs commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref GangLocs commonObject, short keyNumber = 0)
		{
			// Any status other than NoError, not-found included, gives false.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		public BtrStatus GetEqual(ref GangLocs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref GangLocs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref GangLocs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref GangLocs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref GangLocs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref GangLocs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref GangLocs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Keys 0 to 5 filter on their own fields, and -1 returns every record in key 0 order. The
		/// scan stops at the first record that fails the filter, so only one contiguous run on the
		/// key is returned.
		/// </summary>
		public List<GangLocs> GetList(GangLocs commonObject, short keyNumber)
		{
			if ((keyNumber < -1))
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var returnValue = new List<GangLocs>();
			var addToList = true;
			// The full scan never reads commonObject, so null is accepted only for key -1.
			if ((keyNumber == -1))
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if ((commonObject == null))
				{
					throw new ArgumentNullException("commonObject");
				}
				// Seeds the seek with the caller's buffer. For example, with key 1 and GangGUID
				// "abc", the scan starts at the first record whose key 1 is at or after the
				// caller's.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (((_btrStatus == BtrStatus.NoError)
			        && addToList))
			{
				// tmpRecord is used only to read the current record's fields; the list receives a
				// separate object built by GetRecordData.
				using (var tmpRecord = new GangLocs())
				{
					tmpRecord.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							returnValue.Add(GetRecordData());
							break;
						// Both sides are trimmed and upper-cased, so " abc " matches "ABC". The
						// break inside the if leaves only the switch. A mismatch sets addToList
						// false, and the loop exits after one more read.
						case 0:
							if ((tmpRecord.GangLocationGUID.Trim().ToUpper() ==
							     commonObject.GangLocationGUID.Trim().ToUpper()))
							{
								returnValue.Add(GetRecordData());
								break;
							}
							addToList = false;
							break;
						case 1:
							if ((tmpRecord.GangGUID.Trim().ToUpper() == commonObject.GangGUID.Trim().ToUpper()))
							{
								returnValue.Add(GetRecordData());
								break;
							}
							addToList = false;
							break;
						// The date must match. The time is compared only when the caller gave one,
						// so an empty time accepts every time on that date, while a given time
						// that differs ends the scan.
						case 2:
							if ((tmpRecord.ModifiedDate.Trim().ToUpper() ==
							     commonObject.ModifiedDate.Trim().ToUpper()))
							{
								if (((tmpRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
								     && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
								{
									addToList = false;
									break;
								}
								returnValue.Add(GetRecordData());
								break;
							}
							addToList = false;
							break;
						case 3:
							if ((tmpRecord.SiteNumber.Trim().ToUpper() == commonObject.SiteNumber.Trim().ToUpper()))
							{
								returnValue.Add(GetRecordData());
								break;
							}
							addToList = false;
							break;
						case 4:
							if ((tmpRecord.Location.Trim().ToUpper() == commonObject.Location.Trim().ToUpper()))
							{
								returnValue.Add(GetRecordData());
								break;
							}
							addToList = false;
							break;
						// The street name must match. Suffix, pre-direction and post-direction are
						// compared only when non-empty in commonObject. For example, name "MAIN"
						// with suffix "ST" ends the scan at a "MAIN AVE" record, while an empty
						// suffix accepts both.
						case 5:
							if ((tmpRecord.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper()))
							{
								if (((tmpRecord.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper()) &&
								     !String.IsNullOrEmpty(commonObject.StreetSuf.Trim())))
								{
									addToList = false;
									break;
								}
								if (((tmpRecord.StreetPreDir.Trim().ToUpper() !=
								      commonObject.StreetPreDir.Trim().ToUpper())
								     && !String.IsNullOrEmpty(commonObject.StreetPreDir.Trim())))
								{
									addToList = false;
									break;
								}
								if (((tmpRecord.StreetPostDir.Trim().ToUpper() !=
								      commonObject.StreetPostDir.Trim().ToUpper())
								     && !String.IsNullOrEmpty(commonObject.StreetPostDir.Trim())))
								{
									addToList = false;
									break;
								}
								returnValue.Add(GetRecordData());
								break;
							}
							addToList = false;
							break;
						// This throws only once the seek has found a record; if GetGreaterOrEqual
						// fails first, an empty list comes back.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
							                            keyNumber.ToString() + "]");
					}
				}

				// Key -1 continues on key 0 to match the GetFirst(0) that started it.
				if ((keyNumber == -1))
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return returnValue;
		}

		public BtrStatus GetNext(ref GangLocs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref GangLocs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// With no bookmark set, the result is BookmarkNotSet and commonObject is left untouched.
		/// Otherwise the bookmarked record is read with its key, and the object gets the record or
		/// is cleared on failure.
		/// </summary>
		public BtrStatus GoToBookMark(ref GangLocs commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if ((_btrStatus == BtrStatus.NoError))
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
		/// The step calls take no key, so the 0 passed here is not used.
		/// </summary>
		public BtrStatus StepFirst(ref GangLocs commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast(ref GangLocs commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext(ref GangLocs commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious(ref GangLocs commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Builds a new object each time so list entries do not share one buffer.
		/// </summary>
		private GangLocs GetRecordData()
		{
			var dataObject = new GangLocs();
			dataObject.tRecBuffer = _datFile.Record.ValueRaw;
			return dataObject;
		}

		/// <summary>
		/// The caller's buffer is loaded first because key-based gets take their key value from it.
		/// On NoError the found record is copied back; any other status clears the object.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GangLocs commonObject, short keyNumber = 0)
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
			if ((_btrStatus == BtrStatus.NoError))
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
		/// Exists writes the stored record into the caller's object, or clears it, before anything
		/// is deleted. DeleteLast runs only after that lookup succeeds.
		/// </summary>
		public bool Delete(GangLocs commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if ((_btrStatus == BtrStatus.NoError))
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

		public BtrStatus Insert(ref GangLocs commonObject)
		{
			// On success the caller's object is refreshed from Record; on failure it keeps what it
			// had.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if ((_btrStatus == BtrStatus.NoError))
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		public bool InsertOrUpdate(GangLocs commonObject, short keyNumber = 0)
		{
			// Exists overwrites the object it is given with the stored record, or clears it when no
			// match is found, so the lookup uses a copy and the caller's object is what gets written.
			var workingCommonObject = new GangLocs();
			workingCommonObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref workingCommonObject, keyNumber))
			{
				return (Update(ref commonObject) == BtrStatus.NoError);
			}
			else
			{
				// Insert is reached on any failed lookup, not only when no record matches.
				return (Insert(ref commonObject) == BtrStatus.NoError);
			}
		}

		/// <summary>
		/// Locking happens only when Save takes the insert path.
		/// </summary>
		public BtrStatus SaveAndLockMulti(GangLocs commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetDirectandLockMulti);
		}

		public BtrStatus SaveAndLockSingle(GangLocs commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetDirectandLockSingle);
		}

		public BtrStatus Update(ref GangLocs commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if ((_btrStatus == BtrStatus.NoError))
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		private BtrStatus Save(GangLocs commonObject, short keyNumber = 0,
			BtrOpCode lockType = BtrOpCode.WhateverCallerWants)
		{
			// WhateverCallerWants is accepted but locks nothing after an insert.
			if (((lockType != BtrOpCode.WhateverCallerWants) &&
			     (lockType != BtrOpCode.GetDirectandLockSingle) && (lockType != BtrOpCode.GetDirectandLockMulti)))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice depends on the status left by the previous operation on this instance:
			// after a successful get it updates, otherwise it inserts. Callers have to run the
			// right lookup just before calling.
			if ((_btrStatus == BtrStatus.NoError))
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				// Lock failures surface from the lock methods as a RecordLockedException, while
				// the returned status still reflects the insert.
				if ((_btrStatus == BtrStatus.NoError))
				{
					switch (lockType)
					{
						case BtrOpCode.GetDirectandLockSingle:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetDirectandLockMulti:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		public bool LockMultiRecord(ref GangLocs commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whether or not the lock succeeded.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere raises an exception instead of returning false; false means
			// some other non-NoError status.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.NoError);
		}

		public bool LockSingleRecord(ref GangLocs commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as the multi-record lock: a record held elsewhere throws, and other
			// failures return false.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}
	}
}
