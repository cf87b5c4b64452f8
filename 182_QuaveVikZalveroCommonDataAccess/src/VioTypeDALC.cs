using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
	public class VioTypeDALC : _BaseDALC {
		/// <summary>
		/// No file is opened here, so OpenFile must succeed before any record method is used.
		/// </summary>
		public VioTypeDALC() { }
		public VioTypeDALC( string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " " ) {
			OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );
			// Construction completes only when the open returned OK. A missing file becomes
			// FileNotFoundException carrying the path, and any other status becomes IOException
			// naming the status.
			switch ( _btrStatus ) {
				case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.OK:
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.FileNotFound:
					throw new FileNotFoundException( "Could not find DAT file.", datFileName );
				default:
					throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" );
			}
		}

		#region ===== FILE OPERATION METHODS ===== 
		/// <summary>
		/// Open a btrieve datfile.  A wrapper for OpenFile() on the file object.
		/// </summary>
		/// <param name="datFileName">Expecting the parent folder and the file name. Will throw an exception if unable to open the file.</param>
		/// <param name="accessMode">BtrFileMode access provided.</param>
		/// <param name="cacheTimeout">Seconds to retain in cache.</param>
		/// <param name="enableTimestamp">True to record timestamp and user information in the file (requires a trigger on the file too).</param>
		/// <param name="userId">What to record for user information.</param>
		/// <param name="systemId">What to record for the system identifier information.</param>
		/// <returns>BtrStatus of file open operation.</returns>
		public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " ) {
			// The status is stored so the constructor and Save can read it after this call.
			_btrStatus = OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 16, 24, 28, -1, 35, 43, 47, -1 );
			return _btrStatus;
		}
		#endregion

		#region ===== GET OPERATION METHODS ===== 
		/// <summary>
		/// Determine existence of Record without getting and locking
		/// </summary>
		/// <param name="commonObject">VioType object to be checked</param>
		/// <returns>True if record exists or if record fetched successfully</returns>
		public bool Exists( ref VioType commonObject, short keyNumber = 0 ) {
			// This is the same as Get: it moves the file position and replaces or clears
			// commonObject.
			return Get( ref commonObject, keyNumber );
		}

		/// <summary>
		/// Get VioType record by Specifying Primary Key.  Returns true upon success
		/// </summary>
		/// <param name="commonObject">Primary key of VioType to return.</param>
		/// <returns>True if Record found (and getequal was successful)</returns>
		public bool Get( ref VioType commonObject, short keyNumber = 0 ) {
			// Any non-OK status gives false, not only a missing key. The exact status stays in
			// _btrStatus.
			var status = GetEqual( ref commonObject, keyNumber );
			return status == BtrStatus.OK;
		}

		/// <summary>
		/// Performs a GET EQUAL VioType By Specifying Primary Key
		/// </summary>
		/// <param name="commonObject">Primary key of VioType to return.</param>
		/// <returns>BtrStatus of GetEqual.</returns>
		public BtrStatus GetEqual( ref VioType commonObject, short keyNumber = 0 ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
		}


		/// <summary>
		/// Performs a GET FIRST VioType.
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of get first.</returns>
		public BtrStatus GetFirst( ref VioType commonObject, short keyNumber = 0 ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
		}


		/// <summary>
		/// Performs a GET GREATER VioType.
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of get greater.</returns>
		public BtrStatus GetGreater( ref VioType commonObject, short keyNumber = 0 ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
		}


		/// <summary>
		/// Performs a GET GREATER OR EQUAL VioType.
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of GetGreaterOrEqual.</returns>
		public BtrStatus GetGreaterOrEqual( ref VioType commonObject, short keyNumber = 0 ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreatOrEqual, ref commonObject, keyNumber );
		}


		/// <summary>
		/// Performs a GET LAST VioType.
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of get last.</returns>
		public BtrStatus GetLast( ref VioType commonObject, short keyNumber = 0 ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
		}


		/// <summary>
		/// Performs a GET LESS THAN VioType.
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of get less then.</returns>
		public BtrStatus GetLess( ref VioType commonObject, short keyNumber = 0 ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
		}


		/// <summary>
		/// Performs a GET LESS THAN OR EQUAL VioType.
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of get less then or equal.</returns>
		public BtrStatus GetLessOrEqual( ref VioType commonObject, short keyNumber = 0 ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
		}


		/// <summary>
		/// GetList via a starting record value to find and keynumber to seek on.
		/// KeyNumber MUST match fields that are provided on record.
		/// If keyNumber is -1, then it get them all.
		/// </summary>
		/// <param name="commonObject">VioType containing fields to match for getting results.</param>
		/// <param name="keyNumber">Index to perform get selection on.</param>
		/// <returns>List of matching VioType records.</returns>
		public List<VioType> GetList( VioType commonObject, short keyNumber ) {
			// The value -1 lists every record. Values above 1 pass this check but only throw
			// inside the loop, so when the first read fails an empty list is returned instead.
			if ( keyNumber < -1 ) {
				throw new ArgumentOutOfRangeException( "keyNumber" );
			}
			var list = new List<VioType>();
			var fetchData = true;
			if ( keyNumber == -1 ) {
				// This path walks key 0 from the start, and commonObject is not read, so it may be
				// null here.
				_btrStatus = _datFile.GetFirst( 0 );
			} else {
				if ( commonObject == null ) {
					throw new ArgumentNullException( "commonObject" );
				}
				// The caller's record buffer supplies the starting key value.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
			}
			// Records come back in key order, so the matches form one unbroken run. The loop ends
			// at the first record that does not match, or at the first non-OK status such as end
			// of file.
			while ( _btrStatus == BtrStatus.OK && fetchData ) {
				using ( var compareCommonObject = new VioType() ) {
					compareCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch ( keyNumber ) {
						case 0: {
								// Matching ignores case and leading or trailing spaces.
								if ( compareCommonObject.ViolationType.Trim().ToUpper() == commonObject.ViolationType.Trim().ToUpper() ) {
									list.Add( GetRecordData() );
								} else {
									fetchData = false;
								}
							}
							break;
						case 1: {
								if ( compareCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper() ) {
									// A blank ModifiedTime on the search record acts as a
									// wildcard. For example, a date with blank time returns every
									// record for that date, while date plus time returns only
									// exact matches.
									if ( compareCommonObject.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || string.IsNullOrEmpty( commonObject.ModifiedTime.Trim() ) ) {
										list.Add( GetRecordData() );
									} else {
										fetchData = false;
									}
								} else {
									fetchData = false;
								}
							}
							break;
						case -1:
							list.Add( GetRecordData() ); // Allways place record data in list.
							break;
						default:
							// Throw exception for invalid keynumber.
							throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]" );
					}
				}
				// GetNext must follow the same key used to position the file. Key 0 matches the
				// GetFirst(0) call above.
				if ( keyNumber == -1 ) {
					_btrStatus = _datFile.GetNext( 0 );
				} else {
					_btrStatus = _datFile.GetNext( keyNumber );
				}
			}
			return list;
		}


		/// <summary>
		/// Performs a GET NEXT VioType.
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of get next.</returns>
		public BtrStatus GetNext( ref VioType commonObject, short keyNumber = 0 ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
		}


		/// <summary>
		/// Performs a GET PREVIOUS VioType.
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of get previous.</returns>
		public BtrStatus GetPrevious( ref VioType commonObject, short keyNumber = 0 ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Go to a previously retrieved record using bookmarks.
		/// </summary>
		public BtrStatus GoToBookMark( ref VioType commonObject ) {
			// With no bookmark set, KeyValNotFound is returned and commonObject is left untouched
			// rather than cleared.
			if ( _datFile.BookmarkIsSet ) {
				_btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );
				if ( _btrStatus == BtrStatus.OK ) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
			} else {
				_btrStatus = BtrStatus.KeyValNotFound;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Perform a STEP FIRST operation on file VioType. 
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of step first.</returns>
		public BtrStatus StepFirst( ref VioType commonObject ) {
			// Step operations follow physical order and use no key.
			return ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject );
		}

        /// <summary>
        /// Perform a STEP LAST operation on file VioType. 
        /// </summary>
        /// <param name="commonObject">VioType containing key.</param>
        /// <returns>BtrStatus of step last.</returns>
        public BtrStatus StepLast( ref VioType commonObject ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject );
        }

		/// <summary>
		/// Perform a STEP NEXT operation on file VioType. 
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of step next.</returns>
		public BtrStatus StepNext( ref VioType commonObject ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject );
		}

		/// <summary>
		/// Perform a STEP PREVIOUS operation on file VioType. 
		/// </summary>
		/// <param name="commonObject">VioType containing key.</param>
		/// <returns>BtrStatus of step previous.</returns>
		public BtrStatus StepPrevious( ref VioType commonObject ) {
			return ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject );
		}

		/// <summary>
		/// This reads whatever record the file is positioned on, so it must follow a successful
		/// get.
		/// </summary>
		private VioType GetRecordData() {
			var common = new VioType();
			common.tRecBuffer = _datFile.Record.ValueRaw;
			return common;
		}

		/// <summary>
		/// Executes a 'get' record operation and populates the matching datafield.
		/// </summary>
		/// <param name="operation">GetEqual, GetLess, etc. See BtrOpCode in DAT FILE.</param>
		/// <param name="commonObject">VioType of the data object of the 'get' operation</param>
		/// <param name="keyNumber">Index for the get</param>
		private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref VioType commonObject, short keyNumber = 0 ) {
			// The caller's buffer supplies the key value for the search. After the call it holds
			// the fetched record on OK, or is cleared on any other status, so its original key is
			// lost on failure.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch ( operation ) {
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual( keyNumber );
					break;
				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst( keyNumber );
					break;
				case BtrOpCode.GetGreater:
					_btrStatus = _datFile.GetGreater( keyNumber );
					break;
				case BtrOpCode.GetGreatOrEqual:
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
			if ( _btrStatus == BtrStatus.OK ) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion

		#region ===== DELETE OPERATION METHODS ===== 
		/// <summary>
		/// KeyNumber specifies the index, or value to search on to get and update or delete a record.  Defaults to Index [0].
		/// Send in a commonObject of the record you are trying to find for deletion, the primary key is the only thing that must
		/// be populated.
		/// </summary>
		/// <param name="commonObject">Primary key of VioType to delete.</param>
		/// <param name="keyNumber">Index location to perform deletion on and match values to.</param>
		/// <returns>True upon success</returns>
		public bool Delete( VioType commonObject, short keyNumber = 0 ) {
			// Exists positions the file on the matched record, and DeleteLast acts on that current
			// position, so the two calls must stay in this order. The caller's object is refilled
			// from the file, or cleared when no match is found.
			if ( Exists( ref commonObject, keyNumber ) ) {
				_btrStatus = DeleteLast();
				if ( _btrStatus == BtrStatus.OK ) {
					return true;
				}
				return false;
			}
			return false;
		}
		#endregion

		#region ===== INSERT OPERATION METHODS ===== 
		/// <summary>
		/// Inserts the record into the DAT file specified in the constructor. This will NOT check for existing records.
		/// </summary>
		/// <param name="commonObject">VioType to Insert</param>
		public BtrStatus Insert( ref VioType commonObject ) {
			// No existence check is made here, so a duplicate on a unique key comes back as a
			// non-OK status.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if ( _btrStatus == BtrStatus.OK ) {
				//We need to send back the guid stuff...
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts, or Updates depending on if the record exists.
		/// </summary>
		/// <param name="commonObject">VioType to Insert</param>
		/// <param name="keyNumber">KeyNumber of VioType fill.</param>
		/// <returns>True upon success.</returns>
		public bool InsertOrUpdate( VioType commonObject, short keyNumber = 0 ) {
			//Create clone of object, exists will return back commonObject.
			var clone = new VioType();
			// The clone is taken first because Exists overwrites commonObject with the stored
			// record, or clears it when none matches. The clone keeps the caller's values to
			// write. Update relies on Exists having just positioned the file on the matched
			// record. The written result goes back into the clone, so the caller's object ends up
			// holding the stored record or a cleared buffer.
			clone.tRecBuffer = commonObject.tRecBuffer;
			if ( Exists( ref commonObject, keyNumber ) ) {
				return ( Update( ref clone ) == BtrStatus.OK );//We need to send back the guid stuff...
			} else {
				return ( Insert( ref clone ) == BtrStatus.OK );//We need to send back the guid stuff...
			}
		}

		/// <summary>
		/// Insert the VioType, locking the inserted record as well. Defaults to Index 0
		/// </summary>
		/// <param name="commonObject">VioType to Insert</param>
		public BtrStatus SaveAndLockMulti( VioType commonObject, short keyNumber = 0 ) {
			return Save( commonObject, keyNumber, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LockMultipleRecordWithKey );
		}


		/// <summary>
		/// Insert the VioType, locking the inserted record as well.  Defaults to Index 0
		/// </summary>
		/// <param name="commonObject">VioType to Insert</param>
		public BtrStatus SaveAndLockSingle( VioType commonObject, short keyNumber = 0 ) {
			return Save( commonObject, keyNumber, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LockSingleRecordWithKey );
		}


		/// <summary>
		/// Update the VioType
		/// </summary>
		/// <param name="commonObject">VioType to Update</param>
		public BtrStatus Update( ref VioType commonObject ) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This updates the record at the current file position, so a successful get on that
			// record must come first.
			_btrStatus = _datFile.UpdateRecord( -1 );
			if ( _btrStatus == BtrStatus.OK ) {
				//We need to send back the guid stuff...
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Used only within the class to save the record.  Please use methods visible from outside.
		/// </summary>
		/// <param name="commonObject">VioType to Update.</param>
		/// <param name="keyNumber">Index to Lock With.</param>
		/// <param name="lockType">Overrides which type of save operation to perform.</param>
		private BtrStatus Save( VioType commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None ) {
			// Only None and the two lock opcodes are accepted.
			if ( lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecordWithKey && lockType != BtrOpCode.LockMultipleRecordWithKey ) {
				throw new ArgumentOutOfRangeException( "lockType" );
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update versus insert is chosen from the status of the previous file operation: OK
			// means a get just positioned the file on a record, anything else means insert. So
			// callers must run a get such as Exists right before this. Only an insert is followed
			// by a lock; an update leaves locking unchanged.
			if ( _btrStatus == BtrStatus.OK ) {
				_btrStatus = _datFile.UpdateRecord( -1 );
			} else {
				_btrStatus = _datFile.InsertRecord();
				if ( _btrStatus == BtrStatus.OK ) {
					switch ( lockType ) {
						case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LockSingleRecordWithKey:
							LockSingleRecord( ref commonObject, keyNumber );
							break;
						case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.LockMultipleRecordWithKey:
							LockMultiRecord( ref commonObject, keyNumber );
							break;
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}
		#endregion

		#region ===== LOCKING PHYSICAL RECORD METHODS ===== 
		/// <summary>
		/// Locks the record for exclusive access.
		/// </summary>
		/// <param name="commonObject">VioType common class.</param>
		public bool LockMultiRecord( ref VioType commonObject, short keyNumber ) {
			// Locking uses the key value held in the caller's buffer.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord( keyNumber );
			// The buffer is copied back whatever the status. A record held elsewhere raises
			// RecordLockedException, so false means some other failure.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if ( RecordWasLocked ) {
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}
			return ( _btrStatus == BtrStatus.OK );
		}

		/// <summary>
		/// Locks the record for exclusive access.
		/// </summary>
		/// <param name="commonObject">VioType common class.</param>
		public bool LockSingleRecord( ref VioType commonObject, short keyNumber ) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord( keyNumber );
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if ( RecordWasLocked ) {
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}
			return ( _btrStatus == BtrStatus.OK );
		}
		#endregion
	}
}
