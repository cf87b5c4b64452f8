using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data layer object that encapsulates file access operations to the Btrieve Tnarr file.
	/// <para>Created(Version 4.1) - Generated using a Database File Generator</para>
	/// </summary>
	public class TnarrDALC : _BaseDALC
	{
		#region Constructors
		/// <summary>
		/// This constructor opens no file. OpenFile must be called before any other operation.
		/// </summary>
		public TnarrDALC()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TnarrDALC"/> class.
		/// </summary>
		/// <param name="datFileName">Name of the Btrieve Tnarr file.</param>
		/// <param name="userId">The user id.</param>
		/// <param name="enableTimestamp">if set to <c>true</c> timestamps are enabled.</param>
		/// <param name="accessMode">The access mode to use when opening the Tnarr file.</param>
		/// <param name="cacheTimeout">The amount of time in milliseconds to keep the underlying Btrieve file open.</param>
		/// <param name="systemId">The system id.</param>
		public TnarrDALC(string datFileName
		               , string userId = " "
		               , bool enableTimestamp = true
		               , BtrFileMode accessMode = BtrFileMode.Normal
		               , int cacheTimeout = -1
		               , string systemId = " ")
		{
			// open the Btrieve file
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// handle any open file failures
			switch (_btrStatus)
			{
				// Only Success lets construction finish. A missing file throws
				// FileNotFoundException. Every other status throws IOException with that status in
				// the message.
				case BtrStatus.Success:
					break;
				case BtrStatus.file_not_found:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw (new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'"));
			}
		}
		#endregion Contructors
		#region File Operations
		/// <summary>
		/// Opens the Btrieve file located using the datFileName parameter.
		/// </summary>
		/// <param name="datFileName">Btrieve file name.</param>
		/// <param name="accessMode">The access mode to use when opening the Tnarr file.</param>
		/// <param name="cacheTimeout">The amount of time in milliseconds to keep the underlying Btrieve file open.</param>
		/// <param name="enableTimestamp">if set to <c>true</c> timestamps are enabled.</param>
		/// <param name="userId">The user id.</param>
		/// <param name="systemId">The system id.</param>
		/// <returns>BtrStatus indicating the results of the openfile call.</returns>
		public BtrStatus OpenFile(
		                string datFileName
		              , BtrFileMode accessMode = BtrFileMode.Normal
		              , int cacheTimeout = -1
		              , bool enableTimestamp = true
		              , string userId = " "
		              , string systemId = " ")
		{
			//open a btrieve file with a cache.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
				                               , -1
				                               , -1
				                               , -1
				                               , -1
				                               , 51
				                               , 59
				                               , 63
				                               , -1
				);

			// The result is also kept in _btrStatus, which is what the constructor inspects after
			// OpenFile returns.
			return _btrStatus;
		}
		#endregion File Operations

		#region Exists Operations
		/// <summary>
		/// Determines if the specified common object exists.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>true if the record exists.</returns>
		public bool Exists(ref Tnarr commonObject, short keyNumber = 0)
		{
			// This is a GetEqual, so it moves the file position and replaces or clears
			// commonObject's contents. Callers depend on that position for Delete, Update and
			// Save.
			return (Get(ref commonObject, keyNumber));
		}
		#endregion Exists

		#region Get Operation
		/// <summary>
		/// Gets the specified common object.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>true if the record was found.</returns>
		public bool Get(ref Tnarr commonObject, short keyNumber = 0)
		{
			// Only success or failure is returned here. The exact status stays in _btrStatus.
			return (GetEqual(ref commonObject, keyNumber)==BtrStatus.Success);
		}

		/// <summary>
		/// Determines if the specified common object exists and returns it.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>BtrStatus indicating the results of the GetEqual.</returns>
		public BtrStatus GetEqual(ref Tnarr commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the first record in the given key path as identified by keyNumber.
		/// </summary>
		/// <param name="commonObject">An empty object.</param>
		/// <param name="keyNumber">key number to use as the path to get the first record.</param>
		/// <returns>BtrStatus indicating the results of the GetFirst.</returns>
		/// <remarks>
		/// To find the first record in the given path, specify
		/// the key number that corresponds with your desired path.
		/// 
		/// Example: GetFirst( ref commonObject, 1 );
		///  - Obtains the first record in the path specified by key
		/// number 1 having set commonObject to the returned object.
		/// </remarks>
		public BtrStatus GetFirst(ref Tnarr commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the greater.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>BtrStatus indicating the results of the GetGreater.</returns>
		public BtrStatus GetGreater(ref Tnarr commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the greater or equal.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>BtrStatus indicating the results of the GetGreaterOrEqual</returns>
		public BtrStatus GetGreaterOrEqual(ref Tnarr commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the last.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>BtrStatus indicating the results of the GetLast.</returns>
		public BtrStatus GetLast(ref Tnarr commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the less.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>BtrStatus indicating the results of the GetLess.</returns>
		public BtrStatus GetLess(ref Tnarr commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the less or equal.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>BtrStatus indicating the results of the GetLessOrEqual.</returns>
		public BtrStatus GetLessOrEqual(ref Tnarr commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the list.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>A list of Tnarr's returned by searching for the passed in object.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
		/// <exception cref="System.ArgumentNullException">commonObject</exception>
		/// <exception cref="System.ArgumentException"><para>- Incorrect keyNumber specified.</para></exception>
		public List<Tnarr> GetList(Tnarr commonObject, short keyNumber)
		{
			// Key number -1 lists every record in the file without filtering, and commonObject is
			// not read, so it may be null. Values below -1 are rejected here. A key number above 1
			// is only rejected inside the loop, after a record has been read; if the first
			// positioning call does not succeed, an empty list is returned instead.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Tnarr> list = new List<Tnarr>();
			bool bIsMatch = true;

			//Obtain a list of Tnarr records
			if (keyNumber == -1)
			{
				// The key-less GetFirst and GetNext are used for -1. Only 0 and 1 have matching
				// rules in the switch below.
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				//Validate the commonObject as the caller as sent this parameter
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// GetGreaterOrEqual takes its key value from the record buffer, so the caller's
				// fields are loaded first. The walk then starts at the first record whose key on
				// this path is at or above that value.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends on the first status other than Success, such as the end of the path,
			// or when a match rule clears bIsMatch.
			while ((_btrStatus == BtrStatus.Success) && (bIsMatch))
			{
				using (var tnarr = new Tnarr())
				{
					// tnarr wraps the current record so its fields can be compared with the
					// caller's.
					tnarr.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							list.Add(GetRecordData());
							break;

						case 0:
							// On key 0, Casenum must match, compared trimmed and without regard to
							// case. The first record with a different Casenum ends the walk.
							// SubType, ID and Seq act as optional filters. For example, Casenum
							// "a1 " with a blank SubType, ID and Seq lists every record whose
							// Casenum is "A1".
							if (tnarr.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								// A non-blank SubType that differs stops the whole walk, not only
								// this record. The break leaves the switch before the record is
								// added, and no further records are read.
								if (tnarr.SubType.Trim().ToUpper() != commonObject.SubType.Trim().ToUpper())
								{
									if (!String.IsNullOrEmpty(commonObject.SubType.Trim()))
									{
										bIsMatch = false;
										break;
									}
								}

								// ID follows the same rule: blank in commonObject matches
								// anything, and a non-blank mismatch ends the list here.
								if (tnarr.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper())
								{
									if (!String.IsNullOrEmpty(commonObject.ID.Trim()))
									{
										bIsMatch = false;
										break;
									}
								}

								// Seq follows the same rule. A record is added only if it passes
								// all three filters.
								if (tnarr.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper())
								{
									if (!String.IsNullOrEmpty(commonObject.Seq.Trim()))
									{
										bIsMatch = false;
										break;
									}
								}

								list.Add(GetRecordData());
							}
							else
							{
								bIsMatch = false;
							}

							break;

						case 1:
							// On key 1, ModifiedDate must match, trimmed and without regard to
							// case. A differing date ends the walk. A blank ModifiedTime matches
							// any time, and a non-blank mismatch also ends it.
							if (tnarr.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (tnarr.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
								{
									if (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
									{
										bIsMatch = false;
										break;
									}
								}

								list.Add(GetRecordData());
							}
							else
							{
								bIsMatch = false;
							}

							break;


						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// The next read must use the same path as the positioning call, so that records
				// come back in the order the match rules above expect.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			} //end while

			return list;
		}

		/// <summary>
		/// Gets the next record which exactly matches the key path specified in keyNumber.
		/// </summary>
		/// <param name="commonObject">An empty object to have its properties populated with an existing record.</param>
		/// <param name="keyNumber">key number to use as the path to get the next record.</param>
		/// <returns>BtrStatus indicating the results of the GetNext.</returns>
		/// <remarks>
		/// To find the next record in the given path, specify
		/// the appropriate key number.
		/// Example: GetNext( ref commonObject, 1 );
		///   - Obtains the next record in the path specified by key number
		/// 1 having set commonObject to the returned object.
		/// </remarks>
		public BtrStatus GetNext(ref Tnarr commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Gets the previous.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>BtrStatus indicating the results of the GetPrevious.</returns>
		public BtrStatus GetPrevious(ref Tnarr commonObject, short keyNumber = 0)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
		}

		/// <summary>
		/// Executes a btrieve GetDirect using the file position and key set in the
		///  bookmark object.  Any record in the database can be retrieved with this method.
		/// </summary>
		/// <param name="commonObject">An empty object to have its properties populated.</param>
		/// <returns>BtrStatus indicating the results of the GetDirect.</returns>
		public BtrStatus GoToBookMark(ref Tnarr commonObject)
		{
			// Without a bookmark no read is made, and commonObject is left unchanged.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.Success)
				{
					// The record read through the bookmark is handed to the caller.
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed direct read clears the object, in the same way as the other get
					// operations.
					commonObject.tClearRec();
				}
				return _btrStatus;
			}

			_btrStatus = BtrStatus.invalid_bookmark;
			return (_btrStatus);
		}

		/// <summary>
		/// Gets the first.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns>BtrStatus indicating the results of the StepFirst.</returns>
		public BtrStatus StepFirst(ref Tnarr commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
		}

		/// <summary>
		/// Steps the last.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns>BtrStatus indicating the results of the StepLast.</returns>
		public BtrStatus StepLast(ref Tnarr commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
		}

		/// <summary>
		/// Steps the next.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns>BtrStatus indicating the results of the StepNext.</returns>
		public BtrStatus StepNext(ref Tnarr commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
		}

		/// <summary>
		/// Steps the previous.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns>BtrStatus indicating the results of the StepPrevious.</returns>
		public BtrStatus StepPrevious(ref Tnarr commonObject)
		{
			return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
		}

		/// <summary>
		/// Gets the record data.
		/// </summary>
		/// <returns>filled out Tnarr object</returns>
		private Tnarr GetRecordData()
		{
			var tmpTnarr = new Tnarr();
			tmpTnarr.tRecBuffer = _datFile.Record.ValueRaw;
			return tmpTnarr;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Tnarr commonObject, short keyNumber = 0)
		{
			// Get operations read their key value from the record buffer, so the caller's buffer
			// is loaded before the call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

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
				// Step operations walk the file in physical order and take no key path, so
				// keyNumber is not used for them.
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
				default:
					break;
			}

			// On success the caller receives the record that was read. On any failure the object
			// is cleared, so a failed read never leaves the caller holding the previous record's
			// data.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		} //end ExecuteBtrieveGetOperation
		#endregion Get Operations

		#region Delete
		/// <summary>
		/// Deletes the specified common object.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>true if the record was deleted.</returns>
		public bool Delete(Tnarr commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the record matched by this key, and DeleteLast acts on
			// that position, so these two calls must stay in this order. Exists also overwrites
			// commonObject, since it is passed by ref.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					return (true);
				}
			}
			return (false);
		}


		#endregion Delete

		#region Insert Operations
		/// <summary>
		/// <para>Insert a new record into this Btrieve (.dat) file.</para>
		/// <para>Notes:</para>
		/// <para>When a field is specified as key 0 (zero), this field will be used as the unique
		/// identifier for record examination, update, and deletion operations. When a field is
		/// not identified as key 0, the information contained within that field will be
		/// discarded. Use the GENERATE_SEQUENCE method to write a sequence value to the
		/// designated KEY 0 field.</para>
		/// <para> </para>
		/// <para>When determining which fields to use as the key 0 field extreme care should be
		/// taken to insure unique record identification throughout the lifespan of a system.
		/// Using a string field as a key 0 value, unless programmatically generated, should be
		/// avoided. This is due to the variable nature of the number of characters used to
		/// describe any one item. This also applies to the use of any "compressed dates".</para>
		/// </summary>
		/// <param name="commonObject">Object containing the record fields for this data file.</param>
		/// <remarks>
		/// Usage example:<code>
		/// Insert(ref myCommonObject);
		/// </code>
		/// </remarks>
		public BtrStatus Insert(ref Tnarr commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			// On failure the caller's object keeps the values it was given and is not cleared. The
			// get operations behave differently here.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Inserts the or update.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>true if the record was inserted or updated.</returns>
		public bool InsertOrUpdate(Tnarr commonObject, short keyNumber = 0)
		{
			var tmpTarr = new Tnarr();
			// tmpTarr is given the caller's buffer before Exists runs. On success Exists replaces
			// commonObject's buffer with the stored record, and on failure it clears it. The
			// update or insert must use the caller's values.
			tmpTarr.tRecBuffer = commonObject.tRecBuffer;

			// Exists leaves the file positioned on the found record, which is the record Update
			// then writes.
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref tmpTarr)==BtrStatus.Success);
			}
			return (Insert(ref tmpTarr)==BtrStatus.Success);
		}


		/// <summary>
		/// Saves and Locks the specified common object.  The record is locked using the BtrOpclocks.multi option.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>BtrStatus indicating the results of the save.</returns>
		public BtrStatus SaveAndLockMulti(Tnarr commonObject, short keyNumber = 0)
		{
			return (Save(commonObject, keyNumber, BtrOpCode.LockMultiple));
		}

		/// <summary>
		/// Saves and Locks the specified common object.  The record is locked using the BtrOpclocks.single option.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>BtrStatus indicating the results of the save.</returns>
		public BtrStatus SaveAndLockSingle(Tnarr commonObject, short keyNumber = 0)
		{
			return (Save(commonObject, keyNumber, BtrOpCode.LockSingle));
		}

		/// <summary>
		/// Updates the currently positioned database record with the contents of the property defined
		///  Object.  Database fields must be populated before calling this method, without calling this
		///  method the fields will not be updated into the database.
		/// </summary>
		/// <param name="commonObject">An object to have its properties saved to the database.</param>
		/// <remarks>
		/// Use the properties of the instantiated Object to populate the
		/// database fields prior to performing an Insert Operation.
		/// </remarks>
		public BtrStatus Update(ref Tnarr commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// UpdateRecord writes over the currently positioned record, so a successful Get on
			// this instance must come first.
			_btrStatus = _datFile.UpdateRecord();

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Saves the specified common object.  If the record is not found, it will be inserted.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <param name="lockType">Type of the lock.</param>
		/// <returns>BtrStatus indicating the results of the save.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">lockType</exception>
		private BtrStatus Save(Tnarr commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.GetPosition)
		{
			//the lockType parameter should either be a valid lock as defined in the BtrOpCodes.Locks enum
			//or the default (get position) defined in the BtrOpCode enum.
			if ((lockType != BtrOpCode.GetPosition) && (lockType != BtrOpCode.LockSingle) && (lockType != BtrOpCode.LockMultiple))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Save depends on the status left by the previous operation on this instance. A
			// successful Get on the record must come just before it; any other status makes it
			// insert a new record. Update works on the currently positioned record.
			if (_btrStatus == BtrStatus.Success)	//then the previous seek operation found the Tnarr
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else //The record could not be found
			{
				_btrStatus = _datFile.InsertRecord();

				//since we have just inserted the record, it should be already
				//positioned for update so we don't need to do a GetEqual here.
				if (_btrStatus == BtrStatus.Success)
				{
					// Locks are only taken after a successful insert. An update path returns
					// without locking. The lock call overwrites _btrStatus, so Save then returns
					// the lock's status. A RecordLockedException thrown by the lock leaves Save
					// after the insert has already been written.
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;


						case BtrOpCode.LockMultiple:
							LockMultiRecord(ref commonObject, keyNumber);
							break;

						default:
							break;
					}
				}
			}

			return _btrStatus;
		} //end SAVE

		#endregion Update Operations

		#region Locking
		/// <summary>
		/// <para>Gets and locks the next available record in the given key path.</para>
		/// <para>Communication Status:</para>
		/// <para>Successful execution returns a value of 0 in the status field and an error
		/// code for a locking violation with a table specified timeout.</para>
		/// <para>Database Operation:</para>
		/// <para>Places a multi-user 'record lock' as specified by the builder
		/// definition for this file/table. Also sets the limits of sequential processing as
		/// defined by the Get Next/Previous operation defined for the given key
		/// path.</para>
		/// <para>Communication Status:</para>
		/// <para>The status will be unwritten when the get operation returns valid data. The
		/// following conditions must be true:</para>
		/// <para>- OP-CODE was set properly before calling the routine</para>
		/// <para>- file was previously opened</para>
		/// <para>- a valid Key Path is entered</para>
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">Key path number of the last established record retrieval sequence.</param>
		/// <returns>true if the record was locked.</returns>
		/// <exception cref="RecordLockedException">The record or file is in use.</exception>
		/// <remarks><para>Be sure that the presently assigned Key Path actually matches the Key number of the
		/// record retrieval path existing between this call and the last Get Next/Previous call. All</para>
		/// <para>locks are released prior to this operation. (see notes on next/previous operation for any additional constraints).</para>
		/// </remarks>
		public bool LockMultiRecord(ref Tnarr commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The buffer is copied back whatever the status is. A lock conflict is reported by
			// exception rather than by the return value. Any other failure returns false.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// RecordWasLocked is checked after the status has been stored, so it reflects this
			// lock attempt.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// <para>Gets and locks the next available record in the given key path.</para>
		/// <para>Communication Status:</para>
		/// <para>Successful execution returns a value of 0 in the status field and an error
		/// code for a locking violation with a table specified timeout.</para>
		/// <para>Database Operation:</para>
		/// <para>Places a single-user 'record lock' on the file. Also
		/// sets the limits of sequential processing as defined by the Get Next/Previous
		/// operation for the key path being used.</para>
		/// <para>Communication Status:</para>
		/// <para>Successful execution returns unwritten data to Status field.</para>
		/// <para>The status will be unwritten when the get operation returns valid data. The
		/// following conditions must be true:</para>
		/// <para>-OP-CODE was set properly before calling the routine</para>
		/// <para>-file was previously opened</para>
		/// <para>-a valid Key Path is entered</para>
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">Key path number of the last established record retrieval sequence.</param>
		/// <returns>bool</returns>
		/// <exception cref="RecordLockedException">The record or file is in use.</exception>
		/// <remarks>
		/// <para>Be sure that the presently assigned Key Path actually matches the Key number of the
		/// record retrieval path existing between this call and the last Get Next/Previous call. All</para>
		/// <para>locks are released prior to this operation. (see notes on next/previous operation for any additional constraints).</para>
		/// </remarks>
		public bool LockSingleRecord(ref Tnarr commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// As with the multi lock, the buffer is copied back regardless of status, and a lock
			// conflict throws RecordLockedException.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Success;
		}

		#endregion Locking

	} //end class


} //end namespace
