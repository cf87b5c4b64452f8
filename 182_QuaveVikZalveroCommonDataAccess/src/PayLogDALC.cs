using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// Every lookup, list, save and lock loads the caller's PayLog buffer into the shared
  /// _datFile.Record first, so the key or data values in that buffer decide which record is reached
  /// or written.
  /// </summary>
  public class PayLogDALC : _BaseDALC
  {
    public PayLogDALC()
    {
    }

    /// <summary>
    /// The file is opened at once, and a failed open throws instead of returning a status.
    /// enableTimestamp comes before accessMode here, while OpenFile takes accessMode, cacheTimeout,
    /// then enableTimestamp.
    /// </summary>
    public PayLogDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
    {
      this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
      if (this._btrStatus != BtrStatus.Ok)
      {
        // A missing file is reported as FileNotFoundException, and any other non-Ok status as an
        // IOException that carries the status name.
        if (this._btrStatus == BtrStatus.FileNotFound)
          throw new FileNotFoundException("Could not find DAT file.", datFileName);
        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
      }
    }

    /// <summary>
    /// This method opens the PayLog DAT file for use in the program.
    /// </summary>
    /// <param name="datFileName">Contains the path to the .dat file to open.</param>
    /// <param name="accessMode">Access mode that will be determined when the file is opened.  Valid Values are: Normal, Accelerated and ReadOnly</param>
    /// <returns>Returns b-trieve status.  Normal status is BtrStatus.Ok.</returns>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
      this._btrStatus = this.OpenFile(datFileName/*DAT FILENAME*/, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 139/*KEYCOUNT*/, 147/*RECORDCOUNT*/, 151/*LENGTH*/, -1 /*RECORDOVERHEAD*/, 158/*CREATETIME*/, 166/*MODIFYTIME*/, 170/*CHECKSUM*/, -1/*PAGESIZE*/);
      return this._btrStatus;
    }

    /// <summary>
    /// Gets a PayLog object from the data file.
    /// </summary>
    public new bool Exists(ref PayLog commonObject, short keyNumber = 0)
    {
      // This is a full GetEqual, so commonObject is overwritten with the stored record when found
      // and cleared when not. The file is also left positioned on that record.
      return this.Get(ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets a PayLog object from the data file.
    /// </summary>
    public bool Get(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
    }

    /// <summary>
    /// Gets a PayLog object from the data file.
    /// </summary>
    public BtrStatus GetEqual(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the first PayLog object from the data file.
    /// </summary>
    public BtrStatus GetFirst(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets a PayLog object from the data file.
    /// </summary>
    public BtrStatus GetGreater(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves a PayLog object from the data file after filtering based upon "greater than or equal to" the key.
    /// </summary>
    public BtrStatus GetGreaterOrEqual(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the last PayLog object from the data file.
    /// </summary>
    public BtrStatus GetLast(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets a PayLog object from the data file.
    /// </summary>
    public BtrStatus GetLess(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves a PayLog object from the data file after filtering based upon "less than or equal to" the key.
    /// </summary>
    public BtrStatus GetLessOrEqual(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets all of the PayLog records that match the key.
    /// </summary>
    public List<PayLog> GetList(PayLog commonObject, short keyNumber)
    {
      // -1 means every record in key 0 order, 0 and 1 filter on their key, and anything below -1
      // is rejected before the file is touched.
      if (keyNumber < -1)
        throw new ArgumentOutOfRangeException("keyNumber");

      List<PayLog> payLogList = new List<PayLog>();
      bool keepGoing = true;

      // For -1 commonObject is never read, so it may be null.
      if (keyNumber == -1)
      {
        this._btrStatus = this._datFile.GetFirst(0);
      }
      else
      {
        if (commonObject == null)
          throw new ArgumentNullException("commonObject");
        // The key values must be in the record buffer before GetGreaterOrEqual, or positioning
        // starts from whatever the last call left there.
        this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
        this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
      }

      // The scan stops at the first record that does not match, so only matching records adjacent
      // in key order from the start position are returned.
      while (this._btrStatus == BtrStatus.Ok && keepGoing)
      {
        // read the data retrieved through the btr api (the _datFile's sister object)
        // into a custom (x12 knowledgeable) data object
        using (PayLog obj = new PayLog())
        {
          obj.tRecBuffer = this._datFile.Record.ValueRaw;

          bool dataMatch = false;

          switch (keyNumber)
          {
            case -1:
              dataMatch = true;
              break;

            case 0:
              // Comparison ignores surrounding spaces and case. A blank PayDate is not a wildcard
              // here: only records whose PayDate is also blank would match.
              if (obj.PayDate.Trim().ToUpper() == commonObject.PayDate.Trim().ToUpper())
              {
                // A blank PersID or Sequence in commonObject matches any value. These breaks leave
                // only the switch, with dataMatch still false, so the record is skipped and the
                // loop ends.
                if (obj.PersID.Trim().ToUpper() != commonObject.PersID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PersID.Trim()))
                {
                  keepGoing = false;
                  break;
                }
                if (obj.Sequence.Trim().ToUpper() != commonObject.Sequence.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Sequence.Trim()))
                {
                  keepGoing = false;
                  break;
                }

                dataMatch = true;
              }
              else
              {
                keepGoing = false;
              }
              break;

            case 1:
              if (obj.PersID.Trim().ToUpper() == commonObject.PersID.Trim().ToUpper())
              {
                // A blank PayDate in commonObject matches any PayDate for this person.
                if (obj.PayDate.Trim().ToUpper() != commonObject.PayDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PayDate.Trim()))
                {
                  keepGoing = false;
                  break;
                }

                dataMatch = true;
              }
              else
              {
                keepGoing = false;
              }
              break;

            // Key numbers above 1 throw only once a record has been read. If the first positioning
            // fails, an empty list is returned instead.
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
          }

          if(dataMatch)
          {
            payLogList.Add(this.GetRecordData());
          }
        }

        // This read runs even after a mismatch has cleared keepGoing, so the file ends one record past
        // the first mismatch, and _btrStatus holds that read's status.
        if (keyNumber == -1)
          this._btrStatus = this._datFile.GetNext(0);
        else
          this._btrStatus = this._datFile.GetNext(keyNumber);
      }

      return payLogList;
    }

    /// <summary>
    /// Retrieves the next PayLog object from the data file after the current record.
    /// </summary>
    public BtrStatus GetNext(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the previous PayLog object from the data file before the current record.
    /// </summary>
    public BtrStatus GetPrevious(ref PayLog commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Retrieves the current bookmarked data record.
    /// </summary>
    public BtrStatus GoToBookMark(ref PayLog commonObject)
    {
      if (this._datFile.BookmarkIsSet)
      {
        // The bookmark is read back through the key it was taken with, which sets the position for
        // later GetNext or GetPrevious calls.
        this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
        if (this._btrStatus == BtrStatus.Ok)
        {
          // read the data retrieved through the btr api (the _datFile's sister object)
          // into a custom (x12 knowledgeable) data object
          commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
        }
        else
        {
          // It didn't work so clear the local data object so nothing is retrieved by accident
          commonObject.tClearRec();
        }

        return this._btrStatus;
      }

      // With no bookmark set, commonObject is returned unchanged rather than cleared.
      this._btrStatus = BtrStatus.InvalidPositioning;
      return this._btrStatus;
    }

    /// <summary>
    /// Steps to the first record in the data file.
    /// </summary>
    public BtrStatus StepFirst(ref PayLog commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    /// <summary>
    /// Steps to the last record in the data file.
    /// </summary>
    public BtrStatus StepLast(ref PayLog commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    /// <summary>
    /// Steps to the next record in the data file.
    /// </summary>
    public BtrStatus StepNext(ref PayLog commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    /// <summary>
    /// Steps to the previous record in the data file.
    /// </summary>
    public BtrStatus StepPrevious(ref PayLog commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    /// <summary>
    /// This private method retrieves the data from the x12 object and puts it in the custom object for working with it.
    /// </summary>
    private PayLog GetRecordData()
    {
      PayLog payLog = new PayLog();
      // read the data retrieved through the btr api (the _datFile's sister object)
      // into a custom (x12 knowledgeable) data object
      payLog.tRecBuffer = this._datFile.Record.ValueRaw;
      return payLog;
    }

    /// <summary>
    /// This method executes the specified Btrieve API call.
    /// </summary>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PayLog commonObject, short keyNumber = 0)
    {
      /* Need to set the tRecBuffer for the record object (x12 mechanism) used by the Btrieve library
       * with the one containing the key value we want to use to retrieve data
       */
      this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // Call the API
      switch(operation)
      {
        case BtrOpCode.GetEqual:
          this._btrStatus = this._datFile.GetEqual(keyNumber);
          break;

        case BtrOpCode.GetFirst:
          this._btrStatus = this._datFile.GetFirst(keyNumber);
          break;

        case BtrOpCode.GetGreater:
          this._btrStatus = this._datFile.GetGreater(keyNumber);
          break;

        case BtrOpCode.GetGreaterOrEqual:
          this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
          break;

        case BtrOpCode.GetLast:
          this._btrStatus = this._datFile.GetLast(keyNumber);
          break;

        case BtrOpCode.GetLess:
          this._btrStatus = this._datFile.GetLess(keyNumber);
          break;

        case BtrOpCode.GetLessOrEqual:
          this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
          break;

        case BtrOpCode.GetNext:
          this._btrStatus = this._datFile.GetNext(keyNumber);
          break;

        case BtrOpCode.GetPrevious:
          this._btrStatus = this._datFile.GetPrevious(keyNumber);
          break;

        // Step operations move in physical order and ignore keyNumber.
        case BtrOpCode.StepFirst:
          this._btrStatus = this._datFile.StepFirst();
          break;

        case BtrOpCode.StepLast:
          this._btrStatus = this._datFile.StepLast();
          break;

        case BtrOpCode.StepNext:
          this._btrStatus = this._datFile.StepNext();
          break;

        case BtrOpCode.StepPrevious:
          this._btrStatus = this._datFile.StepPrevious();
          break;
      }

      // An opcode not listed in the switch leaves _btrStatus as the previous call set it, and that
      // old status decides between copying and clearing.
      if(this._btrStatus == BtrStatus.Ok)
      {
        /* read the data retrieved through the Btrieve api (the _datFile's x12 sister object)
         * into a custom (x12 knowledgeable) data object
         */
        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
      }
      else
      {
        /* It didn't work, so clear the local data object so nothing is retrieved by accident.
         * There is always the chance that another call was successful (resetting the local
         * data object) and the current call failed, leaving the local data object in an unknown state.
         */
        commonObject.tClearRec();
      }

      return this._btrStatus;
    }

    /// <summary>
    /// Deletes a PayLog record from the data file.
    /// </summary>
    public bool Delete(PayLog commonObject, short keyNumber = 0)
    {
      // The order matters: Exists positions the file on the matching record, and DeleteLast
      // removes the record last retrieved. When nothing matches, nothing is deleted and
      // commonObject is left cleared.
      if (this.Exists(ref commonObject, keyNumber))
      {
        this._btrStatus = this.DeleteLast();
        if (this._btrStatus == BtrStatus.Ok)
          return true;
        else
          return false;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Insert a new PayLog record.
    /// </summary>
    public BtrStatus Insert(ref PayLog commonObject)
    {
      // Unlike the get methods, a failed insert leaves commonObject as the caller built it.
      this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
      this._btrStatus = this._datFile.InsertRecord();
      if (this._btrStatus == BtrStatus.Ok)
        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
      return this._btrStatus;
    }

    public bool InsertOrUpdate(PayLog commonObject, short keyNumber = 0)
    {
      // The caller's buffer is taken into a second object before Exists runs, because Exists
      // overwrites or clears commonObject. The caller's object ends up holding the stored record,
      // not the new values.
      PayLog insCommonObject = new PayLog();
      insCommonObject.tRecBuffer = commonObject.tRecBuffer;
      if (this.Exists(ref commonObject, keyNumber))
        return this.Update(ref insCommonObject) == BtrStatus.Ok;
      else
        return this.Insert(ref insCommonObject) == BtrStatus.Ok;
    }

    /// <summary>
    /// Inserts or updates a PayLog record in the database.
    /// </summary>
    public BtrStatus SaveAndLockMulti(PayLog commonObject, short keyNumber = 0)
    {
      return this.Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
    }

    /// <summary>
    /// Inserts or updates a PayLog record in the database.
    /// </summary>
    public BtrStatus SaveAndLockSingle(PayLog commonObject, short keyNumber = 0)
    {
      return this.Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
    }

    public BtrStatus Update(ref PayLog commonObject)
    {
      this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // Like any update, this writes over the currently positioned record, so a successful
      // retrieval or lock must come first.
      this._btrStatus = this._datFile.UpdateRecord(-1);
      if (this._btrStatus == BtrStatus.Ok)
        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
      return this._btrStatus;
    }

    /// <summary>
    /// Inserts or updates a PayLog record in the database.
    /// </summary>
    private BtrStatus Save(PayLog commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
    {
      // verify the BtrLockType is appropriate for this method
      if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.SaveAndLockSingle && lockType != BtrOpCode.SaveAndLockMulti)
        throw new ArgumentOutOfRangeException("lockType");

      // Need to set the tRecBuffer for the record object (x12 mechanism) used by the Btrieve library
      // with the one containing the data values we want to use to perform the action
      this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // Whether this updates or inserts depends on the status left by the previous call on this
      // instance. A successful get before SaveAndLock means update, and anything else means
      // insert.
      if (this._btrStatus == BtrStatus.Ok)
      {
        this._btrStatus = this._datFile.UpdateRecord(-1);
      }
      else
      {
        this._btrStatus = this._datFile.InsertRecord();
        if (this._btrStatus == BtrStatus.Ok)
        {
          // A lock is taken only after an insert, never on the update path. The lock call then
          // replaces _btrStatus, so the returned status is the lock's.
          switch (lockType)
          {
            case BtrOpCode.SaveAndLockSingle:
              this.LockSingleRecord(ref commonObject, keyNumber);
              break;

            case BtrOpCode.SaveAndLockMulti:
              this.LockMultiRecord(ref commonObject, keyNumber);
              break;
          }
        }
      }

      return this._btrStatus;
    }

    /// <summary>
    /// Locks a record for editing.
    /// </summary>
    public bool LockMultiRecord(ref PayLog commonObject, short keyNumber)
    {
      // Need to set the tRecBuffer for the record object (x12 mechanism) used by the Btrieve library
      // with the one containing the keys we want to use to retrieve the matching record
      this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // do the locking process
      this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

      /* read the data retrieved through the btr api (the _datFile's sister object)
       * into a custom (x12 knowledgeable) data object
       */
      commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

      // The buffer is copied back whatever the status. When RecordWasLocked is set, a
      // RecordLockedException is thrown instead of returning false.
      if (this.RecordWasLocked)
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      else
        return this._btrStatus == BtrStatus.Ok;
    }

    /// <summary>
    /// Locks a record for editing.
    /// </summary>
    public bool LockSingleRecord(ref PayLog commonObject, short keyNumber)
    {
      // Need to set the tRecBuffer for the record object (x12 mechanism) used by the Btrieve library
      // with the one containing the keys we want to use to retrieve the matching record
      this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // do the locking process
      this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

      /* Read the data retrieved through the btr api (the _datFile's sister object)
       * into a custom (x12 knowledgeable) data object
       */
      commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

      if (this.RecordWasLocked)
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      else
        return this._btrStatus == BtrStatus.Ok;
    }
  }
}
