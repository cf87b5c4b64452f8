namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	
	using QuaveVik.Zalvero.Database;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	
	/// <summary>
	/// Data access wrapper for SSAssTyp records.
	/// </summary>
	public class SSAssTypDALC : _BaseDALC
	{
		#region Constructor / Destructor
		
		/// <summary>
		/// Creates a new instance without opening a file.
		/// </summary>
		public SSAssTypDALC( )
		{
		}
		
		/// <summary>
		/// Creates a new Record and opens the file if the name is known beforehand.
		/// </summary>
		/// <param name="datFileName">Full physical path of the file to open.</param>
		/// <param name="userId">The user id given to the database file to track who is using it.</param>
		/// <param name="enableTimestamp">Sets the flag to enable the database file has timestamp support.</param>
		/// <param name="accessMode">The file mode to use when opening.  This is a flag that allows both NORMAL and KEY_ONLY files to be opened at the same time.</param>
		/// <param name="cacheTimeout">Specifies the time delay between checks to see if the underlying DAT File has changed.  Passed in as -1, the default is used.  Passed in as zero disables feature.</param>
		/// <param name="systemId">The system assigned id assigned to the database file to track what system is using it.</param>
		public SSAssTypDALC( string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " " )
			: base()
		{
			// The parameterless constructor leaves no file open, so OpenFile must succeed before
			// any other member is used. This constructor throws on failure instead of returning
			// the status.
			this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );

			if (_btrStatus == BtrStatus.Success)
			{
				return;
			}
			else if (_btrStatus == BtrStatus.FileNotFound)
			{
				// A missing file gets its own exception type so callers can tell it apart from
				// other open failures, whose status goes into the message.
				throw new System.IO.FileNotFoundException( "Could not find DAT file.", datFileName );
			}
			else
			{
				throw new System.IO.IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" );
			}
		}
		#endregion

		#region OpenFile
		/// <summary>
		/// Opens the file for accessing.
		/// </summary>
		/// <param name="datFileName">The name of the file to open with full path.</param>
		/// <param name="accessMode">The mode that the file will be opened in.  NORMAL (default), KEY_ONLY, EXCLUSIVE, READ_ONLY</param>
		/// <param name="cacheTimeout">The number of milleseconds that the current file pointer that this wrapper has will cache and not re-read from the underlying binary data</param>
		/// <param name="enableTimestamp">A flag to enable the underlying file to work with timestamps included on all read/writes/delete operations</param>
		/// <param name="userId">The id given to a user when working with a file that has timestamp features enabled.  This is tracked in the data file.</param>
		/// <param name="systemId">The id given to the system running when working with a file that has timestamp features enabled.  This is tracked in the data file.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " )
		{
			_btrStatus = base.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 78, 86, 90, -1, 97, 105, 109, -1 );
			
			return _btrStatus;
		}
		#endregion
	
		#region Get Operation Wrapper Functions

		/// <summary>
		/// Same as Get: on a hit the object is overwritten with the stored record, and on a miss it
		/// is cleared.
		/// </summary>
		public bool Exists( ref SSAssTyp commonObject, short keyNumber = 0 ) { return this.Get( ref commonObject, keyNumber ); }

		/// <summary>
		/// Performs a GET EQUAL operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>Returns true if record found is QuaveVik.Zalvero.Database.BtrieveStatus.Success.</returns>
		public bool Get( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			// Any non-success status, not only a missing record, reads as false.
			return this.GetEqual( ref commonObject, keyNumber ) == BtrStatus.Success;
		}
		
		/// <summary>
		/// Performs a GET EQUAL operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus GetEqual( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
		}
		
		/// <summary>
		/// Performs a GET FIRST operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus GetFirst( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
		}
		
		/// <summary>
		/// Performs a GET GREATER operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus GetGreater( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
		}
		
		/// <summary>
		/// Performs a GET GREATER OR EQUAL operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus GetGreaterOrEqual( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
		}
		
		/// <summary>
		/// Performs a GET LAST operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus GetLast( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
		}
		
		/// <summary>
		/// Performs a GET LESS operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus GetLess( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
		}
		
		/// <summary>
		/// Performs a GET LESS OR EQUAL operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus GetLessOrEqual( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
		}
		
		/// <summary>
		/// Performs a GET GREATER OR EQUAL using the key number provided (or the full key if -1 is used as the key number);
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance that contains the key data to use when performing the Greater or Equal Get operation.  This is also where the retrieved record is placed.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>A List(T) of T = SSAssTyp containing the records that match the criteria given by the parameters.</returns>
		public List<SSAssTyp> GetList( SSAssTyp commonObject, short keyNumber )
		{
			// -1 is the only negative value allowed and means no key.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException( "keyNumber" );
			}
			
			List<SSAssTyp> recordsToReturn = new List<SSAssTyp>( );
			bool addToReturnList = true;
			
			// Key -1 reads the whole file from a keyless GetFirst, so commonObject may be null on
			// this path. Every other key needs it for the seek and the filters.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException( "commonObject" );
				}
				
				// The caller's buffer carries the key values. GetGreaterOrEqual positions on the
				// first record at or after them on this key path.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
			}
			
			// Records on a key path come back in key order, so matches form one run and the loop
			// ends at the first record that does not match. addToReturnList doubles as that stop
			// flag.
			while (_btrStatus == BtrStatus.Success && addToReturnList)
			{
				using (var comparisonObject = new SSAssTyp( ))
				{
					comparisonObject.tRecBuffer = _datFile.Record.ValueRaw;
					
					switch (keyNumber)
					{
						case -1: // no key specified, get the whole thang.
							// For -1 every record is added, so the scan runs to the end of the
							// file.
							recordsToReturn.Add( this.GetRecordData( ) );
							break;
						case 0: // [ AssociatedTypeID ]
							// Both sides are trimmed and upper-cased, so padding and case
							// differences still match, e.g. "ab " equals "AB".
							if (comparisonObject.AssociatedTypeID.Trim( ).ToUpper() == commonObject.AssociatedTypeID.Trim( ).ToUpper())
							{
								recordsToReturn.Add( this.GetRecordData( ) );
							}
							else
							{
								addToReturnList = false;
							}
							break;
						case 1: // [ System/Troop/Barracks/CodeID/Type ]
							if (comparisonObject.System.Trim( ).ToUpper() == commonObject.System.Trim( ).ToUpper())
							{
								// System must always match. Troop, Barracks, CodeID and
								// AssociatedType act as filters only when given; a blank value
								// matches anything. The first record that fails a given filter
								// ends the whole list, even if later records on the path would
								// pass.
								if (comparisonObject.Troop.Trim( ).ToUpper() != commonObject.Troop.Trim( ).ToUpper() && !String.IsNullOrEmpty( commonObject.Troop.Trim( ) ))
								{
									addToReturnList = false;
								}
								else if (comparisonObject.Barracks.Trim( ).ToUpper() != commonObject.Barracks.Trim( ).ToUpper() && !String.IsNullOrEmpty( commonObject.Barracks.Trim( ) ))
								{
									addToReturnList = false;
								}
								else if (comparisonObject.CodeID.Trim( ).ToUpper() != commonObject.CodeID.Trim( ).ToUpper() && !String.IsNullOrEmpty( commonObject.CodeID.Trim( ) ))
								{
									addToReturnList = false;
								}
								else if (comparisonObject.AssociatedType.Trim( ).ToUpper() != commonObject.AssociatedType.Trim( ).ToUpper() && !String.IsNullOrEmpty( commonObject.AssociatedType.Trim( ) ))
								{
									addToReturnList = false;
								}
								else
								{
									recordsToReturn.Add( this.GetRecordData( ) );
								}
							}
							else
							{
								addToReturnList = false;
							}
							break;
						case 2: // { Date ] [ Time ]
							if (comparisonObject.ModifiedDate.Trim( ).ToUpper() == commonObject.ModifiedDate.Trim( ).ToUpper())
							{
								// A blank ModifiedTime matches any time on the given date.
								if (comparisonObject.ModifiedTime.Trim( ).ToUpper() != commonObject.ModifiedTime.Trim( ).ToUpper() && !String.IsNullOrEmpty( commonObject.ModifiedTime.Trim( ) ))
								{
									addToReturnList = false;
								}
								else
								{
									recordsToReturn.Add( this.GetRecordData( ) );
								}
							}
							else
							{
								addToReturnList = false;
							}
							break;
						case 3: // [ CodeID ]
							if (comparisonObject.CodeID.Trim( ).ToUpper() == commonObject.CodeID.Trim( ).ToUpper())
							{
								recordsToReturn.Add( this.GetRecordData( ) );
							}
							else
							{
								addToReturnList = false;
							}
							break;
						// Reached only after the seek has succeeded. For a key above 3 whose seek
						// fails, an empty list comes back with no exception.
						default:
							throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString( ) + "]" );
					}
				} // using (var comparisonObject = new SSAssTyp())
				
				// Next must follow the same path the scan started on: the keyless call for -1, the
				// key path otherwise.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext( keyNumber );
				}
			} // while (_btrStatus == BtrStatus.Success && addToReturnList)

			return recordsToReturn;
		}
		
		/// <summary>
		/// Performs a GET NEXT operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus GetNext( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
		}
		
		/// <summary>
		/// Performs a GET PREVIOUS operation and puts the record into a SSAssTyp instance.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <param name="keyNumber">The key path number to perform the operation on.  Default is zero if not given.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus GetPrevious( ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
		}

		/// <summary>
		/// If the bookmark is set this will return a record through direct access using the bookmark in the file.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance that will be filled with the data retrieved using the bookmark if it exists.</param>
		/// <returns>Standard BTRIEVE status code or QuaveVik Zalvero.Database.BtrieveStatus.UnhandledException if a non BTRIEVE error was uncovered.</returns>
		public BtrStatus GoToBookMark( ref SSAssTyp commonObject )
		{
			if (_datFile.BookmarkIsSet == true)
			{
				_btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );
				
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// Cleared on failure, the same as the Get wrappers.
					commonObject.tClearRec( );
				}
				
				return _btrStatus;
			}
			else
			{
				// With no bookmark set, the file is not read and the caller's object is left as it
				// was.
				_btrStatus = BtrStatus.InvalidRecordAddress;
				return _btrStatus;
			}
		}
		#endregion Get Operation Wrapper Functions
		
		#region Step Operation Wrapper Functions
		
		/// <summary>
		/// Performs a STEP FIRST operation on the database.  This works much the same as a sequential GET FIRST except it does NOT need a key number to reference the Index path 0.  IE. Step First/Next/etc do not move through an index and require the path to be sent in.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus StepFirst( ref SSAssTyp commonObject )
		{
			// The key number 0 only fills the parameter; Step operations never use it.
			return this.ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject, 0 );
		}
		
		/// <summary>
		/// Performs a STEP LAST operation on the database.  This works much the same as a sequential GET LAST except it does NOT need a key number to reference the Index path 0.  IE. Step First/Next/etc do not move through an index and require the path to be sent in.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus StepLast( ref SSAssTyp commonObject )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject, 0 );
		}

		/// <summary>
		/// Performs a STEP NEXT operation on the database.  This works much the same as a sequential GET NEXT except it does NOT need a key number to reference the Index path 0.  IE. Step First/Next/etc do not move through an index and require the path to be sent in.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus StepNext( ref SSAssTyp commonObject )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject, 0 );
		}

		/// <summary>
		/// Performs a STEP PREVIOUS operation on the database.  This works much the same as a sequential GET PREVIOUS except it does NOT need a key number to reference the Index path 0.  IE. Step First/Next/etc do not move through an index and require the path to be sent in.
		/// </summary>
		/// <param name="commonObject">The SSAssTyp instance to store the retrieved record in.</param>
		/// <returns>The BtrieveStatus or QuaveVik Extended Btrieve Status Code (such as UnhandledException) of the operation.</returns>
		public BtrStatus StepPrevious( ref SSAssTyp commonObject )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject, 0 );
		}

		/// <summary>
		/// Builds a new SSAssTyp from the record currently in the file buffer.
		/// </summary>
		private SSAssTyp GetRecordData( )
		{
			var result = new SSAssTyp( );
			result.tRecBuffer = _datFile.Record.ValueRaw;
			return result;
		}
		
		private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref SSAssTyp commonObject, short keyNumber = 0 )
		{
			// The caller's buffer is loaded first because the Get operations take their key values
			// from it. The Step operations ignore keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			switch (operation)
			{
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual( keyNumber );
					break;
				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst( keyNumber );
					break;
				case BtrOpCode.GetGreater:
					_btrStatus = _datFile.GetGreater( keyNumber );
					break;
				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
					break;
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast( keyNumber );
					break;
				case BtrOpCode.GetLess:
					_btrStatus = _datFile.GetLess( keyNumber );
					break;
				case BtrOpCode.GetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual( keyNumber );
					break;
				case BtrOpCode.GetNext:
					_btrStatus = _datFile.GetNext( keyNumber );
					break;
				case BtrOpCode.GetPrevious:
					_btrStatus = _datFile.GetPrevious( keyNumber );
					break;
				case BtrOpCode.StepFirst:
					_btrStatus = _datFile.StepFirst( );
					break;
				case BtrOpCode.StepLast:
					_btrStatus = _datFile.StepLast( );
					break;
				case BtrOpCode.StepNext:
					_btrStatus = _datFile.StepNext( );
					break;
				case BtrOpCode.StepPrevious:
					_btrStatus = _datFile.StepPrevious( );
					break;
			}
			
			// On any failure, including the end of the file, the caller's object is cleared, so
			// the search values it carried are gone after a miss.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec( );
			}
			
			return _btrStatus;
		}
		#endregion

		#region Common Operation Wrapper Functions
		/// <summary>
		/// Performs a get using the passed in commonObject for data.  If a record is found, this record is then deleted.
		/// </summary>
		/// <param name="commonObject">The object to use for its data for finding the record to delete.</param>
		/// <param name="keyNumber">The key number to use when looking for the record to delete.</param>
		/// <returns>A boolean indicating if the delete operation was successful.</returns>
		public bool Delete( SSAssTyp commonObject, short keyNumber = 0 )
		{
			// SSAssTyp is a reference type, so Exists changes the caller's object: it is filled
			// with the stored record on a hit and cleared on a miss. The delete that follows
			// depends on that GetEqual having just succeeded.
			if (this.Exists( ref commonObject, keyNumber ) == true)
			{
				_btrStatus = this.DeleteLast( );
				
				if (_btrStatus == BtrStatus.Success)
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
		/// A wrapper function for an Insert operation.
		/// </summary>
		/// <param name="commonObject">The object to be saved.</param>
		/// <returns>A QuaveVik.Database.BtrieveStatus operation status code.</returns>
		public BtrStatus Insert( ref SSAssTyp commonObject )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			_btrStatus = _datFile.InsertRecord( );
			
			if (_btrStatus == BtrStatus.Success)
			{
				// On success the caller gets back what the file buffer holds after the insert. On
				// failure the caller's object is left untouched.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return _btrStatus;
		}
		
		/// <summary>
		/// A wrapper function that checks for an existing record using the keyNumber if the record exists an update will be attempted otherwise an insert will be called
		/// </summary>
		/// <param name="commonObject">The object to save</param>
		/// <param name="keyNumber">The key number to use to search for an existing record</param>
		/// <returns>TRUE/FALSE based on the success of the save [INSERT/UPDATE] operation</returns>
		public bool InsertOrUpdate( SSAssTyp commonObject, short keyNumber = 0 )
		{
			// The copy is taken first because Exists overwrites commonObject with the stored
			// record on a hit and clears it on a miss, which would lose the values to be written.
			// The caller's object ends up holding the stored record or a cleared one, not its own
			// values.
			SSAssTyp commonObjectCopy = new SSAssTyp( );
			commonObjectCopy.tRecBuffer = commonObject.tRecBuffer;
			
			if (this.Exists( ref commonObject, keyNumber ) == true)
			{
				// Update relies on the GetEqual inside Exists having just positioned the file on
				// the matching record.
				return this.Update( ref commonObjectCopy ) == BtrStatus.Success;
			}
			else
			{
				return this.Insert( ref commonObjectCopy ) == BtrStatus.Success;
			}
		}
		
		/// <summary>
		/// A wrapper function that saves the object to the database and performs a lock for multi-record operation on the database file after the save operation.
		/// </summary>
		/// <param name="commonObject">The object to perform the save operation on</param>
		/// <param name="keyNumber">The key used for saving.</param>
		/// <returns>A QuaveVik.Database.BtrieveStatus operation status code.</returns>
		public BtrStatus SaveAndLockMulti( SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.Save( commonObject, keyNumber, BtrOpCode.UnlockMultipleRecords );
		}

		/// <summary>
		/// A wrapper function that saves the object to the database and performs a lock for single record operation on the database file after the save operation.
		/// </summary>
		/// <param name="commonObject">The object to perform the save operation on</param>
		/// <param name="keyNumber">The key used for saving.</param>
		/// <returns>A QuaveVik.Database.BtrieveStatus operation status code.</returns>
		public BtrStatus SaveAndLockSingle( SSAssTyp commonObject, short keyNumber = 0 )
		{
			return this.Save( commonObject, keyNumber, BtrOpCode.UnlockSingleRecord );
		}

		/// <summary>
		/// A wrapper function for an Update operation.
		/// </summary>
		/// <param name="commonObject">The object to be saved.</param>
		/// <returns>A QuaveVik.Database.BtrieveStatus operation status code.</returns>
		public BtrStatus Update( ref SSAssTyp commonObject )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord( -1 );
			
			if (_btrStatus == BtrStatus.Success)
			{
				// On success the caller gets back what the file buffer holds after the update. On
				// failure the caller's object is left untouched.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return _btrStatus;
		}
		
		private BtrStatus Save( SSAssTyp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None )
		{
			// Only None and the two Unlock op codes are accepted. Here the Unlock codes only
			// select which lock method runs after an insert.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.UnlockSingleRecord && lockType != BtrOpCode.UnlockMultipleRecords)
			{
				throw new ArgumentOutOfRangeException( "lockType" );
			}
			
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// The choice between update and insert rests on the status left by the last operation
			// run through this instance, not on a lookup made here. A successful get of the same
			// record has to come right before this call; after a failed or unrelated step, the
			// record is inserted instead.
			if (_btrStatus == BtrStatus.Success) // There was a record and it was retrieved from the file 
			{
				_btrStatus = _datFile.UpdateRecord( -1 );
			}
			else
			{
				_btrStatus = _datFile.InsertRecord( );
				
				if (_btrStatus == BtrStatus.Success)
				{
					// The lock calls overwrite _btrStatus, so after an insert the value returned
					// is the lock's status. A RecordLockedException can also escape even though
					// the insert itself succeeded. The update path never locks.
					switch (lockType)
					{
						case BtrOpCode.UnlockSingleRecord:
							this.LockSingleRecord( ref commonObject, keyNumber );
							break;
						case BtrOpCode.UnlockMultipleRecords:
							this.LockMultiRecord( ref commonObject, keyNumber );
							break;
					}
				}
			}
			
			return _btrStatus;
		}
		
		/// <summary>
		/// A wrapper function for LockMultiRecord operation 
		/// </summary>
		/// <param name="commonObject">The object set the record value from the file into</param>
		/// <param name="keyNumber">The path for the file to traverse</param>
		/// <returns>true if the operation was successful, false otherwise</returns>
		public bool LockMultiRecord( ref SSAssTyp commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			_btrStatus = _datFile.LockMultiRecord( keyNumber );
			
			// The buffer is copied back whatever the status, so after a failed lock the caller's
			// object holds whatever the file left in its buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			// A lock refused because the record or file is in use is raised as an exception rather
			// than returned as false. Other failures return false.
			if (this.RecordWasLocked == true)
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0 );
			}
			
			return _btrStatus == BtrStatus.Success;
		}
		
		/// <summary>
		/// A wrapper function for LockSingleRecord operation 
		/// </summary>
		/// <param name="commonObject">The object set the record value from the file into</param>
		/// <param name="keyNumber">The path for the file to traverse</param>
		/// <returns>true if the operation was successful, false otherwise</returns>
		public bool LockSingleRecord( ref SSAssTyp commonObject, short keyNumber )
		{
			// Same rules as LockMultiRecord, for a single-record lock.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			_btrStatus = _datFile.LockSingleRecord( keyNumber );
			
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			if (this.RecordWasLocked == true)
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0 );
			}
			
			return _btrStatus == BtrStatus.Success;
		}
		#endregion
	}
}
