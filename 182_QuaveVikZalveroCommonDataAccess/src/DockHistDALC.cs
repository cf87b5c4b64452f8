/*
 * Wraps a keyed record file of DockHist records, reached through the inherited _datFile, with
 * typed lookup, navigation, list, insert, update, delete and lock operations. Most operations
 * follow the same pattern: copy the caller's tRecBuffer into _datFile.Record.ValueRaw, make one
 * file call, store the result in the shared _btrStatus, then copy the record buffer back into the
 * caller's object. The read paths clear the object when the call fails. Because _btrStatus is
 * shared across calls, order matters: Delete and InsertOrUpdate first run a GetEqual lookup, and
 * Save chooses between update and insert from whatever status the previous call left. GetList
 * positions once and then walks one key forward, collecting records while the key field keeps
 * matching.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {

	/// <summary>
	/// Declares no fields of its own; _btrStatus, _datFile, DeleteLast and RecordWasLocked come
	/// from _BaseDALC.
	/// </summary>
	public class DockHistDALC : _BaseDALC
	{

		#region " Constructors "

		/// <summary>
		/// Constructor
		/// </summary>
		public DockHistDALC() : base() { }

		/// <summary>
		/// Constructor
		/// </summary>
		public DockHistDALC(
      string datFileName,
      string userId = " ",
      bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
      int cacheTimeout = -1,
			string systemId = " ")
		{
			// The status from opening is kept in _btrStatus and checked by the switch below.
			OpenFile(
				datFileName,
				accessMode,
				cacheTimeout,
				enableTimestamp,
				userId,
				systemId);

			// Only NoError lets construction finish, so a constructed instance has opened its
			// file. A missing file raises FileNotFoundException carrying the path, and any other
			// status raises IOException with the status in the message.
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#endregion

		#region " Methods "

		/// <summary>
		/// Opens the Btrieve DAT file.
		/// </summary>
		public BtrStatus OpenFile(
      string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal,
      int cacheTimeout = -1,
      bool enableTimestamp = true,
      string userId = " ",
      string systemId = " ")
		{
			// The result is both stored and returned, so later calls such as Save see the opening
			// status until another operation replaces it.
			_btrStatus = base.OpenFile(
        datFileName, 
        accessMode, 
        cacheTimeout, 
        enableTimestamp, 
        userId, 
        systemId,
        176,
        184,
        188,
        -1,
        195,
        203,
        207,
        -1);
			return _btrStatus;
		}


    /// <summary>
    /// Behaves exactly like Get: it runs GetEqual and, as a side effect, fills commonObject with
    /// the found record or clears it when nothing is found.
    /// </summary>
    public bool Exists(ref DockHist commonObject, short keyNumber = 0)
    {
      return this.Get(ref commonObject, keyNumber);
    }

    public bool Get(ref DockHist commonObject, short keyNumber = 0)
    {
      // Every status other than NoError, including not-found, becomes false.
      return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
    }

		public BtrStatus GetEqual(ref DockHist commonObject, short keyNumber = 0)
		{
			// The search key is read from the caller's buffer, because ExecuteBtrieveGetOperation
			// copies that buffer in before the call.
			return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetEqual, ref commonObject, keyNumber);
		}

    public BtrStatus GetFirst(ref DockHist commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetFirst, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreater(ref DockHist commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetGreater, ref commonObject, keyNumber);
    }

    public BtrStatus GetGreaterOrEqual(ref DockHist commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetGreaterOrEqual, ref commonObject, keyNumber);
    }

    public BtrStatus GetLast(ref DockHist commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetLast, ref commonObject, keyNumber);
    }

    public BtrStatus GetLess(ref DockHist commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetLess, ref commonObject, keyNumber);
    }

    public BtrStatus GetLessOrEqual(ref DockHist commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Returns a List(Of DockHist) with all DockHist records where matches are found.
    /// </summary>
    /// <param name="commonObject">DockHist object to use as filter basis.</param>
    /// <param name="keyNumber">Key to use to search data file.</param>
    /// <returns>List(Of DockHist) with all DockHist records where matches are found.</returns>
    /// <remarks>
    /// If keyNumber is -1 then function returns unfiltered list of all table records.
    /// </remarks>
    public List<DockHist> GetList(DockHist commonObject, short keyNumber)
    {
      // keyNumber -1 means an unfiltered list. A value above 3 passes this check but throws
      // ArgumentException only once a record is reached, so an empty positioning result returns an
      // empty list instead.
      if (keyNumber < -1)
      {
        throw new ArgumentOutOfRangeException("keyNumber");
      }

      List<DockHist> Results = new List<DockHist>();
      bool RecordMatches = true;

      if (keyNumber == -1)
      {
        // The unfiltered path starts at the first record in key 0 order and never reads
        // commonObject, so null is accepted here.
        _btrStatus = _datFile.GetFirst(0);
      }
      else
      {
        if (commonObject == null)
        {
          throw new ArgumentNullException("commonObject");
        }
        // GetGreaterOrEqual lands on the first record whose key is not below the caller's key, so
        // the matching records form a run that starts there.
        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      // The loop ends at the first non-NoError status, such as running off the end of the file, or
      // at the first record that fails the key comparison.
      while ((_btrStatus == BtrStatus.NoError) && RecordMatches)
      {
        // TestRecord is only used for the comparison and is disposed afterwards. Each list entry
        // is a separate object built by GetRecordData.
        using (QuaveVik.Zalvero.Common.Objects.DockHist TestRecord = new DockHist() { tRecBuffer = _datFile.Record.ValueRaw })
        {
          switch (keyNumber)
          {
            case -1:
              Results.Add(GetRecordData());
              break;
            case 0:
              // Both sides are trimmed and upper-cased, so a stored "ab " matches a filter of
              // "AB".
              if (TestRecord.HistNum.Trim().ToUpper() == commonObject.HistNum.Trim().ToUpper())
              {
                Results.Add(GetRecordData());
              }
              else
              {
                RecordMatches = false;
              }
              break;
            case 1:
              // Key 1 requires Casenum to match. A non-blank OffenseNum in the filter must also
              // match, and a mismatch ends the whole scan at that record rather than skipping it.
              // A blank filter OffenseNum accepts every offense in the case.
              if (TestRecord.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
              {
                // match required on OffenseNum only for non-blank numbers a null key is OK
                if (TestRecord.OffenseNum.Trim().ToUpper() != commonObject.OffenseNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.OffenseNum.Trim()))
                    RecordMatches = false;
                else
                    Results.Add(GetRecordData());
              }
              else
              {
                RecordMatches = false;
              }
              break;
            case 2:
              // Keys 2 and 3 compare the CourtDate and Dispdate text in the same trimmed,
              // case-insensitive way.
              if (TestRecord.CourtDate.Trim().ToUpper() == commonObject.CourtDate.Trim().ToUpper())
              {
                Results.Add(GetRecordData());
              }
              else
              {
                RecordMatches = false;
              }
              break;
            case 3:
              if (TestRecord.Dispdate.Trim().ToUpper() == commonObject.Dispdate.Trim().ToUpper())
              {
                Results.Add(GetRecordData());
              }
              else
              {
                RecordMatches = false;
              }
              break;
            default:
              throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
          }
        }

        // The scan advances along the key it was positioned on, and the unfiltered mode uses key 0
        // to match its GetFirst.
        if (keyNumber == -1)
        {
          _btrStatus = _datFile.GetNext(0);
        }
        else
        {
          _btrStatus = _datFile.GetNext(keyNumber);
        }
      }

      return Results;
    }


    public BtrStatus GetNext(ref DockHist commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetNext, ref commonObject, keyNumber);
    }

    public BtrStatus GetPrevious(ref DockHist commonObject, short keyNumber = 0)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordGetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Without a bookmark the file is not touched: the method returns InvalidPositionBlock and
    /// leaves commonObject unchanged. A failed direct fetch clears the object instead.
    /// </summary>
    public BtrStatus GoToBookMark(ref DockHist commonObject)
    {
      if (_datFile.BookmarkIsSet)
      {
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        if (_btrStatus == BtrStatus.NoError)
        {
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
        }
        else
        {
          commonObject.tClearRec();
        }
      }
      else
      {
        _btrStatus = BtrStatus.InvalidPositionBlock;
      }

      return _btrStatus;
    }

    /// <summary>
    /// The step operations ignore keys; the default keyNumber of 0 is passed along but unused by
    /// the step cases.
    /// </summary>
    public BtrStatus StepFirst(ref DockHist commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordStepFirst, ref commonObject);
    }

    public BtrStatus StepLast(ref DockHist commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordStepLast, ref commonObject);
    }

    public BtrStatus StepNext(ref DockHist commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordStepNext, ref commonObject);
    }

    public BtrStatus StepPrevious(ref DockHist commonObject)
    {
      return ExecuteBtrieveGetOperation(BtrOpCode.RecordStepPrevious, ref commonObject);
    }

    /// <summary>
    /// Builds a new DockHist from whatever record the file currently holds, which GetList uses for
    /// each match.
    /// </summary>
    private DockHist GetRecordData()
    {
      DockHist Data = new DockHist { tRecBuffer = _datFile.Record.ValueRaw };
      return Data;
    }

		/// <summary>
		/// Shared engine behind every Get and Step method: the buffer goes in, one file call is
		/// made, and the result is copied back or the object is cleared.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(
      BtrOpCode operation, 
      ref DockHist commonObject,
			short keyNumber = 0)
		{
      // Copying in first supplies the key value for the equality and range searches.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // An operation code not listed here leaves _btrStatus as the previous call set it; every
      // caller in this class passes a listed code.
      switch (operation)
      {
        case BtrOpCode.RecordGetEqual:
          _btrStatus = _datFile.GetEqual(keyNumber);
          break;
        case BtrOpCode.RecordGetFirst:
          _btrStatus = _datFile.GetFirst(keyNumber);
          break;
        case BtrOpCode.RecordGetGreater:
          _btrStatus = _datFile.GetGreater(keyNumber);
          break;
        case BtrOpCode.RecordGetGreaterOrEqual:
          _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
          break;
        case BtrOpCode.RecordGetLast:
          _btrStatus = _datFile.GetLast(keyNumber);
          break;
        case BtrOpCode.RecordGetLess:
          _btrStatus = _datFile.GetLess(keyNumber);
          break;
        case BtrOpCode.RecordGetLessOrEqual:
          _btrStatus = _datFile.GetLessOrEqual(keyNumber);
          break;
        case BtrOpCode.RecordGetNext:
          _btrStatus = _datFile.GetNext(keyNumber);
          break;
        case BtrOpCode.RecordGetPrevious:
          _btrStatus = _datFile.GetPrevious(keyNumber);
          break;
        case BtrOpCode.RecordStepFirst:
          _btrStatus = _datFile.StepFirst();
          break;
        case BtrOpCode.RecordStepLast:
          _btrStatus = _datFile.StepLast();
          break;
        case BtrOpCode.RecordStepNext:
          _btrStatus = _datFile.StepNext();
          break;
        case BtrOpCode.RecordStepPrevious:
          _btrStatus = _datFile.StepPrevious();
          break;
      }

      // On failure the caller's object is cleared, so the key values it carried are lost and must
      // be set again before a retry.
      if (_btrStatus == BtrStatus.NoError)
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
		/// DeleteLast runs only after the GetEqual inside Exists succeeded. A miss or a failed
		/// delete both return false, and the status is left in _btrStatus.
		/// </summary>
		public bool Delete(DockHist commonObject, short keyNumber = 0)
		{
      if (Exists(ref commonObject, keyNumber))
      {
        _btrStatus = DeleteLast();

        if (_btrStatus == BtrStatus.NoError)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else
      {
        return false;
      }
		}

    /// <summary>
    /// On success the file's record buffer is copied back, so the caller sees the record as stored.
    /// </summary>
    public BtrStatus Insert(ref DockHist commonObject)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.InsertRecord();

      if (_btrStatus == BtrStatus.NoError)
      { 
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

      return _btrStatus;
    }

    public bool InsertOrUpdate(DockHist commonObject, short keyNumber = 0)
    {
      // Buffer is built from the caller's data before Exists replaces or clears commonObject's
      // record, so the update or insert is meant to write the values that were passed in.
      DockHist Buffer = new DockHist() { tRecBuffer = commonObject.tRecBuffer };
      
      if (Exists(ref commonObject, keyNumber))
      {
        // UpdateRecord runs right after a successful GetEqual on the same instance, which is the
        // record it is meant to replace.
        return (Update(ref Buffer) == BtrStatus.NoError);
      }
      else
      {
        return (Insert(ref Buffer) == BtrStatus.NoError);
      }
    }

		/// <summary>
		/// Save with a multiple-record lock; the lock is taken only when Save ends up inserting.
		/// </summary>
		public BtrStatus SaveAndLockMulti(
      DockHist commonObject,
      short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.RecordUpdateMulti);
		}

		/// <summary>
		/// Same as SaveAndLockMulti, but with a single-record lock.
		/// </summary>
		public BtrStatus SaveAndLockSingle(
      DockHist commonObject,
      short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.RecordUpdateSingle);
		}

		/// <summary>
		/// Updates with UpdateRecord(-1), the same call Save uses, and copies the stored buffer
		/// back only on success.
		/// </summary>
		public BtrStatus Update(ref DockHist commonObject)
		{
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.UpdateRecord(-1);

      if (_btrStatus == BtrStatus.NoError)
      {
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      }

			return _btrStatus;
		}

		/// <summary>
		/// Saves the passed in record to the btrieve file.
		/// </summary>
		/// <param name="lockType">indicates whether the transaction is single or multi-transaction.</param>
		/// <returns>btrStatus</returns>
    private BtrStatus Save(
      DockHist commonObject,
      short keyNumber = 0,
			BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None, RecordUpdateSingle and RecordUpdateMulti are allowed; any other code
			// throws before the file is touched.
			if (lockType != BtrOpCode.None &&
				lockType != BtrOpCode.RecordUpdateSingle &&
				lockType != BtrOpCode.RecordUpdateMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// No lookup happens here. For example, after a GetEqual returned NoError this updates,
			// and after a not-found status it inserts. A lock is attempted only when that insert
			// succeeds.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.RecordUpdateSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.RecordUpdateMulti:
              LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// The buffer is copied back whatever the status. A record held elsewhere, reported by
		/// RecordWasLocked, raises RecordLockedException; otherwise the result is true only for
		/// NoError.
		/// </summary>
		public bool LockMultiRecord(ref DockHist commonObject, short keyNumber)
		{
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockMultiRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

      return (_btrStatus == BtrStatus.NoError);
		}

    /// <summary>
    /// Same flow as LockMultiRecord, but with the single-record lock call.
    /// </summary>
    public bool LockSingleRecord(ref DockHist commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;
      _btrStatus = _datFile.LockSingleRecord(keyNumber);
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      if (RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      return (_btrStatus == BtrStatus.NoError);
    }

		#endregion

	}
}
