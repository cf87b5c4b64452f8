namespace QuaveVik.Zalvero.Common.DataAccess
{
  using System;
  using System.IO;

  using System.Collections.Generic;

  using QuaveVik.Zalvero.Common.Enumerations;
  using QuaveVik.Zalvero.Common.Objects;

  /// <summary>
  /// Data access layer component for the CmplType data object.
  /// </summary>
  public class CmplTypeDALC : _BaseDALC
  {
    private enum KeyNumber : short { CmplType_ComplaintType, CmplType_ModifiedDate }
    #region Methods - Public - Constructor

    /// <summary>
    /// Initialise a CmplTypeDALC object.
    /// </summary>
    public CmplTypeDALC()
    {}

    /// <summary>
    /// Initialise a CmplTypeDALC object.
    /// </summary>
    public CmplTypeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
    {
      // OpenFile stores its result in _btrStatus, which the switch below maps to exceptions. A
      // missing file raises FileNotFoundException. Any other non-zero status raises IOException
      // carrying the status name.
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
      switch (_btrStatus)
      {
        case BtrStatus.NoError:
          break;
            
        case BtrStatus.FileNotFound:
          throw new FileNotFoundException("Could not find DAT file.", datFileName);

        default:
          throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
      }            
    }

    #endregion


    #region Methods - Public - Operations

    /// <summary>
    /// Opens the btrieve file.
    /// </summary>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
      // The numeric arguments are passed to the base OpenFile as they stand. Their order is fixed
      // by that overload.
      _btrStatus = OpenFile(
        datFileName,
        accessMode,
        cacheTimeout,
        enableTimestamp,
        userId,
        systemId,
        15,
        23,
        27,
        -1,
        34,
        42,
        46,
        -1
      );
      return _btrStatus;
    }


    /// <summary>
    /// Confirms whether or not any record matching the specified object can be found.
    /// </summary>
    /// <param name="commonObject">Object containing values to check for.</param>
    /// <param name="keyNumber">
    /// 0 (KeyNumber.CmplType_ComplaintType)
    /// 1 (KeyNumber.CmplType_ModifiedDate)
    /// </param>
    /// <returns><c>True</c> if a matching record is found;  Otherwise returns <c>False</c>.</returns>
    public bool Exists(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return Get(ref commonObject, keyNumber);
    }


    /// <summary>
    /// Retrieves the first record which matches the provided Common Object.
    /// </summary>
    public bool Get(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      // Any status other than NoError reads as not found, including I/O and lock errors.
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
    }


    /// <summary>
    /// Get position on equal values then get that record.
    /// </summary>
    public BtrStatus GetEqual(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }


    /// <summary>
    /// Retrieve the first physical record in the order of given key.
    /// </summary>
    public BtrStatus GetFirst(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }


    /// <summary>
    /// Get position on value greater then given then get that record.
    /// </summary>
    public BtrStatus GetGreater(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }


    /// <summary>
    /// Get position on value greater then or equal to given then get that record.
    /// </summary>
    public BtrStatus GetGreaterOrEqual(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }


    /// <summary>
    /// Retrieve the last physical record in the order of given key.
    /// </summary>
    public BtrStatus GetLast(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }


    /// <summary>
    /// Get position on value less then given then get that record.
    /// </summary>
    public BtrStatus GetLess(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }


    /// <summary>
    /// Get position on value less then or equal to given then get that record.
    /// </summary>
    public BtrStatus GetLessOrEqual(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }


    /// <summary>
    /// Retrieves a list of objects from the given datasource.
    /// </summary>
    /// <param name="keyNumber">
    /// -1 = Get all rows from db.
    ///  0 (KeyNumber.CmplType_ComplaintType)
    ///  1 (KeyNumber.CmplType_ModifiedDate)
    /// </param>
    public List<CmplType> GetList(CmplType commonObject, Int16 keyNumber)
    {
      // Values below -1 are rejected before any file access.
      if ( keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

      List<CmplType> returnList = new List<CmplType>();
      bool continueSearch = true;

      // Key -1 walks key 0 from its first record and collects every record. Any other key starts
      // at the first record greater than or equal to the caller's key value.
      if (keyNumber == -1)
      {
        _btrStatus = _datFile.GetFirst(0);
      }
      else
      {
        // commonObject is only required for keyed searches. With key -1 it is never read and may
        // be null.
        if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      // Records arrive in key order, so the first record whose key differs ends the loop instead
      // of reading to the end of the file. If nothing is found, or the file is empty, an empty
      // list comes back.
      while (_btrStatus == BtrStatus.NoError && continueSearch)
      {
        using (CmplType tempCommonObject = new CmplType())
        {
          tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

          switch (keyNumber)
          {
            case -1:             // for 'GetAll'
              returnList.Add(GetRecordData());
              break;

            case 0:             // KeyNumber.CmplType_ComplaintType
              // should only place record in the list if the key matches
              // Need to break out of loop if (commonObject != keyfield value) since the list is sorted and no need to check further record, it will be pointless.
              // This is just to reduce unnecessary btrieve calls and freeing up of resources.
              if (tempCommonObject.ComplaintType.Trim().ToUpper() == commonObject.ComplaintType.Trim().ToUpper())
              {
                returnList.Add(GetRecordData());
              }
              else
              {
                continueSearch = false;
              }
              break;

            case 1:             // KeyNumber.CmplType_ModifiedDate
              // should only place record in the list if the key matches
              // Need to break out of loop if (commonObject != first key field value) since the list is sorted and no need to check further record, it will be pointless.
              // This is just to reduce unnecessary btrieve calls and freeing up of resources.
              if (tempCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
              {
                // A blank ModifiedTime matches every record on the same date. A non-blank one must
                // also match, and the first record with a different time stops the search.
                if (tempCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                {
                  continueSearch = false;
                }
                else
                {
                  returnList.Add(GetRecordData());
                }
              }
              else
              {
                continueSearch = false;
              }
              break;

            // A key above 1 throws only once a record has been found. If no record is at or after
            // the search value, the method returns an empty list without throwing.
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
          }

        }

        // Key -1 steps along key 0 to stay on the path GetFirst(0) began.
        _btrStatus = (keyNumber == -1 ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber));
      }

      return returnList;
    }

    

    /// <summary>
    /// Get next record in the order of given key.
    /// </summary>
    public BtrStatus GetNext(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }


    /// <summary>
    /// Get previous record in the order of given key.
    /// </summary>
    public BtrStatus GetPrevious(ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }


    /// <summary>
    /// Get record at the current bookmark
    /// </summary>
    public BtrStatus GoToBookMark(ref CmplType commonObject)
    {
      // Without a bookmark the status becomes InvalidRecordAddress and commonObject is left
      // unchanged. A failed GetDirect clears it instead.
      if (_datFile.BookmarkIsSet)
      {
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark,  _datFile.BookmarkKey);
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

      _btrStatus = BtrStatus.InvalidRecordAddress;
      return _btrStatus;
    }


    /// <summary>
    /// Step first to first record in the table.
    /// </summary>
    public BtrStatus StepFirst(ref CmplType commonObject)
    {
      // Step operations move in physical order and ignore the key. The key number is passed only
      // to satisfy the shared signature.
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, (int)KeyNumber.CmplType_ComplaintType);
    }


    /// <summary>
    /// Step last to last record in the table.
    /// </summary>
    public BtrStatus StepLast(ref CmplType commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, (int)KeyNumber.CmplType_ComplaintType);
    }


    /// <summary>
    /// Get next record in physical table.
    /// </summary>
    public BtrStatus StepNext(ref CmplType commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, (int)KeyNumber.CmplType_ComplaintType);
    }


    /// <summary>
    /// Get prior record in physical table.
    /// </summary>
    public BtrStatus StepPrevious(ref CmplType commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, (int)KeyNumber.CmplType_ComplaintType);
    }
    
    #endregion


    #region Methods - Private - Utilities


    /// <summary>
    /// Gets data from the DAT file, and initializes an object with the user.
    /// </summary>
    /// <returns>The RecBuffer should not be modified by the caller.</returns>
    private CmplType GetRecordData()
    {
      CmplType commonObject = new CmplType();
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      return commonObject;
    }


    /// <summary>
    /// Executes the specified record retrieval operation, and initializes an object with the results.
    /// </summary>
    /// <param name="operation">Native Btrieve op-code for retrieving a record.  See <see> BtrOpCode </see>.</param>
    /// <param name="commonObject">
    /// If successful, contains the record belonging to the file's current position.  Otherwise, a cleared record.
    /// </param>
    /// <param name="keyNumber">The key to use for the operation.</param>
    /// <returns>The <see cref="BtrStatus"/> of the operation.</returns>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      // Keyed gets take their search value from the record buffer, so the caller's object is
      // loaded into it first.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // An op code with no case here leaves _btrStatus as the previous operation set it.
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

      // On any failure the object is cleared, so callers never see a stale record after a miss or
      // end of file.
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
    #endregion


    #region Methods - Public - Modifications


    /// <summary>
    /// Deletes whatever record Exists just found. DeleteLast acts on the file's current position,
    /// so nothing may touch the file between the two calls. Returns false both when no record
    /// matches the key and when the delete itself fails.
    /// </summary>
    public bool Delete(CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      if (Exists(ref commonObject, keyNumber))
      {
        _btrStatus = DeleteLast();          // file should still be at position approved by Exists function call, if this was successful.
        if (_btrStatus == BtrStatus.NoError)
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


    /// <summary>
    /// Inserts the Common Object, and stores any updates in the Common Object.
    /// </summary>
    /// <returns>The btrieve error code that occurred (if any).</returns>
    public BtrStatus Insert(ref CmplType commonObject)     
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // The buffer is copied back only on success, so values the file fills in on insert reach the
      // caller. On failure the object keeps what the caller supplied.
      _btrStatus = _datFile.InsertRecord();
      if (_btrStatus == BtrStatus.NoError)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

      return _btrStatus;
    }


    /// <summary>
    /// Inserts the provided Common Object, or Updates it if it already exists, and stores any updates in the Common Object.
    /// </summary>
    /// <returns>
    /// <c>True</c> if successfull; Otherwise <c>False</c>.
    /// Caller should ensure that any resources used by commonObject are disposed.
    /// </returns>
    public bool InsertOrUpdate(CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      CmplType cmplType = new CmplType();
      cmplType.tRecBuffer = commonObject.tRecBuffer;
      // Exists passes commonObject by ref. On a hit it overwrites the object with the stored
      // record, and on a miss it clears it. The copy taken above therefore holds the caller's
      // values for Update or Insert. Update also relies on the position GetEqual left behind.
      if (Exists(ref commonObject, keyNumber))
      {
        //Record exists, Update
        return (Update(ref cmplType) == 0);
      }
      else
      {
        //Record does not exist, Insert
        return (Insert(ref cmplType) == 0);
      }
    }


    /// <summary>
    /// Locks a set of records which relate by a given key, saves and unlocks the provided object.
    /// </summary>
    public BtrStatus SaveAndLockMulti(CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return Save(commonObject, keyNumber, BtrOpCode.GetFirstPositionKeyWaitMulti);
    }


    /// <summary>
    /// Locks a given record (if exists), saves and unlocks the provided object.
    /// </summary>
    public BtrStatus SaveAndLockSingle(CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType)
    {
      return Save(commonObject, keyNumber, BtrOpCode.GetFirstPositionKeyWaitSingle);
    }


    /// <summary>
    /// Stores any updates in the Common Object.
    /// </summary>
    public BtrStatus Update(ref CmplType commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // This updates the record at the file's current position. A get or lock must have positioned
      // the file on the record first.
      _btrStatus = _datFile.UpdateRecord(-1);
      if (_btrStatus == BtrStatus.NoError)
      {
        // On failure the caller's object is not refreshed and keeps its unsaved values.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }


    /// <summary>
    /// Saves the provided object, and unlocks if a lock type has been specified.
    /// </summary>
    private BtrStatus Save(Objects.CmplType commonObject, Int16 keyNumber = (int)KeyNumber.CmplType_ComplaintType, BtrOpCode lockType = BtrOpCode.ClearPositionBlock)
    {
      // Only ClearPositionBlock and the two GetFirstPositionKeyWait codes are accepted. Any other
      // op code throws before the file is touched.
      if ((int)lockType != (int)BtrOpCode.ClearPositionBlock && (int)lockType != (int)BtrOpCode.GetFirstPositionKeyWaitSingle && (int)lockType != (int)BtrOpCode.GetFirstPositionKeyWaitMulti)
      {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // Whether this updates or inserts depends only on the status left by the previous operation
      // on this object, not on a lookup done here. A successful earlier get leads to an update of
      // the positioned record. Any earlier failure leads to an insert.
      if (_btrStatus == BtrStatus.NoError)
      {
        //Locates and Updates
        _btrStatus = _datFile.UpdateRecord(-1);
      }
      else
      {
        //Inserts New
        _btrStatus = _datFile.InsertRecord();

        // The lock is taken only after a successful insert. The update path and the
        // ClearPositionBlock default return without locking.
        if (_btrStatus == BtrStatus.NoError)
        {
          switch (lockType)
          {
            case BtrOpCode.GetFirstPositionKeyWaitSingle:
              LockSingleRecord(ref commonObject, keyNumber);
              break;

            case BtrOpCode.GetFirstPositionKeyWaitMulti:
              LockMultiRecord(ref commonObject, keyNumber);
              break;
          }
        }
      }
      return _btrStatus;
    }


    public bool LockMultiRecord(ref CmplType commonObject, Int16 keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // The buffer is copied back whatever the status, so on failure the object holds whatever the
      // file left in the buffer.
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // A record or file held elsewhere raises RecordLockedException instead of returning false.
      // Any other failure returns false.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }
      else
      {
        return _btrStatus == BtrStatus.NoError;
      }

    }


    public bool LockSingleRecord(ref CmplType commonObject, Int16 keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // Same rule as LockMultiRecord. Contention throws, and any other failure returns false.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }
      else
      {
        return _btrStatus == BtrStatus.NoError;
      }
    }


    #endregion

  }
}
