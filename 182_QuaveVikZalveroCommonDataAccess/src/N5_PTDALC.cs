/*
 * Reads and writes N5_PT records in one DAT file through the inherited file handle, copying each
 * record between the object's tRecBuffer and the file's raw record buffer. Every operation stores
 * its result in the shared _btrStatus, and some methods rely on the status and file position left
 * by the call before them. Lookups put the caller's buffer in first so its key values reach the
 * engine, then copy the found record back, or clear the object on failure. GetList walks a key
 * range and keeps records while their fields match the sample, and Save, Update, Delete and
 * InsertOrUpdate act on the record the last lookup positioned on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class N5_PTDALC : _BaseDALC
	{
		#region public funcs

		public N5_PTDALC() : base()
		{
		}

		/// <summary>
		/// Opens the file at once and turns any failed open into an exception, so a constructed
		/// instance always has an open file; FileNotFound becomes FileNotFoundException and every
		/// other status becomes IOException.
		/// </summary>
		public N5_PTDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			if (_btrStatus != BtrStatus.NoError)
			{
				switch (_btrStatus)
				{
					case BtrStatus.FileNotFound:
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					default:
						throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
				}
			}
		}

		/// <summary>
		/// Passes the fixed record and key layout values below, with the caller's options, to the
		/// base open, and keeps the status so later calls and RecordWasLocked can read it.
		/// </summary>
		public BtrStatus OpenFile(
			string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ",
			string systemId = " ")
		{
			const short RECORD_SIZE = 89;
			const short PAGE_SIZE = 97;
			const short SAFE_NKEY = 101;
			const short SAFE_IKEY = -1;
			const short SAFE_NSEG = 108;
			const short IKEY = 116;
			const short KEY_TYPE = 120;
			const short OPTIONS = -1;

			this._btrStatus = base.OpenFile(
				datFileName, accessMode, cacheTimeout,
				enableTimestamp, userId, systemId,
				RECORD_SIZE, PAGE_SIZE, SAFE_NKEY, SAFE_IKEY,
				SAFE_NSEG, IKEY, KEY_TYPE, OPTIONS);
			return this._btrStatus;
		}

		/// <summary>
		/// Same as Get: on a hit commonObject is overwritten with the stored record, and on a miss
		/// it is cleared, so callers that still need their own values must copy them first.
		/// </summary>
		public bool Exists(ref N5_PT commonObject, short keyNumber = 0)
		{
			bool result = Get(ref commonObject, keyNumber);
			return result;
		}

		public bool Get(ref N5_PT commonObject, short keyNumber = 0)
		{
			bool result = (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
			return result;
		}

		public BtrStatus GetEqual(ref N5_PT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref N5_PT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref N5_PT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref N5_PT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref N5_PT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref N5_PT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref N5_PT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns every matching record as a new object. Key -1 scans the whole file in physical
		/// order and ignores commonObject, so it may be null there. Keys 0 and 1 start at the first
		/// record greater than or equal to commonObject's key values and stop at the first record
		/// that does not match. A key above 1 throws only once a record has been read, so an empty
		/// range returns an empty list.
		/// </summary>
		public List<N5_PT> GetList(N5_PT commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<N5_PT> results = new List<N5_PT>();
			bool keepGoing = true;

			if (keyNumber == -1)
			{
				this._btrStatus = this._datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// Seeds the engine's buffer with the caller's record so GetGreaterOrEqual can read
				// its key fields.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			while (this._btrStatus == BtrStatus.NoError && keepGoing)
			{
				// tempObject is used only to compare fields; the kept result is a separate object
				// built by GetRecordData from the same buffer, so disposing tempObject does not
				// touch it.
				using (N5_PT tempObject = new N5_PT())
				{
					tempObject.tRecBuffer = this._datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1: // There is no key on the table.  We will default to looping the whole table and return ALL records in it.
							results.Add(GetRecordData());

							break;
						case 0: // Primary key value(s) provided.
							// DeptState must always match, trimmed and case-insensitive. The other
							// four fields are optional filters: a blank sample field matches
							// anything, and a non-blank one that differs ends the scan. For
							// example, with state "ny" and incident "12" and the rest blank,
							// records with state "NY" and incident "12" are collected until one
							// differs in either field.
							if (tempObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
							{
								if (!string.IsNullOrEmpty(commonObject.DeptFDID.Trim()) &&
									tempObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper())
								{
									keepGoing = false;
									// This break leaves only the switch; keepGoing = false is what
									// ends the while loop, after the current record has been
									// skipped.
									break;
								}

								if (!string.IsNullOrEmpty(commonObject.IncidentNum.Trim()) &&
									tempObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper())
								{
									keepGoing = false;
									break;
								}

								if (!string.IsNullOrEmpty(commonObject.SeqDate.Trim()) &&
									tempObject.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper())
								{
									keepGoing = false;
									break;
								}

								if (!string.IsNullOrEmpty(commonObject.SeqTime.Trim()) &&
									tempObject.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper())
								{
									keepGoing = false;
									break;
								}

								results.Add(GetRecordData());
							}
							else
							{
								keepGoing = false;
							}

							break;
						case 1: // StartDate.
							if (tempObject.StartDate.Trim().ToUpper() == commonObject.StartDate.Trim().ToUpper())
							{
								results.Add(GetRecordData());
							}
							else
							{
								keepGoing = false;
							}

							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// Advances with the same kind of read used to start, unkeyed for a full scan and
				// along the chosen key otherwise, so the order of the walk stays the same.
				if (keyNumber == -1)
				{
					this._btrStatus = this._datFile.GetNext();
				}
				else
				{
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}
			}

			return results;
		}

		public BtrStatus GetNext(ref N5_PT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref N5_PT commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Reads the record stored at the file's bookmark using the key saved with it. When no
		/// bookmark is set, it returns BookmarkNotSet and leaves commonObject untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref N5_PT commonObject)
		{
			if (this._datFile.BookmarkIsSet)
			{
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (this._btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}

				return this._btrStatus;
			}
			else
			{
				this._btrStatus = BtrStatus.BookmarkNotSet;
				return this._btrStatus;
			}
		}

		/// <summary>
		/// The Step methods move in physical order, so the key number passed on is not used by the
		/// file calls.
		/// </summary>
		public BtrStatus StepFirst(ref N5_PT commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast(ref N5_PT commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext(ref N5_PT commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious(ref N5_PT commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		#endregion


		#region public & private shared helper funcs

		private N5_PT GetRecordData()
		{
			N5_PT result = new N5_PT();
			result.tRecBuffer = this._datFile.Record.ValueRaw;
			return result;
		}

		#endregion


		#region public & private helper funcs

		/// <summary>
		/// Shared path for every single-record read. The caller's buffer is copied in first so
		/// key-based reads can find their target, and afterwards the caller gets either the record
		/// that was read or a cleared object, never stale data.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_PT commonObject, short keyNumber = 0)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual:
					this._btrStatus = this._datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					this._btrStatus = this._datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater:
					this._btrStatus = this._datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual:
					this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					this._btrStatus = this._datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLess:
					this._btrStatus = this._datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessOrEqual:
					this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GetNext:
					this._btrStatus = this._datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.GetPrevious:
					this._btrStatus = this._datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.StepFirst:
					this._btrStatus = this._datFile.StepFirst();
					break;
				case BtrOpCode.StepLast:
					this._btrStatus = this._datFile.StepLast();
					break;
				case BtrOpCode.StepNext:
					this._btrStatus = this._datFile.StepNext();
					break;
				case BtrOpCode.StepPrevious:
					this._btrStatus = this._datFile.StepPrevious();
					break;
			}

			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return this._btrStatus;
		}

		#endregion


		#region public funcs that modify records

		/// <summary>
		/// Exists positions the file on the matching record with GetEqual, and DeleteLast then
		/// removes that record. Because the instance is shared with the caller, a hit also leaves
		/// commonObject holding the stored record.
		/// </summary>
		public bool Delete(N5_PT commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				this._btrStatus = DeleteLast();
				if (this._btrStatus == BtrStatus.NoError)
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
		/// On success the buffer is copied back, so the caller sees whatever the insert left in the
		/// record buffer.
		/// </summary>
		public BtrStatus Insert(ref N5_PT commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();

			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}

		/// <summary>
		/// The working copy is taken before Exists, because Exists overwrites or clears
		/// commonObject. The caller's values are then written from the copy, either as an update of
		/// the record Exists positioned on or as a new insert. Afterwards commonObject holds the
		/// old stored record, or a cleared one.
		/// </summary>
		public bool InsertOrUpdate(N5_PT commonObject, short keyNumber = 0)
		{
			bool result = false;

			N5_PT workingCopy = new N5_PT();
			workingCopy.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				result = (Update(ref workingCopy) == BtrStatus.NoError);
			}
			else
			{
				result = (Insert(ref workingCopy) == BtrStatus.NoError);
			}

			return result;
		}
		public BtrStatus SaveAndLockMulti(N5_PT commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
		}

		public BtrStatus SaveAndLockSingle(N5_PT commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
		}

		/// <summary>
		/// Updates the record the last read positioned on, so a successful lookup of the same
		/// record must come right before this call.
		/// </summary>
		public BtrStatus Update(ref N5_PT commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			this._btrStatus = this._datFile.UpdateRecord();

			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}

		/// <summary>
		/// Chooses update or insert from _btrStatus as left by the previous operation, so the
		/// caller must have just run a lookup for this record. A lock is taken only after a
		/// successful insert, and any lock type other than none, single or multiple is rejected
		/// first.
		/// </summary>
		private BtrStatus Save(N5_PT commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
		{
			if ((lockType != BtrOpCode.Invalid) &&
				(lockType != BtrOpCode.SingleNoWaitLock) &&
				(lockType != BtrOpCode.MultipleNoWaitLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (this._btrStatus == BtrStatus.NoError)
			{
				this._btrStatus = this._datFile.UpdateRecord();
			}
			else
			{
				this._btrStatus = this._datFile.InsertRecord();

				if (this._btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.SingleNoWaitLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultipleNoWaitLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}

			return this._btrStatus;
		}

		/// <summary>
		/// Copies the record in, asks the file to lock it along the given key, and copies the
		/// result back even on failure. A record held by someone else raises RecordLockedException;
		/// otherwise the result tells whether the lock succeeded.
		/// </summary>
		public bool LockMultiRecord(ref N5_PT commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return this._btrStatus == BtrStatus.NoError;
			}
		}

		/// <summary>
		/// Same flow as LockMultiRecord, but it asks for a single-record lock instead.
		/// </summary>
		public bool LockSingleRecord(ref N5_PT commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return this._btrStatus == BtrStatus.NoError;
			}
		}

		#endregion
	}
}
