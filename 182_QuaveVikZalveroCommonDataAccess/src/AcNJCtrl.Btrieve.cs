namespace QuaveVik.Zalvero.Common.DataAccess
{
	#region Namespace Imports

	using System;
	using System.Collections.Generic;
	using System.IO;

	using QuaveVik.Zalvero.Common;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	#endregion Namespace Imports
	
	public class AcNJCtrlDALC : _BaseDALC
	{
	
		#region Constructors 
	
		/// <summary>
		/// Creates an instance of <see cref="AcNJCtrlDALC"/>.
		/// </summary>
		/// <remarks>
		/// This method does not open the file.  The <see cref="OpenFile"/> method must be called before any
		/// database operations take place.
		/// </remarks>
		public AcNJCtrlDALC()
		{
		
		}
		
		/// <summary>
		/// Creates an instance of <see cref="AcNJCtrlDALC"/> and immediately attepts to open the file.
		/// </summary>
		/// <param name="datFileName">The fully qualified path and file name of the DAT file.  The file name's extension <b>should not</b> include the ".dat" extension.</param>
		/// <param name="userId">The user ID of this user.</param>
		/// <param name="enableTimestamp">Boolean indicates if the timestamp is to be enabled.</param>
		/// <param name="accessMode">One of <see cref="BtrFileMode.Normal"/>, <see cref="BtrFileMode.Exclusive"/>, <see cref="BtrFileMode.ReadOnly"/>.</param>
		/// <param name="cacheTimeout">
		/// Specifies the number of seconds before the cached index and data should be considered 'STALE'.
		/// </param>
		public AcNJCtrlDALC( string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " " )
		{
			this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );

			// A failed open throws here, so an instance built with this constructor always has an
			// open file. FileNotFound gets its own exception type so callers can tell a missing
			// file apart from other open failures.
			if ( ( _btrStatus != BtrStatus.Success ) )
			{
				if ( _btrStatus == BtrStatus.FileNotFound )
				{
					throw new FileNotFoundException( "Could not find DAT file.", datFileName );
				}
				throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" );
			}

		}
		
		#endregion Constructors 
		

		#region Public Methods 

		/// <summary>
		/// Opens the DAT file.
		/// </summary>
		/// <param name="datFileName">The name of the DAT file.</param>
		/// <param name="accessMode">One of <see cref="BtrFileMode.Normal"/>, <see cref="BtrFileMode.Exclusive"/>, <see cref="BtrFileMode.ReadOnly"/>.</param>
		/// <param name="cacheTimeout">
		/// Specifies the number of seconds before the cached index and data should be considered 'STALE'.
		/// </param>
		/// <param name="enableTimestamp">Boolean indicates if the timestamp is to be enabled.</param>
		/// <param name="userId">The user opening the file.</param>
		/// <returns>A <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> value indicating the results of the operation.</returns>
		public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,  string userId = " ", string systemId = " " )
		{
			_btrStatus = this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 73, 81, 85, -1, 92, 100, 104, -1 );

			return _btrStatus;
		}
		
		/// <summary>
		/// Exists behaves the same as Get. A match replaces commonObject's contents, and a miss
		/// clears them.
		/// </summary>
		public bool Exists( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return this.Get( ref commonObject, keyNumber );
		}

        /// <summary>
        /// Any status other than Success gives false, so not found cannot be told apart from an I/O
        /// error without LastStatus. On false the record has been cleared.
        /// </summary>
        public bool Get( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
            return ( GetEqual( ref commonObject, keyNumber ) == BtrStatus.Success );
		}
		
		public BtrStatus GetEqual( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
		}
		
		public BtrStatus GetFirst( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
		}
		
		public BtrStatus GetGreater( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
		}

		public BtrStatus GetGreaterOrEqual( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
		}
		
		public BtrStatus GetLast( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
		}

		public BtrStatus GetLess( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
		}
		
		public BtrStatus GetLessOrEqual( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Returns the records in the datfile matching the key, or all records when keyNumber is -1.
		/// </summary>
		/// <returns>A <see cref="List&lt;CommonObject&gt;"/> containing the matching records in the DAT file.</returns>
		public List<AcNJCtrl> GetList( AcNJCtrl commonObject, short keyNumber )
		{
			// -1 means all records. Values below it are rejected before the file is touched.
			if ( keyNumber < -1 )
			{
				throw new ArgumentOutOfRangeException( "keyNumber" );
			}
			
			List<AcNJCtrl> returnValue = new List<AcNJCtrl>();
			bool allOrSelected = true;
			
			// With -1, commonObject is not read and may be null. All records come back in key 0
			// order.
			if ( keyNumber == -1 )
			{
				//First record
				_btrStatus = _datFile.GetFirst( 0 );
			}
			else
			{
				//Set the current key buffer
	            if ( commonObject == null )
	            {
	                throw new ArgumentNullException("commonObject");
	            }
	
	            // The caller's record supplies the key value that GetGreaterOrEqual positions on.
	            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
	
				//Position cursor
				_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
			}
			
			while ( _btrStatus == BtrStatus.Success && allOrSelected )
			{
				using ( AcNJCtrl recordData = new AcNJCtrl() )
				{
					recordData.tRecBuffer = _datFile.Record.ValueRaw;
				
					switch ( keyNumber )
					{
						case -1:
						{
							AcNJCtrl tempRecord = this.GetRecordData();
							returnValue.Add( tempRecord );
							break;
						}
							
							case 0:
							{
								// Stops at the first record whose AccidentNum differs, ignoring
								// case and surrounding spaces. This relies on key 0 keeping
								// records with the same accident number next to each other. The
								// list is complete only if positioning lands on the first record
								// of the group.
								if( recordData.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper() )
								{
									AcNJCtrl tempRecord = this.GetRecordData();
									returnValue.Add( tempRecord );
								}
								else
								{
									allOrSelected = false;
								}
								break;
							}
							
							// Key numbers other than -1 and 0 throw only once a record has been
							// found. If positioning fails first, an empty list comes back with no
							// exception.
							default:
							{
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
							}
					}
				}
				
				//Next record
				if ( keyNumber == -1 )
				{
					_btrStatus = _datFile.GetNext( 0 );
				}
				else
				{
					_btrStatus = _datFile.GetNext( keyNumber );
				}
			
			}
			
			return returnValue;
		}

		public BtrStatus GetNext( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
		}
		
		public BtrStatus GetPrevious( ref AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
		}
		

		public BtrStatus GoToBookMark( ref AcNJCtrl commonObject )
		{
			if ( _datFile.BookmarkIsSet )
			{
				_btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );
				
				if ( _btrStatus == BtrStatus.Success )
				{
					// On success the bookmarked record is loaded into commonObject. On failure
					// commonObject is cleared.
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
				// With no bookmark set, commonObject is left untouched.
				_btrStatus = BtrStatus.NoBookmark;
				return _btrStatus;
			}

		}
		
		public BtrStatus StepFirst( ref AcNJCtrl commonObject )
		{
			// Step operations move in physical order and take no key. The 0 passed here is not
			// used.
			return ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject, 0 );
		}
		
		public BtrStatus StepLast( ref AcNJCtrl commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject, 0 );
		}
		
		public BtrStatus StepNext( ref AcNJCtrl commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject, 0 );
		}
		
		public BtrStatus StepPrevious( ref AcNJCtrl commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject, 0 );
		}
		
		private AcNJCtrl GetRecordData()
		{
			AcNJCtrl tempRecord = new AcNJCtrl();
			tempRecord.tRecBuffer = _datFile.Record.ValueRaw;
			return tempRecord;
		}

		private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref AcNJCtrl commonObject, short keyNumber = 0 ) 
		{
			// Get operations read the search key from the record buffer, so the caller's buffer
			// must be loaded first. commonObject must not be null.
			_datFile.Record.ValueRaw =  commonObject.tRecBuffer;
			
			// An operation not listed here leaves _btrStatus as the previous call set it. The
			// method then copies the current buffer or clears the record based on that old status.
			switch ( operation )
			{
				case BtrOpCode.GetEqual :	
					_btrStatus = _datFile.GetEqual( keyNumber );
					break;
					
				case BtrOpCode.GetFirst :
					_btrStatus = _datFile.GetFirst( keyNumber );
					break;
					
				case BtrOpCode.GetGreater :
					_btrStatus = _datFile.GetGreater( keyNumber );
					break;
					
				case BtrOpCode.GetGreaterOrEqual :
					_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
					break;
					
				case BtrOpCode.GetLast :
					_btrStatus = _datFile.GetLast( keyNumber );
					break;
					
				case BtrOpCode.GetLess :
					_btrStatus = _datFile.GetLess( keyNumber );
					break;
					
				case BtrOpCode.GetLessOrEqual :
					_btrStatus = _datFile.GetLessOrEqual( keyNumber );
					break;
					
				case BtrOpCode.GetNext :
					_btrStatus = _datFile.GetNext( keyNumber );
					break;
					
				case BtrOpCode.GetPrevious :
					_btrStatus = _datFile.GetPrevious( keyNumber );
					break;
					
				case BtrOpCode.StepFirst :
					_btrStatus = _datFile.StepFirst();
					break;
					
				case BtrOpCode.StepLast :
					_btrStatus = _datFile.StepLast();
					break;
					
				case BtrOpCode.StepNext :
					_btrStatus = _datFile.StepNext();
					break;
					
				case BtrOpCode.StepPrevious :
					_btrStatus = _datFile.StepPrevious();
					break;
			}
			
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
            else
            {
                // On any failure, including not found or end of file, the caller's record is
                // cleared and the search key it held is lost.
                commonObject.tClearRec();
            }

			return _btrStatus;
		}

		/// <summary>
		/// Deletes the record from the DAT file that matches parameters 'tRecBuffer' and 'keyNumber'.
		/// </summary>
                /// <param name="commonObject">A <see cref="AcNJCtrl"/> containing the data to be deleted's identifiers.</param>
		/// <param name="keyNumber">The optional key number to use.  By default, key 0 is used.</param>
                /// <returns>A boolean representing whether the record was deleted successfully.  If false is returned, use the <see cref="LastStatus"/> property to determine the error.</returns>
		public Boolean Delete( AcNJCtrl commonObject, short keyNumber = 0 )
		{

			//Locates and sets this as the current record
			if ( this.Exists( ref commonObject, keyNumber ) )
			{
				// Delete returns false both when no match is found and when the delete fails. In
				// both cases LastStatus holds the failing status.
				_btrStatus = this.DeleteLast();				
				if ( _btrStatus == BtrStatus.Success )
				{
					return true;
				}
				else
				{
					return false;
				}
	            
			}
			return false;
		}
		
		public BtrStatus Insert( ref AcNJCtrl commonObject )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
	
	        _btrStatus = _datFile.InsertRecord();
	        
            if (_btrStatus == BtrStatus.Success)
            {
                // The stored record is copied back into commonObject only after a successful
                // insert.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

	        return _btrStatus;
		}
		
                /// <summary>
                /// Inserts the specified resource if it does not exist (finds by the primary key); otherwise, updates it.
                /// </summary>
                /// <param name="commonObject">A <see cref="AcNJCtrl"/> containing the data to be inserted.</param>
                /// <param name="keyNumber">The optional key number to use.  By default, key 0 is used.</param>
                /// <returns>A boolean representing whether the record was updated/inserted successfully.  If false is returned, use the <see cref="LastStatus"/> property to determine the error.</returns>
		public Boolean InsertOrUpdate( AcNJCtrl commonObject, short keyNumber = 0 )
		{


                        // Take the copy before Exists, because Exists overwrites commonObject's
                        // buffer with the stored record, or clears it on a miss. The copy keeps
                        // the caller's data for the write.
                        AcNJCtrl copyTo = new AcNJCtrl();
                        copyTo.tRecBuffer = commonObject.tRecBuffer;
                        
			if ( this.Exists( ref commonObject, keyNumber ) )
			{
				// Exists has just made the matching record current, so the update applies to that
				// record.
				return ( this.Update( ref copyTo ) == BtrStatus.Success );
			}
			else
			{
                                return ( this.Insert( ref copyTo ) == BtrStatus.Success );
			}
			
		}
		public BtrStatus SaveAndLockMulti( AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return Save( commonObject, keyNumber, BtrOpCode.SpecificLockMulti );
		}
		
		public BtrStatus SaveAndLockSingle( AcNJCtrl commonObject, short keyNumber = 0 )
		{
			return Save( commonObject, keyNumber, BtrOpCode.SpecificLockSingle );
		}
		
		/// <summary>
		/// Updates the specified <paramref name="commonObject">CommonObject</paramref>, using the the provided 'tRecBuffer'.
		/// </summary>
		/// <returns>A <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> value representing the result of the operation.</returns>
		public BtrStatus Update( ref AcNJCtrl commonObject )
		{
			// Btrieve updates the record at the current position, so a successful Get or Insert
			// must come before this call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord( -1 );
	        
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

	        return _btrStatus;
		}
		
		private BtrStatus Save( AcNJCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None )
		{
			if( lockType != BtrOpCode.None && lockType != BtrOpCode.SpecificLockSingle && lockType != BtrOpCode.SpecificLockMulti )
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			// The choice between update and insert rests on the status left by the previous call
			// on this instance, not on a fresh lookup. A successful Get just before this updates
			// that record; any failure before it, including not found, leads to an insert.
			if( _btrStatus == BtrStatus.Success )
			{
				_btrStatus = _datFile.UpdateRecord( -1 );
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				
				if( _btrStatus == BtrStatus.Success )
				{
					// Locking happens only after a successful insert, never on the update path. A
					// RecordLockedException from the lock methods propagates out of Save.
					switch( lockType )
					{
						case BtrOpCode.SpecificLockSingle :
						{						
							this.LockSingleRecord( ref commonObject, keyNumber );
							break;
						}
					
						case BtrOpCode.SpecificLockMulti :
						{
							this.LockMultiRecord( ref commonObject, keyNumber );
							break;
						}
					}
				}
			}
			
			return _btrStatus;
		}
		

		/// <summary>
		/// Locks the specified <paramref name="commonObject">CommonObject</paramref> for exclusive use.
		/// </summary>
		/// <param name="commonObject"><b>[ref]</b> A <see cref="AcNJCtrl"/> containing the data to be updated.  The current record buffer is set.</param>
		/// <param name="keyNumber">The optional key number to use.  By default, key 0 is used.</param>
		/// <returns>The <b>Boolean</b> value of True, if the record was locked; otherwise, False.</returns>
		public Boolean LockMultiRecord( ref AcNJCtrl commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord( keyNumber );
	        
            // The buffer is copied back whatever the status, so a failed lock can still change
            // commonObject.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock conflict throws rather than returning false. False therefore means some other
			// failure, which LastStatus reports.
			if( this.RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}
			
			return ( _btrStatus == BtrStatus.Success );
		}
		
		/// <summary>
		/// Locks the specified <paramref name="commonObject">CommonObject</paramref> for exclusive use.
		/// </summary>
		/// <param name="commonObject"><b>[ref]</b> A <see cref="AcNJCtrl"/> containing the data to be updated.  The current record buffer is set.</param>
		/// <param name="keyNumber">The optional key number to use.  By default, key 0 is used.</param>
		/// <returns>The <b>Boolean</b> value of True, if the record was locked; otherwise, False.</returns>
		public Boolean LockSingleRecord( ref AcNJCtrl commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord( keyNumber );
	        
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock conflict throws rather than returning false. False therefore means some other
			// failure, which LastStatus reports.
			if( this.RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}
			
			return ( _btrStatus == BtrStatus.Success );
		}
		
		#endregion Public Methods 
	}
}
