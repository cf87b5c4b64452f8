using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Every call stores its result in the shared _btrStatus and moves the file's current record.
	/// Save chooses between update and insert from that stored status, so the order of calls on one
	/// instance matters.
	/// </summary>
	public class StudyOptDALC : _BaseDALC
	{


		/// <summary>
		/// This constructor opens no file. Call OpenFile before any record operation.
		/// </summary>
		public StudyOptDALC ()
		{
			//Do nothing, provided for overloading purposes
		}
		#region Constructors

		///--------------------------------------------------
		/// <summary>
		/// Opens the specified DAT file.
		/// </summary>
		///--------------------------------------------------
		public StudyOptDALC (string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile records its status in _btrStatus, and the switch below reads it. If the
			// file cannot be opened, the constructor throws instead of returning an unusable
			// object.
			OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus) {
			case BtrStatus.StatusOk:
				//Do Nothing, we're good.
				break;
				case BtrStatus.FileNotFound:
				throw new FileNotFoundException ("Could not find DAT file.", datFileName);
			default:
				throw new IOException ("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString () + "'");
			}
		}
		#endregion


		#region Public Methods

		///--------------------------------------------------
		/// <summary>
		/// Opens a DAT file.
		/// </summary>
		/// <param name="datFileName">The path to the file to be opened.</param>
		/// <param name="accessMode">The file mode (Normal, READONLY, ACCELERATE,...)</param>
		/// <param name="cacheTimeout">Interval in ms before IDBase will refresh the file buffer.</param>
		/// <param name="enableTimestamp">Set to true to enable time stamping of data.</param>
		/// <param name="userId">Value will be written to the UserId field for each record operation.</param>
		/// <param name="systemId">Value will be written to the SystemId field for each record operation.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus OpenFile (string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is stored as well as returned so that callers such as the constructor can
			// inspect _btrStatus afterwards.
			_btrStatus = OpenFile (datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 119, 127, 131, -1);
			return _btrStatus;
		}
		///--------------------------------------------------
		/// <summary>
		/// Checks to see if a record exists with the specified primary key.
		/// </summary>
		/// <param name="commonObject">The object to search for (PrimaryKey field filled in).</param>
		/// <param name="keyNumber">The key level in the file to search on.</param>
		/// <returns>True on success, false on failure.</returns>
		///--------------------------------------------------
		public bool Exists (ref StudyOpt commonObject, short keyNumber = 0)
		{
			// This reads the record and does not only test for it. On a hit, commonObject is
			// overwritten with the stored record. On a miss, its whole buffer is cleared, key
			// fields included.
			return Get (ref commonObject, keyNumber);
		}


		///--------------------------------------------------
		/// <summary>
		/// Gets a record based on the specified primary key.
		/// </summary>
		/// <param name="commonObject">Object containing pre-populated key fields.</param>
		/// <param name="keyNumber">The key level in the file to search on.</param>
		/// <returns>True on success, false on failure.</returns>
		///--------------------------------------------------
		public bool Get (ref StudyOpt commonObject, short keyNumber = 0)
		{
			// Any status other than StatusOk returns false, so a missing record and an I/O failure
			// look the same here. Read _btrStatus to tell them apart.
			return GetEqual (ref commonObject, keyNumber) == BtrStatus.StatusOk;
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets a record based on the specified primary key.
		/// </summary>
		/// <param name="commonObject">Object containing pre-populated key fields.</param>
		/// <param name="keyNumber">The key level in the file to search on.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GetEqual (ref StudyOpt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the first record in the file based on the specified key.
		/// </summary>
		/// <param name="commonObject">Object that will be filled with the result of the query (if found).</param>
		/// <param name="keyNumber">The key level in the file to search on.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GetFirst (ref StudyOpt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		///--------------------------------------------------
		/// <summary>
		/// Gets the record (based on the specifed key) that is just greater than the current record (O-RG).
		/// </summary>
		/// <param name="commonObject">Object that will be filled with the result of the query (if found).</param>
		/// <param name="keyNumber">The key level in the file to search on.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GetGreater (ref StudyOpt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the first record that matches the specified key value in the commonObject parameter (or records
		/// greater than as neccesary) as defined by the specified key.
		/// </summary>
		/// <param name="commonObject">Object containing pre-populated key fields.</param>
		/// <param name="keyNumber">The key level in the file to search on.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GetGreaterOrEqual (ref StudyOpt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the last record from the file based on the specified key.
		/// </summary>
		/// <param name="commonObject">Object that will be filled with the result of the query (if found).</param>
		/// <param name="keyNumber">The key level in the file to search on.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GetLast (ref StudyOpt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the record (based on the specifed key) that is just less than the current record (O-LT).
		/// </summary>
		/// <param name="commonObject">Object that will be filled with the result of the query (if found).</param>
		/// <param name="keyNumber">The key level in the file to search on.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GetLess (ref StudyOpt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the first record that matches the specified key value in the commonObject parameter (or records
		/// less than as necessary) as defined by the specified key.
		/// </summary>
		/// <param name="commonObject">Object containing pre-populated key fields.</param>
		/// <param name="keyNumber">The key level in the file to search on.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GetLessOrEqual (ref StudyOpt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets a list of objects using the specified criteria and the primary key.
		/// </summary>
		/// <param name="commonObject">
		/// Object containing pre-populated key fields to serve as search criteria.
		/// </param>
		/// <returns>
		/// List of objects matching using the criteria specified in the commonObject
		/// parameter, filtered by the specified keyNumber. Returns an empty list if
		/// none is found.
		/// </returns>
		///--------------------------------------------------
		public List<StudyOpt> GetList (StudyOpt commonObject, short keyNumber)
		{
			// -1 means an unfiltered walk of the whole file, and values below it are rejected at
			// once. Values above 1 are rejected only inside the loop, so if no record is
			// positioned first, they return an empty list instead of throwing.
			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException ("keyNumber");
			}
			var lst = new List<StudyOpt> ();
			bool keysMatch = true;
			switch (keyNumber) {
			case -1:
				// The full-file walk ignores commonObject, so it may be null only in this case.
				_btrStatus = _datFile.GetFirst ();
				break;
			default:
				if (commonObject == null) {
					throw new ArgumentNullException ("commonObject");
				}
				// The criteria buffer is loaded first because GetGreaterOrEqual reads its key
				// fields to place the cursor at the first record at or after them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual (keyNumber);
				break;
			}

			// Records arrive in key order from the starting position, so the first record that
			// fails the criteria ends the scan. Any non-OK status, including end of file, also
			// ends it.
			while (_btrStatus == BtrStatus.StatusOk && keysMatch) {
				using (StudyOpt co = new StudyOpt ()) {
					co.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber) {
					case -1:
						lst.Add (GetRecordData ());
						break;
					// DeptState must always match. The other key fields match only when they are
					// filled in the criteria. All comparisons ignore surrounding spaces and letter
					// case, so "ca " matches "CA".
					case 0:
						//DEPT-STATE, FDID, STUDY-ID, OPTION-ID
						if (co.DeptState.Trim ().ToUpper () != commonObject.DeptState.Trim ().ToUpper ()) {
							keysMatch = false;
							break;
						}
						// A blank criteria field acts as a wildcard for that field. For example,
						// DeptState "CA" with FDID, StudyID and OptionID all blank lists every CA
						// record. Because the scan stops at the first mismatch, a blank field
						// followed by a filled one ends the list at the first record whose later
						// field differs.
						if (co.FDID.Trim ().ToUpper () != commonObject.FDID.Trim ().ToUpper () && !string.IsNullOrEmpty (commonObject.FDID.Trim ())) {
							keysMatch = false;
							break;
						}
						if (co.StudyID.Trim ().ToUpper () != commonObject.StudyID.Trim ().ToUpper () && !string.IsNullOrEmpty (commonObject.StudyID.Trim ())) {
							keysMatch = false;
							break;
						}
						if (co.OptionID.Trim ().ToUpper () != commonObject.OptionID.Trim ().ToUpper () && !string.IsNullOrEmpty (commonObject.OptionID.Trim ())) {
							keysMatch = false;
							break;
						}
						lst.Add (GetRecordData ());
						break;
					case 1:
						// Key 1 works the same way. ModifiedDate must match, and ModifiedTime is a
						// wildcard when blank.
						if (co.ModifiedDate.Trim ().ToUpper () != commonObject.ModifiedDate.Trim ().ToUpper ()) {
							keysMatch = false;
							break;
						}
						if (co.ModifiedTime.Trim ().ToUpper () != commonObject.ModifiedTime.Trim ().ToUpper () && !string.IsNullOrEmpty (commonObject.ModifiedTime.Trim ())) {
							keysMatch = false;
							break;
						}
						lst.Add (GetRecordData ());
						break;
					default:
						// This check is reached only after a record has been read, so the list
						// built so far is discarded with the exception.
						throw new ArgumentException ("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString () + "]");
					}
				}
				//keyNumber -1 is passed if we're iterating through the entire file.
				if (keyNumber == -1) {
					_btrStatus = _datFile.GetNext ();
				} else {
					// The same key number is passed again so the walk keeps the order the scan was
					// started in.
					_btrStatus = _datFile.GetNext (keyNumber);
				}
			}
			return lst;
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the first record that matches the specifed but greater than that supplied in the parameter.
		/// The record is determined by the SortOrderSetting.
		/// Keyfields are not needed
		/// </summary>
		/// <param name="commonObject">Object that will be filled with the result of the query (if found).</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GetNext (ref StudyOpt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the first record that matches the specified but less than that supplied in the parameter.
		/// The record is determined by the SortOrderSetting.
		/// Keyfields are not needed
		/// </summary>
		/// <param name="commonObject">Object that will be filled with the result of the query (if found).</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GetPrevious (ref StudyOpt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets a record using the bookmark.
		/// </summary>
		/// <param name="commonObject">The object that will be populated with the bookmark data.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus GoToBookMark (ref StudyOpt commonObject)
		{
			if (_datFile.BookmarkIsSet) {
				// The record is fetched by the stored bookmark and its key number, not by the
				// fields in commonObject.
				_btrStatus = _datFile.GetDirect (_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.StatusOk) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec ();
				}
				return _btrStatus;
			} else {
				// With no bookmark set, no file call is made, commonObject is left unchanged, and
				// Reject is reported.
				_btrStatus = BtrStatus.Reject;
				return _btrStatus;
			}
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the first record in the file.  Only the next or previous funcion calls may
		/// follow this function.
		/// </summary>
		/// <param name="commonObject">Object to save record result in.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus StepFirst (ref StudyOpt commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepFirst, ref commonObject);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the last record in the file.  Only the next or previous function calls may
		/// follow this function.
		/// </summary>
		/// <param name="commonObject">Object to save record result in.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus StepLast (ref StudyOpt commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepLast, ref commonObject);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the next record in the list.
		/// </summary>
		/// <param name="commonObject">Object to save record result in.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus StepNext (ref StudyOpt commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepNext, ref commonObject);
		}
		///--------------------------------------------------
		/// <summary>
		/// Gets the previous record in the list.
		/// </summary>
		/// <param name="commonObject">Object to save record result in.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus StepPrevious (ref StudyOpt commonObject)
		{
			return ExecuteBtrieveGetOperation (BtrOpCode.StepPrevious, ref commonObject);
		}
		#endregion
		#region Private Methods
		///--------------------------------------------------
		/// <summary>
		/// Gets a data object filled with the data in the current file record buffer (_datFile.Record.ValueRaw). 
		/// </summary>
		/// <returns>Data object.</returns>
		///--------------------------------------------------
		private StudyOpt GetRecordData ()
		{
			StudyOpt co = new StudyOpt ();
			co.tRecBuffer = _datFile.Record.ValueRaw;
			return co;
		}
		///--------------------------------------------------
		/// <summary>
		/// Performs a get operation.  If the method is successful then the record buffer in the object parameter
		/// will be updated with the contents of the Datfile.Record.RawBuffer.
		/// </summary>
		/// <param name="operation">Btrieve Op Code</param>
		/// <param name="commonObject">
		/// Object is filled with the result of the query (if any) and, if specified,
		/// contains pre-populated key fields for the GetEqual operation
		/// </param>
		/// <param name="keyNumber">
		/// OPTIONAL: The Primary Key number in the file (defaults to primary key zero)
		/// </param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		private BtrStatus ExecuteBtrieveGetOperation (BtrOpCode operation, ref StudyOpt commonObject, short keyNumber = 0)
		{
			// The buffer is loaded before every operation because the key-based gets read their
			// search values from it. The Step operations take no key number.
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
			default:
				break;
			}
			// On success, the caller receives the record just read. On any failure, its buffer is
			// blanked, so stale key values never survive a failed get.
			if (_btrStatus == BtrStatus.StatusOk) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec ();
			}
			return _btrStatus;
		}
		///--------------------------------------------------
		/// <summary>
		/// Inserts or updates a record into the physical file.  The method first checks to make certain the
		/// record exists using the specified key.  Then if it does insert else on updates.  On extended
		/// record chaining a lock (lockType parameter) is required if Lock* methods are called after the
		/// save operation.  If only the initial fixed length record buffer is being saved no locks are
		/// required.  The record will be locked by the btrieve engine only long enough to execute the insert or
		/// update command and then is released.  Once unlocked, the record is not current.  There is no guarantee
		/// that the next btrieve operation will return the record just written (if that's what is needed) so
		/// call a get method.  The saved record can be placed back into the commonObject if successful.
		/// </summary>
		/// <param name="commonObject">The Dataobject to save</param>
		/// <param name="keyNumber">OPTIONAL: Primary (0) or alternate (1-n) key, default primary key (0), parameter ignored during update</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus SaveAndLockMulti (StudyOpt commonObject, short keyNumber = 0)
		{
			// Same as SaveAndLockSingle but requests a multi-record wait lock after an insert.
			return Save (commonObject, keyNumber, BtrOpCode.WaitMultiLock);
		}
		///--------------------------------------------------
		/// <summary>
		/// Inserts or updates a record into the physical file.  The method first checks to make certain the
		/// record exists using the specified key.  Then if it does insert else on updates.  On extended
		/// record chaining a lock (lockType parameter) is required if Lock* methods are called after the
		/// save operation.  If only the initial fixed length record buffer is being saved no locks are
		/// required.  The record will be locked by the btrieve engine only long enough to execute the insert or
		/// update command and then is released.  Once unlocked, the record is not current.  There is no guarantee
		/// that the next btrieve operation will return the record just written (if that's what is needed) so
		/// call a get method.  The saved record can be placed back into the commonObject if successful.
		/// </summary>
		/// <param name="commonObject">The Dataobject to save</param>
		/// <param name="keyNumber">OPTIONAL: Primary (0) or alternate (1-n) key, default primary key (0), parameter ignored during update</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus SaveAndLockSingle (StudyOpt commonObject, short keyNumber = 0)
		{
			// Requests a single-record wait lock only when the save ends in an insert.
			return Save (commonObject, keyNumber, BtrOpCode.WaitSingleLock);
		}

		///--------------------------------------------------
		/// <summary>
		/// Deletes the current record in the physical file. The record in the commonObject parameter
		/// must be able to be located using the specified primary key. 
		/// </summary>
		/// <param name="commonObject">The object containing the Data to be deleted.</param>
		/// <param name="keyNumber">OPTIONAL: Primary (0) or alternate (1-n) key, default primary key (0)</param>
		/// <returns>True on success, false on failure.</returns>
		///--------------------------------------------------
		public bool Delete (StudyOpt commonObject, short keyNumber = 0)
		{
			// DeleteLast runs only when the lookup succeeded. A miss returns false without
			// touching the file. The lookup also rewrites or clears commonObject.
			if (Exists (ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast ();
				// A failed delete leaves its status in _btrStatus for the caller to inspect.
				if (_btrStatus == BtrStatus.StatusOk) {
					return true;
				} else {
					return false;
				}
			} else {
				return false;
			}

		}
		///--------------------------------------------------
		/// <summary>
		/// Inserts a new record into the physical file.  On success the original parameter is filled with the
		/// saved record including the B-TRIEVE assigned Bookmark.
		/// </summary>
		/// <param name="commonObject">Object to be inserted</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus Insert (ref StudyOpt commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord ();
			// Only a successful insert copies the stored record back. On failure, commonObject
			// keeps the values it was passed, unlike the get methods, which clear it.
			if (_btrStatus == BtrStatus.StatusOk) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		///--------------------------------------------------
		/// <summary>
		/// Inserts a new record if the specified object does not exist as determined by the specified key.
		/// If the object does exist, the record is updated.
		/// </summary>
		/// <param name="commonObject">The object to insert or update.</param>
		/// <param name="keyNumber">The key number to determine existence.</param>
		/// <returns>True on success, false on failure.</returns>
		///--------------------------------------------------
		public bool InsertOrUpdate (StudyOpt commonObject, short keyNumber = 0)
		{
			// The copy is taken before Exists because Exists overwrites commonObject on a hit and
			// clears it on a miss. The write must use the values the caller supplied.
			StudyOpt co = new StudyOpt ();
			co.tRecBuffer = commonObject.tRecBuffer;
			if (Exists (ref commonObject, keyNumber)) {
				return Update (ref co) == BtrStatus.StatusOk;
			} else {
				return Insert (ref co) == BtrStatus.StatusOk;
			}
		}
		///--------------------------------------------------
		/// <summary>
		/// Updates an existing record based on the specified key.  On success the final parameter is filled
		/// with the saved record.  When using extended record chaining a MultiWaitLock is required to prepare
		/// the file for update.  Call the LockMultiRecord method to get the lock then call Update.
		/// </summary>
		/// <param name="commonObject">The object to use to perform the update.</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		public BtrStatus Update (ref StudyOpt commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord ();
			// As with Insert, a failed update leaves commonObject as passed.
			if (_btrStatus == BtrStatus.StatusOk) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#region Helpers





		///--------------------------------------------------
		/// <summary>
		/// Inserts or updates a record into the physical file.  The method first checks to make certain the
		/// record exists using the specified key.  Then if it does insert else on updates.  On extended
		/// record chaining a lock (lockType parameter) is required if Lock* methods are called after the
		/// save operation.  If only the initial fixed length record buffer is being saved no locks are
		/// required.  The record will be locked by the btrieve engine only long enough to execute the insert or
		/// update command and then is released.  Once unlocked, the record is not current.  There is no guarantee
		/// that the next btrieve operation will return the record just written (if that's what is needed) so
		/// call a get method.  The saved record can be placed back into the commonObject if successful.
		/// </summary>
		/// <param name="commonObject">The Dataobject to save</param>
		/// <param name="keyNumber">OPTIONAL: Primary (0) or alternate (1-n) key, default primary key (0), parameter ignored during update</param>
		/// <param name="lockType">OPTIONAL: Enum of type BtrOpCode.WaitSingleLock or BtrOpCode.WaitMultiLock, default BtrOpCode.Undefined (value of -1). Parameter ignored during update</param>
		/// <returns>BtrStatus: The result of the operation.</returns>
		///--------------------------------------------------
		private BtrStatus Save (StudyOpt commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			// Only no lock, a single wait lock or a multi wait lock are accepted. Any other op
			// code is rejected before the file is touched.
			if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.WaitSingleLock && lockType != BtrOpCode.WaitMultiLock) {
				throw new ArgumentOutOfRangeException ("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// No lookup is made here. The choice rests on _btrStatus as left by the previous call
			// on this instance: StatusOk leads to an update, anything else to an insert.
			if (_btrStatus == BtrStatus.StatusOk) {
				_btrStatus = _datFile.UpdateRecord ();
			} else {
				_btrStatus = _datFile.InsertRecord ();
				if (_btrStatus == BtrStatus.StatusOk) {
					// A lock is requested only after a successful insert. The update path never
					// locks, and lockType is ignored there.
					switch (lockType) {
					case BtrOpCode.WaitSingleLock:
						// The lock's boolean result is not used, and the insert status is returned
						// either way. A RecordLockedException from the lock call still propagates
						// to the caller after the insert has been written.
						LockSingleRecord (ref commonObject, keyNumber);
						break;
					case BtrOpCode.WaitMultiLock:
						LockMultiRecord (ref commonObject, keyNumber);
						break;
					default:
						break;
					}
				}
			}
			return _btrStatus;
		}

		///--------------------------------------------------
		/// <summary>
		/// Locks the record for a single user.  IDBase should lock all records in the file for me but since we are doing
		/// working dumb DAT's I wrote this method to circumvent the whole thing.
		/// </summary>
		/// <param name="commonObject">An object containing the keys to find the record to lock.</param>
		/// <param name="keyNumber">The primary (0) or alternate (1-n) key.</param>
		/// <returns>True on success, false on failure.</returns>
		///--------------------------------------------------
		public bool LockMultiRecord (ref StudyOpt commonObject, short keyNumber)
		{
			// The buffer supplies the key values used to find the record to lock.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord (keyNumber);
			// The buffer is copied back whatever the status, so on failure commonObject holds
			// whatever the file call left in the buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record already held by someone else is reported by exception rather than by false.
			// Other failures return false.
			if (RecordWasLocked) {
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.", "", "", 0);
			} else {
				return _btrStatus == BtrStatus.StatusOk;
			}
		}
		///--------------------------------------------------
		/// <summary>
		/// Locks the record for a single user.  IDBase should lock all records in the file for me but since we are doing
		/// working dumb DAT's I wrote this method to circumvent the whole thing.
		/// </summary>
		/// <param name="commonObject">An object containing the keys to find the record to lock.</param>
		/// <param name="keyNumber">The primary (0) or alternate (1-n) key.</param>
		/// <returns>True on success, false on failure.</returns>
		///--------------------------------------------------
		public bool LockSingleRecord (ref StudyOpt commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord (keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// Same rule as LockMultiRecord: a lock held elsewhere throws, and any other non-OK
			// status returns false.
			if (RecordWasLocked) {
				throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.", "", "", 0);
			} else {
				return _btrStatus == BtrStatus.StatusOk;
			}
		}
		#endregion
		#endregion
	}
}
