using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// Manages Btrieve access to AcOkTruk data.
  /// </summary>
  public class AcOkTrukDALC : _BaseDALC
  {
    #region Constructors

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <remarks>
    /// This constructor simply creates a new AcOkTrukDALC object, but performs no Btrieve
    /// operations.  It is assumed that OpenFile() will be called immediately following which
    /// will open the required resources.
    /// </remarks>
    public AcOkTrukDALC()
    {
    }

    /// <summary>
    /// Constructor that will both create an AcOkTrukDALC object and immediately open a DAT file 
    /// for Btrieve operations.
    /// </summary>
    /// <param name="datFileName">
    /// Complete DAT file path/name, e.g: "C:\PdsData\RecMemberList.dat"
    /// </param>
    /// <param name="userId">
    /// The user identification string to use in any modification stamps.  The default is a single
    /// space " ".
    /// </param>
    /// <param name="enableTimestamp">
    /// Indicates whether timestamp functionality is enabled.  The default is "true".
    /// </param>
    /// <param name="accessMode">
    /// Indicates the method that should be used to open the file.  The default is Normal.
    /// </param>
    /// <param name="cacheTimeout">
    /// Indicates the amount of time (in seconds) that the cache entry should not be read.  When
    /// there are timer tick operations (e.g. polling) , this ensures that the cache will be 
    /// checked periodically and flushed if it has expired. The default is -1, meaning that the 
    /// cache will never be flushed.
    /// </param>
    /// <param name="systemId">
    /// The system identification string to use in any modification stamps.  The default is a
    /// single space " ".
    /// </param>
    /// <exception cref="System.IO.FileNotFoundException">
    /// Thrown during construction of the object if the specified file could not be found.
    /// </exception>
    /// <exception cref="System.IO.IOException">
    /// IOException is thrown if the specified DAT file could not be opened.
    /// </exception>
    public AcOkTrukDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                        string systemId = " ")
    {
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

      // The constructor never returns a half-open object: a missing file and every other failed
      // status both throw here.
      switch (_btrStatus)
      {
        case BtrStatus.NoError:
          {
            break;
          }
        case BtrStatus.FileNotFound:
          {
            throw new FileNotFoundException("Could not find DAT file.", datFileName);
          }
        default:
          {
            throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                  _btrStatus + "'");
          }
      }
    }

    #endregion

    #region Administrative Operations

    /// <summary>
    /// Access a DAT file for Btrieve operations.
    /// </summary>
    /// <param name="datFileName">
    /// Complete DAT file path/name, e.g: "C:\PdsData\RecMemberList.dat"
    /// </param>
    /// <param name="accessMode">
    /// Indicates the method that should be used to open the file.  The default is Normal.
    /// </param>
    /// <param name="cacheTimeout">
    /// Indicates the amount of time (in seconds) that the cache entry should not be read.  When
    /// there are timer tick operations (e.g. polling) , this ensures that the cache will be 
    /// checked periodically and flushed if it has expired. The default is -1, meaning that the 
    /// cache will never be flushed.
    /// </param>
    /// <param name="enableTimestamp">
    /// Indicates whether timestamp functionality is enabled.  The default is "true".
    /// </param>
    /// <param name="userId">
    /// The user identification string to use in any modification stamps.  The default is a single
    /// space " ".
    /// </param>
    /// <param name="systemId">
    /// The system identification string to use in any modification stamps.  The default is a
    /// single space " ".
    /// </param>
    /// <returns>
    /// Returns whether the data file was successfully opened.
    /// </returns>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                              int cacheTimeout = -1, bool enableTimestamp = true,
                              string userId = " ", string systemId = " ")
    {
      _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 229, 237, 241, -1, 248, 256, 260, -1);

      // The status is also kept in _btrStatus, which the constructor and later Save calls read.
      return _btrStatus;
    }

    #endregion

    #region DAL Operations

    /// <summary>
    /// Determine if the specified commonObject exists and update it with Btrieve-specific
    /// information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Whether the specified commonObject exists.
    /// </returns>
    public bool Exists(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      // Exists behaves exactly as Get. It moves the file position and overwrites or clears
      // commonObject, so it is not a read-only check.
      return Get(ref commonObject, keyNumber);
    }

    /// <summary>
    /// Locate the specified commonObject instance with an equal key and update it with Btrieve 
    /// server information for successful operations.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// false if the record could not be found.
    /// </returns>
    public bool Get(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
    }

    /// <summary>
    /// Locate the commonObject with an equal key and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.
    /// </returns>
    public BtrStatus GetEqual(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Locate the first commonObject and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus GetFirst(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Locate the first greater commonObject and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus GetGreater(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Locate the first greater or equal commonObject and update it with Btrieve server 
    /// information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus GetGreaterOrEqual(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Locate the last commonObject and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus GetLast(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Locate the first less commonObject and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus GetLess(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Locate the first less or equal commonObject and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus GetLessOrEqual(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Locate a list of commonObjects and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">Search filter commonObject instance.</param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search, or -1 to return all records.
    /// </param>
    /// <returns>
    /// A list of commonObjects matching the search filter.
    /// </returns>
    public List<AcOkTruk> GetList(AcOkTruk commonObject, short keyNumber)
    {
      // -1 walks every record with no filter; values below -1 are rejected here. A key other than
      // 0 or -1 throws only once a record is found. An empty file, or no key at or after the
      // filter, returns an empty list.
      if (keyNumber < -1)
      {
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      var returnList = new List<AcOkTruk>();
      // Cleared when the key-0 walk leaves the requested accident or sheet.
      bool addRec = true;

      if (keyNumber == -1)
      {
        _btrStatus = _datFile.GetFirst();
      }
      else
      {
        // A null filter is accepted only for the -1 walk, which never reads it.
        if (commonObject == null)
        {
          throw new ArgumentNullException("commonObject");
        }
        // The filter's key fields set the start point: GetGreaterOrEqual lands on the first record
        // whose key is at or after them.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      while (_btrStatus == BtrStatus.NoError && addRec)
      {
        // tmp only holds the current record for the key comparisons; the list entries come from
        // GetRecordData.
        using (var tmp = new AcOkTruk())
        {
          tmp.tRecBuffer = _datFile.Record.ValueRaw;

          if (keyNumber == -1)
          {
            returnList.Add(GetRecordData());
          }
          else switch (keyNumber)
          {
            case 0:
              {
                // Key 0 holds each accident's records together, so the first record with a
                // different accident number ends the walk. Comparison ignores case and surrounding
                // spaces: a filter of "ab12 " matches a stored "AB12".
                if (tmp.AccidentNum.Trim()
                       .ToUpper() == commonObject.AccidentNum.Trim()
                                                 .ToUpper())
                {
                  // With a non-blank filter sheet, the first record of the same accident but
                  // another sheet ends the list. This assumes one sheet's records are contiguous
                  // under key 0. A blank or all-space filter sheet returns every sheet of the
                  // accident. Example: filter accident "AB12", sheet "" gives all AB12 trucks;
                  // with sheet "2" the walk starts at the first key at or after AB12/2 and stops
                  // when the sheet changes.
                  if (tmp.SheetNumber.Trim()
                         .ToUpper() != commonObject.SheetNumber.Trim()
                                                   .ToUpper() &&
                      !String.IsNullOrEmpty(commonObject.SheetNumber.Trim()))
                  {
                    addRec = false;
                    // This break leaves only the switch. The GetNext below still runs once before
                    // the loop sees addRec false.
                    break;
                  }
                  returnList.Add(GetRecordData());
                }
                else
                {
                  // records are contiguous; just stop.
                  addRec = false;
                }

                break;
              }
            default:
              {
                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                            keyNumber + "]");
              }
          }
        }

        if (keyNumber == -1)
        {
          // The -1 walk uses the keyless forms of GetFirst and GetNext throughout so both follow
          // one ordering.
          _btrStatus = _datFile.GetNext();
        }
        else
        {
          // Stepping with the same key number keeps the walk in that key's order, which the
          // contiguity checks above depend on.
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }

      return returnList;
    }

    /// <summary>
    /// Locate the next commonObject and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus GetNext(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Get the commonObject previous to this one and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// The Btrieve key by which to search.  The default is 0.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus GetPrevious(ref AcOkTruk commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Go to a previously saved book mark and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus GoToBookMark(ref AcOkTruk commonObject)
    {
      // Without a set bookmark, InvalidPosition is returned and commonObject is left as it was,
      // not cleared.
      if (_datFile.BookmarkIsSet)
      {
        // The bookmark is read back along the key it was saved under, so later Next/Previous calls
        // continue on that key.
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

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

      _btrStatus = BtrStatus.InvalidPosition;
      return _btrStatus;
    }

    /// <summary>
    /// Step to the first commonObject in the file and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus StepFirst(ref AcOkTruk commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    /// <summary>
    /// Step to the last commonObject in the file and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus StepLast(ref AcOkTruk commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    /// <summary>
    /// Step to the next commonObject in the file and update it with Btrieve server information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus StepNext(ref AcOkTruk commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    /// <summary>
    /// Step to the previous commonObject in the file and update it with Btrieve server 
    /// information.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus StepPrevious(ref AcOkTruk commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    private AcOkTruk GetRecordData()
    {
      var commonObject = new AcOkTruk();
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      return commonObject;
    }

    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOkTruk commonObject, short keyNumber = 0)
    {
      // Loading the caller's buffer first is what makes the key-based gets search by the caller's
      // key values. The Step operations ignore the key and move in physical order.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      switch (operation)
      {
        case BtrOpCode.GetEqual:
          {
            _btrStatus = _datFile.GetEqual(keyNumber);
            break;
          }
        case BtrOpCode.GetFirst:
          {
            _btrStatus = _datFile.GetFirst(keyNumber);
            break;
          }
        case BtrOpCode.GetGreater:
          {
            _btrStatus = _datFile.GetGreater(keyNumber);
            break;
          }
        case BtrOpCode.GetGreaterOrEqual:
          {
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            break;
          }
        case BtrOpCode.GetLast:
          {
            _btrStatus = _datFile.GetLast(keyNumber);
            break;
          }
        case BtrOpCode.GetLess:
          {
            _btrStatus = _datFile.GetLess(keyNumber);
            break;
          }
        case BtrOpCode.GetLessOrEqual:
          {
            _btrStatus = _datFile.GetLessOrEqual(keyNumber);
            break;
          }
        case BtrOpCode.GetNext:
          {
            _btrStatus = _datFile.GetNext(keyNumber);
            break;
          }
        case BtrOpCode.GetPrevious:
          {
            _btrStatus = _datFile.GetPrevious(keyNumber);
            break;
          }
        case BtrOpCode.StepFirst:
          {
            _btrStatus = _datFile.StepFirst();
            break;
          }
        case BtrOpCode.StepLast:
          {
            _btrStatus = _datFile.StepLast();
            break;
          }
        case BtrOpCode.StepNext:
          {
            _btrStatus = _datFile.StepNext();
            break;
          }
        case BtrOpCode.StepPrevious:
          {
            _btrStatus = _datFile.StepPrevious();
            break;
          }
      }

      // On failure the object is cleared, so a miss never leaves the search key or stale data in
      // it. On success it holds exactly what the file returned.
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

    #region Transactional Operations.	

    /// <summary>
    /// Deletes the commonObject from the Btrieve database.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be deleted from the Btrieve database.
    /// </param>
    /// <param name="keyNumber">Key by which record must be matched for deletion.</param>
    /// <returns>False if an error has occurred.</returns>
    public bool Delete(AcOkTruk commonObject, short keyNumber = 0)
    {
      if (Exists(ref commonObject, keyNumber))
      {
        // Exists performed a GetEqual on this file, so the matched record is the current one when
        // DeleteLast runs. Exists also replaces commonObject's contents with the stored record, or
        // clears them when there is no match.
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
    /// Inserts the commonObject into the currently opened database file.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server
    ///     information.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus Insert(ref AcOkTruk commonObject)
    {
      // The caller's buffer becomes the record to write. It is copied back only on success, so
      // after a failed insert the object keeps the caller's values.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.InsertRecord();

      if (_btrStatus == BtrStatus.NoError)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

      return _btrStatus;
    }

    /// <summary>
    /// Updates an object if it already exists, otherwise inserts it, in the currently opened
    /// database file.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <param name="keyNumber">
    /// Key by which record must be matched for update/insert. 
    /// </param>
    /// <returns>False if an error has occurred.</returns>
    public bool InsertOrUpdate(AcOkTruk commonObject, short keyNumber = 0)
    {
      // The buffer is copied before Exists runs because Exists overwrites commonObject with the
      // stored record on a hit, or clears it on a miss. obj keeps the caller's values so they are
      // what gets written.
      var obj = new AcOkTruk();
      obj.tRecBuffer = commonObject.tRecBuffer;
      if (Exists(ref commonObject, keyNumber))
      {
        // Exists has just positioned the file on the matching record, which is the record this
        // Update rewrites. No other access to this file may come between the two calls.
        return (Update(ref obj) == BtrStatus.NoError);
      }

      return (Insert(ref obj) == BtrStatus.NoError);
    }


    /// <summary>
    /// Saves a record and, when it is newly inserted, applies a multiple-record lock to it.
    /// </summary>
    /// <param name="commonObject">
    /// A commonObject instance to match against.
    /// </param>
    /// <param name="keyNumber">
    /// Key by which record must be matched for save.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful save.
    /// </returns>
    public BtrStatus SaveAndLockMulti(AcOkTruk commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.GetPreviousAndReadMulti);
    }


    /// <summary>
    /// Saves a record and, when it is newly inserted, applies a single-record lock to it.
    /// </summary>
    /// <param name="commonObject">A commonObject instance to match against.</param>
    /// <param name="keyNumber">
    /// Key by which record must be matched for save.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful save.
    /// </returns>
    public BtrStatus SaveAndLockSingle(AcOkTruk commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.GetPreviousAndReadSingle);
    }

    /// <summary>
    /// Updates the specified commonObject in the currently opened database file.
    /// </summary>
    /// <param name="commonObject">
    /// commonObject instance that is to be updated with Btrieve server information.
    /// </param>
    /// <returns>
    /// Btrieve error type or BtrStatus.NoError for a successful search.	
    /// </returns>
    public BtrStatus Update(ref AcOkTruk commonObject)
    {
      // Update writes to the current record, so a Get or lock of that record must have positioned
      // the file first.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.UpdateRecord(-1);

      if (_btrStatus == BtrStatus.NoError)
      {
        // Copied back only on success; after a failure the object keeps the values the caller
        // tried to write.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

      return _btrStatus;
    }

    private BtrStatus Save(AcOkTruk commonObject, short keyNumber = 0,
                           BtrOpCode lockType = BtrConstants.DefaultLockType)
    {
      // Only no lock, a single-record lock or a multiple-record lock is accepted; any other op
      // code is rejected before the file is touched.
      if (lockType != BtrConstants.DefaultLockType && lockType != BtrOpCode.GetPreviousAndReadSingle &&
          lockType != BtrOpCode.GetPreviousAndReadMulti)
      {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // The choice between update and insert rests only on the status left by whatever call last
      // ran on this object, not on a fresh search. A successful Get or lock of this record must
      // come directly before Save. If that call failed, or nothing ran since a failed call, a new
      // record is inserted instead.
      if (_btrStatus == BtrStatus.NoError)
      {
        // real operation is an update, record is already locked.
        _btrStatus = _datFile.UpdateRecord(-1);
      }
      else
      {
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.NoError)
        {
          // A lock is taken only after a successful insert; with NO_LOCK no case matches and the
          // record stays unlocked. The lock call overwrites _btrStatus, so Save then returns the
          // lock's status, not the insert's. If the lock throws RecordLockedException, the
          // inserted record remains in the file.
          switch (lockType)
          {
            case BtrOpCode.GetPreviousAndReadSingle:
              {
                LockSingleRecord(ref commonObject, keyNumber);
                break;
              }
            case BtrOpCode.GetPreviousAndReadMulti:
              {
                LockMultiRecord(ref commonObject, keyNumber);
                break;
              }
          }
        }
      }

      return _btrStatus;
    }

    #endregion

    #region BaseCollision members

    /// <summary>
    /// Lock a Btrieve record for update operations.
    /// </summary>
    /// <param name="commonObject">
    /// Btrieve object to lock for update operations.
    /// </param>
    /// <param name="keyNumber">
    /// The key number (index) to be used when locking.
    /// </param>
    /// <returns>
    /// Returns whether the BtrStatus for the operation is BtrStatus.NoError.
    /// </returns>
    public bool LockMultiRecord(ref AcOkTruk commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockMultiRecord(keyNumber);

      // The buffer is copied back whatever the status, unlike the get operations, which clear the
      // object on failure.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // A record held by another user raises RecordLockedException rather than returning false.
      // Any other failure is reported through the false result and _btrStatus.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
      }

      return (_btrStatus == BtrStatus.NoError);
    }

    /// <summary>
    /// Lock a Btrieve record with a single-record lock for update operations.
    /// </summary>
    /// <param name="commonObject">The Btrieve data object to be used for the locking process.</param>
    /// <param name="keyNumber">The key number (index) to be used when locking.</param>
    /// <returns>Returns whether the BtrStatus for the operation is BtrStatus.NoError.</returns>
    public bool LockSingleRecord(ref AcOkTruk commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockSingleRecord(keyNumber);

      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // As in LockMultiRecord, a record held elsewhere throws, and other failures return false.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
      }

      return (_btrStatus == BtrStatus.NoError);
    }

    #endregion
  }
}
