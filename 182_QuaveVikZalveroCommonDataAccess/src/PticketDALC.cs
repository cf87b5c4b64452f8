using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// This class provides Data Access Methods for the 'Parking Ticket' data file
	/// </summary>
	public class PticketDALC : _BaseDALC
	{
		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public PticketDALC()
        {
		}

		/// <summary>
		/// Alternate Class Constructor (implicitly opens the default path and datfilename combination with the specified user and station identifiers)
		/// </summary>
		/// <param name="datFileName">The name of the .DAT file to access</param>
		/// <param name="userId">User identifier (optional, defaults to ' ')</param>
		/// <param name="enableTimestamp">Whether or not to update the .DAT file's timestamp on update (optional, defaults to true)</param>
		/// <param name="accessMode">Access mode under which the .DAT file should be opened (optional, defaults to Normal)</param>
		/// <param name="cacheTimeout">The amount of time to store the file for in the cache in seconds. Use -1 to use the default cache timeout. (optional, defaults to -1)</param>
		/// <param name="systemId">The System identifier to operate on (optional, defaults to ' ', which is the default system identifier)</param>
		public PticketDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile leaves its result in _btrStatus, so a non-Ok status here becomes an
			// exception and a half-opened instance is never returned. FileNotFound gets its own
			// exception type so callers can tell a missing file from any other open failure.
			OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch( _btrStatus )
			{
				case BtrStatus.Ok:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException( "Could not find DAT file.", datFileName );
				default:
					throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" );
			}
		}

        /// <summary>
        /// Opens the specified file with the specified username and optional cache timeout
        /// (NOTE: can only be called once and must be called after constructor if the 
        /// parameterized constructor is not used)
        /// </summary>
        /// <param name="datFileName">The name of the .DAT file to access</param>
        /// <param name="userId">User identifier (optional, defaults to ' ')</param>
        /// <param name="enableTimestamp">Whether or not to update the .DAT file's timestamp on update (optional, defaults to true)</param>
        /// <param name="accessMode">Access mode under which the .DAT file should be opened (optional, defaults to Normal)</param>
        /// <param name="cacheTimeout">The amount of time to store the file for in the cache in seconds. Use -1 to use the default cache timeout. (optional, defaults to -1)</param>
        /// <param name="systemId">The System identifier to operate on (optional, defaults to ' ', which is the default system identifier)</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
			// The status is kept in _btrStatus as well as returned. Save later branches on that
			// field, so the last call made on this instance affects what Save does.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
			,688
			,696
			,700
			,-1
			,707
			,715
			,719
			,-1
			);
			return _btrStatus;
		}
        /// <summary>
        /// Checks if a 'Parking Ticket' record exists that matches the specified key value
        /// </summary>
        /// <param name="commonObject">Will contain the record data when method exits.</param>
        /// <returns>true or false</returns>
        /// 
        public bool Exists(ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
			// This is not a read-only check. On success commonObject's buffer is replaced by the
			// stored record, and on failure it is cleared. It also leaves the file positioned on
			// the match, which Delete and InsertOrUpdate rely on.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Tries to retrieve record that matches the specified key
		/// </summary>
		/// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>True when record is found.</returns>
        public bool Get(ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
			return ( GetEqual( ref commonObject, keyNumber) == BtrStatus.Ok );
		}
		/// <summary>
		/// Retrieves record that matches the specified key
		/// </summary>
        /// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
		public BtrStatus GetEqual( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Retrieves first record that matches the specified key
        /// </summary>
        /// <param name="commonObject">Will contain the record data when method exits.</param>
        /// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
        public BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

		/// <summary>
		/// Retrieves first record that is greater than the specified key direction
		/// </summary>
		/// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
		public BtrStatus GetGreater( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Retrieves first record that is greater than or equal to the specified key value
		/// </summary>
		/// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>

		public BtrStatus GetGreaterOrEqual( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
        /// <summary>
        /// Retrieves last record that matches the specified key
        /// </summary>
        /// <param name="commonObject">Will contain the record data when method exits.</param>
        /// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
        public BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
		/// <summary>
		/// Retrieves first record that is less than the specified key value
		/// </summary>
		/// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>

		public BtrStatus GetLess( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Retrieves first record that is less than or equal to the specified key value
		/// </summary>
		/// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>

		public BtrStatus GetLessOrEqual( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
        /// <summary>
        /// Retrieves a list of 'Parking Ticket' records that match the specified criteria.
        /// Supply zero (0) for keyNumber to check each field manually or -1 to return all records.
        /// </summary>
        /// <param name="commonObject">The data used to populate the list.  This is used to generate the key based on the keyNumber parameter and to manually check each field.</param>
        /// <param name="keyNumber">Identifies the key to match on.  Use passive key checking or supply 0 to manually check fields, or supply -1 to retrieve all records.</param>
        /// <returns>Returns a possibly empty collection of QuaveVik.Zalvero.Common.Objects.Pticket.</returns>
        public List<QuaveVik.Zalvero.Common.Objects.Pticket> GetList( QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber )
        {
            // -1 (all records) is the lowest value allowed. Values above 7 are not rejected here.
            // They only throw in the switch below, and only if the first fetch returns Ok, so on
            // an empty file or with no record at or after the key they return an empty list.
            if ( keyNumber < -1) throw new ArgumentOutOfRangeException( "keyNumber" );
			
			List<QuaveVik.Zalvero.Common.Objects.Pticket> result = new List<QuaveVik.Zalvero.Common.Objects.Pticket>();
			bool addRecord = true;
            
            // Requirement: Pre-populate buffer in order to set positioning before retrieving records    
            if ( keyNumber == -1)
			{
				// Listing everything walks key 0 from its first entry. The GetNext calls further
				// down must stay on key 0 to keep the same order.
				_btrStatus = _datFile.GetFirst( 0 );
			}
			else
			{
				// commonObject may be null only for -1. Every other key reads its fields to seed
				// the position and to compare records.
				if ( commonObject == null ) throw new ArgumentNullException( "commonObject" );
				
				// The caller's buffer holds the key values, and GetGreaterOrEqual starts at the
				// first record whose key is not below them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
			}

            // Requirement: For each record matching conditional logic, add a new corresponding Pticket object to the list.
			while (_btrStatus == BtrStatus.Ok && addRecord)
			{
				using(Pticket record = new Pticket())
				{
					// This is a separate copy of the current buffer, used only for the field
					// comparisons below.
					record.tRecBuffer = _datFile.Record.ValueRaw;

                    // Fields match after trimming and upper-casing on both sides, so " ab12 "
                    // matches "AB12". The first record that fails the leading field ends the scan,
                    // because later records on the same key cannot match again.
                    switch( keyNumber )
					{
						case -1:
							{
								result.Add(GetRecordData());
							}	
							break;
						case 0:
							// For this key the list holds every record whose TicketNum equals the
							// caller's, in key order.
							if (record.TicketNum.Trim().ToUpper() == commonObject.TicketNum.Trim().ToUpper())
							{
								{
									result.Add(GetRecordData());
								}
							}
							else
							{
								// Exit the while loop as key has changed (records are returned sorted by key)
								addRecord = false;
							}
							break;
						case 1:
							if (record.IssueDate.Trim().ToUpper() == commonObject.IssueDate.Trim().ToUpper())
							{
								{
									result.Add(GetRecordData());
								}
							}
							else
							{
								// Exit the while loop as key has changed (records are returned sorted by key)
								addRecord = false;
							}
							break;
						// With a blank RegNum, every record sharing the RegState is listed. With a
						// RegNum given, the first record in the state whose RegNum differs ends
						// the whole scan rather than being skipped. Only the records before that
						// point are returned.
						case 2:
							// Requirement: If a regnum has been supplied, regnum logic should be checked as well as regstate logic.
							if (record.RegState.Trim().ToUpper() == commonObject.RegState.Trim().ToUpper())
							{
								// If a regnum has been supplied, match on regnum
								if ( (record.RegNum.Trim().ToUpper() != commonObject.RegNum.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.RegNum.Trim()) )
								{
									addRecord = false;
								}
								else
								{
									{
										result.Add(GetRecordData());
									}
								}
							}
							else
							{
								// Exit the while loop as key has changed (records are returned sorted by key)
								addRecord = false;
							}
							break;
						case 3:
							if (record.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
							{
								{
									result.Add(GetRecordData());
								}
							}
							else
							{
								// Exit the while loop as key has changed (records are returned sorted by key)
								addRecord = false;
							}
							break;
						// With a blank IssueDate, every record with the LastName is listed.
						// Otherwise the first record under that name with a different IssueDate
						// ends the scan.
						case 4:
							// Requirement: If an issuedate has been supplied, issuedate logic should be checked as well as lastname logic.
							if (record.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
							{
								// If an issuedate has been supplied, match on issuedate
								if ( record.IssueDate.Trim().ToUpper() != commonObject.IssueDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.IssueDate.Trim()) )
								{
									addRecord = false;
								}
								else
								{
									{
										result.Add(GetRecordData());
									}
								}
							}
							else
							{
								// Exit the while loop as key has changed (records are returned sorted by key)
								addRecord = false;
							}
							break;
						// Same rule as key 4, with Status as the leading field: a blank IssueDate
						// lists the whole Status run, and a given IssueDate stops at the first
						// record that differs.
						case 5:
							// Requirement: If an issuedate has been supplied, issuedate logic should be checked as well as status logic.
							if (record.Status.Trim().ToUpper() == commonObject.Status.Trim().ToUpper())
							{
								// If an issuedate has been supplied, match on issuedate
								if ( record.IssueDate.Trim().ToUpper() != commonObject.IssueDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.IssueDate.Trim()) )
								{
									addRecord = false;
								}
								else
								{
									{
										result.Add(GetRecordData());
									}
								}
							}
							else
							{
								// Exit the while loop as key has changed (records are returned sorted by key)
								addRecord = false;
							}
							break;
						case 6:
							if (record.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
							{
								{
									result.Add(GetRecordData());
								}
							}
							else
							{
								// Exit the while loop as key has changed (records are returned sorted by key)
								addRecord = false;
							}
							break;
						case 7:
							if (record.DecalNum.Trim().ToUpper() == commonObject.DecalNum.Trim().ToUpper())
							{
								{
									result.Add(GetRecordData());
								}
							}
							else
							{
								// Exit the while loop as key has changed (records are returned sorted by key)
								addRecord = false;
							}
							break;
						// This is reached only once a record has been fetched, so an invalid key
						// number is reported only when the file returned data for it.
						default:
							throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]" );
					}
				}
				
				// Requirement: Retrieve next Parking Ticket record matching the specified method parameters.
                if ( keyNumber == -1)
				{
					// Stepping must use the same key that positioned the scan. Otherwise records
					// would come back in a different order and the key-change stop would not hold.
					_btrStatus = _datFile.GetNext( 0 );
				}
				else
				{
					_btrStatus = _datFile.GetNext( keyNumber );
				}
			}

            return result;
        }

        /// <summary>
        /// Tries to retrieve the next record related to the current record by the specified key
        /// </summary>
        /// <param name="commonObject">Will contain the record data when method exits.</param>
        /// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
        public BtrStatus GetNext( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Retrieves the previous record related to the current record by the specified key
        /// </summary>
        /// <param name="commonObject">Will contain the record data when method exits.</param>
        /// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
        public BtrStatus GetPrevious( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the record under the saved batch bookmark, [Parking Ticket]
		/// </summary>
		/// <param name="commonObject">Will contain the record data when method exits</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
		public BtrStatus GoToBookMark( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject )
		{
			if ( _datFile.BookmarkIsSet )
			{
				// GetDirect uses the saved position and key, not the caller's buffer, so
				// commonObject's current contents play no part in the lookup.
				_btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );
				if ( _btrStatus == BtrStatus.Ok )
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			else
			{
				// With no bookmark set, commonObject is left untouched. Only the status reports
				// the failure.
				_btrStatus = BtrStatus.InvalidRecordAddress;
				return _btrStatus;
			}
		}
		

		/// <summary>
		/// Moves to, and retrieves the optimal first record
		/// </summary>
		/// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
		public BtrStatus StepFirst( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Moves to, and retrieves the optimal last record
		/// </summary>
		/// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
		public BtrStatus StepLast( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Retrieves the next optimal record
        /// </summary>
        /// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
		public BtrStatus StepNext( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Retrieves the previous optimal record
		/// </summary>
		/// <param name="commonObject">Will contain the record data when method exits.</param>
		/// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
		public BtrStatus StepPrevious( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		
		/// <summary>
		/// Wraps the current record buffer in a new Pticket. It must be called before the next file
		/// operation replaces the buffer.
		/// </summary>
		private QuaveVik.Zalvero.Common.Objects.Pticket GetRecordData()
		{	
			Pticket record = new Pticket();
			{
				record.tRecBuffer = _datFile.Record.ValueRaw;
				return record;
			}
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because the keyed Get operations read their key
			// values from it. The Step operations ignore both the buffer and keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// An operation not listed here leaves _btrStatus as it was, and that older status
			// decides whether the caller's object is filled or cleared below.
			switch( operation )
			{
				case BtrOpCode.GetEqual:                                           
					_btrStatus = _datFile.GetEqual( keyNumber);       
					break;
				case BtrOpCode.GetFirst:                                           
					_btrStatus = _datFile.GetFirst( keyNumber);     
					break;
				case BtrOpCode.GetGreater:                                           
					_btrStatus = _datFile.GetGreater( keyNumber);       
					break;
				case BtrOpCode.GetGreaterOrEqual:                                           
					_btrStatus = _datFile.GetGreaterOrEqual( keyNumber);       
					break;
				case BtrOpCode.GetLast:                                           
					_btrStatus = _datFile.GetLast( keyNumber);       
					break;
				case BtrOpCode.GetLess:                                           
					_btrStatus = _datFile.GetLess( keyNumber);       
					break;
				case BtrOpCode.GetLessOrEqual:                                           
					_btrStatus = _datFile.GetLessOrEqual( keyNumber);       
					break;
				case BtrOpCode.GetNext:                                           
					_btrStatus = _datFile.GetNext( keyNumber);       
					break;
				case BtrOpCode.GetPrevious:                                           
					_btrStatus = _datFile.GetPrevious( keyNumber);       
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
			
								
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// A failed read clears the caller's object, so a lookup that finds nothing also
				// wipes the key values the caller supplied.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}


		
		#region Database Insert/Update/Delete Methods
		/// <summary>
		/// Delete the record which is pointed to by the provided key.
		/// </summary>
		/// <param name="commonObject">Object containing values to use in the comparison.</param>
		/// <param name="keyNumber">the number of the key to use when searching</param>
		/// <returns>True on success, False on failure.</returns>
		public bool Delete( QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
			// The lookup must succeed right before DeleteLast so the file is positioned on the
			// matching record. No other file call may come between them.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if ( _btrStatus == BtrStatus.Ok)
				{
					return true;
				}
				else
				{
					return false;
				}
			}else{
				return false;
			}
		}

        /// <summary>
        /// Inserts the given 'Parking Ticket' object as a new record into the datafile
        /// </summary>
        /// <param name="commonObject">The QuaveVik.Zalvero.Common.Objects.Pticket objet to insert.</param>
        /// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
        public BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject)
		{
			// On success the buffer is read back into the object, so it reflects the record as
			// stored.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

        /// <summary>
        /// Inserts the given 'Parking Ticket' object if it doesn't exist or updates if it does.
        /// This call ignores the index definitions and assumes the record exits only if the primary key fields match
        /// </summary>
        /// <param name="commonObject">The QuaveVik.Zalvero.Common.Objects.Pticket objet to insert or update.</param>
        /// <returns>True or False</returns>
        public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
            // The caller's values are copied first because Exists overwrites or clears
            // commonObject. Without the copy, Update would write back the stored record unchanged,
            // and Insert would write an empty one.
            QuaveVik.Zalvero.Common.Objects.Pticket localObject = new QuaveVik.Zalvero.Common.Objects.Pticket();
			localObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
			{
				// Update acts on the record that Exists just positioned on. The key chosen by
				// keyNumber decides which record that is.
				return ( Update(ref localObject) == BtrStatus.Ok );
			}
			else
			{
				return ( Insert(ref localObject) == BtrStatus.Ok );
			}
		}        

        /// <summary>
        /// Saves the specified Parking Ticket record using the specified lock option, or defaults to Lock Multi for new records and Lock Single for existing records.
        /// </summary>
        /// <param name="commonObject">The Parking Ticket record to save.</param>
        /// <param name="keyNumber">Identifies the key to use to locate an existing record.</param>
        /// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
        public BtrStatus SaveAndLockMulti( QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
            // LockMultiRecord is applied only when Save inserts a new record.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Saves the specified Parking Ticket record using the specified lock option, or defaults to Lock Multi for new records and Lock Single for existing records.
        /// </summary>
        /// <param name="commonObject">The Parking Ticket record to save.</param>
        /// <param name="keyNumber">Identifies the key to use to locate an existing record.</param>
        /// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
		public BtrStatus SaveAndLockSingle( QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0)
		{
            // LockSingleRecord is applied only when Save inserts a new record.
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Updates the given 'Parking Ticket' object if it exists.
        /// This call ignores the index definitions and assumes the record exits only if the primary key fields match
        /// </summary>
        /// <param name="commonObject">The data to use to update the existing record.</param>
        /// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
        public BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject)
		{
			// The update targets the current position, so this must follow a successful read or
			// lock on this instance.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}
        
        /// <summary>
        /// Saves the specified Parking Ticket record using the specified lock option, or defaults to Lock Multi for new records and Lock Single for existing records.
        /// </summary>
        /// <param name="commonObject">The Parking Ticket record to save.</param>
        /// <param name="keyNumber">Identifies the key to use to locate an existing record.</param>
        /// <param name="lockType">Defines the lock type that will be used when saving the record.</param>
        /// <returns>A btrStatus code for the status of the internal call to Btrieve</returns>
        private BtrStatus Save(QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None )
        {
            // BtrOpCode.None means save without locking. Any other operation code is rejected
            // before the file is touched.
            switch (lockType)
            {
                case BtrOpCode.LockSingleRecord:
                case BtrOpCode.LockMultiRecord:
                case BtrOpCode.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("lockType");
            }

            // Save does not look the record up itself. Update or insert is chosen from the status
            // left by the previous call on this instance, so the caller must first read or lock
            // the record to get an update.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // A record is locked only after a successful insert. An update path never takes a
                // lock here.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            // This re-reads the new record by keyNumber under a lock and refreshes
                            // commonObject. Its return value is ignored, and the status returned
                            // is whatever the lock call left in _btrStatus.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the Parking Ticket record and updates the incoming object with the locked record
        /// </summary>
        /// <param name="commonObject">Will be filled with current database values when the method exits.</param>
        /// <param name="keyNumber">Can be used to determine record state by passing in a specific key that will return false if the key doesn't exist in the datafile.</param>
        /// <returns>True or False</returns>
        public bool LockMultiRecord(ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the outcome, so commonObject holds the file's
            // buffer even when the lock fails.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record or file held by someone else raises RecordLockedException. Any other
            // failure just returns false.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "","",0);

            return ( _btrStatus == BtrStatus.Ok );
		}
        
        /// <summary>
        /// Locks the Parking Ticket record and updates the incoming object with the locked record
        /// </summary>
        /// <param name="commonObject">Will be filled with current database values when the method exits.</param>
        /// <param name="keyNumber">Can be used to determine record state by passing in a specific key that will return false if the key doesn't exist in the datafile.</param>
        /// <returns>True or False</returns>
        public bool LockSingleRecord( ref QuaveVik.Zalvero.Common.Objects.Pticket commonObject, short keyNumber )
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same contract as LockMultiRecord, with a single-record lock instead of a
            // multi-record lock.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "","",0);

            return (_btrStatus == BtrStatus.Ok);
		}

		#endregion
	}
}
