#region Using Statements
using System;
using System.IO;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.DataAccess;
#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// Zalvero Entity helper class.  This class is used to connect directly to the database and perform CRUD operations on an entity data source.
  /// </summary>
  public class AgencyDALC : _BaseDALC
  {
    private const short KEY_NUMBER_ALL = -1, KEY_NUMBER_00 = 0, KEY_NUMBER_01 = 1, KEY_NUMBER_02 = 2;
    #region Constructor(s)
    /// <summary>
    /// Default constructor for a new instance of the AgencyDALC class.
    /// </summary>
    public AgencyDALC()
      : base()
    {
    }

    /// <summary>
    /// Constructor for a new instance of the AgencyDALC class.
    /// </summary>
    /// <param name="datFileName">File path, filename.dat.</param>
    /// <param name="userId">Specify a user id to be stored in the extended timestamp in the dat record.</param>
    /// <param name="enableTimestamp">Specify whether to add an extended 7 byte timestamp in the dat header file.  CADCacching uses this to clear the dato f a record that was updated within the caching time period.</param>
    /// <param name="accessMode">(Optional) btrieve access mode.  i.e. Accelerated.</param>
    /// <param name="cacheTimeout">(Optional) seconds to cache the records for.  The default is -1 which indicates that all cached records for Agency should by default be cached.  Disable is indicated by zero.</param>
    /// <param name="systemId">Specify a system id to be stored in the extended timestamp in the dat record.</param> 
    /// <exception cref="IOException">File could not be open for any reason.  Check the LastStatus and ExtendedStatus for more details.</exception>
    /// <exception cref="FileNotFoundException">Either the DATA FILES section in the config file is invalid or the DAT file is in use and the InstantStart parameter was false.</exception>
    public AgencyDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
                : base()
    {
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

      // OpenFile leaves its result in _btrStatus. Only Ok lets construction finish, so a
      // constructed instance always has an open file.
      switch (_btrStatus)
      {
        case BtrStatus.Ok:
          {
            break;
          }
        // A missing file gets its own exception type so callers can tell it apart from other open
        // failures. Every other non-Ok status becomes an IOException that carries the status text.
        case BtrStatus.FileNotFound:
          {
            throw new FileNotFoundException("Could not find DAT file.", datFileName);
          }
        default:
          {
            throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
          }
      }
    }

    /// <summary>
    /// Open a file.
    /// </summary>
    /// <param name="datFileName">File path, filename.dat.</param>
    /// <param name="accessMode">(Optional) btrieve access mode.  i.e. Accelerated.</param>
    /// <param name="cacheTimeout">(Optional) seconds to cache the records for.  The default is -1 which indicates that all cached records for Agency should by default be cached.  Disable is indicated by zero.</param>
    /// <param name="enableTimestamp">Specify whether to add an extended 7 byte timestamp in the dat header file.  CADCacching uses this to clear the dato f a record that was updated within the caching time period.</param>
    /// <param name="userId">Specify a user id to be stored in the extended timestamp in the dat record.</param>
    /// <param name="systemId">Specify a system id to be stored in the extended timestamp in the dat record.</param> 
    /// <returns>Status of the operation.</returns>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
      _btrStatus = OpenFile(
            datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
            -1, -1, -1, -1, 736, 744, 748, 755);

      return _btrStatus;
    }
    #endregion

    #region Btrieve API Methods

    #region Get...

    /// <summary>
    /// Returns true if the current record exists for the given Agency object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object having the properties that make up the key values to use in the search.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>true if the current header exists, false otherwise.</returns>
    public bool Exists(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      // Exists is a full GetEqual, not a read-only probe. It moves the file position to the match
      // and overwrites commonObject with the stored record, or clears it on a miss.
      return (Get(ref commonObject, keyNumber));
    }

    /// <summary>
    /// Returns true if the first record found matches the given Agency object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>True if the search succeeded, false otherwise.</returns>
    public bool Get(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      // Only Ok counts as found. End-of-file, key-not-found and any I/O error all return false
      // alike, so check LastStatus to tell them apart.
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
    }

    /// <summary>
    /// Returns the first record matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GetEqual(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the first record for the given key number.
    /// </summary>
    /// <param name="commonObject">Reference to a object that will be populated with the values from the first record returned.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GetFirst(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the next record matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GetGreater(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the next record or the first record currently matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GetGreaterOrEqual(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the last record for the given key number.
    /// </summary>
    /// <param name="commonObject">Reference to a object that will be populated with the values from the last record returned.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GetLast(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the previous record matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GetLess(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the previous record or the last record currently matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GetLessOrEqual(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Used to return a list of entity objects filtered by the Agency object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object to filter by.  Use null to indicate no filter.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.  Use -1 to get all records.</param>
    /// <returns>List of Agency objects.</returns>
    /// <exception cref="ArgumentOutOfRangeException">keyNumber value is not a valid key in the schema.</exception>
    /// <exception cref="ArgumentNullException">if keyNumber is not equal to -1 then commonObject cannot be null.</exception>
    public List<Agency> GetList(Agency commonObject, short keyNumber)
    {
      // KEY_NUMBER_ALL is the lowest accepted value, so anything below it is rejected before any
      // file access.
      if (keyNumber < KEY_NUMBER_ALL)
      {
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      var _agencyResultsList = new List<Agency>();
      var _acceptable = true;

      #region Get First
      // Reading all records walks key 0 from its first entry, so the list comes back in key-0
      // order.
      if (keyNumber == KEY_NUMBER_ALL)
      {
        _btrStatus = _datFile.GetFirst(KEY_NUMBER_00);
      }
      else
      {
        // A filtered list needs search values, so null is only allowed with KEY_NUMBER_ALL.
        if (commonObject == null)
        {
          throw new ArgumentNullException("commonObject");
        }
        // The caller's record supplies the key values. GetGreaterOrEqual then lands on the first
        // entry at or after them in keyNumber order.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }
      #endregion

      #region Get All Records
      // Records arrive in key order, so the scan stops at the first record that fails the filter
      // instead of skipping it. If the first read fails, the result is an empty list and no
      // exception is thrown.
      while (_btrStatus == BtrStatus.Ok && _acceptable)
      {
        using (var _agencyCompareObject = new Agency())
        {
          // This is a copy of the current record used only for comparing fields. The entry added
          // to the list is built separately by GetRecordData.
          _agencyCompareObject.tRecBuffer = _datFile.Record.ValueRaw;

          switch (keyNumber)
          {
            #region All Records
            case KEY_NUMBER_ALL:
              {
                _agencyResultsList.Add(GetRecordData());
                break;
              }
            #endregion

            #region Key: 0x on FIRST_KEY
            case KEY_NUMBER_00:
              {
                // Both sides are trimmed and upper-cased, so "ab " and "AB" count as the same
                // agency code.
                if (_agencyCompareObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                {
                  // A blank PorF on the search object acts as a wildcard. When it is filled in,
                  // the first record with a different PorF ends the scan.
                  if (_agencyCompareObject.PorF.Trim().ToUpper() != commonObject.PorF.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PorF.Trim()))
                  {
                    _acceptable = false;
                    // This break only leaves the switch. The while loop ends because _acceptable
                    // is now false.
                    break;
                  }

                  _agencyResultsList.Add(GetRecordData());
                }
                else
                {
                  _acceptable = false;
                }
                break;
              }
            #endregion

            #region Key: 1x on SECOND_KEY
            case KEY_NUMBER_01:
              {
                if (_agencyCompareObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                {
                  // Same rule as key 0: a blank Barracks matches any barracks, while a non-blank
                  // one must match exactly, ignoring case and padding.
                  if (_agencyCompareObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                  {
                    _acceptable = false;
                    break;
                  }

                  _agencyResultsList.Add(GetRecordData());
                }
                else
                {
                  _acceptable = false;
                }
                break;
              }
            #endregion

            #region Key: 2x on THIRD_KEY
            case KEY_NUMBER_02:
              {
                if (_agencyCompareObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                {
                  // A blank ModifiedTime lists every record with the given ModifiedDate. Otherwise
                  // both date and time must match.
                  if (_agencyCompareObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                  {
                    _acceptable = false;
                    break;
                  }

                  _agencyResultsList.Add(GetRecordData());
                }
                else
                {
                  _acceptable = false;
                }
                break;
              }
            #endregion

            // Key numbers above 2 get past the range check and are only rejected here, after a
            // record has been read. With no readable record, they return an empty list instead.
            default:
              {
                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
              }
          }
        }

        #region Get Next
        // The next read must follow the same key path as the first read, or the order and the stop
        // test would no longer line up.
        if (keyNumber == KEY_NUMBER_ALL)
        {
          _btrStatus = _datFile.GetNext(KEY_NUMBER_00);
        }
        else
        {
          _btrStatus = _datFile.GetNext(keyNumber);
        }
        #endregion
      }
      #endregion

      return _agencyResultsList;
    }


    /// <summary>
    /// Returns the next record matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GetNext(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns the previous record matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GetPrevious(ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Fast access record retrieval using it's physical address on the btrieve file.  
    /// GoToBookMark needs SaveBookmarkInfo() to be called beforehand to save the bookmark.
    /// </summary>
    /// <param name="commonObject">Represents the row we are looking for.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus GoToBookMark(ref Agency commonObject)
    {
      // Without a saved bookmark, the status is set to InvalidRecordAddress and commonObject is
      // left as it was.
      if (_datFile.BookmarkIsSet)
      {
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

        if (_btrStatus == BtrStatus.Ok)
        {
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        else
        {
          // A failed direct read clears the caller's record, so stale data is never mistaken for
          // the bookmarked row.
          commonObject.tClearRec();
        }
        return _btrStatus;
      }

      _btrStatus = BtrStatus.InvalidRecordAddress;
      return _btrStatus;
    }
    #endregion

    #region Step...
    /// <summary>
    /// Returns the first record matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus StepFirst(ref Agency commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    /// <summary>
    /// Returns the last record matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus StepLast(ref Agency commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    /// <summary>
    /// Returns the next record matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus StepNext(ref Agency commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    /// <summary>
    /// Returns the previous record matching the given click object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object used to search from.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus StepPrevious(ref Agency commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Local function to get record data and return an object.
    /// </summary>
    /// <returns>New instance of an Agency object.</returns>
    private Agency GetRecordData()
    {
      var _agency = new Agency();
      _agency.tRecBuffer = _datFile.Record.ValueRaw;
      return _agency;
    }

    /// <summary>
    /// Performs a get operation in btrieve.  Only performs the record copy to the entity object on success.
    /// </summary>
    /// <param name="operation">Get operation to perform.</param>
    /// <param name="commonObject">Used to determine key number.</param>
    /// <param name="keyNumber">Btrieve schema key number</param>
    /// <returns>Get operation status.</returns>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      // The caller's record goes into the file buffer first, because key-based reads take their
      // search values from it. The Step operations read in physical order and ignore keyNumber.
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

      // The caller's object is overwritten only on success. On any failure it is cleared, so
      // search values put in it are lost after a miss.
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
    #endregion
    #endregion

    #region CRUD Extensions

    #region Delete...
    /// <summary>
    /// Deletes the current record right after doing a Get or Exists.
    /// Returns false if the current record not first found.
    /// </summary>
    /// <param name="commonObject">The Agency object having the properties that make up the key values to use in the search.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>True if deleted successfully, else false.
    /// Get the status code using the LastStatus property.</returns>
    public bool Delete(Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      // Exists positions the file on the matching record. DeleteLast then removes that positioned
      // record, so no other file operation may run between the two calls.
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
    #endregion

    #region Insert...
    /// <summary>
    /// Insert the given Agency obeject record.
    /// </summary>
    /// <param name="commonObject">Agency object to insert into the dat.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus Insert(ref Agency commonObject)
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
    /// Inserts or updates whichever is applicable.
    /// </summary>
    /// <param name="commonObject">The Agency object having the properties that make up the key values to use in the search.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>True if Updated or Successfully inserted, false otherwise.</returns>
    public bool InsertOrUpdate(Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      // The copy is taken before Exists because Exists rewrites or clears commonObject. The copy
      // keeps the caller's data for the Update or Insert.
      var _agency = new Agency();
      _agency.tRecBuffer = commonObject.tRecBuffer;

      // After a successful Exists, the file is positioned on the stored record, which is what
      // Update changes.
      if (Exists(ref commonObject, keyNumber))
      {
        // The update writes the caller's values over the record that Exists found.
        return (Update(ref _agency) == BtrStatus.Ok);
      }
      else
      {
        return (Insert(ref _agency) == BtrStatus.Ok);
      }
    }
    #endregion

    #region Save...
    /// <summary>
    /// Save and keeps record lock.
    /// </summary>
    /// <param name="commonObject">The Agency object having the properties that make up the key values to use in the search.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus SaveAndLockMulti(Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      // Save takes the lock only after an insert. Saving over an existing record returns without
      // locking.
      return Save(commonObject, keyNumber, BtrOpCode.GetFirstMultipleWithLock);
    }

    /// <summary>
    /// Saves and keeps a single record lock.
    /// </summary>
    /// <param name="commonObject">The Agency object having the properties that make up the key values to use in the search.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus SaveAndLockSingle(Agency commonObject, short keyNumber = KEY_NUMBER_00)
    {
      return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithLock);
    }


    /// <summary>
    /// Update the currently loaded record with the given Agency object and key number.
    /// </summary>
    /// <param name="commonObject">The Agency object having the properties that represent the record data to update.</param>
    /// <returns>Status of the operation.</returns>
    public BtrStatus Update(ref Agency commonObject)
    {
      // The update applies to the record the last successful get positioned on, not one picked by
      // the key values in commonObject. Changing a key field here changes the key of that
      // positioned record.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.UpdateRecord();
      if (_btrStatus == BtrStatus.Ok)
      {
        // On success, the caller's object holds the record as written back by the file layer.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }

    /// <summary>
    /// The Save procedure can be used when listening to DatChanged events for Agency.
    /// 
    /// Save will attempt to Update the record if the last operation succeeded.  Otherwise it will attempt to insert a new record.
    /// If the insert is successful and a lockType was specified, then Save locks the record.
    /// </summary>
    /// <param name="commonObject">The Agency object having the properties that represent the record data to update.</param>
    /// <param name="keyNumber">The key number from the schema to perform the search on.</param>
    /// <param name="lockType">The record lock type to use after the Insert is complete.  This function will throw an ArgumentOutOfRangeExecption if lockType is not valid.</param>
    /// <returns>Status of the operation.</returns>
    /// <exception cref="ArgumentOutOfRangeException">If the lockType provided is not valid.</exception>
    private BtrStatus Save(Agency commonObject, short keyNumber = KEY_NUMBER_00, BtrOpCode lockType = BtrOpCode.None)
    {
      // Only None and the two lock opcodes used by the public wrappers are accepted. Any other
      // opcode throws before the file is touched.
      if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetEqualWithLock && lockType != BtrOpCode.GetFirstMultipleWithLock)
      {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      #region Update
      // The choice between update and insert rests on the status of this instance's previous
      // operation. Save must therefore directly follow the get that positioned the record. After
      // any failed operation, Save inserts.
      if (_btrStatus == BtrStatus.Ok)
      {
        _btrStatus = _datFile.UpdateRecord();
        return _btrStatus;
      }
      #endregion

      #region Insert
      // An insert is attempted whenever the previous operation did not return Ok, including errors
      // other than not-found.
      _btrStatus = _datFile.InsertRecord();

      #region Lock Record
      // The lock is attempted only after a successful insert. Its status replaces the insert
      // status in _btrStatus, so the returned value reports the lock result.
      if (_btrStatus == BtrStatus.Ok)
      {
        switch (lockType)
        {
          case BtrOpCode.GetEqualWithLock:
            {
              LockSingleRecord(ref commonObject, keyNumber);
              break;
            }
          case BtrOpCode.GetFirstMultipleWithLock:
            {
              LockMultiRecord(ref commonObject, keyNumber);
              break;
            }
        }
      }
      #endregion
      #endregion

      return _btrStatus;
    }
    #endregion

    #region Locks...
    /// <summary>
    /// Locks the currently loaded record for multi-record locking, meaning after an edit (Update) is performed then
    /// all records in cache of that file (Cached at the time of edit lock)
    /// 
    /// Should call DatFile.CacheAll() or PreFetchAll() before this call to ensure all records are updated!
    /// </summary>
    public bool LockMultiRecord(ref Agency commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // The lock read may return the stored record. The buffer is copied back whether or not the
      // lock succeeded.
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // A lock held by another user raises RecordLockedException rather than returning false.
      // False is left for other failures.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      return (_btrStatus == BtrStatus.Ok);
    }

    /// <summary>
    /// Locks the currently loaded record.
    /// </summary>
    public bool LockSingleRecord(ref Agency commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // A single-record lock is requested along keyNumber, with the key values taken from
      // commonObject.
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // Contention is reported by exception, just as in LockMultiRecord. The boolean result only
      // covers other non-Ok statuses.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      return (_btrStatus == BtrStatus.Ok);
    }
    #endregion

    #endregion
  }
}
