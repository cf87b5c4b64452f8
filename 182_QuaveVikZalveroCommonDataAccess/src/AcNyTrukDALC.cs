/*
 * Gives keyed and sequential access to a file of AcNyTruk records through the inherited _datFile
 * and _btrStatus. Each operation copies the object's tRecBuffer into _datFile.Record, runs one
 * file call, then copies the record back on success or clears the object on failure. _btrStatus
 * holds the last call's result and is shared state: Save and Delete act on the position and status
 * left by the lookup before them, so a Get or Exists must come first. GetList builds a list by
 * scanning forward from a start point.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class AcNyTrukDALC : _BaseDALC
	{
		public AcNyTrukDALC ()
		{
		}

		/// <summary>
		/// Opens the file right away and turns any status other than Success into an exception, so
		/// a constructed instance is always open. A missing file gives FileNotFoundException; any
		/// other status gives IOException with the status name in the message.
		/// </summary>
		public AcNyTrukDALC (string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus) {
			case BtrStatus.Success:
				break;
			case BtrStatus.FileNotFound:
				throw new System.IO.FileNotFoundException ("Could not find DAT file.", datFileName);
			default:
				throw new System.IO.IOException ("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString () + "'");
			}
		}

		/// <summary>
		/// Forwards to the base overload, filling its eight trailing int arguments with -1, and
		/// keeps the result in _btrStatus.
		/// </summary>
		public BtrStatus OpenFile (string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Same as Get. On success commonObject holds the stored record and the file is positioned
		/// on it; on failure the object is cleared.
		/// </summary>
		public bool Exists (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
            return Get(ref commonObject, keyNumber);
		}

		public bool Get (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		public BtrStatus GetEqual (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// keyNumber -1 reads the whole file in key 0 order, and commonObject may then be null.
		/// keyNumber 0 starts at the first record whose key is at or after commonObject's key. It
		/// keeps records while CaseNumber matches, ignoring case and surrounding spaces, so "ab "
		/// matches "AB". It also needs UnitNumber to match unless commonObject's UnitNumber is
		/// blank.
		/// </summary>
		public List<AcNyTruk> GetList (AcNyTruk commonObject, Int16 keyNumber)
		{
			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException ("keyNumber");
			}

			List<AcNyTruk> retval = new List<AcNyTruk> ();

			bool isValidEntry = true;
			if (keyNumber == -1) {
				_btrStatus = _datFile.GetFirst (0);
			} else {
				if (commonObject == null) {
					throw new ArgumentNullException ("commonObject");
				}
				// Loads the caller's key values into the record buffer so GetGreaterOrEqual can
				// search from them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual (keyNumber);
			}

			// With key -1, isValidEntry never turns false, so the scan runs until a read fails,
			// for example at end of file.
			while ((_btrStatus == BtrStatus.Success) && (isValidEntry)) {
				// e is used only for the comparison. Each added item is a separate object built
				// from the same buffer by GetRecordData.
				using (AcNyTruk e = new AcNyTruk ()) {
					e.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber) {
					case -1:
						retval.Add (GetRecordData ());
						break;
					case 0:
						if (e.CaseNumber.Trim ().ToUpper () == commonObject.CaseNumber.Trim ().ToUpper ()) {
							if ((e.UnitNumber.Trim().ToUpper() != commonObject.UnitNumber.Trim ().ToUpper()) && (!string.IsNullOrEmpty (commonObject.UnitNumber.Trim ()))) {
								isValidEntry = false;
								// Leaves only the switch. The loop still reads one more record,
								// then stops on isValidEntry.
								break;
							}
							retval.Add (GetRecordData ());
						} else {
							isValidEntry = false;
						}
						break;
					// Reached only after the first read succeeds. When the start read fails, an
					// unsupported key returns an empty list instead of throwing.
					default:
						throw new ArgumentException ("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				if (keyNumber == -1) {
					_btrStatus = _datFile.GetNext (0);
				} else {
					_btrStatus = _datFile.GetNext (keyNumber);
				}
			}
			return retval;
		}

		public BtrStatus GetNext (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious (ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Re-reads the record saved as the bookmark, using its key. When no bookmark is set, the
		/// file is not touched and BookmarkNotSet is returned.
		/// </summary>
		public BtrStatus GoToBookMark (ref AcNyTruk commonObject)
		{
			if (_datFile.BookmarkIsSet) {
				_btrStatus = _datFile.GetDirect (_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec ();
				}
				return _btrStatus;
			} else {
				// We don't have a bookmark
				_btrStatus = BtrStatus.BookmarkNotSet;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst (ref AcNyTruk commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast (ref AcNyTruk commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext (ref AcNyTruk commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious (ref AcNyTruk commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepPrevious, ref commonObject);
		}

		private AcNyTruk GetRecordData ()
		{
			AcNyTruk commonObject = new AcNyTruk ();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		/// The caller's buffer is loaded first because the Get operations take their search key
		/// from it. The Step operations read in physical order and ignore keyNumber.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation (BtrOpCode operation, ref AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation) {
			case BtrOpCode.GetEqual:
				_btrStatus = _datFile.GetEqual (keyNumber);
				break;
			case BtrOpCode.GetFirst:
				_btrStatus = _datFile.GetFirst (keyNumber);
				break;
			case BtrOpCode.GetGreater:
				_btrStatus = _datFile.GetGreater (keyNumber);
				break;
			case BtrOpCode.GetGreaterOrEqual:
				_btrStatus = _datFile.GetGreaterOrEqual (keyNumber);
				break;
			case BtrOpCode.GetLast:
				_btrStatus = _datFile.GetLast (keyNumber);
				break;
			case BtrOpCode.GetLess:
				_btrStatus = _datFile.GetLess (keyNumber);
				break;
			case BtrOpCode.GetLessOrEqual:
				_btrStatus = _datFile.GetLessOrEqual (keyNumber);
				break;
			case BtrOpCode.GetNext:
				_btrStatus = _datFile.GetNext (keyNumber);
				break;
			case BtrOpCode.GetPrevious:
				_btrStatus = _datFile.GetPrevious (keyNumber);
				break;
			case BtrOpCode.StepFirst:
				_btrStatus = _datFile.StepFirst ();
				break;
			case BtrOpCode.StepLast:
				_btrStatus = _datFile.StepLast ();
				break;
			case BtrOpCode.StepNext:
				_btrStatus = _datFile.StepNext ();
				break;
			case BtrOpCode.StepPrevious:
				_btrStatus = _datFile.StepPrevious ();
				break;
			}

			// A failed read clears the object, so callers must not expect to keep the values they
			// passed in.
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec ();
			}
			return _btrStatus;
		}

		/// <summary>
		/// Deletes only after Exists finds the record, which leaves the file positioned on it. A
		/// missing record returns false without a delete call.
		/// </summary>
		public bool Delete (AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			if (Exists (ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast ();
				if (_btrStatus == BtrStatus.Success) {
					return true;
				} else {
					return false;
				}
			} else {
				return false;
			}
		}

		public BtrStatus Insert (ref AcNyTruk commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord ();
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// The copy tmp is taken before Exists, because Exists overwrites commonObject with the
		/// stored record or clears it. Update then writes the caller's values over the record that
		/// Exists positioned on.
		/// </summary>
		public bool InsertOrUpdate (AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			AcNyTruk tmp = new AcNyTruk ();
			tmp.tRecBuffer = commonObject.tRecBuffer;
			if (Exists (ref commonObject, keyNumber)) {
				return Update (ref tmp) == BtrStatus.Success;
			} else {
				return Insert (ref tmp) == BtrStatus.Success;
			}
		}

		public BtrStatus SaveAndLockMulti (AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return Save (commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
		}

		public BtrStatus SaveAndLockSingle (AcNyTruk commonObject, Int16 keyNumber = 0)
		{
			return Save (commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
		}

		public BtrStatus Update (ref AcNyTruk commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord ();
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// The choice between update and insert comes from _btrStatus left by the previous call. A
		/// prior successful lookup updates; any other status inserts. Only a successful insert is
		/// followed by a lock, and a lock of the wrong kind is rejected before any file call.
		/// </summary>
		private BtrStatus Save (AcNyTruk commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.ClearPosition)
		{
			if (lockType != BtrOpCode.ClearPosition && lockType != BtrOpCode.SaveAndLockSingle && lockType != BtrOpCode.SaveAndLockMulti) {
				// lockType must be either ClearPosition, SaveAndLockSingle, or SaveAndLockMulti
				throw new ArgumentOutOfRangeException ("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Success) {
				// do an UPDATE
				_btrStatus = _datFile.UpdateRecord ();
			} else {
				// do an INSERT
				_btrStatus = _datFile.InsertRecord ();
				if (_btrStatus == BtrStatus.Success) {
					switch (lockType) {
					case BtrOpCode.SaveAndLockSingle:
						LockSingleRecord (ref commonObject, keyNumber);
						break;
					case BtrOpCode.SaveAndLockMulti:
						LockMultiRecord (ref commonObject, keyNumber);
						break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// The buffer is copied back whatever the status. When RecordWasLocked reports the record
		/// or file is held elsewhere, this throws instead of returning false.
		/// </summary>
		public bool LockMultiRecord (ref AcNyTruk commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord (keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) {
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.");
			}
			return (_btrStatus == BtrStatus.Success);
		}

		/// <summary>
		/// Same as LockMultiRecord, using the single-record lock call.
		/// </summary>
		public bool LockSingleRecord (ref AcNyTruk commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord (keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) {
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.");
			}
			return (_btrStatus == BtrStatus.Success);
		}
	}
}
