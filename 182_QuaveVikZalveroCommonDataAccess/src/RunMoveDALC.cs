using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Reads and writes RunMove records through one open file handle. _btrStatus always holds the
	/// status of the last operation on this instance, and Save uses it to choose between update and
	/// insert, so the order of calls on an instance matters.
	/// </summary>
	public class RunMoveDALC : _BaseDALC
		{
		#region Constructors
		/// <summary>
		/// Creates a new instance of the 'RunMoveDALC' data access layer component.  
		/// </summary>
		public RunMoveDALC()
			{
			}

		/// <summary>
		/// Creates a new instance of the 'RunMoveDALC' data access layer component.  
		/// </summary>
		/// <param name="datFileName">The name of the Dat file to use.</param>
		/// <param name="systemId">The SystemID used in logging the database transaction.</param>
		/// <param name="userId">The UserID to used in logging the database transaction.</param>
		/// <param name="enableTimestamp">Specifies if the audit fields within the database should be updated with each operation.</param>
		/// <param name="cacheTimeout">The cache timeout value for this instance.</param>
		/// <param name="accessMode">Specifies the mode to use for accessing the dat file.  See documentation on BtrFileMode for more information.</param>
		public RunMoveDALC(string datFileName,
		                      string userId = " ",
		                      bool enableTimestamp = true,
		                      BtrFileMode accessMode = default(BtrFileMode),
		                      int cacheTimeout = -1,
		                      string systemId = " ")
			{
			// The constructor either leaves the file open or throws. A missing file gives
			// FileNotFoundException and any other failing status gives IOException carrying that
			// status.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
				{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
				}
			}

		#endregion

		#region Open/Close Dat File Methods

		/// <summary>
		/// Opens an instance of the database using the specified path.
		/// </summary>
		/// <param name="datFileName">The dat file name to open.  This can be an unqualified file name.</param>
		/// <param name="accessMode">The access mode for this instance.  Use this to specify accell/decell mode, indexed/sequential, and buffer mode.</param>
		/// <param name="cacheTimeout">The cache timeout value for this instance.  Use this to specify the cache timeout and file cachine mode for this instance.</param>
		/// <param name="userId">The User ID for this instance.  This value is used in logging this instance's access to the underlying database.</param>
		/// <param name="systemId">The System ID for this instance.  This value is used in logging this instance's access to the underlying database.</param>
		/// <param name="enableTimestamp">Specifies if this instance's timestamp will be used to audit the integrity of the database operations.</param>
		/// <returns>The result of the action performed.</returns>
		public BtrStatus OpenFile(string datFileName,
		                          BtrFileMode accessMode = default(BtrFileMode),
		                          int cacheTimeout = -1,
		                          bool enableTimestamp = true,
		                          string userId = " ",
		                          string systemId = " ")
			{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 63, 71, 75, -1);
			return _btrStatus;
			}

		#endregion

		#region Get Methods

		
		/// <summary>
		/// This method returns true if an exact match of the specified object values are found in the current object's underlying dat file.  Bear in mind
		/// this method will clear the supplied object when no match is found.  
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to locate within the btrieve database.  As such, we use it to
		/// determine which values we really want to match... When we find a hit, we replace this object's values with the database values.  We return
		/// a bool whoes value indicated the determination.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns true if the record exists, false if not.</returns>
		public bool Exists(ref RunMove commonObject, short keyNumber = 0)
			{
			// Same as Get. On a hit the object is overwritten with the stored values and the
			// cursor rests on that record. On a miss the object is cleared.
			return (Get(ref commonObject, keyNumber));
			}


		/// <summary>
		/// This method returns true if a record is found that matches the one passed.  The supplied object is populated with the values returned
		/// from the database.
		/// </summary>
		/// <param name="commonObject">The common object to use for searching the database.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>True if a match is found, false if not.</returns>
		public bool Get(ref RunMove commonObject, short keyNumber = 0)
			{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
			}

		/// <summary>
		/// This method is used to find an exact match of the specified object values passed in the first argument.  Remember that the supplied object
		/// will be cleared if no match is found.
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to locate within the btrieve database.  As such, we use it to
		/// determine which values we really want to match... When we find a hit, we replace this object's values with the database values.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GetEqual(ref RunMove commonObject, short keyNumber = 0)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
			}


		/// <summary>
		/// This method retrieves the first record in the RunMove database. The first record is defined as the record with the smallest key value 
		/// in the database for the key number specified in keyNumber.
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from the first record in the database.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GetFirst(ref RunMove commonObject, short keyNumber = 0)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
			}

			
		/// <summary>
		/// This method retrieves the first record in the RunMove database with a key value greater than that in the supplied object.
		/// </summary>
		/// <param name="commonObject">The template to use when searching for the desired records.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GetGreater(ref RunMove commonObject, short keyNumber = 0)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
			}


		/// <summary>
		/// This method retrieves the first record in the RunMove database with a key value greater than or equal to the supplied object.
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from matching the search criteria 
		/// in the database for the key number specified in keyNumber.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GetGreaterOrEqual(ref RunMove commonObject, short keyNumber = 0)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
			}


		/// <summary>
		/// This method retrieves the the last record in the RunMove database. The last record is defined as the record with the greatest key value 
		/// in the database for the key number specified in keyNumber.
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from the last record in the database.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GetLast(ref RunMove commonObject, short keyNumber = 0)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
			}


		/// <summary>
		/// This method retrieves the first record in the RunMove database with a key value less than that of the supplied object.
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from matching the search criteria 
		/// in the database for the key number specified in keyNumber.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GetLess(ref RunMove commonObject, short keyNumber = 0)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
			}


		/// <summary>
		/// This method retrieves the first record in the RunMove database with a key value less than or equal to the supplied object.
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from matching the search criteria 
		/// in the database for the key number specified in keyNumber.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GetLessOrEqual(ref RunMove commonObject, short keyNumber = 0)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
			}


		/// <summary>
		/// This method retrieves a list of records from the RunMove database with key values greater than or equal to the supplied object.
		/// A key number of -1 returns all records.
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are using to match against.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns a generic list of RunMove objects, representing the data from the database operation.</returns>
		public List<RunMove> GetList(RunMove commonObject, short keyNumber)
			{
			#region Number argument checks

			// -1 lists every record in key 0 order. Any value of -1 or more passes this check, but
			// a key other than 0 or 1 throws only if the first positioning finds a record. If it
			// finds none, the result is an empty list.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			#endregion

			List<RunMove> list = new List<RunMove>();
			bool recordMatches = true;

			// commonObject is not read on this path, so it may be null only when keyNumber is -1.
			if (keyNumber == -1)
				{
				_btrStatus = _datFile.GetFirst(0);
				}
			else
				{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				// The template's key values position the cursor at the first record whose key is
				// equal to or greater than the template's.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				}

			// Any field mismatch ends the scan rather than skipping that record. The list is
			// therefore the contiguous run of matching records that starts at the positioned
			// record, in key order.
			while (_btrStatus == BtrStatus.NoError && recordMatches)
				{
				// entry is used only to compare fields. The object added to the list is built
				// separately from the same current record.
				using (RunMove entry = new RunMove())
					{
					// Initialize the entry object to the value of the database object located at the current cursor position.
					entry.tRecBuffer = _datFile.Record.ValueRaw;

					#region Perform Matching sequences

					switch (keyNumber)
						{
						case -1:
							list.Add(GetRecordData());
							break;
						// All fields are compared case-insensitively with leading and trailing
						// spaces trimmed. A template value of "e12 " matches a stored "E12".
						// ApparatusToFill must always match. The other fields act as wildcards
						// when the template holds only spaces or is empty.
						case 0:

							
							//Apparatus To Fill
							if (entry.ApparatusToFill.Trim().ToUpper() != commonObject.ApparatusToFill.Trim().ToUpper())
								{
								recordMatches = false;
								break;
								}
							//Station
							if (entry.StationToFill.Trim().ToUpper() != commonObject.StationToFill.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StationToFill.Trim()))
								{
								recordMatches = false;
								break;
								}
                            //Future
                            if (entry.Future.Trim().ToUpper() != commonObject.Future.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Future.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }
                            //Degraded_Mode
                            if (entry.DegradedMode.Trim().ToUpper() != commonObject.DegradedMode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DegradedMode.Trim()))
                            {
                                recordMatches = false;
                                break;
                            }
							if (entry.DayTime.Trim().ToUpper() != commonObject.DayTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DayTime.Trim()))
							{
								recordMatches = false;
								break;
							}
							if (entry.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
							{
								recordMatches = false;
								break;
							}

							// Add this entry to the List<RunMove> we will return to the caller.
							list.Add(GetRecordData());
							break;
						case 1:
							// ModifiedDate must always match. ModifiedTime is ignored when the
							// template's value is blank after trimming.
							if (entry.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
								{
								recordMatches = false;
								break;
								}
							if (entry.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
								recordMatches = false;
								break;
								}

							// Add this entry to the List<RunMove> we will return to the caller.
							list.Add(GetRecordData());
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
						}

					#endregion
					}

				// The scan steps along the key it started on. The -1 listing walks key 0.
				if (keyNumber == -1)
					{
					_btrStatus = _datFile.GetNext(0); 
					}
				else
					{
					_btrStatus = _datFile.GetNext(keyNumber);
					}
				}

			return list;
			}
		

		/// <summary>
		/// This method performs a 'GetNext' operation on the underlying dat file for this handler instance.  It returns the status of the operation,
		/// and also populates the supplied RunMove object instance (with 'ref').
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from the next record following the current cursor position
		/// in the database for the key number specified in keyNumber.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GetNext(ref RunMove commonObject, short keyNumber = 0)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
			}


		/// <summary>
		/// This method performs a 'GetPrevious' operation on the underlying dat file for this handler instance.  It returns the status of the operation,
		/// and also populates the supplied RunMove object instance (with 'ref').
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from the record preceding the current cursor position
		/// in the database for the key number specified in keyNumber.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GetPrevious(ref RunMove commonObject, short keyNumber = 0)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
			}


		/// <summary>
		/// This method performs a 'GetDirect' operation on the underlying dat file for this handler instance.  
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from bookmark position.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus GoToBookMark(ref RunMove commonObject)
			{
			// The bookmark is held by the file object. When none is set, the status becomes
			// BookmarkNotSet and commonObject is left untouched rather than cleared.
			if (_datFile.BookmarkIsSet)
				{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.NoError)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();

				return _btrStatus;
				}
			else
				{
				_btrStatus = BtrStatus.BookmarkNotSet;
				}

			return _btrStatus;
			}


		/// <summary>
		/// This method performs a 'StepFirst' operation on the underlying DAT file for this handler.  
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from the first record in the database.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus StepFirst(ref RunMove commonObject)
			{
			// Step operations follow physical record order and take no key. The 0 passed here is
			// not used by the Step calls below.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
			}


		/// <summary>
		/// This method performs a 'StepLast' operation on the underlying DAT file for this handler.  
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from the last record in the database.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus StepLast(ref RunMove commonObject)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
			}


		/// <summary>
		/// This method performs a 'StepNext' operation on the underlying DAT file for this handler.  
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from the next record in the database 
		/// following the current cursor position.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus StepNext(ref RunMove commonObject)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
			}


		/// <summary>
		/// This method performs a 'StepPrevious' operation on the underlying DAT file for this handler.  
		/// </summary>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from the record in the database 
		/// prior to the cursor position.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		public BtrStatus StepPrevious(ref RunMove commonObject)
			{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
			}


		/// <summary>
		/// This method populates a 'RunMove' object with the data from the database's current record.
		/// </summary>
		/// <returns>A populated 'RunMove' object.</returns>
		private RunMove GetRecordData()
			{
			// Builds the object from whatever record the cursor currently sits on, so the cursor
			// must be positioned before this is called.
			RunMove item = new RunMove();
			item.tRecBuffer = _datFile.Record.ValueRaw;
			return item;
			}

		/// <summary>
		/// This is a more generic way of executing a Btrieve data access operation.  It performs the action specified
		/// within the 'operation' argument.
		/// </summary>
		/// <param name="operation">This is the action to perform.</param>
		/// <param name="commonObject">This is the RunMove object instance we are trying to populate using the data from matching the search criteria 
		/// in the database for the key number specified in keyNumber.  This value is passed ByRef.</param>
		/// <param name="keyNumber">This is the key index to use when performing the search.</param>
		/// <returns>This returns StatusCodes.StatusCode.NoError when the desired result is found, other codes if an error occurrs.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RunMove commonObject, short keyNumber = 0)
			{
			//Load the supplied record into the file buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The template is loaded into the file buffer first so that the key-based operations
			// search on its key values. Next, Previous and Step operations move from the current
			// cursor position. An opcode not listed here makes no call, and the status left from
			// the previous operation decides the outcome below.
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

			// A failed lookup clears the caller's object, so the search values it held are lost.
			// Keep a copy if they are needed after a miss.
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
			}

		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a record from the RunMove database where all the key fields match those of the supplied commonObject.
		/// </summary>
		/// <param name="commonObject">The common object to use for the Delete operation.</param>
		/// <param name="keyNumber">The ket number to search against.</param>
		/// <returns>True if the record was found and deleted, false otherwise.</returns>
		public bool Delete(RunMove commonObject, short keyNumber = 0)
			{
			// Exists mutates the caller's object through the shared reference, either filling it
			// with stored values or clearing it. It also places the cursor on the matched record
			// before DeleteLast runs. When there is no match, nothing is deleted and the result is
			// false.
			if (Exists(ref commonObject, keyNumber))
				{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
					return true;
				else 
					return false;
				}
			else
				return false;
			}

		#endregion

		#region Insert and Update Methods

		/// <summary>
		/// This method takes a RunMove object instance and inserts its data into the underlying RunMove Btrieve File.
		/// </summary>
		/// <param name="commonObject">The RunMove object containing the desired Btrieve data for insertion.</param>
		/// <returns>The status of the insert operation.</returns>
		public BtrStatus Insert(ref RunMove commonObject)
			{
			// After a successful insert the object is refreshed from the file buffer. After a
			// failure it keeps the values it was passed with.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
			}
		

		/// <summary>
		/// This method attempts to determine if the supplied commonObject exists within the current RunMove database.  If it
		/// does, the record is updated (the parameters of commonObject are matched).  If it does not exist, the commonObject is
		/// simply inserted into the table.  This method returns TRUE if either of the operations is successful.
		/// </summary>
		/// <param name="commonObject">The RunMove object instance to use for the update or insert operation.</param>
		/// <param name="keyNumber">The key number to use for checking the update or insert operation.  Defaults to '0'.</param>
		/// <returns>TRUE for a successful update or insert operation, false if either operation fails.</returns>
		public bool InsertOrUpdate(RunMove commonObject, short keyNumber = 0)
			{
			// The buffer is copied before Exists runs because Exists overwrites commonObject with
			// the stored values on a hit and clears it on a miss. Without the copy, the update
			// would write back the old record and the insert would write an empty one.
			RunMove insertData = new RunMove();
			insertData.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
				{
				// Update writes to the record at the cursor, which Exists has just placed on the
				// match for keyNumber.
				return Update(ref insertData) == BtrStatus.NoError;
				}
			else
				{
				return Insert(ref insertData) == BtrStatus.NoError;
				}

			
			}


		/// <summary>
		/// This method depends on the value of the 'status' member to determine if this record exists or not.
		/// If it exists, the record is saved to the database, if not, the method effectively performs an insert.
		/// The lockType argument determines if multiple or single record locks are used on files with variable buffer sizes.
		/// MultiRecord locks can provide better performance for record retrieval but come at the price of decreased performance
		/// when updating the record.  Single record locking can provide more safety when no intention exists for updateing the record
		/// but is much more resource intensive to use if update operations are performed on the vast majority of read operations.
		/// These decisions should be made based on the use case of the file and time constraints of the site needing access.
		/// The 'keyNumber' argument specifies which key should be considered as the primary when performing a lock operation.
		/// </summary>
		/// <param name="commonObject">The 'RunMove' common data object instance to use for the database operations.</param>
		/// <param name="keyNumber">The number of the key to use as a search criteria for finding and possibly locking the current record.  Default is '0'.</param>
		/// <returns>This method returns a StatusCode value.  Ideally, a value of 'StatusCode.NoError' is desired.</returns>
		public BtrStatus SaveAndLockMulti(RunMove commonObject, short keyNumber = 0)
			{
			// The multi-record lock is taken only when Save ends up inserting. An update path
			// takes no lock here.
			return Save(commonObject, keyNumber, BtrOpCode.Lock_MultiRecord);
			}


		/// <summary>
		/// This method depends on the value of the 'status' member to determine if this record exists or not.
		/// If it exists, the record is saved to the database, if not, the method effectively performs an insert.
		/// The lockType argument determines if multiple or single record locks are used on files with variable buffer sizes.
		/// MultiRecord locks can provide better performance for record retrieval but come at the price of decreased performance
		/// when updating the record.  Single record locking can provide more safety when no intention exists for updateing the record
		/// but is much more resource intensive to use if update operations are performed on the vast majority of read operations.
		/// These decisions should be made based on the use case of the file and time constraints of the site needing access.
		/// The 'keyNumber' argument specifies which key should be considered as the primary when performing a lock operation.
		/// </summary>
		/// <param name="commonObject">The 'RunMove' common data object instance to use for the database operations.</param>
		/// <param name="keyNumber">The number of the key to use as a search criteria for finding and possibly locking the current record.  Default is '0'.</param>
		/// <returns>This method returns a StatusCode value.  Ideally, a value of 'StatusCode.NoError' is desired.</returns>
		public BtrStatus SaveAndLockSingle(RunMove commonObject, short keyNumber = 0)
			{
			// The single-record lock is taken only when Save ends up inserting. An update path
			// takes no lock here.
			return Save(commonObject, keyNumber, BtrOpCode.Lock_SingleRecord);
			}
		

		/// <summary>
		/// This method will take the 'commonObject' argument as the source of the data to be updated in the database.  This method updates
		/// the record at the current cursor position.
		/// </summary>
		/// <param name="commonObject">This is the data to be updated in the database file.</param>
		/// <returns>This method returns a Status Code value, representing the success of the operation.</returns>
		public BtrStatus Update(ref RunMove commonObject)
			{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Writes to the record at the current cursor position, so a Get, Step or bookmark call
			// must have positioned the cursor on the intended record first.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
			}
		

		#endregion

		#region Lock and Unlock Record Methods

		/// <summary>
		/// This method depends on the value of the 'status' member to determine if this record exists or not.
		/// If it exists, the record is saved to the database, if not, the method effectively performs an insert.
		/// The lockType argument determines if multiple or single record locks are used on files with variable buffer sizes.
		/// MultiRecord locks can provide better performance for record retrieval but come at the price of decreased performance
		/// when updating the record.  Single record locking can provide more safety when no intention exists for updateing the record
		/// but is much more resource intensive to use if update operations are performed on the vast majority of read operations.
		/// These decisions should be made based on the use case of the file and time constraints of the site needing access.
		/// The 'keyNumber' argument specifies which key should be considered as the primary when performing a lock operation.
		/// </summary>
		/// <param name="commonObject">This is the 'RunMove' common data class containing this instance's data members.</param>
		/// <param name="keyNumber">The number of the key to use as a search criteria for finding and possibly locking the current record.  Default is '0'.</param>
		/// <param name="lockType">Defines the type of locking that should be atempted against the current record.</param>
		/// <returns>This method returns a StatusCode value.  Ideally, a value of 'StatusCode.NoError' is desired.</returns>
		BtrStatus Save(RunMove commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.DEFAULT_VALUE)
			{
			#region Argument validation

			// Only the default value and the two lock opcodes are accepted. Any other opcode
			// throws before the file is touched.
			if (lockType != BtrOpCode.DEFAULT_VALUE &&
				lockType != BtrOpCode.Lock_SingleRecord &&
				lockType != BtrOpCode.Lock_MultiRecord)
				throw new ArgumentOutOfRangeException("lockType");

			#endregion

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert comes from the status of the previous operation
			// on this instance, not from a fresh lookup. After a GetEqual that returned NoError
			// this updates the record at the cursor. After a failed lookup it inserts. Call a Get
			// with the same record first so the status reflects it.
			if (_btrStatus == BtrStatus.NoError)
				{
				// A status of NoError suggests that the record is already in the database.
				// In this case, we should just update the record...
				_btrStatus = _datFile.UpdateRecord(-1);
				}
			else
				{
				// Insert the data
				_btrStatus = _datFile.InsertRecord();

				// The lock is attempted only after a successful insert. Its boolean result is not
				// checked, so the returned status is the status of the lock call. A
				// RecordLockedException from the lock escapes to the caller of Save.
				if (_btrStatus == BtrStatus.NoError)
					{
					// According to the lockType value...
					switch (lockType)
						{
						default:
							break;
						case BtrOpCode.Lock_SingleRecord:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.Lock_MultiRecord:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						}
					}
				}

			return _btrStatus;
			}


		/// <summary>
		/// Attempts to lock the current record for edit operations within the destination file.
		/// </summary>
		/// <param name="commonObject">This is the 'RunMove' common data class containing this instance's data members.</param>
		/// <param name="keyNumber">The number of the key to use as a search criteria for finding and possibly locking the current record.  Default is '0'.</param>
		/// <returns>True if the server supports MultiRecord locks and the lock was successful.  False if the server doesn't support MultiReocrd locks or the locking operation was unsuccessful.</returns>
		public bool LockMultiRecord(ref RunMove commonObject, short keyNumber)
			{
			//Backup location
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The object's buffer is loaded so the lock finds the record by keyNumber.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			//Restore Location
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// The object is refreshed from the buffer whether or not the lock succeeded. A record
			// held by someone else raises RecordLockedException instead of returning false. Other
			// failures return false.
			if (RecordWasLocked)
				{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
				}

			return _btrStatus == BtrStatus.NoError;
			}
		

		/// <summary>
		/// Attempts to lock the current record for edit operations within the destination file.
		/// </summary>
		/// <param name="commonObject">This is the 'RunMove' common data class containing this instance's data members.</param>
		/// <param name="keyNumber">The number of the key to use as a search criteria for finding and possibly locking the current record.  Default is '0'.</param>
		/// <returns>True if the server supports SingleRecord locks and the lock was successful.  False if the server doesn't support SingleRecord locks or the locking operation was unsuccessful.</returns>
		public bool LockSingleRecord(ref RunMove commonObject, short keyNumber)
			{
			//Backup location
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The object's buffer is loaded so the lock finds the record by keyNumber.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			//Restore Location
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// The object is refreshed from the buffer whether or not the lock succeeded. A record
			// held by someone else raises RecordLockedException instead of returning false. Other
			// failures return false.
			if (RecordWasLocked)
				{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
				}

			return _btrStatus == BtrStatus.NoError;
			}

		#endregion
		}
	}
