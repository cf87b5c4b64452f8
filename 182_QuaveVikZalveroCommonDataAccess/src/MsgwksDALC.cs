/*
 * Reads and writes Msgwks records in a Btrieve-style data file by key or by physical position,
 * lists runs of matching records, and inserts, updates, deletes and locks them. Each operation
 * copies the record's raw buffer into the shared _datFile.Record, calls the file, and keeps the
 * result in the inherited _btrStatus. Later calls depend on the position and status left behind:
 * Delete relies on Exists positioning the file, and Save chooses between update and insert from
 * the previous status. Reads clear the caller's object on failure, while writes copy the buffer
 * back only on success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class MsgwksDALC : _BaseDALC
	{
        public MsgwksDALC() : base()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a bad status into an exception: FileNotFound gives
        /// FileNotFoundException, and any other status except DbNoError gives IOException with the
        /// status text.
        /// </summary>
        public MsgwksDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.DbNoError:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 195, 203, 207, -1);

			return _btrStatus;
		}

		#region Exists/Get functions

		/// <summary>
		/// Same as Get, so it also loads the stored record into commonObject or clears it, and
		/// leaves the file positioned on that record, which Delete depends on.
		/// </summary>
		public bool Exists(ref Msgwks commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref Msgwks commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.DbNoError);
		}

		public BtrStatus GetEqual(ref Msgwks commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref Msgwks commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref Msgwks commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref Msgwks commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref Msgwks commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref Msgwks commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref Msgwks commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// With keyNumber -1, returns every record in key 0 order and ignores commonObject, so it
		/// may be null only then. Otherwise commonObject's buffer seeds a GetGreaterOrEqual on that
		/// key, and the scan continues with GetNext while the key fields match, stopping at the
		/// first mismatch. All comparisons trim and ignore case. For example, key 0 with
		/// WKSConnectType "TCP" and a blank WorkstationID lists every TCP record in the run. If the
		/// first read fails, an empty list is returned, even for an unsupported key.
		/// </summary>
		public List<Msgwks> GetList(Msgwks commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Msgwks> output = new List<Msgwks>();

			Boolean matches = true;

			if (keyNumber == -1)
			{
				// Starts at the first record of key 0, because -1 is not a real key.
				_btrStatus = _datFile.GetFirst(0);
			}
			else if (ReferenceEquals(commonObject,null))
            {
				throw new ArgumentNullException("commonObject");
            }
			else
            {
				// The search values sit in the record buffer, so it must be loaded before
				// positioning.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.DbNoError && matches)
			{
				// Only this temporary wrapper is disposed, because GetRecordData builds separate
				// objects for the output list.
				using (Msgwks currentCommonObject = new Msgwks())
				{
					currentCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							// All records match
							output.Add(GetRecordData());
							break;

						case 0:
							if (currentCommonObject.WKSConnectType.Trim().ToUpper() == commonObject.WKSConnectType.Trim().ToUpper())
							{
								// A blank WorkstationID in the search object acts as a wildcard,
								// so only the connect type has to match.
								if (currentCommonObject.WorkstationID.Trim().ToUpper() != commonObject.WorkstationID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.WorkstationID.Trim()))
								{
									matches = false;
								}
								else
								{
									output.Add(GetRecordData());
								}
							}
							else
							{
								matches = false;
							}
							break;

						case 1:
							if (currentCommonObject.IPAddress.Trim().ToUpper() == commonObject.IPAddress.Trim().ToUpper())
							{
								output.Add(GetRecordData());
							}
							else
							{
								matches = false;
							}
							break;

						case 2:
							if (currentCommonObject.UnitIDRef.Trim().ToUpper() == commonObject.UnitIDRef.Trim().ToUpper())
							{
								output.Add(GetRecordData());
							}
							else
							{
								matches = false;
							}
							break;

						case 3:
							if (currentCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (currentCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									matches = false;
								}
								else
								{
									output.Add(GetRecordData());
								}
							}
							else
							{
								matches = false;
							}
							break;

						default:
							// Reached only after a record was read, so an unsupported key with an
							// empty result never throws.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}

				}

				// Stepping stays on the key used for the first positioning, so the run comes back
				// in that key's order and the first mismatch ends it.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);

				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return output;
		}

		public BtrStatus GetNext(ref Msgwks commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref Msgwks commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Rereads the record at the bookmark stored on _datFile, using the key saved with it. With
		/// no bookmark set, it returns BookmarkFailure and leaves commonObject untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref Msgwks commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.DbNoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}

			_btrStatus = BtrStatus.BookmarkFailure;
			return _btrStatus;
		}

		public BtrStatus StepFirst(ref Msgwks commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref Msgwks commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref Msgwks commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref Msgwks commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Wraps the file's current buffer in a new object that the caller owns; it is not disposed
		/// here.
		/// </summary>
		private Msgwks GetRecordData()
		{
			Msgwks currentCommonObject = new Msgwks();
			currentCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return currentCommonObject;
		}

		/// <summary>
		/// The caller's buffer is copied in first because the Get operations read their key value
		/// from it; the Step operations ignore keyNumber. An opcode not listed leaves _btrStatus as
		/// the previous call set it. Clearing the object on failure keeps callers from reading
		/// stale data.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Msgwks commonObject, short keyNumber = 0)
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
			}

			if (_btrStatus == BtrStatus.DbNoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion

		#region Insert/Update functions
		/// <summary>
		/// Exists finds the record and positions the file on it, and DeleteLast then removes that
		/// current record. commonObject is reloaded or cleared by the lookup. The method returns
		/// false both when no record matches and when the delete fails.
		/// </summary>
		public Boolean Delete(Msgwks commonObject, short keyNumber = 0)
		{
			if (this.Exists(ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast();

				if (_btrStatus == BtrStatus.DbNoError)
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
		/// On success the buffer is copied back, so the caller sees any values the file set during
		/// the insert.
		/// </summary>
		public BtrStatus Insert(ref Msgwks commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.DbNoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// The copy is taken before Exists because Exists overwrites commonObject with the stored
		/// record or clears it. The copy keeps the caller's new values for the write. An update
		/// then lands on the record Exists just positioned on.
		/// </summary>
		public Boolean InsertOrUpdate(Msgwks commonObject, short keyNumber = 0)
		{
			Msgwks tempCommonObject = new Msgwks();
			tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return ((Update(ref tempCommonObject) == BtrStatus.DbNoError));
			}

			return ((Insert(ref tempCommonObject) == BtrStatus.DbNoError));
		}

		public BtrStatus SaveAndLockMulti(Msgwks commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
		}

		public BtrStatus SaveAndLockSingle(Msgwks commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
		}

		/// <summary>
		/// There is no lookup here, so it relies on the position left by an earlier read or lock of
		/// the same record.
		/// </summary>
		public BtrStatus Update(ref Msgwks commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.DbNoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Chooses update or insert from the status left by the previous call rather than from a
		/// lookup. DbNoError means the last read found a record. A lockType whose value is -1 is
		/// also accepted. Only a successful insert is followed by a lock, and the status returned
		/// is then the lock's.
		/// </summary>
		private BtrStatus Save(Msgwks commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if ((int)lockType != -1 && lockType != BtrOpCode.SaveAndLockSingle && lockType != BtrOpCode.SaveAndLockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (_btrStatus == BtrStatus.DbNoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.DbNoError)
				{
					switch (lockType)
					{
						case BtrOpCode.SaveAndLockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.SaveAndLockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}
		#endregion

		#region Lock functions

		/// <summary>
		/// The buffer is copied back whatever the status. When the base reports a lock conflict
		/// through RecordWasLocked, this throws RecordLockedException; otherwise it returns whether
		/// the lock succeeded.
		/// </summary>
		public bool LockMultiRecord(ref Msgwks commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.DbNoError);
		}

		/// <summary>
		/// Works like LockMultiRecord but asks the file for a single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref Msgwks commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.DbNoError);
		}

		#endregion
	}
}
