using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  public class OtAvailDALC : _BaseDALC
  {
    #region Constructors
    public OtAvailDALC() { }
    public OtAvailDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
    {
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
      // Only OperationOK leaves a usable instance. CouldNotOpen becomes FileNotFoundException, and
      // every other status becomes an IOException carrying the status name.
      switch( _btrStatus )
      {
        case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.OperationOK:
          break;
        case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.CouldNotOpen:
          throw new FileNotFoundException("Could not find DAT file.", datFileName);
        default:
          throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
      }
    }
    #endregion

    #region Public Methods
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
      _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 75, 83, 87, -1, 56, 64, 68, -1);
      return _btrStatus;
    }
    #endregion

    #region Get Methods
    #region Exists
    /// <summary>
    /// Same as Get: true only on OperationOK, and a miss clears commonObject.
    /// </summary>
    public bool Exists(ref OtAvail commonObject, short keyNumber = 0)
    {
      return Get(ref commonObject, keyNumber);
    }
    #endregion

    #region Get
    public bool Get(ref OtAvail commonObject, short keyNumber = 0)
    {
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OperationOK);
    }
    #endregion

    #region GetEqual
    public BtrStatus GetEqual(ref OtAvail commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }
    #endregion

    #region GetFirst
    public BtrStatus GetFirst(ref OtAvail commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }
    #endregion

    #region GetGreater
    public BtrStatus GetGreater(ref OtAvail commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }
    #endregion

    #region GetGreaterOrEqual
    public BtrStatus GetGreaterOrEqual(ref OtAvail commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }
    #endregion

    #region GetLast
    public BtrStatus GetLast(ref OtAvail commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }
    #endregion

    #region GetLess
    public BtrStatus GetLess(ref OtAvail commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }
    #endregion

    #region GetLessOrEqual
    public BtrStatus GetLessOrEqual(ref OtAvail commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }
    #endregion

    #region GetList
    /// <summary>
    /// This function returns a list of objects based upon the the specified criteria.
    /// A keyNumber of -1 returns every record; otherwise the records matching the given object on that key are returned.
    /// </summary>
    public List<OtAvail> GetList(OtAvail commonObject, short keyNumber)
    {
      if( (keyNumber < -1) )
      {
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      List<OtAvail> retVal = new List<OtAvail>();

      bool addToList = true;

      // Key -1 reads the whole file from its first record. The null check below applies only to
      // the keyed path, so commonObject may be null here.
      if( keyNumber == -1 )
      {
        _btrStatus = _datFile.GetFirst();
      }
      else
      {
        if (commonObject == null) throw new ArgumentNullException("commonObject");
        // The search object's buffer supplies the key value that GetGreaterOrEqual positions on.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      // Records come back in key order, so matches for one key value sit together. The loop
      // therefore stops at the first record that no longer matches instead of reading to the end
      // of the file.
      while( _btrStatus == BtrStatus.OperationOK && addToList )
      {
        using( OtAvail tempObject = new OtAvail() )
        {
          tempObject.tRecBuffer = _datFile.Record.ValueRaw;
          switch( keyNumber )
          {
            case -1:
              retVal.Add(GetRecordData());
              break;
            case 0:
              // Fields are trimmed and upper-cased before comparing, so padding and letter case do
              // not block a match.
              if( tempObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper() )
              {
                // A blank AvailDate in the search object means every date for the ID. A given date
                // ends the list at the first record whose date differs.
                if( tempObject.AvailDate.Trim().ToUpper() != commonObject.AvailDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AvailDate.Trim()) )
                {
                  addToList = false;
                  // This break leaves only the switch; setting addToList to false is what ends the
                  // loop.
                  break;
                }

                retVal.Add(GetRecordData());
              }
              else
              {
                addToList = false;
              }
              break;
            case 1:
              if( tempObject.AvailDate.Trim().ToUpper() == commonObject.AvailDate.Trim().ToUpper() )
              {
                retVal.Add(GetRecordData());
              }
              else
              {
                addToList = false;
              }
              break;
            // A key number above 1 throws only once a record has been found. If positioning finds
            // nothing, the empty list is returned.
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
          }
        }

        // The unkeyed GetNext pairs with the unkeyed GetFirst used for key -1.
        if(keyNumber == -1)
        {
          _btrStatus = _datFile.GetNext();
        }
        else
        {
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }

      return retVal;
    }
    #endregion

    #region GetNext
    public BtrStatus GetNext(ref OtAvail commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }
    #endregion

    #region GetPrevious
    public BtrStatus GetPrevious(ref OtAvail commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }
    #endregion

    #region GoToBookmark
    public BtrStatus GoToBookMark(ref OtAvail commonObject)
    {
      if( _datFile.BookmarkIsSet )
      {
        this._btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        if( this._btrStatus == BtrStatus.OperationOK )
        {
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        else
        {
          commonObject.tClearRec();
        }
        return this._btrStatus;
      }

      // With no bookmark set, the object is left untouched and InvalidRecordAddress is reported.
      _btrStatus = BtrStatus.InvalidRecordAddress;
      return _btrStatus;
    }
    #endregion

    #region StepFirst
    public BtrStatus StepFirst(ref OtAvail commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }
    #endregion

    #region StepLast
    public BtrStatus StepLast(ref OtAvail commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }
    #endregion

    #region StepNext
    public BtrStatus StepNext(ref OtAvail commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }
    #endregion

    #region StepPrevious
    public BtrStatus StepPrevious(ref OtAvail commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }
    #endregion

    #region Private Helper Methods
    private OtAvail GetRecordData()
    {
      OtAvail tempObject = new OtAvail();
      tempObject.tRecBuffer = _datFile.Record.ValueRaw;
      return tempObject;
    }

    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OtAvail commonObject, short keyNumber = 0)
    {
      // The object's buffer is loaded first so its key fields drive the keyed operations. The step
      // operations ignore keyNumber.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      switch( operation )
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

      // On success the object receives the record found; on any failure it is cleared. Callers
      // must check the status rather than the object's contents.
      if( _btrStatus == BtrStatus.OperationOK )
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

    #region Delete
    public bool Delete(OtAvail commonObject, short keyNumber = 0)
    {
      // Exists does a GetEqual on keyNumber, so DeleteLast is reached only when that key was
      // found. On a miss the caller's object is cleared and false is returned.
      if (Exists(ref commonObject, keyNumber))
      {
        _btrStatus = DeleteLast();
        if (_btrStatus == BtrStatus.OperationOK)
        {
          return true;
        }
        return false;
      }
      return false;
    }
    #endregion

    #region Insert Methods
    public BtrStatus Insert(ref OtAvail commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.InsertRecord();
      // Unlike the get operations, a failed insert leaves the object with the caller's data.
      if( _btrStatus == BtrStatus.OperationOK )
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }
    #endregion

    #region InsertOrUpdate
    /// <summary>
    /// InsertOrUpdate() - Accepts an OtAvail object, and the key number to use to 
    /// perform a GetEqual on the record.  Created and intended for edit capabilities for ZALVERO.  
    /// </summary>
    /// <param name="commonObject"></param>
    /// <param name="keyNumber"></param>
    public bool InsertOrUpdate(OtAvail commonObject, short keyNumber = 0)
    {
      OtAvail tempObject = new OtAvail();
      // The copy is taken before Exists because Exists overwrites commonObject with the stored
      // record on a hit and clears it on a miss. The copy keeps the caller's data for the write.
      // The caller's object is left holding the stored or cleared record rather than what was
      // written.
      tempObject.tRecBuffer = commonObject.tRecBuffer;

      if( Exists(ref commonObject, keyNumber) )
      {
        return (Update(ref tempObject) == BtrStatus.OperationOK);
      }

      return (Insert(ref tempObject) == BtrStatus.OperationOK);
    }
    #endregion

    #region Lock and Modify Methods
    #region SaveAndLockMulti
    /// <summary>
    /// <para>
    /// Determines whether to insert a new record or update an existing one with the data
    /// in the specified <see cref="OtAvail"/>.
    /// </para>
    /// <para>
    /// If the record in the File Buffer is set from a previous call to Update() or Insert() or 
    /// various query commands, this method will call Update() to finish the transaction, otherwise
    /// Insert() will be called.
    /// </para>
    /// <para>
    /// After the dat file access, the commonObject reference will have been updated.
    /// </para>
    /// </summary>
    /// <param name="commonObject">
    /// The <see cref="OtAvail"/> object to save.
    /// </param>
    /// <param name="keyNumber">The key to use in save process.</param>
    /// <returns>
    /// BtrStatus.OperationOK on success, BtrStatus.CouldNotLockRecord if the lock fails because the file is 
    /// in use, or another BtrStatus value depending upon the operation and any error conditions encountered.
    /// </returns>
    public BtrStatus SaveAndLockMulti(OtAvail commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
    }
    #endregion

    #region SaveAndLockSingle
    /// <summary>
    /// <para>
    /// Determines whether to insert a new record or update an existing one with the data
    /// in the specified <see cref="OtAvail"/>.
    /// </para>
    /// <para>
    /// If the record in the File Buffer is set from a previous call to Update() or Insert() or 
    /// various query commands, this method will call Update() to finish the transaction, otherwise
    /// Insert() will be called.
    /// </para>
    /// <para>
    /// After the dat file access, the commonObject reference will have been updated.
    /// </para>
    /// </summary>
    /// <param name="commonObject">
    /// The <see cref="OtAvail"/> object to save.
    /// </param>
    /// <param name="keyNumber">The key to use in save process.</param>
    /// <returns>
    /// BtrStatus.OperationOK on success, BtrStatus.CouldNotLockRecord if the lock fails because the file is 
    /// in use, or another BtrStatus value depending upon the operation and any error conditions encountered.
    /// </returns>
    public BtrStatus SaveAndLockSingle(OtAvail commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.NormalGetSingleWithLock);
    }
    #endregion

    #region Update
    public BtrStatus Update(ref OtAvail commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.UpdateRecord();
      // As with Insert, the object keeps its data when the update fails.
      if( _btrStatus == BtrStatus.OperationOK )
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }
    #endregion
    #endregion

    #region Private Methods
    /// <summary>
    /// <para>
    /// Determines whether to insert a new record or update an existing one with the data
    /// in the specified <see cref="OtAvail"/>.
    /// </para>
    /// <para>
    /// If the record in the File Buffer is set from a previous call to Update() or Insert() or 
    /// various query commands, this method will call Update() to finish the transaction, otherwise
    /// Insert() will be called.
    /// </para>
    /// <para>
    /// After the dat file access, the commonObject reference will have been updated.
    /// </para>
    /// </summary>
    /// <param name="commonObject">
    /// The <see cref="OtAvail"/> object to save.
    /// </param>
    /// <param name="keyNumber">
    /// The key to use to determine if you're updating or adding a new record.  Usually, there are 
    /// multiple copies of the index on this field and the one to use with this function will be the 
    /// unique index on this field.
    /// </param>
    /// <param name="lockType">Px lock type to use for the access.</param>
    /// <returns>
    /// BtrStatus.OperationOK on success, BtrStatus.CouldNotLockRecord if the lock fails because the file is 
    /// in use, or another BtrStatus value depending upon the operation and any error conditions encountered.
    /// </returns>
    /// <exception cref="ArgumentOutOfRangeException">This exception is thrown when the specified lock type is invalid.</exception>
    private BtrStatus Save(OtAvail commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None /* -1 means don't lock */)
    {
      // -1 stands for no lock. Any other value outside the two lock codes is rejected before the
      // file is touched.
      if( lockType != BtrOpCode.None && lockType != BtrOpCode.NormalGetSingleWithLock && lockType != BtrOpCode.LockMulti )
      {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // The choice between update and insert rests only on the status left by the previous call on
      // this instance, not on the data in commonObject. A successful earlier get, insert or lock
      // leads to an update of the current record; any other status leads to an insert.
      if( _btrStatus == BtrStatus.OperationOK )
      {
        _btrStatus = _datFile.UpdateRecord();
      }
      else
      {
        _btrStatus = _datFile.InsertRecord();

        // Locking happens only after a successful insert, and the update path never locks. The
        // lock call overwrites _btrStatus, so the returned status is the lock's. A record held
        // elsewhere makes it throw RecordLockedException.
        if( _btrStatus == BtrStatus.OperationOK )
        {
          switch( lockType )
          {
            case BtrOpCode.NormalGetSingleWithLock:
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
    #endregion

    #region Lock Methods
    #region LockMultiRecord
    public bool LockMultiRecord(ref OtAvail commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      // The buffer is copied back whether or not the lock succeeded.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      // A record held elsewhere raises RecordLockedException instead of returning false; false is
      // returned only for other failures.
      if( RecordWasLocked )
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

      return (_btrStatus == BtrStatus.OperationOK);
    }
    #endregion

    #region LockSingleRecord
    public bool LockSingleRecord(ref OtAvail commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      if( RecordWasLocked )
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

      return (_btrStatus == BtrStatus.OperationOK);
    }
    #endregion
    #endregion
  }
}
