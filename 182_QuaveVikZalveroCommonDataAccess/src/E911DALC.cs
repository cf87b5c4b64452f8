using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
	public class E911DALC : _BaseDALC {
		#region Constructors
		public E911DALC() : base() { }
		public E911DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") : base() {
			// Open the DAT File...
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Construction fails rather than leaving an unopened object. FileNotFound becomes
			// FileNotFoundException, and every other non-Ok status becomes an IOException that
			// carries the status.
			switch(_btrStatus) {
				case BtrStatus.Ok:
					// Yay!  That worked, don't do anything...
					break;
				case BtrStatus.FileNotFound:
					// File wasn't found, throw an exception
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					// Any other state is a generic exception...
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		// Open a DAT File that already exists...
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
			// The status is kept in _btrStatus because the constructor reads it right after this
			// call and Save reads it later.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			return _btrStatus;
		}

		/// <summary>
		/// Not read-only: on a hit commonObject is replaced with the stored record, and on a miss
		/// it is cleared.
		/// </summary>
		public bool Exists(ref E911 commonObject, short keyNumber = 0) {
			return this.Get(ref commonObject, keyNumber);
		}

		// Get an E911 Object...
		public bool Get(ref E911 commonObject, short keyNumber = 0) {
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		// Get specific E911 Object...
		public BtrStatus GetEqual(ref E911 commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
		}
		// Get first E911 Object...
		public BtrStatus GetFirst(ref E911 commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
		}
		// Get next E911 Object greater than commonObject...
		public BtrStatus GetGreater(ref E911 commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreater, ref commonObject, keyNumber);
		}
		// Get next E911 Object greater than or equal to commonObject...
		public BtrStatus GetGreaterOrEqual(ref E911 commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreaterOrEqual, ref commonObject, keyNumber);
		}
		// Get last E911 Object...
		public BtrStatus GetLast(ref E911 commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
		}
		// Get next E911 Object less than commonObject...
		public BtrStatus GetLess(ref E911 commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLess, ref commonObject, keyNumber);
		}
		// Get next E911 Object less than or equal to commonObject...
		public BtrStatus GetLessOrEqual(ref E911 commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLessOrEqual, ref commonObject, keyNumber);
		}

		public List<E911> GetList(E911 commonObject, short keyNumber) {
			// -1 lists every record in key 0 order and ignores commonObject, which may then be
			// null. 0 lists the run of records whose Seq matches commonObject.Seq, trimmed and
			// case-insensitive, starting at the first key greater than or equal to it. Any other
			// key throws ArgumentException, but only once the first read succeeds; if that read
			// fails, an empty list is returned.
			if(keyNumber < -1) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<E911> retVal = new List<E911>();
			bool proceedWithGetNextCheck = true;
			// Setup the initial record...
			if(keyNumber == -1) {
				_btrStatus = _datFile.GetFirst(0);
			} else {
				if(commonObject == null) {
					throw new ArgumentNullException("commonObject");
				} else {
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				}
			}
			// Process and loop until any Btrieve issues stop us from proceeding...
			while(_btrStatus == BtrStatus.Ok && proceedWithGetNextCheck) {
				// A temporary E911 object to use to test for equality against the search criteria...
				using(E911 testRecord = new E911()) {
					testRecord.tRecBuffer = _datFile.Record.ValueRaw;
					// For a key of '-1', that means we want all records in order...
					switch(keyNumber) {
						case -1:
							retVal.Add(this.GetRecordData());
							break;
						case 0:
							// For a key of '0', that means we are only interested in findings ones that are "equal", start the comparison...
							if((testRecord.Seq.Trim().ToUpper() == commonObject.Seq.Trim().ToUpper()))
							{
								retVal.Add(this.GetRecordData());
							} else {
								// The first record whose Seq differs ends the list, even if later
								// records match again. For example, " ab " matches "AB" but the
								// list stops at "AC".
								proceedWithGetNextCheck = false;
							}
							break;
						default:
							// or the programmer didn't specify a valid key...
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					} // Switch...
				} // testRecord...
				// Continue until done!!!
				if(keyNumber == -1) {
					// GetNext continues on the key path the first read used, so the list keeps
					// that key's order.
					_btrStatus = _datFile.GetNext(0);
				} else {
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			} // while
			return retVal;
		}

		// Get next E911 Object for the specified criteria from the comparison commonObject...
		public BtrStatus GetNext(ref E911 commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
		}
		// Get previous E911 Object for the specified criteria from the comparison commonObject...
		public BtrStatus GetPrevious(ref E911 commonObject, short keyNumber = 0) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrevious, ref commonObject, keyNumber);
		}
		// Go to the current file pointer stored...
		public BtrStatus GoToBookMark(ref E911 commonObject) {

			// With no bookmark set, commonObject is left untouched and InvalidRecordAddress is
			// returned. A failed direct read clears commonObject.
			if(_datFile.BookmarkIsSet == true) {
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if(_btrStatus == BtrStatus.Ok) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
				return _btrStatus;
			} else {
				// No bookmark was ever set, so this is an invalid option...
				_btrStatus = BtrStatus.InvalidRecordAddress;
				return _btrStatus;
			}
		}
		// Get first incremental E911 Object...
		public BtrStatus StepFirst(ref E911 commonObject) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject);
		}
		// Get last incremental E911 Object...
		public BtrStatus StepLast(ref E911 commonObject) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject);
		}
		// Get next incremental E911 Object...
		public BtrStatus StepNext(ref E911 commonObject) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject);
		}
		// Get previous incremental E911 Object...
		public BtrStatus StepPrevious(ref E911 commonObject) {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject);
		}

		private E911 GetRecordData() {
			E911 tempRecord = new E911();
			tempRecord.tRecBuffer = _datFile.Record.ValueRaw;
			return tempRecord;
		}

		// Execute the passed in GET style operation code, and use the passed in keyNumber, along with the commonObject
		// parameter to place the current record data...
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref E911 commonObject, short keyNumber = 0) {
			// The caller's buffer is loaded first because the key-based gets take no key value of
			// their own. The step operations ignore keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation) {
				case BtrOpCode.BtrGetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.BtrGetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.BtrGetGreater:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.BtrGetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.BtrGetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.BtrGetLess:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.BtrGetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.BtrGetNext:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.BtrGetPrevious:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.BtrStepFirst:
					_btrStatus = _datFile.StepFirst();
					break;
				case BtrOpCode.BtrStepLast:
					_btrStatus = _datFile.StepLast();
					break;
				case BtrOpCode.BtrStepNext:
					_btrStatus = _datFile.StepNext();
					break;
				case BtrOpCode.BtrStepPrevious:
					_btrStatus = _datFile.StepPrevious();
					break;
			}
			// A failed get clears commonObject, so the search values are lost and a retry must set
			// them again.
			if (_btrStatus == BtrStatus.Ok) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}  else {
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		// The language of committing data is messy, there are two types of "write" functions, one type is for committing changes to existing records and the other is for writing
		// new records to the table.  This function helpts clarify the language by making the type of write obvious based on the name of the function...
		// DALC.Delete - Delete commonObject.
		// DALC.Insert - Insert a new commonObject.
		// DALC.InsertOrUpdate - Insert a new commonObject if it doesn't already exist, otherwise update it...
		// DALC.Save - I cant' seem to get away from overloaded "Save" language.
		// DALC.SaveAndLockMulti - Asks for record to be locked, Insert a new commonObject or Update existing.
		// DALC.SaveAndLockSingle - Asks for record to be locked, Insert a new commonObject or Update existing.
		// DALC.Update - Update existing commonObject..
		// 
		// And these are the lower-level jargoned commit functions from the Btrieve API.
		// 
		// BtrInsert
		// BtrUpdate
		// 

		// Delete the record in the table that has the same key as the objects...
		public bool Delete(E911 commonObject, short keyNumber = 0) {
			// Exists runs a GetEqual, which overwrites the caller's object with the stored record
			// or clears it. The result is false both when nothing matches and when the delete
			// fails, and nothing is thrown.
			if (Exists(ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok) {
					return true;
				} else {
					return false;
				}
			} else {
				return false;
			}
		}

		// Insert this new record...
		public BtrStatus Insert(ref E911 commonObject) {
			// On failure commonObject keeps its values, unlike the get operations, which clear it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if(_btrStatus == BtrStatus.Ok) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		// Combined Insert/Update function...
		public bool InsertOrUpdate(E911 commonObject, short keyNumber = 0) {
			E911 tempObject = new E911();
			// The caller's values are copied out first because Exists replaces commonObject's
			// buffer with the stored record, or clears it on a miss. Afterwards commonObject holds
			// the record as it was before the write, or is empty after an insert; tempObject holds
			// what was written.
			tempObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber)) {
				_btrStatus = Update(ref tempObject);
				return (_btrStatus == BtrStatus.Ok);
			} else {
				_btrStatus = Insert(ref tempObject);
				return (_btrStatus == BtrStatus.Ok);
			}
		}
		// SaveAndLockMulti
		public BtrStatus SaveAndLockMulti(E911 commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.BtrLockMulti);
		}
		// SaveAndLockSingle
		public BtrStatus SaveAndLockSingle(E911 commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.BtrLockSingle);
		}

		// Update the record in the DB table that has the same key as the object passed into the function...  This version does not reload updated fields after the write...
		public BtrStatus Update(ref E911 commonObject) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if(_btrStatus == BtrStatus.Ok) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		private BtrStatus Save(E911 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {

			// BtrOpCode.None means save without a lock. Any opcode other than the two lock codes
			// is rejected.
			if(lockType != BtrOpCode.None && lockType != BtrOpCode.BtrLockSingle && lockType != BtrOpCode.BtrLockMulti) {
				throw new ArgumentOutOfRangeException("lockType");
			}

			// Update the record in the DB table that has the same key as the object passed into the function...
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Insert or update is chosen from the status left by the last operation on this file,
			// not from a fresh lookup. The caller must run a get just before saving: Ok updates
			// the current record, and any other status inserts.
			if (_btrStatus == BtrStatus.Ok) {
				_btrStatus = _datFile.UpdateRecord();
			} else {
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok) {
					// Only a new insert is locked; the update branch never takes a lock. The lock
					// call overwrites _btrStatus, so the status returned is the lock's result. A
					// record held elsewhere raises RecordLockedException instead.
					switch (lockType) {
						case BtrOpCode.BtrLockSingle:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.BtrLockMulti:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}
		public bool LockMultiRecord(ref E911 commonObject, short keyNumber) {
			// The buffer is copied back whatever the status, so a failed lock can still change
			// commonObject. RecordWasLocked is checked before the return, so an in-use record
			// throws rather than returning false.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if(RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Ok;
		}
		public bool LockSingleRecord(ref E911 commonObject, short keyNumber) {
			// Same rules as LockMultiRecord: the buffer is copied back regardless, and an in-use
			// record throws.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if(RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Ok;
		}
	}
}
