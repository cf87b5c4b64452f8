/*
 * Reads and writes SbtErAMS records in a keyed data file held by the base class (_datFile) by
 * copying each object's raw buffer (tRecBuffer) into the file's Record.ValueRaw before an
 * operation and copying the result back after it. Every operation stores its outcome in the shared
 * _btrStatus field. Later calls depend on that field: the constructor turns it into exceptions,
 * and Save picks update or insert from it. The file must be opened, by the constructor or
 * OpenFile, before any other call. Delete and InsertOrUpdate rely on Exists first positioning the
 * file on the matching record.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
  public class SbtErAMSDALC : _BaseDALC {
    #region Constructors

    public SbtErAMSDALC() {
    }

    //This constructor is a nice wrapper for the member function OpenFile

    public SbtErAMSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
      // Ok returns normally, a missing file raises FileNotFoundException, and any other status
      // raises IOException with the status in its message.
      switch (_btrStatus) {
        case BtrStatus.Ok:
          return;
        case BtrStatus.FileNotFound:
          throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
        default:
          throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
      }
    }

    #endregion Constructors

    #region Object Direct Methods

    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
      // The numeric arguments are passed through unchanged; the returned status is also kept in
      // _btrStatus for later calls.
      _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 36, 44, 48, -1, 55, 63, 67, -1);
      return _btrStatus;
    }

    #endregion Object Direct Methods

    #region Get Methods

    /// <summary>
    /// Same as Get: on success the stored record replaces commonObject's buffer and the file is
    /// positioned on it, and on failure commonObject is cleared.
    /// </summary>
    public bool Exists(ref SbtErAMS commonObject, short keyNumber = 0) {
      return Get(ref commonObject, keyNumber);
    }

    public bool Get(ref SbtErAMS commonObject, short keyNumber = 0) {
      // Any status other than Ok, including not found, gives false.
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
    }

    public BtrStatus GetEqual(ref SbtErAMS commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    public BtrStatus GetFirst(ref SbtErAMS commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreater(ref SbtErAMS commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreaterOrEqual(ref SbtErAMS commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    public BtrStatus GetLast(ref SbtErAMS commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    public BtrStatus GetLess(ref SbtErAMS commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    public BtrStatus GetLessOrEqual(ref SbtErAMS commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// keyNumber -1 lists every record in key 0 order and ignores commonObject. Key 0 lists the run
    /// of records whose SubmissionId matches commonObject's. Key 1 also requires a matching
    /// ErrorType. The scan starts at the first key value greater than or equal to commonObject's
    /// and stops at the first mismatch or when a read fails.
    /// </summary>
    public List<SbtErAMS> GetList(SbtErAMS commonObject, short keyNumber) {
      // Values below -1 fail here, but values above 1 only throw once a record has been read, so
      // an empty result can come back for them.
      if (keyNumber < -1) {
        throw new ArgumentOutOfRangeException("keyNumber");
      }
      List<SbtErAMS> sbtErAMSes = new List<SbtErAMS>();
      bool keepGoing = true;
      if (keyNumber == -1) {
        _btrStatus = _datFile.GetFirst(0);
      } else {
        // commonObject is only needed on the keyed path, where its buffer supplies the starting
        // key.
        if (commonObject == null) {
          throw new ArgumentNullException("commonObject");
        }
        (_datFile).Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }
      while (_btrStatus == BtrStatus.Ok && keepGoing) {
        using (SbtErAMS sbtErAM = new SbtErAMS()) {
          // This temporary object is used only for comparing and is disposed by using;
          // GetRecordData makes a separate object that goes into the list.
          sbtErAM.tRecBuffer = (_datFile).Record.ValueRaw;
          switch (keyNumber) {
            case -1: {
              SbtErAMS recordData = GetRecordData();
              sbtErAMSes.Add(recordData);
              break;
            }
            case 0: {
              // Comparison ignores case and surrounding spaces, so "ab " matches "AB".
              if (sbtErAM.SubmissionId.Trim().ToUpper() == commonObject.SubmissionId.Trim().ToUpper()) {
                SbtErAMS recordData = GetRecordData();
                sbtErAMSes.Add(recordData);
                break;
              }
              else {
                keepGoing = false;
              }
              break;
            }
            case 1: {
              if (sbtErAM.SubmissionId.Trim().ToUpper() != commonObject.SubmissionId.Trim().ToUpper()) {
                keepGoing = false;
              } else if (sbtErAM.ErrorType.Trim().ToUpper() != commonObject.ErrorType.Trim().ToUpper() && (!string.IsNullOrEmpty(commonObject.ErrorType.Trim()))) {
                keepGoing = false;
              } else {
                SbtErAMS recordData = GetRecordData();
                sbtErAMSes.Add(recordData);
                break;
              }
              break;
            }
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
          }
        }
        // The -1 path keeps reading on key 0, the same key GetFirst used, so the order stays
        // consistent.
        if (keyNumber == -1) {
          _btrStatus = _datFile.GetNext(0);
        } else {
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }
      return sbtErAMSes;
    }

    public BtrStatus GetNext(ref SbtErAMS commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    public BtrStatus GetPrevious(ref SbtErAMS commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Without a bookmark the status is set to InvalidRecordAddress and commonObject is left
    /// untouched.
    /// </summary>
    public BtrStatus GoToBookMark(ref SbtErAMS commonObject) {
      if (_datFile.BookmarkIsSet) {
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        if (_btrStatus == BtrStatus.Ok) {
          commonObject.tRecBuffer = (_datFile).Record.ValueRaw;
        }
        else {
          commonObject.tClearRec();
        }
        return _btrStatus;
      }
      _btrStatus = BtrStatus.InvalidRecordAddress;
      return _btrStatus;
    }

    /// <summary>
    /// Step operations take no key; the 0 passed here is ignored by the Step branches.
    /// </summary>
    public BtrStatus StepFirst(ref SbtErAMS commonObject) {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
    }

    public BtrStatus StepLast(ref SbtErAMS commonObject) {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
    }

    public BtrStatus StepNext(ref SbtErAMS commonObject) {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
    }

    public BtrStatus StepPrevious(ref SbtErAMS commonObject) {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
    }

    /// <summary>
    /// Builds a new object from the file's current record so each list entry has its own copy.
    /// </summary>
    private SbtErAMS GetRecordData() {
      SbtErAMS sbtErAM = new SbtErAMS();
      sbtErAM.tRecBuffer = (_datFile).Record.ValueRaw;
      return sbtErAM;
    }

    /// <summary>
    /// The caller's buffer is copied in first so keyed reads have the key values to search from.
    /// </summary>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SbtErAMS commonObject, short keyNumber = 0) {
      (_datFile).Record.ValueRaw = commonObject.tRecBuffer;
      switch (operation) {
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
      // A failed read clears the caller's object, so no data from an earlier record is left
      // behind.
      if (_btrStatus != BtrStatus.Ok) {
        commonObject.tClearRec();
      } else {
        commonObject.tRecBuffer = (_datFile).Record.ValueRaw;
      }
      return _btrStatus;
    }

    #endregion Get Methods

    #region Set Methods

    /// <summary>
    /// Exists positions the file on the matching record, and DeleteLast then removes that record. A
    /// miss returns false and also clears the caller's object, because Exists writes to the same
    /// instance.
    /// </summary>
    public bool Delete(SbtErAMS commonObject, short keyNumber = 0) {
      if (Exists(ref commonObject, keyNumber)) {
        _btrStatus = DeleteLast();
        if (_btrStatus == BtrStatus.Ok) {
          return true;
        }
        return false;
      }
        return false;
    }

    /// <summary>
    /// On success the stored buffer is copied back so the caller sees the record as it was written.
    /// </summary>
    public BtrStatus Insert(ref SbtErAMS commonObject) {
      (_datFile).Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.InsertRecord();
      if (_btrStatus == BtrStatus.Ok) {
        commonObject.tRecBuffer = (_datFile).Record.ValueRaw;
      }
      return _btrStatus;
    }

    /// <summary>
    /// The caller's values are copied into sbtErAM before Exists runs, because Exists overwrites
    /// commonObject with the stored record or clears it. Update or Insert then uses the copy.
    /// </summary>
    public bool InsertOrUpdate(SbtErAMS commonObject, short keyNumber = 0) {
      bool returnValue;
      SbtErAMS sbtErAM = new SbtErAMS();
      sbtErAM.tRecBuffer = commonObject.tRecBuffer;
      if (Exists(ref commonObject, keyNumber)) {
        // Runs right after a successful lookup on the same key, so the update follows the
        // positioned record.
        returnValue = (Update(ref sbtErAM) == BtrStatus.Ok);
      } else {
        returnValue = (Insert(ref sbtErAM) == BtrStatus.Ok);
      }
      return returnValue;
    }

    public BtrStatus SaveAndLockMulti(SbtErAMS commonObject, short keyNumber = 0) {
      return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
    }

    public BtrStatus SaveAndLockSingle(SbtErAMS commonObject, short keyNumber = 0) {
      return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
    }

    /// <summary>
    /// Writes commonObject's buffer over the file's current record; on success the stored buffer is
    /// copied back.
    /// </summary>
    public BtrStatus Update(ref SbtErAMS commonObject) {
      (_datFile).Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.UpdateRecord(-1);
      if (_btrStatus == BtrStatus.Ok) {
        commonObject.tRecBuffer = (_datFile).Record.ValueRaw;
      }
      return _btrStatus;
    }

    #endregion Set Methods

    #region Record Locking Methods

    /// <summary>
    /// Only None, SingleNoWaitLock and MultipleNoWaitLock are accepted.
    /// </summary>
    private BtrStatus Save(SbtErAMS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {
      if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultipleNoWaitLock) {
        throw new ArgumentOutOfRangeException("lockType");
      }
      (_datFile).Record.ValueRaw = commonObject.tRecBuffer;
      // Update or insert is chosen from the status of whatever call ran before, not from a new
      // lookup. For example, after a successful GetEqual the record is updated, and after a failed
      // one it is inserted.
      if (_btrStatus == BtrStatus.Ok) {
        _btrStatus = _datFile.UpdateRecord(-1);
      }
      else {
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Ok) {
          // A lock is only taken after an insert; the update path and None take no lock, and the
          // lock's result is not returned.
          switch (lockType) {
            case BtrOpCode.SingleNoWaitLock: {
              LockSingleRecord(ref commonObject, keyNumber);
              break;
            }
            case BtrOpCode.MultipleNoWaitLock: {
              LockMultiRecord(ref commonObject, keyNumber);
              break;
            }
          }
        }
      }
      return _btrStatus;
    }

    /// <summary>
    /// The buffer is copied back whatever the status. If the base reports the record was already
    /// locked, a RecordLockedException is thrown instead of returning false.
    /// </summary>
    public bool LockMultiRecord(ref SbtErAMS commonObject, short keyNumber) {
      (_datFile).Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      commonObject.tRecBuffer = (_datFile).Record.ValueRaw;
      if (base.RecordWasLocked) {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }
      return _btrStatus == BtrStatus.Ok;
    }

    /// <summary>
    /// Works like LockMultiRecord but asks for a single-record lock; a record already locked raises
    /// RecordLockedException.
    /// </summary>
    public bool LockSingleRecord(ref SbtErAMS commonObject, short keyNumber) {
      (_datFile).Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = (_datFile).Record.ValueRaw;
      if (base.RecordWasLocked) {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }
      return _btrStatus == BtrStatus.Ok;
    }

    #endregion Record Locking Methods
  }
}
