using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// DrugInvDALC provides a mechanism for creating, inserting, updating, deleting, and managing the contents of the DRUGINV.DAT file.
  /// </summary>
  public class DrugInvDALC : _BaseDALC
  {
    private const string tableName = "DRUGINV";
    /// <summary>
    /// Default constructor for DAL class.  Does not automatically open file.
    /// </summary>
    public DrugInvDALC() : base() { }

    /// <summary>
    /// Constructor that attempts to open the filename passed and create one if one does not already exist.
    /// If default constructor is used, then an explicit call to OpenFile(...) must be made.
    /// </summary>
    /// <param name="datFileName">
    /// Required path/filename pair.  This filename cannot be changed using this constructor.  It is not assumed that the directory will be the windows user
    /// directory so a full path and name must be passed.  If a full path is passed and the directory doesn't already exist,
    /// this constructor will attempt to create the full directory path in which to place the DAT file.
    /// </param>
    /// <param name="userId">Indicates which user the transaction is being performed for (used for audit trails).
    /// If not specified, any timestamps and history records will contain BLANKS in the userid.</param>
    /// <param name="enableTimestamp">
    /// Optional boolean value indicating whether or not the datetime should be inserted into a given
    /// datetime field that is marked with the ConfigDatFieldAttribute.IsStatusField to TRUE.  So by default,
    /// datetime fields that serves as "insert/last update" datetimes will be inserted or updated any time
    /// an insert(), or an update() command/function is called.
    /// </param>
    /// <param name="accessMode">Optional parameter to specify what the Btrieve access mode should be for the dat file.</param>
    /// <param name="cacheTimeout">Optional parameter to specify how long the local cache stays valid.</param>
    /// <param name="systemId">Indicates which system the transaction is from.  Will usually be a machine name.</param>
    /// <exception cref="System.IO.IOException">
    /// Will throw if the file exists but can't be opened or if the file can't be created.
    /// </exception>
    public DrugInvDALC(string datFileName, string userId = " ", bool enableTimestamp = true
      , BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.MultipleReaders, int cacheTimeout = -1, string systemId = " ") : base()
    {
      this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
      // The constructor fails rather than leaving an unopened instance. FileNotFoundException
      // derives from IOException, so callers catching IOException see both cases.
      switch (_btrStatus)
      {
        case BtrStatus.OK:
          break;
        case BtrStatus.FileNotFound:
          throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
        default:
          // The Btrieve status is included in the message, because the exception carries no other
          // detail about the failure.
          throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
      }
    }

    /// <summary>
    /// Overload of inherited <see cref="_BaseDALC.OpenFile(string,BtrFileMode,int,bool,string,string,int,int,int,int,int,int,int,int) "/> that passes the recLen, pageSize and intSpec parameters to
    /// the base OpenFile function.
    /// </summary>
    /// <param name="datFileName">
    /// Required path/filename pair.  This filename cannot be changed using this constructor.  It is not assumed that the directory will be the windows user
    /// directory so a full path and name must be passed.  If a full path is passed and the directory doesn't already exist,
    /// this constructor will attempt to create the full directory path in which to place the DAT file.
    /// </param>
    /// <param name="accessMode">Indicates which Btrieve Access Mode to use; <see cref="BtrFileMode"/> for more information.</param>
    /// <param name="cacheTimeout">
    /// Indicates the number of milliseconds to use for cache timeout; <see cref="BaseDATFile"/> for more information.
    /// </param>
    /// <param name="enableTimestamp">
    /// Indicates whether or not any data fields defined with the DateTime data type and flagged as "IsStatusField" can be used for storing timestamps of database
    /// changes; <see cref="BaseDATFile"/> for more information.
    /// </param>
    /// <param name="userId">Indicates which user the transaction is being performed for (used for audit trails).
    /// If not specified, any timestamps and history records will contain BLANKS in the userid.</param>
    /// <param name="systemId">Indicates which system the transaction is from.  Will usually be a machine name.</param>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.MultipleReaders
      , int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
      
      // These numeric arguments are handed to the base OpenFile unchanged. Their order must match
      // its parameter list, and -1 fills two of the positions.
      _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
        , 183
        , 191
        , 195
        , -1
        , 202
        , 210
        , 214
        , -1);
      // The status is also kept in _btrStatus, which later calls such as Save read.
      return _btrStatus;
    }

    /// <summary>
    /// Returns a boolean value indicating if a particular record already exists.
    /// </summary>
    /// <param name="commonObject">
    /// Fully populated DrugInv object containing the key values.
    /// </param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>True if it exists, false otherwise.</returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public bool Exists(ref DrugInv commonObject, short keyNumber = 0)
    {
      // Exists has Get's side effects: the caller's object is replaced by the stored record or
      // cleared.
      return Get(ref commonObject, keyNumber);
    }  

    /// <summary>
    /// Provides a mechansim to retrieve a single record from the DRUGINV.DAT file based off a given key and value.
    /// </summary>
    /// <param name="commonObject">
    /// Fully populated DrugInv object to use for the key values.
    /// </param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>True if a record was found, false if not.</returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually
    /// caused if the file is not open or a corrupt file.
    /// </exception>
    public bool Get(ref DrugInv commonObject, short keyNumber = 0)
    {
      // Any status other than OK counts as not found, including errors that the underlying call
      // does not throw for.
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based upon the inputted parameters.  The specified value must exactly match what is in the data file.
    /// </summary>
    /// <param name="commonObject">Fully populated DrugInv object to use for the key values.</param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus GetEqual(ref DrugInv commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Provides a mechanism to retrieve the first record of the database whose key values match what is passed in
    /// and whose remaining nonkey values match or exceed what are specified in the variable commonObject.
    /// </summary>
    /// <param name="commonObject">Object that contains both key and non-key values.</param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    public BtrStatus GetFirst(ref DrugInv commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based upon the inputted parameters.  The specified value must be greater than the value in the data file.
    /// </summary>
    /// <param name="commonObject">
    /// Fully populated DrugInv object to use for the key values.  
    /// </param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus GetGreater(ref DrugInv commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based upon the inputted parameters.  The specified value must be greater or equal than the value in the data file.
    /// </summary>
    /// <param name="commonObject">
    /// Fully populated DrugInv object to use for the key values.  
    /// </param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus GetGreaterOrEqual(ref DrugInv commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Provides a mechanism to retrieve the last record of the database whose primary key values
    /// match what is passed in, and whose remaining key values match or exceed what
    /// are specified in the variable commonObject.
    /// </summary>
    /// <param name="commonObject">Object that contains both primary key and remaining key values.</param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    public BtrStatus GetLast(ref DrugInv commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based upon the inputted parameters.  The specified value must be less than the value in the data file.
    /// </summary>
    /// <param name="commonObject">
    /// Fully populated DrugInv object to use for the key values. 
    /// </param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus GetLess(ref DrugInv commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based upon the inputted parameters.  The specified value must be less than or equal to the value in the data file.
    /// </summary>
    /// <param name="commonObject">
    /// Fully populated DrugInv object to use for the key values. 
    /// </param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus GetLessOrEqual(ref DrugInv commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a list of DrugInv objects that fit the criteria passed.
    /// </summary>
    /// <param name="commonObject">Fully populate DrugInv object to use as the search criteria.</param>
    /// <param name="keyNumber">Key to use for the search.  For a list of available keys, see the <see cref="BaseDATFile"/> class.</param>
    /// <returns>List of populated DrugInv objects that fit the desired criteria.  If no records are found, an empty collection is returned.</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">Thrown when an invalid keyNumber is passed.  The criteria is if it's less than -1 (-1 can be passed
    /// to indicate all records are to be retrieved).</exception>
    /// <exception cref="System.ArgumentNullException">Thrown when the passed commonObject is null.</exception>
    public List<DrugInv> GetList(DrugInv commonObject, short keyNumber)
    {
      //check for a valid key number
      if (keyNumber < -1)
      {
        // Only values below -1 are rejected here, before any file access. Other unsupported keys
        // are caught later in the loop.
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      //new List object to hold the results
      List<DrugInv> resultList = new List<DrugInv>();
      //Whenever we look through records this should be set to false if the record is not to be included
      bool recordIsFound = true;

      //if we are to retrieve all records
      if (keyNumber == -1)
      {
        // -1 reads every record in key 0 order from the start. commonObject is not checked on this
        // path and may be null.
        _btrStatus = _datFile.GetFirst(0);
      }
      else
      {
        //make sure fully populated so key can be retrieved
        if (commonObject == null)
        {
          throw new ArgumentNullException("commonObject");
        }

         //populate to prepare for GetGreaterOrEqual
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        // The search object's whole buffer is loaded first, so positioning starts at the first
        // record whose key is greater than or equal to its key. A record with an equal key is
        // included.
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      //now search for the records that match
      while ((_btrStatus == BtrStatus.OK) && recordIsFound == true)
      {
        // A scratch object is used to read the key fields of the current record for comparison. It
        // is disposed each pass.
        using (DrugInv currentDALCObj = new DrugInv())
        {
          currentDALCObj.tRecBuffer = _datFile.Record.ValueRaw;

          switch (keyNumber)
          {
            case -1:
              //we are to bring them all back - simple add
              resultList.Add(GetRecordData());
              break;
            case 0:

              // The comparison ignores case and surrounding blanks. The scan stops at the first
              // record of another InvestigativeNum, which relies on key 0 keeping one case's
              // entries together.
              if ((currentDALCObj.InvestigativeNum.Trim().ToUpper() != commonObject.InvestigativeNum.Trim().ToUpper()))
              {
                //if they are not greater or equal then this is the end of the list
                recordIsFound = false;
              }
              else
              {
                // A blank Seq in the search object returns every entry of the case. A non-blank
                // Seq ends the scan at the first entry with a different Seq instead of skipping
                // it, so only the run of matches found from the start position is returned.
                if (currentDALCObj.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                {
                  recordIsFound = false;
                }
                else
                {
                  resultList.Add(GetRecordData());
                }
                
              }
              break;
            // Only -1 and 0 are handled. Any other key number throws, but only once a record has
            // been found. If positioning fails, the loop never runs and an empty list is returned.
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
          }
        }

        // Btrieve has no key -1, so the all-records walk follows key 0. Other keys continue on the
        // key used for positioning, so the order matches it.
        if (keyNumber == -1)
        {
          _btrStatus = _datFile.GetNext(0);
        }
        else
        {
          // GetNext continues from the last record read. The loop must not run any other file
          // operation between reads.
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }

      //return the results
      return resultList;
    }

    /// <summary>
    /// Provides a mechanism to retrieve the record whose key values immediately follows the record present in commonObject.
    /// </summary>
    /// <param name="commonObject">Object that contains the current record's position/values indicator.</param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus GetNext(ref DrugInv commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }
    
    /// <summary>
    /// Provides a mechanism to retrieve the record whose key values immediately precedes the record present in commonObject.
    /// </summary>
    /// <param name="commonObject">Object that contains the current record's position/values indicator.</param>
    /// <param name="keyNumber">
    /// Key type to use for retrieval.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus GetPrevious(ref DrugInv commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based upon whatever data was last used to call any of the other "Get" functions.
    /// </summary>
    /// <param name="commonObject">DrugInv object that will be populated upon success.</param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not open or
    /// a corrupt file.
    /// </exception>
    public BtrStatus GoToBookMark(ref DrugInv commonObject)
    {
      if (_datFile.BookmarkIsSet == true)
      {
        // The read goes back to the saved bookmark position on the key saved with it, not on a key
        // given by the caller.
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

        if (_btrStatus == BtrStatus.OK)
        {
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        else
        {
          // A failed bookmark read clears the caller's object, the same as the keyed reads do.
          commonObject.tClearRec();
        }
      }
      else
      {
        // With no bookmark set, commonObject is left untouched. _btrStatus is overwritten, which
        // affects a later Save.
        _btrStatus = BtrStatus.NoCurrentRecord;
      }

      return _btrStatus;
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based on the physical location of the first record in the file.  Bookmark is updated upon success.
    /// </summary>
    /// <param name="commonObject">
    /// DrugInv object to populate.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus StepFirst(ref DrugInv commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based on the physical location of the last record in the file.  Bookmark is updated upon success.
    /// </summary>
    /// <param name="commonObject">
    /// DrugInv object to populate.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus StepLast(ref DrugInv commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based on the physical location of the next record in the file.
    /// </summary>
    /// <param name="commonObject">
    /// DrugInv object to populate.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus StepNext(ref DrugInv commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    /// <summary>
    /// Provides a mechanism to retrieve a specific record based on the physical location of the record prior to the current record.
    /// </summary>
    /// <param name="commonObject">
    /// DrugInv object to populate.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus StepPrevious(ref DrugInv commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    /// <summary>
    /// Gets the values from the Btrieve data buffer and returns a new populated DrugInv object.
    /// </summary>
    /// <returns>populated DrugInv object</returns>
    private DrugInv GetRecordData()
    {
      DrugInv vehicle = new DrugInv();
      //read working record into buffer
      vehicle.tRecBuffer = _datFile.Record.ValueRaw;
      return vehicle;
    }

    /// <summary>
    /// Executes a btrieve get operation and does all the necessary extra stuff Get Operations require like positioning and deciding which 
    /// parameters are required.
    /// </summary>
    /// <param name="operation">The operation to be performed</param>
    /// <param name="commonObject">The object to be populated by the Get and use for the populating the key</param>
    /// <param name="keyNumber">The key to be used when an operation is key specific.</param>
    /// <returns>see _btrStatus</returns>
    /// <remarks>This function currently only supports certain get operations.</remarks>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DrugInv commonObject, short keyNumber = 0)
    {
      //Pass the data file the values
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      switch (operation)
      {
        //valid key is needed 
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

        //keyless retrieval positional
        case BtrOpCode.StepFirst:
          // Step operations follow physical order, so keyNumber is not passed and has no effect on
          // them.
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

      if (_btrStatus == BtrStatus.OK)
      {
        // Only OK copies the record back, so the caller's object holds either the retrieved record
        // or nothing.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      else
      {
        // On any status other than OK, the caller's object is cleared. After a failed lookup, it
        // no longer holds the key that was searched for.
        commonObject.tClearRec();
      }

      return _btrStatus;
    }

    /// <summary>
    /// Provides a mechanism to delete the current position of the underlying DAT file record.  If the <see cref="DrugInv"/>
    /// object does not have a location that could be found in the DAT file, false is returned.
    /// </summary>
    /// <param name="commonObject">Object that contains the values for the DAT file position to delete.</param>
    /// <param name="keyNumber">
    /// Key type to use for deletion location.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>True if deletion was successful, false otherwise.</returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public bool Delete(DrugInv commonObject, short keyNumber = 0)
    {
      // Exists runs GetEqual on the caller's own object. On a miss, that object comes back
      // cleared, not just reported absent. On a hit, it is overwritten with the stored record.
      if (Exists(ref commonObject, keyNumber) == true)
      {
        // This relies on the position that Exists has just set. Any file operation between the two
        // calls would move it.
        _btrStatus = DeleteLast();
        if (_btrStatus == BtrStatus.OK)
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
    /// Provides a mechanism to insert a new record into the DAT file.
    /// </summary>
    /// <param name="commonObject">DrugInv object that contains the values to insert into the DAT file.  If HandleAutoIncField is TRUE for the underlying
    /// DAT file, commonObject will get a new value for it's autoincrement field.  Keep in mind if you're trying to add a record
    /// to the file that is already in the DAT file as defined by the keys, the BtrStatus code will equal DuplicateKey.  This could mean
    /// that you're trying to add a duplicate item, or you're trying to add a previously deleted record.</param>
    /// <returns>Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.</returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus Insert(ref DrugInv commonObject)
    {
      // The whole record, key fields included, comes from the caller's buffer. A key that is
      // already stored returns DuplicateKey.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.InsertRecord();
      if (_btrStatus == BtrStatus.OK)
      {
        // On success, the file's buffer is copied back, so values filled in by the insert, such as
        // an auto-increment field, reach the caller. On failure, the caller's object is left as
        // passed.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }

    /// <summary>
    /// This function only works when an alternate collating key is set to null and the primary key is of type "intspecial" when the file is created.
    /// </summary>
    /// <param name="commonObject">DrugInv object that contains values to process.</param>
    /// <param name="keyNumber">
    /// Key type to use for updating/inserting location.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>True if the record exists and gets updated, false if it gets inserted.</returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>

    public bool InsertOrUpdate(DrugInv commonObject, short keyNumber = 0)
    {
      // The caller's values are copied into a separate object before Exists runs. Exists loads the
      // stored record into commonObject on a hit and clears it on a miss, and the copy is what
      // keeps the values that are to be written.
      DrugInv tempCommonObject = new DrugInv();
      tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
      //first check if the record exists
      if (Exists(ref commonObject,keyNumber) == true)
      {
        //update
        return (Update(ref tempCommonObject) == BtrStatus.OK);
      }
      else
      {
        //insert
        return (Insert(ref tempCommonObject) == BtrStatus.OK);
      }
    }

    /// <summary>
    /// Saves the DrugInv object - if the object doesn't exist within the DAT file, then insert, otherwise update.
    /// </summary>
    /// <param name="commonObject">DrugInv object to save.</param>
    /// <param name="keyNumber">
    /// Key type to use for updating/inserting location.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus SaveAndLockMulti(DrugInv commonObject, short keyNumber = 0)
    {
      // This locks only when Save takes the insert path, with lock type LockMulti.
      return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
    }

    /// <summary>
    /// Saves the DrugInv object - if the object doesn't exist within the DAT file, then insert, otherwise update.
    /// </summary>
    /// <param name="commonObject">DrugInv object to save.</param>
    /// <param name="keyNumber">
    /// Key type to use for updating/inserting location.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to choose.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus SaveAndLockSingle(DrugInv commonObject, short keyNumber = 0)
    {
      // This locks only when Save takes the insert path, with lock type LockSingle.
      return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
    }

    /// <summary>
    /// Overwrites an existing row within the DAT file with the data from the DrugInv object provided.
    /// </summary>
    /// <param name="commonObject">DrugInv object that contains values to put back into the DAT file.</param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    public BtrStatus Update(ref DrugInv commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // Update writes over the record at the file's current position. A Get, Exists or lock on the
      // target must come just before it, or a different record is overwritten or the call fails.
      _btrStatus = _datFile.UpdateRecord(-1);

      if (_btrStatus == BtrStatus.OK)
      {
        // On success, the file's buffer is copied back, so values set during the write reach the
        // caller.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }

    /// <summary>
    /// Saves the DrugInv object - if the object doesn't exist within the DAT file, insert it.
    /// </summary>
    /// <param name="commonObject">DrugInv object to save.</param>
    /// <param name="keyNumber">
    /// Key type to use for updating/inserting location.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> keys from which to
    /// choose.  If the lockType <see cref="BtrOpCode"/> parameter is not defined, this parameter is ignored.
    /// </param>
    /// <param name="lockType">
    /// (Default = NoBtrieveLocking) Valid values are the definition for either lock single (LockSingle) and lock multiple (LockMulti).
    /// If this parameter is NoBtrieveLocking, the inserted record will not be locked.
    /// </param>
    /// <returns>
    /// Returns a BtrStatus code to indicate the results of the request.  The user can use this information to determine how to
    /// handle the outcome of the call.
    /// </returns>
    /// <exception cref="QuaveVik.Zalvero.Database.BtrieveException">Thrown if there is some problem with the Btrieve API Call.  Usually caused if the file is not
    /// open or a corrupt file.
    /// </exception>
    private BtrStatus Save(DrugInv commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoBtrieveLocking)
    {
      // Only the three lock options are accepted. Anything else throws before the buffer or file
      // is touched.
      if ((lockType != BtrOpCode.NoBtrieveLocking) && (lockType != BtrOpCode.LockSingle) && (lockType != BtrOpCode.LockMulti))
      {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // Save does not look the record up itself. The choice between update and insert rests on
      // _btrStatus as left by whatever call last ran on this instance. A successful Get, Exists or
      // lock just before Save makes it update; any other status makes it insert.
      if (_btrStatus == BtrStatus.OK)
      {
        _btrStatus = _datFile.UpdateRecord(-1);
      }
      else
      {
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.OK)
        {
          // The lock is applied only after a successful insert. On the update path the record is
          // never locked here, and keyNumber is unused.
          switch (lockType)
          {
            case BtrOpCode.LockSingle:
              // The lock's bool result is dropped. The status it sets replaces the insert's
              // status, so the returned status reflects the lock. A lock conflict raises
              // RecordLockedException after the record has already been inserted.
              LockSingleRecord(ref commonObject, keyNumber);
              break;
            case BtrOpCode.LockMulti:
              LockMultiRecord(ref commonObject, keyNumber);
              break;
            default:
              break;
          }
        }
      }

      return _btrStatus;
    }

    /// <summary>
    /// Lock's a record in the database for editing.  If there are multiple rows that match the keys, all rows are locked, but only the record
    /// where the keys match is marked as locked.
    /// </summary>
    /// <param name="commonObject">DrugInv object to lock.</param>
    /// <param name="keyNumber">Key type to use for locating the record.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> available key types.</param>
    /// <returns>True if retrieval was successful and multiple records were locked.  Returns false if the BtrStatus code does not equal 0.</returns>
    public bool LockMultiRecord(ref DrugInv commonObject, short keyNumber)
    {
       _datFile.Record.ValueRaw = commonObject.tRecBuffer;
       // The file is located by key from the caller's buffer and then locked.
       _btrStatus = _datFile.LockMultiRecord(keyNumber);
       // The buffer is copied back whatever the status. Unlike the Get methods, a failed lock does
       // not clear the caller's object.
       commonObject.tRecBuffer = _datFile.Record.ValueRaw;

       // A lock conflict throws rather than returning false. False is left for other non-OK
       // statuses, such as a missing record.
       if (this.RecordWasLocked == true)
       {
         throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", tableName, tableName, 0);
       }
       else
       {
         if (_btrStatus == BtrStatus.OK)
         {
           return true;
         }
         else
         {
           return false;
         }
       }
    }

    /// <summary>
    /// Lock's a single record in the database for editing.  If there are multiple rows that match the keys, only the record
    /// where the keys match is forcefully locked.
    /// </summary>
    /// <param name="commonObject">DrugInv object to lock.</param>
    /// <param name="keyNumber">Key type to use for locating the record.  There are <see cref="BaseDATFile.DrugInvPartitionCount"/> available key types.</param>
    /// <returns>True if retrieval was successful and record is locked.  Returns false if the BtrStatus code does not equal 0.</returns>
    public bool LockSingleRecord(ref DrugInv commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // The file is located by key from the caller's buffer, and only the matched record is
      // locked.
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      // The buffer is copied back whatever the status. A failed lock leaves whatever the file
      // buffer held in the caller's object.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // A record or file held by another user throws here. Only other failures come back as false.
      if (this.RecordWasLocked == true)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", tableName, tableName, 0);
      }
      else
      {
        if (_btrStatus == BtrStatus.OK)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
    }
  }
}
