using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// <para/>Data Access Component
	/// </summary>
	public class OlddispDALC : _BaseDALC
	{
		private static class GlobalKeys { internal const short ListKeyForPhysicalSequence = -1; }
		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public OlddispDALC() : base() { }

		/// <summary>
		/// Full Constructor.
		/// Will attempt an open on this btrieve file.
		/// </summary>
		/// <param name="datFileName">Name of the associated *.dat file.  This provides the full path to the file.</param>
		/// <param name="userId">UserId to store in the timestamp</param>
		/// <param name="enableTimestamp">Enables or Disables the timestamping mechanism on edit operations</param>
		/// <param name="accessMode">Process access for opening the file.</param>
		/// <param name="cacheTimeout">Defines the cache timeout for any data in this file.</param>
		/// <param name="systemId">Identifies the entity opening or performing and edit operation on this file.</param>
		public OlddispDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// The open status decides whether the object is usable at all. A missing file raises
			// FileNotFoundException, and any other non-Ok status raises IOException carrying that
			// status.
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					{
						break;
					}

				case BtrStatus.FileNotFound:
					{
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					}
				default:
					{
						throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
					}
			}
		}

		/// <summary>
		/// Opens the file (if needed) and stores it in the internal object.
		/// </summary>
		/// <param name="datFileName">Filename, with no path of the file to attempt to open</param>
		/// <param name="accessMode">The class of file access to open the file with.</param>
		/// <param name="systemId">SystemId to store in the timestamp on edits to this file.</param>
		/// <returns>The Btrieve Status code returned by the open operation.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is kept in _btrStatus, so a later Save on this instance sees the open's
			// result if no other operation runs first.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		#endregion

		#region Command Methods

		/// <summary>
		/// Proceeds with a record locate.  Returns the values in the file by reference.  Returns false if no matching record found.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Key number of index path to get GetEqual on.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public bool Exists(ref Olddisp commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Proceeds with a record locate.  Returns the values in the file by reference.  Returns false if no matching record found.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Key number of index path to get GetEqual on.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public bool Get(ref Olddisp commonObject, short keyNumber = 0)
		{
			// Every non-Ok status, not just a missing record, is reported as false.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		/// <summary>
		/// Proceeds with a record locate.  Returns the values in the file by reference.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Key number of index path to get GetEqual on.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus GetEqual(ref Olddisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retreive the first record from this file.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Btrieve Key number of the index path to use for this command.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus GetFirst(ref Olddisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Proceed with a record locate of Greater than with the indicated key.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Key number of index path to get GetGreaterOrEqual on.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus GetGreater(ref Olddisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Proceed with a record locate of GreaterOrEqual with the indicated key.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Key number of index path to get GetGreaterOrEqual on.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus GetGreaterOrEqual(ref Olddisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retreive the Last record from this file.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Btrieve Key number of the index path to use for this command.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus GetLast(ref Olddisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Proceed with a record locate of Less than with the indicated key.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Key number of index path to get GetLess on.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus GetLess(ref Olddisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Proceed with a record locate of LessOrEqual with the indicated key.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Key number of index path to get GetLessOrEqual on.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus GetLessOrEqual(ref Olddisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Populate a list of objects with data retrieved from the Data File
		/// </summary>
		/// <param name="commonObject">Argument, the applicable Common Data Object used for population.  If keyNumber is not -1, this argument is required.  -1 will complete a physical sequence of the file.</param>
		/// <param name="keyNumber">The Btrieve Key number to perform a sequence on.  The file will be sequenced in accordance to this key number.  -1 indicates physical sequence</param>
		/// <returns>List of Objects</returns>
		public List<Olddisp> GetList(Olddisp commonObject, short keyNumber)
		{
			// Only the physical-sequence marker or a real key number is allowed. Anything below
			// the marker is rejected before any file access.
			if (keyNumber < GlobalKeys.ListKeyForPhysicalSequence)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Olddisp> dataList = new List<Olddisp>();

			Boolean FoundPartialKeyMatch = true;

			// The physical sequence needs no search values, so commonObject may be null here.
			// Every keyed listing requires it.
			if (keyNumber == GlobalKeys.ListKeyForPhysicalSequence)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The caller's buffer supplies the starting key value. GetGreaterOrEqual then
				// lands on the first record at or after it.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends at the first non-Ok status, such as end of file, or at the first
			// record outside the requested key range. If nothing is found at the start, an empty
			// list is returned.
			while (_btrStatus == BtrStatus.Ok && FoundPartialKeyMatch)
			{
				using (Olddisp currentObject = new Olddisp()) // Create a new instance of the data object for this entry.
				{
					// This is a scratch copy of the current record, used only for the key
					// comparison below.
					currentObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch(keyNumber)
					{
						case GlobalKeys.ListKeyForPhysicalSequence:
						{
							Olddisp dataObject = GetRecordData(); // Create a copy of the current record in memory.
							dataList.Add(dataObject); // Add this current row to the list

							break;
						}

						case 0:
						{
							// Key 0 listing matches E1 ignoring surrounding spaces and case. For
							// example, a caller E1 of "ab " matches a stored "AB". The scan stops
							// at the first record whose E1 differs, which relies on key 0 keeping
							// equal E1 values together.
							if (currentObject.E1.Trim().ToUpper() == commonObject.E1.Trim().ToUpper())
							{
								// E2 narrows the match only when the caller's E2 is non-blank.
								// With a blank E2, every record sharing the E1 value is listed.
								// With a non-blank E2, the scan stops at the first record whose E2
								// differs.
								if (currentObject.E2.Trim().ToUpper() != commonObject.E2.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.E2.Trim()))
								{
									FoundPartialKeyMatch = false;
								}
								else
								{
									Olddisp dataObject = GetRecordData();
									dataList.Add(dataObject); // Add this current row to the list
								}
							}
							else
							{
								FoundPartialKeyMatch = false;
							}

							break;
						}

						// Only physical sequence and key 0 can be listed. Other keys throw here,
						// but only once a first record has been found; an empty result returns
						// without error.
						default:
						{
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
						}
					}
				}

				// now, loop to the next record to start all over again.
                if (keyNumber == GlobalKeys.ListKeyForPhysicalSequence)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);

				}
			}

			return dataList;
		}

		/// <summary>
		/// Proceed with a record locate of the Next record with the indicated key.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Btrieve Key number of the index path to use for this command.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus GetNext(ref Olddisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Proceed with a record locate of the previous record, with the indicated key.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Btrieve Key number of the index path to use for this command.</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus GetPrevious(ref Olddisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Proceeds with a physical record locate.  Data retrieved will be returned in the argument CommonObject.  Uses the most recently set bookmark.  Should manual be used to set another bookmark, it will be honored.
		/// </summary>
		/// <param name="commonObject">Argument, the Common Object to return the found values in</param>
		/// <returns>The Btrieve Status returned by the GetDirect OpCode.</returns>
		public BtrStatus GoToBookMark(ref Olddisp commonObject)
		{
			// Without a bookmark, the file and commonObject are left untouched and
			// InvalidPositioning is returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.Ok)
				{
					// As with the other retrievals, success copies the record in and failure
					// clears the object.
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
			}
			else
			{
				_btrStatus = BtrStatus.InvalidPositioning;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Proceed with a retrieval step op code.  As this just steps the current file index, it will not reset your current key or anything else in the object.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus StepFirst(ref Olddisp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Proceed with a retrieval step op code.  As this just steps the current file index, it will not reset your current key or anything else in the object.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus StepLast(ref Olddisp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Proceed with a retrieval step op code.  As this just steps the current file index, it will not reset your current key or anything else in the object.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus StepNext(ref Olddisp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Proceed with a retrieval step op code.  As this just steps the current file index, it will not reset your current key or anything else in the object.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus StepPrevious(ref Olddisp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion

		#region Get Operations

		/// <summary>
		/// Returns an instance of a Data Object basically as a copy of the currently held object, but possibly locked or without the timestamp or invTimestamp.
		/// <b>Note:</b> Will <b>not</b> include the filter fields.
		/// </summary>
		/// <returns>The instance of the Data Object.</returns>
		private Olddisp GetRecordData()
		{
			Olddisp dataObject = new Olddisp();
			dataObject.tRecBuffer = _datFile.Record.ValueRaw;
			return dataObject;
		}

		/// <summary>
		/// Generic Get method that all Get operations will eventually lead to.  Can handle most.
		/// </summary>
		/// <param name="operation">The operation to perform.  <b>MUST</b> be one of the OpCodes that the _datFile Object handles as it makes a method call of the same name</param>
		/// <param name="commonObject">The applicable Common Data Object used for population</param>
		/// <param name="keyNumber">The Btrieve Key number of the index to use for the file to populate the object</param>
		/// <returns>The Btrieve status after the operation</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Olddisp commonObject, short keyNumber = 0)
		{
			// Keyed lookups read their search value from the record buffer, so the caller's buffer
			// must be loaded before the operation runs.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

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

				// Step operations ignore keyNumber.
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
						_btrStatus = _datFile.StepNext();
						break;
					}

				case BtrOpCode.StepPrevious:
					{
						_btrStatus = _datFile.StepPrevious();
						break;
					}
			}

			// On success the found record is copied back into the caller's object. Any other
			// status clears the object, so a failed lookup never leaves an earlier record's data
			// behind.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion

		#region Update Methods

		/// <summary>
		/// Deletes the record.  Does not unlock the record.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <param name="keyNumber">Key number of index path to get GetEqual on.</param>
		public bool Delete(Olddisp commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record so DeleteLast acts on it. When no
			// match is found nothing is deleted, commonObject is cleared and false is returned.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Ok)
				{
					return true;
				}

				return false;
			}

			return false;
		}

		/// <summary>
		/// Performs an Insert operation on this file.  Returns the updated values in the file by reference.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus Insert(ref Olddisp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			// The caller's object is refreshed only on success. After a failed insert it still
			// holds the values that were sent.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Performs an Insert operation on this file.  Returns the updated values in the file by reference.
		/// </summary>
		/// <param name="keyNumber">Key Number to perform GetEqual on which is used to determine if Insert or Update is Needed.</param>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <returns>The success of the Operation</returns>
		public bool InsertOrUpdate(Olddisp commonObject, short keyNumber = 0)
		{
			// This method will do an Exists() on the object and determine whether to call update to insert.
			Olddisp tempObject = new Olddisp();
			// The buffer is copied before Exists runs, because Exists overwrites commonObject with
			// the stored record when found and clears it when not. The caller's values survive
			// only in tempObject, and that copy is what gets written.
			tempObject.tRecBuffer = commonObject.tRecBuffer;

			// A successful Exists also leaves the file positioned on the matching record, which is
			// what Update writes over. On return, commonObject holds the stored record or is
			// cleared, not the values just saved.
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref tempObject) == BtrStatus.Ok);
			}

			return (Insert(ref tempObject) == BtrStatus.Ok);
		}

		/// <summary>
		/// Performs an Save operation on this file, with a lock()
		/// </summary>
		/// <param name="commonObject">Argument, the applicable Common Data Object used for population</param>
		/// <param name="keyNumber">Key number of index path to save with.  The saved key will be maintained in the commonObject being passed in.</param>
		/// <returns>The BtrieveStatus returned from the internal method calls.</returns>
		public BtrStatus SaveAndLockMulti(Olddisp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, lockType:BtrOpCode.Lock_Multi);
		}

		/// <summary>
		/// Performs an Save operation on this file, with a lock()
		/// </summary>
		/// <param name="commonObject">Argument, the applicable Common Data Object used for population</param>
		/// <param name="keyNumber">Key number of index path to save with.  The saved key will be maintained in the commonObject being passed in</param>
		/// <returns>The BtrieveStatus returned from the internal method calls.</returns>
		public BtrStatus SaveAndLockSingle(Olddisp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, lockType: BtrOpCode.Lock_Single);
		}

		/// <summary>
		/// Performs an Update operation on this file.  Returns the updated values in the file by reference.
		/// </summary>
		/// <param name="commonObject">Instance of the calling Common Object.  This will be the object that is searched for and thus filled with data on return</param>
		/// <returns>The Btrieve Enumeration representing the operation completion status</returns>
		public BtrStatus Update(ref Olddisp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.UpdateRecord();

			// The caller's object is refreshed only on success. After a failed update it still
			// holds the values that were sent.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Save Method.  Saves the record by executing an Update if the last operation was successful, otherwise an Insert.
		/// </summary>
		/// <param name="commonObject">Argument, the applicable Common Data Object used for population</param>
		/// <param name="keyNumber">Key number of index path to save with.  The saved key will be maintained in the commonObject being passed in.</param>
		/// <param name="lockType">Argument, effectively an OpCode, which defines whether to <see cref="BtrOpCode.Lock_Single"/> or <see cref="BtrOpCode.Lock_Multi"/> the record.  Defaults to <see cref="BtrOpCode.None"/> which will <b>Not</b> Lock the record at all.</param>
		/// <returns>The Btrieve Status of the Operation.</returns>
		private BtrStatus Save(Olddisp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None, Lock_Single and Lock_Multi are accepted. Any other op code is rejected
			// before the record buffer is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.Lock_Single && lockType != BtrOpCode.Lock_Multi)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Save branches on whatever operation last set _btrStatus on this instance, not on
			// anything in commonObject. A successful Get, lock or even the open in the constructor
			// leads to UpdateRecord on the currently positioned record. A failed lookup, or any
			// other non-Ok status, leads to InsertRecord. Position the file on the intended record
			// just before saving.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Ok)
				{
					// Only the insert path reaches this lock. The update path returns without
					// locking, whatever lockType was passed.
					switch (lockType)
					{
						case BtrOpCode.Lock_Single:
						{
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						}

						case BtrOpCode.Lock_Multi:
						{
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						}
					}
				}
			}

			return _btrStatus;
		}

		#endregion

		#region Locking Methods

		/// <summary>
		/// Lock the currently indexed record in the data file, with Multi status.  Returns the values in the file by reference.
		/// </summary>
		/// <param name="commonObject">Argument, the applicable Common Data Object used for population</param>
		/// <param name="keyNumber">Key Number to use as the index when locking and returning the record back.</param>
		/// <returns>Boolean representing the success or failure of the action.
		/// If the record was in use, a <see cref="RecordLockedException" /> is thrown.</returns>
		public bool LockMultiRecord(ref Olddisp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the lock status, so the caller sees whatever the
			// lock operation left in the record buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file held elsewhere raises RecordLockedException rather than returning
			// false. Other failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
			}

			return _btrStatus == BtrStatus.Ok;
		}

		/// <summary>
		/// Lock the currently indexed record in the data file, with Single status.  Returns the values in the file by reference.
		/// </summary>
		/// <param name="commonObject">Argument, the applicable Common Data Object used for population</param>
		/// <param name="keyNumber">Key Number to use as the index when locking and returning the record back</param>
		/// <returns>Will return false if the lock was unsuccessful</returns>
		public bool LockSingleRecord(ref Olddisp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the lock status, so the caller sees whatever the
			// lock operation left in the record buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file held elsewhere raises RecordLockedException rather than returning
			// false. Other failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
			}

			return _btrStatus == BtrStatus.Ok;
		}

		#endregion
	}
}
