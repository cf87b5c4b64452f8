/*
 * Reads and writes UCRRETA records in a DAT file through the inherited _datFile, passing each
 * record as a raw buffer. Before a call, the object's tRecBuffer is loaded into
 * _datFile.Record.ValueRaw, and after the call the result is copied back. Every call stores its
 * outcome in the shared _btrStatus field, and later methods read it: Save chooses insert or update
 * from whatever status the previous call left. Single-record reads all go through
 * ExecuteBtrieveGetOperation. GetList walks a key range and collects records, and the write
 * methods insert, update, delete or lock records.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
  using System;
  using System.Collections.Generic;
  using System.IO;

  using QuaveVik.Zalvero.Common.Enumerations;
  using QuaveVik.Zalvero.Common.Objects;

  public class UCRRETADALC : _BaseDALC
  {
    public UCRRETADALC()
    {
    }

    /// <summary>
    /// Opens the file at once, so a constructed instance is either open or has thrown. A missing
    /// file raises FileNotFoundException, and any other non-Success status raises IOException with
    /// the status in the message.
    /// </summary>
    public UCRRETADALC(string datFileName,
                       string userId = " ",
                       bool enableTimestamp = true,
                       BtrFileMode accessMode = BtrFileMode.Normal,
                       int cacheTimeout = -1,
                       string systemId = " ")
    {
      // OpenFile sets _btrStatus, and the switch below reads that field rather than a return
      // value.
      OpenFile(datFileName, 
               accessMode, 
               cacheTimeout,
               enableTimestamp, 
               userId,
               systemId);

      switch (_btrStatus)
      {
        case BtrStatus.Success:
          break;
        case BtrStatus.FileNotFound:
          throw new FileNotFoundException("Could not find DAT file.", datFileName);
        default:
          throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
      }
    }

    /// <summary>
    /// Passes -1 for the eight trailing arguments of the base overload, then keeps the status in
    /// _btrStatus so callers and Save can read it.
    /// </summary>
    public BtrStatus OpenFile(string datFileName, 
                              BtrFileMode accessMode = BtrFileMode.Normal, 
                              int cacheTimeout = -1, 
                              bool enableTimestamp = true, 
                              string userId = " ", 
                              string systemId = " ")
    {
      _btrStatus = OpenFile(datFileName,
                            accessMode,
                            cacheTimeout,
                            enableTimestamp,
                            userId,
                            systemId,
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

    /// <summary>
    /// Same as Get. On success the caller's object is overwritten with the stored record, and on
    /// failure it is cleared by tClearRec, so callers lose their search values either way.
    /// </summary>
    public bool Exists(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return Get(ref commonObject, keyNumber);
    }

    public bool Get(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
    }

    public BtrStatus GetEqual(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectEqual,
                                        ref commonObject,
                                        keyNumber);
    }

    public BtrStatus GetFirst(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectFirst,
                                        ref commonObject,
                                        keyNumber);
    }

    public BtrStatus GetGreater(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectGreater,
                                        ref commonObject,
                                        keyNumber);
    }

    public BtrStatus GetGreaterOrEqual(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectGreaterOrEqual,
                                        ref commonObject,
                                        keyNumber);
    }

    public BtrStatus GetLast(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectLast,
                                        ref commonObject,
                                        keyNumber);
    }

    public BtrStatus GetLess(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectLess,
                                        ref commonObject,
                                        keyNumber);
    }

    public BtrStatus GetLessOrEqual(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectLessOrEqual,
                                        ref commonObject,
                                        keyNumber);
    }

    /// <summary>
    /// A keyNumber of -1 returns every record, starting from GetFirst() and continuing with
    /// GetNext(). Keys 0 and 1 start at the first record whose key is greater than or equal to
    /// commonObject, and stop at the first record that no longer matches. Any other key still
    /// positions the file first. It throws ArgumentException only if that read succeeds, and
    /// returns an empty list if it fails.
    /// </summary>
    public List<UCRRETA> GetList(UCRRETA commonObject, short keyNumber)
    {
      if (keyNumber < -1)
        throw new ArgumentOutOfRangeException("keyNumber");

      List<UCRRETA> commonObjects = new List<UCRRETA>();
      bool recordMatches = true;

      if (keyNumber == -1)
      {
        _btrStatus = _datFile.GetFirst();
      }
      else
      {
        // Only the keyed path reads commonObject, so null is accepted when keyNumber is -1.
        if (commonObject == null)
          throw new ArgumentNullException("commonObject");

        // Loads the search values into the record buffer so GetGreaterOrEqual has key values to
        // position from.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      while (_btrStatus == BtrStatus.Success && recordMatches)
      {
        // tempCommonObject wraps the current record only for comparison and is disposed each pass.
        // The list receives separate objects from GetRecordData.
        using (UCRRETA tempCommonObject = new UCRRETA{tRecBuffer = _datFile.Record.ValueRaw})
        {
          switch (keyNumber)
          {
            case -1:
              commonObjects.Add(GetRecordData());
              break;
            case 0:
              // The comparison ignores case and surrounding spaces: a search SubmissionID of "ab12
              // " matches a stored "AB12". The first mismatch ends the loop, which relies on
              // records sharing a SubmissionID being adjacent in key order.
              if (tempCommonObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
              {
                commonObjects.Add(GetRecordData());
              }
              else
                recordMatches = false;
              break;
            case 1:
              if (tempCommonObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
              {
                // A blank search OffenseClass accepts every record for the SubmissionID. A value
                // such as "F" stops the scan at the first record whose class differs, even if
                // later records would match.
                if (tempCommonObject.OffenseClass.Trim().ToUpper() != commonObject.OffenseClass.Trim().ToUpper() &&
                    !String.IsNullOrEmpty(commonObject.OffenseClass.Trim()))
                {
                  recordMatches = false;
                }
                else
                {
                  commonObjects.Add(GetRecordData());
                }
              }
              else
                recordMatches = false;
              break;
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
          }
        }

        // The whole-file scan advances with no key, while keyed scans advance along the same key
        // used to position.
        if (keyNumber == -1)
          _btrStatus = _datFile.GetNext();
        else
          _btrStatus = _datFile.GetNext(keyNumber);
      }

      return commonObjects;
    }

    public BtrStatus GetNext(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext,
                                        ref commonObject,
                                        keyNumber);
    }

    public BtrStatus GetPrevious(ref UCRRETA commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious,
                                        ref commonObject,
                                        keyNumber);
    }

    /// <summary>
    /// With no bookmark set, this returns InvalidPositioning and leaves commonObject untouched.
    /// Otherwise it reads by the stored bookmark and key, filling or clearing commonObject the same
    /// way the Get methods do.
    /// </summary>
    public BtrStatus GoToBookMark(ref UCRRETA commonObject)
    {
      if (_datFile.BookmarkIsSet)
      {
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        if (_btrStatus == BtrStatus.Success)
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        else
          commonObject.tClearRec();

        return _btrStatus;
      }

      _btrStatus = BtrStatus.InvalidPositioning;
      return _btrStatus;
    }

    /// <summary>
    /// The Step methods call the file's step operations, which take no key number. The default
    /// keyNumber passed to ExecuteBtrieveGetOperation is never used for them.
    /// </summary>
    public BtrStatus StepFirst(ref UCRRETA commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst,
                                        ref commonObject);
    }

    public BtrStatus StepLast(ref UCRRETA commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast,
                                        ref commonObject);
    }

    public BtrStatus StepNext(ref UCRRETA commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext,
                                        ref commonObject);
    }

    public BtrStatus StepPrevious(ref UCRRETA commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious,
                                        ref commonObject);
    }

    /// <summary>
    /// Creates a new UCRRETA for each record, so each entry in GetList is a distinct object.
    /// </summary>
    private UCRRETA GetRecordData()
    {
      UCRRETA commonObject = new UCRRETA();
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      return commonObject;
    }

    /// <summary>
    /// Copies the caller's buffer in first, so equality and range operations search with the
    /// caller's key values. An operation code not listed in the switch leaves _btrStatus at its
    /// previous value, and the branch below acts on that value.
    /// </summary>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, 
                                                 ref UCRRETA commonObject, 
                                                 short keyNumber = 0)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      switch (operation)
      {
        case BtrOpCode.GetDirectEqual:
          _btrStatus = _datFile.GetEqual(keyNumber);
          break;
        case BtrOpCode.GetDirectFirst:
          _btrStatus = _datFile.GetFirst(keyNumber);
          break;
        case BtrOpCode.GetDirectGreater:
          _btrStatus = _datFile.GetGreater(keyNumber);
          break;
        case BtrOpCode.GetDirectGreaterOrEqual:
          _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
          break;
        case BtrOpCode.GetDirectLast:
          _btrStatus = _datFile.GetLast(keyNumber);
          break;
        case BtrOpCode.GetDirectLess:
          _btrStatus = _datFile.GetLess(keyNumber);
          break;
        case BtrOpCode.GetDirectLessOrEqual:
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

      // On failure the caller's object is cleared, so a failed read never leaves the caller
      // holding stale values from the object.
      if (_btrStatus == BtrStatus.Success)
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      else
        commonObject.tClearRec();

      return _btrStatus;
    }

    /// <summary>
    /// Exists both checks for the record and fills commonObject before DeleteLast is called. If the
    /// record is not found, this returns false without deleting, and commonObject has already been
    /// cleared.
    /// </summary>
    public bool Delete(UCRRETA commonObject, short keyNumber = 0)
    {
      if (Exists(ref commonObject, keyNumber))
      {
        _btrStatus = DeleteLast();
        if (_btrStatus == BtrStatus.Success)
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
    /// The buffer is copied back only on success, so after a failed insert the caller keeps its own
    /// values.
    /// </summary>
    public BtrStatus Insert(ref UCRRETA commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.InsertRecord();

      if (_btrStatus == BtrStatus.Success)
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      return _btrStatus;
    }

    /// <summary>
    /// Holds the caller's buffer in tempCommonObject before Exists, which reassigns or clears
    /// commonObject's buffer. The write then uses the supplied values: if a stored record is found,
    /// commonObject holds the stored data while tempCommonObject still holds the new data that
    /// Update writes.
    /// </summary>
    public bool InsertOrUpdate(UCRRETA commonObject, short keyNumber = 0)
    {
      UCRRETA tempCommonObject = new UCRRETA();
      tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

      if (Exists(ref commonObject, keyNumber))
        return (Update(ref tempCommonObject) == BtrStatus.Success);
      else
        return (Insert(ref tempCommonObject) == BtrStatus.Success);
    }

    /// <summary>
    /// Same as Save with a multi-record lock. The lock is applied only when Save takes the insert
    /// path.
    /// </summary>
    public BtrStatus SaveAndLockMulti(UCRRETA commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.GetDirectEqualWithLockMulti);
    }

    public BtrStatus SaveAndLockSingle(UCRRETA commonObject, short keyNumber = 0)
    {
      return Save(commonObject, keyNumber, BtrOpCode.GetDirectEqualWithLockSingle);
    }

    /// <summary>
    /// Unlike Save, this ignores the previous _btrStatus and always attempts UpdateRecord. The
    /// buffer is copied back only on success.
    /// </summary>
    public BtrStatus Update(ref UCRRETA commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.UpdateRecord();

      if (_btrStatus == BtrStatus.Success)
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      return _btrStatus;
    }

    /// <summary>
    /// Performs no lookup of its own. If the last call left Success, for example a GetEqual that
    /// found the record, it updates. Any other status, such as a not-found read, makes it insert
    /// instead. Only a successful insert is then locked by keyNumber, and the update path never
    /// locks.
    /// </summary>
    private BtrStatus Save(UCRRETA commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
    {
      // Only Undefined and the two equal-with-lock codes are accepted. Undefined saves without
      // locking.
      if ((lockType != BtrOpCode.Undefined) &&
          (lockType != BtrOpCode.GetDirectEqualWithLockSingle) &&
          (lockType != BtrOpCode.GetDirectEqualWithLockMulti))
      {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      if (_btrStatus == BtrStatus.Success)
        _btrStatus = _datFile.UpdateRecord();
      else
      {
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Success)
        {
          switch (lockType)
          {
            case BtrOpCode.GetDirectEqualWithLockSingle:
              LockSingleRecord(ref commonObject, keyNumber);
              break;
            case BtrOpCode.GetDirectEqualWithLockMulti:
              LockMultiRecord(ref commonObject, keyNumber);
              break;
          }
        }
      }

      return _btrStatus;
    }

    /// <summary>
    /// Copies the buffer back even when the lock fails, so the caller sees whatever the file
    /// returned. When RecordWasLocked is set, it throws RecordLockedException instead of returning
    /// false.
    /// </summary>
    public bool LockMultiRecord(ref UCRRETA commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      if (RecordWasLocked)
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

      return (_btrStatus == BtrStatus.Success);
    }

    /// <summary>
    /// Same as LockMultiRecord but requests a single-record lock: the buffer is always copied back,
    /// and RecordWasLocked raises RecordLockedException.
    /// </summary>
    public bool LockSingleRecord(ref UCRRETA commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      if (RecordWasLocked)
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

      return (_btrStatus == BtrStatus.Success);
    }
  }
}
