/*
 * Wraps one Btrieve-style data file as a store of OBSANOUsrCtx records, with typed read, scan,
 * insert, update, delete and lock calls. Every operation copies the record's raw buffer into the
 * shared `_datFile.Record` before the file call and copies it back afterwards, so the file's
 * current position and `_btrStatus` carry over from one call to the next. The get and step
 * wrappers all route through ExecuteBtrieveGetOperation, and the write methods lean on a prior
 * read: Delete, InsertOrUpdate and Save choose their action from the status of the last call.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class OBSANOUsrCtxDALC : _BaseDALC
	{
		public OBSANOUsrCtxDALC()
		{
		}

		/// <summary>
		/// Opens the file at once and turns a bad open status into an exception, so a constructed
		/// instance is either open or never returned. A missing file gives FileNotFoundException,
		/// and any other non-OK status gives IOException with that status in the message.
		/// </summary>
		public OBSANOUsrCtxDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.StatusOk:
				{
					break;
				}
				case BtrStatus.Btr2FileNotFound:
				{
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				}
				default:
				{
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
				}
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The result is kept in `_btrStatus` as well as returned, which is what the
			// constructor's switch reads.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 59, 67, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Same as Get, so a successful check also leaves the found record in commonObject and the
		/// file positioned on it.
		/// </summary>
		public bool Exists(ref OBSANOUsrCtx commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref OBSANOUsrCtx commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOk;
		}

		public BtrStatus GetEqual(ref OBSANOUsrCtx commonObject, short keyNumber = 0) => ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

		public BtrStatus GetFirst(ref OBSANOUsrCtx commonObject, short keyNumber = 0) => ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

		public BtrStatus GetGreater(ref OBSANOUsrCtx commonObject, short keyNumber = 0) => ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

		public BtrStatus GetGreaterOrEqual(ref OBSANOUsrCtx commonObject, short keyNumber = 0) => ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

		public BtrStatus GetLast(ref OBSANOUsrCtx commonObject, short keyNumber = 0) => ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

		public BtrStatus GetLess(ref OBSANOUsrCtx commonObject, short keyNumber = 0) => ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

		public BtrStatus GetLessOrEqual(ref OBSANOUsrCtx commonObject, short keyNumber = 0) => ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

		/// <summary>
		/// Passing -1 returns every record read in key-0 order from the first one. Passing 0 starts
		/// at the first record at or after commonObject's key and gathers the run that matches it;
		/// any key above 0 throws once a record is found, but returns an empty list if none is.
		/// </summary>
		public List<OBSANOUsrCtx> GetList(OBSANOUsrCtx commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			
			List<OBSANOUsrCtx> ctxs = new List<OBSANOUsrCtx>();
			bool keepGoing = true;
			if (keyNumber != -1)
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// The caller's buffer supplies the key values for the starting GetGreaterOrEqual.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			else
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			while (_btrStatus == BtrStatus.StatusOk && keepGoing)
			{
				// The scratch object only decodes the current buffer for comparison; the list gets
				// a separate instance from GetRecordData, so disposing this one does not touch
				// stored results.
				using (OBSANOUsrCtx obsaNoUsrCtx = new OBSANOUsrCtx())
				{
					obsaNoUsrCtx.tRecBuffer = _datFile.Record.ValueRaw;
					if (keyNumber != -1)
					{
						if (keyNumber == 0)
						{
							// Matching trims both sides and ignores case. An empty QueryNum or Seq
							// on commonObject drops that filter. Example: CorrelationId "ab " with
							// blank QueryNum and Seq collects records whose CorrelationId is "AB",
							// and the scan stops at the first record whose CorrelationId differs.
							if (obsaNoUsrCtx.CorrelationId.Trim().ToUpper() == commonObject.CorrelationId.Trim().ToUpper())
							{
								if (obsaNoUsrCtx.QueryNum.Trim().ToUpper() != commonObject.QueryNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.QueryNum.Trim()))
								{
									keepGoing = false;
								}
								else if (obsaNoUsrCtx.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									OBSANOUsrCtx ctx = GetRecordData();
									{
										ctxs.Add(ctx);
									}
								}
							}
							else
							{
								keepGoing = false;
							}
						}
						else
						{
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
						}
					}
					else
					{
						OBSANOUsrCtx recordData = GetRecordData();
						{
							ctxs.Add(recordData);
						}
					}
				}
				// Next follows the same key the scan started on, or key 0 for a full scan, until a
				// non-OK status or a mismatch ends the loop.
				if (keyNumber != -1)
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
				else
				{
					_btrStatus = _datFile.GetNext(0);
				}
			}
			return ctxs;
		}

		public BtrStatus GetNext(ref OBSANOUsrCtx commonObject, short keyNumber = 0) => ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

		public BtrStatus GetPrevious(ref OBSANOUsrCtx commonObject, short keyNumber = 0) => ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

		/// <summary>
		/// Jumps straight to the stored bookmark on its stored key. If no bookmark is set, it
		/// returns InvalidPositioning and leaves commonObject unchanged.
		/// </summary>
		public BtrStatus GoToBookMark(ref OBSANOUsrCtx commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.StatusOk)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.InvalidPositioning;
			return _btrStatus;
		}

		public BtrStatus StepFirst(ref OBSANOUsrCtx commonObject) => ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);

		public BtrStatus StepLast(ref OBSANOUsrCtx commonObject) => ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);

		public BtrStatus StepNext(ref OBSANOUsrCtx commonObject) => ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);

		public BtrStatus StepPrevious(ref OBSANOUsrCtx commonObject) => ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);

		/// <summary>
		/// Builds a new object from the current file buffer, so each list entry owns its own data.
		/// </summary>
		private OBSANOUsrCtx GetRecordData()
		{
			OBSANOUsrCtx obsaNoUsrCtx;
			OBSANOUsrCtx ctx = new OBSANOUsrCtx();
			{
				ctx.tRecBuffer = _datFile.Record.ValueRaw;
				obsaNoUsrCtx = ctx;
			}
			return obsaNoUsrCtx;
		}

		/// <summary>
		/// Loads the caller's buffer first so the key-based gets can read their search key from it.
		/// The Step operations ignore the key.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OBSANOUsrCtx commonObject, short keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetEqual:
				{
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				}
				case BtrOpCode.GetGreater:
				{
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				}
				case BtrOpCode.GetGreaterOrEqual:
				{
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				}
				case BtrOpCode.GetLess:
				{
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				}
				case BtrOpCode.GetLessOrEqual:
				{
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				}
				case BtrOpCode.GetFirst:
				{
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				}
				case BtrOpCode.GetLast:
				{
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				}
				case BtrOpCode.GetNext:
				{
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				}
				case BtrOpCode.GetPrevious:
				{
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				}
				case BtrOpCode.StepFirst:
				{
					_btrStatus = _datFile.StepFirst();
					break;
				}
				case BtrOpCode.StepLast:
				{
					_btrStatus = _datFile.StepLast();
					break;
				}
				case BtrOpCode.StepNext:
				{
					_btrStatus = _datFile.StepNext();
					break;
				}
				case BtrOpCode.StepPrevious:
				{
					_btrStatus = _datFile.StepPrevious();
					break;
				}
				default:
				{
					// Nothing to default
					break;
				}
			}
			// On success the caller receives the record that was read. On any failure the caller's
			// record is cleared, so a failed read also wipes the key it was given.
			if (_btrStatus == BtrStatus.StatusOk)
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
		/// Deletes only after an equal-key read succeeds on keyNumber. It returns true only when
		/// both the read and DeleteLast succeed.
		/// </summary>
		public bool Delete(OBSANOUsrCtx commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.StatusOk)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// On success the buffer is copied back, so commonObject holds whatever the file returns
		/// after the insert.
		/// </summary>
		public BtrStatus Insert(ref OBSANOUsrCtx commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.StatusOk)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// The copy is taken before Exists because a failed lookup clears commonObject. Update or
		/// Insert then works from the caller's original values, not from the cleared or re-read
		/// buffer.
		/// </summary>
		public bool InsertOrUpdate(OBSANOUsrCtx commonObject, short keyNumber = 0)
		{
			OBSANOUsrCtx obsaNoUsrCtx = new OBSANOUsrCtx();
			obsaNoUsrCtx.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				return Update(ref obsaNoUsrCtx) == BtrStatus.StatusOk;
			}
			return Insert(ref obsaNoUsrCtx) == BtrStatus.StatusOk;
		}

		public BtrStatus SaveAndLockMulti(OBSANOUsrCtx commonObject, short keyNumber = 0) => Save(commonObject, keyNumber, BtrOpCode.MultiClientSafe);

		public BtrStatus SaveAndLockSingle(OBSANOUsrCtx commonObject, short keyNumber = 0) => Save(commonObject, keyNumber, BtrOpCode.SingleClientExclusive);

		public BtrStatus Update(ref OBSANOUsrCtx commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.StatusOk)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Only Normal, SingleClientExclusive and MultiClientSafe are accepted. Whether to update
		/// or insert depends on `_btrStatus` from the previous call: OK means update the current
		/// record, anything else means insert.
		/// </summary>
		private BtrStatus Save(OBSANOUsrCtx commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Normal)
		{
			if (lockType != BtrOpCode.Normal && lockType != BtrOpCode.SingleClientExclusive && lockType != BtrOpCode.MultiClientSafe)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.StatusOk)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.StatusOk)
				{
					// A lock is taken only after a successful insert; the update path takes no
					// lock.
					switch (lockType)
					{
						case BtrOpCode.SingleClientExclusive:
						{
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						}
						case BtrOpCode.MultiClientSafe:
						{
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						}
						default:
						{
							// Nothing to default
							break;
						}
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// The buffer is copied back whatever the status. If the base class reports the record as
		/// locked by others, this throws RecordLockedException instead of returning false.
		/// </summary>
		public bool LockMultiRecord(ref OBSANOUsrCtx commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.StatusOk;
		}

		/// <summary>
		/// Works like LockMultiRecord but uses the single-record lock, with the same copy-back and
		/// the same exception when the record is already locked.
		/// </summary>
		public bool LockSingleRecord(ref OBSANOUsrCtx commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.StatusOk;
		}
	}
}
