using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Access layer for Btrieve file: FINALRMS.DAT.  
	/// </summary>
	public class FINALRMSDALC : _BaseDALC
	{

		#region Constructors
		/// <summary>
		/// This constructor opens no file, so OpenFile must be called before any other method.
		/// </summary>
		public FINALRMSDALC()
			: base()
		{ }

		public FINALRMSDALC(string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			string systemId = " ") // Default to all systems
			: base()
		{
			OpenFile(datFileName:datFileName, 
				cacheTimeout: cacheTimeout,
				accessMode: accessMode, 
				enableTimestamp:enableTimestamp, 
				userId: userId, 
				systemId: systemId);
			// The base OpenFile stores its result in _btrStatus, which is read here; any open
			// failure throws, so a constructed instance always has an open file.
			switch (_btrStatus) 
			{
				case BtrStatus.Success:
					break;
					
				// A missing file is reported separately from other open failures so callers can
				// tell the two apart.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
					
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}

		}
		#endregion


		#region Public Methods

		/// <summary>Opens the file using the specified fileName and named params.</summary>
		/// <param name="datFileName">The name of the Btrieve file to open.</param>
		/// <param name="accessMode">The access type and locking behavior for this file session.  Defaults to Normal.</param>
		/// <param name="enableTimestamp">Whether to use/update the _Timestamp field at the end of the layout.</param>
		/// <param name="userId">The user_Id with which to identify the user accessing a record.  Default = " " (No filtering)</param>
		/// <param name="systemId">The system_Id with which to identify a specific system accessing a record.  Default = " " (No filtering)</param>
		/// <param name="cacheTimeout">The length of time that this specified file's records shall be cached for.  Shorter cache times will increase access frequency and slow down performance, but make data more accurate.</param>
		public BtrStatus OpenFile (string datFileName, 
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ",
			string systemId = " ")
		{
			// Struct Index => 21-byte	29-lenth	33-status
			// 4		<== Key 0	CASETYPE Char, TROOP Char, BARRACKS Char, 
			// 5		<== Key 1	MODIFIEDDATE Char, MODIFIEDTIME Char, 
			_btrStatus = OpenFile (datFileName:datFileName, 
				cacheTimeout:cacheTimeout, 
				accessMode:accessMode,
				enableTimestamp:enableTimestamp,
				userId:userId,
				systemId:systemId,
				createdDatePosition:21, 
				createdTimePosition:29, 
				createdIdPosition:33,
				createdInSystemPosition:-1,
				modifiedDatePosition:40, 
				modifiedTimePosition:48, 
				modifiedIdPosition:52, 
				modifiedInSystemPosition:-1);
			
			// The status is also kept in _btrStatus for later checks.
			return _btrStatus;
		}

		/// <summary>
		/// <para>Function to find out if a record in the Btrieve file exists.</para>
		/// Assumes keyNumber 0 (zero) and an object containing the entire key to be found.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public bool Exists(ref FINALRMS commonObject, short keyNumber = 0)
		{
			// This is a full Get, so commonObject is filled with the stored record on success and
			// cleared on failure.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>Gets the data for the specified object.  Returns TRUE/FALSE</summary>
		/// <param name="commonObject">A FINALRMS object containing enough primary key to get a full record.</param>
		/// <param name="keyNumber"></param>
		public bool Get(ref FINALRMS commonObject, short keyNumber = 0)
		{
			// Only Success counts as found; not-found and every other status give false.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		/// <summary>Gets an exact record equal to the object passed via the commonObject provided.</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetEqual(ref FINALRMS commonObject,
			short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>Gets the first record in the selected index (key).</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetFirst(ref FINALRMS commonObject, 
			short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>Gets the first record greater than the object passed via the commonObject provided.</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetGreater(ref FINALRMS commonObject, 
			short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>Gets a record greater than or equal to the object passed via the commonObject provided.</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetGreaterOrEqual(ref FINALRMS commonObject, 
			short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>Gets the last record in the selected index (key).</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetLast(ref FINALRMS commonObject, 
			short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>Gets the first record less than the object passed via the commonObject provided.</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetLess(ref FINALRMS commonObject, 
			short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>Gets a record less than or equal to the object passed via the commonObject provided.</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetLessOrEqual(ref FINALRMS commonObject, 
			short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// <para>Gets a list of FINALRMS records based on the query conditions given.</para>
		/// <para>The commonObject parameter is a reference object containing only the necessary key values to match</para> 
		/// the desired list.  When searching by multiple keys, separate runs for each key and combine the
		/// lists as necessary.  If keyNumber is -1, the commonObject parameter can and should be null.
		/// <para>Usage:</para>
		/// <para>If keyNumber is -1 (no Key defined), then we don't need a commonObject and the entire dataset will be returned.
		/// If list needs to be distinct, use the Distinct() method of the LINQ object returned for this method.</para>
		/// <para>If keyNumber == 0 ([list of columns in primary (first) key]), use the commonObject to fill in all of the required keys.</para>
		/// </summary>
		/// <param name="commonObject">Object to use for querying.  See user manual for this method for permutations available.</param>
		/// <param name="keyNumber">0-based index of the Key what to use for queries and statement.  0 = First Key; -1 = No Key/Entire Dataset.</param>
		public List<FINALRMS> GetList(FINALRMS commonObject, short keyNumber)
		{
			#region DAL
			// Verify parameters
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<FINALRMS> matchingFINALRMS = new List<FINALRMS>();
			// Set to false by the first record that fails to match, which ends the loop after the
			// current pass.
			bool allMatches = true;
			
			// Move to the proper record, if one exists.
			if (keyNumber == -1)
				_btrStatus = _datFile.GetFirst();
			else
			{
				// Keyed listing needs a search object, while key -1 does not read it at all.
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				// The search object's buffer supplies the key value, so GetGreaterOrEqual lands on
				// the first record whose key is at or after it in key order.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			
			// Records sharing a key prefix sit together in key order, so the walk stops at the
			// first record that fails to match rather than scanning the rest of the file.
			while (_btrStatus == BtrStatus.Success && allMatches)
			{
				// According to the keyNumber get all matching records
				using (FINALRMS fINALRMS = new FINALRMS())
				{
					// This copy is only used to compare key fields against the search object.
					fINALRMS.tRecBuffer = _datFile.Record.ValueRaw;
					
					switch (keyNumber)
					{
						case -1:// No Key
							matchingFINALRMS.Add(GetRecordData());
							// No need to match any values
							break;
						case 0:	// Case 0 - Key 0
							// Comparison ignores case and surrounding blanks, because key fields
							// are fixed-width and padded.
							if (fINALRMS.CaseType.Trim().ToUpper() == commonObject.CaseType.Trim().ToUpper())
							{
								// A blank Troop or Barracks in the search object matches any
								// value; a non-blank one that differs ends the walk.
								if (fINALRMS.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.Troop.Trim()))
								{
									allMatches = false;
								}
								else if (fINALRMS.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									allMatches = false;
								}
								else
								{
									matchingFINALRMS.Add(GetRecordData());
								}
							}
							else
							{
								allMatches = false;
							}
							break;
						case 1:	// Case 1 - Key 1
							if (fINALRMS.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								// A blank ModifiedTime matches any time on the requested
								// ModifiedDate.
								if (fINALRMS.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									allMatches = false;
								}
								else
								{
									matchingFINALRMS.Add(GetRecordData());
								}
							}
							else
							{
								allMatches = false;
							}
							break;

						// Key numbers above 1 throw only once a record has been read; if no record
						// is found, an empty list is returned.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				// Move to the next record, if it still matches the requirements.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext();
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}

			return matchingFINALRMS;
			#endregion

		}

		/// <summary>Gets the next record based on the criterial provided by the parameters.</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetNext(ref FINALRMS commonObject, 
			short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>Gets the prvious record based on the criterial provided by the parameters.</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetPrevious(ref FINALRMS commonObject, 
			short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>Gets the record at the currently set bookmark.  NOTE:  Bookmarks are set automatically with every database update operation.</summary>
		/// <param name="commonObject"></param>
		public BtrStatus GoToBookMark(ref FINALRMS commonObject)
		{
			// With no bookmark set, nothing is read, commonObject is left unchanged and
			// InvalidPositioning is returned.
			if (_datFile.BookmarkIsSet)
			{
				// The bookmark is reached under the key it was taken with, so that later Next and
				// Previous calls follow that key.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
					commonObject.tClearRec();
			}
			else
			{
				_btrStatus = BtrStatus.InvalidPositioning;
			}
			return _btrStatus;
		}

		/// <summary>Gets the first record, regardless of which key is used.</summary>
		/// <param name="commonObject"></param>
		public BtrStatus StepFirst(ref FINALRMS commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>Gets the last record, regardless of which key is used.</summary>
		/// <param name="commonObject"></param>
		public BtrStatus StepLast(ref FINALRMS commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>Gets the next record, regardless of which key is used.</summary>
		/// <param name="commonObject"></param>
		public BtrStatus StepNext(ref FINALRMS commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>Gets the previous record, regardless of which key is used.</summary>
		/// <param name="commonObject"></param>
		public BtrStatus StepPrevious(ref FINALRMS commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Creates a FINALRMS object filled with the current record buffer of the file.
		/// </summary>
		private FINALRMS GetRecordData()
		{
			FINALRMS fINALRMS = new FINALRMS();
			fINALRMS.tRecBuffer = _datFile.Record.ValueRaw;
			return fINALRMS;
		}

		/// <summary>
		/// <para>Executes the Btrieve Database Get Operation that is passed through and returns the record as a strong-typed, object filled with record data.</para>
		/// <para>Upon error of any kind the common object used will be "empty".</para>
		/// <para>An empty object can be verified by using the IsEmpty method.</para>
		/// <para>The user can then check the "GetLastStatus" property to find the code and description for the error that has occurred.</para>
		/// </summary>
		/// <param name="operation"></param>
		/// <param name="commonObject">The common object to store the current record's values in.</param>
		/// <param name="keyNumber">The 0-based index key order number of the index (key) to perform the operation on.  This has no influence on BtrOpCode.Bookmark.</param>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FINALRMS commonObject, short keyNumber = 0)
		{
			// Get operations read their key value from the record buffer, so it has to be loaded
			// before the call.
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
				// Step operations move by physical position and ignore keyNumber.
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
			// On any failure the object is cleared, so callers can test it for emptiness as well
			// as checking the status.
			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
		}

		/// <summary>
		/// If record exists, call will delete the record that was just retrieved (current object empty or not).
		/// Returns TRUE if data was deleted, or FALSE if not.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public bool Delete(FINALRMS commonObject, short keyNumber = 0)
		{
			// Btrieve Record exists?
			if (Exists(ref commonObject, keyNumber))
			{
				// Exists has just made this record the current one, and DeleteLast removes that
				// current record.
				_btrStatus = DeleteLast();	// Record exists in memory, so just delete it.
				// If successful, return true, otherwise return false.
				return (_btrStatus == BtrStatus.Success);
			}
			else
				return false;

		}

		/// <summary>Inserts a new record for the FINALRMS object commonObject.  Sets a bookmark for later use upon successful insert.</summary>
		/// <param name="commonObject"></param>
		public BtrStatus Insert(ref FINALRMS commonObject)
		{
			// The buffer is copied back only on success, so after a failed insert commonObject
			// still holds the caller's values.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// If successful, pull back values including possible autoincrement after insert.
			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// Performs an insert or update if a record exists.  Returns FALSE if update/insert fail.  
		/// Returns TRUE if record was successfully inserted/updated.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public bool InsertOrUpdate(FINALRMS commonObject, short keyNumber = 0)
		{
			FINALRMS temp = new FINALRMS();
			temp.tRecBuffer = commonObject.tRecBuffer;
			
			// Exists overwrites commonObject with the stored record or clears it, so the caller's
			// values are copied into temp first and temp is what gets written.
			if (Exists(ref commonObject, keyNumber))
				return Update (ref temp) == BtrStatus.Success;

			return Insert(ref temp) == BtrStatus.Success;
		}

		/// <summary>Saves to the database a FINALRMS object.</summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <description>This functions SHOULD NOT EVER BE CALLED WHILE IN A TRANSACTION.</description>
		public BtrStatus SaveAndLockMulti(FINALRMS commonObject, short keyNumber=0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.StartTransactionWithMultiPerIndex);
		}

		/// <summary>
		/// Saves to the database a FINALRMS object and locks it in single record wait mode for editing in: FINALRMS.dat.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <description>This functions SHOULD NOT EVER BE CALLED WHILE IN A TRANSACTION.</description>
		public BtrStatus SaveAndLockSingle(FINALRMS commonObject, short keyNumber=0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.StartTransactionWithSinglePerIndex);
		}

		/// <summary>Updates the current record with the data in the commonObject provided.</summary>
		/// <param name="commonObject"></param>
		public BtrStatus Update(ref FINALRMS commonObject)
		{
			// This updates whichever record the file is currently positioned on, so the record
			// must have been read just before.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			// On failure commonObject keeps the values that were passed in.
			if (_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Saves to the database a FINALRMS object and locks it in single record wait mode for editing in: FINALRMS.dat.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <param name="lockType">The type of lock to perform after a successful save.</param>
		/// <exception cref="RecordLockedException">Exception is thrown if the record attempting to be locked is already locked.</exception>
		/// <description>This functions SHOULD NOT EVER BE CALLED WHILE IN A TRANSACTION.</description>
		private BtrStatus Save(FINALRMS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if((int)lockType != -1 && 
				lockType != BtrOpCode.StartTransactionWithSinglePerIndex && 
				lockType != BtrOpCode.StartTransactionWithMultiPerIndex)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Performing an Update / Save Operation
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			// Performing an Insert / Save Operation
			{
				_btrStatus = _datFile.InsertRecord();
				// If successful, lock the inserted record.
				if (_btrStatus == BtrStatus.Success)
				{
					// Only a fresh insert is locked; the update path takes no lock, and a lockType
					// of -1 matches no case here.
					switch (lockType)
					{
						case BtrOpCode.StartTransactionWithSinglePerIndex:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.StartTransactionWithMultiPerIndex:
							LockMultiRecord(ref commonObject, keyNumber);
							break;						
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Locks a FINALRMS record into a transaction in MultiWithWait mode.
		/// </summary>
		/// <param name="commonObject"></param>
		public bool LockMultiRecord(ref FINALRMS commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject holds what the lock
			// call left in the file buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record that is already locked raises RecordLockedException instead of returning
			// false; any other failure returns false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// Locks a FINALRMS record into a transaction in SingleWithWait mode.
		/// </summary>
		/// <param name="commonObject"></param>
		public bool LockSingleRecord(ref FINALRMS commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// Same rule as the multi lock: an existing lock throws, any other failure returns
			// false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			return _btrStatus == BtrStatus.Success;
		}
		#endregion
	}
}
