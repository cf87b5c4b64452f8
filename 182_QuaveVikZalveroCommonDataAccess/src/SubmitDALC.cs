using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Wraps one Submit data file through the base's _datFile. Every operation writes its result to
	/// the shared _btrStatus and moves the shared file position, and Save decides its path from
	/// that status. Lookups, writes and locks on one instance must therefore be sequenced.
	/// </summary>
	public class SubmitDALC : _BaseDALC
	{
		#region Constructors
		/// <summary>
		/// Default constructor.  Creates a new instance of the Submit object.
		/// </summary>
		public SubmitDALC()
		{
		}

		/// <summary>
		/// Constructor which allows for an explicit file name to be set.  This constructor will
		/// automatically open the data file.
		/// </summary>
		/// <param name="datFileName">Name of the data file to be utilized.</param>
		/// <param name="userId">Optional. The Logon UserId.</param>
		/// <param name="enableTimestamp">Optional. Flag to turn on the editing tracking features.</param>
		/// <param name="accessMode">Optional. The access mode to open the file in (0:Normal 1:Read Only 2:Exclusive).</param>
		/// <param name="cacheTimeout">Optional. Value in milliseconds to search and use the cached settings. If -1 is passed in, cached settings will not be used.</param>
		/// <param name="systemId">Optional. The SystemId of the workstation that's logging in. Used to audit the Logon UserId.</param>
		public SubmitDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
					 BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			//Attempt to open the data file and return the result;
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// An instance built here is open. Status 12 becomes FileNotFoundException, and any
			// other failure becomes an IOException carrying the status. The parameterless
			// constructor opens nothing, so OpenFile must be called before use.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound_12:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}
		#endregion Constructors

		#region Public Methods
		/// <summary>
		/// This is the preferred method for opening a DAT file.  It allows the file to be opened
		/// with proper logging, timestamping, and cache information supplied.
		/// </summary>
		/// <param name="datFileName">The actual DAT file name to be opened (e.g., BUTTONS.DAT)</param>
		/// <param name="accessMode">Optional. The access mode to open the file in (0:Normal 1:Read Only 2:Exclusive).</param>
		/// <param name="cacheTimeout">Optional. Value in milliseconds to search and use the cached settings. If -1 is passed in, cached settings will not be used.</param>
		/// <param name="enableTimestamp">Optional. Flag to turn on the editing tracking features.</param>
		/// <param name="userId">Optional. The Logon UserId who is using this object.</param>
		/// <param name="systemId">Optional. The SystemId of the workstation that's logging in. Used to audit the Logon UserId.</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
							 bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The open result is kept in the shared _btrStatus as well as returned, so it is the
			// last status seen by the next operation on this instance.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
							 73, 81, 85, -1, 92, 100, 104, -1);

			return _btrStatus;
		}

		/// <summary>
		/// Simple method to determine if a record exists.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>TRUE if a record exists, FALSE otherwise.</returns>
		public bool Exists(ref Submit commonObject, short keyNumber = 0)
		{
			// Exists is not read-only: it moves the file position and overwrites or clears
			// commonObject's buffer.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the Submit object based on the user specified key path.  Uses GetEqual.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>TRUE if recoset exists.  FALSE otherwise.</returns>
		public bool Get(ref Submit commonObject, short keyNumber = 0)
		{
			BtrStatus status;

			status = GetEqual(ref commonObject, keyNumber);
			// Every non-success status collapses to false, not only a missing record. The exact
			// status stays in _btrStatus.
			return (status == BtrStatus.Success);
		}

		/// <summary>
		/// Performs Btrieve GetEqual operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetEqual(ref Submit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs Btrieve GetFirst operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetFirst(ref Submit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs Btrieve GetGreater operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetGreater(ref Submit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs Btrieve GetGreaterOrEqual operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetGreaterOrEqual(ref Submit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs Btrieve GetLast operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetLast(ref Submit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs Btrieve GetLess operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetLess(ref Submit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs Btrieve GetLessOrEqual operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetLessOrEqual(ref Submit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a generic list of QuaveVik.Zalvero.Common.Objects.Submit based on a partial Submit object comparision using the
		/// keyNumber(key path).  If keyNumber is -1, the entire DAT file will be retrieved.
		/// </summary>
		/// <param name="commonObject">QuaveVik.Zalvero.Common.Objects.Submit object to use for the search.
		/// This parameter is ignored if -1 is passed in as the keyNumber.</param>
		/// <param name="keyNumber">Btrieve Key Number to use as the key path</param>
		/// <returns>List of Submit objects</returns>
		public List<Submit> GetList(Submit commonObject, short keyNumber)
		{
			// -1 means the whole file in key-0 order with no filtering. Anything below -1 is
			// rejected before the file is touched.
			if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

			List<Submit> results = new List<Submit>();
			bool includeRecord = true;

			//Position the file cursor to the first record specified.
			if (keyNumber == -1)
			{
				// commonObject is not read on this path and may be null.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// The null check sits here because the -1 path never reads commonObject.
				if (commonObject == null) throw new ArgumentNullException("commonObject");
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// The search object's buffer supplies the starting key, so its leading key field
				// must be filled for the chosen key. The scan starts at the first record whose key
				// is at or after that value.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			//Iterate through the records until the end of the file or a filter fails.
			while (_btrStatus == BtrStatus.Success && includeRecord)
			{
				// itemToEvaluate is only used for the field tests. The listed item is built
				// separately from the file buffer.
				using (Submit itemToEvaluate = new Submit { tRecBuffer = _datFile.Record.ValueRaw })
				{
					switch (keyNumber)
					{
						case -1:
							results.Add(GetRecordData());
							break;

						case 0:
							// Both sides are trimmed and upper-cased, so padding and letter case
							// are ignored. For example, "ab12 " matches "AB12".
							if (itemToEvaluate.SubmissionId.Trim().ToUpper() == commonObject.SubmissionId.Trim().ToUpper())
							{
								results.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 1:
							if (itemToEvaluate.SubmissionType.Trim().ToUpper() == commonObject.SubmissionType.Trim().ToUpper())
							{
								// For keys 1 to 6 and 8, a secondary field left blank in
								// commonObject matches anything. A non-blank secondary field that
								// differs ends the whole scan rather than skipping one record.
								// Later records with the same leading value are then not returned.
								if (itemToEvaluate.TransactionStatus.Trim().ToUpper() != commonObject.TransactionStatus.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.TransactionStatus.Trim()))
								{
									includeRecord = false;
									// This break leaves the switch and skips the add. The loop
									// still reads one more record, then exits on includeRecord.
									break;
								}
								results.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 2:
							if (itemToEvaluate.SubmissionDate.Trim().ToUpper() == commonObject.SubmissionDate.Trim().ToUpper())
							{
								if (itemToEvaluate.SubmissionTime.Trim().ToUpper() != commonObject.SubmissionTime.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.SubmissionTime.Trim()))
								{
									includeRecord = false;
									break;
								}
								results.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 3:
							if (itemToEvaluate.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
							{
								if (itemToEvaluate.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
								{
									includeRecord = false;
									break;
								}
								results.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 4:
							if (itemToEvaluate.Casenumber.Trim().ToUpper() == commonObject.Casenumber.Trim().ToUpper())
							{
								if (itemToEvaluate.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
								{
									includeRecord = false;
									break;
								}
								if (itemToEvaluate.SubmissionType.Trim().ToUpper() != commonObject.SubmissionType.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.SubmissionType.Trim()))
								{
									includeRecord = false;
									break;
								}
								if (itemToEvaluate.TransactionType.Trim().ToUpper() != commonObject.TransactionType.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.TransactionType.Trim()))
								{
									includeRecord = false;
									break;
								}
								results.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 5:
							if (itemToEvaluate.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								if (itemToEvaluate.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									includeRecord = false;
									break;
								}
								if (itemToEvaluate.SubmissionType.Trim().ToUpper() != commonObject.SubmissionType.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.SubmissionType.Trim()))
								{
									includeRecord = false;
									break;
								}
								if (itemToEvaluate.TransactionStatus.Trim().ToUpper() != commonObject.TransactionStatus.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.TransactionStatus.Trim()))
								{
									includeRecord = false;
									break;
								}
								results.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 6:
							if (itemToEvaluate.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								if (itemToEvaluate.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									includeRecord = false;
									break;
								}
								if (itemToEvaluate.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
								{
									includeRecord = false;
									break;
								}
								if (itemToEvaluate.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
								{
									includeRecord = false;
									break;
								}
								results.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 7:
							if (itemToEvaluate.StateTransactionID.Trim().ToUpper() == commonObject.StateTransactionID.Trim().ToUpper())
							{
								results.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						case 8:
							if (itemToEvaluate.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (itemToEvaluate.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									includeRecord = false;
									break;
								}
								results.Add(GetRecordData());
							}
							else
							{
								includeRecord = false;
							}
							break;

						default:
							// An unsupported key number is only detected once a record has been
							// read. If positioning fails first, an empty list comes back with no
							// exception.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				//Get the next record in the file.
				if (keyNumber == -1)
				{
					// Key -1 walks key 0 so the order stays consistent with the GetFirst(0) start.
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			} //while(status == success)

			// An empty list results both when nothing matches and when positioning fails; the
			// cause remains in _btrStatus.
			return results;
		}

		/// <summary>
		/// Performs Btrieve GetNext operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetNext(ref Submit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs Btrieve GetPrev operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetPrevious(ref Submit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record represented by the current selection.
		/// </summary>
		/// <param name="commonObject">Submit - Common object which holds the record data.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GoToBookMark(ref Submit commonObject)
		{
			//ensure that it's valid (and not empty)
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}

				return _btrStatus;
			}
			
			// With no bookmark set, status 43 is returned and commonObject is left untouched. A
			// failed GetDirect, by contrast, clears it.
			_btrStatus = BtrStatus.CurrencyError_43;
			return _btrStatus;
		}

		/// <summary>
		/// Performs Btrieve StepFirst operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepFirst(ref Submit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		/// Performs Btrieve StepLast operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepLast(ref Submit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// Performs Btrieve StepNext operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepNext(ref Submit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		/// Performs Btrieve StepPrevious operation.
		/// </summary>
		/// <param name="commonObject">Submit - Common object to search against.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepPrevious(ref Submit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		#endregion Public Methods

		#region Private Methods
		/// <summary>
		/// Copies the RecordBuffer from the Database.BaseDATFile into the parent commonObject.
		/// </summary>
		/// <returns>Submit</returns>
		private Submit GetRecordData()
		{
			Submit commonObject = new Submit();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		/// Executes the Btrieve operation specified while also copying back the resulting RecordBuffer (if successful).
		/// </summary>
		/// <param name="operation">BtrOperation - Type of Btrieve operation to perform.</param>
		/// <param name="commonObject">Submit - Common object to perform search against.</param>
		/// <param name="keyNumber">Short - The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>BtrStatus</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Submit commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because the keyed gets read their search value
			// from it.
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
				// Step operations move in physical record order and ignore keyNumber.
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
			// On failure the buffer is cleared so the caller never sees a stale or partial record
			// as if it had been found.
			if (_btrStatus == BtrStatus.Success)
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

		#region Insert
		/// <summary>
		/// Deletes the data record associated with the given Submit object.
		/// </summary>
		/// <param name="commonObject">Submit object to use for the search.</param>
		/// <param name="keyNumber">The numerical key path that should be use to search against.
		/// Numbers are zero-based.</param>
		/// <returns>TRUE if record was deleted.  FALSE otherwise.</returns>
		public bool Delete(Submit commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				// DeleteLast acts on the record made current by the GetEqual inside Exists, so the
				// lookup must come first and use the same key. Exists also overwrites
				// commonObject's buffer with the stored record, or clears it when nothing matches.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}
				return false;
			}

			return false;
		}

		/// <summary>
		/// Inserts the given record into the data file.
		/// </summary>
		/// <param name="commonObject">Submit - The Common Object to use when searching.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus Insert(ref Submit commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				// On success the buffer is copied back so the caller holds the record as the file
				// layer returned it.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Attempts to insert or update a record based on the incoming record object.
		/// The routine will first determine if the record exists. If it exists, an update is performed.
		/// If the record does not exist, an insert takes place.
		/// </summary>
		/// <param name="commonObject">Submit - The common object which represents the record.</param>
		/// <param name="keyNumber">short - The key number (path) of the key with which to decide if a
		/// record already exists (use GetEqual with that key number). The default is key 0 which should
		/// be the primary/unique key for the communications.</param>
		/// <returns>TRUE if the update or insert succeeded.  FALSE otherwise.</returns>
		public bool InsertOrUpdate(Submit commonObject, short keyNumber = 0)
		{
			Submit localCommonObject = new Submit();
			// The caller's buffer is copied before the lookup because Exists overwrites
			// commonObject with the stored record on a hit and clears it on a miss. The copy is
			// the only place the caller's new values survive. Afterwards the caller's object holds
			// the stored record or an empty one, not what was passed in.
			localCommonObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				// Update writes to the record made current by the GetEqual inside Exists, so
				// nothing may reposition the file between the lookup and this call.
				return (Update(ref localCommonObject) == BtrStatus.Success);
			}

			return (Insert(ref localCommonObject) == BtrStatus.Success);
		}

		/// <summary>
		/// saveAndLockMulti will update the record if the last operation succeeded or insert it otherwise, but will only
		/// lock a record if an insert was necessary.  This ensures the file remains open for any other
		/// changes that need to be applied while also allowing for the end user to edit this record in
		/// a multi-user setup.  This can be used for interface programs and for field editing.
		/// </summary>
		/// <param name="commonObject">Submit object which represents the data record to be saved.</param>
		/// <param name="keyNumber">short - The key number (path) of the key used to lock the record.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus SaveAndLockMulti(Submit commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>
		/// saveAndLockSingle will update the record if the last operation succeeded or insert it otherwise, but will only
		/// lock a record if an insert was necessary.  This ensures the file remains open for any other
		/// changes that need to be applied while also allowing for the end user to edit this record in
		/// a multi-user setup.  This can be used for interface programs and for field editing.
		/// </summary>
		/// <param name="commonObject">Submit object which represents the data record to be saved.</param>
		/// <param name="keyNumber">short - The key number (path) of the key used to lock the record.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus SaveAndLockSingle(Submit commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}
		#endregion

		#region Update
		/// <summary>
		/// Updates the current data record with the record specified.
		/// </summary>
		/// <param name="commonObject">Submit - The Common Object to use when searching.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus Update(ref Submit commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				// On failure the caller's buffer is left as passed in, so the intended values can
				// be retried.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
            
			return _btrStatus;
		}
		#endregion

		#region Insert, Update, Lock
		/// <summary>
		/// Updates the current record if the last operation succeeded, otherwise inserts the record specified.
		/// After a successful insert the record is locked according to the lock type specified.
		/// </summary>
		/// <param name="commonObject">Submit - The common object which represents the record.</param>
		/// <param name="keyNumber">short - The key number (path) of the key used to lock the record.</param>
		/// <param name="lockType">The type of lock (-1, 200, 400). -1 Means no lock, 200 Means LockSingleRecord, 400 Means LockMultiRecord</param>
		/// <returns>BtrStatus</returns>
		private BtrStatus Save(Submit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
		{
			// Only these three lock codes are accepted. The check runs before the buffer is
			// touched, so a bad value changes no state.
			if (lockType != BtrOpCode.NoLock && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update versus insert is chosen from the status of whatever operation ran last on
			// this instance, not from a lookup here. Call this straight after a Get on the same
			// record, because any other call in between can change which path is taken.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// Only a fresh insert is locked; the update path never takes a lock. The lock
					// result is not checked here, so Save returns the lock status in place of the
					// insert status. A RecordLockedException from the lock methods propagates out
					// of Save.
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Locks the given record with a multiple record lock.
		/// </summary>
		/// <param name="commonObject">Submit - The common object which represents the record.</param>
		/// <param name="keyNumber">short - The key number (path) used to find the record.</param>
		/// <returns>TRUE if the record was locked.  FALSE otherwise.</returns>
		public bool LockMultiRecord(ref Submit commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back even when the lock fails, so commonObject reflects
			// whatever the file layer left in the record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// When RecordWasLocked is set, this throws RecordLockedException instead of returning
			// false. A false return therefore means some other non-success status.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}

		/// <summary>
		/// Locks the given record with a single record lock.
		/// </summary>
		/// <param name="commonObject">Submit - The common object which represents the record.</param>
		/// <param name="keyNumber">short - The key number (path) used to find the record.</param>
		/// <returns>TRUE if the record was locked.  FALSE otherwise.</returns>
		public bool LockSingleRecord(ref Submit commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back even when the lock fails, so commonObject reflects
			// whatever the file layer left in the record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// When RecordWasLocked is set, this throws RecordLockedException instead of returning
			// false. A false return therefore means some other non-success status.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}
		#endregion
	}
}
