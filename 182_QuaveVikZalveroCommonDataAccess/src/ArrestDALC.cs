using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for Arrest records in one Btrieve DAT file. Every operation goes through the
	/// shared _datFile record buffer and cursor, and stores its result in _btrStatus, so the order
	/// of calls on one instance matters.
	/// </summary>
	public class ArrestDALC : _BaseDALC
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ArrestDALC()
			: base()
		{ }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="datFileName">The name of the DAT file to open.</param>
		/// <param name="userId">The userId to use when creating tracking history records.</param>
		/// <param name="enableTimestamp">Enables or disables the automatic update of timestamps when making changes.</param>
		/// <param name="accessMode">Record locking mode to use when opening file.</param>
		/// <param name="cacheTimeout">The amount of idle time (in milli-seconds) to wait before clearing any existing caches.</param>
		/// <param name="systemId">Indicates which system has 'touched' a record.  For the most part this value is set to 'UIL' for the UIL, 'BTMSE' for 
		/// BTMS office services, 'LMIS' for validation or automatic updates from the listener.</param>
		/// <exception cref="System.IO.FileNotFoundException">Throws FileNotFoundException if the DAT file is not found on the specified path.</exception>
		/// <exception cref="System.IO.IOException">Throws IOException if there are other problems opening the file.</exception>
		public ArrestDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			// Any status other than NoError ends construction, so a constructed instance always
			// has an open file. FileNotFound gets its own exception type and every other status
			// becomes an IOException naming that status.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			if (_btrStatus != BtrStatus.NoError)
			{
				if (_btrStatus == BtrStatus.FileNotFound)
				{
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}
				throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		//==========================================================================================
		// METHODS 
		//==========================================================================================
		#region METHODS

		#region OpenFile

		/// <summary>
		/// Opens the specified Btrieve data (DAT) file using the supplied file name.
		/// </summary>
		/// <param name="datFileName">The DAT file name to open.</param>
		/// <param name="accessMode">The Btrieve access mode.</param>
		/// <param name="cacheTimeout">The amount of idle time to wait before clearing internal internal data caches.</param>
		/// <param name="enableTimestamp">Indicates whether this system is allowed to modify the TimeStamp field.</param>
		/// <param name="userId">Indicates which workstation has 'touched' a record.</param>
		/// <param name="systemId">Indicates which system has 'touched' a record.  For the most part this value is set to 'zalvero' for the UIL, 'mse' for 
		/// validation or automatic updates from the listener.  Office services should use the DATName property of the COM object so the name always
		/// remains consistent with that of the services application.</param>
		/// <returns>Returns Btrieve status.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Populate READ ONLY fields
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
				340, 348, 352, -1, 359, 367, 371, -1);
			return _btrStatus;
		}

		#endregion OpenFile

		#region Exists
	
		/// <summary>
		/// Determines if a Arrest record exists.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>True if Arrest record exists, false otherwise.</returns> 
		public bool Exists(ref Arrest commonObject, short keyNumber = 0)
		{
			// Exists is Get under another name and has the same side effect: the caller's buffer
			// is replaced by the found record, or cleared when no record matches.
			return (Get(ref commonObject, keyNumber));
		}

		#endregion Exists

		#region Get

		/// <summary>
		/// Gets a Arrest record.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>True if exists and returns record, false if does not exist.</returns>
		public bool Get(ref Arrest commonObject, short keyNumber = 0)
		{
			// Only NoError counts as found, so any other status, including locks and I/O errors,
			// reads as "not found".
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		#region GetEqual

		/// <summary>
		/// Gets a Arrest record with specified key using a GetEqual operation.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GetEqual(ref Arrest commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_EQUAL, ref commonObject, keyNumber);
		}

		#endregion GetEqual

		#region GetFirst

		/// <summary>
		/// Retrieves the first record from the DAT file using the specified Key number and resets the cursor.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GetFirst(ref Arrest commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_FIRST, ref commonObject, keyNumber);
		}

		#endregion GetFirst

		#region GetGreater

		/// <summary>
		/// Retrieves record greater than the specified key from the DAT file.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GetGreater(ref Arrest commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_GREATER, ref commonObject, keyNumber);
		}

		#endregion GetGreater

		#region GetGreaterOrEqual

		/// <summary>
		/// Retrieves record greater than or equal to the specified key from the DAT file.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref Arrest commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
		}

		#endregion GetGreaterOrEqual

		#region GetLast

		/// <summary>
		/// Retrieves the last record from the DAT file using the specified Key number and resets the cursor.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GetLast(ref Arrest commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_LAST, ref commonObject, keyNumber);
		}

		#endregion GetLast

		#region GetLess

		/// <summary>
		/// Retrieves record less than the specified key from the DAT file.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GetLess(ref Arrest commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_LESS, ref commonObject, keyNumber);
		}

		#endregion GetLess

		#region GetLessOrEqual

		/// <summary>
		/// Retrieves record less than or equal to the specified key from the DAT file.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GetLessOrEqual(ref Arrest commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
		}

		#endregion GetLessOrEqual

		#region GetList

		/// <summary>
		/// Returns a List of 'Arrest' objects containing records from the .DAT file.
		/// </summary>
		/// <param name="commonObject">A 'Arrest' object used as a filter to match against .DAT file records.</param>
		/// <param name="keyNumber">
		/// Determines which fields are used to match .DAT file records against.  Use -1 to select records based solely on the file datCode.  
		/// Key 0 validates ArrestNum, key 1 validates IBRreportDate, key 2 validates IBRmodifyDate, key 3 validates ReportedDate, key 4 validates Troop, Barracks and ReportedDate, 
		/// key 5 validates ArrestDate, key 6 validates Troop, Barracks and ArrestDate, key 7 validates MANS and key 8 validates WarrantNum.</param>
		/// <returns>List of 'Arrest' objects.</returns>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		public List<Arrest> GetList(Arrest commonObject, short keyNumber)
		{
			// -1 is the only negative value accepted and means "every record in key 0 order".
			// Values above 8 are not rejected here but in the default case of the loop.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Arrest> arrlist = new List<Arrest>();
			bool valid = true;

			// With -1 the filter object is never read, so a null commonObject is allowed only on
			// this path.
			if (keyNumber == -1)	// Select all records that match our datCode settings
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// The filter's key fields must be in the record buffer before GetGreaterOrEqual,
				// because Btrieve takes the key value to seek from that buffer.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;	// Update Record.Value before we use it below
				// This places the cursor on the first record whose key is at or after the filter,
				// so matching records follow one after another in key order.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			
			// Go until we reach the end of the file or the first record that no longer matches.  
			// Use the key number to match the correct fields to determine if we add to the List.
			while (_btrStatus == BtrStatus.NoError && valid)
			{
				// Scratch copy of the current record, used only for the comparison below.
				using (Arrest recordObject = new Arrest())
				{
					recordObject.tRecBuffer = _datFile.Record.ValueRaw;
					bool matches;
					// All comparisons ignore padding and case, so a stored "ab  " matches a filter
					// "AB".
					switch (keyNumber)
					{
						case -1:	// Just use the datCode alone to match the record
							matches = true;
							break;
						case 0:	// Matches the obj ArrestNum to this record's ArrestNum.
							matches = recordObject.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper();
							break;
						case 1:	// Matches the obj IBRreportDate to this record's IBRreportDate.
							matches = recordObject.IBRreportDate.Trim().ToUpper() == commonObject.IBRreportDate.Trim().ToUpper();
							break;
						case 2:	// Matches the obj IBRmodifyDate to this record's IBRmodifyDate.
							matches = recordObject.IBRmodifyDate.Trim().ToUpper() == commonObject.IBRmodifyDate.Trim().ToUpper();
							break;
						case 3:	// Matches the obj ReportedDate to this record's ReportedDate.
							matches = recordObject.ReportedDate.Trim().ToUpper() == commonObject.ReportedDate.Trim().ToUpper();
							break;
						case 4:	// Matches the obj Troop to this record's Troop, Barracks and ReportedDate.
							// For keys 4 and 6, a blank Barracks or date in the filter matches any
							// value. For example, Troop "B" with Barracks "" and date "" keeps
							// every troop B record until a different troop appears.
							matches = recordObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper()
								&& (recordObject.Barracks.Trim().ToUpper() == commonObject.Barracks.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.Barracks.Trim()))
								&& (recordObject.ReportedDate.Trim().ToUpper() == commonObject.ReportedDate.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.ReportedDate.Trim()));
							break;
						case 5:	// Matches the obj ArrestDate to this record's ArrestDate.
							matches = recordObject.ArrestDate.Trim().ToUpper() == commonObject.ArrestDate.Trim().ToUpper();
							break;
						case 6:	// Matches the obj Troop to this record's Troop, Barracks and ArrestDate.
							matches = recordObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper()
								&& (recordObject.Barracks.Trim().ToUpper() == commonObject.Barracks.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.Barracks.Trim()))
								&& (recordObject.ArrestDate.Trim().ToUpper() == commonObject.ArrestDate.Trim().ToUpper() || String.IsNullOrEmpty(commonObject.ArrestDate.Trim()));
							break;
						case 7:	// Matches the obj MANS to this record's MANS.
							matches = recordObject.MANS.Trim().ToUpper() == commonObject.MANS.Trim().ToUpper();
							break;
						case 8:	// Matches the obj WarrantNum to this record's WarrantNum.
							matches = recordObject.WarrantNum.Trim().ToUpper() == commonObject.WarrantNum.Trim().ToUpper();
							break;
						default:
							// This default case is reached only after a successful read, so a key
							// above 8 returns an empty list instead of throwing when no record
							// sits at or after the start position.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}

					if (matches)
					{
						arrlist.Add(GetRecordData());
					}
					else
					{
						valid = false;
					}
				}
				
				// The scan must continue on the same key it started with. Key -1 started on key 0,
				// so it continues on key 0.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return arrlist;
		}
	
		#endregion GetList

		#region GetNext

		/// <summary>
		/// Retrieves next record from the DAT file using the specified Key Number and current cursor position.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GetNext(ref Arrest commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_NEXT, ref commonObject, keyNumber);
		}

		#endregion GetNext

		#region GetPrevious

		/// <summary>
		/// Gets the previous record from the Btrieve DAT file based on the key sequence specified.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GetPrevious(ref Arrest commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_PREVIOUS, ref commonObject, keyNumber);
		}

		#endregion GetPrevious

		#region GoToBookMark

		/// <summary>
		/// Goes to a bookmark.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus GoToBookMark(ref Arrest commonObject)
		{
			// A GetDirect is attempted only when a bookmark has been set. Otherwise the caller's
			// object is left untouched.
			if(_datFile.BookmarkIsSet)
			{
				// Moves to the saved position and restores the key the bookmark was taken on, so
				// later GetNext and GetPrevious calls follow that key.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				
				return _btrStatus;
			}
			// PositionError is reported here without any file call, so callers cannot tell this
			// case apart from a real Btrieve position error.
			_btrStatus = BtrStatus.PositionError;
			return _btrStatus;
		}

		#endregion GoToBookMark

		#region StepFirst

		/// <summary>
		/// Read the physically first record in the file based on the current key sequence.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus StepFirst(ref Arrest commonObject)
		{
			// The step operations read in physical order and ignore the key number, so the
			// helper's default of 0 has no effect here.
			return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_FIRST, ref commonObject);
		}

		#endregion StepFirst

		#region StepLast

		/// <summary>
		/// Read the physically last record in the file based on the current key sequence.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus StepLast(ref Arrest commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_LAST, ref commonObject);
		}

		#endregion StepLast

		#region StepNext

		/// <summary>
		/// Read the next record in physical order.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus StepNext(ref Arrest commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_NEXT, ref commonObject);
		}

		#endregion StepNext

		#region StepPrevious

		/// <summary>
		/// Read the previous record in physical order.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus StepPrevious(ref Arrest commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_PREVIOUS, ref commonObject);
		}

		#endregion StepPrevious

		#region Helper Methods

		/// <summary>
		/// Returns a Arrest object based on the current record contained in the Btrieve Record Buffer.
		/// </summary>
		/// <returns>Instantiated Arrest object.</returns>
		private Arrest GetRecordData()
		{
			Arrest responseObject = new Arrest();
			// After step next we need to populate the response object.
			// This puts us in sync for zero byte detection below.
			responseObject.tRecBuffer = this._datFile.Record.ValueRaw;
			return responseObject;
		}

		/// <summary>
		/// Handles processing complex Get operations by executing a Btrieve operation and populating a refrenced object with the database record.
		/// </summary>
		/// <param name="operation">Indicates the Btrieve operation to perform</param>
		/// <param name="commonObject">Object containing database record.</param>
		/// <param name="keyNumber">The Key number to use when necessary to perform lookups.</param>
		/// <returns>Result of the Btrieve operation</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Arrest commonObject, short keyNumber = 0)
		{
			// The buffer is loaded from the object first, because the key-based operations read
			// their search value from it. The step operations overwrite it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;	 // Update Record.Value before we use it below
			switch (operation)
			{
			case BtrOpCode.B_GET_EQUAL:
			  _btrStatus = _datFile.GetEqual(keyNumber);
			  break;
			case BtrOpCode.B_GET_FIRST:
			  _btrStatus = _datFile.GetFirst(keyNumber);
			  break;
			case BtrOpCode.B_GET_GREATER:
			  _btrStatus = _datFile.GetGreater(keyNumber);
			  break;
			case BtrOpCode.B_GET_GREATER_OR_EQUAL:
			  _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			  break;
			case BtrOpCode.B_GET_LAST:
			  _btrStatus = _datFile.GetLast(keyNumber);
			  break;
			case BtrOpCode.B_GET_LESS:
			  _btrStatus = _datFile.GetLess(keyNumber);
			  break;
			case BtrOpCode.B_GET_LESS_OR_EQUAL:
			  _btrStatus = _datFile.GetLessOrEqual(keyNumber);
			  break;
			case BtrOpCode.B_GET_NEXT:
			  _btrStatus = _datFile.GetNext(keyNumber);
			  break;
			case BtrOpCode.B_GET_PREVIOUS:
			  _btrStatus = _datFile.GetPrevious(keyNumber);
			  break;

			case BtrOpCode.B_STEP_FIRST:
			  _btrStatus = _datFile.StepFirst();
			  break;
			case BtrOpCode.B_STEP_LAST:
			  _btrStatus = _datFile.StepLast();
			  break;
			case BtrOpCode.B_STEP_NEXT:
			  _btrStatus = _datFile.StepNext();
			  break;
			case BtrOpCode.B_STEP_PREVIOUS:
			  _btrStatus = _datFile.StepPrevious();
			  break;
			}

			// On success the object takes the record that was read. On failure it is cleared, so a
			// caller never keeps stale data from an earlier read.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion Helper Methods
		#endregion GET

		#region DELETE


		#region Delete

		/// <summary>
		/// Currently only finds the record using the key sent in, then deletes the record.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>True if the record was found and deleted, false otherwise.</returns> 
		public bool Delete(Arrest commonObject, short keyNumber = 0)
		{
			// This GetEqual positions the cursor for the delete. As a side effect it overwrites
			// commonObject's buffer with the stored record, or clears it when nothing matches.
			if(Exists(ref commonObject, keyNumber))	 // Determines if the record exists by using the keyNumber in the commonObject
			{
				// DeleteLast acts on the record read by the Exists call above. Any call on this
				// instance in between would move the target.
				_btrStatus = DeleteLast();	  // DeleteRecord assumes the cursor has been signed by the last get operation.
				if (_btrStatus == BtrStatus.NoError)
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


		#endregion Delete

		#endregion DELETE

		#region INSERT

		#region Insert

		/// <summary>
		/// Inserts a Arrest record in the Btrieve DAT file.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <returns>Result of the Btrieve operation.</returns> 
		public BtrStatus Insert(ref Arrest commonObject)
		{
			// If the insert fails, the object keeps its own buffer, because it is synced back only
			// on NoError.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;		// Update Record.Value before we use it below
			_btrStatus = _datFile.InsertRecord();					// InsertRecord assumes the cursor has been signed by the last get operation.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;		// Synch up the commonObject.
			}

			return _btrStatus;
		}

		#endregion Insert

		#endregion INSERT

		#region Insert_OR_UPDATE

		#region InsertOrUpdate

		/// <summary>
		/// Inserts a Arrest record if no matching key exist where update then acquires the exiting record and updates it with the commonObject values.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">
		/// Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns> 
		public bool InsertOrUpdate(Arrest commonObject, short keyNumber = 0)
		{
			// The buffer is copied before Exists runs, because Exists replaces or clears the
			// buffer it is given. The lookup uses the copy, so the caller's values are kept for
			// the write.
			Arrest newCommonObject = new Arrest();
			newCommonObject.tRecBuffer = commonObject.tRecBuffer;
			// Besides choosing between update and insert, this GetEqual also positions the cursor
			// that Update relies on.
			if (Exists(ref newCommonObject, keyNumber))
			{
				return (Update(ref commonObject) == BtrStatus.NoError);
			}
			return (Insert(ref commonObject) == BtrStatus.NoError);
		}

		#endregion InsertOrUpdate

		#endregion Insert_OR_UPDATE

		#region SAVE WITH LOCK

		#region SaveAndLockMulti

		/// <summary>
		/// Saves a Arrest record.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns> 
		public BtrStatus SaveAndLockMulti(Arrest commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.B_UPDATE_MULTI);
		}

		#endregion SaveAndLockMulti

		#region SaveAndLockSingle

		/// <summary>
		/// Saves a Arrest record and locks the record with single record locking.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Result of the Btrieve operation.</returns> 
		public BtrStatus SaveAndLockSingle(Arrest commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.B_UPDATE_SINGLE);
		}

		#endregion SaveAndLockSingle

		#endregion SAVE WITH LOCK

		#region UPDATE 

		#region Update

		/// <summary>
		/// Updates a Arrest record.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <returns>Result of the Btrieve operation.</returns>
		public BtrStatus Update(ref Arrest commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;		// Update Record.Value before we use it below
			// Update rewrites the record the cursor currently points at, so a successful get of
			// the same record must come right before it.
			_btrStatus = _datFile.UpdateRecord(-1);					// UpdateRecord assumes the cursor has been signed by the last get operation.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw; // Synch up the commonObject.
			}
			return _btrStatus;
		}

		#endregion Update

		#endregion UPDATE

		#region SAVE Helper Methods

		/// <summary>
		/// Saves/Updates/Inserts a Arrest record.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <param name="lockType">Specifies whether to lock the file, record(s) or do nothing.</param>
		/// <returns>Result of the Btrieve operation.</returns> 
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		private BtrStatus Save(Arrest commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode._INVALID_OPERATION)
		{
			// _INVALID_OPERATION is allowed and means no lock. Of the other values, only
			// B_UPDATE_SINGLE and B_UPDATE_MULTI are accepted.
			if(lockType != BtrOpCode._INVALID_OPERATION && (lockType != BtrOpCode.B_UPDATE_SINGLE && lockType != BtrOpCode.B_UPDATE_MULTI))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;	// Update Record.Value before we use it below
			// The branch depends on the status left by the previous call on this instance, not on
			// anything in commonObject. After a successful get the current record is updated;
			// after any failure a new record is inserted.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);			// UpdateRecord assumes the cursor has been signed by the last get operation.
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();		// InsertRecord assumes the cursor has been signed by the last get operation.
				if (_btrStatus == BtrStatus.NoError)
				{
					// A lock is taken only on the insert path. The update path returns without
					// locking, and keyNumber is used only here.
					switch (lockType)
					{
						case BtrOpCode.B_UPDATE_SINGLE:		// Lock the record, keep file open
							// The lock result is not checked here: _btrStatus ends up as the lock
							// status, and a held lock raises RecordLockedException from inside
							// LockSingleRecord.
							LockSingleRecord(ref commonObject, keyNumber);		// Call to get the latest record in the buffer and pass ref commonObject to get it synchronized
							break;
						case BtrOpCode.B_UPDATE_MULTI:		// Lock the record and file closed.
							LockMultiRecord(ref commonObject, keyNumber);		// Call to get the latest record in the buffer and pass ref commonObject to get it synchronized
							break;
					}
				}
			}

			return _btrStatus;
		}

		#endregion SAVE Helper Methods

		#region LOCK

		#region LockMultiRecord

		/// <summary>
		/// Locks a record with multiple record locking.
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Returns true if successful in locking the requested record, false otherwise.</returns> 
		/// <exception cref="RecordLockedException"></exception> 
		public bool LockMultiRecord(ref Arrest commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The lock re-reads the record the cursor points at, so it must follow the get or
			// insert that positioned it.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);		// LockMultiRecord assumes the cursor has been signed by the last get operation.
			// The object is synced even when the lock fails, so it always reflects the buffer
			// after the call.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;		// Synch up the commonObject after lock operation

			// A record held by another user raises RecordLockedException instead of returning
			// false. False means some other non-success status.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}

		#endregion LockMultiRecord

		#region LockSingleRecord

		/// <summary>
		/// Locks a record with single record locking. 
		/// </summary>
		/// <param name="commonObject">Reference to an object that implements _CommonDatObject.</param>
		/// <param name="keyNumber">Index where field is located.</param>
		/// <returns>Returns true if successful in locking the requested record, false otherwise.</returns> 
		/// <exception cref="RecordLockedException"></exception> 
		public bool LockSingleRecord(ref Arrest commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// As with the multi lock, this uses the current cursor position and the key number
			// given here.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);		// LockSingleRecord assumes the cursor has been signed by the last get operation.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;		// Synch up the commonObject after lock operation

			// A lock conflict throws RecordLockedException. Any other failure returns false, with
			// the object already synced to the buffer.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}

		#endregion LockSingleRecord

		#endregion LOCK

		#endregion METHODS
	}
}
