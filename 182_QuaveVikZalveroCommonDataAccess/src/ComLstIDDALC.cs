using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// Implements the data object for interacting with the BTR_ComLstID (COMLSTID.DAT) table.  BTR_ComLstID
  /// holds lists of comments for the COMMENTS.DAT table.
  /// Table Description = Comment List ID File
  /// </summary>
  public class ComLstIDDALC : _BaseDALC
  {
    #region Constructors

    /// <summary>
    /// Initializes the instance with default file and access modes.
    /// </summary>
    public ComLstIDDALC()
      : base()
    {
    }

    /// <summary>
    /// Initializes the instance with parameters and opens the BTR_ComLstID file.
    /// </summary>
    /// <param name="datFileName">
    /// A System.String representing the name and path of the file to open.
    /// </param>
    /// <param name="userId">
    /// A System.String representing the User ID of the person while utilizing this instance of
    /// the object, used for recording audit logs.
    /// </param>
    /// <param name="enableTimestamp">
    /// A System.Boolean indicating whether of not a TimeStamp column exists in the open file mode
    /// used for Multi-User mode. Open modes which do not utilize Multi-User are not affected by 
    /// this parameter.
    /// </param>
    /// <param name="accessMode">
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrFileMode value indicating the access mode used with
    /// the opened file.
    /// </param>
    /// <param name="cacheTimeout">
    /// A System.Int32 indicating the length of time to wait before timing out the data cache on
    /// file operations. -1 Uses the global setting of cache timeout.
    /// </param>
    /// <param name="systemId">
    /// A System.String representing the system the person is utilizing while using this instance
    /// of the object, used for recording audit logs.
    /// </param>  
    public ComLstIDDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
      BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, 
      string systemId = " ")
    {
      // The constructor opens the file at once. Any status other than Noerror ends construction
      // with an exception, so a built instance always has an open file.
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

      switch (_btrStatus)
      {
        case BtrStatus.Noerror:
          break;

        // A missing file gets its own exception type, carrying the file name, so callers can tell
        // it apart from other open failures.
        case BtrStatus.FileNotFound:
          throw new FileNotFoundException("Could not find DAT file.", datFileName);

        default:
          // The message includes the Btrieve status name, because the IOException itself does not
          // carry the status.
          throw new IOException("Unable to open file '" + datFileName + 
            "'.  LastStatus = '" + _btrStatus.ToString() + "'");
      }
    }

    #endregion Constructors

    #region Btrieve File Methods

    /// <summary>
    /// Performs an open action on a DAT file.
    /// </summary>
    /// <param name="datFileName">
    /// A System.String representing the name and path of the file to open.
    /// </param>
    /// <param name="accessMode">
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrFileMode value indicating the access mode used with
    /// the opened file.
    /// </param>
    /// <param name="cacheTimeout">
    /// A System.Int32 indicating the length of time to wait before timing out the data cache on
    /// file operations. -1 Uses the global setting of cache timeout.
    /// </param>    
    /// <param name="enableTimestamp">
    /// A System.Boolean indicating whether of not a TimeStamp column exists in the open file mode
    /// used for Multi-User mode. Open modes which do not utilize Multi-User are not affected by 
    /// this parameter.
    /// </param>
    /// <param name="userId">
    /// A System.String representing the User ID of the person while utilizing this instance of
    /// the object, used for recording audit logs.
    /// </param>
    /// <param name="systemId">
    /// A System.String indicating the system the person is utilizing
    /// while using this instance of the object, used for recording audit logs.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus that indicates the result of the operation.
    /// </returns>    
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
      int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", 
      string systemId = " ")
    { 
      // This overload fixes the remaining open arguments at -1 and stores the status in
      // _btrStatus. The constructor reads the status from _btrStatus to decide whether to throw.
      _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, 
        systemId, -1, -1, -1, -1, 
        -1, -1, -1, -1);
      
      return _btrStatus;
    }

    #endregion Btrieve File Methods

    #region Btrieve Record Methods

    /// <summary>
    /// Performs a Btrieve-specific Get Equal operation which returns a QuaveVik.Zalvero.Common.Objects.ComLstID 
    /// equal to the key value and Boolean value indicating success or failure.
    /// </summary>
    /// <remarks>
    /// Although this method performs a Btrieve-specific GetEqual operation, it does not perform
    /// a basic Exists. If there is more than one record that meets the search criteria, you should use
    /// get next to continue through the resulting subset of records. If there are no records
    /// meeting the search criteria, the out parameter which sets the Boolean value is still
    /// returned and contains default values.
    /// </remarks>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A Boolean value indicating True if there was a match found, otherwise False.
    /// </returns>
    public bool Exists(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      // This is the same as Get. It is true only for Noerror, and on a miss commonObject is
      // cleared.
      return Get(ref commonObject, keyNumber);
    }

    /// <summary>
    /// Performs a Btrieve-specific Get Equal operation which returns a QuaveVik.Zalvero.Common.Objects.ComLstID 
    /// equal to the key value and Boolean value indicating success or failure.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A Boolean value indicating True if there was a match found, otherwise False.
    /// </returns>
    public bool Get(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      // Every non-Noerror status maps to false, so callers cannot tell a missing key from an I/O
      // failure here. Read _btrStatus for the detail.
      return GetEqual(ref commonObject, keyNumber) == BtrStatus.Noerror;
    }

    /// <summary>
    /// Performs a Btrieve-specific Get Equal operation which returns a QuaveVik.Zalvero.Common.Objects.ComLstID 
    /// equal to the key value and QuaveVik.Zalvero.Common.Enumerations.BtrStatus result.
    /// </summary>
    /// <remarks>
    /// Although this method performs a Btrieve-specific GetEqual operation, it does not perform
    /// a basic Exists. If there is more than one record that meets the search criteria, you should use
    /// get next to continue through the resulting subset of records. If there are no records
    /// meeting the search criteria, the out parameter which sets the QuaveVik.Zalvero.Common.Enumerations.BtrStatus
    /// is still returned and contains default values.
    /// </remarks>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation. 
    /// </returns>
    public BtrStatus GetEqual(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }
    
    /// <summary>
    /// Performs a Btrieve-specific Get First operation which returns the first record in the
    /// data file using the specified key. The returned value is a QuaveVik.Zalvero.Common.Objects.ComLstID record 
    /// and a QuaveVik.Zalvero.Common.Enumerations.BtrStatus result.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation. 
    /// </returns>
    public BtrStatus GetFirst(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Performs a Btrieve-specific Get Greater operation which returns the first record in the
    /// data file with key value greater than the specified QuaveVik.Zalvero.Common.Objects.ComLstID 
    /// the specified key. The returned value is a QuaveVik.Zalvero.Common.Objects.ComLstID record 
    /// and a QuaveVik.Zalvero.Common.Enumerations.BtrStatus result.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation. 
    /// </returns>
    public BtrStatus GetGreater(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Performs a Btrieve-specific Get Greater or Equal operation which returns the first record  
    /// in the data file with a key value equal or greater than the specified 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID for the specified key. The returned value is a 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID record and a QuaveVik.Zalvero.Common.Enumerations.BtrStatus result.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    public BtrStatus GetGreaterOrEqual(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Performs a Btrieve-specific Get Last operation which returns the last record in the
    /// data file using the specified key. The returned value is a QuaveVik.Zalvero.Common.Objects.ComLstID 
    /// record and a QuaveVik.Zalvero.Common.Enumerations.BtrStatus result.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation. 
    /// </returns>
    public BtrStatus GetLast(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Performs a Btrieve-specific Get Less operation which returns the first record  
    /// in the data file with a key value less than the specified 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID. The returned value is a 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID record and a QuaveVik.Zalvero.Common.Enumerations.BtrStatus result.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    public BtrStatus GetLess(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

        /// <summary>
    /// Performs a Btrieve-specific Get Less or Eqaul operation which returns the first record  
    /// in the data file with a key value equal or less than the specified 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID. The returned value is a 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID record and a QuaveVik.Zalvero.Common.Enumerations.BtrStatus result.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    public BtrStatus GetLessOrEqual(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns a System.Collections.Generic.List containing QuaveVik.Zalvero.Common.Objects.ComLstID
    /// objects which are ordered by the specific key and matching the values set in the key 
    /// parameter.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be used to populate a new list.
    /// </param> 
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number used for the search and resulting list.
    /// </param>
    /// <returns>
    /// A System.Collections.Generic.List of QuaveVik.Zalvero.Common.Objects.ComLstID objects.
    /// </returns>
    /// <exception cref='ArgumentNullException'>
    /// Is thrown when the 'commonObject' parameter is null and 'keyNumber' is not -1.
    /// </exception>
    /// <exception cref='ArgumentOutOfRangeException'>
    /// Is thrown when 'keyNumber' is less than -1.
    /// </exception>
    /// <exception cref='ArgumentException'>
    /// Is thrown when 'keyNumber' is greater than zero.
    /// </exception>
    public List<ComLstID> GetList(ComLstID commonObject, Int16 keyNumber)
    {
      // Values below -1 are rejected before any file access, so the file position is unchanged.
      if (keyNumber < -1)
      {
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      List<ComLstID> list = new List<ComLstID>();
      // This flag ends the loop once a key 0 scan passes the last record of the requested list.
      Boolean isClassificationList = true;

      // -1 means the whole file in key 0 order, from the first record. commonObject is not used on
      // this path, so it may be null.
      if (keyNumber == -1)
      {
        _btrStatus = _datFile.GetFirst(0);
      }
      else
      {
        // On keyed paths commonObject supplies the starting key, so it must not be null. The check
        // runs after the keyNumber range check.
        if (commonObject == null)
        {
          throw new ArgumentNullException("commonObject");
        }

        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      // The loop stops at the first failed read, such as end of file, or at the first record
      // outside the requested list. If the first positioning read fails, the method returns an
      // empty list. An unsupported keyNumber above 0 then throws nothing.
      while(_btrStatus == BtrStatus.Noerror && isClassificationList)
      {
        using (ComLstID temporaryData = new ComLstID())
        {
          // This parse is only used for the key 0 comparison below.
          temporaryData.tRecBuffer = _datFile.Record.ValueRaw;

          // Only -1 and 0 are accepted, and the check runs inside the loop. A keyNumber above 0
          // throws ArgumentException only once a record has been read. By then the file is already
          // positioned by GetGreaterOrEqual on that key.
          switch (keyNumber)
          {
            case -1:
              // Each listed object is built from the record buffer as read in this pass.
              list.Add(GetRecordData());
              break;

            case 0:
              // On key 0, records come back in key order from the GreaterOrEqual start point. The
              // first record whose CommentListID differs ends the list, and no later records are
              // checked. The match ignores case and surrounding blanks: " ab " and "AB" count as
              // the same list.
              if (temporaryData.CommentListID.Trim().ToUpper() == commonObject.CommentListID.Trim().ToUpper())
              {
                list.Add(GetRecordData());
              }
              else
              {
                isClassificationList = false;
              }

              break;

            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
          }
        }

        // Each step reads with the same key used for positioning, so the order stays the same for
        // the whole walk. -1 keeps walking key 0.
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

    /// <summary>
    /// Performs a Btrieve-specific Get Next operation which returns the next record  
    /// in the data file (from the last record found from the GetEqual, GetFirst, Step Next, 
    /// Step First, etc.) with a key value equal to the specified 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID. The returned value is a 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID record and a QuaveVik.Zalvero.Common.Enumerations.BtrStatus 
    /// result.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation. 
    /// </returns>
    public BtrStatus GetNext(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Performs a Btrieve-specific Get Previous operation which returns the previos  
    /// record (from the last record found from the GetEqual, GetFirst, Step Next, 
    /// Step First, etc.) in the data file with a key value equal to the specified 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID. The returned value is a 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID record and a QuaveVik.Zalvero.Common.Enumerations.BtrStatus 
    /// result.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    public BtrStatus GetPrevious(ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Performs a Btrieve-specific GetDirect operation which will seek the record as it was 
    /// stored in the data file when doing the GetFirst, GetLast, GetNext, GetEqual, etc. and 
    /// returns that same record. The returned value is a 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID record and a QuaveVik.Zalvero.Common.Enumerations.BtrStatus 
    /// result.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to be used for the record search and any found
    /// result will be returned in the same object.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    public BtrStatus GoToBookMark(ref ComLstID commonObject)
    {
      // Without a bookmark, the status is set to NoCurrentRecord and commonObject is left as it
      // was, not cleared. This differs from a failed GetDirect, which does clear it.
      if (_datFile.BookmarkIsSet)
      {
        // The read uses the stored bookmark and its key, so the object passed in supplies no
        // search values.
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        if (_btrStatus == BtrStatus.Noerror)
        {
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        else
        {
          commonObject.tClearRec();
        }

        return _btrStatus;
      }

      _btrStatus = BtrStatus.NoCurrentRecord;
      return _btrStatus;
    }

    /// <summary>
    /// Performs a Btrieve-specific Step First operation which will return the first record for
    /// the physical file.
    /// </summary>
    /// <remarks>This function ignores the existence of keys.</remarks>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID object to store any found result in.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    public BtrStatus StepFirst(ref ComLstID commonObject)
    {
      // Physical order ignores keys, so the key number is fixed at 0 and unused.
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
    }

    /// <summary>
    /// Performs a Btrieve-specific Step Last operation which will return the last record for
    /// the physical file.
    /// </summary>
    /// <remarks>This function ignores the existence of keys.</remarks>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID object to store any found result in.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    public BtrStatus StepLast(ref ComLstID commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
    }

    /// <summary>
    /// Performs a Btrieve-specific Step Next operation which will return the next record for
    /// the physical file when performing a sequential read.
    /// </summary>
    /// <remarks>This function ignores the existence of keys.</remarks>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID object to store any found result in.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    public BtrStatus StepNext(ref ComLstID commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
    }

    /// <summary>
    /// Performs a Btrieve-specific Step Previous operation which will return the previos record 
    /// for the physical file when performing a sequential read.
    /// </summary>
    /// <remarks>This function ignores the existence of keys.</remarks>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID object to store any found result in.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    public BtrStatus StepPrevious(ref ComLstID commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
    }

    /// <summary>
    /// Creates a new QuaveVik.Zalvero.Common.Objects.ComLstID object and populates the member variables
    /// using the active buffer from the data file.
    /// </summary>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Objects.ComLstID object.
    /// </returns>
    private ComLstID GetRecordData()
    {
      ComLstID temporaryData = new ComLstID();
      // The object is filled from the current file record buffer, that is, from the last
      // successful read.
      temporaryData.tRecBuffer = _datFile.Record.ValueRaw;

      return temporaryData;
    }

    /// <summary>
    /// Executes a Btrieve Get Operation and returns the status of the operation.
    /// </summary>
    /// <param name="operation">
    /// The QuaveVik.Zalvero.Common.Enumerations.BtrOpCode to perform with the Get operation.
    /// </param>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID used for the get operation.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation.
    /// </returns>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
      ref ComLstID commonObject, Int16 keyNumber = 0)
    {
      // The key-based operations read the search key from the file's record buffer. The caller's
      // values must therefore be loaded before the call. The Step operations ignore keys but still
      // get the same buffer load.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // Every public caller passes one of the listed codes. The Step codes ignore keyNumber, which
      // is why the Step wrappers pass 0.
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

      // On success the object gets the record that was read. On any failure it is cleared, so a
      // caller never keeps values from an earlier read. This also applies to end of file and
      // key-not-found.
      if (_btrStatus == BtrStatus.Noerror)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      else
      {
        commonObject.tClearRec();
      }

      return _btrStatus;
    }

    #endregion Btrieve Record Methods

    #region _BaseDALC Methods

    /// <summary>
    /// Performs a Btrieve specific Delete.  If the data was deleted successfully the return
    /// value is True.  If the record was not deleted the return value is False.
    /// </summary>
    /// <remarks>
    /// This method is just a streamlined version of the Btrieve-specific Delete Record action. 
    /// This function leaves the file positioned where the operation ends and the deleted record 
    /// is no longer in the corresponding buffer. Fields in the buffers corresponding to the key 
    /// segments are undefined. If the DDF contain DELETE TRIGGERs, the deletion operation invokes 
    /// the trigger.
    /// </remarks>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID key to search for, the return value indicating success
    /// or failure.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param> 
    /// <returns>
    /// A Boolean value indicating the result of the operation.
    /// </returns>
    public Boolean Delete(ComLstID commonObject, Int16 keyNumber = 0)
    {
      // DeleteLast acts on the record that Exists has just found and positioned on. When no record
      // matches, nothing is deleted and the result is false. _btrStatus then holds the failed
      // lookup status.
      if (Exists(ref commonObject, keyNumber))
      {
        _btrStatus = DeleteLast();
        if (_btrStatus == BtrStatus.Noerror)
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
    /// Performs a Btrieve specific Insert.  The return value indicates a 
    /// Btrieve API result of the operation. 
    /// </summary>
    /// <remarks>
    /// This method is just a streamlined version of the Btrieve-specific Insert Record Method. 
    /// This method leaves the file positioned at the inserted record and the buffer is updated
    /// to reflect the inserted record. If the DDFs contain INSERT TRIGGERs, the insert operation 
    /// invokes the trigger.
    /// </remarks>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation. 
    /// </returns>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID to be inserted into the data file, the return value indicating success
    /// or failure.
    /// </param>
    public BtrStatus Insert(ref ComLstID commonObject)
    {
      // The insert writes whatever is in the file record buffer, so the object's buffer must be
      // loaded first.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      
      _btrStatus = _datFile.InsertRecord();
      // The object is refreshed from the buffer only on success. On failure it keeps the values
      // the caller passed in.
      if (_btrStatus == BtrStatus.Noerror)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

      return _btrStatus;
    }

    /// <summary>
    /// Performs a Btrieve specific InsertOrUpdate.  The return value indicates 
    /// success or failure. 
    /// </summary>
    /// <remarks>
    /// This method is just a helper method which perform an exists on the record, if the record 
    /// exists an update is performed, otherwise an insert is performed.
    /// </remarks>
    /// <returns>
    /// A Boolean value indicating the IsSuccess of the operation. 
    /// </returns>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID to be inserted or updated into the Db Server, the 
    /// return value indicating success or failure.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    public Boolean InsertOrUpdate(ComLstID commonObject, Int16 keyNumber = 0)
    {
      // Keep a copy of the caller's buffer before calling Exists. Exists takes the object by ref
      // and replaces its buffer with the stored record on a match, or clears it on a miss. The
      // copy keeps the caller's values so they can be written. Without it, Update would write back
      // the stored record unchanged, and Insert would write a cleared record.
      ComLstID inputObject = new ComLstID();
      inputObject.tRecBuffer = commonObject.tRecBuffer;

      // On a match, Exists leaves the file positioned on that record, so Update rewrites it. On a
      // miss, the copy is inserted as a new record.
      if (Exists(ref commonObject, keyNumber))
      {
        return Update(ref inputObject) == BtrStatus.Noerror ? true : false;
      }
      else
      {
        return Insert(ref inputObject) == BtrStatus.Noerror ? true : false;
      }
    }

    /// <summary>
    /// Performs a Btrieve specific SaveAndLock for multi-record locking of 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID. The return value indicates success or failure. 
    /// </summary>
    /// <remarks>
    /// This method is just a helper method which perform a quick save, if the record does 
    /// not exist a multi-record lock is performed, otherwise a lock occurs on the single
    /// record.
    /// </remarks>
    /// <returns>
    /// A Boolean value indicating the IsSuccess of the operation. 
    /// </returns>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID to be inserted, locked, or updated, the 
    /// return value indicating success or failure.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    public BtrStatus SaveAndLockMulti(ComLstID commonObject, Int16 keyNumber = 0)
    {
      // LockMulti is passed through to Save, which applies the lock only when the save ends in an
      // insert.
      return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
    }


    /// <summary>
    /// Performs a Btrieve specific SaveAndLock for single-record locking of 
    /// QuaveVik.Zalvero.Common.Objects.ComLstID. The return value indicates success or failure. 
    /// </summary>
    /// <remarks>
    /// This method is just a helper method which perform a quick save, if the record does not exist 
    /// a lock is performed. After using this method you should call 
    /// QuaveVik.Zalvero.Database.BaseDATFile.ClearLock().
    /// </remarks>
    /// <returns>
    /// A Boolean value indicating the IsSuccess of the operation. 
    /// </returns>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID to be inserted, locked, or updated, the 
    /// return value indicating success or failure.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    public BtrStatus SaveAndLockSingle(ComLstID commonObject, Int16 keyNumber = 0)
    {      
      // LockSingle is passed through to Save, which applies the lock only when the save ends in an
      // insert.
      return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
    }

    /// <summary>
    /// Performs a Btrieve simple update. The return value indicates a 
    /// BtrStatus result. 
    /// </summary>
    /// <remarks>
    /// This method is just a streamlined version of the Btrieve-specific Update Record Method. 
    /// This method rewrites a record to a data file that is already positioned to that record.
    /// If the DDFs contain UPDATE TRIGGERs, the update operation invokes the trigger.
    /// </remarks>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation. 
    /// </returns>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID to be updated, the return value indicating success
    /// or failure.
    /// </param>
    public BtrStatus Update(ref ComLstID commonObject)
    {
      // The update rewrites the record the file is currently positioned on, using the object's
      // values. Callers must first position the file with a successful read or lock on that
      // record.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      
      _btrStatus = _datFile.UpdateRecord(-1);
      // The object is refreshed only on success. On failure it keeps the caller's values.
      if (_btrStatus == BtrStatus.Noerror)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

      return _btrStatus;
    }

    /// <summary>
    /// Performs a Btrieve specific save where the system determins if an insert or update
    /// is appropriate. You can optionally choose to lock the record(s) after the save operation.
    /// The return value indicates a BtrStatus result of the save. 
    /// </summary>
    /// <remarks>
    /// This method is just a streamlined version of the Btrieve-specific Exists Record and
    /// then an Update or Insert as appropiate. This method leaves the file positioned at the 
    /// inserted record and the buffer is updated to reflect the inserted record. If the DDFs 
    /// contain INSERT/UPDATE TRIGGERs, the operations invoke the trigger.
    /// </remarks>
    /// <returns>
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrStatus indicating the result of the operation. 
    /// </returns>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID to be saved, the return value indicating success
    /// or failure.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    /// <param name="lockType">
    /// A QuaveVik.Zalvero.Common.Enumerations.BtrOpCode indicating the kind of lock to apply after an insert.
    /// </param>
    private BtrStatus Save(ComLstID commonObject, Int16 keyNumber = 0,
      BtrOpCode lockType = BtrOpCode.None)
    {
      // lockType is checked before the record buffer is touched. A bad value throws without
      // changing the file position or _btrStatus. Only None, LockSingle and LockMulti get past
      // this check.
      if(lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
      {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // The insert-or-update choice rests on the status left by the previous operation on this
      // instance, not on a new lookup. Callers must run a lookup such as Exists or GetEqual on the
      // same key just before this. On success that lookup also positions the file on the record
      // that UpdateRecord rewrites.
      if (_btrStatus == BtrStatus.Noerror)
      {
        _btrStatus = _datFile.UpdateRecord(-1);
      }
      else
      {
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Noerror)
        {
          // A lock is taken only after a successful insert; the update branch never locks.
          // LockSingleRecord and LockMultiRecord overwrite _btrStatus, so on this path the
          // returned status is the lock result, not the insert result. They may also throw
          // RecordLockedException after the record has already been inserted.
          switch (lockType)
          {
            case BtrOpCode.LockSingle:
              LockSingleRecord(ref commonObject, keyNumber);
              break;

            case BtrOpCode.LockMulti:
              LockMultiRecord(ref commonObject, keyNumber);
              break;
          }
        }
      }

      return _btrStatus;
    }


    /// <summary>
    /// Performs a Btrieve-specific Get equal with Multi-Record Lock that checks to see if 
    /// the commonObject exists and returns a boolean value to indicate if the 
    /// commonObject is equal to the values in the key and whether or not the lock was successful.
    /// You should call the BaseDATFile.ClearLock method when the lock is no longer needed.
    /// </summary>
    /// <param name="commonObject">
    /// The QuaveVik.Zalvero.Common.Objects.ComLstID record to be locked found in the file.
    /// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    public Boolean LockMultiRecord(ref ComLstID commonObject, Int16 keyNumber)
    {
      // The caller's buffer supplies the key for the locking read.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status. After a failed lock the object holds
			// whatever the file record buffer contains, not a cleared record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// exception if record already locked
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      return _btrStatus == BtrStatus.Noerror ? true : false;
    }

		/// <summary>
		/// Performs a Btrieve-specific Get equal with Single-Record Lock that checks to see if 
		/// the commonObject exists and returns a boolean value to indicate if the 
		/// commonObject is equal to the values in the key and whether or not the lock was successful.
		/// You should call the BaseDATFile.ClearLock method when the lock is no longer needed.
		/// </summary>
		/// <param name="commonObject">
		/// The QuaveVik.Zalvero.Common.Objects.ComLstID record to be locked found in the file.
		/// </param>
    /// <param name="keyNumber">
    /// A System.Int16 indicating the key number of the key to use for the search.
    /// </param>
    public Boolean LockSingleRecord(ref ComLstID commonObject, Int16 keyNumber)
		{
			// The caller's buffer supplies the key for the locking read.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the status, as in LockMultiRecord. It is not
			// cleared on failure.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// exception if record already locked
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      return _btrStatus == BtrStatus.Noerror ? true : false;
    }

    #endregion _BaseDALC Methods
  }
}
