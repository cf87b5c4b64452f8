using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// CrTrailr Data Access Logic Component (DALC) for Btrieve.
	/// </summary>
	/// <version>1.0.0</version>
	public class CrTrailrDALC : _BaseDALC
	{

		#region Constructor

		/// <summary>
		/// The default constructor initializes all members and objects.
		/// <para />By default, the FileAccessMode is set to BtrFileMode.Normal.
		/// </summary>
		public CrTrailrDALC()
		{
		}

		/// <summary>
		/// This constructor opens the specified file.
		/// </summary>
		/// <param name="datFileName">The file to be opened.</param>
		/// <param name="userId">The security UserId. If this constructor will be used for
		/// anything other than retrieving records from the client map, this must be set to a
		/// value other than " ". In Btrieve Extended operations, the UserId specified in this
		/// property is the UserId that is written to the create column and update column in the
		/// Timestamp Header for a file.</param>
		/// <param name="enableTimestamp">Set this property to true in order to have
		/// InsertRecord and UpdateRecord methods populate the create date, create time, update
		/// date and update time columns in a table’s Timestamp Header. If the table does not
		/// have the TimeStamp header, setting this property to true will have no effect.</param>
		/// <param name="accessMode">Normal or Transaction only.</param>
		/// <param name="cacheTimeout">No cache, infinite cache, or number of seconds to wait
		/// for a cached value before reading a record for real.</param>
		/// <param name="systemId">The SystemId represents the machine name of the system
		/// accessing the Btrieve map.</param>
		/// <exception cref="FileNotFoundException">The file could not be opened.</exception>
		/// <exception cref="IOException">The file could not be opened.</exception>
		public CrTrailrDALC(string		datFileName,
							string		userId			= " ",
							bool		enableTimestamp	= true,
							BtrFileMode	accessMode		= BtrFileMode.Normal,
							int			cacheTimeout	= -1,
							string		systemId		= " ")
		{
			//	Open the DAT file.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			//	Analyze open file results.
			switch (_btrStatus)
			{
				// Any status other than NoError makes construction fail, so a constructed instance
				// always has its file open.
				case BtrStatus.NoError:
				{
					break;
				}

				// A missing file is reported separately so callers can tell it apart from other
				// open failures. The attempted path is kept in the exception.
				case BtrStatus.FileNotFound:
				{
					//	File not found.
					//	Throw a file not found exception.
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}

				default:
				{
					//	Another error occurred while opening the file.
					//	Throw a generic IO exception.
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
										_btrStatus + "'");
				}
			}
		}

		#endregion


		//	DAT file open and close methods.

		#region Open File

		/// <summary>
		/// This method opens the specified file.
		/// </summary>
		/// <param name="datFileName">DAT file name and path.</param>
		/// <returns>Btrieve status.</returns>
		public BtrStatus OpenFile(string		datFileName,
								BtrFileMode		accessMode		= BtrFileMode.Normal,
								int				cacheTimeout	= -1,
								bool			enableTimestamp	= true,
								string			userId			= " ",
								string			systemId		= " ")
		{
			//	Open the file.
			_btrStatus	= OpenFile(datFileName, accessMode, cacheTimeout,
								enableTimestamp, userId, systemId, 180,
								188, 192, -1, 199,
								207, 211, -1);

			// The status is also stored in _btrStatus, which is where the constructor reads the
			// open result.
			return _btrStatus;
		}

		#endregion


		//	DAT file get methods.

		#region Get Methods

		/// <summary>
		/// This method verifies the existence of a specific CrTrailr record.
		/// </summary>
		public bool Exists(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			// Exists is a plain Get. On a match it replaces the object's values with the stored
			// record and positions the file on that record, which Delete and InsertOrUpdate rely
			// on.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves a specific CrTrailr record.
		/// </summary>
		public bool Get(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			// Only NoError counts as found. Any other status, including a lock conflict, yields
			// false.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		/// <summary> 
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// GetEqual(BookMark) executes a GetEqual with the CrTrailr key 0 (since the key is
		/// specified as key 0 no additional params are needed).
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus GetEqual(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// The method will perform a GetFirst for CrTrailr and will return the Btrieve status.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus GetFirst(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// The method will perform a GetGreater for CrTrailr and will return the Btrieve
		/// status.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus GetGreater(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// The method will perform a GetGreaterOrEqual for CrTrailr and will return the Btrieve
		/// status.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus GetGreaterOrEqual(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// The method will perform a GetLast for CrTrailr and will return the Btrieve status.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus GetLast(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// The method will perform a GetLess for CrTrailr and will return the Btrieve status.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus GetLess(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// The method will perform a GetLessOrEqual for CrTrailr and will return the Btrieve
		/// status.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus GetLessOrEqual(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method will retrieve a list of all CrTrailr records with indecies greater than
		/// or equal to the specified index.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr used to specify retrieval criteria. May be null if keyNumber is -1.
		/// </param>
		/// <param name="keyNumber">
		/// The index to be used.
		/// </param>
		public List<CrTrailr> GetList(CrTrailr commonObject, short keyNumber)
		{
			//	Reset locals.
			bool includeCurrent = true;

			//	Validate parameter.
			if (keyNumber < -1)
			{
				// Any value from -1 up is accepted here. Values above 2 are rejected inside the
				// loop.
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			//	Instantiate new list of CrTrailr to return.
			List<CrTrailr> list = new List<CrTrailr>();

			//	Get initial record based on keyNumber.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				// Every key search reads the criteria fields, so the object is required once
				// keyNumber is 0 or above.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				//	Populate tCrTrailr in the Innovator DAT wrappers with the data from the specified
				//	CrTrailr.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				//	Do a GetGreaterOrEqual on keyNumber.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			//	Process records.
			while (_btrStatus == BtrStatus.NoError && includeCurrent)
			{
				//	Instantiate CrTrailr record.
				using (CrTrailr tmpCrTrailr = new CrTrailr())
				{
					//	Populate values in CrTrailr from tCrTrailr in the Innovator DAT wrappers.
					tmpCrTrailr.tRecBuffer = _datFile.Record.ValueRaw;

					//	See what key we are using.
					switch (keyNumber)
					{
						//	No search, return all records.
						case -1:
						{
							list.Add(GetRecordData());

							break;
						}

						//	Search by key 0.
						case 0:
						{
							//	Check equality.
							if (tmpCrTrailr.CrTrailrGUID.Trim().ToUpper() == commonObject.CrTrailrGUID.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								//	Not equal,
								//	Force exit loop.
								includeCurrent = false;
							}

							break;
						}

						//	Search by key 1.
						case 1:
						{
							//	Check equality.
							if (tmpCrTrailr.CrUnitGUID.Trim().ToUpper() == commonObject.CrUnitGUID.Trim().ToUpper())
							{
								//	We found equality on the key, now check StateFormTrailerNumber, but only if StateFormTrailerNumber in criteria object specified.
								if (tmpCrTrailr.StateFormTrailerNumber.Trim().ToUpper() != commonObject.StateFormTrailerNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StateFormTrailerNumber.Trim()))
								{
									//	Not equal
									//	Force exit loop.
									includeCurrent = false;
								}
								else
								{
									list.Add(GetRecordData());
								}
							}
							else
							{
								//	Not equal
								//	Force exit loop.
								includeCurrent = false;
							}

							break;
						}

						//	Search by key 2.
						case 2:
						{
							//	Check equality.
							if (tmpCrTrailr.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								//	Do not include current record
								includeCurrent = false;
							}

							break;
						}

						//	Any other keys are invalid.
						default:
						{
							// This is reached only once a first record has been read. With a
							// keyNumber above 2 and no record at or past the criteria, the method
							// returns an empty list instead of throwing.
							throw new ArgumentException("Invalid keyNumber parameter specified." +
										"  Key[" + keyNumber + "]");
						}
					}
				}

				//	Update index position for next Get attempt.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return list;
		}

		/// <summary>
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// The method will perform a GetNext for CrTrailr and will return the Btrieve status.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus GetNext(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// The method will perform a GetPrevious for CrTrailr and will return the Btrieve
		/// status.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus GetPrevious(ref CrTrailr	commonObject, short	keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// This method will reposition the record pointer within the underlying DAT file to the
		/// record pointed to by the internal bookmark variable and will return the record the
		/// bookmark pointed to.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr into which the record the bookmark is pointing to will be returned.
		/// </param>
		public BtrStatus GoToBookMark(ref CrTrailr	commonObject)
		{
			//	Set up a mark on the DAT file record.
			if (_datFile.BookmarkIsSet)
			{
				//	Attempt an GetDirect on the current record.
				_btrStatus	= _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.NoError)
				{
					//	Populate CrTrailr commonObject.
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					//	Not found, clear common object for consistency.
					commonObject.tClearRec();
				}
			}
			else
			{
				// With no bookmark set, commonObject is left untouched and only the status reports
				// the failure.
				_btrStatus	= BtrStatus.CannotSetBookmark;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Returns first record in file without positioning record pointer.  Use StepFirst
		/// followed by multiple StepNext method calls to perform processing on all
		/// records.  Use this method instead of GetFirst if performance is important and
		/// key sorting is NOT important.
		/// </summary>
		/// <param name="commonObject">A CrTrailr into which the first record is returned.</param>		
		public BtrStatus StepFirst(ref CrTrailr commonObject)
		{
			// Step operations walk the file without any key, so no keyNumber is taken.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Returns last record in file without positioning record pointer.  Use StepLast
		/// followed by multiple StepPrevious method calls to perform processing on all records.
		/// Use this method instead of GetLast if performance is important and key sorting
		/// is NOT important.
		/// </summary>
		/// <param name="commonObject">A CrTrailr into which the last record is returned.</param>
		public BtrStatus StepLast(ref CrTrailr commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Returns next record in file without positioning the record pointer.  Use
		/// StepFirst followed by multiple StepNext method calls to perform processing on all
		/// records.  Use this method instead of GetNext if performance is important and key
		/// sorting is NOT important.
		/// </summary>
		/// <param name="commonObject">A CrTrailr into which the next record is returned.</param>
		public BtrStatus StepNext(ref CrTrailr commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Returns previous record in file without positioning the record pointer.  Use
		/// StepLast followed by multiple StepPrevious method calls to perform processing on
		/// all records.  Use this method instead of GetPrevious if performance is important
		/// and key sorting in NOT important.
		/// </summary>
		/// <param name="commonObject">A CrTrailr into which the previous record is
		/// returned.</param>
		public BtrStatus StepPrevious(ref CrTrailr commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary> 
		/// This private method will perform the manual data buffer manipulation logic required
		/// to get the data off the underlying DAT and into our common object.
		/// </summary>
		private CrTrailr GetRecordData()
		{
			//	Instantiate a CrTrailr object.
			CrTrailr tmpCrTrailr = new CrTrailr();
			//	Populate the primitive object arrays from the wrapper's Value property.
			tmpCrTrailr.tRecBuffer = _datFile.Record.ValueRaw;

			return tmpCrTrailr;
		}

		/// <summary> 
		/// This private method contains the logic needed to map our common object to the
		/// underlying DAT structure. This method will perform the manual data buffer
		/// manipulation logic required to take the data out of our common object, execute the
		/// native Btrieve API, and then populate the common object with Btrieve's response. In
		/// practice, all differences in DAT operations are handled within this method.
		/// </summary>
		/// <param name="operation">
		/// The Btrieve operation to be performed. Valid operations: GetEqual, GetFirst,
		/// GetGreater, GetGreaterOrEqual, GetLast, GetLess, GetLessOrEqual, GetNext, GetPrevious,
		/// StepFirst, StepLast, StepNext and StepPrevious.
		/// </param>
		/// <param name="commonObject">
		/// A CrTrailr the record fetched by the Btrieve operation will be returned into.
		/// </param>
		/// <param name="keyNumber">
		/// The key number to use for searching.
		/// </param>		
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode			operation,
													ref CrTrailr		commonObject,
													short				keyNumber = 0)
		{
			//	Populate the Btrieve buffer.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//	Perform the operation requested.
			switch (operation)
			{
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
					_btrStatus	= _datFile.StepNext();
					break;
				}

				case BtrOpCode.StepPrevious:
				{
					_btrStatus	= _datFile.StepPrevious();
					break;
				}
			}

			//	Handle Btrieve's response.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On any failure, including end of file or not found, the object is cleared. A
				// caller cannot reuse its search values after a miss without setting them again.
				commonObject.tClearRec();
			}

			//	Return the status.
			return _btrStatus;
		}

		#endregion


		//	DAT file modification methods.

		#region Delete Method

		/// <summary> 
		/// This method will delete a specific record.
		/// </summary>
		/// <param name="commonObject">
		/// The CrTrailr you wish to delete.
		/// </param>
		/// <param name="keyNumber">
		/// The index number to use during the search for the record specified.
		/// </param>
		public bool Delete(CrTrailr commonObject, short keyNumber = 0)
		{
			bool success = false;

			//	First, check to see that record exists.
			if (Exists(ref commonObject, keyNumber))
			{
				//	Delete the last retrieved record.
				_btrStatus	= DeleteLast();

				if (_btrStatus == BtrStatus.NoError)
				{
					success	= true;
				}
				else
				{
					//	Handle error.
					success	= false;
				}
			}

			return success;
		}

		#endregion


		#region Insert Method

		/// <summary> 
		/// This method will insert the CrTrailr provided into the database.
		/// </summary>
		/// <param name="commonObject">The new CrTrailr.</param>
		public BtrStatus Insert(ref CrTrailr commonObject)
		{
			//	Populate Btrieve buffer and structure..
			_datFile.Record.ValueRaw	= commonObject.tRecBuffer;

			//	Insert it into the database.
			_btrStatus	= _datFile.InsertRecord();

			//	Handle Btrieve's response
			if (_btrStatus == BtrStatus.NoError)
			{
				// On success the object is refreshed from the file buffer, so it carries anything
				// the record manager filled in, such as timestamp columns when they are enabled.
				// On failure the object keeps the caller's values, unlike the Get methods, which
				// clear it.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// This method will insert the specified object where the keyNumber field does not
		/// already exist, or update the existing object where the keyNumber field does exist.
		/// </summary>
		/// <param name="commonObject">The object to be inserted or updated.</param>
		/// <param name="keyNumber">The number of the key to verify the record.</param>
		/// <returns>True on success, otherwise false.</returns>
		public bool InsertOrUpdate(CrTrailr commonObject, short keyNumber = 0)
		{
			//	Copy the CrTrailr so that we do not override
			//	data such as bookmark (in the event of a GetEqual
			//	operation inside of Exists.
			CrTrailr copyObject = new CrTrailr();
			// copyObject keeps the values the caller passed in. Exists overwrites commonObject's
			// buffer with the stored record on a match, or clears it on a miss, so the copy is
			// what gets written.
			copyObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update acts on the record Exists just positioned on, so no other file operation
				// may run between the two calls.
				return (Update(ref copyObject) == BtrStatus.NoError);
			}
			else
			{
				return (Insert(ref copyObject) == BtrStatus.NoError);
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>
		/// Inserts or updates the CrTrailr; a newly inserted record is then locked with a
		/// multiple record lock.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr to be inserted or updated.
		/// </param>
		/// <param name="keyNumber">
		/// The index number to be used during the search for the record specified.
		/// </param>
		///-------------------------------------------------------------------------------------------------
		public BtrStatus SaveAndLockMulti(CrTrailr		commonObject,
										short		keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>
		/// Inserts or updates the CrTrailr; a newly inserted record is then locked with a
		/// single record lock.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr to be inserted or updated.
		/// </param>
		/// <param name="keyNumber">
		/// The index number to be used during the search for the record specified.
		/// </param>
		///-------------------------------------------------------------------------------------------------
		public BtrStatus SaveAndLockSingle(CrTrailr		commonObject,
										short		keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
		}

		#endregion


		#region Update

		/// <summary> 
		/// This method is for backward compatibility. It is discouraged to use but is here
		/// until all developers have changed their code to use GetRecord or GetRecordByBookmark.
		/// This method will update a CrTrailr. The CrTrailr should be a record that has been
		/// retreived and locked for update with a previous Btrieve command. If this
		/// prerequisite condition is not satisfied the method will return an error status.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr. Traditionally it is populated with a bookmark.
		/// </param>
		public BtrStatus Update(ref CrTrailr commonObject)
		{
			//	Populate Btrieve buffer and structure.
			_datFile.Record.ValueRaw	= commonObject.tRecBuffer;

			//	Update it in the database
			_btrStatus	= _datFile.UpdateRecord();

			//	Handle Btrieve's response
			if (_btrStatus == BtrStatus.NoError)
			{
				// On success the object is refreshed from the file buffer. On failure it keeps the
				// caller's values.
				commonObject.tRecBuffer	= _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Updates the current record if the last operation succeeded, otherwise inserts the
		/// CrTrailr and locks the new record with the specified lock type.
		/// </summary>
		/// <param name="commonObject">
		/// A CrTrailr to be inserted or updated.
		/// </param>
		/// <param name="keyNumber">
		/// The index number to be used during the search for the record specified.
		/// </param>
		///-------------------------------------------------------------------------------------------------
		private BtrStatus Save(CrTrailr		commonObject,
							short		keyNumber	= 0,
							BtrOpCode	lockType	= BtrOpCode.None)
		{
			// A lockType of -1 means no lock after insert. Only the two lock opcodes are accepted
			// besides that.
			if (	(lockType != BtrOpCode.None)		//	Not specified.
				&&	(lockType != BtrOpCode.LockSingleRecord)
				&&	(lockType != BtrOpCode.LockMultiRecord))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			//	Populate common structures.
			_datFile.Record.ValueRaw	= commonObject.tRecBuffer;

			// Save decides between update and insert from the status left by the previous call on
			// this instance, not from a search it makes itself. A successful Get or Exists just
			// before makes it update the record that call positioned on; any failure status,
			// including not found, makes it insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus	= _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus	= _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.NoError)
				{
					//	Lock newly created record for possible update
					switch (lockType)
					{
						case BtrOpCode.LockSingleRecord:
						{
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						}

						case BtrOpCode.LockMultiRecord:
						{
							LockMultiRecord(ref commonObject, keyNumber);
							// After a successful insert, the lock call overwrites _btrStatus, so
							// Save returns the lock's status rather than the insert's. The lock
							// can also throw RecordLockedException. The update branch never locks.
							break;
						}
					}
				}
			}

			return _btrStatus;
		}

		#endregion


		#region Lock and Unlock Methods

		/// <summary> 
		/// Locks the item record and file for an update.
		/// </summary>
		/// <param name="commonObject">A CrTrailr that contains the data.</param>
		/// <param name="keyNumber">The key number via which to search.</param>
		public bool LockMultiRecord(ref CrTrailr	commonObject,
									short			keyNumber)
		{
			//	Populate common structures.
			_datFile.Record.ValueRaw	= commonObject.tRecBuffer;

			_btrStatus	= _datFile.LockMultiRecord(keyNumber);

			// The buffer is copied back whatever the status, so on failure the object holds
			// whatever the record manager left in it.
			commonObject.tRecBuffer	= _datFile.Record.ValueRaw;

			// A record or file held by another user raises RecordLockedException instead of
			// returning false. Any other failure returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
												"", "", 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}


		/// <summary> 
		/// Locks the item record for an update.
		/// </summary>
		/// <param name="commonObject">A CrTrailr that contains the data.</param>
		/// <param name="keyNumber">The key number via which to search.</param>
		public bool LockSingleRecord(ref CrTrailr	commonObject,
									short			keyNumber)
		{
			//	Populate common structures.
			_datFile.Record.ValueRaw	= commonObject.tRecBuffer;

			//	Lock the CrTrailr with single record lock.
			_btrStatus	= _datFile.LockSingleRecord(keyNumber);

			//	Populate common object with results.
			commonObject.tRecBuffer	= _datFile.Record.ValueRaw;

			// A lock conflict raises RecordLockedException. Any other failure returns false, with
			// the buffer already copied back.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
												"", "", 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}

		#endregion

	}
}
