using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Description of BilChrgsDALC.
	/// </summary>
	public class BilChrgsDALC : _BaseDALC
	{
		#region Constructors

		#region Default

		/// <summary>
		/// [Default Constructor] Initializes a new instance of the <see cref="BilChrgsDALC"/> class.
		/// </summary>
		public BilChrgsDALC()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BilChrgsDALC"/> class.
		/// </summary>
		/// <param name="datFileName">Name of the DAT file.</param>
		/// <param name="userId">The user id.</param>
		/// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
		/// <param name="accessMode">The type of access to the file.</param>
		/// <param name="cacheTimeout">The cache timeout.</param>
		/// <exception cref="System.IO.FileNotFoundException">Thrown if the specified DAT file doesn't exist.</exception>
		/// <exception cref="System.IO.IOException">Thrown if the file failed to open for any other reason.</exception>
		public BilChrgsDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
		                      BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			// The constructor turns any failed open into an exception, whereas the public OpenFile
			// only returns the status.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			
			switch(_btrStatus)
			{
				case BtrStatus.NoError:
					{
						break;
					}
				// A missing file gets its own exception type so callers can tell it apart from
				// other open failures.
				case BtrStatus.FileNotFound:
					{
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					}
				default:
					{
						// The raw status is put in the message because no other detail of the
						// failure is kept.
						throw new IOException("Unable to open file '" + datFileName +"'.  LastStatus = '" + _btrStatus + "'");
					}
			}
		}

		#endregion

		#endregion

		#region Externally Visible Methods

		#region OpenFile

		/// <summary>
		/// Loads and initializes a new instance of the DAT file data
		/// access object.
		/// </summary>
		/// <returns>
		/// BtrStatus.NoError
		/// </returns>
		///	<param name="datFileName">
		/// Name of the byte-aligned ANSI text (.dat) file in which the data is stored.
		/// </param>
		/// <param name="accessMode">Defines the type of access to be executed on the file.</param>
		/// <param name="cacheTimeout">Number of seconds that an individual read operation can be cached. -1 uses the default cache timeout.</param>
		/// <param name="enableTimestamp">Whether or not the database should be notified of modifications to the file.</param>
		/// <param name="userId">ID of the user, role, or process making the file request.</param>
		/// <param name="systemId">ID for the system.</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
			   int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 8, 16, 20, -1, 27, 35, 39, -1);

			return _btrStatus;
		}

		#endregion

		#region Exists

		/// <summary>
		/// Determines whether the specified common object exists.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>
		///   <c>true</c> if the specified common object exists; otherwise, <c>false</c>.
		/// </returns>
		public bool Exists(ref BilChrgs commonObject, short keyNumber = 0)
		{
			// Exists reads the record through Get, so on true the caller's object is replaced with
			// the stored record, and on false it is cleared.
			return Get(ref commonObject, keyNumber);
		}

		#endregion

		#region Get

		/// <summary>
		/// Overload that indicates success or failure directly as a boolean return value, does not require checking the return value 
		///	to determine the outcome of the Get operation.
		/// </summary>
		/// <returns>
		/// true if the Get call returns success, otherwise false and the data should not be referenced.
		/// </returns>
		public bool Get(ref BilChrgs commonObject, short keyNumber = 0)
		{
			// Every status other than NoError, not-found included, gives false, and the object has
			// then been cleared.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		/// <summary>
		/// Returns the first record of the file that is equal to the record matching 
		/// the key specified, positioning (bookmarking)
		/// the data file pointer at this record.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
		/// <param name="commonObject">Common object containing key values to seek.</param>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GetEqual(ref BilChrgs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record of the file based on the key specified, positioning (bookmarking)
		/// the data file pointer at this record.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GetFirst(ref BilChrgs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record of the file that is greater than the record matching 
        /// the key specified, positioning (bookmarking)
        /// the data file pointer at this record.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
		/// <param name="commonObject">Common object containing key values to seek.</param>
        /// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GetGreater(ref BilChrgs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record of the file that is greater than or equal to 
		/// the record matching the key specified, positioning (bookmarking)
        /// the data file pointer at this record.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
		/// <param name="commonObject">Common object containing key values to seek.</param>
        /// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GetGreaterOrEqual(ref BilChrgs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the last record of the file based on the key specified, positioning (bookmarking)
		/// the data file pointer at this record.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GetLast(ref BilChrgs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record of the file that is less than the record matching 
        /// the key specified, positioning (bookmarking)
        /// the data file pointer at this record.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
		/// <param name="commonObject">Common object containing key values to seek.</param>
        /// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GetLess(ref BilChrgs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the first record of the file that is less than or equal to the 
		/// record matching the key specified, positioning (bookmarking)
        /// the data file pointer at this record.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
		/// <param name="commonObject">Common object containing key values to seek.</param>
        /// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GetLessOrEqual(ref BilChrgs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves records from the data file matching a specified criteria and
        /// returns them to the data access object in a list.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
        ///<param name="commonObject">
		/// The value that gets returned in the list will be either starting with the first record in the file, or a key value set in this object (if keyNumber != -1)
		/// </param>
        /// <returns>
		/// A List&lt;BilChrgs&gt; object
		/// </returns>
		public List<BilChrgs> GetList(BilChrgs commonObject, short keyNumber)
		{
			// Key numbers below -1 are rejected before the file is touched. -1 lists the whole
			// file and 0 lists one bill; any other value only fails inside the loop.
			if(keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<BilChrgs> results = new List<BilChrgs>();
			bool addToResults = true;
			
			// With -1 the list covers every record, and the caller's object is neither read nor
			// required, so it may be null.
			if(keyNumber == -1)
			{
				// The full listing starts and continues on key 0, not on whatever key was last
				// used, so this read and the GetNext below must stay on the same key.
				_btrStatus = _datFile.GetFirst(0);  //-1: Get first record of active key
			}
			else
			{
				// A keyed listing needs the caller's object, because its key values set the start
				// point and its BillNumber and Seq set the stop rule.
				if(commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
			
				// The caller's record buffer supplies the key values, so the seek lands on the
				// first record at or after them under the chosen key.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			
			// The walk ends at the first status other than NoError, such as running past the last
			// record, or once a stop rule clears addToResults. A failed first read returns an
			// empty list.
			while(_btrStatus == BtrStatus.NoError && addToResults)
			{
				using(BilChrgs recordObject = new BilChrgs())
				{
					recordObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch(keyNumber)
					{
						case -1:
						{
							results.Add(GetRecordData());

							break;
						}
						case 0:
						{
                            // BillNumber is compared after trimming and upper-casing on both
                            // sides, so "a1 " matches "A1". The walk ends at the first record with
                            // a different bill number, and later records are never looked at.
                            if ((recordObject.BillNumber.Trim().ToUpper() == commonObject.BillNumber.Trim().ToUpper()))
                            {
                                // A blank Seq on the caller's object lists every charge of the
                                // bill. A non-blank Seq ends the walk at the first record whose
                                // Seq differs. For example, with bill "A1" and Seq "2", records
                                // are kept only while both still read "A1" and "2".
                                if (recordObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() 
                                       && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    addToResults = false;                                

                                    break;
                                }

								results.Add(GetRecordData());
							}
							else
							{
								addToResults = false;
							}
							break;
						}
						default:
						{
							// Any key other than -1 or 0 throws here, but only once the first read
							// has found a record. If that read fails, an empty list is returned
							// instead.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
						}
					}
				}

				// Each next read follows the same key as the opening read, so the order of the
				// listing stays consistent.
				if(keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			
			return results;
		}

		/// <summary>
		/// Returns the logically next record in the data file (for the active index, if any),
		/// based on the last read by one of the data file read operations.  If no previous read
		/// has been performed, no subsequent data will be defined and the method will return an error.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GetNext(ref BilChrgs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the logically previous record in the data file (for the active index, if any),
		/// based on the last read by one of the data file read operations.  If no previous read
		/// has been performed, no prior data will be defined and the method will return an error.
		/// </summary>
		/// <param name="keyNumber">0-n = Key number to be used to order the records.</param>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GetPrevious(ref BilChrgs commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a data file record directly based on the physical offset of the record
		/// in the data file.
		/// </summary>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus GoToBookMark(ref BilChrgs commonObject)
		{
			// With no bookmark set, PositionError is returned and neither the file nor the
			// caller's object is touched.
			if(_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if(_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
			}
			else
			{
				_btrStatus = BtrStatus.PositionError;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Changes the current record sequece position to first record in the file.  No read is performed by this method.
		/// </summary>
		/// <returns>
		/// Current BtrStatus
		/// </returns>
		public BtrStatus StepFirst(ref BilChrgs commonObject)
		{
			// Step operations move by physical position and do not use a key, so no key number is
			// passed.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Changes the current record sequece position to last record in the file.  No read is performed by this method.
		/// </summary>
		/// <returns>
		/// Current BtrStatus
		/// </returns>
		public BtrStatus StepLast(ref BilChrgs commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Changes the current record sequece position to next record in the file.  No read is performed by this method.
		/// </summary>
		/// <returns>
		/// Current BtrStatus
		/// </returns>
		public BtrStatus StepNext(ref BilChrgs commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Changes the current record sequece position to previous record in the file.  No read is performed by this method.
		/// </summary>
		/// <returns>
		/// Current BtrStatus
		/// </returns>
		public BtrStatus StepPrevious(ref BilChrgs commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion

		#region Helpers

		private BilChrgs GetRecordData()
		{
			BilChrgs recordData = new BilChrgs();
			recordData.tRecBuffer = _datFile.Record.ValueRaw;

			return recordData;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BilChrgs commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded before every operation so that Get operations seek on
			// its key values.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			switch(operation)
			{
				#region Get Operations

				case BtrOpCode.GetEqual:
				{
					_btrStatus = _datFile.GetEqual(keyNumber);

					break;
				}
				case BtrOpCode.GetFirst:
				{
					_btrStatus = _datFile.GetFirst(keyNumber);  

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
				case BtrOpCode.GetLast:
				{
					_btrStatus = _datFile.GetLast(keyNumber);  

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

				#endregion
				
				#region GetN Operations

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

				#endregion

				#region StepN Operations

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

				#endregion
			}
			
			// On success the caller's object receives the record just read. On any other status it
			// is cleared, so it never holds data from an earlier read.
			if(_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}            
			else
			{
				commonObject.tClearRec();
			}
						
			return _btrStatus;
		}

		public bool Delete(BilChrgs commonObject, short keyNumber = 0)
		{
			// The read done by Exists comes first so that DeleteLast runs with the file positioned
			// on the matched record. If no record matches, nothing is deleted and false is
			// returned.
			if(Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if(_btrStatus == BtrStatus.NoError)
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

		#endregion

		#region Insert

		/// <summary>
		/// Insert a new record in the data file.
		/// </summary>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus Insert(ref BilChrgs commonObject)
		{
			// Unlike the read operations, a failed insert leaves the caller's object as it was
			// given rather than clearing it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if(_btrStatus == BtrStatus.NoError)
			{
				// On success the caller receives the buffer as it stands after the write.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public bool InsertOrUpdate(BilChrgs commonObject, short keyNumber = 0)
		{
			// The caller's values are copied into a separate object before Exists runs, because
			// Exists overwrites or clears commonObject. Writing useObject keeps the values the
			// caller meant to save.
			BilChrgs useObject = new BilChrgs();
			useObject.tRecBuffer = commonObject.tRecBuffer;

			if(Exists(ref commonObject, keyNumber))
			{
				// The update relies on the position left by the read in Exists.
				return (Update(ref useObject) == BtrStatus.NoError);
			}
			else
			{
				return (Insert(ref useObject) == BtrStatus.NoError);
			}
		}

		#endregion

		#region Save

		/// <summary>
		/// Save or Update (write) a record in the data file.
		/// </summary>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus SaveAndLockMulti(BilChrgs commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
		}

		/// <summary>
		/// Save or Update (write) a record in the data file.
		/// </summary>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus SaveAndLockSingle(BilChrgs commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
		}

		#endregion

		#region Update

		/// <summary>
		/// Updates the current record in the data file.
		/// </summary>
		/// <returns>
		/// BtrStatus.NoError = no Btrieve errors occurred, and the record contains valid data.  Other Btrieve statuses should be handled
		/// by the caller.
		/// </returns>
		public BtrStatus Update(ref BilChrgs commonObject)
		{
			// Update writes over the current record, so a read of that record has to come first to
			// set the position.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			
			if(_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		#endregion

		#region Helpers

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method makes server requests and updates record data.")]
		private BtrStatus Save(BilChrgs commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only "no lock" (-1) and the two save-and-lock codes are accepted. Any other code
			// throws before the file is touched.
			switch(lockType)
			{
				case BtrOpCode.None:
				case BtrOpCode.SaveAndLockMulti:
				case BtrOpCode.SaveAndLockSingle:
				{
					break;
				}
				default:
				{
					throw new ArgumentOutOfRangeException("lockType");
				}
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// A NoError status left by the previous call on this instance leads to an update. Any
			// other status leads to an insert.
			if(_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if(_btrStatus == BtrStatus.NoError)
				{
					// A lock is taken only after a successful insert, and the update path takes
					// none. When a lock is taken, the returned status is the lock's status, not
					// the insert's, and a lock conflict throws RecordLockedException.
					switch(lockType)
					{
						case BtrOpCode.SaveAndLockSingle:
						{
							LockSingleRecord(ref commonObject, keyNumber);

							break;
						}
						case BtrOpCode.SaveAndLockMulti:
						{
							LockMultiRecord(ref commonObject, keyNumber);

							break;
						}
					}
				}
			}
			
			return _btrStatus;
		}

		#endregion

		#region Locking

		/// <summary>
		/// Locks record in data file for updates to the current record in the data file.  Locks for filelocktimeout or until lock released (see unlock)
		/// </summary>
		/// <param name="keyNumber">Key number to use to lock the data file for the current record (use -1 for dat we won't move the file pointer).</param>
		/// <param name="commonObject">Updated common object.</param>
		/// <remarks>
		/// WARNING: use of the following statement: lock record.  If key specified in lock is not the key used to retrieve the data,
		/// the data will no longer be consistent with the lock.  Only update operations can be performed in subsequent calls.
		/// </remarks>
		/// <returns>
        /// Current BtrStatus
		/// </returns>
		public bool LockMultiRecord(ref BilChrgs commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so the caller sees the record as it
			// stands after the lock attempt.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere is raised as RecordLockedException instead of false. Any
			// other failure just returns false.
			if(RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return (_btrStatus == BtrStatus.NoError);
			}
		}

		/// <summary>
		/// Locks record in data file for updates to the current record in the data file.  Locks for filelocktimeout or until lock released (see unlock)
		/// </summary>
		/// <param name="keyNumber">Key number to use to lock the data file for the current record (use -1 for dat we won't move the file pointer).</param>
		/// <param name="commonObject">Updated common object.</param>
		/// <remarks>
		/// WARNING: use of the following statement: lock record.  If key specified in lock is not the key used to retrieve the data,
		/// the data will no longer be consistent with the lock.  Only update operations can be performed in subsequent calls.
		/// </remarks>
		/// <returns>
		/// Current BtrStatus
		/// </returns>
		public bool LockSingleRecord(ref BilChrgs commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the status, so the caller sees the record as it
			// stands after the lock attempt.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere is raised as RecordLockedException instead of false. Any
			// other failure just returns false.
			if(RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return (_btrStatus == BtrStatus.NoError);
			}
		}

		#endregion

		#endregion
	}
}
