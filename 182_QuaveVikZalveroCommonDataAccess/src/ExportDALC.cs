#pragma warning disable 1591

namespace QuaveVik.Zalvero.Common.DataAccess
{
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

/// <summary>
/// Reads and writes Export records through one open record file. Each call records its result in
/// _btrStatus, and later calls such as Save depend on that value.
/// </summary>
public class ExportDALC : _BaseDALC 
{

// -------------------------------------------------------------------------
// -------------------------------------------------------------------------
#region Class Constructor and Destructor

/// <summary>
/// Class Constructor.
/// </summary>
public ExportDALC()
{
}

/// <summary>
/// Class Constructor - Opens Btrieve file passed in and puts class in use.
/// </summary>
public ExportDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
{
  this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
  switch (this._btrStatus) 
  {
    // Only a missing file gets its own exception type. Every other failure becomes an IOException
    // carrying the status.
    case BtrStatus.BtrNoError:
      break;
    case BtrStatus.BtrFileNotFound:
      throw new FileNotFoundException("Could not find DAT file.", datFileName);
    default:
      string errorMessage = "Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'";
      throw new IOException(errorMessage);
  }
}

#endregion
// -------------------------------------------------------------------------


// -------------------------------------------------------------------------
// -------------------------------------------------------------------------
#region OpenFile Methods

/// <summary>
/// This method sets the file path to the "standard" MDT "Call Export." file.  Other files can also be opened if needed.
/// </summary>
public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
{
  // Fills the remaining open parameters with -1 and keeps the returned status for later calls.
  this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
  return this._btrStatus;
}

#endregion
// -------------------------------------------------------------------------


// -------------------------------------------------------------------------
// -------------------------------------------------------------------------
#region GET Methods
 
 
/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public bool Exists(ref Export commonObject, short keyNumber = 0) {
  return this.Get(ref commonObject, keyNumber);
}

/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public bool Get(ref Export commonObject, short keyNumber = 0) {
  // Every non-success status, including not-found, becomes false; use GetEqual to see the actual
  // status.
  return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.BtrNoError);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GetEqual(ref Export commonObject, short keyNumber = 0) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GetFirst(ref Export commonObject, short keyNumber = 0) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GetGreater(ref Export commonObject, short keyNumber = 0) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreater, ref commonObject, keyNumber);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GetGreaterOrEqual(ref Export commonObject, short keyNumber = 0) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreaterEqual, ref commonObject, keyNumber);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GetLast(ref Export commonObject, short keyNumber = 0) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GetLess(ref Export commonObject, short keyNumber = 0) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLess, ref commonObject, keyNumber);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GetLessOrEqual(ref Export commonObject, short keyNumber = 0) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLessEqual, ref commonObject, keyNumber);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public List<Export> GetList(Export commonObject, short keyNumber) {
  if (keyNumber < -1) {
    throw new ArgumentOutOfRangeException("keyNumber");
  }

  List<Export> results = new List<Export>();
  bool isValid = true;
  // Key -1 means every record, walked in key 0 order, and commonObject is not used at all. Other
  // keys need commonObject to seed the starting key.
  if (keyNumber == -1) {
    this._btrStatus = this._datFile.GetFirst(0);
  } else {
    if (commonObject == null) {
      throw new ArgumentNullException("commonObject");
    }

    this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
  }
  // The scan stops at the first record that does not match, rather than skipping it. So only the
  // unbroken run of matches starting at the seeded position is returned.
  while (this._btrStatus == BtrStatus.BtrNoError && isValid) {
    using (Export tmp = new Export()) {

      tmp.tRecBuffer = this._datFile.Record.ValueRaw;
      switch (keyNumber) {
        case -1:
          results.Add(this.GetRecordData());  
          break; 
        case 0:
          if (tmp.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper()) {
            // A blank ThruDate or ThruTime in the filter matches any value. Comparisons ignore
            // surrounding spaces and letter case, so "ab " matches "AB".
            if (tmp.ThruDate.Trim().ToUpper() != commonObject.ThruDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ThruDate.Trim())) {
              isValid = false;   
            } else if (tmp.ThruTime.Trim().ToUpper() != commonObject.ThruTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ThruTime.Trim())) {
              isValid = false;    
            } else {
              results.Add(this.GetRecordData());  
            }
          } else {
            isValid = false;  
          }
          break; 
        // Key numbers other than -1 and 0 are rejected only once a first record has been read. If
        // the file is empty or the seek fails, the method returns an empty list without throwing.
        default:
          throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
      }
      if (keyNumber == -1) {
        this._btrStatus = this._datFile.GetNext(0);
      } else {
        this._btrStatus = this._datFile.GetNext(keyNumber);
      }
    }
  }
  return results;
}



/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GetNext(ref Export commonObject, short keyNumber = 0) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GetPrevious(ref Export commonObject, short keyNumber = 0) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrev, ref commonObject, keyNumber);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus GoToBookMark(ref Export commonObject) {
  // The stored bookmark key is reused, so later reads continue along the key that was active when
  // the bookmark was taken.
  if (this._datFile.BookmarkIsSet) {
    this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
    if (this._btrStatus == BtrStatus.BtrNoError) {
      commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
    } else {
      commonObject.tClearRec();
    }
    return this._btrStatus;
  }

  // Without a bookmark the caller's record is left untouched, unlike a failed read, and
  // BtrPosition is reported.
  this._btrStatus = BtrStatus.BtrPosition;
  return this._btrStatus;
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus StepFirst(ref Export commonObject) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject, 0);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus StepLast(ref Export commonObject) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject, 0);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus StepNext(ref Export commonObject) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject, 0);
}


/// <summary>
/// Performs a Btrieve "GET". Fills set Export Object fields with values from table. 
/// </summary>
public BtrStatus StepPrevious(ref Export commonObject) {
  return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrev, ref commonObject, 0);
}


// ---------------------------------------------------------
/// <summary>
/// Helper method to package up the values in the datFile object (fields) into a commonObject.
/// </summary>
private Export GetRecordData() {
  Export tmpObject = new Export();
  tmpObject.tRecBuffer = this._datFile.Record.ValueRaw;
  return tmpObject;
}

// ------------------------------------------------------
/// <summary>
/// DOES NOT CLOSE DATABASE
/// </summary>
private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Export commonObject, short keyNumber = 0) {
  // The caller's buffer is loaded first because keyed reads take their key value from it. Step
  // operations ignore it and keyNumber.
  this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
  switch (operation) {
    case BtrOpCode.BtrGetEqual:
      this._btrStatus = this._datFile.GetEqual(keyNumber);
      break;
    case BtrOpCode.BtrGetFirst:
      this._btrStatus = this._datFile.GetFirst(keyNumber);
      break;
    case BtrOpCode.BtrGetGreater:
      this._btrStatus = this._datFile.GetGreater(keyNumber);
      break;
    case BtrOpCode.BtrGetGreaterEqual:
      this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
      break;
    case BtrOpCode.BtrGetLast:
      this._btrStatus = this._datFile.GetLast(keyNumber);
      break;
    case BtrOpCode.BtrGetLess:
      this._btrStatus = this._datFile.GetLess(keyNumber);
      break;
    case BtrOpCode.BtrGetLessEqual:
      this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
      break;
    case BtrOpCode.BtrGetNext:
      this._btrStatus = this._datFile.GetNext(keyNumber);
      break;
    case BtrOpCode.BtrGetPrev:
      this._btrStatus = this._datFile.GetPrevious(keyNumber);
      break;
    case BtrOpCode.BtrStepFirst:
      this._btrStatus = this._datFile.StepFirst();
      break;
    case BtrOpCode.BtrStepLast:
      this._btrStatus = this._datFile.StepLast();
      break;
    case BtrOpCode.BtrStepNext:
      this._btrStatus = this._datFile.StepNext();
      break;
    case BtrOpCode.BtrStepPrev:
      this._btrStatus = this._datFile.StepPrevious();
      break;
  }
  // On any failure the caller's record is cleared, so a not-found result never leaves stale field
  // values behind.
  if (this._btrStatus == BtrStatus.BtrNoError) {
    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
  } else {
    commonObject.tClearRec();
  }
  return this._btrStatus;
}

#endregion
// -------------------------------------------------------------------------


// -------------------------------------------------------------------------
// -------------------------------------------------------------------------
#region Database Operations Methods

// ------------------------------------------------------------------
/// <summary>
/// Performs a Btrieve "DELETE". Deletes current Export record. Assumes last GET is the record to delete.
/// </summary>
public bool Delete(Export commonObject, short keyNumber = 0) {
  // Exists leaves the file positioned on the matched record, and DeleteLast removes that position.
  // If no match is found, the caller's object is cleared by the failed GET.
  if (this.Exists(ref commonObject, keyNumber)) {
    this._btrStatus = this.DeleteLast();

    if (this._btrStatus == BtrStatus.BtrNoError) {
      return true;
    }
    return false;
  }
  return false;
}

// ------------------------------------------------------------------
/// <summary>
/// Performs a Btrieve "INSERT". inserts a new record with given commonObject values.
/// </summary>
public BtrStatus Insert(ref Export commonObject) {
  this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
  this._btrStatus = this._datFile.InsertRecord();
  // The caller's object is refreshed only on success, so on failure it still holds the values that
  // were attempted.
  if (this._btrStatus == BtrStatus.BtrNoError) {
    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
  } 
  return this._btrStatus;
}

// ---------------------------------------------------------
/// <summary>
/// Helper method to execute an Insert or an Update command on a Btrieve file in an "Insert or Update" context.
/// </summary>
public bool InsertOrUpdate(Export commonObject, short keyNumber = 0) {
  Export tmpObject = new Export();
  // The caller's values are copied aside first because Exists replaces commonObject's buffer with
  // the stored record, or clears it when nothing is found. Afterwards the caller's object holds
  // that result, not the values written.
  tmpObject.tRecBuffer = commonObject.tRecBuffer;
  if (this.Exists(ref commonObject, keyNumber)) {
    return this.Update(ref tmpObject) == BtrStatus.BtrNoError;
  } 
  return this.Insert(ref tmpObject) == BtrStatus.BtrNoError;
}

// ------------------------------------------------------------------
/// <summary>
/// Helper method to execute an Insert or an Update command on a Btrieve file with support for the locking of records.
/// </summary>
public BtrStatus SaveAndLockMulti(Export commonObject, short keyNumber = 0) {
  return this.Save(commonObject, keyNumber, BtrOpCode.BtrLockMultiWait);
}

// ------------------------------------------------------------------
/// <summary>
/// Helper method to execute an Insert or an Update command on a Btrieve file with support for the locking of records.
/// </summary>
public BtrStatus SaveAndLockSingle(Export commonObject, short keyNumber = 0) {
  return this.Save(commonObject, keyNumber, BtrOpCode.BtrLockSingleWait);
}

// ------------------------------------------------------------------
/// <summary>
/// Performs a Btrieve "UPDATE". Updates the current Export record. Assumes last GET is the record to update.
/// </summary> 
public BtrStatus Update(ref Export commonObject) {
  this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
  this._btrStatus = this._datFile.UpdateRecord(-1);
  // The caller's object is refreshed only on success. Like Delete, this acts on the record at the
  // current position.
  if (this._btrStatus == BtrStatus.BtrNoError) {
    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
  }
  return this._btrStatus;
}

// ------------------------------------------------------------------
// ------------------------------------------------------------------
#region Private/Protected Methods

/// <summary>
/// Helper method to execute an Insert or an Update command on a Btrieve file with support for unlocking of records.
/// </summary>
private BtrStatus Save(Export commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BtrInvalid) {
  if (lockType != BtrOpCode.BtrInvalid && lockType != BtrOpCode.BtrLockSingleWait && lockType != BtrOpCode.BtrLockMultiWait) {
    throw new ArgumentOutOfRangeException("lockType");
  }
  this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

  // Update or insert is decided by the status left by the previous operation on this instance, not
  // by a lookup here. A successful GET just before this call leads to an update, and any failed or
  // missing prior operation leads to an insert.
  if (this._btrStatus == BtrStatus.BtrNoError) {
    this._btrStatus = this._datFile.UpdateRecord(-1);
  } else {
    this._btrStatus = this._datFile.InsertRecord();
    if (this._btrStatus == BtrStatus.BtrNoError) {
      // The requested lock is applied only after a successful insert. The update path never locks,
      // and keyNumber is used only for this lock.
      switch (lockType) {
        case BtrOpCode.BtrLockSingleWait:
          this.LockSingleRecord(ref commonObject, keyNumber);
          break;
        case BtrOpCode.BtrLockMultiWait:
          this.LockMultiRecord(ref commonObject, keyNumber);
          break;
      }
    }
  }
  return this._btrStatus;
}

#endregion
// ------------------------------------------------------------------

#endregion
// -------------------------------------------------------------------------


// -------------------------------------------------------------------------
// -------------------------------------------------------------------------
#region Record Locking Methods

// --------------------------------------------------------------------
/// <summary>
/// Locks the specified record in the file, BtrLockMulti.
/// <exception cref="RecordLockedException">If record failed to lock due to another user locking the record</exception>
/// </summary>
public bool LockMultiRecord(ref Export commonObject, short keyNumber) {
  this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
  this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
  // The buffer is copied back whatever the status. A lock held by someone else throws, while any
  // other failure only returns false.
  commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
  if (this.RecordWasLocked) {
    // String intentionaly left blank
    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
  }
  return this._btrStatus == BtrStatus.BtrNoError;
}

// --------------------------------------------------------------------
/// <summary>
/// Locks the specified record in the file, BtrLock.
/// <exception cref="RecordLockedException">If record failed to lock due to another user locking the record</exception>
/// </summary>
public bool LockSingleRecord(ref Export commonObject, short keyNumber) {
  this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
  this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
  // The buffer is copied back whatever the status. A lock held by someone else throws, while any
  // other failure only returns false.
  commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
  if (this.RecordWasLocked) {
    // String intentionaly left blank
    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
  }
  return this._btrStatus == BtrStatus.BtrNoError;
}

#endregion
// -------------------------------------------------------------------------
}
}

#pragma warning restore 1591
