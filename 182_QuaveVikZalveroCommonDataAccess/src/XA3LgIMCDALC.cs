/*
 * Reads and writes XA3LgZALVERO records in a DAT file through the `_datFile` handle and
 * `_btrStatus` field inherited from `_BaseDALC`. Most single-record calls copy the caller's
 * `tRecBuffer` into `_datFile.Record`, run one positioned operation, then copy the resulting
 * record back on success or clear the caller's object on failure. `GetList` builds on the same
 * positioning to collect runs of records that share a key value. `_btrStatus` is overwritten by
 * every call, and `Save` branches on the status left by whatever call came before it, so the order
 * of calls matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
  public class XA3LgIMCDALC : _BaseDALC {
    #region Open Helper Functions

    public XA3LgIMCDALC() { }

    /// <summary>
    /// Opens the file immediately and turns the resulting status into exceptions: `FileNotFound`
    /// becomes `FileNotFoundException`, and any other non-OK status becomes an `IOException` that
    /// includes the status name. `userId` and `systemId` default to a single space.
    /// </summary>
    public XA3LgIMCDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

      switch (_btrStatus) {
        case BtrStatus.OK:
          break;
        case BtrStatus.FileNotFound:
          throw new FileNotFoundException("Could not find DAT file.", datFileName);
        default:
          throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
      }
    }

    /// <summary>
    /// Hides the base `OpenFile` and supplies two fixed trailing arguments, 98 and 106, to the base
    /// overload. It stores the result in `_btrStatus`, which is the value the constructor's switch
    /// inspects.
    /// </summary>
    new public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
      _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 98, 106);
      return _btrStatus;
    }

    #endregion Open Helper Functions

    #region Get Helper Functions

    /// <summary>
    /// Behaves exactly like `Get`, so on a hit it replaces the contents of `commonObject` with the
    /// stored record and on a miss it clears them.
    /// </summary>
    public bool Exists(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return Get(ref commonObject, keyNumber);
    }

    public bool Get(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
    }

    /// <summary>
    /// Looks up the record whose key `keyNumber` equals the key fields already set in
    /// `commonObject`.
    /// </summary>
    public BtrStatus GetEqual(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    public BtrStatus GetFirst(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreater(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreaterOrEqual(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    public BtrStatus GetLast(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    public BtrStatus GetLess(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    public BtrStatus GetLessOrEqual(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// With `keyNumber` -1, walks every record from `GetFirst()` through `GetNext()`, and
    /// `commonObject` may be null. Otherwise it seeks the first record at or after the caller's key
    /// and keeps reading along that key until the leading field stops matching, compared trimmed
    /// and case-insensitively. Secondary fields that are blank in `commonObject` act as wildcards.
    /// For example, with key 3, LastName "Smith" and a blank FirstName, it returns every
    /// consecutive "SMITH " record. Key numbers above 8 throw only once a record has been read; if
    /// the seek fails, the result is an empty list.
    /// </summary>
    public List<XA3LgZALVERO> GetList(XA3LgZALVERO commonObject, short keyNumber) {
      if (keyNumber < -1) {
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      List<XA3LgZALVERO> toReturn = new List<XA3LgZALVERO>();

      // Cleared at the first non-matching record so the loop ends; records are in key order, so no
      // later record can match.
      bool recordIsMatch = true;

      // Btrieve return code
      if (keyNumber == -1) {
        _btrStatus = _datFile.GetFirst();
      } else {
        if (commonObject == null) {
          throw new ArgumentNullException("commonObject");
        }
        // The seek takes its key value from the caller's buffer, so the relevant key fields must
        // be filled in beforehand.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      while (_btrStatus == BtrStatus.OK && recordIsMatch) {
        // This instance is used only for comparing fields and is disposed after each pass. Each
        // added entry is a separate object built by `GetRecordData`.
        using (XA3LgZALVERO record = new XA3LgZALVERO()) {
          record.tRecBuffer = _datFile.Record.ValueRaw;
          switch (keyNumber) {
            // Return all records
            case -1:
              toReturn.Add(GetRecordData());
              break;
            case 0:
              // The leading key field must always match. For key 0, a differing MessageID ends the
              // scan.
              if (record.MessageID.Trim().ToUpper() != commonObject.MessageID.Trim().ToUpper()) {
                recordIsMatch = false;
                break;
              } else {
                // MessageSeq is compared only when the search object has a non-blank value.
                if (record.MessageSeq.Trim().ToUpper() != commonObject.MessageSeq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MessageSeq.Trim())) {
                  recordIsMatch = false;
                  break;
                }
                toReturn.Add(GetRecordData());
              }
              break;
            case 1:
              if (record.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper()) {
                recordIsMatch = false;
                break;
              } else {
                // For key 1, CreatedTime and CreatedSec are each optional refinements, checked
                // only when non-blank in `commonObject`.
                if (record.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim())) {
                  recordIsMatch = false;
                  break;
                }
                if (record.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedSec.Trim())) {
                  recordIsMatch = false;
                  break;
                }
                toReturn.Add(GetRecordData());
              }
              break;
            case 2:
              if (record.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper()) {
                recordIsMatch = false;
                break;
              } else {
                toReturn.Add(GetRecordData());
              }
              break;
            case 3:
              if (record.LastName.Trim().ToUpper() != commonObject.LastName.Trim().ToUpper()) {
                recordIsMatch = false;
                break;
              } else {
                if (record.FirstName.Trim().ToUpper() != commonObject.FirstName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.FirstName.Trim())) {
                  recordIsMatch = false;
                  break;
                }
                toReturn.Add(GetRecordData());
              }
              break;
            case 4:
              if (record.OLNState.Trim().ToUpper() != commonObject.OLNState.Trim().ToUpper()) {
                recordIsMatch = false;
                break;
              } else {
                if (record.OLNNumber.Trim().ToUpper() != commonObject.OLNNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.OLNNumber.Trim())) {
                  recordIsMatch = false;
                  break;
                }
                toReturn.Add(GetRecordData());
              }
              break;
            case 5:
              if (record.XADestinationNodeID.Trim().ToUpper() != commonObject.XADestinationNodeID.Trim().ToUpper()) {
                recordIsMatch = false;
                break;
              } else {
                toReturn.Add(GetRecordData());
              }
              break;
            case 6:
              if (record.OrigOfficerID.Trim().ToUpper() != commonObject.OrigOfficerID.Trim().ToUpper()) {
                recordIsMatch = false;
                break;
              } else {
                toReturn.Add(GetRecordData());
              }
              break;
            case 7:
              if (record.MessageType.Trim().ToUpper() != commonObject.MessageType.Trim().ToUpper()) {
                recordIsMatch = false;
                break;
              } else {
                toReturn.Add(GetRecordData());
              }
              break;
            case 8:
              if (record.OriginatingORI.Trim().ToUpper() != commonObject.OriginatingORI.Trim().ToUpper()) {
                recordIsMatch = false;
                break;
              } else {
                toReturn.Add(GetRecordData());
              }
              break;
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
          }
        }
        // Advances along the same path used for the initial positioning: unkeyed for -1, otherwise
        // along `keyNumber`.
        if (keyNumber == -1) {
          _btrStatus = _datFile.GetNext();
        } else {
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }

      return toReturn;
    }

    public BtrStatus GetNext(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    public BtrStatus GetPrevious(ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Jumps to the position saved in `_datFile`'s bookmark. With no bookmark set, it returns
    /// `InvalidPositioning` and leaves `commonObject` untouched.
    /// </summary>
    public BtrStatus GoToBookMark(ref XA3LgZALVERO commonObject) {
      if (_datFile.BookmarkIsSet) {
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        if (_btrStatus == BtrStatus.OK) {
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        } else {
          commonObject.tClearRec();
        }
        return _btrStatus;
      } else {
        _btrStatus = BtrStatus.InvalidPositioning;
        return _btrStatus;
      }
    }

    public BtrStatus StepFirst(ref XA3LgZALVERO commonObject) {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    public BtrStatus StepLast(ref XA3LgZALVERO commonObject) {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    public BtrStatus StepNext(ref XA3LgZALVERO commonObject) {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    public BtrStatus StepPrevious(ref XA3LgZALVERO commonObject) {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    /// <summary>
    /// Snapshots the file's current record into a new object, so list entries do not share state
    /// with the file buffer.
    /// </summary>
    private XA3LgZALVERO GetRecordData() {
      XA3LgZALVERO objectFromRecord = new XA3LgZALVERO();
      objectFromRecord.tRecBuffer = _datFile.Record.ValueRaw;
      return objectFromRecord;
    }

    /// <summary>
    /// Loads the caller's buffer first because the keyed Get operations read their search key from
    /// the record. The Step operations ignore `keyNumber`. An op code not listed in the switch
    /// leaves `_btrStatus` unchanged, and the copy-or-clear step below then acts on that earlier
    /// status.
    /// </summary>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref XA3LgZALVERO commonObject, short keyNumber = 0) {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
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

        default:
          break;
      }

      // Clearing on failure means a miss never leaves stale data from an earlier record in the
      // caller's object.
      if (_btrStatus == BtrStatus.OK) {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      } else {
        commonObject.tClearRec();
      }
      return _btrStatus;
    }

    #endregion Get Helper Functions

    #region Data Modification Helper Function

    /// <summary>
    /// `Exists` repositions the file on the matching record before `DeleteLast` runs. Because
    /// `Exists` works on the same object, the caller's `commonObject` contents are overwritten on a
    /// hit and cleared on a miss.
    /// </summary>
    public bool Delete(XA3LgZALVERO commonObject, short keyNumber = 0) {
      if (Exists(ref commonObject, keyNumber)) {
        _btrStatus = DeleteLast();
        if (_btrStatus == BtrStatus.OK) {
          return true;
        } else {
          return false;
        }
      } else {
        return false;
      }
    }

    /// <summary>
    /// On success, the caller's buffer is refreshed from the file's record after the insert.
    /// </summary>
    public BtrStatus Insert(ref XA3LgZALVERO commonObject) {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.InsertRecord();

      if (_btrStatus == BtrStatus.OK) {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }

    /// <summary>
    /// The buffer is copied into `tmpCommonObject` first because `Exists` overwrites or clears
    /// `commonObject`. The copy preserves the caller's values for the write. The update path relies
    /// on the position `Exists` just established.
    /// </summary>
    public bool InsertOrUpdate(XA3LgZALVERO commonObject, short keyNumber = 0) {
      XA3LgZALVERO tmpCommonObject = new XA3LgZALVERO();
      tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;
      if (Exists(ref commonObject, keyNumber)) {
        return Update(ref tmpCommonObject) == BtrStatus.OK;
      } else {
        return Insert(ref tmpCommonObject) == BtrStatus.OK;
      }
    }

    /// <summary>
    /// Writes the record, and after a fresh insert also takes a multi-record lock on it.
    /// </summary>
    public BtrStatus SaveAndLockMulti(XA3LgZALVERO commonObject, short keyNumber = 0) {
      return Save(commonObject, keyNumber, BtrOpCode.UpdateMultiLocked);
    }

    public BtrStatus SaveAndLockSingle(XA3LgZALVERO commonObject, short keyNumber = 0) {
      return Save(commonObject, keyNumber, BtrOpCode.UpdateSingleLocked);
    }

    /// <summary>
    /// Writes the caller's buffer over the record at the file's current position, so a successful
    /// read must come first.
    /// </summary>
    public BtrStatus Update(ref XA3LgZALVERO commonObject) {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.UpdateRecord();

      if (_btrStatus == BtrStatus.OK) {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return _btrStatus;
    }

    /// <summary>
    /// Accepts only `None`, `UpdateSingleLocked` or `UpdateMultiLocked`; any other op code throws
    /// before the file is touched.
    /// </summary>
    private BtrStatus Save(XA3LgZALVERO commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {
      if (lockType != BtrOpCode.None
          && lockType != BtrOpCode.UpdateSingleLocked
          && lockType != BtrOpCode.UpdateMultiLocked) {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      // Chooses update or insert from the status left by the previous call. An OK status from a
      // prior `GetEqual` means update; any failure means insert.
      if (_btrStatus == BtrStatus.OK) {
        _btrStatus = _datFile.UpdateRecord();
      } else {
        _btrStatus = _datFile.InsertRecord();
        // Locking happens only after a successful insert. The lock's boolean result is discarded,
        // though a lock conflict still throws from the lock method.
        if (_btrStatus == BtrStatus.OK) {
          switch (lockType) {
            case BtrOpCode.UpdateSingleLocked:
              LockSingleRecord(ref commonObject, keyNumber);
              break;

            case BtrOpCode.UpdateMultiLocked:
              LockMultiRecord(ref commonObject, keyNumber);
              break;

            default:
              break;
          }
        }
      }
      return _btrStatus;
    }

    #endregion Data Modification Helper Function

    #region Locking functions

    /// <summary>
    /// Copies the record into the file and back regardless of status. A lock conflict reported by
    /// `RecordWasLocked` raises `RecordLockedException`; any other outcome is returned as true only
    /// for OK.
    /// </summary>
    public bool LockMultiRecord(ref XA3LgZALVERO commonObject, short keyNumber) {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      if (RecordWasLocked) {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
      }
      return _btrStatus == BtrStatus.OK;
    }

    /// <summary>
    /// Same flow as `LockMultiRecord`, but requests a single-record lock on `keyNumber`.
    /// </summary>
    public bool LockSingleRecord(ref XA3LgZALVERO commonObject, short keyNumber) {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      if (RecordWasLocked) {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
      }
      return _btrStatus == BtrStatus.OK;
    }

    #endregion

  }
}
