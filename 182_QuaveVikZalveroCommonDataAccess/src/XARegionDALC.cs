using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// Every operation stores its outcome in _btrStatus, and Save chooses between update and insert
  /// from that stored status.
  /// </summary>
  public class XARegionDALC : _BaseDALC
  {
    #region Constructors

    /// <summary>
    /// This constructor opens no file; OpenFile must succeed before any read or write on this
    /// instance.
    /// </summary>
    public XARegionDALC()
    {
    }


    /// <summary>
    /// Setup pointers to XARegion.dat BTR files as defined in WORLDDATADIR.
    /// <para>Note: (-1) for the cache timeout signifies to use the settings configured through the BtrCacheMgr utility program.</para>
    /// <para>Note: Setting cache timeout to "0" effectively turns off caching of DAT files.</para>
    /// </summary>
    /// <param name="datFileName"> </param>
    /// <param name="userId"> </param>
    /// <param name="enableTimestamp"> </param>
    /// <param name="accessMode"> </param>
    /// <param name="cacheTimeout"> </param>
    /// <param name="systemId"> </param>
    /// <exception cref="FileNotFoundException"> </exception>
    /// <exception cref="IOException"> </exception>
    public XARegionDALC(string datFileName, string userId = " ",
      bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
      string systemId = " ")
    {
      // open the file
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);


      // look for any errors
      switch (_btrStatus)
      {
        // Only Success returns normally. FileNotFound becomes FileNotFoundException, and every
        // other status becomes an IOException that names the status.
        case BtrStatus.Success: // everything is ok
          {
            break;
          }

        case BtrStatus.FileNotFound: // the .DAT file either does not exist or is in use by another process
          {
            throw new FileNotFoundException("Could not find DAT file.", datFileName);
          }

        default:
          {
            throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                  _btrStatus.ToString() + "'");
          }
      }
    }

    #endregion Constructors






    #region Member Functions

    /// <summary>
    /// Attempts to open the XARegion-relevant Btrieve file.
    /// <para>Returns the cause of any failures in opening/creating the file.</para>
    /// </summary>
    /// <param name="datFileName"> </param>
    /// <param name="accessMode"> </param>
    /// <param name="cacheTimeout"> </param>
    /// <param name="enableTimestamp"> </param>
    /// <param name="userId"> </param>
    /// <param name="systemId"> </param>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
      int cacheTimeout = -1, bool enableTimestamp = true,
      string userId = " ", string systemId = " ")
    {
      // The status is kept in _btrStatus as well as returned, so it is also what Save tests if
      // Save is the first call after opening.
      _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
        -1, -1, -1, -1, 43, 51, 55, -1);


      return _btrStatus;
    }

    /// <summary>
    /// Checks for existance in the XARegion file.
    /// <para>If commonObject is non-zero then the existance of the commonObject is check.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public bool Exists(ref XARegion commonObject, short keyNumber = 0)
    {
      // This is not read-only: it runs a GetEqual, moves the file position and replaces or clears
      // commonObject's buffer.
      return Get(ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets record from XARegion file.
    /// <para>Returns true if successful, false otherwise.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public bool Get(ref XARegion commonObject, short keyNumber = 0)
    {
      // Any status other than Success, including record not found, gives false; the status stays
      // in _btrStatus.
      return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
    }

    /// <summary>
    /// Returns the first instance of XARegion matching keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus GetEqual(ref XARegion commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the first record from the XARegion file (based on keynumber).
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus GetFirst(ref XARegion commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the next instance of XARegion based on keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function requires that you have currency set or a new search object and do a GetGreater.  The returned search object contains the record returned from the database,</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus GetGreater(ref XARegion commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the next instance of XARegion based on keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function requires that you have currency set or a new search object and do a GetGreaterOrEqual.  The returned search object contains the record returned from the database,</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus GetGreaterOrEqual(ref XARegion commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Get_GreaterThanOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the last record from the XARegion file (based on keynumber).
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus GetLast(ref XARegion commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the next instance of XARegion based on keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function requires that you have currency set or a new search object and do a GetLess.  The returned search object contains the record returned from the database,</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus GetLess(ref XARegion commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the next instance of XARegion based on keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function requires that you have currency set or a new search object and do a GetLessOrEqual.  The returned search object contains the record returned from the database,</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus GetLessOrEqual(ref XARegion commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Get_LessThanOrEqual, ref commonObject, keyNumber);
    }

    public List<XARegion> GetList(XARegion commonObject, short keyNumber)
    {
      // make sure valid keyNumber specified
      if (keyNumber < -1)
      {
        // Only -1 and above pass this check. -1 lists every record in key 0 order, while 0, 1 and
        // 2 filter by the fields of that key.
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      List<XARegion> list = new List<XARegion>();
      // This becomes false at the first record whose key fields no longer match. GetGreaterOrEqual
      // starts at the first key not below the search key and records follow in key order, so
      // matches form one run and the walk stops after it.
      bool checkForEquality = true;

      // search for first record
      if (keyNumber == -1)
      {
        // Key 0 is used for the full listing, and the GetNext call below uses the same key.
        _btrStatus = _datFile.GetFirst(0);
      }
      else
      {
        // commonObject is needed only when filtering; a full listing with -1 accepts null.
        if (commonObject == null)
        {
          throw new ArgumentNullException("commonObject");
        }

        // The search object's buffer becomes the key buffer, so GetGreaterOrEqual starts at its
        // key values.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      // loop until all records are processed, or equality fails
      while (_btrStatus == BtrStatus.Success && checkForEquality)
      {
        // This object only holds the current record for comparison; list entries come from
        // GetRecordData.
        using (var foundCommonObject = new XARegion())
        {
          foundCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
          switch (keyNumber)
          {
            case -1: // all records
              {
                list.Add(GetRecordData());
              }
              break;


            case 0: // by region id, node type and node id
              {
                // Comparisons ignore case and surrounding spaces. The region must match; an empty
                // node type or node id in the search object matches any value.
                if (foundCommonObject.XARegionID.Trim().ToUpper() == commonObject.XARegionID.Trim().ToUpper())
                {
                  if (foundCommonObject.XANodeType.Trim().ToUpper() != commonObject.XANodeType.Trim().ToUpper() &&
                      !string.IsNullOrEmpty(commonObject.XANodeType.Trim()))
                  {
                    checkForEquality = false;
                  }
                  else if (foundCommonObject.XANodeID.Trim().ToUpper() != commonObject.XANodeID.Trim().ToUpper() &&
                           !string.IsNullOrEmpty(commonObject.XANodeID.Trim()))
                  {
                    checkForEquality = false;
                  }
                  else
                  {
                    list.Add(GetRecordData());
                  }
                }
                else
                {
                  checkForEquality = false;
                }
              }
              break;

            case 1: // by node type and node id
              {
                // Node type must match; an empty node id in the search object matches any value.
                if (foundCommonObject.XANodeType.Trim().ToUpper() == commonObject.XANodeType.Trim().ToUpper())
                {
                  if (foundCommonObject.XANodeID.Trim().ToUpper() != commonObject.XANodeID.Trim().ToUpper() &&
                      !string.IsNullOrEmpty(commonObject.XANodeID.Trim()))
                  {
                    checkForEquality = false;
                  }
                  else
                  {
                    list.Add(GetRecordData());
                  }
                }
                else
                {
                  checkForEquality = false;
                }
              }
              break;

            case 2: // by region id
              {
                // Only the region is compared, so every node under a matching region is listed.
                if (foundCommonObject.XARegionID.Trim().ToUpper() == commonObject.XARegionID.Trim().ToUpper())
                {
                  list.Add(GetRecordData());
                }
                else
                {
                  checkForEquality = false;
                }
              }
              break;

            default:
              {
                // Key numbers above 2 reach this only after a record was read. If the first
                // positioning call fails, an empty list is returned instead.
                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
              }
          }
        }

        // get next record
        if (keyNumber == -1)
        {
          _btrStatus = _datFile.GetNext(0);
        }
        else
        {
          // GetNext must use the key of the positioning call, so the walk follows the same order
          // the equality checks assume.
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }

      return list;
    }

    /// <summary>
    /// Returns the next instance of XARegion based on keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function requires that you have currency set or a new search object and do a GetNext.  The returned search object contains the record returned from the database,</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus GetNext(ref XARegion commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the next instance of XARegion based on keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function requires that you have currency set or a new search object and do a GetPrevious.  The returned search object contains the record returned from the database,</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus GetPrevious(ref XARegion commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Goes to the record referenced by the currency set (if any).
    /// <para>Returns BtrStatus.</para>
    /// <para>Bookmark is the database currency set object bookmark.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    public BtrStatus GoToBookMark(ref XARegion commonObject)
    {
      // set currency and use common routine
      // if the bookmark is not set then just return that it could not be found
      if (_datFile.BookmarkIsSet)
      {
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

        // As with the Get operations, the caller's object receives the record on success and is
        // cleared otherwise.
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

      // Without a bookmark no read is made and commonObject is left unchanged, unlike the failure
      // path above, which clears it.
      _btrStatus = BtrStatus.InvalidPositioning;
      return _btrStatus;
    }

    /// <summary>
    /// Goes to the first record in the database file based on the keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    public BtrStatus StepFirst(ref XARegion commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject);
    }

    /// <summary>
    /// Goes to the last record in the database file based on the keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    public BtrStatus StepLast(ref XARegion commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject);
    }

    /// <summary>
    /// Returns the database record referenced by the currency set based on the keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function requires that you have currency set or a new search object and do a StepNext.  The returned search object contains the record returned from the database,</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    public BtrStatus StepNext(ref XARegion commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject);
    }

    /// <summary>
    /// Returns the database record referenced by the currency set based on the keyNumber.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function requires that you have currency set or a new search object and do a StepPrevious.  The returned search object contains the record returned from the database,</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    public BtrStatus StepPrevious(ref XARegion commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject);
    }

    /// <summary>
    /// Returns a new XARegion filled from the current record buffer.
    /// </summary>
    private XARegion GetRecordData()
    {
      XARegion result = new XARegion();
      result.tRecBuffer = _datFile.Record.ValueRaw;
      return result;
    }

    /// <summary>
    /// Performs the specified database GET operation using the specified keynumber.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function requires that you have a new search object filled out (as applicable) and do the specified GET operation.  The returned search object contains the record returned from the database,</para>
    /// </summary>
    /// <param name="operation"> </param>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref XARegion commonObject,
      short keyNumber = 0)
    {
      // The caller's buffer supplies the key values for the Get operations. Step operations ignore
      // keyNumber and move in the file's physical order.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;


      // perform desired operation
      switch (operation)
      {
        case BtrOpCode.Get_Equal:
          {
            _btrStatus = _datFile.GetEqual(keyNumber);
          }
          break;
        case BtrOpCode.Get_First:
          {
            _btrStatus = _datFile.GetFirst(keyNumber);
          }
          break;
        case BtrOpCode.Get_Greater:
          {
            _btrStatus = _datFile.GetGreater(keyNumber);
          }
          break;
        case BtrOpCode.Get_GreaterThanOrEqual:
          {
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
          }
          break;
        case BtrOpCode.Get_Last:
          {
            _btrStatus = _datFile.GetLast(keyNumber);
          }
          break;
        case BtrOpCode.Get_Less:
          {
            _btrStatus = _datFile.GetLess(keyNumber);
          }
          break;
        case BtrOpCode.Get_LessThanOrEqual:
          {
            _btrStatus = _datFile.GetLessOrEqual(keyNumber);
          }
          break;
        case BtrOpCode.Get_Next:
          {
            _btrStatus = _datFile.GetNext(keyNumber);
          }
          break;
        case BtrOpCode.Get_Previous:
          {
            _btrStatus = _datFile.GetPrevious(keyNumber);
          }
          break;
        case BtrOpCode.Step_First:
          {
            _btrStatus = _datFile.StepFirst();
          }
          break;
        case BtrOpCode.Step_Last:
          {
            _btrStatus = _datFile.StepLast();
          }
          break;
        case BtrOpCode.Step_Next:
          {
            _btrStatus = _datFile.StepNext();
          }
          break;
        case BtrOpCode.Step_Previous:
          {
            _btrStatus = _datFile.StepPrevious();
          }
          break;
      }


      if (_btrStatus == BtrStatus.Success)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      else
      {
        // On failure the caller's object is cleared, so its search values are lost and must be set
        // again before a retry.
        commonObject.tClearRec();
      }

      return _btrStatus;
    }












    /// <summary>
    /// Deletes the specific commonObject that is supplied in the operation.
    /// <para>Returns BtrStatus.</para>
    /// <para>This is automatically done by the SAVE() operation.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public bool Delete(XARegion commonObject, short keyNumber = 0)
    {
      // Exists overwrites commonObject with the stored record and positions the file on it, and
      // DeleteLast relies on that position. When no record matches, false is returned and
      // _btrStatus holds the lookup status.
      if (Exists(ref commonObject, keyNumber))
      {
        _btrStatus = DeleteLast();

        return _btrStatus == BtrStatus.Success;
      }

      return false;
    }

    /// <summary>
    /// Inserts a new record into the XARegion file.
    /// <para>Returns BtrStatus.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    public BtrStatus Insert(ref XARegion commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.InsertRecord();

      if (_btrStatus == BtrStatus.Success)
      {
        // The caller's object changes only on success. On failure it keeps its values, unlike the
        // Get operations, which clear it.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

      return _btrStatus;
    }

    /// <summary>
    /// Inserts or Updates the XARegion in the database.
    /// <para>Returns True if successful and False otherwise.</para>
    /// <para>Can get BtrStatus using BtrStatus property.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public bool InsertOrUpdate(XARegion commonObject, short keyNumber = 0)
    {
      // The copy is taken before Exists because the lookup replaces commonObject's buffer with the
      // stored record, or clears it when nothing matches. The copy keeps the caller's values for
      // the write. The caller's object ends up holding the stored record or an empty one.
      var localCopy = new XARegion();
      localCopy.tRecBuffer = commonObject.tRecBuffer;

      if (Exists(ref commonObject, keyNumber))
      {
        // Update writes at the position left by the successful GetEqual inside Exists, so no other
        // operation may run on this file between the two calls.
        return Update(ref localCopy) == BtrStatus.Success;
      }

      return Insert(ref localCopy) == BtrStatus.Success;
    }

    /// <summary>
    /// Saves the date in commonObject to disk.
    /// <para>Returns BtrStatus.</para>
    /// <para>The record is locked before the save is attempted.</para>
    /// <para>If the BTR operation fails as a result of an active record lock, the RecordWasLocked flag will be set to True.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus SaveAndLockMulti(XARegion commonObject, short keyNumber = 0)
    {
      // Save picks insert or update from the status of the last operation, so the lock is applied
      // only when a new record is inserted.
      return Save(commonObject, keyNumber, BtrOpCode.MultipleWaitLock);
    }

    /// <summary>
    /// Saves the date in commonObject to disk.
    /// <para>Returns BtrStatus.</para>
    /// <para>The record is locked before the save is attempted.</para>
    /// <para>If the BTR operation fails as a result of an active record lock, the RecordWasLocked flag will be set to True.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    public BtrStatus SaveAndLockSingle(XARegion commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.SingleWaitLock);
    }

    /// <summary>
    /// Updates the currency set with the current contents of commonObject.
    /// <para>Returns BtrStatus.</para>
    /// <para>This function will fail if the currency set is not already set.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    public BtrStatus Update(ref XARegion commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // This writes at the current position, so a successful read of the same record must come
      // first.
      _btrStatus = _datFile.UpdateRecord(-1);

      if (_btrStatus == BtrStatus.Success)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

      return _btrStatus;
    }

    /// <summary>
    /// Updates the currency set with the current contents of commonObject.
    /// <para>Returns BtrStatus.</para>
    /// <para>If the commonObject does not exist in the database, it will be created.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    /// <param name="lockType"> </param>
    /// <exception cref="ArgumentOutOfRangeException"> </exception>
    private BtrStatus Save(XARegion commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
    {
      // Check the lockType that was passed in to make sure it is valid
      if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleWaitLock && lockType != BtrOpCode.MultipleWaitLock)
      {
        // Only None, SingleWaitLock and MultipleWaitLock are accepted; the check runs before the
        // record buffer is touched.
        throw new ArgumentOutOfRangeException("lockType");
      }

      // The buffer is loaded without touching _btrStatus, so the branch below tests the status of
      // whatever operation this instance ran last, not a lookup of commonObject. A successful read
      // of the same record must come right before Save for an update. Any failed status leads to
      // an insert instead.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;


      // if the last operation succeeded, update the existing record
      if (_btrStatus == BtrStatus.Success)
      {
        // On this path lockType and keyNumber are not used, so an updated record is never locked
        // here.
        _btrStatus = _datFile.UpdateRecord(-1);
      }
      else
      {
        // insert and lock the new record (if requested)
        _btrStatus = _datFile.InsertRecord();

        // The lock call overwrites _btrStatus. After a successful insert, Save therefore returns
        // the lock status, and a record held elsewhere raises RecordLockedException out of Save.
        if (_btrStatus == BtrStatus.Success)
        {
          switch (lockType)
          {
            case BtrOpCode.SingleWaitLock:
              {
                LockSingleRecord(ref commonObject, keyNumber);
              }
              break;

            case BtrOpCode.MultipleWaitLock:
              {
                LockMultiRecord(ref commonObject, keyNumber);
              }
              break;
          }
        }
      }

      return _btrStatus;
    }


    /// <summary>
    /// Locks the current record and returns the locked versions of the VO.
    /// <para>Returns True if Lock was successful, False otherwise.  Use MyBase.BtrStatus to get status value.</para>
    /// <para>If the record is already locked, or the file is in use, True is returned.</para>
    /// <para>If the BTR operation fails as a result of an active record lock, the RecordWasLocked flag will be set to True.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    /// <exception cref="RecordLockedException"> </exception>
    public bool LockMultiRecord(ref XARegion commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // The buffer is copied back to the caller whatever the status.
      _btrStatus = _datFile.LockMultiRecord(keyNumber);

      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // A record held by another user raises RecordLockedException instead of returning false;
      // false is left for other failures.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      return _btrStatus == BtrStatus.Success;
    }

    /// <summary>
    /// Locks the current record and returns the locked versions of the VO.  
    /// <para>Returns True if Lock was successful, False otherwise.  Use MyBase.BtrStatus to get status value.</para>
    /// <para>If the record is already locked, or the file is in use, True is returned.</para>
    /// <para>If the BTR operation fails as a result of an active record lock, the RecordWasLocked flag will be set to True.</para>
    /// </summary>
    /// <param name="commonObject"> </param>
    /// <param name="keyNumber"> </param>
    /// <exception cref="RecordLockedException"> </exception>
    public bool LockSingleRecord(ref XARegion commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockSingleRecord(keyNumber);

      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }
      return _btrStatus == BtrStatus.Success;
    }

    #endregion Member Functions
  }
}
