using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  #region ProjectDALC
  /// <summary>
  /// The middle tier class used for accessing a PROJECT.DAT file.
  /// </summary>
  public class ProjectDALC : _BaseDALC
  {
    /// <summary>
    /// Default constructor.
    /// </summary>
    public ProjectDALC()
    {
    }

    /// <summary>
    /// Constructor that opens a data file for easy access.
    /// </summary>
    /// <remarks>
    /// The USER_ID can be space if no user id exists.
    /// </remarks>
    /// <param name="datFileName">Specifies the path of the file to be opened.</param>
    /// <param name="userId">Sets the specified user id, which will be logged when modifying data.</param>
    /// <param name="enableTimestamp">Flags whether to use timestamps for the modification date/time.</param>
    /// <param name="accessMode">The mode used to open the file. Normal is the default.</param>
    /// <param name="cacheTimeout">This parameter is the amount of seconds to cache open data files.</param>
    /// <param name="systemId">Sets the system id, which will be logged when modifying data.</param>
    public ProjectDALC(string datFileName, string userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
    {
      //-------
      //Open the file.
      _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

      //Verify the file was opened sucessfully.
      if (_btrStatus != BtrStatus.Ok)
      {
        // Any status other than Ok throws. A constructed instance therefore always has its file
        // open. The default constructor opens nothing, so OpenFile must be called before any other
        // method.
        if (_btrStatus == BtrStatus.FileNotFound)
        {
          throw new FileNotFoundException("Could not find DAT file.", datFileName);
        }
        else
        {
          // The Btrieve status is put into the message because IOException has no field for it.
          throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
        }
      }
    }

    #region OpenFile
    /// <summary>
    /// Opens the specified data file.
    /// </summary>
    /// <remarks>
    /// The USER_ID can be space if no user id exists.
    /// </remarks>
    /// <param name="datFileName">Specifies the path of the file to be opened.</param>
    /// <param name="userId">Sets the specified user id, which will be logged when modifying data.</param>
    /// <param name="enableTimestamp">Flags whether to use timestamps for the modification date/time.</param>
    /// <param name="accessMode">The mode used to open the file. Normal is the default.</param>
    /// <param name="cacheTimeout">This parameter is the amount of seconds to cache open data files.</param>
    /// <param name="systemId">Sets the system id, which will be logged when modifying data.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus OpenFile(
        string datFileName,
        BtrFileMode accessMode = BtrFileMode.Normal,
        int cacheTimeout = -1,
        bool enableTimestamp = true,
        string userId = " ",
        string systemId = " ")
    {
      // The result is kept in _btrStatus as well as returned, because later calls, such as Save,
      // branch on the last status.
      _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
          -1,
          -1,
          -1,
          -1,
          -1,
          -1,
          -1,
          -1);
      return _btrStatus;
    }

    #endregion

    #region Exists
    /// <summary>
    /// This method checks the existance of a Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to check.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>True if the Project exists, false otherwise.</returns>
    public Boolean Exists(ref Project commonObject, short keyNumber = 0)
    {
      // This is a full lookup, not just a test. Through the ref, commonObject is replaced with the
      // stored record or cleared on a miss.
      return (Get(ref commonObject, keyNumber));
    }

    /// <summary>
    /// This method retrieves an equal Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>True if the Project record exists, false otherwise.</returns>
    public Boolean Get(ref Project commonObject, short keyNumber = 0)
    {
      // Any status other than Ok, whether not found or another error, gives false. A caller that
      // needs the cause can read the status with GetEqual.
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
    }

    /// <summary>
    /// This method retrieves an equal Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GetEqual(ref Project commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// This method retrieves the first Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GetFirst(ref Project commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    /// <summary>
    /// This method retrieves a greater Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GetGreater(ref Project commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// This method retrieves a greater than or equal Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GetGreaterOrEqual(ref Project commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// This method retrieves the last Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GetLast(ref Project commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// This method retrieves a less Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GetLess(ref Project commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    /// <summary>
    /// This method retrieves a less than or equal Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GetLessOrEqual(ref Project commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// This method retrieves Project records from a project.dat file into a list. 
    /// </summary>
    /// <param name="commonObject">A Project record to match, only records of the specified group will be returned.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the records.</param>
    /// <returns>Returns a list of Project records.</returns>
    public List<Project> GetList(Project commonObject, short keyNumber)
    {
      //Verify parameters.
      if (keyNumber < -1)
      {
        throw new ArgumentOutOfRangeException("keyNumber");   
      }

      var recordsMatched = new List<Project>();

      var compareResult = true;

      //Retrieve the first or greater or equal record.
      if (keyNumber == -1)
      {
        _btrStatus = _datFile.GetFirst();
      }
      else
      {
        // Only the keyed path reads commonObject. A null is rejected here, before its buffer is
        // used as the search key.
        if (commonObject == null) throw new ArgumentNullException("commonObject");

        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }
      // Each index keeps the records of a group next to each other in key order. Reading can stop
      // at the first record whose key fields no longer match, so only the requested group is read.
      while (_btrStatus == BtrStatus.Ok && compareResult)
      {
        // compareRecord only holds the current buffer for the key comparison and is released on
        // each pass. Records added to the list come from GetRecordData.
        using (var compareRecord = new Project())
        {
          compareRecord.tRecBuffer = _datFile.Record.ValueRaw;

          switch (keyNumber)
          {
            case -1:
              recordsMatched.Add(GetRecordData());
              break;
            case 0:
              // GroupID is compared trimmed and upper-cased. "ab " and "AB" therefore count as the
              // same group, even where the index would order them apart.
              if (compareRecord.GroupID.Trim().ToUpper() == commonObject.GroupID.Trim().ToUpper()) //If the GroupID matches, perfect, get the record.
              {
                recordsMatched.Add(GetRecordData());
              }
              else //The GroupID is not equal so stop the while loop.
              {
                compareResult = false;
              }
              break;
            case 1:
              if (compareRecord.GroupID.Trim().ToUpper() == commonObject.GroupID.Trim().ToUpper())
              {
                //Verify the FileName matches the specified FileName, or the FileName is not supplied.
                if ((compareRecord.FileName.Trim().ToUpper() != commonObject.FileName.Trim().ToUpper()) &&
                    (!string.IsNullOrEmpty(commonObject.FileName.Trim())))
                {
                  compareResult = false;
                }
                else
                {
                  recordsMatched.Add(GetRecordData());
                }
              }
              else
              {
                compareResult = false;
              }
              break;
            // Keys above 1 pass the range check and throw only once a record has been found. When
            // the first positioning call fails, they return an empty list instead.
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified." + "  Key[" + keyNumber.ToString() + "]");
          }
        }

        //Get the next record;
        if (keyNumber == -1)
        {
          // The next read must follow the same order as the first read. Key -1 uses the calls
          // without a key, the others use the same index.
          _btrStatus = _datFile.GetNext();
        }
        else
        {
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }

      return recordsMatched;
    }

    /// <summary>
    /// This method retrieves the next Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GetNext(ref Project commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// This method retrieves the previous Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GetPrevious(ref Project commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// This method retrieves the bookmarked Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">The record to set later when getting the bookmarked record.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus GoToBookMark(ref Project commonObject)
    {
      //Return an error if they didn't set a bookmark before running this, this retrieves what was bookmarked.
      if (!_datFile.BookmarkIsSet)
      {
        _btrStatus = BtrStatus.InvalidPosition;
        return _btrStatus;
      }

      _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

      // The bookmarked record is copied into the caller's object only when it is read
      // successfully. Otherwise the object is cleared.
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
    /// This method retrieves the first Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus StepFirst(ref Project commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    /// <summary>
    /// This method retrieves the last Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus StepLast(ref Project commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    /// <summary>
    /// This method retrieves the next physical Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus StepNext(ref Project commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    /// <summary>
    /// This method retrieves the previous physical Project record in a project.dat file. 
    /// </summary>
    /// <param name="commonObject">A Project record to match.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus StepPrevious(ref Project commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    /// <summary>
    /// This method will get a record from the data file and return it.
    /// </summary>
    /// <returns>Project</returns>
    private Project GetRecordData()
    {
      var commonObjectToReturn = new Project();
      commonObjectToReturn.tRecBuffer = _datFile.Record.ValueRaw;
      return commonObjectToReturn;
    }

    /// <summary>
    /// This method executes the specified Btrieve Get Operation on a project.dat file. 
    /// </summary>
    /// <param name="operation">The specified Btrieve operation to execute for retrieving Project form a project.dat file.</param>
    /// <param name="commonObject">A Project record to match based on the specified operation and key number.</param>
    /// <param name="keyNumber">The key number of the index to use when finding the record.</param>
    /// <returns>Btrieve status code specifying the success of the operation.</returns>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Project commonObject, short keyNumber = 0)
    {
      // The caller's buffer is loaded first because the keyed operations take their search key
      // from the record buffer. The step operations ignore keyNumber.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // An opcode not listed here leaves _btrStatus as the previous call set it, and that status
      // decides what happens to the caller's object.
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

      if (_btrStatus == BtrStatus.Ok)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      else
      {
        // On any failure the caller's object is cleared, so a search key it held is lost after a
        // miss and must be set again before a retry.
        commonObject.tClearRec();
      }
      return _btrStatus;
    }
    #endregion

    #region Delete
    /// <summary>
    /// This method deletes the record from the file if it exists, leaving the record current.
    /// </summary>
    /// <param name="commonObject">The record to delete or find.</param>
    /// <param name="keyNumber">The key number to use for locating the record.</param>
    /// <returns>True if delete worked, false otherwise.</returns>
    public Boolean Delete(Project commonObject, short keyNumber = 0)
    {
      // Exists must run first, since DeleteLast depends on the position that lookup leaves. A
      // record that is not found returns false without any delete.
      if (Exists(ref commonObject, keyNumber))
      {
        _btrStatus = DeleteLast();
        return (_btrStatus == BtrStatus.Ok);
      }
      return false;
    }
    #endregion

    #region Insert
    /// <summary>
    /// This method inserts a Project object, the buffer is updated with the new data after the insert is done.
    /// </summary>
    /// <param name="commonObject">The Project object to insert into the file.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus Insert(ref Project commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.InsertRecord();
      // The caller's object gets the buffer as it stands after the insert only on success. On
      // failure it keeps the values it passed in.
      if (_btrStatus == BtrStatus.Ok)
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      return _btrStatus;
    }

    /// <summary>
    /// Update the data if it is already in the file, otherwise insert the data.
    /// </summary>
    /// <param name="commonObject">The data to insert or update if the keys match in the file.</param>
    /// <param name="keyNumber">The key number to use to determine if the record exists (default is 0).</param>
    /// <returns>True if everything worked, false otherwise.</returns>
    public Boolean InsertOrUpdate(Project commonObject, short keyNumber = 0)
    {
      var cObj = new Project();
      // The caller's data is copied before Exists runs, because Exists overwrites commonObject
      // through its ref with the stored record, or clears it on a miss. The copy keeps the values
      // to write.
      cObj.tRecBuffer = commonObject.tRecBuffer;
      if (Exists(ref commonObject, keyNumber))
      {
        // The update depends on the file position that the GetEqual inside Exists just set on the
        // matching record.
        return (Update(ref cObj) == BtrStatus.Ok);
      }
      else
      {
        return (Insert(ref cObj) == BtrStatus.Ok);
      }
    }
    #endregion

    #region Update
    /// <summary>
    /// This method saves and locks the record in multi key mode, locking both the record you have obtained, and the record in memory for this session.
    /// </summary>
    /// <param name="commonObject">Project object to save.</param>
    /// <param name="keyNumber">Keynumber to lock, default is 0.</param>
    /// <remarks>Locks in the record in multi-key reading mode because multiple records are being modified, in order to avoid a deadlock.</remarks>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus SaveAndLockMulti(Project commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.MultiRecord);
    }

    /// <summary>
    /// This method saves and locks the record in single key mode, locking both the record you have obtained, and the record in memory for this session.
    /// </summary>
    /// <param name="commonObject">Project object to save.</param>
    /// <param name="keyNumber">Keynumber to lock, default is 0.</param>
    /// <remarks>Locks in the record in single-key reading mode because only a single record is modified.</remarks>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus SaveAndLockSingle(Project commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.Record);
    }
    /// <summary>
    /// This method updates a Project record in a project.dat file.
    /// </summary>
    /// <param name="commonObject">Project object to update.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    public BtrStatus Update(ref Project commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.UpdateRecord(-1);
      // The caller's object gets the buffer as it stands after the update only on success. On
      // failure it keeps the values it passed in.
      if (_btrStatus == BtrStatus.Ok)
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      return _btrStatus;
    }

    /// <summary>
    /// Saves the buffered information to the data file, attempting to achieve a lock afterwards if specified.
    /// </summary>
    /// <param name="commonObject">Project to be saved.</param>
    /// <param name="keyNumber">Key number to use when locking.</param>
    /// <param name="lockType">Type of lock to achieve, option or none.</param>
    /// <returns>Btrieve status code. Any non-zero value indicates an error.</returns>
    private BtrStatus Save(Project commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
    {
      //Verify valid lock type was specified.
      if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.Record) && (lockType != BtrOpCode.MultiRecord))
        throw new ArgumentOutOfRangeException("lockType");

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      //Update or insert the record object.
      if (_btrStatus == BtrStatus.Ok)
      {
        _btrStatus = _datFile.UpdateRecord(-1);
      }
      else
      {
        // A lock is attempted only on this insert path and only when the insert succeeds. The
        // update branch above returns without locking, whatever lockType says.
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Ok)
        {
          switch (lockType)
          {
            case BtrOpCode.Record: //Lock in the record in single-key reading mode because only a single record is modified.
              LockSingleRecord(ref commonObject, keyNumber);
              break;
            case BtrOpCode.MultiRecord: //Lock in the record in multi-key reading mode because multiple records are being modified, in order to avoid a deadlock.
              LockMultiRecord(ref commonObject, keyNumber);
              break;
          }
        }
      }
      return _btrStatus;
    }
    #endregion

    #region Lock
    /// <summary>
    /// This method sets a multi-key locking mode on in the current database table, the specified record is loaded and a lock is attempted against it.
    /// This also locks the object that was pass in as a parameter, meaning that this object will be locked until you release the lock, or the record.
    /// </summary>
    /// <param name="commonObject">The record to lock.</param>
    /// <param name="keyNumber">The key number to use for locking.</param>
    /// <remarks>Locks in the record in multi-key reading mode because multiple records are being modified, in order to avoid a deadlock.</remarks>
    /// <returns>True if successful, false otherwise.</returns>
    public Boolean LockMultiRecord(ref Project commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      // A lock conflict is reported as a RecordLockedException, and any other failed status as
      // false. The caller's buffer has already been replaced with whatever the lock call left,
      // even when it failed.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
      }
      return _btrStatus == BtrStatus.Ok;
    }

    /// <summary>
    /// This method sets a single-key, wait mode on in the current database table. The specified record is loaded and a lock is attempted against it.
    /// This also locks the object that was pass in as a parameter, meaning that this object will be locked until you release the lock, or the record.
    /// </summary>
    /// <param name="commonObject">The record to lock.</param>
    /// <param name="keyNumber">The key number to use for locking.</param>
    /// <remarks>Locks in the record in single-key reading mode because only a single record is modified.</remarks>
    /// <returns>True if successful, false otherwise.</returns>
    public Boolean LockSingleRecord(ref Project commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      // A lock conflict is reported as a RecordLockedException, and any other failed status as
      // false. The caller's buffer has already been replaced with whatever the lock call left,
      // even when it failed.
      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
      }
      return _btrStatus == BtrStatus.Ok;
    }
    #endregion
  }
  #endregion
}
