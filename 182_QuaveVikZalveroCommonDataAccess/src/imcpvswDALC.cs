/*
 * Reads and writes imcpvsw records in a keyed data file, opened through the base class. Nearly
 * every call copies the object's tRecBuffer into _datFile.Record, runs one file operation, and
 * then copies the record back into the object or clears it. The status of the last operation is
 * kept in the shared _btrStatus field, and later calls read it. Save uses it to choose between
 * insert and update, and Delete and InsertOrUpdate need Exists to position the file on the record
 * before they act.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
public class imcpvswDALC : _BaseDALC
{
public imcpvswDALC()
{
}

/// <summary>
/// Turns the open status into exceptions: FileNotFound raises FileNotFoundException, and any other
/// status except Success raises IOException with the status in the message.
/// </summary>
public imcpvswDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
{
OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
switch (_btrStatus)
{
case BtrStatus.Success:
break;
case BtrStatus.FileNotFound:
throw new FileNotFoundException("Could not find DAT file.", datFileName);
default:
throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
}
}

public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
{
// The numeric arguments go unchanged to the base overload, which does the actual open.
_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
122, 130, 134, -1, 141, 149, 153, -1);
return _btrStatus;
}

/// <summary>
/// Same as Get, including its side effects: the file is positioned on the match, and commonObject
/// is overwritten with the stored record or cleared.
/// </summary>
public Boolean Exists(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return Get(ref commonObject, keyNumber);
}

/// <summary>
/// True only when GetEqual returns Success, and the caller's key fields are lost if it misses.
/// </summary>
public Boolean Get(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
}

public BtrStatus GetEqual(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
}

public BtrStatus GetFirst(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
}

public BtrStatus GetGreater(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
}

public BtrStatus GetGreaterOrEqual(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
}

public BtrStatus GetLast(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
}

public BtrStatus GetLess(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
}

public BtrStatus GetLessOrEqual(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
}

/// <summary>
/// Key -1 walks the whole file in key 0 order, and commonObject may then be null. Keys 0 to 3 seek
/// the first record at or after commonObject's key. From there the scan collects consecutive
/// records whose key field matches after Trim and ToUpper, and it stops at the first mismatch or
/// status other than Success. A key above 3 throws only once a record is found; if the seek finds
/// nothing, the list is empty.
/// </summary>
public List<imcpvsw> GetList(imcpvsw commonObject, Int16 keyNumber)
{
if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");
var list = new List<imcpvsw>();
var fieldValueQualifies = true;
if (keyNumber == -1)
{
_btrStatus = _datFile.GetFirst(0);
}
else
{
if (commonObject == null) throw new ArgumentNullException("commonObject");
_datFile.Record.ValueRaw = commonObject.tRecBuffer;
_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
}

while (_btrStatus == BtrStatus.Success && fieldValueQualifies)
{
// This buffer is used only to compare fields, so each item in the list is a separate copy made by
// GetRecordData.
using (imcpvsw recordBuffer = new imcpvsw())
{
recordBuffer.tRecBuffer = _datFile.Record.ValueRaw;

switch (keyNumber)
{
case -1:
list.Add(GetRecordData());
break;
case 0:
if (recordBuffer.LicenseNum.Trim().ToUpper() == commonObject.LicenseNum.Trim().ToUpper())
{
list.Add(GetRecordData());
}
else
{
fieldValueQualifies = false;
}
break;
// The QuestLocation filter applies only when the caller's QuestLocation is not blank, and a
// mismatch ends the scan instead of skipping the record. For example, QuestID "A" with location ""
// collects every "A" record in key order, while location "X" stops at the first "A" record whose
// location is not "X".
case 1:
if (recordBuffer.QuestID.Trim().ToUpper() == commonObject.QuestID.Trim().ToUpper())
{
if (recordBuffer.QuestLocation.Trim().ToUpper() != commonObject.QuestLocation.Trim().ToUpper() &&
!String.IsNullOrEmpty(commonObject.QuestLocation.Trim()))
{
fieldValueQualifies = false;
}
else
{
list.Add(GetRecordData());
}
}
else
{
fieldValueQualifies = false;
}
break;
case 2:
if (recordBuffer.DatePurchased.Trim().ToUpper() == commonObject.DatePurchased.Trim().ToUpper())
{
list.Add(GetRecordData());
}
else
{
fieldValueQualifies = false;
}
break;
case 3:
if (recordBuffer.SerialNum.Trim().ToUpper() == commonObject.SerialNum.Trim().ToUpper())
{
list.Add(GetRecordData());
}
else
{
fieldValueQualifies = false;
}
break;
default:
throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
}
}

// Advances along the key used for the seek so the run of matching records stays contiguous, and
// key -1 walks key 0.
if (keyNumber == -1)
{
_btrStatus = _datFile.GetNext(0);
}
else
{
_btrStatus = _datFile.GetNext(keyNumber);
}
}

return list;
}

public BtrStatus GetNext(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
}

public BtrStatus GetPrevious(ref imcpvsw commonObject, Int16 keyNumber = 0)
{
return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
}

/// <summary>
/// When no bookmark is set, it returns BookmarkNotSupported and leaves commonObject untouched.
/// </summary>
public BtrStatus GoToBookMark(ref imcpvsw commonObject)
{
if (_datFile.BookmarkIsSet)
{
_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
if (_btrStatus == BtrStatus.Success)
{
commonObject.tRecBuffer = _datFile.Record.ValueRaw;
}
else
{
commonObject.tClearRec();
}
return _btrStatus;
}
_btrStatus = BtrStatus.BookmarkNotSupported;
return _btrStatus;
}

/// <summary>
/// The Step operations ignore keys, so the default key 0 in ExecuteBtrieveGetOperation has no
/// effect here.
/// </summary>
public BtrStatus StepFirst(ref imcpvsw commonObject)
{
return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
}

public BtrStatus StepLast(ref imcpvsw commonObject)
{
return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
}

public BtrStatus StepNext(ref imcpvsw commonObject)
{
return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
}

public BtrStatus StepPrevious(ref imcpvsw commonObject)
{
return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
}

/// <summary>
/// Builds a new object from the current record buffer so that list entries do not share a buffer.
/// </summary>
private imcpvsw GetRecordData()
{
imcpvsw commonObject = new imcpvsw();
commonObject.tRecBuffer = _datFile.Record.ValueRaw;
return commonObject;
}

/// <summary>
/// The caller's buffer is loaded first so its key fields serve as search values for the Get
/// operations. An opcode not listed below leaves _btrStatus as the previous call set it.
/// </summary>
private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref imcpvsw commonObject, Int16 keyNumber = 0)
{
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
case BtrOpCode.GetGreaterThanOrEqual:
_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
break;
case BtrOpCode.GetLast:
_btrStatus = _datFile.GetLast(keyNumber);
break;
case BtrOpCode.GetLess:
_btrStatus = _datFile.GetLess(keyNumber);
break;
case BtrOpCode.GetLessThanOrEqual:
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

// On failure the object is cleared, so callers who want to retry must set their key values again.
if (_btrStatus == BtrStatus.Success)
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
/// Exists positions the file on the record, and DeleteLast then deletes that current record. The
/// result is false when the record is not found or the delete fails.
/// </summary>
public Boolean Delete(imcpvsw commonObject, Int16 keyNumber = 0)
{
if (Exists(ref commonObject, keyNumber))
{
_btrStatus = DeleteLast();
if (_btrStatus == BtrStatus.Success)
{
return true;
}
return false;
}
return false;
}

/// <summary>
/// On success the buffer is copied back, so the caller sees the record as the file stored it. On
/// failure the object is left as passed.
/// </summary>
public BtrStatus Insert(ref imcpvsw commonObject)
{
_datFile.Record.ValueRaw = commonObject.tRecBuffer;
_btrStatus = _datFile.InsertRecord();
if (_btrStatus == BtrStatus.Success)
{
commonObject.tRecBuffer = _datFile.Record.ValueRaw;
}
return _btrStatus;
}

public Boolean InsertOrUpdate(imcpvsw commonObject, Int16 keyNumber = 0)
{
// The copy keeps the caller's new values, because Exists overwrites commonObject with the stored
// record or clears it. Update then rewrites the record that Exists positioned on.
var buffer = new imcpvsw {tRecBuffer = commonObject.tRecBuffer};
if (Exists(ref commonObject, keyNumber))
{
return Update(ref buffer) == BtrStatus.Success;
}
return Insert(ref buffer) == BtrStatus.Success;
}

public BtrStatus SaveAndLockMulti(imcpvsw commonObject, Int16 keyNumber = 0)
{
return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateMulti);
}

public BtrStatus SaveAndLockSingle(imcpvsw commonObject, Int16 keyNumber = 0)
{
return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateSingle);
}

/// <summary>
/// UpdateRecord(-1) rewrites the current record, so a successful read must come first to position
/// the file.
/// </summary>
public BtrStatus Update(ref imcpvsw commonObject)
{
_datFile.Record.ValueRaw = commonObject.tRecBuffer;
_btrStatus = _datFile.UpdateRecord(-1);
if (_btrStatus == BtrStatus.Success)
{
commonObject.tRecBuffer = _datFile.Record.ValueRaw;
}
return _btrStatus;
}

/// <summary>
/// Chooses between update and insert from the _btrStatus left by the previous operation, not from a
/// lookup of its own, so callers run Get or Exists first. For example, after Exists returns false
/// the status is not Success, so the record is inserted and then locked. Locking happens only after
/// a successful insert; keyNumber is used only for locking.
/// </summary>
private BtrStatus Save(imcpvsw commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
{
if (lockType != BtrOpCode.None && lockType != BtrOpCode.InsertOrUpdateSingle && lockType != BtrOpCode.InsertOrUpdateMulti)
throw new ArgumentOutOfRangeException("lockType");
_datFile.Record.ValueRaw = commonObject.tRecBuffer;
if (_btrStatus == BtrStatus.Success)
{
_btrStatus = _datFile.UpdateRecord(-1);
}
else
{
_btrStatus = _datFile.InsertRecord();
if (_btrStatus == BtrStatus.Success)
{
if (lockType == BtrOpCode.InsertOrUpdateSingle)
{
LockSingleRecord(ref commonObject, keyNumber);
}
else if (lockType == BtrOpCode.InsertOrUpdateMulti)
{
LockMultiRecord(ref commonObject, keyNumber);
}
}
}
return _btrStatus;
}

public Boolean LockMultiRecord(ref imcpvsw commonObject, Int16 keyNumber)
{
// The buffer is copied back whatever the status. If RecordWasLocked holds, RecordLockedException
// is thrown instead of returning false.
_datFile.Record.ValueRaw = commonObject.tRecBuffer;
_btrStatus = _datFile.LockMultiRecord(keyNumber);
commonObject.tRecBuffer = _datFile.Record.ValueRaw;
if (RecordWasLocked)
{
throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
}
return _btrStatus == BtrStatus.Success;
}

public Boolean LockSingleRecord(ref imcpvsw commonObject, Int16 keyNumber)
{
// Same flow as LockMultiRecord, but it calls the single-record lock.
_datFile.Record.ValueRaw = commonObject.tRecBuffer;
_btrStatus = _datFile.LockSingleRecord(keyNumber);
commonObject.tRecBuffer = _datFile.Record.ValueRaw;
if (RecordWasLocked)
{
throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
}
return _btrStatus == BtrStatus.Success;
}
}
}
