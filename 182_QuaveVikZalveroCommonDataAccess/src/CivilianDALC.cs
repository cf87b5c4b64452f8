using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// A class designed to easily get and save objects of the same type that have been written to disk using the
  /// Pervasive Btrieve 6 Direct Access Library or the Btrieve Client/Server 6.15 engine.  This class provides
  /// methods that make the links so that application developers do not need to know how Pervasive connections
  /// are implemented.
  /// </summary>
  public class CivilianDALC:_BaseDALC 
  {
    /// <summary>
    /// The lock type value that indicates that no lock is to be performed.
    /// </summary>
    private const BtrOpCode NoLock = BtrOpCode.None;

    #region Constructor(s)

    /// <summary>
    /// The general default constructor that initializes any required lower class variables.
    /// </summary>
    public CivilianDALC() { }

    /// <summary>
    /// This constructor assigns some default values, initializes internal variables, and opens the
    /// Btrieve .DAT file specified.  You need BTRV.EXE (the Btrieve Request Handler) installed on
    /// your system to use the objects in this library.  This constructor will raise any exceptions that
    /// are encountered while attempting to open the file.
    /// </summary>
    /// <param name="datFileName">The complete path to the .DAT file to be opened directly by Btrieve instead of read-ahead.</param>
    /// <param name="userId">The system user/operator id performing the functions.</param>
    /// <param name="enableTimestamp">determines whether or not to set/update the LastTimestamp and TimestampOrigin properties when inserting or updating data using Write.</param>
    /// <param name="accessMode">Any special access modes to use when opening the file.  Defaults to Normal.</param>
    /// <param name="cacheTimeout">The length of time to leave the object in the data cache.  ReadAheadDATFile only will load the object into the data cache.  Defaults to -1 if left unspecified.</param>
    /// <param name="systemId">The system id that the function has been called from.</param>
    public CivilianDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                        int cacheTimeout = -1, string systemId = " ")
    {
      // OpenFile stores the open status in _btrStatus, which the switch below reads. On Ok, a Save
      // straight after construction takes the update branch.
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

      switch (_btrStatus)
      {
        case BtrStatus.Ok:
          break;
        case BtrStatus.FileNotFound:
          // A missing file gets its own exception type so callers can tell it apart from other
          // open failures.
          throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
        default:
          // Every other failed status ends construction with its status in the message.
          throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// The OpenFile method is used to open an existing file directly without read-ahead.
    /// What this means is that none of the data is cached in memory for immediate retrieval.
    /// All requests for data are made directly to the Btrieve hander.  If you are working
    /// with small volumes of data, or a controlled environment with a single client, this 
    /// method is generally used.  However, in an environment where there are multiple clients
    /// connecting to the server (Windows network) the ReadAheadDATFile object ought to be
    /// used instead.  When all layers are specified, the data returned will be string data
    /// only.  Data types need to be converted back from the string data retrieved for full use.
    /// </summary>
    /// <param name="datFileName">The complete path to the .DAT file to be opened directly by Btrieve instead of read-ahead.</param>
    /// <param name="accessMode">Any special access modes to use when opening the file.  Defaults to Normal.</param>
    /// <param name="cacheTimeout">The length of time to leave the object in the data cache.  ReadAheadDATFile only will load the object into the data cache.  Defaults to -1 if left unspecified.</param>
    /// <param name="enableTimestamp">determines whether or not to set/update the LastTimestamp and TimestampOrigin properties when inserting or updating data using Write.</param>
    /// <param name="userId">The system user/operator id performing the functions.</param>
    /// <param name="systemId">The system id that the function has been called from.</param>
    /// <returns>The Btrieve status of the open operation.</returns>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                              bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
      // The status is kept as well as returned because Save and the lock methods decide from
      // _btrStatus.
      _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 484, 492, 496, -1);

      return _btrStatus;
    }

    /// <summary>
    /// Determines whether a record with the specified key exists
    /// within the current file.  This method returns the record values
    /// of the object to prevent the object from needing to be fetched again.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>True if the record was found, false if it is not found and no exceptions are to be raised.</returns>
    public bool Exists(ref Civilian commonObject, short keyNumber = 0)
    {
      // Same lookup as Get, so the object is overwritten or cleared as a side effect of the check.
      return Get(ref commonObject, keyNumber);
    }

    /// <summary>
    /// Determines whether or not a Btrieve object exists with the key
    /// values specified in the .NET object on the specified key number
    /// to be searched.  If the object exists then the field values in
    /// the .NET object will be populated with those of the object data
    /// set.  This method mimics what the GetEqual method does in the
    /// COM Btrieve layer having no raised exceptions.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>True if the record was found, false if it is not found and no exceptions are to be raised.</returns>
    public bool Get(ref Civilian commonObject, short keyNumber = 0)
    {
      // Any status other than Ok gives false, so a read error and a missing record look the same
      // to the caller.
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
    }

    /// <summary>
    /// Searches for an object using the key values currently
    /// in the .NET object and based on the keyNumber specified.
    /// The object will be populated from the data retrieved by
    /// the Btrieve file layer if it exists, otherwise the object
    /// will be cleared.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>The Btrieve status of the operation.</returns>
    public BtrStatus GetEqual(ref Civilian commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the first Btrieve object based on the key values currently
    /// in the .NET object and based on the keyNumber specified.
    /// The object will be populated from the data retrieved by
    /// the Btrieve file layer if it exists, otherwise the object
    /// will be cleared.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>The Btrieve status of the operation.</returns>
    public BtrStatus GetFirst(ref Civilian commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the first Btrieve object greater than the key values currently
    /// in the .NET object and based on the keyNumber specified.
    /// The object will be populated from the data retrieved by
    /// the Btrieve file layer if it exists, otherwise the object
    /// will be cleared.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>The Btrieve status of the operation.</returns>
    public BtrStatus GetGreater(ref Civilian commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the first Btrieve object greater or equal to the key values currently
    /// in the .NET object and based on the keyNumber specified.
    /// The object will be populated from the data retrieved by
    /// the Btrieve file layer if it exists, otherwise the object
    /// will be cleared.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>The Btrieve status of the operation.</returns>
    public BtrStatus GetGreaterOrEqual(ref Civilian commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the last Btrieve object based on the key values currently
    /// in the .NET object and based on the keyNumber specified.
    /// The object will be populated from the data retrieved by
    /// the Btrieve file layer if it exists, otherwise the object
    /// will be cleared.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>The Btrieve status of the operation.</returns>
    public BtrStatus GetLast(ref Civilian commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the first Btrieve object less than the key values currently
    /// in the .NET object and based on the keyNumber specified.
    /// The object will be populated from the data retrieved by
    /// the Btrieve file layer if it exists, otherwise the object
    /// will be cleared.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>The Btrieve status of the operation.</returns>
    public BtrStatus GetLess(ref Civilian commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the first Btrieve object less or equal to the key values currently
    /// in the .NET object and based on the keyNumber specified.
    /// The object will be populated from the data retrieved by
    /// the Btrieve file layer if it exists, otherwise the object
    /// will be cleared.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>The Btrieve status of the operation.</returns>
    public BtrStatus GetLessOrEqual(ref Civilian commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves every record in the file based on the keyNumber specified and
    /// stores them into a list of common .NET objects if they match the criteria.
    /// For KeyNumber 0, the IncidentNum, ExposureNum and Seq fields of the object
    /// are used to determine which records match.
    /// Throws exceptions if the provided object is null or if the keyNumber is invalid.
    /// A -1 KeyNumber performs a GetFirst and returns all rows.
    /// </summary>
    /// <param name="commonObject">The search parameters to use in finding the object(s).</param>
    /// <param name="keyNumber">The Btrieve key index value to use when searching in the file.  0 for key searches, -1 for all rows.</param>
    /// <returns>All of the records that match the criteria.</returns>
    public List<Civilian> GetList(Civilian commonObject, short keyNumber)
    {
      // Only -1 and non-negative numbers get past this check; numbers above 0 are rejected later,
      // inside the loop.
      if (keyNumber < -1)
      {
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      List<Civilian> commonObjects = new List<Civilian>();
      // matchesNotFound stays true while reading should continue; setting it to false ends the
      // loop after the next read.
      bool matchesNotFound = true;

      // With -1 every record is read from the start and commonObject is never used, so it may be
      // null here.
      if (keyNumber == -1)
      {
        _btrStatus = _datFile.GetFirst();
      }
      else
      {
        if (commonObject == null)
        {
          throw new ArgumentNullException("commonObject");
        }

        // The search object's buffer supplies the key values that GetGreaterOrEqual starts from.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      while (_btrStatus == BtrStatus.Ok && matchesNotFound == true)
      {
        using (Civilian retrievedObject = new Civilian())
        {
          // This copy exists only to read the key fields for the comparison below.
          retrievedObject.tRecBuffer = _datFile.Record.ValueRaw;
          switch (keyNumber)
          {
            case -1:
              commonObjects.Add(GetRecordData());
              break;
            case 0:
              // Key 0 rule: IncidentNum must be equal. ExposureNum and Seq are compared only when
              // the search value is not blank, so a blank one matches any value. Comparisons
              // ignore case and surrounding spaces, so a search for "a1 " matches a stored "A1".
              // For example, a search with IncidentNum "A1" and blank ExposureNum and Seq returns
              // every record of A1.
              if (retrievedObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
              {
                if ((retrievedObject.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ExposureNum.Trim()))
                {
                  matchesNotFound = false;
                  break;
                }
                if ((retrievedObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                {
                  matchesNotFound = false;
                  break;
                }
                commonObjects.Add(GetRecordData());
              }
              else
              {
                // The scan stops at the first record that does not match instead of skipping it.
                // It therefore only finds matches that lie next to each other in key 0 order from
                // the GetGreaterOrEqual start point.
                matchesNotFound = false;
              }
              break;
            // Reached only after a first record was found. A key above 0 with no record at or
            // after the start point therefore returns an empty list without throwing.
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
          }
        }
        // This read also runs after the scan has been stopped, so _btrStatus afterwards reflects
        // one read past the last record examined, and that status decides Save's branch. With -1,
        // the unkeyed GetNext follows the order set by the unkeyed GetFirst.
        _btrStatus = keyNumber == -1 ? _datFile.GetNext() : _datFile.GetNext(keyNumber);
      }
      return commonObjects;
    }

    /// <summary>
    /// Retrieves the next row in the Btrieve file based on the key values currently
    /// in the .NET object and based on the keyNumber specified.
    /// The object will be populated from the data retrieved by
    /// the Btrieve file layer if it exists, otherwise the object
    /// will be cleared.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>The Btrieve status of the operation.</returns>
    public BtrStatus GetNext(ref Civilian commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the previous row in the Btrieve file based on the key values currently
    /// in the .NET object and based on the keyNumber specified.
    /// The object will be populated from the data retrieved by
    /// the Btrieve file layer if it exists, otherwise the object
    /// will be cleared.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.  The keyed values are pulled from this object to fetch the data from the record.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>The Btrieve status of the operation.</returns>
    public BtrStatus GetPrevious(ref Civilian commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the record at the bookmarked position within the Btrieve file.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.</param>
    /// <returns>The result of the GetDirect operation.</returns>
    public BtrStatus GoToBookMark(ref Civilian commonObject)
    {
      // Unlike the keyed reads, this does not load commonObject into the record buffer. The
      // position comes only from the stored bookmark and its key.
      if (_datFile.BookmarkIsSet == true)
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
      }
      else
      {
        // Without a bookmark the object is left untouched. Because this status is stored, a
        // following Save inserts rather than updates.
        _btrStatus = BtrStatus.PosBlockNotFound;
      }
      return _btrStatus;
    }

    /// <summary>
    /// Retrieves the first row in the Btrieve file.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.</param>
    /// <returns>The result of the step first operation.</returns>
    public BtrStatus StepFirst(ref Civilian commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    /// <summary>
    /// Retrieves the last row in the Btrieve file.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.</param>
    /// <returns>The result of the step last operation.</returns>
    public BtrStatus StepLast(ref Civilian commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    /// <summary>
    /// Retrieves the next row in the Btrieve file.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.</param>
    /// <returns>The result of the step next operation.</returns>
    public BtrStatus StepNext(ref Civilian commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    /// <summary>
    /// Retrieves the previous row in the Btrieve file.
    /// </summary>
    /// <param name="commonObject">The common .NET object that is used to read the object info from the data file.</param>
    /// <returns>The result of the step previous operation.</returns>
    public BtrStatus StepPrevious(ref Civilian commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Converts the data stored in the record buffer into a usable record based object.
    /// </summary>
    /// <returns>An object filled with the values from the record buffer.</returns>
    private Civilian GetRecordData()
    {
      Civilian retrievedCommonObject = new Civilian();
      retrievedCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
      return retrievedCommonObject;
    }

    /// <summary>
    /// Depending on the operation specified, a Btrieve GetEqual, GetFirst, GetGreater, GetGreaterOrEqual,
    /// GetLast, GetLess, GetLessOrEqual, GetNext, GetPrevious, StepFirst, StepLast, StepNext or StepPrevious
    /// will be performed on the specified key.  The
    /// object will be populated from the data retrieved by the Btrieve record buffer if a record exists,
    /// otherwise the object is cleared and the error status code is returned.  This call is used by the specific core class methods
    /// to perform the Btrieve layer operations for a get type operation.
    /// </summary>
    /// <param name="operation">Type of operation to be performed.</param>
    /// <param name="commonObject">A reference to the .NET object to store the data from the Btrieve operation.</param>
    /// <param name="keyNumber">The Btrieve key to use while doing GetEqual, GetFirst, GetGreater, GetGreaterOrEqual, GetLast, GetLess, GetLessOrEqual, GetNext, or GetPrevious on.</param>
    /// <returns>The result status of the operation that was performed</returns>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Civilian commonObject, short keyNumber = 0)
    {
      // The caller's buffer is loaded first so that keyed operations take their key values from
      // it. The Step operations ignore keyNumber.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // Only the listed codes issue a call. Any other code leaves _btrStatus from the previous
      // call, and that status decides the outcome below. A new operation needs its own case here.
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

      if (_btrStatus == BtrStatus.Ok)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      else
      {
        // On any failure the caller's object is cleared, which also wipes the key values it was
        // searched with. Copy them first if they are needed for another attempt.
        commonObject.tClearRec();
      }
      return _btrStatus;
    }

    #endregion

    #region Open implementation stubs

    /// <summary>
    /// This overloaded Delete method simply wraps the existing code that went
    /// into the original Btrieve layer.  The Btrieve class performed a Get before
    /// deleting the object to populate the object with values.  This move makes
    /// the code have to look up the object that you plan on deleting.  If the object
    /// exists, then the record is deleted and if successful a true value is returned.
    /// Otherwise a false value is returned indicating that the object could not be deleted.
    /// </summary>
    /// <param name="commonObject">The object to be used to delete based off of data from the object's key values.</param>
    /// <param name="keyNumber">The Btrieve key number that the file will lookup the record by.</param>
    /// <returns>True if the object was deleted, false if not.</returns>
    public bool Delete(Civilian commonObject, short keyNumber = 0)
    {
      // Exists positions the file on the matching record and DeleteLast acts on that position, so
      // no other call may touch the file between the two. As a side effect, the caller's object is
      // overwritten with the stored values, or cleared when no match is found.
      if (Exists(ref commonObject, keyNumber) == true)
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
    /// This implmentation of the Insert method just overloads the standard
    /// Write method to allow for backwards compatability with old code that
    /// expects a specific Insert method to be present.  Under Btrieve 6.15 the Btrieve status is
    /// returned to the object instead of a boolean value.  This allows for
    /// a more robust error checking.
    /// </summary>
    /// <param name="commonObject">The object that contains the data to be inserted into the file.</param>
    /// <returns>Return code from the Btrieve Insert call.</returns>
    public BtrStatus Insert(ref Civilian commonObject)
    {
      // The object is refreshed only on success, so the caller sees the buffer as the insert left
      // it. After a failed insert the object keeps what the caller put in.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.InsertRecord();

      if (_btrStatus == BtrStatus.Ok)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

      return _btrStatus;
    }

    /// <summary>
    /// This implmentation of the InsertOrUpdate method just performs some 
    /// simple logic to determine if the object already exists in the database.
    /// If it does exist then a call to Update is made on the object, if the object
    /// does not exist, then a call to Insert is made.
    /// </summary>
    /// <param name="commonObject">The object that contains the data to be inserted into the file.</param>
    /// <param name="keyNumber">The index number to look up the object based upon.</param>
    /// <returns>True if the Insert or Update operation is a success, false if an error has occurred.</returns>
    public bool InsertOrUpdate(Civilian commonObject, short keyNumber = 0)
    {
      // The caller's values are copied out first because Exists overwrites commonObject with the
      // stored record when one is found and clears it when not. newObject keeps the data that is
      // to be written.
      Civilian newObject = new Civilian();
      newObject.tRecBuffer = commonObject.tRecBuffer;
      // Exists must run before Update so that the file is positioned on the stored record that
      // Update replaces.
      if (Exists(ref commonObject, keyNumber) == true)
      {
        return (Update(ref newObject) == BtrStatus.Ok);
      }
      return (Insert(ref newObject) == BtrStatus.Ok);
    }

    /// <summary>
    /// This call is a default call for existing calls in the old
    /// class code to use on objects to save their data.  For the 
    /// Btrieve save calls, all records would have been saved and
    /// if the save was successful, then the record will be inserted
    /// into the file and a lock performed on the object.  This method
    /// always assumes a multi-lock on data.  If you need a single lock,
    /// then use the SaveAndLockSingle method.  This call simply wraps
    /// the call to the private Save method and specifies the multi
    /// lock type parameter.
    /// </summary>
    /// <param name="commonObject">The object that contains the data to be inserted into the file.</param>
    /// <param name="keyNumber">The index number to look up the object based upon.</param>
    /// <returns>Operation status.</returns>
    public BtrStatus SaveAndLockMulti(Civilian commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.NormalMultiTransLock);
    }

    /// <summary>
    /// This call is a default call for existing calls in the old
    /// class code to use on objects to save their data.  For the 
    /// Btrieve save calls, all records would have been saved and
    /// if the save was successful, then the record will be inserted
    /// into the file and a lock performed on the object.  This method
    /// always assumes a single lock on data.  If you need a multi lock
    /// then use the SaveAndLockMulti method.  This call simply wraps
    /// the call to the private Save method and specifies the single
    /// lock type parameter.
    /// </summary>
    /// <param name="commonObject">The object that contains the data to be inserted into the file.</param>
    /// <param name="keyNumber">The index number to look up the object based upon.</param>
    /// <returns>Operation status.</returns>
    public BtrStatus SaveAndLockSingle(Civilian commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.NormalSingleTransLock);
    }

    /// <summary>
    /// This implmentation of the Update method just overloads the standard
    /// Update method to allow for backwards compatability with old code that
    /// expects a specific Update method to be present.
    /// </summary>
    /// <param name="commonObject">The object that contains the data to be inserted into the file.</param>
    /// <returns>Return code from the Btrieve Update call.</returns>
    public BtrStatus Update(ref Civilian commonObject)
    {
      // The update acts on the record the file is positioned on, so a read of that record through
      // this instance must come first.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.UpdateRecord();

      // As with Insert, the object is refreshed only on success; on failure it keeps the caller's
      // values.
      if (_btrStatus == BtrStatus.Ok)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }

    /// <summary>
    /// This call is the main call that performs the default save operations for
    /// this DALC.  This performs the basic tasks that are performed by the old class
    /// calls and manages the lock that is done after an insertion to generate
    /// unique identifiers for save-able data.  If the last Btrieve operation succeeded
    /// the record is updated, otherwise an insert will be performed followed by a lock.  This call determines
    /// what type of lock will be performed.  If a Multi (Multi-Transaction) lock is
    /// specified, the the record is locked while performing a write.  If a Single
    /// (Non-Multi-Transaction) lock is specified, then the record is locked while
    /// doing all operations except for the write operation.
    /// </summary>
    /// <param name="commonObject">The object to save to the database based upon the provided key.</param>
    /// <param name="keyNumber">The key to use to lock the record in the database.</param>
    /// <param name="lockType">This must be a value of -1 to not lock, or 200 BtrOperationCodes.NormalSingleTransLock or 400 and BtrOperationCodes.NormalMultiTransLock.</param>
    /// <returns>Operation status.</returns>
    private BtrStatus Save(Civilian commonObject, short keyNumber = 0, BtrOpCode lockType = NoLock)
    {
      // Any lock code other than these three is rejected before the file is touched. NoLock means
      // an insert is not followed by a lock.
      if ((lockType != NoLock) && (lockType != BtrOpCode.NormalSingleTransLock) && (lockType != BtrOpCode.NormalMultiTransLock))
      {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // Save does not look the record up itself. It branches on the status left by the last call
      // made through this instance. After a successful read, open or lock, the record is updated.
      // After any failed call, a new record is inserted instead. That includes a not-found lookup,
      // a missing bookmark or the extra read that ends GetList.
      if (_btrStatus == BtrStatus.Ok)
      {
        _btrStatus = _datFile.UpdateRecord();
      }
      else
      {
        _btrStatus = _datFile.InsertRecord();

        if (_btrStatus == BtrStatus.Ok)
        {
          // Locking happens only after a successful insert; the update branch never locks. The
          // lock call overwrites _btrStatus, so Save returns the lock status rather than the
          // insert status. A RecordLockedException thrown from here leaves the inserted record in
          // the file.
          if (lockType == BtrOpCode.NormalSingleTransLock)
          {
            LockSingleRecord(ref commonObject, keyNumber);
          }
          else if (lockType == BtrOpCode.NormalMultiTransLock)
          {
            LockMultiRecord(ref commonObject, keyNumber);
          }
        }
      }
      return _btrStatus;
    }

    /// <summary>
    /// Locks the last record inserted or read by the Btrieve layer.  This method performs a
    /// BeginTransaction with a lock mode of
    /// 
    /// Normal, MultiTransaction, and WaitLocks.  The END TRANSACTION is called after the
    /// standard Update method is called.
    /// </summary>
    /// <param name="commonObject">The object whose record is to be locked.</param>
    /// <param name="keyNumber">The key number to lock on.</param>
    /// <returns>True if succeeds, false if it failed.</returns>
    public bool LockMultiRecord(ref Civilian commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      // The buffer is copied back whatever the status, so after a failed lock the object holds
      // what the lock call left there.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      
      // The status is already stored in _btrStatus when this throws, so it is still available
      // after the exception.
      if (RecordWasLocked == true)
      {
        // We really do not know if the record is locked or unlocked, but we have recieved an error so we need to 
        // throw the exception.
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      // With VisiCAD Interfaces when locking a record for editing the LockRecordBytes is never set so BtrLockType is default
      // to the Single lock type.  In VisiCAD agencies where we know we will be using multi-record locking we are able to set
      // the lock types to use the type that we wish.  (Kind of like having the Wait Locks and Non Wait Locks as defaults).  With
      // this override we know that our Key Number is >= 0, we know that the BtrLockType has been set to multi, and we know that
      // no exceptions has been thrown then we can return true because we know that our record in locked.
      return _btrStatus == BtrStatus.Ok;
    }

    /// <summary>
    /// Locks the last record inserted or read by the Btrieve layer.  This method performs a
    /// BeginTransaction with a lock mode of
    /// 
    /// Normal, SingleTransaction, and NoWaitLocks.  The END TRANSACTION is called after the
    /// standard Update method is called.
    /// </summary>
    /// <param name="commonObject">The object whose record is to be locked.</param>
    /// <param name="keyNumber">The key number to lock on.</param>
    /// <returns>True if succeeds, false if it failed.</returns>
    public bool LockSingleRecord(ref Civilian commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      // The buffer is copied back whatever the status, so after a failed lock the object holds
      // what the lock call left there.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // If the recoord is locked this will throw a RecordLockedException for developer attention.  When checking
      // for a record in the OpenAPI system for the message this method should be wrapped in a try catch for the RecordLockedException.
      // Basically, this is not the box that this should be thrown from because this call is stateless and does not know how
      // important the record lock attempt was.  If you recieve this exception call the method again.
      if (RecordWasLocked == true)
      {
        // We really do not know if the record is locked or unlocked, but we have recieved an error so we need to 
        // throw the exception.
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      // With VisiCAD Interfaces when locking a record for editing the LockRecordBytes is never set so BtrLockType is default
      // to the Single lock type.  With this override we know that our Key Number is >= 0, we know that the BtrLockType has been
      // set to Single, and we know that no exceptions has been thrown then we can return true because we know that our record in locked.
      return _btrStatus == BtrStatus.Ok;
    }
    #endregion
  }
}
