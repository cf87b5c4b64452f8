using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Each call stores its outcome in _btrStatus and moves the one file position this instance
	/// holds. Save, Update and Delete depend on what ran just before them on the same instance.
	/// </summary>
	public class LogOnExpDALC : _BaseDALC {

		#region Constructors
		/// <summary>
		/// This constructor opens no file, so OpenFile has to be called before any record method.
		/// </summary>
		public LogOnExpDALC() { }
		/// <summary>
		/// Any status other than NoError after opening throws, so a constructed instance always has
		/// its file open.
		/// </summary>
		public LogOnExpDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {

			//  Open the file!
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			//  Check to see if there are any problems...
			switch (_btrStatus) {

				//  everything is ok...
				case BtrStatus.NoError:
					break;

				//  check for common problems...
				case BtrStatus.FileNotFound:
					// A missing file gets its own exception type, which carries the file name.
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				// RecordInUse and RecordManagerClosed fall through to the general IOException,
				// which carries the status in its message.
				case BtrStatus.RecordInUse:
				case BtrStatus.RecordManagerClosed:

				//  everything else...
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");

			}

		}
		#endregion Constructors

		#region DAT File methods

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId=" ", string systemId = " ") {
			// The result is kept in _btrStatus as well as returned, because the constructor reads
			// the field rather than the return value.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 12, 20, -1, -1, 51, 59, 63, -1);
			return _btrStatus;
		}
		#endregion DAT File methods


	#region Record methods
   /// <summary>
		/// Is there a match on the specified commonObject index?
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public bool Exists(ref LogOnExp commonObject, short keyNumber = 0) {
			// Exists is Get. On a hit, commonObject is reloaded with the stored record and the
			// file is positioned on it. On a miss, commonObject is cleared.
			return Get(ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Is there a match on the specified commonObject index?
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public bool Get(ref LogOnExp commonObject, short keyNumber = 0) {
			// Any status other than NoError gives false, including failures that are not a plain
			// miss.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}
		
		/// <summary>
		/// Retrieves the exact match for the specified commonObject index.
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// DuplicateKeyValue
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GetEqual(ref LogOnExp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the first record for the specified commonObject index.
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GetFirst(ref LogOnExp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the next record based on the specified commonObject index that is greater than the current value.
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GetGreater(ref LogOnExp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the exact match for the specified commonObject index, or if it doesn't exist, the next greater commonObject.
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GetGreaterOrEqual(ref LogOnExp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the last record based on the specified commonObject index.
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GetLast(ref LogOnExp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the next record based on the specified commonObject index that is less than the current value.
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GetLess(ref LogOnExp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the exact match for the specified commonObject index, or if it doesn't exist, the next lower commonObject.
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GetLessOrEqual(ref LogOnExp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a list from data providing a full collection or matches from any or all keys, depending on the keyNumber specified, using the Standard mode.
		/// </summary>
		/// <param name="commonObject">Contains the values to match.  Only non-blank or non-zero values are matched.</param>
		/// <param name="keyNumber">Positive integer of the target key (-1 is all records).</param>
		/// <returns>A collection of LogOnExp for data consumption.</returns>

		public List<LogOnExp> GetList(LogOnExp commonObject, short keyNumber) {

			// -1 means every record and any lower value is rejected here. Values above 1 are
			// caught only in the switch below.
			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			bool lIsMatch = true;
			List<LogOnExp> lReturnCollection = new List<LogOnExp>();

			// With -1, commonObject is never read and may be null. Records come back in key 0
			// order.
			if (keyNumber == -1) {

				//  Start at the first record in the file...
				//  Since we are going to berieve all records, we're going to hope that the
				//  database places them in key order...  this is much faster.
				_btrStatus = _datFile.GetFirst(0);

			} else {

				#region Null Argument checks for the required fields...
				
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
                #endregion Null Argument checks for the required fields...

                // The search values travel in the record buffer, so GetGreaterOrEqual starts at
                // the first record whose key is not lower than commonObject's.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

				//  Move to the required index...
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

			}

			// The loop ends at the first record that fails a match, as well as at the end of the
			// file. A listing therefore returns only the unbroken run of matches from the start
			// position.
			while (_btrStatus == BtrStatus.NoError && lIsMatch) {

				// lLocalData only exposes the current record's fields for the comparisons. The
				// object added to the list is built separately by GetRecordData.
				using(LogOnExp lLocalData = new LogOnExp()) {

                    //  Make sure our local property is the same as the record buffer...
                    lLocalData.tRecBuffer = _datFile.Record.ValueRaw;
				
                    switch (keyNumber) {
						//  everything...
						case -1:
							lReturnCollection.Add(GetRecordData());
							break;

						//  Key 0 specified...
						case 0:
							// LogOnId is compared even when blank, so with key 0 a blank LogOnId
							// lists only records whose LogOnId is also blank.
							if (lLocalData.LogOnId.Trim().ToUpper() != commonObject.LogOnId.Trim().ToUpper())
							{
								lIsMatch = false;
								// This break leaves only the switch, so the record is not added.
								// lIsMatch then ends the loop after the GetNext below.
								break;
							}
							// A field left blank on commonObject acts as a wildcard: "   " trims
							// to "" and is not compared. Fields that are set compare trimmed and
							// upper-cased, so "abc " matches "ABC".
							if (lLocalData.LogOnType.Trim().ToUpper() != commonObject.LogOnType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LogOnType.Trim()))
							{
								lIsMatch = false;
								break;
							}
							if (lLocalData.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
							{
								lIsMatch = false;
								break;
							}
							if (lLocalData.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
							{
								lIsMatch = false;
								break;
							}
							if (lLocalData.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
							{
								lIsMatch = false;
								break;
							}
							lReturnCollection.Add(GetRecordData());
							break;
						//  Key 1 specified...
						case 1:
							// Key 1 follows the same rule: ModifiedDate is always compared, and
							// ModifiedTime only when it is set.
							if (lLocalData.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
							{
								lIsMatch = false;
								break;
							}
							if (lLocalData.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
							{
								lIsMatch = false;
								break;
							}
							lReturnCollection.Add(GetRecordData());
							break;
				//  everything else...
				default:
					// Key numbers above 1 throw only once positioning succeeds. If
					// GetGreaterOrEqual finds nothing, the loop never runs and an empty list is
					// returned.
					throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
				}

			}  //  using !=null...

			//  A local requirement did not match, so move on and stop...
			if (!lIsMatch) {
					if (keyNumber == -1) {
				_btrStatus = _datFile.GetNext(0);
				} else {
			_btrStatus = _datFile.GetNext(keyNumber);
				}
					continue;
			}
			
			//  Move to the next record...
			if (keyNumber == -1) {
			_btrStatus = _datFile.GetNext(0);
			} else {
			_btrStatus = _datFile.GetNext(keyNumber);
			}

		}  //  while...
		// An empty file, no record at or after the search values, or a mismatch on the first
		// record all give an empty list.
		return lReturnCollection;
		}


		
		/// <summary>
		/// Retrieves the next record for the last successfully retrieved commonObject index.  The key
		/// defines just the collating order in yout next.  
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		///	</summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GetNext(ref LogOnExp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the previous record for the last successfully retrieved commonObject index.  The key
		/// defines just the collating order you are moving backwards through.  
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GetPrevious(ref LogOnExp commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record for the bookmark from the last operation that set it.
		/// Bookmarks are set any operation whose physical position is important for
		/// navigation.  This would include things that use 
		/// the GetDirect for the previous navigation (GetFirst, GetLast, etc) as well
		/// as the StepXXX operations.
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// BookmarkError
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref LogOnExp commonObject) {

			//  Is there an established bookmark?
			if (_datFile.BookmarkIsSet) {

				//  Go to where the file tells me to go...
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				// A failed jump clears commonObject, the same way the get operations do.
				if (_btrStatus == BtrStatus.NoError) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}

			} else {

				//  We don't know where to go!
				_btrStatus = BtrStatus.BookmarkError;

			}

			// Without a bookmark, BookmarkError is returned and commonObject is left as it was.
			return _btrStatus;
		}
		
		/// <summary>
		/// Retrieves the first record in physical order in the DAT file.  This DOES
		/// establish a bookmark.  
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepFirst(ref LogOnExp commonObject) {
			// Physical-order steps take no key, and 0 only fills the parameter.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		
		/// <summary>
		/// Retrieves the last record in physical order in the DAT file.  This DOES
		/// establish a bookmark.  
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepLast(ref LogOnExp commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}
		
		/// <summary>
		/// Retrieves the next record in physical order in the DAT file.  This DOES
		/// establish a bookmark.  
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepNext(ref LogOnExp commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		
		/// <summary>
		/// Retrieves the previous record in physical order in the DAT file.  This DOES
		/// establish a bookmark.  
		/// 
		/// Returns one of the following from QuaveVik.Zalvero.Common.Enumerations.BtrStatus.
		/// NoError
		/// EndOfFile
		/// KeyNotFound
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepPrevious(ref LogOnExp commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Gets the data from the record buffer and loads the return common object.
		/// 
		/// </summary>
		private LogOnExp GetRecordData() {
			LogOnExp lReturnCommonObject = new LogOnExp();
			lReturnCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return lReturnCommonObject;
		}

		/// <summary>
		/// Common method to execute get operations.
		/// </summary>
		/// <param name="operation"></param>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LogOnExp commonObject, short keyNumber=0) {

			// Key-based operations read the search key from the record buffer, so the buffer is
			// loaded from commonObject first. The Step operations ignore it.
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

			// On any failure commonObject is cleared, so a caller loses the search values it
			// passed in. Keep a copy if they are needed for a retry.
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec();
			}

			return _btrStatus;

		}

		/// <summary>
		/// Removes the appropriately properly of the specified record from persistent storage.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public bool Delete(LogOnExp commonObject, short keyNumber = 0) {
			//  can you find me one to delete?
			if (Exists(ref commonObject, keyNumber)) {
				//  Do it!
				_btrStatus = DeleteLast();
				// DeleteLast acts after Exists has positioned the file on the matching record, so
				// Exists must stay first.
				if (_btrStatus == BtrStatus.NoError) {
					return true;
				}

				return false;
			}

			// A miss returns false without deleting anything. By then Exists has already cleared
			// commonObject, which is the caller's own object.
			return false;
		}

		/// <summary>
		/// Inserts a new record into persistent storage and returns the result.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus Insert(ref LogOnExp commonObject) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// The buffer is copied back only on success, so after a failed insert commonObject
			// keeps the caller's values.
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		
		/// <summary>
		/// Either inserts or updates a record. 
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public bool InsertOrUpdate(LogOnExp commonObject, short keyNumber = 0) {
			// Exists reloads or clears commonObject, so the record to write is placed in
			// lReturnValue before that call. The update then relies on the position Exists left.
			LogOnExp lReturnValue = new LogOnExp();
			lReturnValue.tRecBuffer = commonObject.tRecBuffer;

			//  Record found, call update...
			if (Exists(ref commonObject, keyNumber)) {
				return Update(ref lReturnValue) == BtrStatus.NoError;
			}

			//  Record not found, call insert...
			return Insert(ref lReturnValue) == BtrStatus.NoError;

		}
		
		/// <summary>
		/// Saves the record based to the persistent storage with the appropriate method for the state of the Lock property, and returns a status.  The lock remains valid after the save, and will have to be cleared on the return object.  
		/// WARNING: This method should be avoided if at all possible due to concurrency issues in the database, however, it is required in certain contexts such as the CAD Console/Desktop where the access must be persistent across a GUI lifecycle.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus SaveAndLockMulti(LogOnExp commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.LockRecordMulti);
		}

		/// <summary>
		/// Saves the record based to the persistent storage with the appropriate method for the state of the Lock property, and returns a status.  The lock remains valid after the save, and will have to be cleared on the return object.  
		/// WARNING: This method should be avoided if at all possible due to concurrency issues in the database, however, it is required in certain contexts such as the CAD Console/Desktop where the access must be persistent across a GUI lifecycle.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus SaveAndLockSingle(LogOnExp commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.LockRecordSingle);
		}
		
		/// <summary>
		/// Updates the current record in persistent storage and returns the result.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns>A BtrStatus resulting from the underlying data call.</returns>
		public BtrStatus Update(ref LogOnExp commonObject) {
			// This writes to the record the file is positioned on, so a successful get for that
			// record must come first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		
		/// <summary>
		/// Saves the record to persistent storage with the appropriate method for the state of the Lock property, and returns the result.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		private BtrStatus Save(LogOnExp commonObject, short keyNumber=0, BtrOpCode lockType=BtrOpCode.Null) {

			//  Validate the lockType...
			if (lockType != BtrOpCode.Null && lockType != BtrOpCode.LockRecordSingle && lockType != BtrOpCode.LockRecordMulti) {
				// Only Null, LockRecordSingle and LockRecordMulti are accepted.
				throw new ArgumentOutOfRangeException("lockType");
			}

			//  Put data into Record Buffer...
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//  Is it in the database?
			if (_btrStatus == BtrStatus.NoError ) {
				//  Yes it is, so do an update...
				_btrStatus = _datFile.UpdateRecord(-1);
			} else {
				//  Not in database, so do an insert...
				 _btrStatus = _datFile.InsertRecord();

				//  Check for the lock...
				if (_btrStatus == BtrStatus.NoError) {
					switch(lockType) {
						case BtrOpCode.LockRecordSingle:
							// The lock call overwrites _btrStatus, so Save returns the lock's
							// status rather than the insert's. A record held elsewhere surfaces as
							// RecordLockedException. The update branch requests no lock.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockRecordMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}

			}

			return _btrStatus;
		}

		/// <summary>
		/// Gets a lock for write, but does not setup the record for edit. Use with care (e.g.: LogOns)
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public bool LockMultiRecord(ref LogOnExp commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// Unlike the get operations, the buffer is copied back whatever the status, and
			// commonObject is not cleared on failure.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is set, an exception is thrown instead of returning false.
            // Other failures return false below.
            if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// Gets a lock for write, but does not setup the record for edit. Use with care (e.g.: LogOns)
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public bool LockSingleRecord(ref LogOnExp commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as LockMultiRecord: RecordWasLocked throws, and any other failure returns
			// false.
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}

		#endregion Record methods

    }

}
