/*
 * Reads and writes LOGON records in a Btrieve DAT file through the `_datFile` handle and
 * `_btrStatus` field inherited from _BaseDALC. Each read copies the caller's LOGON record buffer
 * into `_datFile.Record` and runs one positioning operation. It then copies the found record back,
 * or clears the object when the read fails. Every method overwrites `_btrStatus` and moves the
 * file position, so call order matters: Delete removes the record that Exists just found, and Save
 * picks update or insert from whatever status the previous call left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess {
	public class LOGONDALC : _BaseDALC {
		/// <summary>
		/// Key numbers 0 and 1 as used by GetList to decide which fields a record must share with
		/// the search object.
		/// </summary>
		private enum Indexes : short { LogonId, ModifiedTime }
		public LOGONDALC() {
		}

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception: a missing file raises
		/// FileNotFoundException, and any other non-OK status raises IOException naming that
		/// status.
		/// </summary>
		public LOGONDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.NormalAcceleratedReadOnly, int cacheTimeout = -1, string systemId = " ") {
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus) {
				case BtrStatus.OK:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Stores the open status in `_btrStatus` as well as returning it; the constructor's switch
		/// reads that field.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.NormalAcceleratedReadOnly, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 46, 54, 58, -1);
			return _btrStatus;
		}

		// GET methods
		public bool Exists(ref LOGON commonObject, short keyNumber = 0) {
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a single record query based on an existing LOGON object and sets the LOGON object to the result of the query.  Will return false if there are no results or there is an error.
		/// </summary>
		/// <param name="commonObject">LOGON object whose key will be used for the query.</param>
		/// <param name="keyNumber">The number of the key to use for the query.</param>
		/// <returns>Whether or not the Btrieve query returned a record.</returns>
		public bool Get(ref LOGON commonObject, short keyNumber = 0) {
			return this.GetEqual(ref commonObject, keyNumber) == 0;
		}

		public BtrStatus GetEqual(ref LOGON commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref LOGON commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref LOGON commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref LOGON commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreatOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref LOGON commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref LOGON commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref LOGON commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// keyNumber -1 walks every record from GetFirst; 0 or 1 starts at the first key greater
		/// than or equal to commonObject and stops at the first record that no longer matches.
		/// Below -1 throws at once; 2 or more throws ArgumentException only if the starting search
		/// finds a record, otherwise an empty list is returned.
		/// </summary>
		public List<LOGON> GetList(LOGON commonObject, short keyNumber) {

			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<LOGON> rtnObjectList = new List<LOGON>();
			bool addToList = true;

			var progressAllKey = keyNumber == -1;

			if (progressAllKey) _btrStatus = _datFile.GetFirst();
			else {
				//
				// A null commonObject should only be allowable in the "progress all records" scenario
				if (commonObject == null) 
					throw new ArgumentNullException("commonObject");

				// Seeds the key search with the caller's field values.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Ends on any non-OK status, such as running off the end of the key, or on the first
			// non-matching record.
			while (_btrStatus == BtrStatus.OK && addToList) {

				// currentRecord is only used to compare fields; the list receives a separate
				// object from GetRecordData.
				using (var currentRecord = new LOGON()) {

					currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber) {

						//
						// Progress all records.
						case -1:
							rtnObjectList.Add(this.GetRecordData());
							break;

						case (short)Indexes.LogonId:

							// Comparison ignores case and surrounding spaces, so a stored "abc "
							// matches a search for "ABC".
							if (currentRecord.LogOnID.Trim().ToUpper() == commonObject.LogOnID.Trim().ToUpper())
								rtnObjectList.Add(this.GetRecordData());
							else addToList = false;

							break;

						// The date must match; a blank search time accepts any time on that date,
						// otherwise the time must match too. With date D and a blank time, every
						// record dated D is collected until the index reaches another date.
						case (short)Indexes.ModifiedTime:

							//
							// Check the modified date first
							if (currentRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()) {

								//
								// An empty source time should search the entire day
								if (currentRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
									addToList = false;
								else rtnObjectList.Add(this.GetRecordData());

							} else addToList = false;

							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					} //switch (keyNumber)
				} //using (LOGON currentRecord = new LOGON())
		
				// The unkeyed walk continues unkeyed; keyed walks follow the same index they
				// started on.
				if (progressAllKey) _btrStatus = _datFile.GetNext();
				else _btrStatus = _datFile.GetNext(keyNumber);
			} //while (_btrStatus == BtrStatus.OK && addToList)

			return rtnObjectList;

		} //public List<LOGON> GetList()

		public BtrStatus GetNext(ref LOGON commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref LOGON commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Without a bookmark, returns NotSupported and leaves commonObject untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref LOGON commonObject) {
			if (_datFile.BookmarkIsSet) {
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.OK) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else commonObject.tClearRec();
			} else _btrStatus = BtrStatus.NotSupported;

			return _btrStatus;
		}

		/// <summary>
		/// Step operations take no key number; their cases in ExecuteBtrieveGetOperation call the
		/// file without one.
		/// </summary>
		public BtrStatus StepFirst(ref LOGON commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref LOGON commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref LOGON commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref LOGON commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private LOGON GetRecordData() {
			var rtnObject = new LOGON();
			rtnObject.tRecBuffer = _datFile.Record.ValueRaw;
			return rtnObject;
		}

		/// <summary>
		/// Shared by every public Get and Step method, so the copy-in, copy-back and clear rules
		/// below hold for all of them.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LOGON commonObject, short keyNumber = 0) {

			// Copied in first so keyed operations search from the caller's key values.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation) {
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreatOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLessThan:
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
			
			// Clearing on failure means a caller never reads a record left over from an earlier
			// call.
			if (_btrStatus == BtrStatus.OK) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else commonObject.tClearRec();

			return _btrStatus;
		}

		/// <summary>
		/// Exists replaces the caller's buffer with the stored record or clears it. DeleteLast then
		/// acts on the record just found. Returns false if the lookup or the delete fails.
		/// </summary>
		public bool Delete(LOGON commonObject, short keyNumber = 0) {
			if (Exists(ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.OK) return true;
				else return false;
			} else {
				return false;
			}
		}

		/// INSERT methods
		public BtrStatus Insert(ref LOGON commonObject) {
			// The buffer is copied back only after a successful insert.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.OK) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		} 

		/// INSERTORUPDATE methods
		public bool InsertOrUpdate(LOGON commonObject, short keyNumber = 0) {
			// tempObject gets the caller's buffer before Exists runs, because Exists replaces or
			// clears commonObject's buffer. Update or Insert then writes tempObject.
			LOGON tempObject = new LOGON(); 
			tempObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber)) {
				return Update(ref tempObject) == BtrStatus.OK;
			} else {
				return Insert(ref tempObject) == BtrStatus.OK;
			}
		}

		/// Save methods
		public BtrStatus SaveAndLockMulti(LOGON commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.GetDirectWAIT);
		}

		/// <summary>
		/// Same as SaveAndLockMulti but takes a single-record lock.
		/// </summary>
		public BtrStatus SaveAndLockSingle(LOGON commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.GetDirectWL);
		}

		/// Update methods
		public BtrStatus Update(ref LOGON commonObject) {
			// Sends the caller's buffer to UpdateRecord and copies the result back only when the
			// status is OK.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.OK) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		/// <summary>
		/// BtrOpCode.None means no lock. Otherwise only GetDirectWL and GetDirectWAIT are
		/// accepted.
		/// </summary>
		private BtrStatus Save(LOGON commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {

			if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetDirectWL) && (lockType != BtrOpCode.GetDirectWAIT))
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The branch depends on `_btrStatus` left by the previous call. After a successful Get
			// the record is updated; after a failed lookup it is inserted. Only a successful
			// insert goes on to lock.
			if (_btrStatus == BtrStatus.OK) _btrStatus = _datFile.UpdateRecord(-1);
			else {
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.OK) {
					switch (lockType) {
						case BtrOpCode.GetDirectWL: LockSingleRecord(ref commonObject, keyNumber); break;
						case BtrOpCode.GetDirectWAIT: LockMultiRecord(ref commonObject, keyNumber); break;
						default: break;
					}
				}
			}
			return _btrStatus;
		}

		// LOCK methods
		public bool LockMultiRecord(ref LOGON commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.OK;
		}

		/// <summary>
		/// Single-record counterpart of LockMultiRecord, with the same copy-back and exception
		/// rules.
		/// </summary>
		public bool LockSingleRecord(ref LOGON commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.OK;
		}
	}
}
