/*
 * Wraps one Btrieve data file of VehHead records in typed read, list, insert, update, delete and
 * lock calls. Most single-record reads go through ExecuteBtrieveGetOperation: it copies the
 * caller's buffer into the file's record as the search key, runs the operation, then copies the
 * found record back or clears the object. Every call stores its outcome in the shared _btrStatus,
 * and Save uses the status left by the previous call to choose between update and insert.
 * Positioning calls such as Exists must therefore come before Delete, Update or Save.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class VehHeadDALC : _BaseDALC
	{
		#region Constructors
		public VehHeadDALC()
		{
		}

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception: a missing file gives
		/// FileNotFoundException and any other non-OK status gives IOException carrying that
		/// status.
		/// </summary>
		public VehHeadDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// Open file is required to set our object.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			if (_btrStatus != BtrStatus.OK)
			{
				if (_btrStatus == BtrStatus.FileNotFound)
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				else
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		#region OpenFile
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,
								  string userId = " ", string systemId = " ")
		{
			// Passes this record type's fixed layout numbers on to the base OpenFile, and keeps
			// the status so the constructor and later calls can check it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 717, 725, 729, -1, 736, 744, 748, -1);
			return _btrStatus;
		}
		#endregion


		#region Exists
		/// <summary>
		/// Same as Get, so it also overwrites commonObject with the stored record when one is
		/// found, or clears it when none is.
		/// </summary>
		public bool Exists(ref VehHead commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}
		#endregion

		#region Get
		public bool Get(ref VehHead commonObject, short keyNumber = 0)
		{
			// Collapses the status to a bool, so callers cannot tell "not found" apart from other
			// failures; _btrStatus still holds the exact code.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
		}

		#endregion

		#region GetEqual
		public BtrStatus GetEqual(ref VehHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		#endregion

		#region GetFirst
		public BtrStatus GetFirst(ref VehHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		#endregion

		#region GetGreater
		public BtrStatus GetGreater(ref VehHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		#endregion

		#region GetGreaterOrEqual
		public BtrStatus GetGreaterOrEqual(ref VehHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		#endregion

		#region GetLast
		public BtrStatus GetLast(ref VehHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		#endregion

		#region GetLess
		public BtrStatus GetLess(ref VehHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		#endregion

		#region GetLessOrEqual
		public BtrStatus GetLessOrEqual(ref VehHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		#endregion

		#region GetList
		/// <summary>
		/// Returns every record when keyNumber is -1, in key 0 order. With key 0 it returns the run
		/// of records whose ID matches commonObject.ID. Any other key throws after the first
		/// positioning read, and a value below -1 throws before any read.
		/// </summary>
		public List<VehHead> GetList(VehHead commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<VehHead> recordList = new List<VehHead>();
			bool isMatch = true;

			if (keyNumber == -1)	// Get all if -1 specified.
			{
				// A full scan ignores commonObject, so it may be null only in this branch.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// Keyed Access - Go to the first record at or after our desired key.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Positions on the first record whose key is at or after the caller's key value,
				// so the loop below must stop at the first record that no longer matches.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.OK && isMatch == true)
			{
				using (VehHead readItem = new VehHead())
				{
					readItem.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							recordList.Add(GetRecordData());
							break;

						case 0:
							// The comparison ignores case and surrounding spaces, so a caller ID
							// of " ab " matches a stored "AB". The first mismatch ends the loop,
							// because later records in key order cannot match.
							if (readItem.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
							{
								recordList.Add(GetRecordData());
							}
							else
								isMatch = false;
							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Advances along the same key used for the first read; the loop ends on the first
				// non-OK status, such as the end of the file.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}

			return recordList;
		}
		#endregion

		#region GetNext
		public BtrStatus GetNext(ref VehHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		#endregion

		#region GetPrevious
		public BtrStatus GetPrevious(ref VehHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		#endregion

		#region GoToBookMark
		/// <summary>
		/// Returns to the position saved in the file's bookmark along its saved key. If no bookmark
		/// is set it returns StateBookMarkNotSet and leaves commonObject untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref VehHead commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.OK)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();

				return _btrStatus;
			}
			else
				_btrStatus = BtrStatus.StateBookMarkNotSet;

			return _btrStatus;
		}
		#endregion

		#region StepFirst
		/// <summary>
		/// Step operations move in physical file order and ignore keys, so no key number is passed.
		/// </summary>
		public BtrStatus StepFirst(ref VehHead commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		#endregion

		#region StepLast
		public BtrStatus StepLast(ref VehHead commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}
		#endregion

		#region StepNext
		public BtrStatus StepNext(ref VehHead commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		#endregion

		#region StepPrevious
		public BtrStatus StepPrevious(ref VehHead commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		#endregion


		#region GetRecordData
		/// <summary>
		/// Builds a fresh object for each listed record so the entries do not share one buffer.
		/// </summary>
		private VehHead GetRecordData()
		{
			VehHead commonObject = new VehHead();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}
		#endregion

		#region ExecuteBtrieveGetOperation
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VehHead commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first so its key fields act as the search value for
			// the Get operations.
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
					// An unlisted operation runs no file call, so the result below depends on
					// whatever _btrStatus already held.
					break;
			}

			// Retrieve data.
			if (_btrStatus == BtrStatus.OK)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
		}
		#endregion

		#region Delete
		/// <summary>
		/// Delete needs the file positioned on the target record, so it first does an equal-key
		/// read on keyNumber and deletes only if that read finds the record.
		/// </summary>
		public bool Delete(VehHead commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber) == true)
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.OK)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		#endregion

		#region Insert
		public BtrStatus Insert(ref VehHead commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.OK)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}
		#endregion

		#region InsertOrUpdate
		public bool InsertOrUpdate(VehHead commonObject, short keyNumber = 0)
		{
			VehHead record = new VehHead();
			// A copy is taken because Exists takes commonObject by ref and replaces its buffer
			// with the stored record, or clears it. Writing the copy keeps the caller's new field
			// values.
			record.tRecBuffer = commonObject.tRecBuffer;

			// In Btrieve an update rewrites the record the last read positioned on, which is the
			// one Exists just found.
			if (Exists(ref commonObject, keyNumber) == true)  // update
			{
				bool wasOk = (Update(ref record) == BtrStatus.OK);
				return wasOk;
			}
			else	// insert
			{
				bool wasOk = (Insert(ref record) == BtrStatus.OK);
				return wasOk;
			}
		}
		#endregion

		#region SaveAndLockMulti
		/// <summary>
		/// Inserts or updates like Save. Only after a new insert does it also place a multi-record
		/// lock through LockMultiRecord.
		/// </summary>
		public BtrStatus SaveAndLockMulti(VehHead commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleWaitMulti);
		}
		#endregion

		#region SaveAndLockSingle
		/// <summary>
		/// Same as SaveAndLockMulti, except that a newly inserted record gets a single-record lock
		/// instead.
		/// </summary>
		public BtrStatus SaveAndLockSingle(VehHead commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitSingle);
		}
		#endregion

		#region Update
		public BtrStatus Update(ref VehHead commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.OK)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}
		#endregion


		#region Save
		/// <summary>
		/// Saves / updates a record.
		/// </summary>
		/// <param name="commonObject">The commonObject.</param>
		/// <param name="keyNumber">The keyNumber (only necessary for an insert so that we can check for existance of record).</param>
		/// <param name="lockType">The lockType to set on the record if an insert is performed.</param>
		/// <returns>BtrStatus.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// </exception>
		private BtrStatus Save(VehHead commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
		{
			// Only "no lock" (Invalid) and the two lock types above are accepted; any other op
			// code throws before the file is touched.
			if ((lockType != BtrOpCode.Invalid) && (lockType != BtrOpCode.SingleNoWaitSingle) && (lockType != BtrOpCode.SingleWaitMulti))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// There is no read here. An OK status left by the previous call, such as an Exists
			// that found the record, means update, and any other status means insert.
			if (_btrStatus == BtrStatus.OK)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.OK)
				{
					// A lock failure is not reported in the returned status when the lock call
					// does not throw, because that status is the insert's.
					switch (lockType)
					{
						case BtrOpCode.SingleNoWaitSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.SingleWaitMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		#endregion


		#region LockMultiRecord
		public bool LockMultiRecord(ref VehHead commonObject, short keyNumber)
		{
			// The caller's buffer supplies the key for the lock read. The buffer is copied back
			// whatever the status, so on failure commonObject holds whatever the record then
			// contains.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict is raised as RecordLockedException rather than returned as false.
			if (RecordWasLocked == true)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (_btrStatus == BtrStatus.OK);
		}

		public bool LockSingleRecord(ref VehHead commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked == true)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return (_btrStatus == BtrStatus.OK);
		}
		#endregion
		
	}
}
