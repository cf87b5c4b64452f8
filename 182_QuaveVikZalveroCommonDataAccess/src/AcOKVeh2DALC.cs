/*
 * Moves AcOKVeh2 records between caller objects and the base class's _datFile by copying each
 * object's tRecBuffer into _datFile.Record before an operation and copying it back afterwards. The
 * Get and Step wrappers all go through ExecuteBtrieveGetOperation, GetList scans a run of records
 * by key, and the insert, update, save, delete and lock methods build on the file's current
 * position. Every operation stores its result in the shared _btrStatus field. Save and Delete
 * depend on that shared state: Save chooses between update and insert from the status left by the
 * previous call, and Delete removes whatever record Exists just positioned on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class AcOKVeh2DALC : _BaseDALC
	{
		public AcOKVeh2DALC()
			: base()
		{

		}

		#region Open/Close database file
		/// <summary>
		/// Opens the file at construction and turns a failed open into an exception: FileNotFound
		/// raises FileNotFoundException, and any other non-success status raises IOException that
		/// names the status.
		/// </summary>
		public AcOKVeh2DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus) {
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file \'" + datFileName + "\'.  LastStatus = \'" + _btrStatus.ToString() + "\'");
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The fixed integer arguments are passed unchanged to the base overload, and the
			// result is also kept in _btrStatus.
			_btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 197, 205, 209, -1, 216, 224, 228, -1);
			return _btrStatus;
		}
		#endregion

		#region Get methods

		/// <summary>
		/// Same as Get: on success the object is filled and the file is positioned on that record,
		/// and on failure the object is cleared.
		/// </summary>
		public bool Exists(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		public BtrStatus GetEqual(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Key -1 returns every record in the file using key-less GetFirst/GetNext and accepts a
		/// null commonObject. Key 0 starts at the first record at or after the object's key and
		/// collects records while AccidentNum matches after trimming and upper-casing. Any key of 1
		/// or more throws, but only once a first record has been found, so an empty result returns
		/// an empty list instead.
		/// </summary>
		public List<AcOKVeh2> GetList(AcOKVeh2 commonObject, short keyNumber)
		{
			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<AcOKVeh2> allRecords = new List<AcOKVeh2>();
			bool isFound = true;

			if (keyNumber == -1) {
				_btrStatus = base._datFile.GetFirst();
			} else {
				if (commonObject == null) {
					throw new ArgumentNullException("commonObject");
				}

				base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.Success) {
				using (AcOKVeh2 tempObject = new AcOKVeh2()) {
					// tempObject is only used for the comparison; each record added to the list is
					// a fresh copy built by GetRecordData.
					tempObject.tRecBuffer = base._datFile.Record.ValueRaw;

					switch (keyNumber) {
						case -1:
							allRecords.Add(GetRecordData());
							break;
						case 0:
							if (tempObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper()) {
								//UnitNum is optional in key0, but could still matter if it is specified.
								if ((tempObject.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.UnitNum.Trim()))) {
									isFound = false;
									// This break leaves only the switch; with isFound set to
									// false, the loop then ends after the next read, so the scan
									// stops at the first record whose non-blank UnitNum differs.
									break;
								}
								allRecords.Add(GetRecordData());
							} else {
							    isFound = false;
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				if (keyNumber == -1) {
					_btrStatus = base._datFile.GetNext();
				} else {
					_btrStatus = base._datFile.GetNext(keyNumber);
				}

				// The loop goes on only while the next read succeeds and the last record matched;
				// when it stops, _btrStatus holds the status of the final read.
				if ((_btrStatus == BtrStatus.Success) && (isFound)) {
					continue;
				}
				break;
			}

			return allRecords;
		}

		public BtrStatus GetNext(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// With no bookmark set this returns InvalidPositioning and leaves the object untouched. A
		/// failed direct read clears the object.
		/// </summary>
		public BtrStatus GoToBookMark(ref AcOKVeh2 commonObject)
		{
			if (base._datFile.BookmarkIsSet) {
				_btrStatus = base._datFile.GetDirect(base._datFile.Bookmark, base._datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success) {
					commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
			} else {
				_btrStatus = BtrStatus.InvalidPositioning;
			}
			return _btrStatus;
		}

		public BtrStatus StepFirst(ref AcOKVeh2 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref AcOKVeh2 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref AcOKVeh2 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref AcOKVeh2 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Btrv_StepPrevious, ref commonObject);
		}

        private AcOKVeh2 GetRecordData()
        {
            AcOKVeh2 tempObject = new AcOKVeh2();
            tempObject.tRecBuffer = base._datFile.Record.ValueRaw;
            return tempObject;
        }

        /// <summary>
        /// The caller's buffer is copied in first so the key values it holds drive the Equal,
        /// Greater and Less searches. On failure the object is cleared so stale data is not
        /// mistaken for a hit. An opcode not listed here leaves _btrStatus as the previous call
        /// left it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOKVeh2 commonObject, short keyNumber = 0)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation) {
				case BtrOpCode.Btrv_GetEqual:
					_btrStatus = base._datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.Btrv_GetFirst:
					_btrStatus = base._datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.Btrv_GetGreater:
					_btrStatus = base._datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.Btrv_GetGreaterOrEqual:
					_btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.Btrv_GetLast:
					_btrStatus = base._datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.Btrv_GetLess:
					_btrStatus = base._datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.Btrv_GetLessOrEqual:
					_btrStatus = base._datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.Btrv_GetNext:
					_btrStatus = base._datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.Btrv_GetPrevious:
					_btrStatus = base._datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.Btrv_StepFirst:
					_btrStatus = base._datFile.StepFirst();
					break;
				case BtrOpCode.Btrv_StepLast:
					_btrStatus = base._datFile.StepLast();
					break;
				case BtrOpCode.Btrv_StepNext:
					_btrStatus = base._datFile.StepNext();
					break;
				case BtrOpCode.Btrv_StepPrevious:
					_btrStatus = base._datFile.StepPrevious();
					break;
			}

			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion

		#region Delete methods

		/// <summary>
		/// Exists positions the file on the matching record so that DeleteLast removes it. Because
		/// Exists writes into the object, the caller's object is refilled from the file or cleared
		/// as a side effect.
		/// </summary>
		public bool Delete(AcOKVeh2 commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success) {
					return true;
				} else {
				    return false;
				}
			} else {
			    return false;
			}
		}

		#endregion

		#region Insert methods

		/// <summary>
		/// On success the object takes the buffer as it stands after the insert. On failure it
		/// keeps its own data, unlike the get methods, which clear it.
		/// </summary>
		public BtrStatus Insert(ref AcOKVeh2 commonObject)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = base._datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		public bool InsertOrUpdate(AcOKVeh2 commonObject, short keyNumber = 0)
		{
			AcOKVeh2 tempObject = new AcOKVeh2();
			// The buffer is copied before Exists because Exists overwrites or clears commonObject;
			// the update or insert must write the caller's original values. Update relies on the
			// position Exists just set.
			tempObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber)) {
				return (Update(ref tempObject) == BtrStatus.Success);
			} else {
			    return (Insert(ref tempObject) == BtrStatus.Success);
			}
		}

		#endregion

		#region Save methods

		public BtrStatus SaveAndLockMulti(AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Btrv_LockMultiGet);
		}

		public BtrStatus SaveAndLockSingle(AcOKVeh2 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Btrv_LockSingleWait);
		}

		public BtrStatus Update(ref AcOKVeh2 commonObject)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = base._datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Update or insert is chosen from _btrStatus left by the previous call, so a Get or Exists
		/// for the same key must come right before it. Any lockType other than None, LockSingleWait
		/// or LockMultiGet throws. A lock is taken only after a successful insert; the update path
		/// never locks.
		/// </summary>
		private BtrStatus Save(AcOKVeh2 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.Btrv_LockSingleWait) && (lockType != BtrOpCode.Btrv_LockMultiGet)) {
				throw new ArgumentOutOfRangeException("lockType");
			}

			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Success) {
				_btrStatus = base._datFile.UpdateRecord();
			} else {
			    _btrStatus = base._datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success) {
					switch (lockType) {
						case BtrOpCode.Btrv_LockSingleWait:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.Btrv_LockMultiGet:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		#endregion

		#region Locking methods

		public bool LockMultiRecord(ref AcOKVeh2 commonObject, short keyNumber)
		{
			// The record buffer is copied back into the object whatever the status. If
			// RecordWasLocked is set after the call, RecordLockedException is thrown instead of a
			// false return.
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = base._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			if (RecordWasLocked == true) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Success);
		}

		public bool LockSingleRecord(ref AcOKVeh2 commonObject, short keyNumber)
		{
			// Same flow as LockMultiRecord but requests a single-record lock. The buffer is copied
			// back regardless of outcome, and RecordLockedException is thrown when RecordWasLocked
			// is set.
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = base._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			if (RecordWasLocked == true) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Success);
		}
		#endregion

	}
}
