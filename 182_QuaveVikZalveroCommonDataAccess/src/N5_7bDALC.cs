/*
 * Reads and writes N5_7b records in a keyed DAT file opened through the base class. Each call
 * copies the object's raw record buffer into the shared file record, runs one file operation,
 * stores the outcome in _btrStatus, and then copies the buffer back or clears the object. Single
 * reads go through ExecuteBtrieveGetOperation, while GetList loops over the file to collect
 * matching records. The file record and _btrStatus are shared across calls, so order matters:
 * Delete and InsertOrUpdate look the record up first, and Save chooses update or insert from the
 * status the previous call left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class N5_7bDALC : _BaseDALC
	{
		/// <summary>
		/// Leaves the file unopened, so OpenFile must be called before any other member is used.
		/// </summary>
		public N5_7bDALC()
		{
		}

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception: FileNotFound becomes
		/// FileNotFoundException, and any other non-Ok status becomes an IOException that includes
		/// the status text.
		/// </summary>
		public N5_7bDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			if (base._btrStatus != BtrStatus.Ok)
			{
				if (base._btrStatus == BtrStatus.FileNotFound)
				{
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}
				throw new IOException(string.Concat(new string[] { "Unable to open file '", datFileName, "'.  LastStatus = '", this._btrStatus.ToString(), "'" }));
			}
		}

		/// <summary>
		/// The fixed integers are passed unchanged to the base OpenFile. The returned status is
		/// also kept in _btrStatus so later calls such as Save can read it.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 169, 177, 181, -1, 188, 196, 200, -1);
			return this._btrStatus;
		}

		/// <summary>
		/// Behaves exactly like Get. Even as an existence check it overwrites commonObject with the
		/// stored record on success, or clears it on failure.
		/// </summary>
		public bool Exists(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.Get(ref commonObject, keyNumber);
		}

		public bool Get(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		public BtrStatus GetEqual(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// With keyNumber -1 it reads the whole file in key 0 order and commonObject may be null.
		/// With keyNumber 0 it starts at the first record whose key is greater than or equal to
		/// commonObject's key and keeps going while the fields match. Any other keyNumber throws
		/// ArgumentException once the first read succeeds, but returns an empty list if that read
		/// fails.
		/// </summary>
		public List<N5_7b> GetList(N5_7b commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<N5_7b> list = new List<N5_7b>();
			bool keepGoing = true;
			if (keyNumber == -1)
			{
				this._btrStatus = base._datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// The search starts from the caller's own buffer, so its key fields decide where
				// the scan begins.
				base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
			}
			while (this._btrStatus == BtrStatus.Ok && keepGoing)
			{
				using (N5_7b n5_7b = new N5_7b())
				{
					n5_7b.tRecBuffer = base._datFile.Record.ValueRaw;
					if (keyNumber == -1)
					{
						list.Add(this.GetRecordData());
					}
					else if (keyNumber == 0)
					{
						// Fields are compared after Trim and ToUpper. DeptState must always match,
						// but a blank DeptFDID, IncidentNum, Exposure, SeqDate or SeqTime in
						// commonObject matches any value. For example, a search of DeptState "tx "
						// with every other field blank collects each following record whose state
						// is "TX" and stops at the first one that differs.
						if (n5_7b.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper())
						{
							keepGoing = false;
						}
						else if (n5_7b.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
						{
							keepGoing = false;
						}
						else if (n5_7b.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
						{
							keepGoing = false;
						}
						else if (n5_7b.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
						{
							keepGoing = false;
						}
						else if (n5_7b.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqDate.Trim()))
						{
							keepGoing = false;
						}
						else if (n5_7b.SeqTime.Trim().ToUpper() == commonObject.SeqTime.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.SeqTime.Trim()))
						{
							// Only a record that passes every field test is added. The first
							// mismatch ends the scan, because the records arrive in key order.
							list.Add(this.GetRecordData());
						}
						else
						{
							keepGoing = false;
						}
					}
					else
					{
						throw new ArgumentException(string.Concat("Invalid keyNumber parameter specified.  Key[", keyNumber.ToString(), "]"));
					}
				}
				// Advances along the same key that started the scan; the full-scan case walks key
				// 0.
				if (keyNumber == -1)
				{
					this._btrStatus = base._datFile.GetNext(0);
				}
				else
				{
					this._btrStatus = base._datFile.GetNext(keyNumber);
				}
			}
			return list;
		}

		public BtrStatus GetNext(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref N5_7b commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns BookmarkNotSet without touching commonObject when no bookmark exists. Otherwise
		/// it reads directly by the stored bookmark and key, then fills or clears the object the
		/// same way the other reads do.
		/// </summary>
		public BtrStatus GoToBookMark(ref N5_7b commonObject)
		{
			if (!base._datFile.BookmarkIsSet)
			{
				this._btrStatus = BtrStatus.BookmarkNotSet;
				return this._btrStatus;
			}
			this._btrStatus = base._datFile.GetDirect(base._datFile.Bookmark, base._datFile.BookmarkKey);
			if (this._btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return this._btrStatus;
		}

		/// <summary>
		/// The Step operations take no key number; 0 is passed only to satisfy the shared helper's
		/// signature.
		/// </summary>
		public BtrStatus StepFirst(ref N5_7b commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		public BtrStatus StepLast(ref N5_7b commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		public BtrStatus StepNext(ref N5_7b commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		public BtrStatus StepPrevious(ref N5_7b commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Builds a new object from the current file record, so each list entry gets its own
		/// object.
		/// </summary>
		private N5_7b GetRecordData()
		{
			N5_7b n5_7b = new N5_7b();
			n5_7b.tRecBuffer = base._datFile.Record.ValueRaw;
			return n5_7b;
		}

		/// <summary>
		/// Loads the caller's buffer first because keyed reads such as GetEqual and GetGreater take
		/// their search values from the file record. On success the object receives the record that
		/// was found; on any failure tClearRec wipes it, so callers should not reuse it as search
		/// input afterwards.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_7b commonObject, short keyNumber = 0)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetNext:
				{
					this._btrStatus = base._datFile.GetNext(keyNumber);
					break;
				}
				case BtrOpCode.GetPrevious:
				{
					this._btrStatus = base._datFile.GetPrevious(keyNumber);
					break;
				}
				case BtrOpCode.GetGreater:
				{
					this._btrStatus = base._datFile.GetGreater(keyNumber);
					break;
				}
				case BtrOpCode.GetGreaterOrEqual:
				{
					this._btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
					break;
				}
				case BtrOpCode.GetLess:
				{
					this._btrStatus = base._datFile.GetLess(keyNumber);
					break;
				}
				case BtrOpCode.GetLessOrEqual:
				{
					this._btrStatus = base._datFile.GetLessOrEqual(keyNumber);
					break;
				}
				case BtrOpCode.GetFirst:
				{
					this._btrStatus = base._datFile.GetFirst(keyNumber);
					break;
				}
				case BtrOpCode.GetLast:
				{
					this._btrStatus = base._datFile.GetLast(keyNumber);
					break;
				}
				case BtrOpCode.GetEqual:
				{
					this._btrStatus = base._datFile.GetEqual(keyNumber);
					break;
				}
				case BtrOpCode.StepFirst:
				{
					this._btrStatus = base._datFile.StepFirst();
					break;
				}
				case BtrOpCode.StepLast:
				{
					this._btrStatus = base._datFile.StepLast();
					break;
				}
				case BtrOpCode.StepNext:
				{
					this._btrStatus = base._datFile.StepNext();
					break;
				}
				case BtrOpCode.StepPrevious:
				{
					this._btrStatus = base._datFile.StepPrevious();
					break;
				}
			}
			if (this._btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Returns false both when no record matches the key and when the delete itself fails.
		/// DeleteLast runs only after Exists has just read the matching record.
		/// </summary>
		public bool Delete(N5_7b commonObject, short keyNumber = 0)
		{
			if (!this.Exists(ref commonObject, keyNumber))
			{
				return false;
			}
			this._btrStatus = base.DeleteLast();
			if (this._btrStatus != BtrStatus.Ok)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The buffer is copied back only on success, so a failed insert leaves commonObject as the
		/// caller passed it.
		/// </summary>
		public BtrStatus Insert(ref N5_7b commonObject)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = base._datFile.InsertRecord();
			if (this._btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// The buffer is copied into n5_7b before Exists runs, because Exists overwrites or clears
		/// commonObject. The write then uses the caller's original data rather than the stored or
		/// cleared record.
		/// </summary>
		public bool InsertOrUpdate(N5_7b commonObject, short keyNumber = 0)
		{
			N5_7b n5_7b = new N5_7b();
			n5_7b.tRecBuffer = commonObject.tRecBuffer;
			if (this.Exists(ref commonObject, keyNumber))
			{
				if (this.Update(ref n5_7b) != BtrStatus.Ok)
				{
					return false;
				}
			}
			else if (this.Insert(ref n5_7b) != BtrStatus.Ok)
			{
				return false;
			}
			return true;
		}

		public BtrStatus SaveAndLockMulti(N5_7b commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		public BtrStatus SaveAndLockSingle(N5_7b commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.Lock);
		}

		/// <summary>
		/// Passes -1 to UpdateRecord and writes the caller's buffer over the record most recently
		/// read.
		/// </summary>
		public BtrStatus Update(ref N5_7b commonObject)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = base._datFile.UpdateRecord(-1);
			if (this._btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Updates when _btrStatus is Ok and inserts otherwise, so its result depends on the last
		/// operation run on this instance, usually a lookup of the same record. Only the insert
		/// path takes a lock, and only when the insert succeeds.
		/// </summary>
		private BtrStatus Save(N5_7b commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if ((int)lockType != -1 && lockType != BtrOpCode.Lock && lockType != BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (this._btrStatus == BtrStatus.Ok)
			{
				this._btrStatus = base._datFile.UpdateRecord(-1);
			}
			else
			{
				this._btrStatus = base._datFile.InsertRecord();
				if (this._btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
						case BtrOpCode.Lock:
						{
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						}
						case BtrOpCode.LockMulti:
						{
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						}
					}
				}
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Copies the buffer back whether or not the lock succeeded. If the base reports that the
		/// record was locked, it throws RecordLockedException instead of returning false.
		/// </summary>
		public bool LockMultiRecord(ref N5_7b commonObject, short keyNumber)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = base._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			if (base.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return this._btrStatus == BtrStatus.Ok;
		}

		/// <summary>
		/// Same flow as LockMultiRecord, but it asks the file for a single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref N5_7b commonObject, short keyNumber)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = base._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			if (base.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return this._btrStatus == BtrStatus.Ok;
		}
	}
}
