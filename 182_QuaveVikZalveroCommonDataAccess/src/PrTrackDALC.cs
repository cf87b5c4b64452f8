using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	///     Data Access Component for the PrTrack File
	/// </summary>
	public class PrTrackDALC : _BaseDALC
	{
		#region Constructors
		/// <summary>
		///     Default Constructor
		/// </summary>
		public PrTrackDALC()
		{
		}

		/// <summary>
		///     Open Constructor
		/// </summary>
		/// <param name="datFileName">DAT File to Open</param>
		/// <param name="userId">User Id(01-99)</param>
		/// <param name="enableTimestamp">Enable Timestamp?</param>
		/// <param name="accessMode">Access Mode</param>
		/// <param name="cacheTimeout">Cache Timeout Specified in Seconds.  (-1 Forces Filemode exclusive)</param>
		/// <param name="systemId">System Id(01-99)</param>
		public PrTrackDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// Attempt to Open the File
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Throw a FileNotFoundException if the File was NOT Found
			if (_btrStatus == BtrStatus.FileNotFound)
			{
				// Throw a FileNotFoundException
				throw new FileNotFoundException("Could not find DAT file.", datFileName);
			}
			// Throw a IOException if unable to Open the file for any reason
			if (_btrStatus != BtrStatus.Success)
			{
				// Throw an IOException
				throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}
		#endregion

		#region Operations

		/// <summary>
		///     Opens the Specified DAT File.
		/// </summary>
		/// <param name="datFileName">DAT File to Open</param>
		/// <param name="userId">User Id(01-99)</param>
		/// <param name="enableTimestamp">Enable Timestamp?</param>
		/// <param name="accessMode">Access Mode</param>
		/// <param name="cacheTimeout">Cache Timeout Specified in Seconds.  (-1 Forces Filemode exclusive)</param>
		/// <param name="systemId">System Id(01-99)</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Open the file.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			// The status is kept in _btrStatus as well as returned, which is why the constructor
			// checks _btrStatus after this call. In the constructor, FileNotFound becomes a
			// FileNotFoundException and any other non-success status becomes an IOException.
			return _btrStatus;
		}

		/// <summary>
		///     Check to see if the Passed object Exists in the database
		///     <param name="commonObject">Current Object</param>
		///     <param name="keyNumber">Btrieve Key to use.</param>
		///     <returns>
		///         true: Record Was Found. false: Record not found.  The Btrieve Status Flag can also be checked for more
		///         information
		///     </returns>
		/// </summary>
		public bool Exists(ref PrTrack commonObject, short keyNumber = 0)
		{
			// Try to find the record.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		///     Get the Current Object
		///     <param name="commonObject">Current Object</param>
		///     <param name="keyNumber">Btrieve Key to use.</param>
		/// </summary>
		public bool Get(ref PrTrack commonObject, short keyNumber = 0)
		{
			// Only Success counts as found. Not-found, in-use and locked statuses all give false.
			// In every such case the caller's object has been cleared by
			// ExecuteBtrieveGetOperation, so it no longer holds the values it was searched with.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		/// <summary>
		///     Gets the first record that matches the Value of the current key as stored in the variable buffer.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.KeyValueNotFound, BtrStatus.RecordInUse, BtrStatus.FileLocked,
		///     BtrStatus.FileNotFound, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GetEqual(ref PrTrack commonObject, short keyNumber = 0)
		{
			// The key fields must already be set in commonObject, because its buffer is copied
			// into the file's record buffer as the search value before the call.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Returns the first record in the file, under the specified key. Key-Sensitive Operation.
		/// </summary>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <param name="commonObject">Current Object</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.KeyValueNotFound, BtrStatus.RecordInUse, BtrStatus.FileLocked,
		///     BtrStatus.FileNotFound, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GetFirst(ref PrTrack commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Returns the record that is just GREATER than the current value of the key, as stored in the variable buffer.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.KeyValueNotFound, BtrStatus.RecordInUse, BtrStatus.FileLocked,
		///     BtrStatus.FileNotFound, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GetGreater(ref PrTrack commonObject, short keyNumber = 0)
		{
			// This uses the same search-value rule as GetEqual. On success the caller's object is
			// replaced by the record found, so calling it again steps on to the next greater key.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Gets the record greater or equal to the value of the current index, as stored in the variable buffer.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.KeyValueNotFound, BtrStatus.RecordInUse, BtrStatus.FileLocked,
		///     BtrStatus.FileNotFound, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GetGreaterOrEqual(ref PrTrack commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Returns the last record in the file, under the specified key. Key-Sensitive Operation.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.KeyValueNotFound, BtrStatus.RecordInUse, BtrStatus.FileLocked,
		///     BtrStatus.FileNotFound, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GetLast(ref PrTrack commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Gets the Object less than the value of the current index, as stored in the variable buffer.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.KeyValueNotFound, BtrStatus.RecordInUse, BtrStatus.FileLocked,
		///     BtrStatus.FileNotFound, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GetLess(ref PrTrack commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Gets the Object less or equal to the value of the current index, as stored in the variable buffer.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.KeyValueNotFound, BtrStatus.RecordInUse, BtrStatus.FileLocked,
		///     BtrStatus.FileNotFound, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GetLessOrEqual(ref PrTrack commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Gets a series of Object Records from the associated File.  Key is optional.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.  -1 omits the key value.</param>
		/// <returns>
		///     A List of Objects from the associated DAT file
		/// </returns>
		public List<PrTrack> GetList(PrTrack commonObject, short keyNumber)
		{
			// Validate keyNumber
			if (keyNumber < -1)
			{
				// Throw excpetion
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			// Create reference to a new List
			var commonList = new List<PrTrack>();

			// Declare outside loop.
			bool keepGoing = true;
			// Start out with a seek.
			if (keyNumber == -1)
			{
				// Seek
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				// Validate commonObject is not null
				if (commonObject == null)
				{
					// Throw exception
					throw new ArgumentNullException("commonObject");
				}
				// assign variable buffer
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				// Seek
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			// while no errors and not finished, check for filter
			while (_btrStatus == BtrStatus.Success && keepGoing)
			{
				// create reference to a new Object.
				using (var newCommonObject = new PrTrack())
				{
					// Assign the buffer.
					newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

					// Determine if we need to filter records.
					switch (keyNumber)
					{
						// Check all records
						case -1:
						{
							// Get the record data
							var result = GetRecordData();
							{
								// Add the object to the list.
								commonList.Add(result);
							}
							// With no key, every record from the first to the last is added. The
							// loop ends only when a read returns a status other than Success, such
							// as end of file or an error. The list gathered so far is then
							// returned, and that status is left in _btrStatus.
							break;
						}

						// PropertyNumber
						case 0:
						{
							// Check for match
							if (newCommonObject.PropertyNum.Trim().ToUpper() == commonObject.PropertyNum.Trim().ToUpper())
							{
								// Check for match
								if (newCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									// Check to end search.  Easy to do since we started search at a known value and ended when it no
									// longer matches the keyed value.
									keepGoing = false;
									// This break leaves only the switch; setting keepGoing ends
									// the while loop. A non-blank Seq on the search object limits
									// the list to records with that Seq. For example, a search
									// with PropertyNum "A1" and Seq "02" adds A1/02 and stops at
									// A1/03. A blank Seq takes every record for the property.
									break;
								}
								else
								{
									// Get the record data
									var result = GetRecordData();
									{
										// Add the object to the list.
										commonList.Add(result);
									}
								}
							}
							else
							{
								// Check to end search.  Easy to do since we started search at a known value and ended when it no
								// longer matches the keyed value.
								keepGoing = false;
							}
						}
							// Both sides are trimmed and upper-cased before comparing, so "a1 "
							// matches "A1". The first record with a different PropertyNum ends the
							// scan, because the seek began at the search value under key 0. A null
							// PropertyNum or Seq on either object throws NullReferenceException.
							break;

						// StorageID
						case 1:
						{
							// Check for match
							if (newCommonObject.StorageID.Trim().ToUpper() == commonObject.StorageID.Trim().ToUpper())
							{
								// Get the record data
								var result = GetRecordData();
								{
									// Add the object to the list.
									commonList.Add(result);
								}
							}
							else
							{
								// Check to end search.  Easy to do since we started search at a known value and ended when it no
								// longer matches the keyed value.
								keepGoing = false;
							}
						}
							// The scan stops at the first record whose StorageID differs, so if no
							// record has that StorageID the list comes back empty. The default
							// branch is reached only after a seek has succeeded, so an unlisted
							// key number on a file with nothing at or past the search value
							// returns an empty list instead of throwing.
							break;

						// Unknown Key Number
						default:
						{
							// Throw exception
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
						}
					}
				}
				// Loop
				if (keyNumber == -1)
				{
					// Seek to the next record in the file
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					// Seek to the next record in the file
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			// return
			return commonList;
		}

		/// <summary>
		///     Gets the Next record based on the Current Keyed Value as stored in the data buffer.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.EndOfFile, BtrStatus.RecordInUse, BtrStatus.FileLocked,
		///     BtrStatus.NotPositioned, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GetNext(ref PrTrack commonObject, short keyNumber = 0)
		{
			// This moves on from the file's current position, which must have been set by an
			// earlier Get on the same key number. The caller's buffer is still copied in first,
			// and it is replaced or cleared by the result.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Gets the record previous to the value of the current keyed Object as passed in the commonObject.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.EndOfFile, BtrStatus.RecordInUse, BtrStatus.FileLocked,
		///     BtrStatus.NotPositioned, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GetPrevious(ref PrTrack commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves a record that has been previously marked by BTBookMark.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.RecordInUse, BtrStatus.KeyValueNotFound, BtrStatus.FileLocked,
		///     BtrStatus.InvalidCursor, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus GoToBookMark(ref PrTrack commonObject)
		{
			// Check for Bookmark
			if (_datFile.BookmarkIsSet)
			{
				// Retrieve the Record
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				// Success?
				if (BtrStatus.Success == _btrStatus)
				{
					// The caller's object receives the bookmarked record. On any failure it is
					// cleared instead.
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// Clear the data
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			// Bookmark not previously saved!
			_btrStatus = BtrStatus.KeyValueNotFound;
			// When no bookmark is set, no file call is made. KeyValueNotFound is reported and
			// commonObject is left as it was passed.
			return _btrStatus;
		}

		/// <summary>
		///     Steps to the first record within the file.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.FileLocked, BtrStatus.InvalidCursor, BtrStatus.NotPositioned,
		///     BtrStatus.EOFInSequentialMode, or BtrStatus.BtrieveIsNotInitialized
		/// </returns>
		public BtrStatus StepFirst(ref PrTrack commonObject)
		{
			// Step operations take no key number. ExecuteBtrieveGetOperation passes its default
			// key of 0, but the Step branches never use it.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		///     Steps to the last logical record in the file.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.FileLocked, BtrStatus.InvalidCursor, BtrStatus.NotPositioned,
		///     BtrStatus.EOFInSequentialMode, or BtrStatus.BtrieveIsNotInitialized
		/// </returns>
		public BtrStatus StepLast(ref PrTrack commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		///     Logical steps forward, one record into the file.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.EndOfFile, BtrStatus.RecordInUse,
		///     BtrStatus.FileLocked, BtrStatus.NotPositioned, BtrStatus.InvalidCursor, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus StepNext(ref PrTrack commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		///     Logical steps backwards, one record into the file.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <returns>
		///     A context-sensitive BtrStatus object that may represent any of the following:  BtrStatus.Success, BtrStatus.EndOfFile, BtrStatus.RecordInUse,
		///     BtrStatus.FileLocked, BtrStatus.NotPositioned, BtrStatus.InvalidCursor, BtrStatus.InvalidPositionBlock, or BtrStatus.BtrieveIsNoInitialized
		/// </returns>
		public BtrStatus StepPrevious(ref PrTrack commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		///     Accessor method to get the raw data as represented by an Object.
		/// </summary>
		/// <returns>Data represented by the current record.</returns>
		private PrTrack GetRecordData()
		{
			// Special case method returns a created object
			var newCommonObject = new PrTrack();
			{
				// Assign the buffer.
				newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

				// This builds a separate object from the file's current record buffer, so it holds
				// the record last read rather than the search value.
				return newCommonObject;
			}
		}

		/// <summary>
		///     Get Operation Type and arguments to perform based
		/// </summary>
		/// <param name="operation">Operation to perform</param>
		/// <param name="commonObject">Current object</param>
		/// <param name="keyNumber">Key Number to use.</param>
		/// <returns>BtStatus (int)</returns>
		/// <remarks>
		///     Support operations include GetEqual, GetFirst, GetGreater, GetGreaterOrEqual, GetLast, GetLess,
		///     GetLessOrEqual, GetNext, GetPrevious, StepFirst, StepLast, StepNext, and StepPrevious
		/// </remarks>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PrTrack commonObject, short keyNumber = 0)
		{
			// The buffer is copied in before the switch, so every Get uses commonObject's key
			// fields as its search value. An opcode not listed below makes no file call, and the
			// update or clear that follows then goes by whatever status the previous call left.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// What operation should we perform?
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
			// Update Object
			if (_btrStatus == BtrStatus.Success)
			{
				// Any status other than Success clears the caller's object, including end of file
				// after a GetNext or StepNext. Callers stepping through the file therefore see an
				// empty record once the end is reached, not the last record again.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// clear the object
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion Operations

		#region Modifier Operations
		/// <summary>
		///     Removes the record from the File
		/// </summary>
		/// <param name="commonObject">The object to Delete</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>Boolean</returns>
		public bool Delete(PrTrack commonObject, short keyNumber = 0)
		{
			// Verify the record is on file
			if (Exists(ref commonObject, keyNumber))
			{
				// Remove the last record.
				_btrStatus = DeleteLast();

				// Check to see if the delete was successful
				return (_btrStatus == BtrStatus.Success);
			}
			// Something wrong with file we are trying to delete from.
			return false;
		}

		/// <summary>
		///     Insert a the current buffer to the File.
		/// </summary>
		/// <param name="commonObject">The object to Save</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus Insert(ref PrTrack commonObject)
		{
			// assign variabel buffer to primary file
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Attempt to Save the new record.
			_btrStatus = _datFile.InsertRecord();

			// Success?
			if (_btrStatus == BtrStatus.Success)
			{
				// On success the object takes the buffer back from the file, so it matches what
				// the file holds after the insert. On failure it is left exactly as passed.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		///     Performs an insert or an update automatically depending on whether or not the specified object exists.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>True: updated or inserted.  False: failed to update or insert record.</returns>
		public bool InsertOrUpdate(PrTrack commonObject, short keyNumber = 0)
		{
			// Create new object then use in case object will likely be destroyed between Get and Update.
			var localCommonObject = new PrTrack { tRecBuffer = commonObject.tRecBuffer };
			// Check for Object
			if (Exists(ref commonObject, keyNumber))
			{
				// Check to see if the Update was Hunky Dory
				return (Update(ref localCommonObject) == BtrStatus.Success);
			}
			// Check to see if the Insert was Hunky Dory
			return (Insert(ref localCommonObject) == BtrStatus.Success);
		}

		/// <summary>
		///     Inserts or Updates a Record.  Up on Insert, MultiUser Lock will be performed.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>Btrieve status return code</returns>
		public BtrStatus SaveAndLockMulti(PrTrack commonObject, short keyNumber = 0)
		{
			// Call the save function
			return Save(commonObject, keyNumber, BtrOpCode.MultiUserRecordLock);
		}

		/// <summary>
		///     Inserts or Updates a Record.  Up on Insert, SingleUser Lock will be performed.
		/// </summary>
		/// <param name="commonObject">Current Object</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>Btrieve status return code</returns>
		public BtrStatus SaveAndLockSingle(PrTrack commonObject, short keyNumber = 0)
		{
			// Call the save function
			return Save(commonObject, keyNumber, BtrOpCode.SingleUserRecordLock);
		}

		/// <summary>
		///     Updates the current buffer to the File.
		/// </summary>
		/// <param name="commonObject">The object to Update</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus Update(ref PrTrack commonObject)
		{
			// assign variable buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Update the record
			_btrStatus = _datFile.UpdateRecord(-1);

			// Success?
			if (_btrStatus == BtrStatus.Success)
			{
				// UpdateRecord acts on the file's current position and does not search by key. A
				// read or lock of this same record must come right before Update on this instance,
				// so that the position points at it. On failure the caller's object is left
				// unchanged.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		///     Inserts or Updates a new record.  Upon insert, record locking is performed based on passed lockType.
		/// </summary>
		/// <param name="commonObject">The object to Save</param>
		/// <param name="lockType">Lock Type to perform after insert.</param>
		/// <param name="keyNumber">Btrieve Key to use.</param>
		/// <returns>Btrieve status return code</returns>
		private BtrStatus Save(PrTrack commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Stop)
		{
			// Validate lockType
			if ((lockType != BtrOpCode.Stop) && (lockType != BtrOpCode.SingleUserRecordLock) && (lockType != BtrOpCode.MultiUserRecordLock))
			{
				// Throw error
				throw new ArgumentOutOfRangeException("lockType");
			}
			// assign variable buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Check to see if this is an update or an Insert
			// Btrieve Status Code = 0 - No Errors.
			if (_btrStatus == BtrStatus.Success)
			{
				// type is update
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			// Otherwise insert a new record.
			else
			{
				// type is an insert
				_btrStatus = _datFile.InsertRecord();

				// Success?
				if (_btrStatus == BtrStatus.Success)
				{
					// Check the type of lock to perform.
					switch (lockType)
					{
						// Single User Lock Performed
						case BtrOpCode.SingleUserRecordLock:
						{
							// Lock the record
							LockSingleRecord(ref commonObject, keyNumber);

							// The lock call overwrites _btrStatus, so Save returns the lock's
							// status instead of the insert's. A RecordLockedException raised by
							// the lock propagates out of Save after the record has already been
							// inserted.
							break;
						}
						// MultiUser Lock Performed
						case BtrOpCode.MultiUserRecordLock:
						{
							// Lock the record
							LockMultiRecord(ref commonObject, keyNumber);

							// The same applies as for the single-user lock. When lockType is Stop,
							// neither lock branch runs and Save returns the insert status.
							break;
						}
					}
				}
			}
			// The choice between update and insert above depends on the status left by the last
			// call on this instance, not on commonObject. A successful read of the record must
			// come right before Save for it to update; otherwise it inserts.
			return _btrStatus;
		}

		/// <summary>
		///     MultiUser Locks Record in DAT
		/// </summary>
		/// <param name="commonObject">Current Object to Lock</param>
		/// <param name="keyNumber">Key to Lock Under</param>
		public bool LockMultiRecord(ref PrTrack commonObject, short keyNumber)
		{
			// Apply the record data to the variable buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Attempt to Lock Record
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// Grab Data in case the File was changed between commands.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			// Was the record already locked?
			if (RecordWasLocked)
			{
				// The buffer was copied back before this check, so the caller's object already
				// holds whatever the file returned even when this throws.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			// Returns true only for Success. Failures that RecordWasLocked does not report return
			// false without throwing, and the status remains in _btrStatus.
			return (_btrStatus == BtrStatus.Success);
		}

		/// <summary>
		///     SingleUser Locks Record in DAT
		/// </summary>
		/// <param name="commonObject">Current Object to Lock</param>
		/// <param name="keyNumber">Key to Lock Under</param>
		public bool LockSingleRecord(ref PrTrack commonObject, short keyNumber)
		{
			// Apply the record data to the variable buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Attempt to Lock Record
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// Grab Data in case the File was changed between commands.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Was the record already locked?
			if (RecordWasLocked)
			{
				// The buffer was copied back before this check, as in LockMultiRecord, so the
				// caller's object already reflects the file's buffer when this throws.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Success);
		}
		#endregion

	}   // End of Class

}       // End of Namespace
