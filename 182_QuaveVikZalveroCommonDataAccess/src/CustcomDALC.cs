using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  public class CustcomDALC: _BaseDALC
  {
    /// <summary>
    /// Create a new access object with no persistence.  You must manually open and close the DAT file.
    /// </summary>
    public CustcomDALC()
    {
    }

    /// <summary>
    /// Create a new access object allowing the Record Manager ISAM calls to manage the persistence of the
    /// DAT file.
    /// </summary>
    /// <param name="datFileName">File name and/or path of the DAT file to open.</param>
    /// <param name="userId">User ID for State-monitoring purposes.</param>
    /// <param name="enableTimestamp">Enables state-monitoring functions.</param>
    /// <param name="accessMode">Access mode to open the DAT file.  The access mode must always be specified as ReadWrite or higher.</param>
    /// <param name="cacheTimeout">The amount of time since the DAT file was accessed for the DAT to timeout and be closed on demand.</param>
    public CustcomDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, string systemId = " ")
    {
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId); // Open the file.
      // A failed open becomes an exception, so a constructed object always has its file open. A
      // missing file gives FileNotFoundException, and every other non-Ok status gives IOException
      // carrying that status.
      switch (_btrStatus)                                          // And determine if things were all ok.
      {
        case BtrStatus.Ok: break;
        case BtrStatus.FileNotFound: throw new FileNotFoundException("Could not find DAT file.", datFileName);
        default: throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
      }
    }

    /// <summary>
    /// Opens and connects the common object data file.
    /// </summary>
    /// <param name="datFileName">The fully qualified path to the data file to use.</param>
    public new BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
      _btrStatus = base.OpenFile(
        datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,       // Essential components configuring the DAT to be opened.
        21, 29,
        33, -1,
        40, 48,
        52, -1
      );
      return _btrStatus;
    }

        /// <summary>
        /// Checks if the specified record exists in the DAT file as determined by the values of the specified record.
        /// The calling Object's current buffer will NOT be changed.
        /// </summary>
        /// <param name="commonObject">The record to search on.</param>
        /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
        /// <returns>True when the record can be found.  Otherwise false.</returns>
        public bool Exists(ref Custcom commonObject, Int16 keyNumber = 0)
        {
          // This runs a full GetEqual, so commonObject is overwritten by the found record or
          // cleared when none matches.
          return Get(ref commonObject, keyNumber);
        }

    /// <summary>
    /// Gets the specified record from the DAT file as determined by the values of the specified record.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>True when the record can be found.  Otherwise false.</returns>
    public bool Get(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      // Every non-Ok status, including errors other than not found, is reported as false. Call
      // GetEqual when the status itself matters.
      return ((GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok) ? true : false);
    }

    /// <summary>
    /// Performs a get operation for the specified record from the DAT file as determined by the values
    /// of the specified record.  The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Returns any other errors.</returns>
    public BtrStatus GetEqual(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Fetches the FIRST record in the DAT file for the specified key number.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Ok when the record can be found.  Otherwise the error encountered.</returns>
    public BtrStatus GetFirst(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Fetches a record in the DAT file for the greater than the one specified for the specified key number.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Ok when the record can be found.  Otherwise the error encountered.</returns>
    public BtrStatus GetGreater(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Fetches a record in the DAT file for a record that is greater or equal based upon the one specified
    /// for the specified key number. The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Ok when the record can be found.  Otherwise the error encountered.</returns>
    public BtrStatus GetGreaterOrEqual(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Fetches the LAST record in the DAT file for the specified key number.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Ok when the record can be found.  Otherwise the error encountered.</returns>
    public BtrStatus GetLast(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Fetches a record in the DAT file for a record that is less than the one specified for the specified key number.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Ok when the record can be found.  Otherwise the error encountered.</returns>
    public BtrStatus GetLess(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Fetches a record in the DAT file for a record that is less or equal to the one specified for the
    /// specified key number.  The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Ok when the record can be found.  Otherwise the error encountered.</returns>
    public BtrStatus GetLessOrEqual(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The key to filter on.</param>
    /// <returns>An empty list if there are no matches.  Otherwise returns matched items.</returns>
    /// <exception cref="ArgumentException">The specifed keyNumber specified is not supported on this DAT file.</exception>
    public List<Custcom> GetList(Custcom commonObject, Int16 keyNumber)
    {
      // -1 lists every record with no filter, and commonObject may be null only in that case.
      // Values below -1 are rejected here, and values above 0 are rejected inside the loop.
      if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

      List<Custcom> result = new List<Custcom>();

      bool       doAdd = true;
      if (keyNumber == -1)
      {
        _btrStatus = _datFile.GetFirst();
      }
      else if (commonObject == null)
      {
        throw new ArgumentNullException("commonObject");
      }
      else
      {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;         // Set our filter record.
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);   // Start at the first match based on key and filter.
      }
      while (_btrStatus == BtrStatus.Ok && doAdd == true) // Run as long as we haven't reached the end of the file and found a match
      {
        using (Custcom dbRecord = new Custcom())
        {
          dbRecord.tRecBuffer = _datFile.Record.ValueRaw;
          switch (keyNumber)
          {
            case -1:
            {
              result.Add(GetRecordData());
              break;
            }
            // Key 0 relies on records sorted by CustID. The scan starts at the first key greater
            // than or equal to the filter and stops at the first record whose CustID differs,
            // compared trimmed and upper-cased, so "ab " matches "AB".
            case 0:
            {                                 
              if (dbRecord.CustID.Trim().ToUpper() == commonObject.CustID.Trim().ToUpper())
              {
                // A blank CustExt, CreatedDate or CreatedTime in the filter acts as a wildcard. A
                // non-blank one that differs ends the whole scan rather than skipping the record,
                // so matches after it are not listed. The inner break only leaves the switch;
                // doAdd ends the loop.
                if(dbRecord.CustExt.Trim().ToUpper() != commonObject.CustExt.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.CustExt.Trim()) == false)
                {
                  doAdd = false;
                  break;
                }
                if(dbRecord.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.CreatedDate.Trim()) == false)
                {
                  doAdd = false;
                  break;
                }
                if(dbRecord.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.CreatedTime.Trim()) == false)
                {
                  doAdd = false;
                  break;
                }
              
                result.Add(GetRecordData());
              }
              else
              {
                doAdd = false;
                break;
              }
              break;
            }
                      
            // This throws only once a first record has been read. If GetGreaterOrEqual finds
            // nothing, an unsupported key returns an empty list without an exception.
            default:
            {
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
            }
          }
        }
        // Unfiltered listing steps with GetNext without a key number, while filtered listing keeps
        // following the key used to start.
        if (keyNumber == -1)
        {
          _btrStatus = _datFile.GetNext();
        }
        else
        {
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }
      return result;
    }

    /// <summary>
    /// Performs a get operation for the next record from the DAT file based on the specified key.
    /// The "NEXT" record is considered to be the one after the current record based on key order.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Returns any other errors.</returns>
    public BtrStatus GetNext(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Performs a get operation for the previous record from the DAT file based on the specified key.
    /// The "PREVIOUS" record is considered to be the one before the current record based on key order.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Returns any other errors.</returns>
    public BtrStatus GetPrevious(ref Custcom commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Fetches the record identified by the CommonObject's internally saved bookmark.  This is the Btrieve 9 way of 
    /// returning to a saved position without performing a costly search.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <returns>The Btrieve error encountered or none.</returns>
    public BtrStatus GoToBookMark(ref Custcom commonObject)
    {
      // With no bookmark set, InvalidPosition is returned without touching the file or
      // commonObject. A failed jump clears commonObject, the same as the other gets.
      if (_datFile.BookmarkIsSet)
      {
        // The stored bookmark key is passed back so later GetNext or GetPrevious calls follow the
        // same index the bookmark was taken on.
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
      _btrStatus = BtrStatus.InvalidPosition;
      return _btrStatus;
    }

    /// <summary>
    /// Performs a step operation for the first record from the DAT file and does not use any index.  Generally
    /// this is the very first record from the DAT file in the order in which it was added.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <returns>Returns any other errors.</returns>
    public BtrStatus StepFirst(ref Custcom commonObject)
    {
      // Step operations ignore every index, so keyNumber is not passed on.
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    /// <summary>
    /// Performs a step operation for the last record from the DAT file and does not use any index.  Generally
    /// this is the very last record from the DAT file in the order in which it was added.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <returns>Returns any other errors.</returns>
    public BtrStatus StepLast(ref Custcom commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    /// <summary>
    /// Performs a step operation for the next record from the DAT file and does not use any index.  Generally
    /// this is the very next record from the DAT file in the order in which it was added.
    /// The "NEXT" record is considered to be the one after the current record based on the position of the last
    /// operation.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <returns>Returns any other errors.</returns>
    public BtrStatus StepNext(ref Custcom commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    /// <summary>
    /// Performs a step operation for the previous record from the DAT file and does not use any index.
    /// The "PREVIOUS" record is considered to be the one before the current record based on the position of the last
    /// operation.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <returns>Returns any other errors.</returns>
    public BtrStatus StepPrevious(ref Custcom commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    /// <summary>
    /// Retrieves the data at the current DAT position and builds an instance out of the information.
    /// </summary>
    /// <returns>A disposable CommonObject.</returns>
    private Custcom GetRecordData()
    {
      Custcom dbRecord = new Custcom();
      dbRecord.tRecBuffer = _datFile.Record.ValueRaw;
      return dbRecord;
    }

    /// <summary>
    /// Executes the actual steps of getting a record and filling our database object.
    /// </summary>
    /// <param name="operation">The operation to run.</param>
    /// <param name="commonObject">The record to search on.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Whatever the DAT file read operation returned.</returns>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Custcom commonObject, Int16 keyNumber = 0)
    {
      // The record buffer is loaded first because the key-based gets take their search values from
      // it. The Step operations ignore keyNumber and the buffer contents.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      switch (operation)
      {
        case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
        case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
        case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
        case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
        case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
        case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
        case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
        case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
        case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
        case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
        case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
        case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
        case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
      }
      // On any non-Ok status the caller's object is cleared, so a failed get never leaves stale
      // field values behind.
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
    /// <summary>
    /// Deletes the specified record in this Common Object's DAT file if the specified record exists.
    /// This function will look up the record first to ensure it exists and is current prior to 
    /// attempting to delete it from the DAT.
    /// </summary>
    /// <param name="commonObject">The record to lookup.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>True when the record was found and deleted successfully.  Otherwise false.</returns>
    public bool Delete(Custcom commonObject, Int16 keyNumber = 0)
    {
      // DeleteLast removes the record the lookup just positioned on. Running it without a
      // successful lookup first would act on whatever position an earlier call left.
      if (Exists(ref commonObject, keyNumber))
      {
        _btrStatus = DeleteLast();
        if (_btrStatus == BtrStatus.Ok)
        {
          return true;
        }
        return false;
      }
      return false;
    }

    /// <summary>
    /// Inserts a new Custcom record to the DAT file. 
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <returns>Other errors encountered.</returns>
    public BtrStatus Insert(ref Custcom commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.InsertRecord();
      // On failure the caller's object keeps its own data and is not cleared, unlike the get
      // operations. On success it receives the buffer as the record manager returned it.
      if (_btrStatus == BtrStatus.Ok)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }

    /// <summary>
    /// Performs either an update or insert on the implied DAT file depending on the existence of the record.
    /// </summary>
    /// <param name="commonObject">The record to update or insert.</param>
    /// <returns>True if the upsert was was successful otherwise false.</returns>
    public bool InsertOrUpdate(Custcom commonObject, Int16 keyNumber = 0)
    {
      // Exists takes commonObject by ref and rewrites it: with the stored record on a match, or
      // with a cleared record on a miss. The copy keeps the caller's data intact for the save that
      // follows.
      Custcom copyObject = new Custcom();
      copyObject.tRecBuffer = commonObject.tRecBuffer;

      // A successful lookup leaves the file positioned on the found record, and Update writes to
      // that position, so the lookup must come right before the save.
      if (Exists(ref commonObject, keyNumber))
      {
        return ((Update(ref copyObject) == BtrStatus.Ok) ? true : false);
      }
      else
      {
        return ((Insert(ref copyObject) == BtrStatus.Ok) ? true : false);
      }
    }

    /// <summary>
    /// Wrapper to Save(Custcom commonObject, Int16 keyNumber, BtrOpCode lockType) with a multi lock.
    /// </summary>
    /// <param name="commonObject">The record to save.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Returns any other errors.</returns>
    public BtrStatus SaveAndLockMulti(Custcom commonObject, Int16 keyNumber = 0)
    {
      // Passes the multi lock code, which Save applies only when it inserts.
      return ( Save(commonObject, keyNumber, BtrOpCode.GetMultiLock) );
    }

    /// <summary>
    /// Wrapper to Save(Custcom commonObject, Int16 keyNumber, BtrOpCode lockType) with a single lock.
    /// </summary>
    /// <param name="commonObject">The record to save.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Returns any other errors.</returns>
    public BtrStatus SaveAndLockSingle(Custcom commonObject, Int16 keyNumber = 0)
    {
      // Passes the single lock code, which Save applies only when it inserts.
      return ( Save(commonObject, keyNumber, BtrOpCode.GetSingleLock) );
    }

    /// <summary>
    /// Updates the underlying DAT file with the data in the specified Custcom.
    /// The calling Object's current buffer has been updated.
    /// </summary>
    /// <param name="commonObject">The record to update.</param>
    /// <returns>Other errors encountered.</returns>
    public BtrStatus Update(ref Custcom commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.UpdateRecord();
      // Update writes to the current file position, so a lookup of the same record must have
      // succeeded just before. On failure commonObject is left unchanged.
      if (_btrStatus == BtrStatus.Ok)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }

    /// <summary>
    /// Depeending on what the lockType is instructing, will attempt to update or insert a record.
    /// 
    /// Whatever the parameter commonObject contains will be used to save to the underlying DAT file with the
    /// BtrOpCode.GetSignlLock operation. A single lock retains its locked state to the specified record until released.
    /// 
    /// This function is 1 step beyond that of BaseDatFile in that the caller cannot perform an insert 
    /// while instructing that a record to be locked.  
    /// </summary>
    /// <param name="commonObject">The record to save.</param>
    /// <param name="keyNumber">The DAT file's key/index to use for lookup.</param>
    /// <returns>Other errors encountered.</returns>
    private BtrStatus Save(Custcom commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
    {
      // BtrOpCode.None means no lock. Only the single and multi lock codes are accepted besides
      // it.
      if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetSingleLock && lockType != BtrOpCode.GetMultiLock ) { throw new ArgumentOutOfRangeException("lockType"); }
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // Save picks update or insert from whatever status the previous operation on this object
      // left behind, so the caller must run a lookup such as Exists or GetEqual on the same record
      // just before. Ok means the file is positioned on that record and it is updated; any other
      // status inserts.
      if (_btrStatus == BtrStatus.Ok)    // Record was found so re-save
      {
        _btrStatus = _datFile.UpdateRecord();       // Save in the DAT
      }
      else
      {
        _btrStatus = _datFile.InsertRecord();
        if(_btrStatus == BtrStatus.Ok)
        {
          // A lock is taken only after a new insert, never on the update path. The lock call
          // overwrites _btrStatus, so the value returned is the lock result rather than the insert
          // result, and a held lock throws RecordLockedException even though the insert stays in
          // the file.
          switch(lockType)
          {
            case BtrOpCode.GetSingleLock: LockSingleRecord(ref commonObject, keyNumber); break;
            case BtrOpCode.GetMultiLock:  LockMultiRecord( ref commonObject, keyNumber); break;
          }
        }
      }
      return _btrStatus;
    }

    /// <summary>
    /// Attempts to put a record  lock on the specified dat using the commonobject's SINGLE key number.
    /// 
    /// Whatever the parameter commonObject contains will be used to save to the underlying DAT file with the
    /// BtrOpCode.GetMultiLock operation. A multi lock ends when after performing the next read.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <returns>Other errors along with the RecordWasLocked property.</returns>
    public bool LockMultiRecord(ref Custcom commonObject, Int16 keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      // The buffer is copied back whatever the status, so after a failed lock commonObject holds
      // whatever the lock call left in the record buffer.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      // RecordWasLocked comes from the base class and reflects the status just set. A record held
      // elsewhere raises an exception, while other failures return false.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
      }      
      return _btrStatus == BtrStatus.Ok;
    }

    
    /// <summary>
    /// Attempts to put a record  lock on the specified dat using the commonobject's SINGLE key number.
    /// 
    /// Whatever the parameter commonObject contains will be used to save to the underlying DAT file with the
    /// BtrOpCode.GetSignlLock operation. A single lock retains its locked state to the specified record until released.
    /// </summary>
    /// <param name="commonObject">The record to search on.</param>
    /// <returns>Other errors along with the RecordWasLocked property.</returns>
    public bool LockSingleRecord(ref Custcom commonObject, Int16 keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      // Behaves like LockMultiRecord. The lock taken here stays on the record until it is
      // released.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
      }      
      return _btrStatus == BtrStatus.Ok;
    }
  }
}
