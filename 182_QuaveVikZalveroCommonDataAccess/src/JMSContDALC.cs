/*
 * Moves JMSCont records between caller objects and a DAT file held by the base class's _datFile.
 * Each operation loads the object's raw buffer into _datFile.Record, calls the file, then copies
 * the record back or clears the object. Every call stores its result in the shared _btrStatus
 * field, and later calls read it: Save picks update or insert from whatever status the previous
 * call left. Keyed reads, step reads and locks share this buffer shuttle. GetList instead scans
 * forward from a start key and filters each record by fields that depend on the key. Warning 618,
 * for use of Obsolete members, is suppressed across the file.
 */
#pragma warning disable 618

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// Hides the class from IntelliSense member lists; callers can still compile against it and use
  /// it normally.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public class JMSContDALC : _BaseDALC
  {
    /// <summary>
    /// Opens no file, so a caller using this constructor has to call OpenFile itself before reading
    /// or writing records.
    /// </summary>
    public JMSContDALC()
      : base()
    {  
    }
    
    /// <summary>
    /// Opens the file at once and turns any failing status into an exception, so an instance built
    /// this way has an open file. The parameters come in a different order than OpenFile's (userId
    /// before enableTimestamp), which is why the call below reorders them.
    /// </summary>
    public JMSContDALC(string datFileName, string userId = " ", bool enableTimestamp=true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
    {
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
      
      // A missing path gives FileNotFoundException carrying that path; any other non-NoError
      // status becomes an IOException whose message includes the status name.
      switch(_btrStatus)
      {
        case BtrStatus.NoError:
          break; // Do nothing.
        case BtrStatus.FileNotFound:
          throw new FileNotFoundException("Could not find DAT file.", datFileName);
        default:
          throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
      }
    }
    
    /// <summary>
    /// Delegates to the base overload, adding the fixed numbers for each stamp field named in the
    /// inline comments; ModPCStamp and TimeStampPCId get -1. The result is both stored in
    /// _btrStatus and returned.
    /// </summary>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp=true, string userId = " ", string systemId = " ")
    {
      _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, /* CallerStamp */ 164, /* ModBy */ 172, /* ModDateTime */ 176, /* ModPCStamp */  -1, /* TimeStamp */ 145, /* UserStamp */ 153, /* UserWorkstationId */ 157, /* TimeStampPCId */  -1);
      
      return _btrStatus;
    }
    
    #region Get Methods
    
    /// <summary>
    /// Not read-only: through the ref, it loads the matched record into commonObject or clears it
    /// when nothing matches. It also leaves _datFile on that record, which Delete follows with
    /// DeleteLast.
    /// </summary>
    public bool Exists(ref JMSCont commonObject, short keyNumber = 0)
    {
      return this.Get(ref commonObject, keyNumber);
    }
    
    /// <summary>
    /// True only for NoError; any other status, not just a missing record, gives false.
    /// </summary>
    public bool Get(ref JMSCont commonObject, short keyNumber = 0)
    {
      return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
    }
    
    /// <summary>
    /// The search values come from commonObject's current buffer, which ExecuteBtrieveGetOperation
    /// loads before the call.
    /// </summary>
    public BtrStatus GetEqual(ref JMSCont commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }
    
    public BtrStatus GetFirst(ref JMSCont commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }
    
    public BtrStatus GetGreater(ref JMSCont commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }
    
    public BtrStatus GetGreaterOrEqual(ref JMSCont commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }
    
    public BtrStatus GetLast(ref JMSCont commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }
    
    public BtrStatus GetLess(ref JMSCont commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }
    
    public BtrStatus GetLessOrEqual(ref JMSCont commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }
    
    /// <summary>
    /// Key -1 lists every record in key 0 order and ignores commonObject, which may then be null.
    /// Keys 0 and 1 start at the first record at or after the filter's key and walk forward. A key
    /// below -1 throws at once. A key above 1 throws only once a record has been read, so if the
    /// start read fails the result is an empty list.
    /// </summary>
    public List<JMSCont> GetList(JMSCont commonObject, short keyNumber)
    {
      if(keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

      List<JMSCont> outputList    = new List<JMSCont>();
      bool          includeRecord = true;

      if(keyNumber == -1)
      {
        _btrStatus = _datFile.GetFirst(0);
      }
      else
      {
        if(commonObject == null) throw new ArgumentNullException("commonObject");

        // Loads the filter's buffer so GetGreaterOrEqual seeks by the filter's own key fields.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }
      
      // A mismatch on any non-blank filter field ends the whole scan, except under key 0 one on
      // SSN, InfoType, ContactInfo or PhoneExt, which only skips the record. Filter fields left
      // blank match any value.
      while((_btrStatus == BtrStatus.NoError) && includeRecord)
              {
                  // A temporary view used only to compare fields. It is disposed on every pass, so
                  // each record kept in the list comes from GetRecordData as a separate object.
                  using (JMSCont currentCommonObject = new JMSCont())
                  {
                  currentCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                  
        // The break statements inside the filter checks leave this switch, not the loop; the loop
        // stops only where includeRecord was cleared.
        switch(keyNumber)
        {
          // GetList All None
          case -1:
            // Only key -1 adds records without any field test.
            outputList.Add(GetRecordData());
                  break;

          // GetList 
          case 0:
            // caseNumber
                  if(currentCommonObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
            {
              // caseType
              if(!(currentCommonObject.CaseType.Trim().ToUpper() == commonObject.CaseType.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.CaseType.Trim())))
                    {
                      // A CaseType mismatch ends the scan instead of skipping the record.
                      includeRecord = false;
                      break;
                    }

              // ssn
              if(!(currentCommonObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.SSN.Trim())))
                    {
                      break;
                    }

              // infoType
              if(!(currentCommonObject.InfoType.Trim().ToUpper() == commonObject.InfoType.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.InfoType.Trim())))
                    {
                      break;
                    }

              // contactInfo
              if(!(currentCommonObject.ContactInfo.Trim().ToUpper() == commonObject.ContactInfo.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ContactInfo.Trim())))
                    {
                      break;
                    }

              // phoneExt
              if(!(currentCommonObject.PhoneExt.Trim().ToUpper() == commonObject.PhoneExt.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.PhoneExt.Trim())))
                    {
                      break;
                    }

              // Example under key 0, with filter CaseNumber A1, SSN 111 and other fields blank. In
              // key order, a record (A1, 111) is added, a record (A1, 222) is skipped and the scan
              // goes on, and a record with CaseNumber A2 ends it. CaseNumber has no blank
              // exemption, so a blank filter matches only records whose CaseNumber is blank.
              outputList.Add(GetRecordData());
            }
            else
            {
                    // The first record whose CaseNumber differs ends the scan.
                    includeRecord = false;
            }
            break;

          // GetList 
          case 1:
            // ssn
                  if(currentCommonObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
            {
              // infoType
              if(!(currentCommonObject.InfoType.Trim().ToUpper() == commonObject.InfoType.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.InfoType.Trim())))
                    {
                      // Under key 1 every secondary mismatch ends the scan, unlike key 0 where
                      // most only skip.
                      includeRecord = false;
                      break;
                    }

              // contactInfo
              if(!(currentCommonObject.ContactInfo.Trim().ToUpper() == commonObject.ContactInfo.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ContactInfo.Trim())))
                    {
                      includeRecord = false;
                      break;
                    }

              // phoneExt
              if(!(currentCommonObject.PhoneExt.Trim().ToUpper() == commonObject.PhoneExt.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.PhoneExt.Trim())))
                    {
                      includeRecord = false;
                      break;
                    }

              outputList.Add(GetRecordData());
            }
            else
            {
                    // SSN has no blank exemption either; the first record with a different SSN
                    // ends the scan.
                    includeRecord = false;
            }
            break;

          default:
            // Reached only after a successful read, for any key above 1.
            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
        }
              }

        // Advances along the same key the scan started on, with -1 walking key 0. This read still
        // runs once after includeRecord is cleared, so _btrStatus ends up holding its status.
        if(keyNumber == -1)
        {
          _btrStatus = _datFile.GetNext(0);
        }
        else
        {
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }
      
      return outputList;
    }
    
    public BtrStatus GetNext(ref JMSCont commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }
    
    public BtrStatus GetPrevious(ref JMSCont commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }
    
    /// <summary>
    /// Reads the record at the bookmark stored in _datFile, using the key saved with it. With no
    /// bookmark set, it returns InvalidRecordAddress and leaves commonObject untouched.
    /// </summary>
    public BtrStatus GoToBookMark(ref JMSCont commonObject)
    {
      if(_datFile.BookmarkIsSet)
      {
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        
        if(_btrStatus == BtrStatus.NoError)
        {
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        else
        {
          commonObject.tClearRec();
        }
        
        return _btrStatus;
      }
      
      _btrStatus = BtrStatus.InvalidRecordAddress;
      return _btrStatus;
    }
    
    /// <summary>
    /// The step cases in ExecuteBtrieveGetOperation call _datFile without a key number, so the
    /// default 0 passed here is not used.
    /// </summary>
    public BtrStatus StepFirst(ref JMSCont commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }
    public BtrStatus StepLast(ref JMSCont commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }
    
    public BtrStatus StepNext(ref JMSCont commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }
    
    public BtrStatus StepPrevious(ref JMSCont commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }
    
    /// <summary>
    /// Builds a fresh JMSCont from the record _datFile holds right now, so each list entry stays
    /// usable after the scan view is disposed.
    /// </summary>
    private JMSCont GetRecordData()
    {
      JMSCont commonObject = new JMSCont();
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      
      return commonObject;
    }
    
    /// <summary>
    /// The buffer is loaded first so the equal and range operations search by commonObject's key
    /// fields. An opcode not in the switch leaves _btrStatus unchanged, and the copy-or-clear step
    /// then acts on the earlier status; every public caller passes a listed opcode.
    /// </summary>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref JMSCont commonObject, short keyNumber = 0)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      
      switch(operation)
      {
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
      

        case BtrOpCode.GetEqual:
          _btrStatus = _datFile.GetEqual(keyNumber);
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
      
      // On failure the object is cleared, so a failed read never leaves old data that looks like a
      // found record.
      if(_btrStatus == BtrStatus.NoError)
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
    
    #region Insert, Update, and Delete Methods
    
    /// <summary>
    /// Exists finds the record by key and also overwrites commonObject's buffer. DeleteLast from
    /// the base then removes that record. Returns false when the record is not found or the delete
    /// fails.
    /// </summary>
    public bool Delete(JMSCont commonObject, short keyNumber = 0)
    {
      if(Exists(ref commonObject, keyNumber))
      {
        _btrStatus = DeleteLast();
        if(_btrStatus == BtrStatus.NoError)
          return true;
        return false;
      }
      return false;
    }
    /// <summary>
    /// The buffer is copied back only on success; on failure the object keeps the caller's data.
    /// </summary>
    public BtrStatus Insert(ref JMSCont commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      
      _btrStatus = _datFile.InsertRecord();
      if(_btrStatus == BtrStatus.NoError)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      
      return _btrStatus;
    }
    
    /// <summary>
    /// Exists rewrites commonObject with the stored record, or clears it, so the caller's values
    /// are first put into refCommonObject, and that object is the one written. Afterwards
    /// commonObject holds the stored record as it was before the write, or is cleared.
    /// </summary>
    public bool InsertOrUpdate(JMSCont commonObject, short keyNumber = 0)
    {
      JMSCont refCommonObject = new JMSCont();
      refCommonObject.tRecBuffer = commonObject.tRecBuffer;
      
      if(this.Exists(ref commonObject, keyNumber))
      {
        return (this.Update(ref refCommonObject) == BtrStatus.NoError);
      }

                return (this.Insert(ref refCommonObject) == BtrStatus.NoError);
    }
    
    /// <summary>
    /// Save does no read itself, so whether this updates or inserts depends on _btrStatus from
    /// whatever ran before, such as a GetEqual on the same key.
    /// </summary>
    public BtrStatus SaveAndLockMulti(JMSCont commonObject, short keyNumber = 0)
    {
      return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMulti);
    }
    
    public BtrStatus SaveAndLockSingle(JMSCont commonObject, short keyNumber = 0)
    {
      return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
    }
    
    public BtrStatus Update(ref JMSCont commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      
      _btrStatus = _datFile.UpdateRecord(-1);
      if(_btrStatus == BtrStatus.NoError)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      
      return _btrStatus;
    }
    
    /// <summary>
    /// lockType -1 means no lock, and any value other than the two lock opcodes throws. A prior
    /// NoError leads to an update, which takes no lock. Otherwise the record is inserted and, on
    /// success, locked. The lock call overwrites _btrStatus, so the status returned is the lock's,
    /// and the lock can throw RecordLockedException.
    /// </summary>
    private BtrStatus Save(JMSCont commonObject, short keyNumber = 0, BtrOpCode lockType = (BtrOpCode) (- 1))
    {
      if((lockType != (BtrOpCode) (- 1)) && (lockType != BtrOpCode.GetEqualAndLockSingle) && (lockType != BtrOpCode.GetEqualAndLockMulti))
        throw new ArgumentOutOfRangeException("lockType");
      
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      if(_btrStatus == BtrStatus.NoError)
      {
        _btrStatus = _datFile.UpdateRecord(-1);
      }
      else
      {
        _btrStatus = _datFile.InsertRecord();
        
        if(_btrStatus == BtrStatus.NoError)
        {
          switch(lockType)
          {
            case BtrOpCode.GetEqualAndLockSingle:
              LockSingleRecord(ref commonObject, keyNumber);
              break;
              
            case BtrOpCode.GetEqualAndLockMulti:
              LockMultiRecord(ref commonObject, keyNumber);
              break;
          }

        }

      }
      
      return _btrStatus;
    }

    
    /// <summary>
    /// Copies the buffer back whether or not the lock succeeded; unlike the reads, it never clears
    /// the object. RecordWasLocked, from the base class, turns a lock conflict into
    /// RecordLockedException; otherwise the result is true only for NoError.
    /// </summary>
    public bool LockMultiRecord(ref JMSCont commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      
      if(this.RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }
      
      return _btrStatus == BtrStatus.NoError;
    }
    
    /// <summary>
    /// Follows the same steps as LockMultiRecord but calls the single-record lock on _datFile.
    /// </summary>
    public bool LockSingleRecord(ref JMSCont commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      
      if(this.RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }
      
      return _btrStatus == BtrStatus.NoError;
    }
    
    #endregion
    

  }
}
