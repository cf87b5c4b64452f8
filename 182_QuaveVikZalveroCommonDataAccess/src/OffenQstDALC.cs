using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for offense-question records in one indexed DAT file. Most operations go through
    /// the file's single current position and the shared status field, so the order of calls
    /// matters.
    /// </summary>
    public class OffenQstDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing. OpenFile must succeed before any read or write is made.
        /// </summary>
        public OffenQstDALC()
        {

        }

    public OffenQstDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.READ_WRITE, Int32 cacheTimeout = -1, String systemId = " ")
    {
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
      // Only a successful open returns. A missing file raises FileNotFoundException and every
      // other status raises IOException carrying that status.
      switch (_btrStatus)
      {
          case BtrStatus.SUCCESS: break;
          case BtrStatus.FILE_NOT_FOUND: throw new FileNotFoundException("Could not find DAT file.", datFileName);
          default: throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
      }
    }

    public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.READ_WRITE, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
    {
        // The fixed numbers are passed through unchanged to the base open for this record layout.
        _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 146, 154, 158, -1, 127, 135, 139, -1);
      return _btrStatus;
    }

    #region Public methods (Get operations)

    /// <summary>
    /// Call GetEqual and return true when status code is success
    /// otherwise call Clear for the commonObject and return false 
    /// </summary>
    /// <param name="commonObject">The object to get</param>
    /// <param name="keyNumber">The btrieve key to use</param>
    /// <returns>bool that represents whether the object was found</returns>
    public Boolean Exists(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        // Same as Get. On a miss the caller's object is cleared, not left holding the search key.
        return (this.Get(ref commonObject, keyNumber));
    }
    public Boolean Get(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.SUCCESS);
    }

    /// <summary>
    /// Returns data access status code after invoking GetEqual for the DAT file.
    /// Use Record propterties to retrieve data.
    /// </summary>
    public BtrStatus GetEqual(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns data access status code after invoking GetFirst for the DAT file. 
    /// Use Record propterties to retrieve data.
    /// </summary>
    public BtrStatus GetFirst(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Returns data access status code after invoking GetGreater for the DAT file.
    /// Use Record propterties to retrieve data.
    /// </summary>
    public BtrStatus GetGreater(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns data access status code after invoking GetGreaterOrEqual for the DAT file.
    /// Use Record propterties to retrieve data.
    /// </summary>
    public BtrStatus GetGreaterOrEqual(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns data access status code after invoking GetLast for the DAT file.
    /// Use Record propterties to retrieve data.
    /// </summary>
    public BtrStatus GetLast(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns data access status code after invoking GetLess for the DAT file. 
    /// Use Record propterties to retrieve data.
    /// </summary>
    public BtrStatus GetLess(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Returns data access status code after invoking GetLessOrEqual for the DAT file.
    /// Use Record propterties to retrieve data.
    /// </summary>
    public BtrStatus GetLessOrEqual(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }
    /// <summary>
    /// Returns list of objects after invoking GetFirst/Next or GetGreaterOrEqual/Next for the DAT file.
    /// Use commonObject to filter results (where commonObject.field = provided value).
    /// </summary>
    /// <param name="commonObject">commonObject to return</param>
    /// <param name="keyNumber">Btrieve key number to retieve data on</param>
    public List<OffenQst> GetList(OffenQst commonObject, Int16 keyNumber)
    {
        // -1 lists every record. Other negative keys are rejected here, while keys above 0 are
        // only rejected once a first record is found.
        if (keyNumber < -1)
        {
            throw new ArgumentOutOfRangeException("keyNumber");
        }
        List<OffenQst> commonObjectList = new List<OffenQst>();
        Boolean continueOperation = true;
        // 
        // Determine Key to use
        // 
        if (keyNumber == -1)
        {
            // With -1 the whole file is read in key 0 order and commonObject is never used, so it
            // may be null.
            _btrStatus = _datFile.GetFirst(0);
        }
        else
        {
            if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            // The caller's buffer supplies the search key, so the scan starts at the first record
            // at or after those key values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
        }
        // If the first read fails the list comes back empty, even for an unsupported key.
        while (_btrStatus == BtrStatus.SUCCESS && continueOperation)
        {
            using (OffenQst tempObject = new OffenQst())
            {
                // A scratch copy used only to compare fields, so commonObject keeps its search
                // values for every record.
                tempObject.tRecBuffer = _datFile.Record.ValueRaw;
                switch (keyNumber)
                {
                    case -1:
                        commonObjectList.Add(GetRecordData());
                        break;
                    case 0:
                        // Fields are compared trimmed and without regard to case, so "ab " matches
                        // "AB".
                        if ((tempObject.Casenumber.Trim().ToUpper() == commonObject.Casenumber.Trim().ToUpper()))
                        {
                            // A blank OffenseSeq or Token means no filter on that field. A filled
                            // one that differs ends the whole scan rather than skipping the
                            // record.
                            if ((tempObject.OffenseSeq.Trim().ToUpper() != commonObject.OffenseSeq.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.OffenseSeq.Trim()))
                            {
                                continueOperation = false;
                                // This break leaves only the switch; the cleared flag is what
                                // stops the loop.
                                break;
                            }
                            if ((tempObject.Token.Trim().ToUpper() != commonObject.Token.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Token.Trim()))
                            {
                                continueOperation = false;
                                break;
                            }
                            commonObjectList.Add(GetRecordData());
                        }
                        else
                        {
                            // The scan stops at the first record with another case number, so only
                            // the unbroken run from the search position is returned.
                            continueOperation = false;
                        }
                        break;
                    default:
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                }
            }
            // Each step continues on the same key the scan started with.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetNext(0);
            }
            else
            {
                _btrStatus = _datFile.GetNext(keyNumber);
            }
        }
        return commonObjectList;
    }

    /// <summary>
    /// Returns data access status code after invoking GetNext for the DAT file.
    /// Use Record propterties to retrieve data.
    /// </summary>
    public BtrStatus GetNext(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns data access status code after invoking GetPrevious for the DAT file.
    /// Use Record propterties to retrieve data.
    /// </summary>
    public BtrStatus GetPrevious(ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns data access status code after invoking GetDirect on the DAT file with 
    /// the stored bookmark.  Set a bookmark by invoking a Save called with a zero key and 
    /// a valid btrieve lock.
    /// </summary>
    public BtrStatus GoToBookMark(ref OffenQst commonObject)
    {
        // With no bookmark the status becomes INVALID_POSITION and commonObject is left as it was.
        if (_datFile.BookmarkIsSet)
        {
            _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
            if (_btrStatus == BtrStatus.SUCCESS)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        else
        {
            _btrStatus = BtrStatus.INVALID_POSITION;
            return _btrStatus;
        }
    }

    public BtrStatus StepFirst(ref OffenQst commonObject)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    public BtrStatus StepLast(ref OffenQst commonObject)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    public BtrStatus StepNext(ref OffenQst commonObject)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    public BtrStatus StepPrevious(ref OffenQst commonObject)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    private OffenQst GetRecordData()
    {
        OffenQst outOffenQst = new OffenQst();
        outOffenQst.tRecBuffer = _datFile.Record.ValueRaw;
        return outOffenQst;
    }
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OffenQst commonObject, Int16 keyNumber = 0)
    {
        // 
        // Get Data and determine properties
        // 
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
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

        // On failure the object is cleared, so callers never see a stale or half-read record.
        if (_btrStatus == BtrStatus.SUCCESS)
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

    #region Public methods (Update Operations)


    /// <summary>
    /// Locate requested record by calling exists. Call DeleteLast
    /// to remove the record. 
    /// </summary>
    /// <param name="commonObject">The object to remove</param>
    /// <param name="keyNumber">The btrieve key number to use.</param>
    public Boolean Delete(OffenQst commonObject, Int16 keyNumber = 0)
    {
        // Exists positions the file on the record. DeleteLast then removes that record, so no
        // other file call may come between them.
        if (this.Exists(ref commonObject, keyNumber))
        {
            _btrStatus = this.DeleteLast();
            if (_btrStatus == BtrStatus.SUCCESS)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else { return false; }
    }

    /// <summary>
    /// Inserts a new record in the DAT file.
    /// </summary>
    public BtrStatus Insert(ref OffenQst commonObject)
    {
        // The buffer is read back only on success, so on failure the caller's object keeps what it
        // sent.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.SUCCESS)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        return _btrStatus;
    }
    /// <summary>
    /// Checks whether the object exists and calls Update 
    /// or Insert based on the result
    /// </summary>
    public Boolean InsertOrUpdate(OffenQst commonObject, Int16 keyNumber = 0)
    {
        // Use a copy of the given object as the Exists() and Insert() calls populate the object passed to them
        OffenQst localCopy = new OffenQst();
        // The copy holds the caller's values as given, because Exists overwrites commonObject with
        // the stored record or clears it.
        localCopy.tRecBuffer = commonObject.tRecBuffer;
        // search for the passed object, use the search to get all the large fields and other info required
        if (this.Exists(ref commonObject, keyNumber))
        {
            // Update writes at the position Exists just set, so the found record is replaced by
            // the caller's values.
            return (this.Update(ref localCopy) == BtrStatus.SUCCESS);
        }
        else
        {
            return (this.Insert(ref localCopy) == BtrStatus.SUCCESS);
        }
    }

    public BtrStatus SaveAndLockMulti(OffenQst commonObject, Int16 keyNumber = 0)
    {
        return Save(commonObject, keyNumber, BtrOpCode.MultiLockFlag);
    }

    public BtrStatus SaveAndLockSingle(OffenQst commonObject, Int16 keyNumber = 0)
    {
        return Save(commonObject, keyNumber, BtrOpCode.SingleLockFlag);
    }

    /// <summary>
    /// Updates current contents of the DAT file. (Record properties)
    /// </summary>
    public BtrStatus Update(ref OffenQst commonObject)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        // Writes over the record at the current position, so a successful get or lock on that
        // record must come just before.
        _btrStatus = _datFile.UpdateRecord(-1);
        if (_btrStatus == BtrStatus.SUCCESS)
        {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        return _btrStatus;
    }

    private BtrStatus Save(OffenQst commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
    {
        // -1 means no lock; only the single or multi lock flags are accepted besides that.
        if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLockFlag && lockType != BtrOpCode.MultiLockFlag)
        {
            throw new ArgumentOutOfRangeException("lockType");
        }
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        // The choice between update and insert rests on the status left by the previous call, so a
        // get for this record must run right before Save.
        if (_btrStatus == BtrStatus.SUCCESS)
        {
            _btrStatus = _datFile.UpdateRecord(-1);
        }
        else
        {
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.SUCCESS)
            {
                // A lock is taken only after an insert; the update path never locks.
                switch (lockType)
                {
                    case BtrOpCode.SingleLockFlag:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.MultiLockFlag:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                }
            }
        }
        return _btrStatus;
    }

    /// <summary>
    /// Locks current record in the DAT file for multi-user access and
    /// returns the current contents of the record in the commonObject parameter.
    /// </summary>
    public Boolean LockMultiRecord(ref OffenQst commonObject, Int16 keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockMultiRecord(keyNumber);
        // The buffer is copied back even when the lock fails, before the check below.
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        // A record held elsewhere raises RecordLockedException, so a false return means some other
        // failure.
        if (RecordWasLocked)
        {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
        }
        return (_btrStatus == BtrStatus.SUCCESS);
    }

    /// <summary>
    /// Locks current record in the DAT file for single-user access and
    /// returns the current contents of the record in the commonObject parameter.
    /// </summary>
    public Boolean LockSingleRecord(ref OffenQst commonObject, Int16 keyNumber)
    {
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.LockSingleRecord(keyNumber);
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        // A record held elsewhere raises RecordLockedException, so a false return means some other
        // failure.
        if (RecordWasLocked)
        {
            throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
        }
        return (_btrStatus == BtrStatus.SUCCESS);
    }
    #endregion    
    }
}
