using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{

	/// <summary>
	/// Each call below stores its outcome in the inherited _btrStatus, and Save reads that value to
	/// choose between update and insert, so the order of calls on one instance matters.
	/// </summary>
	public class QsTablesDALC : _BaseDALC
	{
		/// <summary>
		/// Opens no file; OpenFile has to be called before any read or write on an instance made
		/// this way.
		/// </summary>
		public QsTablesDALC()
		{
		}
		/// <summary>
		/// Opens the specified DAT file and closes any previously opened file.
		/// </summary>
		/// <param name="datFileName">
		/// The filename (with path) of the DAT file to open, if no path has been specified then the
		/// database folder will be searched.  (e.g. ".\CommonLibraryModule.dat", 
		/// "CommonLibraryModule.dat", "C:\Program\CAD\CommonLibraryModule.dat")
		/// </param>
		/// <param name="accessMode">The accessmode to use with this file.</param>
		/// <param name="cacheTimeout">
		/// The number of seconds a record will be considered valid without rereading it 
		/// from disc, a negative value indicates that this functionality will be disabled for this file.
		/// </param>
		/// <param name="enableTimestamp">Indicates whether a timestamp will be provided along with the userid or systemid when tracking updates to this file.</param>
		/// <param name="userId">An identifier of the foreground user utilizing this library.</param>
		/// <param name="systemId">An identifier of the computer running this library.</param>
		public QsTablesDALC( string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " " )
		{
			OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );

			// Only Ok lets construction finish, so a constructed instance always starts with its
			// file open. Any other status, XmlError included, becomes an IOException that carries
			// the status text.
			switch ( _btrStatus )
			{
			case BtrStatus.Ok:
				// the file was opened successfully.
				break;
			case BtrStatus.FileNotFound:
				throw new System.IO.FileNotFoundException( "Could not find DAT file.", datFileName );
			default:
				throw new System.IO.IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" );
			}
		}
		/// <summary>
		/// Opens the specified DAT file and closes any previously opened file.
		/// </summary>
		/// <param name="datFileName">
		/// The filename (with path) of the DAT file to open, if no path has been specified then the
		/// database folder will be searched.  (e.g. ".\CommonLibraryModule.dat", 
		/// "CommonLibraryModule.dat", "C:\Program\CAD\CommonLibraryModule.dat")
		/// </param>
		/// <param name="accessMode">The accessmode to use with this file.</param>
		/// <param name="cacheTimeout">
		/// The number of seconds a record will be considered valid without rereading it 
		/// from disc, a negative value indicates that this functionality will be disabled for this file.
		/// </param>
		/// <param name="enableTimestamp">Indicates whether a timestamp will be provided along with the userid or systemid when tracking updates to this file.</param>
		/// <param name="userId">An identifier of the foreground user utilizing this library.</param>
		/// <param name="systemId">An identifier of the computer running this library.</param>
		/// <returns>
		/// Returns the status of the OpenFile command:
		/// <para/>BtrStatus.Ok The file was opened successfully.
		/// <para/>BtrStatus.XmlError The file is actually an XML schema file and not a database file.
		/// <para/>BtrStatus.FileNotFound The file was not found.
		/// <para/>BtrStatus.IOError Generic error.
		/// <para/>BtrStatus.InvalidData The DatFile object is not pointing to a valid database object.
		/// </returns>
		public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " )
		{
			// The status is also kept in _btrStatus, so it counts as the last call for Save.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

			return _btrStatus;
		}
		/// <summary>
		/// A wrapper for the GetEqual function that handles the population of the CommonObject passed to it.
		/// </summary>
		/// <returns>A boolean value indicating whether the record exists or not.</returns>
		/// <param name="commonObject">The CommonObject that is to be populated.</param>
		/// <param name="keyNumber">The index that the Btrieve Array uses to fetch the CommonObject.</param>
		public bool Exists( ref QsTables commonObject, short keyNumber = 0 )
		{
			// This check has side effects. It makes the matching record current, then overwrites
			// commonObject with the stored row on a hit or clears it on a miss.
			return this.Get( ref commonObject, keyNumber );
		}
		/// <summary>
		/// A wrapper for the GetEqual function that handles the population of the CommonObject passed to it.
		/// </summary>
		/// <returns>A boolean value indicating whether the record exists or not.</returns>
		/// <param name="commonObject">The CommonObject that is to be populated.</param>
		/// <param name="keyNumber">The index that the Btrieve Array uses to fetch the CommonObject.</param>
		public bool Get( ref QsTables commonObject, short keyNumber = 0 )
		{
			// Any non-Ok status gives false, not only a missing key. RecordLocked also gives
			// false, and _btrStatus tells the cases apart.
			return ( this.GetEqual( ref commonObject, keyNumber ) == BtrStatus.Ok );
		}
		/// <summary>
		/// Performs a BtrieveDLL GetEqual Function on this Collection instance of _Btr_CommonLibraryModule CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve GetEqual API call.  
        /// The _btrStatus field contains the result of the last Btrieve API call issued on this Collection instance.  
        /// Draws a file protection lock for MULTIPLE_CLIENT environments only.
		/// </summary>
		/// <returns>
		/// Returns the status of the GetEqual operation on the current Collection instance:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		/// <param name="commonObject">The CommonObject to populate with the data read in from the Btrieve Engine.</param>
		/// <param name="keyNumber">The Btrieve Index used to select the CommonObject.</param>
		public BtrStatus GetEqual( ref QsTables commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
		}
		/// <summary>
		/// Performs a BtrieveDLL GetFirst Function on this Collection instance of _Btr_CommonLibraryModule CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve GetFirst API call.  
        /// The _btrStatus field contains the result of the last Btrieve API call issued on this Collection instance.  
        /// Draws a file protection lock for MULTIPLE_CLIENT environments only.
		/// </summary>
		/// <returns>
		/// Returns the status of the GetFirst operation on the current Collection instance:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		/// <param name="commonObject">The CommonObject to populate with the data read in from the Btrieve Engine.</param>
		/// <param name="keyNumber">The Btrieve Index used to select the CommonObject.</param>
		public BtrStatus GetFirst( ref QsTables commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
		}
		/// <summary>
		/// Performs a BtrieveDLL GetGreater Function on this Collection instance of _Btr_CommonLibraryModule CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve GetGreater API call.  
        /// The _btrStatus field contains the result of the last Btrieve API call issued on this Collection instance.  
        /// Draws a file protection lock for MULTIPLE_CLIENT environments only.
		/// </summary>
		/// <returns>
		/// Returns the status of the GetGreater operation on the current Collection instance:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		/// <param name="commonObject">The CommonObject to populate with the data read in from the Btrieve Engine.</param>
		/// <param name="keyNumber">The Btrieve Index used to select the CommonObject.</param>
		public BtrStatus GetGreater( ref QsTables commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
		}
		/// <summary>
		/// Performs a BtrieveDLL GetGreaterOrEqual Function on this Collection instance of _Btr_CommonLibraryModule CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve GetGreaterOrEqual API call.  
        /// The _btrStatus field contains the result of the last Btrieve API call issued on this Collection instance.  
        /// Draws a file protection lock for MULTIPLE_CLIENT environments only.
		/// </summary>
		/// <returns>
		/// Returns the status of the GetGreaterOrEqual operation on the current Collection instance:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		/// <param name="commonObject">The CommonObject to populate with the data read in from the Btrieve Engine.</param>
		/// <param name="keyNumber">The Btrieve Index used to select the CommonObject.</param>
		public BtrStatus GetGreaterOrEqual( ref QsTables commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
		}
		/// <summary>
		/// Performs a BtrieveDLL GetLast Function on this Collection instance of _Btr_CommonLibraryModule CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve GetLast API call.  
        /// The _btrStatus field contains the result of the last Btrieve API call issued on this Collection instance.  
        /// Draws a file protection lock for MULTIPLE_CLIENT environments only.
		/// </summary>
		/// <returns>
		/// Returns the status of the GetLast operation on the current Collection instance:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		/// <param name="commonObject">The CommonObject to populate with the data read in from the Btrieve Engine.</param>
		/// <param name="keyNumber">The Btrieve Index used to select the CommonObject.</param>
		public BtrStatus GetLast( ref QsTables commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
		}
		/// <summary>
		/// Performs a BtrieveDLL GetLess Function on this Collection instance of _Btr_CommonLibraryModule CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve GetLess API call.  
        /// The _btrStatus field contains the result of the last Btrieve API call issued on this Collection instance.  
        /// Draws a file protection lock for MULTIPLE_CLIENT environments only.
		/// </summary>
		/// <returns>
		/// Returns the status of the GetLess operation on the current Collection instance:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		/// <param name="commonObject">The CommonObject to populate with the data read in from the Btrieve Engine.</param>
		/// <param name="keyNumber">The Btrieve Index used to select the CommonObject.</param>
		public BtrStatus GetLess( ref QsTables commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
		}
		/// <summary>
		/// Performs a BtrieveDLL GetLessOrEqual Function on this Collection instance of _Btr_CommonLibraryModule CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve GetLessOrEqual API call.  
		/// The _btrStatus field contains the result of the last Btrieve API call issued on this Collection instance.  
		/// </summary>
		/// <returns>Returns the status of the GetLessOrEqual operation on the current Collection instance.</returns>
		/// <param name="commonObject">The CommonObject to populate with the data read in from the Btrieve Engine.</param>
		/// <param name="keyNumber">The Btrieve Index used to select the CommonObject.</param>
		public BtrStatus GetLessOrEqual( ref QsTables commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
		}
		/// <summary> 
		/// Collects the records in key order.  With keyNumber -1 every record in the file is returned;
		/// with keyNumber 0 the records matching commonObject.Table are returned, starting at the first
		/// record that matches the KeyCode, and limited to that KeyCode when one is given.
		/// </summary>
		/// <param name="commonObject">The object whose Table (and KeyCode) will be the basis of the result set.</param>
		/// <param name="keyNumber">The key to iterate over, or -1 for all records.</param>
		public List<QsTables> GetList( QsTables commonObject, short keyNumber )
		{
			// -1 scans the whole file. Values from 1 upward pass this check but are rejected
			// inside the loop. That happens only after a first record was read, so with no record
			// at or after the key an empty list comes back instead.
			if ( keyNumber < -1 ) { throw new ArgumentOutOfRangeException( "keyNumber" ); }

			List<QsTables> ret = new List<QsTables>();
			Boolean tablesAreEqual = true;

			if ( keyNumber == -1 )
			{
				// The full scan always walks key 0 order, and commonObject is not read, so it may
				// be null here.
				_btrStatus = this._datFile.GetFirst( 0 );
			}
			else
			{
				if ( commonObject == null ) { throw new ArgumentNullException( "commonObject" ); }

				// The object's buffer supplies the starting key, so its Table and KeyCode decide
				// where GetGreaterOrEqual lands.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

				_btrStatus = this._datFile.GetGreaterOrEqual( keyNumber );
			}

			// The loop stops on the first non-Ok status (such as the end of the file) or the first
			// mismatch. Stopping at a mismatch relies on key 0 keeping rows of one Table next to
			// each other. After a mismatch stop, _btrStatus is still Ok and the file sits on the
			// first non-matching row.
			while ( _btrStatus == BtrStatus.Ok && tablesAreEqual )
			{
				// result is used only for the comparisons. The list receives separate copies made
				// by GetRecordData.
				using ( QsTables result = new QsTables() )
				{
					result.tRecBuffer = this._datFile.Record.ValueRaw;

					if ( keyNumber == -1 )
					{
						QsTables recordData = this.GetRecordData();
						{
							ret.Add( recordData );
						}
					}
					else if ( keyNumber == 0 )
					{
						// The comparison ignores case and outer spaces, so a stored " units "
						// matches a requested "UNITS".
						if ( result.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper() )
						{
							// A KeyCode that is empty or only spaces means the whole table. For
							// example, Table "UNITS" with KeyCode "" returns every UNITS row,
							// while KeyCode "KG" returns rows only while the code stays "KG". If
							// no "KG" row exists, the first row reached differs and the list is
							// empty.
							if ( result.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() &&
								 !string.IsNullOrEmpty( commonObject.KeyCode.Trim() ) )
							{
								tablesAreEqual = false;
							}
							else
							{
								QsTables recordData = this.GetRecordData();
								{
									ret.Add( recordData );
								}
							}
						}
						else
						{
							tablesAreEqual = false;
						}
					}
					else
					{
						throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]" );
					}
				}

				if ( keyNumber == -1 )
				{
					// Continues on key 0 to match the GetFirst(0) that started the full scan.
					_btrStatus = this._datFile.GetNext( 0 );
				}
				else
				{
					_btrStatus = this._datFile.GetNext( keyNumber );
				}
			}

			return ret;
		}
		/// <summary>
		/// Performs a BtrieveDLL GetNext Function on this Collection instance of _Btr_CommonLibraryModule CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve GetNext API call.  
        /// The _btrStatus field contains the result of the last Btrieve API call issued on this Collection instance.  
        /// Draws a file protection lock for MULTIPLE_CLIENT environments only.
		/// </summary>
		/// <returns>
		/// Returns the status of the GetNext operation on the current Collection instance:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		/// <param name="commonObject">The CommonObject to populate with the data read in from the Btrieve Engine.</param>
		/// <param name="keyNumber">The Btrieve Index used to select the CommonObject.</param>
		public BtrStatus GetNext( ref QsTables commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
		}
		/// <summary>
		/// Performs a BtrieveDLL GetPrevious Function on this Collection instance of _Btr_CommonLibraryModule CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve GetPrevious API call.  
        /// The _btrStatus field contains the result of the last Btrieve API call issued on this Collection instance.  
        /// Draws a file protection lock for MULTIPLE_CLIENT environments only.
		/// </summary>
		/// <returns>
		/// Returns the status of the GetPrevious operation on the current Collection instance:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		/// <param name="commonObject">The CommonObject to populate with the data read in from the Btrieve Engine.</param>
		/// <param name="keyNumber">The Btrieve Index used to select the CommonObject.</param>
		public BtrStatus GetPrevious( ref QsTables commonObject, short keyNumber = 0 )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
		}
		/// <summary>
		/// Fetches the record corresponding to the current bookmark and puts that data into the provided object.
		/// It queries the data file to determine whether a bookmark is currently set.
		/// </summary>
		/// <param name="commonObject">The object to put the underlying record data into</param>
		/// <returns>Returns the status of the function.
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.NoCurrentPosition
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		public BtrStatus GoToBookMark( ref QsTables commonObject )
		{
			// Without a bookmark the file is not called and commonObject is left as it was, not
			// cleared.
			if ( this._datFile.BookmarkIsSet )
			{
				// BookmarkKey is passed along so the reread record is positioned on the key the
				// bookmark was taken under.
				_btrStatus = this._datFile.GetDirect( this._datFile.Bookmark, this._datFile.BookmarkKey );

				if ( _btrStatus == BtrStatus.Ok )
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					// Cleared on failure for the same reason as in ExecuteBtrieveGetOperation.
					commonObject.tClearRec();
				}

				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.NoCurrentPosition;
				return _btrStatus;
			}
		}
		/// <summary>
		/// Performs a StepFirst procedure on this Collection instance of _Btr_CommonLibraryModule CommonObjects.
		/// This function sets the _btrStatus field to the result of the Btrieve StepFirst API call and sets the Table and
		/// Code value of the CommonObject to the first valid table CommonObject in the _Btr_CommonLibraryModule file.
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </summary>
		/// <param name="commonObject">The CommonObject to populate with the "first" key.</param>
		/// <returns>Returns the status of the StepFirst operation on the current Collection instance.</returns>
		public BtrStatus StepFirst( ref QsTables commonObject )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject );
		}
		/// <summary>
		/// Performs a Btrieve "StepLast" procedure on this Collection instance of CommonObjects.
		/// This function sets the _btrStatus field to the result of the Btrieve StepLast API call and 
		/// sets the Table and Code values of the CommonObject to the last valid table record in the data file.
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </summary>
		/// <param name="commonObject">The CommonObject to populate with the "last" data model record metadata.</param>
		/// <returns>Returns the status of the StepLast operation on the current Collection instance.</returns>
		public BtrStatus StepLast( ref QsTables commonObject )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject );
		}
		/// <summary>
		/// Performs a Btrieve "StepNext" procedure on this Collection instance of CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve StepNext API call and sets the Table and
		/// Code value of the CommonObject to the next valid table record in the data file.
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </summary>
		/// <param name="commonObject">The CommonObject to populate with the "next" data model record metadata.</param>
		/// <returns>Returns the status of the StepNext operation on the current Collection instance.</returns>
		public BtrStatus StepNext( ref QsTables commonObject )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject );
		}
		/// <summary>
		/// Performs a Btrieve "StepPrevious" procedure on this Collection instance of CommonObjects.  
		/// This function sets the _btrStatus field to the result of the Btrieve StepPrevious API call and sets the Table and
		/// Code value of the CommonObject to the previous valid table record in the data file.
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </summary>
		/// <param name="commonObject">The CommonObject to populate with the "previous" data model record metadata.</param>
		/// <returns>Returns the status of the StepPrevious operation on the current Collection instance.</returns>
		public BtrStatus StepPrevious( ref QsTables commonObject )
		{
			return this.ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject );
		}
		/// <summary>
		/// Copies the data of the current record of the data file into a new object.
		/// </summary>
		/// <returns>Returns an object holding the current record's data.</returns>
		private QsTables GetRecordData()
		{
			QsTables result = new QsTables();
			{
				result.tRecBuffer = this._datFile.Record.ValueRaw;

				return result; // make a copy of the first record that matches our criteria.
			}
		}
		/// <summary>
		/// Runs the given Btrieve read operation and copies the result into the object, or clears it on failure.
		/// </summary>
		/// <param name="commonObject">The object providing the key values and receiving the record data.</param>
		/// <param name="operation">The Btrieve read operation to perform.</param>
		/// <param name="keyNumber">The Btrieve Index used by keyed operations.</param>
		private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref QsTables commonObject, short keyNumber = 0 )
		{
			// The object's buffer is loaded first because the keyed Get operations take their key
			// value from the record buffer. The Step operations do not use keyNumber.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch ( operation )
			{
			case BtrOpCode.GetEqual:
				_btrStatus = this._datFile.GetEqual( keyNumber );
				break;
			case BtrOpCode.GetFirst:
				_btrStatus = this._datFile.GetFirst( keyNumber );
				break;
			case BtrOpCode.GetGreater:
				_btrStatus = this._datFile.GetGreater( keyNumber );
				break;
			case BtrOpCode.GetGreaterOrEqual:
				_btrStatus = this._datFile.GetGreaterOrEqual( keyNumber );
				break;
			case BtrOpCode.GetLast:
				_btrStatus = this._datFile.GetLast( keyNumber );
				break;
			case BtrOpCode.GetLess:
				_btrStatus = this._datFile.GetLess( keyNumber );
				break;
			case BtrOpCode.GetLessOrEqual:
				_btrStatus = this._datFile.GetLessOrEqual( keyNumber );
				break;
			case BtrOpCode.GetNext:
				_btrStatus = this._datFile.GetNext( keyNumber );
				break;
			case BtrOpCode.GetPrevious:
				_btrStatus = this._datFile.GetPrevious( keyNumber );
				break;
			case BtrOpCode.StepFirst:
				_btrStatus = this._datFile.StepFirst();
				break;
			case BtrOpCode.StepLast:
				_btrStatus = this._datFile.StepLast();
				break;
			case BtrOpCode.StepNext:
				_btrStatus = this._datFile.StepNext();
				break;
			case BtrOpCode.StepPrevious:
				_btrStatus = this._datFile.StepPrevious();
				break;
			}

			// on failure the object's data is cleared so that stale data
			// is not used by a later operation such as an update.
			if ( _btrStatus == BtrStatus.Ok )
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
		/// <summary>
		/// Looks up the record matching the CommonObject and deletes it from the database.
		/// </summary>
		/// <returns>Returns a boolean indicating the success of the operation.</returns>
		/// <param name="commonObject">The QsTables object to use for deleting a given record.</param>
		/// <param name="keyNumber">The key index used to find the record.</param>
		public bool Delete( QsTables commonObject, short keyNumber = 0 )
		{
			// Exists both confirms the row and makes it the current record for DeleteLast. On a
			// miss, commonObject is cleared and _btrStatus keeps the GetEqual status.
			if ( this.Exists( ref commonObject, keyNumber ) )
			{
				// Deletes the record made current by the lookup just above, so no other call on
				// this instance may come in between.
				_btrStatus = this.DeleteLast();

				if ( _btrStatus == BtrStatus.Ok )
				{
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// Inserts a new data model record into the database.
		/// </summary>
		/// <param name="commonObject">The common object to insert into the database.</param>
		/// <returns>
		/// Returns the status of the Btrieve Insert operation on the current Collection instance:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		public BtrStatus Insert( ref QsTables commonObject )
		{
			// On failure the object is left as passed, unlike the reads, which clear it.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = this._datFile.InsertRecord();

			if ( _btrStatus == BtrStatus.Ok )
			{
				// Copied back so the object matches what the file now holds after the insert.
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		/// <summary>
		/// A convenience function that attempts to update the record in the database corresponding to this CommonObject otherwise creates it.
		/// </summary>
		/// <returns>A boolean value indicating whether the operation succeeded or not.</returns>
		/// <param name="commonObject">The common object to update or insert.</param>
		/// <param name="keyNumber">The primary key index of this CommonObject.</param>
		public bool InsertOrUpdate( QsTables commonObject, short keyNumber = 0 )
		{
			// A snapshot of the caller's data is taken first, because Exists overwrites
			// commonObject with the stored row or clears it. Afterwards commonObject holds the
			// pre-update row (or is blank), and the written data ends up in tempObj.
			QsTables tempObj = new QsTables();

			tempObj.tRecBuffer = commonObject.tRecBuffer;

			if ( this.Exists( ref commonObject, keyNumber ) )
			{
				// Update acts on the record that the GetEqual inside Exists just made current.
				return this.Update( ref tempObj ) == BtrStatus.Ok;
			}
			else
			{
				return this.Insert( ref tempObj ) == BtrStatus.Ok;
			}
		}
		/// <summary> 
		/// Calls the internal "save" routine with a lock type of MULTI
		/// </summary>
		/// <param name="commonObject">The Common Object to update or insert with a MULTI lock.</param>
		/// <param name="keyNumber">The primary key index of this CommonObject.</param>
		public BtrStatus SaveAndLockMulti( QsTables commonObject, short keyNumber = 0 )
		{
			return this.Save( commonObject, keyNumber, BtrOpCode.LockMulti );
		}
		/// <summary> 
		/// Calls the internal "save" routine with a lock type of SINGLE
		/// </summary>
		/// <param name="commonObject">The object to update or insert with a SINGLE lock.</param>
		/// <param name="keyNumber">The primary key index of this CommonObject.</param>
		public BtrStatus SaveAndLockSingle( QsTables commonObject, short keyNumber = 0 )
		{
			return this.Save( commonObject, keyNumber, BtrOpCode.LockSingle );
		}
		/// <summary>
		/// Updates the database with the current data in the CommonObject on the current record.
		/// </summary>
		/// <returns>
		/// Returns the status of the current Btrieve Update operation:
		/// <para/>- BtrStatus.Ok
		/// <para/>- BtrStatus.NotCurrentFileOwner
		/// <para/>- BtrStatus.PreimageLost
		/// <para/>- BtrStatus.FileNotOpen
		/// <para/>- BtrStatus.FileNotFound
		/// <para/>- BtrStatus.FileLocked
		/// <para/>- BtrStatus.FileInUse
		/// <para/>- BtrStatus.RecordFound
		/// <para/>- BtrStatus.RecordLocked
		/// <para/>- BtrStatus.RecordInUse
		/// <para/>- BtrStatus.Blank
		/// <para/>- BtrStatus.IOError
		/// <para/>- BtrStatus.InvalidData
		/// </returns>
		/// <param name="commonObject">The common object to update in the database.</param>
		public BtrStatus Update( ref QsTables commonObject )
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Writes over the record this instance last positioned on, not over a record found by
			// key. The intended record must therefore be read or locked through this instance
			// first.
			_btrStatus = this._datFile.UpdateRecord( -1 );

			if ( _btrStatus == BtrStatus.Ok )
			{
				// Copied back only on success, so after a failure the object still holds the
				// caller's data.
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		/// <summary>
		/// Attempts to insert the CommonObject into the database or overwite a record in the database with the CommonObject.
		/// If the record cursor has not previously been positioned then the Btrieve API's McInsert method will
		/// be used to insert the new record.  If the record cursor has previously been positioned then the Btrieve API's
		/// McUpdate method will be used to overwrite the previously read record.
		/// </summary>
		/// <param name="commonObject">
		/// A QsTables object whose data will be used to either insert a new record or update an existing record in the database.
		/// </param>
		/// <param name="keyNumber">The primary key index of this CommonObject.</param>
		/// <param name="lockType">The type of record locking that the database engine is to utilize when searching for the record to update.</param>
		private BtrStatus Save( QsTables commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None )
		{
			// BtrOpCode.None means "no lock". Every other code except the two lock codes is
			// rejected before the file is touched.
			if ( lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti )
			{
				throw new ArgumentOutOfRangeException( "lockType" );
			}

			// The choice below rests on whichever call last set _btrStatus on this instance. A
			// successful GetEqual leads to an update of that record, while a failed lookup (record
			// not found) leads to an insert. The lookup should therefore be the call made just
			// before Save.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// if we're currently on a record attempt to update it
			if ( _btrStatus == BtrStatus.Ok )
			{
				// The update path never locks, whatever lockType says. Locking happens only after
				// a fresh insert.
				_btrStatus = this._datFile.UpdateRecord( -1 );
			}
			else
			{
				// no current record, so attempt to insert the new record.
				_btrStatus = this._datFile.InsertRecord();

				// if we inserted it then we need to lock it after the insert, otherwise we don't have
				// a record to lock (kind of why it would have been inserted in the first place).
				if ( _btrStatus == BtrStatus.Ok )
				{
					// re-lock the record according to the locktype specified by the user.
					switch ( lockType )
					{
					// The lock call overwrites _btrStatus, so Save returns the lock's status, not
					// the insert's Ok. The lock finds the new row through keyNumber and the
					// object's key fields. A RecordLockedException here comes after the insert has
					// already been written.
					case BtrOpCode.LockSingle:
						LockSingleRecord( ref commonObject, keyNumber );
						break;
					case BtrOpCode.LockMulti:
						LockMultiRecord( ref commonObject, keyNumber );
						break;
					default:
						// do nothing,
						break;
					}
				}
			}

			return _btrStatus;
		}
		/// <summary>
		/// Looks up the record that has this commonObject's primary key value and lock's it for editing.
		/// </summary>
		/// <returns>Returns a boolean value indicating whether the operation succeeded. true=success, false=failure or record reserved.</returns>
		/// <param name="commonObject">The object used to do a look up within the database.</param>
		/// <param name="keyNumber">The primary key index of this CommonObject.</param>
		public bool LockMultiRecord( ref QsTables commonObject, short keyNumber )
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The lock looks the record up by keyNumber using the key values in the object's
			// buffer.
			_btrStatus = this._datFile.LockMultiRecord( keyNumber );

			// The buffer is copied back whatever the outcome, unlike the reads, which clear the
			// object on failure.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// A record or file held by someone else is reported as an exception rather than false.
			// False covers every other failure, with the reason in _btrStatus.
			if ( RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}

			return _btrStatus == BtrStatus.Ok;
		}
		/// <summary>
		/// Looks up the record that has this commonObject's primary key value and lock's it for editing.
		/// </summary>
		/// <returns>Returns a boolean value indicating whether the operation succeeded. true=success, false=failure or record reserved.</returns>
		/// <param name="commonObject">The object used to do a look up within the database and lock.</param>
		/// <param name="keyNumber">The primary key index of this CommonObject.</param>
		public bool LockSingleRecord( ref QsTables commonObject, short keyNumber )
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Same lookup by keyNumber and key values as LockMultiRecord, with a single-record
			// lock.
			_btrStatus = this._datFile.LockSingleRecord( keyNumber );

			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// As in LockMultiRecord, a conflicting holder raises RecordLockedException, and other
			// failures return false.
			if ( RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}

			return _btrStatus == BtrStatus.Ok;
		}
	}
}
