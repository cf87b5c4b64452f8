using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// Data Access Layer Component for the CustmHlp Data Access table object
  /// </summary>
  public class CustmHlpDALC : _BaseDALC
  {
    #region Public Methods and Functions
    #region Open
    /// <summary>
    /// Default constructor.  No file is opened.
    /// </summary>
    public CustmHlpDALC()
    {
    }
    /// <summary>
    /// Constructor that opens the specified DAT file.
    /// </summary>
    /// <param name="datFileName"></param>
    /// <param name="userId"></param>
    /// <param name="enableTimestamp"></param>
    /// <param name="accessMode"></param>
    /// <param name="cacheTimeout"> </param> 
    /// <param name="systemId"> </param> 
    public CustmHlpDALC (
      string        datFileName,
      string        userId          = " ",
      bool          enableTimestamp = true,
      BtrFileMode   accessMode      = BtrFileMode.Normal,
      int           cacheTimeout    = -1,
      string        systemId        = " "
    )
    {
      #region Initialize()
      //// Open the DAT file and get the status ------------------
      OpenFile(
        datFileName, 
        accessMode, 
        cacheTimeout, 
        enableTimestamp, 
        userId,
        systemId
      );
      //// Over-ride the error codes available and throw exceptions for this file -------
      switch ( _btrStatus )
      {
        // Only Okay lets construction finish, so a constructed instance always had its file opened
        // with Okay status.
        case BtrStatus.Okay                  :
          break;
        // A bad file name is reported as FileNotFoundException carrying the file name, for callers
        // that handle a missing file separately.
        case BtrStatus.InvalidFilename       :
          throw new FileNotFoundException(
            "Could not find DAT file.",
            datFileName
          );
        // Every other status becomes an IOException that includes the status value in its message.
        default :
          throw new IOException(
            "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'"
          );
      }
      #endregion
    }
    /// <summary>
    /// Opens the specified file.
    /// </summary>
    /// <param name="datFileName"> File name (without extension) to open.</param>
    /// <param name="accessMode"> Btrieve files open mode.</param>
    /// <param name="cacheTimeout"> </param>
    /// <param name="enableTimestamp"> </param>
    /// <param name="userId"> </param>
    /// <param name="systemId"> </param>
    /// <returns> BtrStatus of the file</returns>
    public BtrStatus OpenFile (
      string      datFileName ,
      BtrFileMode accessMode   = BtrFileMode.Normal,
      int         cacheTimeout = -1,
      bool        enableTimestamp = true,
      string      userId = " ",
      string        systemId = " "
    )
    {
      // The status is also kept in _btrStatus, which Save later reads to choose between update and
      // insert.
      _btrStatus = base.OpenFile(
          datFileName ,
          accessMode  ,
          cacheTimeout,
          enableTimestamp,
          userId,
          systemId,
          144,
          152,
          156,
          163,
          166,
          174,
          178,
        185
      );
      return _btrStatus;
    }
    #endregion
    #region Get
    /// <summary>
    /// Find the specified recrod and check to see if it exists in the DAT file.
    /// </summary>
    /// <param name="commonObject"> CustmHlp to populate and search for.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>True if the record was found, false if not found.</returns>
    public bool Exists (ref CustmHlp commonObject, short keyNumber = 0)
    {
      // Same lookup as Get. On success commonObject is replaced with the stored record; when
      // nothing is found it is cleared.
      return Get(ref commonObject, keyNumber);
    }
    /// <summary>
    /// Find the specified record and move it into the specified CustmHlp.
    /// </summary>
    /// <param name="commonObject"> CustmHlp to populate and search for.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>True if the record was found, false if not found.</returns>
    public bool Get (ref CustmHlp commonObject, short keyNumber = 0)
    {
      // Any status other than Okay, including a lock conflict or a closed file, is reported as not
      // found.
      var btrStatus = GetEqual(ref commonObject, keyNumber);
      return btrStatus == BtrStatus.Okay;
    }
    /// <summary>
    /// Get the record that is exactly equal to the key values defined in the passed CustmHlp.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate the record.  It also contains record data upon successful execution of the method.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GetEqual (ref CustmHlp commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Get the first record based on the key values defined in the passed CustmHlp and the specified key number.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to retrieve data.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GetFirst (ref CustmHlp commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Get the record that is greater than the key values defined in the passed CustmHlp and the specified key number.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to retrieve data.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GetGreater (ref CustmHlp commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Get the record that is greater than or equal to the key values defined in the passed CustmHlp.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate the record.  It also contains record data upon successful execution of the method.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GetGreaterOrEqual (ref CustmHlp commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Get the last record based on the key values defined in the passed CustmHlp and the specified key number.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to retrieve data.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GetLast (ref CustmHlp commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Get the record that is less than the key values defined in the passed CustmHlp.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate the record.  It also contains record data upon successful execution of the method.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GetLess (ref CustmHlp commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Get the record that is less than or equal to the key values defined in the passed CustmHlp.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate the record.  It also contains record data upon successful execution of the method.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GetLessOrEqual (ref CustmHlp commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Get a list of objects that match the criteria in the passed in object.  -1 for the key number will cause the entire file to be returned.
    /// </summary>
    /// <param name="commonObject">CustmHlp object contains the object data to use when comparing for a match.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  -1 for the key number will cause the entire file to be returned.</param>
    /// <returns>List of CustmHlp objects.  List will be empty if none are found.</returns>
    /// <exception cref = "ArgumentNullException">Thrown if the commonObject is null.</exception>
    /// <exception cref = "ArgumentOutOfRangeException">Thrown if keyNumber is invalid.</exception>
    public List<CustmHlp> GetList (CustmHlp commonObject, short keyNumber)
    {
      // Values below -1 are rejected up front. -1 returns every record in key 0 order, and only -1
      // accepts a null commonObject.
      if ( keyNumber < -1 )
        throw new ArgumentOutOfRangeException("keyNumber");

      var returnThese    = new List<CustmHlp>();
      var continueMatch  = true;

      //// Special case to support GetAll Method ////////////////////////
      if ( keyNumber == -1 )
      {
        // For -1 no filter is applied, so the scan starts at the first record by key 0.
        _btrStatus = _datFile.GetFirst(0);
      }
      else //// Standard GetList Map ///////////////////////////////////
      {
        if ( commonObject == null )
          throw new ArgumentNullException("commonObject");

        // The scan starts at the first entry whose key is greater than or equal to the passed
        // values. The filters below then walk forward in key order from there.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus               = _datFile.GetGreaterOrEqual(keyNumber);
      }

      while ( _btrStatus == BtrStatus.Okay && continueMatch )
      {
        // tempObj holds the current record only for comparison against the filter fields.
        using ( var tempObj = new CustmHlp { tRecBuffer = _datFile.Record.ValueRaw } )
        {
          //// For the given key number, match the properites to see if its to be returned.
          switch ( keyNumber )
          {
            case -1 :
              returnThese.Add(GetRecordData());
              break;
            case 0 :
              // For key 0 the System value must match exactly, ignoring case and surrounding
              // spaces. The first record whose System differs ends the whole scan, because later
              // records in key order cannot match either.
              if ( 
                       tempObj.System.Trim().ToUpper()
                    == commonObject.System.Trim().ToUpper()
              )
              {
                // A blank Section in the filter matches any Section. A non-blank one that differs
                // ends the scan rather than skipping the record. For example, with filter Section
                // "A" and stored records "A", "B", "A", only the first is returned.
                if ( 
                         tempObj.Section.Trim().ToUpper()
                      != commonObject.Section.Trim().ToUpper()
                      && !String.IsNullOrEmpty(commonObject.Section.Trim())
                )
                {
                  continueMatch = false;
                  // This break leaves the switch, not the if chain. continueMatch set to false
                  // stops the while loop after the GetNext below.
                  break;
                }
                // SubSection, FrmName and CtrlName follow the same rule as Section. Blank means
                // any value; a mismatch ends the scan.
                if ( 
                         tempObj.SubSection.Trim().ToUpper()
                      != commonObject.SubSection.Trim().ToUpper()
                      && !String.IsNullOrEmpty(commonObject.SubSection.Trim())
                )
                {
                  continueMatch = false;
                  break;
                }
                if ( 
                         tempObj.FrmName.Trim().ToUpper()
                      != commonObject.FrmName.Trim().ToUpper()
                      && !String.IsNullOrEmpty(commonObject.FrmName.Trim())
                )
                {
                  continueMatch = false;
                  break;
                }
                if ( 
                         tempObj.CtrlName.Trim().ToUpper()
                      != commonObject.CtrlName.Trim().ToUpper()
                      && !String.IsNullOrEmpty(commonObject.CtrlName.Trim())
                )
                {
                  continueMatch = false;
                  break;
                }
                // A record is added only when every non-blank filter field matches.
                returnThese.Add(GetRecordData());
                break;

              }
              continueMatch = false;
              break;
            case 1 :
              // For key 1 the ModifiedDate must match, ignoring case and surrounding spaces. The
              // first record with a different date ends the scan.
              if ( 
                       tempObj.ModifiedDate.Trim().ToUpper()
                    == commonObject.ModifiedDate.Trim().ToUpper()
              )
              {
                // A blank ModifiedTime in the filter accepts any time on the matching date. A
                // different non-blank time ends the scan.
                if ( 
                         tempObj.ModifiedTime.Trim().ToUpper()
                      != commonObject.ModifiedTime.Trim().ToUpper()
                      && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())
                )
                {
                  continueMatch = false;
                  break;
                }
                returnThese.Add(GetRecordData());
                break;

              }
              continueMatch = false;
              break;
            // Key numbers above 1 are rejected here only once a first record has been read. If the
            // first read fails, an empty list is returned without an exception.
            default :
              throw new ArgumentException(
                "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"
              );
          }
        }

        //// KeyNumber -1 Is a special case.  Equivlant of "GetAll"
        if ( keyNumber == -1 )
        {
          // The -1 case advances by key 0 to match the GetFirst above. Other keys advance along
          // the key the scan started on, so records stay in that key's order.
          _btrStatus = _datFile.GetNext(0);
        }
        else
        {
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }
      // The list is empty when the first read fails or the first record read fails the filter.
      return returnThese;
    }
    /// <summary>
    /// Get the next record based on the key values defined in the passed CustmHlp and the specified key number.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate and update the record.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GetNext (ref CustmHlp commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Get the previous record based on the key values defined in the passed CustmHlp and the specified key number.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate and update the record.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GetPrevious (ref CustmHlp commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Returns the record that has been specified by the internal Bookmark.  If no bookmark is set, BtrStatus.IncorrectPositionBlock is returned.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate and update the record.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus GoToBookMark(ref CustmHlp commonObject)
    {
      // Without a bookmark, IncorrectPositionBlock is returned and commonObject is left unchanged.
      if ( _datFile.BookmarkIsSet )
      {
        // The read uses the saved bookmark position and key, not the values in commonObject.
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        // On failure commonObject is cleared, as in the other Get operations.
        if ( _btrStatus == BtrStatus.Okay )
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        else
          commonObject.tClearRec();

        return _btrStatus;
      }
      _btrStatus = BtrStatus.IncorrectPositionBlock;
      return _btrStatus;
    }
    /// <summary>
    /// Get the first record in the database without regard to key position.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate and update the record.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus StepFirst (ref CustmHlp commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }
    /// <summary>
    /// Get the last record in the database without regard to key position.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate and update the record.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus StepLast (ref CustmHlp commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }
    /// <summary>
    /// Get the next record in the database without regard to key position.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate and update the record.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus StepNext (ref CustmHlp commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }
    /// <summary>
    /// Get the previous record in the database without regard to key position.
    /// </summary>
    /// <param name="commonObject">CustmHlp Used to locate and update the record.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus StepPrevious (ref CustmHlp commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    /// <summary>
    /// Converts the record data into and object.
    /// </summary>
    /// <returns>Object of the type CustmHlp.</returns>
    private CustmHlp GetRecordData()
    {
      var returnThis = new CustmHlp { tRecBuffer = _datFile.Record.ValueRaw };
      return returnThis;
    }
    /// <summary>
    /// Executes the specified Btrieve operation based on the passed parameters.
    /// </summary>
    /// <param name="operation">BtrOpCode for the operation to be executed.  Only the available Get* methods are valid operations.</param>
    /// <param name="commonObject">CustmHlp contains data to be compared to locate the record.  It also is populated with data related to the results of the operation.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    private BtrStatus ExecuteBtrieveGetOperation (BtrOpCode operation, ref CustmHlp commonObject, short keyNumber = 0)
    {
      // The caller's buffer is placed in the record before the call, so the key values it holds
      // drive the Get* searches. The Step* operations ignore keyNumber.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // An opcode not listed here makes no file call, and the result below then rests on the
      // status left by the previous operation.
      switch ( operation )
      {
        case BtrOpCode.GetEqual       :
          _btrStatus = _datFile.GetEqual(keyNumber);
          break;
        case BtrOpCode.GetFirst       :
          _btrStatus = _datFile.GetFirst(keyNumber);
          break;
        case BtrOpCode.GetGreater       :
          _btrStatus = _datFile.GetGreater(keyNumber);
          break;
        case BtrOpCode.GetGreaterOrEqual  :
          _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
          break;
        case BtrOpCode.GetLast         :
          _btrStatus = _datFile.GetLast(keyNumber);
          break;
        case BtrOpCode.GetLess         :
          _btrStatus = _datFile.GetLess(keyNumber);
          break;
        case BtrOpCode.GetLessOrEqual     :
          _btrStatus = _datFile.GetLessOrEqual(keyNumber);
          break;
        case BtrOpCode.GetNext        :
          _btrStatus = _datFile.GetNext(keyNumber);
          break;
        case BtrOpCode.GetPrevious    :
          _btrStatus = _datFile.GetPrevious(keyNumber);
          break;
        case BtrOpCode.StepFirst      :
          _btrStatus = _datFile.StepFirst();
          break;
        case BtrOpCode.StepLast      :
          _btrStatus = _datFile.StepLast();
          break;
        case BtrOpCode.StepNext      :
          _btrStatus = _datFile.StepNext();
          break;
        case BtrOpCode.StepPrevious    :
          _btrStatus = _datFile.StepPrevious();
          break;
      }
      // On success the object receives the record that was read. On any other status it is
      // cleared, so the caller's search values are lost.
      if ( _btrStatus == BtrStatus.Okay )
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      else
        commonObject.tClearRec();
      return _btrStatus;
    }
    #endregion
    #region Delete
    /// <summary>
    /// Finds the record matching the information in the CustmHlp and deletes it if it's found.
    /// </summary>
    /// <param name="commonObject"> CustmHlp to Search for.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.</param>
    /// <returns>True:  Was Successfully Deleted</returns>
    public bool Delete (CustmHlp commonObject, short keyNumber = 0)
    {
      if ( Exists(ref commonObject, keyNumber) )
      {
        // DeleteLast runs only after Exists has found a record by this key. A record that is not
        // found yields false and no delete call is made.
        _btrStatus = DeleteLast();

        if ( _btrStatus == BtrStatus.Okay )
          return true;

        return false;
      }
      return false;
    }
    #endregion
    #region Insert
    /// <summary>
    /// Insert the information contained in the passed commonObject CustmHlp
    /// </summary>
    /// <param name="commonObject"> CustmHlp To insert into the DAT file.</param>
    /// <returns>BtrStatus Indicating the result of the Insert Operation.</returns>
    public BtrStatus Insert (ref CustmHlp commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // On success the buffer is copied back, so the caller sees the record as the file holds it
      // after the insert.
      _btrStatus = _datFile.InsertRecord();

      // On failure commonObject keeps the data that was passed in.
      if ( _btrStatus == BtrStatus.Okay )
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      return _btrStatus;
    }
    /// <summary>
    /// Insert the information if not found, update the information if found.
    /// </summary>
    /// <param name="commonObject"> CustmHlp to Insert/Update.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.</param>
    /// <returns>True:  Was Successfully Updated.</returns>
    public bool InsertOrUpdate (CustmHlp commonObject, short keyNumber = 0)
    {
      // tempObject is built from the caller's buffer before Exists runs. Exists overwrites
      // commonObject with the stored record when found and clears it when not, so the caller's
      // data is written from tempObject instead.
      var  tempObject = new CustmHlp { tRecBuffer = commonObject.tRecBuffer };
      if ( Exists(ref commonObject, keyNumber) )
      {
        // The update relies on Exists having just returned Okay for this key, which leaves the
        // file on the matching record.
        return Update(ref tempObject) == BtrStatus.Okay;
      }
      return Insert(ref tempObject) == BtrStatus.Okay;
    }
    #endregion
    #region Update
    /// <summary>
    /// Save the changes to the records in the passed commonObject.  If not found, insert the record.  Records must have been exposed in a get operation.  Multiple locks.
    /// </summary>
    /// <param name="commonObject"> CustmHlp Containing Data To Save.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus SaveAndLockMulti ( CustmHlp commonObject, short keyNumber = 0 )
    {
      // Passes InsertLockMulti, which applies a multi-record lock only when Save inserts.
      return Save(commonObject, keyNumber, BtrOpCode.InsertLockMulti);
    }
    /// <summary>
    /// Save the changes to the records in the passed commonObject.  If not found, insert the record.  Records must have been exposed in a get operation.  Single locks.
    /// </summary>
    /// <param name="commonObject"> CustmHlp Containing Data To Save.</param>
    /// <param name="keyNumber">Key to use to retrieve the record.  If Key is not defined or is invalid, no record will be retrieved.  Use overload with commonObject to ensure data is properly located.</param>
    /// <returns>BtrStatus.FileNotOpen - File is not open.  BtrStatus.InvalidKeyNumber - Passed Key number is not defined.  BtrStatus.NoCurrency - No current record for a Get Next/Next Duplicate/Previous/Previous Duplicate operation.  BtrStatus.Okay - All went well.  BtrStatus.OwnerNotValid - Position block is not valid.  BtrStatus.RecordInUse - Unable to lock the record.  BtrStatus.RecordNotFound - Index value not found.</returns>
    public BtrStatus SaveAndLockSingle ( CustmHlp commonObject, short keyNumber = 0 )
    {
      // Passes InsertLockSingle, which applies a single-record lock only when Save inserts.
      return Save(commonObject, keyNumber, BtrOpCode.InsertLockSingle);
    }
    /// <summary>
    /// Update the information contained in the passed commonObject CustmHlp
    /// </summary>
    /// <param name="commonObject"> CustmHlp To update in the DAT File.</param>
    /// <returns>BtrStatus Indicating the result of the Update Operation.</returns>
    public BtrStatus Update (ref CustmHlp commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // Update works on the record the file is currently positioned on, so a Get for that record
      // must come first.
      _btrStatus = _datFile.UpdateRecord(-1);

      if ( _btrStatus == BtrStatus.Okay )
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      return _btrStatus;
    }

    /// <summary>
    /// Saves the record in the file.  Field Validation is not done.
    /// </summary>
    /// <param name="commonObject">Object to be Saved to the database.</param>
    /// <param name="keyNumber">Key number to use for the insert, if necessary.</param>
    /// <param name="lockType">Lock method to use when saving the object.</param>
    /// <returns>BtrStatus of the result of the save.  Record Save should have been Successful if it isn't BtrStatus.Okay</returns>
    private BtrStatus Save (
      CustmHlp commonObject,
      short    keyNumber = 0,
      BtrOpCode lockType  = (BtrOpCode) (- 1)
    )
    {
      // Only the default BtrOpCode.None, meaning no lock, InsertLockSingle and InsertLockMulti
      // are accepted. Any other opcode throws before the file is touched.
      if ( lockType != (BtrOpCode) (- 1) && 
           lockType != BtrOpCode.InsertLockSingle && 
           lockType != BtrOpCode.InsertLockMulti)
        throw new ArgumentOutOfRangeException("lockType");

      // The record is filled from commonObject before either branch, so both update and insert
      // write the caller's data.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // The choice between update and insert rests on the status left by the previous call on this
      // instance, not on a fresh lookup. A preceding Get that returned Okay leads to an update of
      // the current record; any other status, including one left by an unrelated failure, leads to
      // an insert.
      if ( _btrStatus == BtrStatus.Okay )
      {
        _btrStatus = _datFile.UpdateRecord(-1);
      }
      else
      {
        // Locks are applied only after a successful insert. The update branch never locks, so
        // lockType has no effect there.
        _btrStatus = _datFile.InsertRecord();

        //// Apply the proper lock type after an Insert
        if ( _btrStatus == BtrStatus.Okay )
        {
          switch ( lockType )
          {
            case BtrOpCode.InsertLockSingle:
              // LockSingleRecord and LockMultiRecord overwrite _btrStatus, so Save returns the
              // lock result rather than the insert result. They may also throw
              // RecordLockedException after the insert has already been written.
              LockSingleRecord(ref commonObject, keyNumber);
              break;
            case BtrOpCode.InsertLockMulti :
              LockMultiRecord(ref commonObject, keyNumber);
              break;
          }
        }
      }
      return _btrStatus;
    }
    #endregion
    #region Locking
    #region Locking Methods
    /// <summary>
    /// Use on a Get Operation.  Lock's the record.  
    /// 
    /// If Lock failed, then a RecordLockedException will be thrown.
    /// </summary>
    /// <param name="commonObject">CustmHlp Object to be locked</param>
    /// <param name="keyNumber">Key to use to lock the record - must be specified if the record was not found using a Get </param>
    /// <returns>True:  Record was Locked.  False:  Record could not be Locked.</returns>
    /// <exception cref="RecordLockedException">Thrown if the record or file is in use and cannot be locked for edit</exception>
    public bool LockMultiRecord (ref CustmHlp commonObject, short keyNumber)
    {
      // The caller's buffer is placed in the record so the lock finds the record by its key
      // values. keyNumber must name the key those values belong to when the record was not just
      // read by a Get.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      // The buffer is copied back whatever the outcome, so commonObject reflects the record state
      // after the lock attempt.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // A record held elsewhere raises RecordLockedException instead of returning false. False is
      // returned only for other non-Okay statuses.
      if ( RecordWasLocked )
      {
        throw new RecordLockedException(
          "Record or file is in use and cannot be locked for editing.",
          "",
          "",
          0
        );
      }
      return _btrStatus == BtrStatus.Okay;
    }
    /// <summary>
    /// Use on a Get Operation.  Lock's the record.  
    /// 
    /// If Lock failed, then a RecordLockedException will be thrown.
    /// </summary>
    /// <param name="commonObject">CustmHlp Object to be locked</param>
    /// <param name="keyNumber">Key to use to lock the record - must be specified if the record was not found using a Get </param>
    /// <returns>True:  Record was Locked.  False:  Record could not be Locked.</returns>
    /// <exception cref="RecordLockedException">Thrown if the record or file is in use and cannot be locked for edit</exception>
    public bool LockSingleRecord (ref CustmHlp commonObject, short keyNumber)
    {
      // Same flow as LockMultiRecord, using a single-record lock.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // A record held elsewhere throws. Other failures return false.
      if ( RecordWasLocked )
      {
        throw new RecordLockedException(
          "Record or file is in use and cannot be locked for editing.",
          "",
          "",
          0
        );
      }
      return _btrStatus == BtrStatus.Okay;
    }
    #endregion
    #endregion
    #endregion
  }
}
