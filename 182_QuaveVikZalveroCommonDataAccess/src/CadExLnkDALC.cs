/*
 * Reads and writes CadExLnk records in a Btrieve-style DAT file through the _datFile handle and
 * _btrStatus field inherited from _BaseDALC. Most calls copy the caller's tRecBuffer into
 * _datFile.Record as key or data, run one file operation and store its status in _btrStatus. On
 * success the record is copied back to the caller; for reads, a failure clears the caller's
 * record. The file keeps a current position, so order matters: Delete, Update and Save act on the
 * record last reached by a get, lock or Exists call. GetList walks one key and collects
 * consecutive matching records into new objects.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  
  public  class CadExLnkDALC : _BaseDALC
  {
    public CadExLnkDALC()
    {}

    /// <summary>
    /// Opens the file at construction and turns any status other than Okay into an exception, so a
    /// constructed instance has an open file; the parameterless constructor leaves opening to a
    /// later OpenFile call.
    /// </summary>
    public CadExLnkDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                        string systemId = " ")
    {
        OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
        switch (_btrStatus)
        {
            case BtrStatus.Okay:
                break;
            case BtrStatus.FileNotFound:
                throw new FileNotFoundException("Could not find DAT file.", datFileName);
            default:
                throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
        }
    }

    /// <summary>
    /// Returns the open status as well as storing it in _btrStatus, so callers of the parameterless
    /// constructor must check it themselves.
    /// </summary>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                              string systemId = " ")
    {
        _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 16, 24, 30);

        return _btrStatus;
    }


    /// <summary>
    /// Like Get, this overwrites commonObject's buffer with the stored record when found and clears
    /// it when not, so callers lose their search values either way.
    /// </summary>
    public bool Exists(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return Get(ref commonObject, keyNumber);
    }

    public bool Get(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
    }

    /// <summary>
    /// The key fields of commonObject select the record under index keyNumber, and the same buffer
    /// receives the result.
    /// </summary>
    public BtrStatus GetEqual(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
    }

    public BtrStatus GetFirst(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreater(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreaterOrEqual(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqual, ref commonObject, keyNumber);
    }

    public BtrStatus GetLast(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
    }

    public BtrStatus GetLess(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber);
    }

    public BtrStatus GetLessOrEqual(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber);
    }

    

    /// <summary>
    /// keyNumber -1 means read every record in key-0 order with no filter, and commonObject may
    /// then be null. For keys 0 to 2, commonObject supplies the search values and must not be null.
    /// Any other non-negative key throws only once a first record is found; otherwise an empty list
    /// is returned. Values below -1 throw at once.
    /// </summary>
    public List<CadExLnk> GetList(CadExLnk commonObject, short keyNumber)
    {
        if (keyNumber < -1)
        {
            throw new ArgumentOutOfRangeException("keyNumber");
        }

        var records = new List<CadExLnk>();
        bool keepGoing = true;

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
            // Positions on the first record at or after the search key; if none exists the loop
            // body never runs and the list comes back empty.
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
        }

        
        // The scan stops at the first non-matching record rather than skipping it, which relies on
        // matching records being adjacent in key order.
        while (_btrStatus == BtrStatus.Okay && keepGoing)
        {
            // sentinel only views the current record for comparison; each kept record is copied
            // into its own object by GetRecordData.
            using (var sentinel = new CadExLnk())
            {
                sentinel.tRecBuffer = _datFile.Record.ValueRaw;

                switch (keyNumber)
                {
                    case -1:
                        records.Add(GetRecordData());
                        break;
                    // Key 0 needs CallNum to match after trimming and upper-casing, and each
                    // further field is compared only when the filter's value is not blank. For
                    // example, a filter with CallNum "a1 " and only CreatedDate set keeps every
                    // following "A1" record with that date and stops at the first record whose
                    // date or CallNum differs.
                    case 0:
                          if (sentinel.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                          {
                                if (sentinel.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
                                {
                                    keepGoing = false;
                                    // This break leaves the switch, not the loop; clearing
                                    // keepGoing is what ends the scan.
                                    break;
                                }

                                if (sentinel.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if (sentinel.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if (sentinel.CreatedID.Trim().ToUpper() != commonObject.CreatedID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedID.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if (sentinel.EntityType.Trim().ToUpper() != commonObject.EntityType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EntityType.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if (sentinel.API.Trim().ToUpper() != commonObject.API.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.API.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }
                                records.Add(GetRecordData());
                          }
                          else
                          {
                                keepGoing = false;
                          }
                          break;
                    // Key 1 matches on ExternalGUID alone, with the same trim and case rules.
                    case 1:
                          if (sentinel.ExternalGUID.Trim().ToUpper() == commonObject.ExternalGUID.Trim().ToUpper())
                          {
                                records.Add(GetRecordData());
                          }
                          else
                          {
                                keepGoing = false;
                          }
                          break;
                    // Key 2 applies the key-0 checks without EntityType and API.
                    case 2:
                          if (sentinel.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                          {
                                if (sentinel.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if (sentinel.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if (sentinel.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }

                                if (sentinel.CreatedID.Trim().ToUpper() != commonObject.CreatedID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedID.Trim()))
                                {
                                    keepGoing = false;
                                    break;
                                }
                                
                                records.Add(GetRecordData());
                          }
                          else
                          {
                                keepGoing = false;
                          }
                       
                          break;
                    default:
                          throw new ArgumentException(String.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber));
                }
            }
            // GetNext uses the same key that positioned the scan so records follow that key's
            // order; the unfiltered scan uses key 0.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetNext(0);
            }
            else
            {
                _btrStatus = _datFile.GetNext(keyNumber);
            }
      }
        return records;
    }

    // Get next record pointed to by cursor under index keyNumber.
    public BtrStatus GetNext(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, keyNumber);
    }

    // Get previous record pointed to by cursor under index keyNumber
    public BtrStatus GetPrevious(ref CadExLnk commonObject, short keyNumber = 0)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.Previous, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Reads the bookmarked record back through the bookmark and the key stored with it. If no
    /// bookmark is set, the status becomes InvalidPositioning and commonObject is left untouched.
    /// </summary>
    public BtrStatus GoToBookMark(ref CadExLnk commonObject)
    {
        if (_datFile.BookmarkIsSet)
        {
            _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        _btrStatus = BtrStatus.InvalidPositioning;
        return _btrStatus;
    }

    /// <summary>
    /// Step operations take no key, so these read records in file order instead of index order.
    /// </summary>
    public BtrStatus StepFirst(ref CadExLnk commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    public BtrStatus StepLast(ref CadExLnk commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    public BtrStatus StepNext(ref CadExLnk commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    public BtrStatus StepPrevious(ref CadExLnk commonObject)
    {
        return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    /// <summary>
    /// Builds a fresh object for each record so entries in GetList do not share one object with the
    /// sentinel or with each other.
    /// </summary>
    private CadExLnk GetRecordData()
    {
        var returnObject = new CadExLnk();
        returnObject.tRecBuffer = _datFile.Record.ValueRaw;
        return returnObject;
    }

	/// <summary>
	/// Shared path for every keyed and step read. The caller's buffer is loaded first because keyed
	/// reads take their search key from it, and on failure tClearRec leaves no earlier data in
	/// commonObject.
	/// </summary>
	private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CadExLnk commonObject, short keyNumber = 0)
	{
		_datFile.Record.ValueRaw = commonObject.tRecBuffer;

		switch (operation)
		{
			case BtrOpCode.Equal:
				_btrStatus = _datFile.GetEqual(keyNumber);
				break;
			case BtrOpCode.First:
				_btrStatus = _datFile.GetFirst(keyNumber);
				break;
			case BtrOpCode.Greater:
				_btrStatus = _datFile.GetGreater(keyNumber);
				break;
			case BtrOpCode.GreaterOrEqual:
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				break;
			case BtrOpCode.Last:
				_btrStatus = _datFile.GetLast(keyNumber);
				break;
			case BtrOpCode.Less:
				_btrStatus = _datFile.GetLess(keyNumber);
				break;
			case BtrOpCode.LessOrEqual:
				_btrStatus = _datFile.GetLessOrEqual(keyNumber);
				break;
			case BtrOpCode.Next:
				_btrStatus = _datFile.GetNext(keyNumber);
				break;
			case BtrOpCode.Previous:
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

        if (_btrStatus == BtrStatus.Okay)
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
    /// Exists positions the file on the matching record, and DeleteLast is reached only then. False
    /// comes back both when no record matches and when the delete fails. commonObject is changed by
    /// Exists as a side effect.
    /// </summary>
    public bool Delete(CadExLnk commonObject, short keyNumber = 0)
    {
        if (Exists(ref commonObject, keyNumber))
        {
            _btrStatus = DeleteLast();
            if (_btrStatus == BtrStatus.Okay)
            {
                return true;
            }

            return false;
        }
      
        return false;
    }

    public BtrStatus Insert(ref CadExLnk commonObject)
    {
        // After a successful insert the buffer is copied back, so the caller holds the record as
        // the file now has it.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Okay)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }

        return _btrStatus;
    }

    public bool InsertOrUpdate(CadExLnk commonObject, short keyNumber = 0)
    {
        // tempObject is loaded from the caller's buffer before Exists runs, because Exists
        // rewrites or clears commonObject's buffer; the write then uses tempObject. Update relies
        // on Exists having positioned the file on the stored record.
        var tempObject = new CadExLnk {tRecBuffer = commonObject.tRecBuffer};

        if (Exists(ref commonObject, keyNumber))
        {
            return Update(ref tempObject) == BtrStatus.Okay;
        }

        return Insert(ref tempObject) == BtrStatus.Okay;
    }

    public BtrStatus SaveAndLockMulti(CadExLnk commonObject, short keyNumber = 0)
    {
        return Save(commonObject, keyNumber, BtrOpCode.GetMulti);
    }

    public BtrStatus SaveAndLockSingle(CadExLnk commonObject, short keyNumber = 0)
    {
        return Save(commonObject, keyNumber, BtrOpCode.GetSingle);
    }

    /// <summary>
    /// Updates whatever record the file is currently positioned on, so a successful get or lock
    /// under the same handle should come first.
    /// </summary>
    public BtrStatus Update(ref CadExLnk commonObject)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.UpdateRecord();
        if (_btrStatus == BtrStatus.Okay)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }

        return _btrStatus;
    }


    /// <summary>
    /// Chooses update or insert from the status left by the previous operation. Okay means a record
    /// was just read or locked and is overwritten; any other status inserts. A lock is taken only
    /// after a successful insert, never after an update, and keyNumber is used only for that lock.
    /// </summary>
    private BtrStatus Save(CadExLnk commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
    {
        // Only None, GetSingle and GetMulti are accepted as lock kinds.
        if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetSingle && lockType != BtrOpCode.GetMulti)
        {
            throw new ArgumentOutOfRangeException("lockType");
        }

        _datFile.Record.ValueRaw = commonObject.tRecBuffer;

        if (_btrStatus == BtrStatus.Okay)
        {
            _btrStatus = _datFile.UpdateRecord();
        }
        else
        {
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
            {
                switch (lockType)
                {
                    case BtrOpCode.GetSingle:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.GetMulti:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                }
            }
        }

        return _btrStatus;
    }
    
    /// <summary>
    /// The buffer is copied back whatever the status. When RecordWasLocked is true, a
    /// RecordLockedException is thrown instead of returning. Other failures return false.
    /// </summary>
    public bool LockMultiRecord(ref CadExLnk commonObject, short keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockMultiRecord(keyNumber);
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

        if (RecordWasLocked)
        {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
        }
        return _btrStatus == BtrStatus.Okay;
    }

    /// <summary>
    /// Same flow as LockMultiRecord, with a single-record lock.
    /// </summary>
    public bool LockSingleRecord(ref CadExLnk commonObject, short keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockSingleRecord(keyNumber);
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

        if (RecordWasLocked)
        {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
        }
        return _btrStatus == BtrStatus.Okay;
    }
  }
}
