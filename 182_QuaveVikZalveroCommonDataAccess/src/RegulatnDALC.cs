/*
 * Reads and writes Regulatn records in a keyed DAT file through the record buffer and status
 * inherited from _BaseDALC. Most operations copy the Regulatn object's tRecBuffer into
 * _datFile.Record.ValueRaw and make one file call. They store the outcome in the shared
 * _btrStatus, then copy the buffer back to the object or clear the object on failure. Because
 * _btrStatus and the file position persist between calls, call order matters: next and previous
 * reads continue from earlier positioning, and Save picks update or insert from the status the
 * previous operation left. GetList scans one key into a filtered list, and the lock methods raise
 * RecordLockedException when the base class reports the record in use.
 */
using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
  /// <summary>
  /// Data Access for the Regulatn table and collection classes.
  /// </summary>
  /// <remarks>
  /// This class exposes the Regulatn data access methods.  All data
  /// access methods are implemented on top of the generalized
  /// methods defined in the <see cref="_BaseDALC"/> class.
  ///
  /// Typically, you do not call the methods in this class.  This
  /// class is implemented in other classes that are used to access
  /// data.  For example, to retrieve data from the Regulatn table,
  /// you should call <see cref="Regulatn.GetRegulatn(int)"/>.  The
  /// <see cref="Regulatn.GetRegulatn(int)"/> method will call methods
  /// in this class and return a populated <see cref="Regulatn"/>
  /// object.
  ///
  /// You should only call methods in this class if you are debugging
  /// a database issue.
  /// </remarks>
  public class RegulatnDALC : _BaseDALC
  {
    #region Default constructor


    /// <summary>
    /// Automatically generated default constructor.
    /// </summary>
    public RegulatnDALC()
    {
    }

    /// <summary>
    /// Opens the file at once and turns any non-success status into an exception. FileNotFoundError
    /// becomes FileNotFoundException carrying the file name, and any other status becomes an
    /// IOException that includes the status. An instance built this way therefore has an opened
    /// file, while the parameterless constructor opens none.
    /// </summary>
    public RegulatnDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
      : this()
    {
      OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
      switch (_btrStatus)
      {
        case BtrStatus.Success:
          break;
        case BtrStatus.FileNotFoundError:
          throw new FileNotFoundException("Could not find DAT file.", datFileName);
        default:
          throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
      }
    }
    #endregion

    #region Open and close file operations

    /// <summary>
    /// Open a DAT file that stores data for this object.
    /// </summary>
    /// <param name="datFileName">The name of the DAT file.</param>
    /// <param name="accessMode">The access privilages.</param>
    /// <param name="cacheTimeout">The number of seconds to keep data stored in temporary memory.</param>
    /// <param name="enableTimestamp">Enable Timestamp feature if true.</param>
    /// <param name="userId">The current application user.</param>
    /// <param name="systemId">The current application system identifier.</param>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
    {
      // The fixed numeric arguments go unchanged to the base-class OpenFile overload. The result
      // is stored in _btrStatus as well as returned, which is what the constructor's switch reads.
      _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 272, 280, 284, -1, 291, 299, 303, -1);
      return (_btrStatus);
    }
    #endregion


    #region Standard Data Retrieval Functions
    public bool Exists(ref Regulatn commonObject, short keyNumber = 0)
    {
      // Same as Get, including its side effect: the file is positioned on the match, and
      // commonObject's buffer is replaced by the stored record or cleared when nothing matches.
      return Get(ref commonObject, keyNumber);
    }

    public bool Get(ref Regulatn commonObject, short keyNumber = 0)
    {
      // Only Success counts as found; a not-found status and an I/O error both yield false.
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
    }

    public BtrStatus GetEqual(ref Regulatn commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    public BtrStatus GetFirst(ref Regulatn commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreater(ref Regulatn commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreaterOrEqual(ref Regulatn commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// With keyNumber -1 every record is read and commonObject is not used, so it may be null.
    /// Otherwise commonObject's values seed a greater-or-equal search. The scan continues while the
    /// leading key field matches exactly and each later field matches or is blank in the filter,
    /// all compared trimmed and upper-cased.
    /// </summary>
    public List<Regulatn> GetList(Regulatn commonObject, short keyNumber)
    {
      #region Verify valid key number and parameters

      // -1 is whole-file mode and 0 to 3 are the handled keys; larger values are rejected only
      // after a first record is read.
      if (keyNumber < -1)
      {
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      List<Regulatn> items = new List<Regulatn>();
      bool more = true;

      if (keyNumber == -1)
      {
        // Called without a key number, unlike the keyed branch, and GetNext() below continues in
        // the same way.
        _btrStatus = _datFile.GetFirst();
      }
      else
      {
        if (commonObject == null)
        {
          throw new ArgumentNullException("commonObject");
        }

        // The filter values are placed in the shared record buffer so the search starts at the
        // first record whose key is not below them.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      #endregion

      // A failed read, end of file included, ends the loop, and so does a mismatch. A mismatch
      // stops the whole scan rather than skipping one record, which relies on records arriving in
      // key order.
      while (_btrStatus == BtrStatus.Success && more)
      {
        // tempRecord only exposes the current buffer for comparison and is disposed each pass;
        // list items are separate objects from GetRecordData.
        using (Regulatn tempRecord = new Regulatn())
        {
          tempRecord.tRecBuffer = _datFile.Record.ValueRaw;

          switch (keyNumber)
          {
            case -1:
              {
                items.Add(GetRecordData());
                break;
              }
            case 0:
              {
                // Example for key 0: filter RegBook "abc " with blank RefNum collects every record
                // whose RegBook is "ABC" and stops at the first other RegBook. With RefNum "R1"
                // the scan also stops at the first record whose RefNum differs.
                if (!(tempRecord.RegBook.Trim().ToUpper() == commonObject.RegBook.Trim().ToUpper()))
                {
                  // The break leaves only the switch; the next GetNext still runs, and clearing
                  // more is what ends the while loop.
                  more = false;
                  break;
                }
                if (!(tempRecord.RefNum.Trim().ToUpper() == commonObject.RefNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.RefNum.Trim()))
                {
                  more = false;
                  break;
                }
                items.Add(GetRecordData());
                break;
              }
            case 1:
              {
                // Key 1 requires RegBook to match, then ParentRefNum and RefNum each match or are
                // blank in the filter. A blank ParentRefNum with a set RefNum still stops at the
                // first differing RefNum.
                if (!(tempRecord.RegBook.Trim().ToUpper() == commonObject.RegBook.Trim().ToUpper()))
                {
                  more = false;
                  break;
                }
                if (!(tempRecord.ParentRefNum.Trim().ToUpper() == commonObject.ParentRefNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ParentRefNum.Trim()))
                {
                  more = false;
                  break;
                }
                if (!(tempRecord.RefNum.Trim().ToUpper() == commonObject.RefNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.RefNum.Trim()))
                {
                  more = false;
                  break;
                }
                items.Add(GetRecordData());
                break;
              }
            case 2:
              {
                // Key 2 requires ActiveYN to match exactly, with RegBook and Title optional in the
                // filter.
                if (!(tempRecord.ActiveYN.Trim().ToUpper() == commonObject.ActiveYN.Trim().ToUpper()))
                {
                  more = false;
                  break;
                }
                if (!(tempRecord.RegBook.Trim().ToUpper() == commonObject.RegBook.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.RegBook.Trim()))
                {
                  more = false;
                  break;
                }
                if (!(tempRecord.Title.Trim().ToUpper() == commonObject.Title.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Title.Trim()))
                {
                  more = false;
                  break;
                }
                items.Add(GetRecordData());
                break;
              }
            case 3:
              {
                // Key 3 requires ModifiedDate to match, with ModifiedTime optional; both are
                // compared as trimmed upper-case strings, not as dates.
                if (!(tempRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()))
                {
                  more = false;
                  break;
                }
                if (!(tempRecord.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                {
                  more = false;
                  break;
                }
                items.Add(GetRecordData());
                break;
              }

            default:
              {
                // Reached only after a successful read, so an unhandled key on an empty file or a
                // failed first search returns an empty list instead of throwing.
                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
              }
          }
        }

        // Get next record
        if (keyNumber == -1)
        {
          _btrStatus = _datFile.GetNext();
        }
        else
        {
          // Keyed mode advances along the same key that the initial search used.
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }
      return (items);
    }

    public BtrStatus GetNext(ref Regulatn commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    public BtrStatus GetPrevious(ref Regulatn commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    public BtrStatus GoToBookMark(ref Regulatn commonObject)
    {
      // With no bookmark set, commonObject is left untouched and InvalidPositionError is both
      // stored and returned.
      if (_datFile.BookmarkIsSet)
      {
        // Fetches directly by the saved bookmark and its key, then fills or clears commonObject as
        // the other reads do.
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        if (_btrStatus == BtrStatus.Success)
        {
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        else
        {
          commonObject.tClearRec();
        }
        return (_btrStatus);
      }
      _btrStatus = BtrStatus.InvalidPositionError;
      return (_btrStatus);
    }

    public BtrStatus GetLast(ref Regulatn commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    public BtrStatus GetLess(ref Regulatn commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    public BtrStatus GetLessOrEqual(ref Regulatn commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Step operations take no key; ExecuteBtrieveGetOperation's keyNumber stays at 0 and is not
    /// used by them.
    /// </summary>
    public BtrStatus StepFirst(ref Regulatn commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    public BtrStatus StepLast(ref Regulatn commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    public BtrStatus StepNext(ref Regulatn commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    public BtrStatus StepPrevious(ref Regulatn commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    #endregion


    #region Private Routines
    /// <summary>
    /// Wraps the current record buffer in a new Regulatn, so list items are never the disposed
    /// tempRecord.
    /// </summary>
    private Regulatn GetRecordData()
    {
      Regulatn tempObject = new Regulatn();
      tempObject.tRecBuffer = _datFile.Record.ValueRaw;
      return tempObject;
    }

    /// <summary>
    /// The caller's buffer is loaded first so keyed operations search on its key values. On Success
    /// the result is copied back; on failure the object is cleared, so it never keeps stale
    /// contents.
    /// </summary>
    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Regulatn commonObject, short keyNumber = 0)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // Get operations pass keyNumber through; Step operations ignore it.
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

      if (_btrStatus == BtrStatus.Success)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      else
      {
        commonObject.tClearRec();
      }
      return (_btrStatus);
    }
    #endregion


    #region Standard Data Modification Functions
    /// <summary>
    /// Returns true only when the keyed lookup finds the record and DeleteLast then succeeds; a
    /// miss returns false without calling DeleteLast. The lookup also overwrites commonObject's
    /// buffer with the stored record.
    /// </summary>
    public bool Delete(Regulatn commonObject, short keyNumber = 0)
    {
      if (Exists(ref commonObject, keyNumber))
      {
        // Called right after the successful lookup, which left the file positioned on the found
        // record.
        _btrStatus = DeleteLast();
        if (_btrStatus == BtrStatus.Success)
        {
          return (true);
        }
        else
        {
          return (false);
        }
      }
      else
      {
        return (false);
      }
    }

    /// <summary>
    /// Writes the buffer as a new record; only on success is the post-insert buffer handed back,
    /// otherwise the object is not touched here.
    /// </summary>
    public BtrStatus Insert(ref Regulatn commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.InsertRecord();
      if (_btrStatus == BtrStatus.Success)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return (_btrStatus);
    }

    public bool InsertOrUpdate(Regulatn commonObject, short keyNumber = 0)
    {
      // tmpObject is given the caller's buffer before Exists runs, because Exists replaces
      // commonObject's buffer on success and clears it on failure. The write then uses tmpObject.
      Regulatn tmpObject = new Regulatn();
      tmpObject.tRecBuffer = commonObject.tRecBuffer;

      if (Exists(ref commonObject, keyNumber))
      {
        // UpdateRecord is reached only after the lookup has positioned the file on the matching
        // record.
        return (Update(ref tmpObject) == BtrStatus.Success);
      }
      else
      {
        return (Insert(ref tmpObject) == BtrStatus.Success);
      }
    }

    /// <summary>
    /// Save applies this lock only when it inserts; its update branch takes no lock.
    /// </summary>
    public BtrStatus SaveAndLockMulti(Regulatn commonObject, short keyNumber = 0)
    {
      return (Save(commonObject, keyNumber, BtrOpCode.InsertIfNecessaryAndLockMultiple));
    }

    public BtrStatus SaveAndLockSingle(Regulatn commonObject, short keyNumber = 0)
    {
      return (Save(commonObject, keyNumber, BtrOpCode.LockSingleWait));
    }

    /// <summary>
    /// UpdateRecord gets no key or position argument, so the record changed depends on earlier
    /// positioning calls such as a successful Get. On success the resulting buffer goes back to the
    /// object.
    /// </summary>
    public BtrStatus Update(ref Regulatn commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.UpdateRecord();
      if (_btrStatus == BtrStatus.Success)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }
      return (_btrStatus);
    }

    #endregion


    #region Save and Lock Data Functions
    /// <summary>
    /// Picks update or insert from the _btrStatus left by the preceding operation rather than from
    /// its own lookup: Success updates, anything else inserts. keyNumber matters only for the lock
    /// after a successful insert. Invalid passes the check and means no lock.
    /// </summary>
    private BtrStatus Save(Regulatn commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
    {
      if ((lockType != BtrOpCode.Invalid) && (lockType != BtrOpCode.LockSingleWait) && (lockType != BtrOpCode.InsertIfNecessaryAndLockMultiple))
      {
        throw new ArgumentOutOfRangeException("lockType");
      }

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      if (_btrStatus == BtrStatus.Success)
      {
        _btrStatus = _datFile.UpdateRecord();
      }
      else
      {
        _btrStatus = _datFile.InsertRecord();
        if (_btrStatus == BtrStatus.Success)
        {
          switch (lockType)
          {
            case BtrOpCode.LockSingleWait:
              // The lock methods' bool results are ignored, but they set _btrStatus, so Save
              // returns the lock's status; a record in use raises RecordLockedException.
              LockSingleRecord(ref commonObject, keyNumber);
              break;
            case BtrOpCode.InsertIfNecessaryAndLockMultiple:
              LockMultiRecord(ref commonObject, keyNumber);
              break;
          }
        }
      }
      return (_btrStatus);
    }

    /// <summary>
    /// Requests a multiple-record lock on the given key and copies the buffer back whether or not
    /// the lock succeeded. If RecordWasLocked reports the record in use, RecordLockedException is
    /// thrown; otherwise the result is true only on Success.
    /// </summary>
    public bool LockMultiRecord(ref Regulatn commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      if (RecordWasLocked)
      {
        throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
      }
      return (_btrStatus == BtrStatus.Success);
    }

    /// <summary>
    /// Same sequence as LockMultiRecord, using a single-record lock.
    /// </summary>
    public bool LockSingleRecord(ref Regulatn commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      if (RecordWasLocked)
      {
        throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
      }
      return (_btrStatus == BtrStatus.Success);
    }
    #endregion
  }
}
