/*
 * Wraps one record-file handle from the base class so callers can read, search, insert, update,
 * delete and lock DVSA12 records. Every operation copies the object's raw buffer into the file's
 * record buffer, makes one call on the file, and copies the buffer back on success. Every
 * operation also stores its result in the shared `_btrStatus`. `Save` branches on that stored
 * status, so what it does depends on the call made before it. The file must be opened, either
 * through the constructor with a file name or through `OpenFile`, before any other method is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class DVSA12DALC : _BaseDALC
	{
		public DVSA12DALC()
		:base()
		{ }
		
		/// <summary>
		/// Opens the file at once and turns a failed open into an exception. A missing file raises
		/// FileNotFoundException, and any other status except Success raises IOException with that
		/// status in the message.
		/// </summary>
		public DVSA12DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");

				case BtrStatus.Success:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Delegates to the base overload with this record type's fixed numeric arguments and
			// keeps the result in `_btrStatus` for later calls to read.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 71, 79, 83, -1, 90, 98, 102, -1);
			return _btrStatus;
		}
		/// <summary>
		/// Same result as `Get`. On a miss the caller's object is cleared, and on a hit it is
		/// overwritten with the stored record.
		/// </summary>
		public bool Exists(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}
		public bool Get(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}
		public BtrStatus GetEqual(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		public BtrStatus GetFirst(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreater(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreaterOrEqual(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		public BtrStatus GetLast(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		public BtrStatus GetLess(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		public BtrStatus GetLessOrEqual(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Collects the consecutive records whose key field matches `commonObject`, compared after
		/// trimming and upper-casing. For example, key 1 with DVSANumber " ab1" matches stored "AB1
		/// ". A key number of -1 returns every record in key 0 order and ignores `commonObject`,
		/// which may then be null.
		/// </summary>
		public List<DVSA12> GetList(DVSA12 commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			var keyMatch = true;
			var retList = new List<DVSA12>();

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
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// The object's buffer supplies the search key, so the scan starts at the first
				// record whose key is at or after it. If no such record exists, the loop never
				// runs and the list is empty.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while(_btrStatus == BtrStatus.Success)
			{
				// `tmpObject` is only used to read the current record's fields for comparison. The
				// list gets a separate copy from `GetRecordData`.
				using(var tmpObject = new DVSA12())
				{
					tmpObject.tRecBuffer = _datFile.Record.ValueRaw;
				
					switch (keyNumber)
					{
						case -1:
                            retList.Add(GetRecordData());
                            break;
						
						case 0:
							if (tmpObject.DVSAWeaponID.Trim().ToUpper() == commonObject.DVSAWeaponID.Trim().ToUpper())
							{
                                retList.Add(GetRecordData());
                            }
                            else
							{
								keyMatch = false;
							}
							break;
						
						case 1:
							if (tmpObject.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
							{
                                retList.Add(GetRecordData());
                            }
                            else
							{
								keyMatch = false;
							}
							break;
						
						case 2:
							if (tmpObject.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
							{
								// An empty SSN in `commonObject` acts as a wildcard. A non-empty
								// SSN that differs ends the scan. This `break` leaves only the
								// switch, and `keyMatch` then stops the loop.
								if (tmpObject.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SSN.Trim()))
								{
									keyMatch = false;
									break;
                                }

                                retList.Add(GetRecordData());
                            }
                            else
							{
								keyMatch = false;
							}
							break;
						
						case 3:
							if (tmpObject.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
							{
								if (tmpObject.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SSN.Trim()))
								{
									keyMatch = false;
									break;
								}
								// WeaponType follows the same wildcard rule as SSN. With key 3, a
								// record is added only if DVSANumber matches and each non-empty
								// filter also matches.
								if (tmpObject.WeaponType.Trim().ToUpper() != commonObject.WeaponType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.WeaponType.Trim()))
								{
									keyMatch = false;
									break;
                                }

                                retList.Add(GetRecordData());
                            }
                            else
							{
								keyMatch = false;
							}                            
                            break;
						// A key number above 3 is rejected only after a record has been found. If
						// positioning fails first, the method returns an empty list instead.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				if(keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}

				// The scan continues only while the move succeeds and the record just read
				// matched. The first mismatch or the end of the file stops it.
				if(_btrStatus == BtrStatus.Success)
				{
					if(keyMatch == true)
					{
						continue;
					}
				}

				break;
			}
			return retList;
		}
		public BtrStatus GetNext(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		public BtrStatus GetPrevious(ref DVSA12 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		public BtrStatus GoToBookMark(ref DVSA12 commonObject)
		{
			// The bookmark and its key are held on the file object. If none is set, the caller's
			// object is left as it was and InvalidRecordAddress is returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.InvalidRecordAddress;
			return _btrStatus;
		}
		public BtrStatus StepFirst(ref DVSA12 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}
		public BtrStatus StepLast(ref DVSA12 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		public BtrStatus StepNext(ref DVSA12 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		public BtrStatus StepPrevious(ref DVSA12 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		/// <summary>
		/// Builds a new object from the file's current record buffer, so each list entry gets its
		/// own copy.
		/// </summary>
		private DVSA12 GetRecordData()
		{
			var commonObject = new DVSA12();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
		}
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA12 commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because the keyed Get operations read their
			// search key from it. The Step operations ignore `keyNumber`.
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
			
			// On failure the object is cleared, so callers cannot mistake stale data for a found
			// record.
			if (_btrStatus == BtrStatus.Success)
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
		/// `Exists` positions the file on the matching record, and `DeleteLast` then acts on that
		/// position. If no record matches, the method returns false and deletes nothing.
		/// </summary>
		public bool Delete(DVSA12 commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
			    _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Success);
            }
			return false;
		}
		public BtrStatus Insert(ref DVSA12 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		public bool InsertOrUpdate(DVSA12 commonObject, short keyNumber = 0)
		{
			// The caller's values are copied before `Exists` runs, because `Exists` overwrites
			// `commonObject` with the stored record or clears it. `internalObject` keeps the new
			// values for the update or insert.
			var internalObject = new DVSA12();
			internalObject.tRecBuffer = commonObject.tRecBuffer;
			
			if (Exists(ref commonObject, keyNumber)) 
			{
				return (Update(ref internalObject) == BtrStatus.Success);
			}
			return (Insert(ref internalObject) == BtrStatus.Success);
		}
		public BtrStatus SaveAndLockMulti(DVSA12 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
		}
		public BtrStatus SaveAndLockSingle(DVSA12 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
		}
		public BtrStatus Update(ref DVSA12 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Writes the buffer over the record the file is currently positioned on, so a
			// successful Get of that record should come first.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		private BtrStatus Save(DVSA12 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only the no-lock and the two no-wait lock codes are accepted.
			if (!(lockType == BtrOpCode.None || lockType == BtrOpCode.SingleNoWaitLock || lockType == BtrOpCode.MultiNoWaitLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The branch depends on the status left by the previous operation. After a successful
			// lookup, the current record is updated in place. After a failed one, a new record is
			// inserted, and a lock is requested only after that insert.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					switch(lockType)
					{
						case BtrOpCode.SingleNoWaitLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						
						case BtrOpCode.MultiNoWaitLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}
		public bool LockMultiRecord(ref DVSA12 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// The buffer is copied back whatever the status. If the record is held elsewhere,
			// `RecordWasLocked` turns the condition into a RecordLockedException rather than a
			// false return.
			_btrStatus =_datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Success;
		}
		public bool LockSingleRecord(ref DVSA12 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// This is the single-record variant with the same buffer handling and lock-conflict
			// exception as `LockMultiRecord`.
			_btrStatus =_datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Success;
		}
    }
}
