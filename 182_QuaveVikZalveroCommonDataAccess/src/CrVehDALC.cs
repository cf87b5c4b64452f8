using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for CrVeh records. Every operation stores its outcome in _btrStatus, and Save
	/// picks update or insert from that status, so the order of calls on one instance matters.
	/// </summary>
	public class CrVehDALC : _BaseDALC
	{
		/// <summary>
		/// Creates a new Data Access object.
		/// </summary>
		public CrVehDALC() { }

		/// <summary>
		/// Creates a new Data Access object from a physical file.
		/// </summary>
		/// <param name="datFileName">
		/// The name of the DAT file to attach to the IDAO object.
		/// </param>
		/// <param name="userId">
		/// (Default is ' ') The 3 char user ID needed to open a DAT file.  
		/// This is required since the DAT files are encrypted.  
		/// If this is not submitted, the DAT file will not open.
		/// </param>
		public CrVehDALC( string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, string systemId = " " )
		{
			// A missing file becomes FileNotFoundException, and any other non-success status an
			// IOException naming the status, so a constructed object always has its file open.
			OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );
			switch ( base._btrStatus )
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException( "Could not find DAT file.", datFileName );
				default:
					string sMsg = String.Format( "Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, base._btrStatus );
					throw new IOException( sMsg );
			}
		}

		#region Access Methods

		public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " )
		{
			// The status is kept in _btrStatus as well as returned, so the next Save sees it.
			base._btrStatus = base.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 609, 617, 621, -1,
											 628, 636, 640, -1 );
			return base._btrStatus;
		}
		#endregion //Access Methods

		#region Exists

		/// <summary>
		/// Determines if a given record exists in the DAT file.  Works by doing an Btrieve GetEqual BtrOpCode.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to check for on in the DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when looking for the record.
		/// </param>
		/// <returns>
		/// Returns true if the record exists, false otherwise.
		/// </returns>
		public bool Exists( ref CrVeh commonObject, short keyNumber = 0 )
		{
			// On a hit commonObject is replaced by the file record and the file stays positioned
			// on it for a following Update or Delete. On a miss commonObject is cleared.
			return Get( ref commonObject, keyNumber );
		}
		#endregion //Exists

		#region Get Operations

		#region Get

		/// <summary>
		/// Perform a Btrieve GetEqual BtrOpCode.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns true if the record was retrieved successfully, false otherwise.
		/// </returns>
		public bool Get( ref CrVeh commonObject, short keyNumber = 0 )
		{
			// Any status other than Success, including not found, gives false.
			return GetEqual( ref commonObject, keyNumber ) == BtrStatus.Success;
		}
		#endregion //Get

		#region GetEqual Methods

		/// <summary>
		/// Performs a Btrieve GetEqual BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GetEqual( ref CrVeh commonObject, short keyNumber = 0 )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.Equal, ref commonObject, keyNumber );
			return retVal;
		}
		#endregion //GetEqual Methods

		#region GetFirst Methods

		/// <summary>
		/// Performs a Btrieve GetFirst BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GetFirst( ref CrVeh commonObject, short keyNumber = 0 )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.First, ref commonObject, keyNumber );
			return retVal;
		}
		#endregion //GetFirst Methods

		#region GetGreater Methods

		/// <summary>
		/// Performs a Btrieve GetGreater BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GetGreater( ref CrVeh commonObject, short keyNumber = 0 )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.GreaterThan, ref commonObject, keyNumber );
			return retVal;
		}
		#endregion //GetGreater Methods

		#region GetGreaterOrEqual Methods

		/// <summary>
		/// Performs a Btrieve GetGreaterOrEqual BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GetGreaterOrEqual( ref CrVeh commonObject, short keyNumber = 0 )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.GreaterThanOrEqual, ref commonObject, keyNumber );
			return retVal;
		}
		#endregion //GetGreaterOrEqual Methods

		#region GetLast Methods

		/// <summary>
		/// Performs a Btrieve GetLast BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GetLast( ref CrVeh commonObject, short keyNumber = 0 )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.Last, ref commonObject, keyNumber );
			return retVal;
		}
		#endregion //GetLast Methods

		#region GetLess Methods

		/// <summary>
		/// Performs a Btrieve GetLess BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GetLess( ref CrVeh commonObject, short keyNumber = 0 )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
			return retVal;
		}
		#endregion //GetLess Methods

		#region GetLessOrEqual Methods

		/// <summary>
		/// Performs a Btrieve GetLessOrEqual BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GetLessOrEqual( ref CrVeh commonObject, short keyNumber = 0 )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
			return retVal;
		}
		#endregion //GetLessOrEqual Methods


		/// <summary>
		/// Returns the records whose key fields match commonObject. It reads forward in index order
		/// from the first key at or above commonObject's key and stops at the first record that
		/// does not match. keyNumber -1 returns the whole file in key 0 order and accepts a null
		/// commonObject. Values are compared trimmed and upper-cased. An empty file or a failed
		/// first read gives an empty list, and a keyNumber above 6 throws only once a record has
		/// been read.
		/// </summary>
		public List<CrVeh> GetList( CrVeh commonObject, short keyNumber )
		{
			if ( keyNumber < -1 )
			{
				throw new ArgumentOutOfRangeException( "keyNumber" );
			}

			List<CrVeh> retVal = new List<CrVeh>();

			bool anIndexMatch = true;

			if ( keyNumber == -1 )
			{
				_btrStatus = _datFile.GetFirst( 0 );
			}
			else
			{
				if ( commonObject == null )
				{
					throw new ArgumentNullException( "commonObject" );
				}
				// GetGreaterOrEqual takes its key value from the record buffer, so commonObject's
				// key fields set the starting point.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
			}

			while ( _btrStatus == BtrStatus.Success && anIndexMatch )
			{
				////Compare returned record to supplied record
				using ( CrVeh temp = new CrVeh() )
				{
					temp.tRecBuffer = _datFile.Record.ValueRaw;

					switch ( keyNumber )
					{
						case -1:
							retVal.Add( GetRecordData() );
							break;

						case 0:  //unique unitguid
							if ( temp.CrUnitGUID.Trim().ToUpper() == commonObject.CrUnitGUID.Trim().ToUpper() )
							{
								retVal.Add( GetRecordData() );
							}
							else
							{
								anIndexMatch = false;
							}
							break;

						case 1: //casenum
							if ( temp.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper() )
							{
								retVal.Add( GetRecordData() );
							}
							else
							{
								anIndexMatch = false;
							}
							break;

						// This key matches on VehID.
						case 2:  //caseseq
							if ( temp.VehID.Trim().ToUpper() == commonObject.VehID.Trim().ToUpper() )
							{
								retVal.Add( GetRecordData() );
							}
							else
							{
								anIndexMatch = false;
							}
							break;

						// The registration state must match. Registration number and plate type
						// are compared only when commonObject supplies them, so an empty value
						// matches any. A mismatch on any of these ends the scan rather than
						// skipping the record.
						case 3:  //vehTag
							if ( temp.RegState.Trim().ToUpper() == commonObject.RegState.Trim().ToUpper() )
							{
								if ( ( temp.RegNum.Trim().ToUpper() != commonObject.RegNum.Trim().ToUpper() ) && ( !string.IsNullOrEmpty( commonObject.RegNum.Trim() ) ) )
								{
									anIndexMatch = false;
								}
								else if ( ( temp.PlateType.Trim().ToUpper() != commonObject.PlateType.Trim().ToUpper() ) && ( !string.IsNullOrEmpty( commonObject.PlateType.Trim() ) ) )
								{
									anIndexMatch = false;
								}
								else
								{
									retVal.Add( GetRecordData() );
								}
							}
							else
							{
								anIndexMatch = false;
							}
							break;

						case 4:  //model
							if ( temp.Model.Trim().ToUpper() == commonObject.Model.Trim().ToUpper() )
							{
								retVal.Add( GetRecordData() );
							}
							else
							{
								anIndexMatch = false;
							}
							break;

						// Same pattern as key 3: the year must match, and model and style narrow
						// the result only when supplied. Any mismatch ends the scan.
						case 5: //year/style
							if ( temp.VehYr.Trim().ToUpper() == commonObject.VehYr.Trim().ToUpper() )
							{
								if ( ( temp.Model.Trim().ToUpper() != commonObject.Model.Trim().ToUpper() ) && ( !string.IsNullOrEmpty( commonObject.Model.Trim() ) ) )
								{
									anIndexMatch = false;
								}
								else if ( ( temp.Style.Trim().ToUpper() != commonObject.Style.Trim().ToUpper() ) && ( !string.IsNullOrEmpty( commonObject.Style.Trim() ) ) )
								{
									anIndexMatch = false;
								}
								else
								{
									retVal.Add( GetRecordData() );
								}
							}
							else
							{
								anIndexMatch = false;
							}
							break;

						case 6: //color
							if ( temp.Color1.Trim().ToUpper() == commonObject.Color1.Trim().ToUpper() )
							{
								retVal.Add( GetRecordData() );
							}
							else
							{
								anIndexMatch = false;
							}
							break;

						default:
							throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]" );
					}
				}

				// Stepping along the same index used for positioning keeps the records in key
				// order, so the first mismatch marks the end of the run.
				if ( keyNumber == -1 )
				{
					_btrStatus = _datFile.GetNext( 0 );
				}
				else
				{
					_btrStatus = _datFile.GetNext( keyNumber );
				}
			}

			return retVal;
		}


		#region GetNext Methods

		/// <summary>
		/// Performs a Btrieve GetNext BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GetNext( ref CrVeh commonObject, short keyNumber = 0 )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.Next, ref commonObject, keyNumber );
			return retVal;
		}
		#endregion //GetNext Methods

		#region GetPrevious Methods

		/// <summary>
		/// Performs a Btrieve GetPrevious BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the get operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GetPrevious( ref CrVeh commonObject, short keyNumber = 0 )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.Previous, ref commonObject, keyNumber );
			return retVal;
		}
		#endregion //GetPrevious Methods

		#region BookMark Methods

		/// <summary>
		/// Performs a Btrieve Direct BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus GoToBookMark( ref CrVeh commonObject )
		{
			// Without a bookmark, the file and commonObject are left untouched and
			// InvalidPositioning is returned.
			if ( _datFile.BookmarkIsSet )
			{
				_btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );
				if ( _btrStatus == BtrStatus.Success )
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed direct read clears the object, as the get operations do.
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.InvalidPositioning;
			return _btrStatus;
		}
		#endregion

		#region StepFirst Methods

		/// <summary>
		/// Performs a Btrieve StepFirst BtrOpCode based on the data found in the supplied data access object parameter. Requires MicroKernel 5.0 or newer.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus StepFirst( ref CrVeh commonObject )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject );
			return retVal;
		}
		#endregion //StepFirst Methods

		#region StepLast Methods

		/// <summary>
		/// Performs a Btrieve StepLast BtrOpCode based on the data found in the supplied data access object parameter. Requires MicroKernel 5.0 or newer.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus StepLast( ref CrVeh commonObject )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject );
			return retVal;
		}
		#endregion //StepLast Methods

		#region StepNext Methods

		/// <summary>
		/// Performs a Btrieve StepNext BtrOpCode based on the data found in the supplied data access object parameter. Requires MicroKernel 5.0 or newer.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus StepNext( ref CrVeh commonObject )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject );
			return retVal;
		}
		#endregion //StepNext Methods

		#region StepPrevious Methods

		/// <summary>
		/// Performs a Btrieve StepPrevious BtrOpCode based on the data found in the supplied data access object parameter. Requires MicroKernel 5.0 or newer.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the get operation.
		/// </returns>
		public BtrStatus StepPrevious( ref CrVeh commonObject )
		{
			BtrStatus retVal = ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject );
			return retVal;
		}
		#endregion //StepPrevious Methods
		#endregion //Get Operations

		#region Helper Methods

		/// <summary>
		/// Gets a copy of the data object based on data from the file.
		/// </summary>
		/// <returns>
		/// Object
		/// </returns>
		private CrVeh GetRecordData()
		{
			CrVeh retVal = new CrVeh();
			retVal.tRecBuffer = _datFile.Record.ValueRaw;

			return retVal;
		}

		/// <summary>
		/// Execute the inputted get operation (see also GetEqual, etc in 
		/// the GET OPERATIONS region) to provide the implemented key number. 
		/// Also provide some necessary temporary object transferrance. This 
		/// prevents code duplication between the similar get operations.
		/// </summary>
		/// <param name="operation">
		/// The BtrOpCode to execute.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of the index to use for the operation.
		/// Optional. Default is 0.
		/// </param>
		/// <returns>
		/// The BtrStatus resulting from the operation.
		/// </returns>
		private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref CrVeh commonObject, short keyNumber = 0 )
		{
			/// Assign abstracted object to record buffer to pass to DAT file.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The buffer is loaded before the switch because the Equal, Greater and Less
			// operations take their key value from it. The Step operations ignore keyNumber and
			// walk the file in physical order.
			switch ( operation )
			{
				case BtrOpCode.Equal:
					_btrStatus = _datFile.GetEqual( keyNumber );
					break;

				case BtrOpCode.First:
					_btrStatus = _datFile.GetFirst( keyNumber );
					break;

				case BtrOpCode.GreaterThan:
					_btrStatus = _datFile.GetGreater( keyNumber );
					break;

				case BtrOpCode.GreaterThanOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
					break;

				case BtrOpCode.Last:
					_btrStatus = _datFile.GetLast( keyNumber );
					break;

				case BtrOpCode.GetLess:
					_btrStatus = _datFile.GetLess( keyNumber );
					break;

				case BtrOpCode.GetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual( keyNumber );
					break;

				case BtrOpCode.Next:
					_btrStatus = _datFile.GetNext( keyNumber );
					break;

				case BtrOpCode.Previous:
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
			// On failure the object is cleared, so a caller never keeps a previous record's data
			// alongside a failed status. An opcode not listed in the switch leaves _btrStatus from
			// the earlier call, and that earlier status decides whether the object is filled or
			// cleared.
			if ( _btrStatus == BtrStatus.Success )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion //Helper Methods

		#region Delete

		/// <summary>
		/// Delete the given CrVeh.  Works by finding the record with a GetEqual on the given index and deleting it.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to delete.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when deleting the record.
		/// </param>
		/// <returns>
		/// Returns true if the record was deleted successfully, false otherwise.
		/// </returns>
		public bool Delete( CrVeh commonObject, short keyNumber = 0 )
		{
			// Exists does a GetEqual on keyNumber, which positions the file on the matching record
			// that DeleteLast then removes. commonObject is overwritten with the file's record, or
			// cleared when nothing matches.
			if ( Exists( ref commonObject, keyNumber ) )
			{
				_btrStatus = DeleteLast();
				if ( _btrStatus == BtrStatus.Success )
				{
					return true;
				}
				return false;
			}
			return false;
		}


		#endregion //Delete

		#region Insert

		/// <summary>
		/// Performs a Btrieve Insert BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the operation.
		/// </returns>
		public BtrStatus Insert( ref CrVeh commonObject )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if ( _btrStatus == BtrStatus.Success )
			{
				// After a successful insert the object takes the buffer back from the file. On
				// failure it keeps what the caller supplied.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#endregion //Insert


		#region InsertOrUpdate

		/// <summary>
		/// Performs a Btrieve Update BtrOpCode is record exists, Btrieve Insert BtrOpCode is performed otherwise.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <returns>
		/// Returns true if the operation was performed successfully, false otherwise.
		/// </returns>
		public bool InsertOrUpdate( CrVeh commonObject, short keyNumber = 0 )
		{
			CrVeh myRecord = new CrVeh();
			// The copy is taken before Exists because Exists works on commonObject by ref and
			// replaces its buffer with the file's record, or clears it on a miss. The caller's
			// data survives only in myRecord, and the caller's object is left holding the file
			// record or nothing.
			myRecord.tRecBuffer = commonObject.tRecBuffer;
			if ( Exists( ref commonObject, keyNumber ) )
			{
				// Update writes to the record that the GetEqual inside Exists has just positioned
				// on.
				return Update( ref myRecord ) == BtrStatus.Success;
			}

			return Insert( ref myRecord ) == BtrStatus.Success;
		}
		#endregion //InsertOrUpdate

		#region Save

		/// <summary>
		/// Uses the status of the last operation to determine if the record already exists on the file.  If the record exists, a Btrieve Update is then 
		/// performed.  If record does not exist, a Btrieve Insert BtrOpCode is performed.  After the insertion, the record is placed in a Btrieve BtrOpCode.MultiKeyLocked state.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to use as the basis of the save operation.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the save operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the save operation.
		/// </returns>
		public BtrStatus SaveAndLockMulti( CrVeh commonObject, short keyNumber = 0 )
		{
			return Save( commonObject, keyNumber, BtrOpCode.MultiKeyLockedUpdate );
		}


		/// <summary>
		/// Uses the status of the last operation to determine if the record already exists on the file.  If the record exists, a Btrieve Update is then 
		/// performed.  If record does not exist, a Btrieve Insert BtrOpCode is performed.  After the insertion, the record is placed in a Btrieve BtrOpCode.SingleKeyLocked state.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to use as the basis of the save operation.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the save operation.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the save operation.
		/// </returns>
		public BtrStatus SaveAndLockSingle( CrVeh commonObject, short keyNumber = 0 )
		{
			return Save( commonObject, keyNumber, BtrOpCode.SingleKeyLockedUpdate );
		}
		#endregion //Save

		#region Update

		/// <summary>
		/// Performs a Btrieve Update BtrOpCode based on the data found in the supplied data access object parameter.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the physical DAT file.
		/// </param>
		/// <returns>
		/// Returns the BtrStatus value resulting from the operation.
		/// </returns>
		public BtrStatus Update( ref CrVeh commonObject )
		{
			// Btrieve updates the record at the current position, so a get on this same record has
			// to come first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord( -1 );
			if ( _btrStatus == BtrStatus.Success )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#endregion //Update

		#region Support Methods
		/// <summary>
		/// Uses the status of the last operation to determine if the DAT file already contains the CrVeh data.  If the data exists, a Btrieve Update BtrOpCode
		/// is performed.  If the data does not exist, a Btrieve Insert BtrOpCode is performed.  If the insertion succeeds and lockType is specified, the record is locked.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the database.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the save operation.
		/// </param>
		/// <param name="lockType">(Optional)
		/// </param>
		/// <returns>
		/// Operation result code.
		/// </returns>
		private BtrStatus Save( CrVeh commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Reserved )
		{
			// Reserved means no lock. Any other opcode is rejected before the file is touched.
			if ( lockType != BtrOpCode.Reserved
				 && lockType != BtrOpCode.SingleKeyLockedUpdate
				 && lockType != BtrOpCode.MultiKeyLockedUpdate )
			{
				throw new ArgumentOutOfRangeException( "lockType" );
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert comes from the status left by the last call on
			// this object, so a Get or Exists for this record must come right before Save. Any
			// failing call in between turns the save into an insert. Right after a successful open
			// the status is still Success, so Save would update.
			if ( _btrStatus == BtrStatus.Success )
			{
				_btrStatus = _datFile.UpdateRecord( -1 );
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if ( _btrStatus == BtrStatus.Success )
				{
					switch ( lockType )
					{
						case BtrOpCode.SingleKeyLockedUpdate:
							// Only a fresh insert is locked; the update path never locks. The lock
							// call overwrites _btrStatus, so Save then returns the lock result
							// rather than the insert result. A held lock raises
							// RecordLockedException after the record has already been inserted.
							LockSingleRecord( ref commonObject, keyNumber );
							break;

						case BtrOpCode.MultiKeyLockedUpdate:
							LockMultiRecord( ref commonObject, keyNumber );
							break;
					}
				}
			}
			return _btrStatus;
		}
		#endregion //Support Methods

		#region Record Locking

		/// <summary>
		/// Attempts to lock the record using a Multi Lock directly on the given key and populates the object 
		/// with the data buffer returned by the lock operation.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the database.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the lock operation.
		/// </param>
		/// <returns>
		/// 	TRUE if the record was locked successfully.
		/// </returns>
		public bool LockMultiRecord( ref CrVeh commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord( keyNumber );

			/// Propogate the record in this scenario where we are locking directly without first getting and then locking.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// The buffer is copied back whatever the lock status, so after a failure the object
			// holds what the lock call left in the record buffer. When RecordWasLocked is set,
			// RecordLockedException is thrown; other failures return false.
			if ( RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing." );
			}
			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// Attempts to lock the record using a Single Lock directly on the given key and populates the object 
		/// with the data buffer returned by the lock operation.
		/// </summary>
		/// <param name="commonObject">
		/// The CrVeh object to populate with data from the database.
		/// </param>
		/// <param name="keyNumber">
		/// The numeric indicator of which alternate key index to use when performing the lock operation.
		/// </param>
		/// <returns>
		/// 	TRUE if the record was locked successfully.
		/// </returns>
		public bool LockSingleRecord( ref CrVeh commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord( keyNumber );

			/// Propogate the record in this scenario where we are locking directly without first getting and then locking.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// Same as the multi lock: the buffer is copied back first, and RecordWasLocked raises
			// RecordLockedException instead of returning false.
			if ( RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing." );
			}
			return _btrStatus == BtrStatus.Success;
		}
		#endregion //Record Locking
	}
}
