/*
 * Provides record access for IbrLvl3 objects stored in a Btrieve-style DAT file, layered on
 * _BaseDALC, which holds the open _datFile and the shared _btrStatus. Each operation copies the
 * object's tRecBuffer into _datFile.Record.ValueRaw, runs one file call, then copies the buffer
 * back on success or clears the object on failure. Every call overwrites _btrStatus, and Save and
 * Delete rely on the status or position left by the call before them. GetList walks the file
 * through one key and collects the matching records.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class IbrLvl3DALC : _BaseDALC
	{
        #region Constructors
		public IbrLvl3DALC()
		{
		}
		
		/// <summary>
		/// Opens the file at once and turns any status other than Success into an exception, so a
		/// constructed instance always has an open file; FileNotFound becomes FileNotFoundException
		/// and every other failure an IOException carrying the status name.
		/// </summary>
		public IbrLvl3DALC(string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = default(BtrFileMode),
			int cacheTimeout = -1,
			string systemId = " ")
		{
		  OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
		  switch (_btrStatus)
		  {
			case BtrStatus.Success:
				break;
			case BtrStatus.FileNotFound:
				throw new System.IO.FileNotFoundException(@"Could not find DAT file.", datFileName);
			default:
				throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
		  }
		}
        #endregion Constructors

        #region Public Methods
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		   {
			// Forwards to the base overload with eight -1 arguments, and keeps the result in
			// _btrStatus so later calls see it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		   }

        #region Retrive methods
		/// <summary>
		/// Same lookup as Get, so on success the file is positioned on the found record and
		/// commonObject now holds its contents; on failure commonObject is cleared.
		/// </summary>
		public bool Exists(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		public BtrStatus GetEqual(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// keyNumber -1 returns every record read through key 0 and ignores commonObject, which may
		/// then be null; keyNumber 0 returns the run of records matching commonObject; any other
		/// non-negative key throws, but only once a first record has been read.
		/// </summary>
		public List<IbrLvl3> GetList(IbrLvl3 commonObject, short keyNumber)
		{
		  if (keyNumber < -1)
		  {
			throw new ArgumentOutOfRangeException("keyNumber");
		  }
		  List<IbrLvl3> list = new List<IbrLvl3>();

		  bool compareRecord = true;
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
			// The search object's buffer seeds the key value, so GetGreaterOrEqual starts at the
			// first record not below it in key order.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
		  }
		  while (_btrStatus == BtrStatus.Success && compareRecord)
		  {
			using (IbrLvl3 compareCommonObject = new IbrLvl3())
			{
			  compareCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			  switch (keyNumber)
			  {
                case -1:
				  list.Add(GetRecordData());
				  break;
				case 0:
                  // Matching trims and upper-cases both sides; a blank IncidentNumber or
                  // SequenceNumber in the search object matches anything, for example ORINumber
                  // "ab1" with blank incident collects every record whose ORINumber reads "AB1".
                  if (compareCommonObject.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper())
                  {
                    if ((compareCommonObject.IncidentNumber.Trim().ToUpper() != commonObject.IncidentNumber.Trim().ToUpper()) &&
                        !string.IsNullOrEmpty(commonObject.IncidentNumber.Trim()))
                    {
                      compareRecord = false;
                      // This break leaves only the switch, skipping list.Add; compareRecord false
                      // then ends the while loop at the first record that no longer matches.
                      break;
                    }
                    if ((compareCommonObject.SequenceNumber.Trim().ToUpper() != commonObject.SequenceNumber.Trim().ToUpper()) &&
                        !string.IsNullOrEmpty(commonObject.SequenceNumber.Trim()))
                    {
                      compareRecord = false;
                      break;
                    }
                    list.Add(GetRecordData());
                  }
                  else
                  {
                    compareRecord = false;
                  }
				  break;
				default:
				  throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
			  }
			}
			// Advances on the same key that started the walk, since -1 is not a real key and
			// stands for key 0.
			if (keyNumber == -1)
			{
			  _btrStatus = _datFile.GetNext(0);
			}
			else
			{
			  _btrStatus = _datFile.GetNext(keyNumber);
			}
		  }
		  return list;
        }

		public BtrStatus GetNext(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		public BtrStatus GoToBookMark(ref IbrLvl3 commonObject)
		{
		  // Without a bookmark, commonObject is left untouched and InvalidRecordAddress is
		  // returned, with no file call.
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
		  else
		  {
			_btrStatus = BtrStatus.InvalidRecordAddress;
			return _btrStatus;
		  }
		}

		public BtrStatus StepFirst(ref IbrLvl3 commonObject)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref IbrLvl3 commonObject)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref IbrLvl3 commonObject)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref IbrLvl3 commonObject)
		{
		  return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		#endregion Retrive Methods
        #region Retrive Support Methods
		/// <summary>
		/// Builds a fresh IbrLvl3 for each list entry so that later reads into _datFile.Record do
		/// not alter items already added.
		/// </summary>
		private IbrLvl3 GetRecordData()
		{
		  IbrLvl3 commonObject = new IbrLvl3();
		  commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		  return commonObject;
		}
           
		// Wrapper method for Btrieve get and step operations
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrLvl3 commonObject, short keyNumber = 0)
		{
		  // Get expects a record buffer to be populated with the key being searched on for GetEqual, GetGreater, GetGreaterOrEqual, GetNext, GetPrevious, etc
		  _datFile.Record.ValueRaw = commonObject.tRecBuffer;

		  // Step operations take no key, so keyNumber has no effect on them; an opcode not listed
		  // here runs no file call and returns whatever _btrStatus held before.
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
				default:
				break;
			}

			// On failure the caller's object is cleared rather than left with the search key, so a
			// failed lookup never looks like a found record.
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
        #endregion
        #region Delete Methods
		/// <summary>
		/// The delete runs only after GetEqual has succeeded and positioned the file on that
		/// record; a missing record returns false with no delete attempted.
		/// </summary>
		public bool Delete(IbrLvl3 commonObject, short keyNumber = 0)
		{
		  if (Exists(ref commonObject, keyNumber))
		  {
			_btrStatus = DeleteLast();
			if (_btrStatus == BtrStatus.Success)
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
        #endregion
        #region Insert Methods
		public BtrStatus Insert(ref IbrLvl3 commonObject)
		{
		  _datFile.Record.ValueRaw = commonObject.tRecBuffer;
		  _btrStatus = _datFile.InsertRecord();
		  if (_btrStatus == BtrStatus.Success)
		  {
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		  }
		  return _btrStatus;
		}

		public bool InsertOrUpdate(IbrLvl3 commonObject, short keyNumber = 0)
		{
		  //make copy of commonObject so that _datFile.Record.ValueRaw doesnt wipe out desired contents
		  IbrLvl3 copyCommonObject = new IbrLvl3();
		  copyCommonObject.tRecBuffer = commonObject.tRecBuffer;

		  // Exists overwrites or clears commonObject, so the copy keeps the caller's values; on
		  // success Update writes them over the record GetEqual just positioned on.
		  if (Exists(ref commonObject, keyNumber))
		  {
			return Update(ref copyCommonObject) == BtrStatus.Success;
		  }
		  else
		  {
			return Insert(ref copyCommonObject) == BtrStatus.Success;
		  }
		}
        #endregion
        #region Save Methods
		/// <summary>
		/// Uses LockMultiRecord after a successful insert; existing records are updated without
		/// locking.
		/// </summary>
		public BtrStatus SaveAndLockMulti(IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return Save(commonObject, keyNumber, BtrOpCode.LockAndGetFirst);
		}

		public BtrStatus SaveAndLockSingle(IbrLvl3 commonObject, short keyNumber = 0)
		{
		  return Save(commonObject, keyNumber, BtrOpCode.LockAndGetEqual);
		}

		public BtrStatus Update(ref IbrLvl3 commonObject)
		{
		  _datFile.Record.ValueRaw = commonObject.tRecBuffer;
		  // On success the buffer is copied back so the caller sees the record as stored.
		  _btrStatus = _datFile.UpdateRecord(-1);
		  if (_btrStatus == BtrStatus.Success)
		  {
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		  }
		  return _btrStatus;
		}

		private BtrStatus Save(IbrLvl3 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
		  if ((lockType != BtrOpCode.None) &&
			   (lockType != BtrOpCode.LockAndGetEqual) &&
			   (lockType != BtrOpCode.LockAndGetFirst))
		  {
			throw new ArgumentOutOfRangeException("lockType");
		  }

		  _datFile.Record.ValueRaw = commonObject.tRecBuffer;
		  // Chooses between update and insert from the status left by the previous call on this
		  // instance: after a successful GetEqual it updates, after a failed one it inserts.
		  if (_btrStatus == BtrStatus.Success)
		  {
			_btrStatus = _datFile.UpdateRecord(-1);
		  }
		  else
		  {
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
			  // Locks only newly inserted records; a failed lock does not change the returned
			  // value, which stays the insert status unless the lock throws.
			  switch (lockType)
			  {
				case BtrOpCode.LockAndGetEqual:
				  LockSingleRecord(ref commonObject, keyNumber);
				  break;
				case BtrOpCode.LockAndGetFirst:
				  LockMultiRecord(ref commonObject, keyNumber);
				  break;
			  }
			}
		  }
		  return _btrStatus;
		}

		public bool LockMultiRecord(ref IbrLvl3 commonObject, short keyNumber)
		{
		  _datFile.Record.ValueRaw = commonObject.tRecBuffer;
		  _btrStatus = _datFile.LockMultiRecord(keyNumber);
		  // The buffer is copied back even when the lock fails, so commonObject reflects whatever
		  // the file call left in the record.
		  commonObject.tRecBuffer = _datFile.Record.ValueRaw;

		  // A lock conflict reported by the base class is raised as RecordLockedException instead
		  // of returning false, so callers must catch it.
		  if (RecordWasLocked)
		  {
			throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
		  }
		  return (_btrStatus == BtrStatus.Success);
		}

		public bool LockSingleRecord(ref IbrLvl3 commonObject, short keyNumber)
		{
		  _datFile.Record.ValueRaw = commonObject.tRecBuffer;
		  _btrStatus = _datFile.LockSingleRecord(keyNumber);
		  commonObject.tRecBuffer = _datFile.Record.ValueRaw;

		  // Same conflict handling as LockMultiRecord: a record held elsewhere throws rather than
		  // returning false.
		  if (RecordWasLocked)
		  {
			throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
		  }
		  return (_btrStatus == BtrStatus.Success);
		}
        #endregion
        #endregion Public Methods
    }
}
