using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	///     Provides specific data access methods for the MsgAuto data file.  Includes methods for opening and closing the
	///     file.
	/// </summary>
	/// <remarks>
	///     To use this object, first use the OpenFile method to open the file and
	///     then use the Exists(), Get(), Insert(), Update(), GetFirst(), GetLast(),
	///     GetNext() or GetPrevious() methods with MsgAuto commonObject parameter. Last, Close the
	///     file.
	/// </remarks>
	public class MsgAutGDALC : _BaseDALC
	{
		/// <summary>
		///     Use 'OpenFile' method to open a file when using this constructor.
		/// </summary>
		public MsgAutGDALC()
		{
		}

		/// <summary>
		///     Default constructor that calls OpenFile using default values for parameters.
		/// </summary>
		/// <param name="datFileName">Full path and file name of .DAT file to open for processing.</param>
		/// <param name="userId">The name of the user external to Btrieve that is opening this file.  Used in log files.</param>
		/// <param name="enableTimestamp">Flag indicating whether to include a timestamp in log files or not.</param>
		/// <param name="accessMode">The Btrieve access mode the file will be opened in.  Default is ReadWrite.</param>
		/// <param name="cacheTimeout">The length of time your attempt to open a file will time out if it's already open exclusively.</param>
		/// <param name="systemId">
		///     Name of the system accessing the file for the purpose of identifying records locked by this
		///     system.
		/// </param>
		public MsgAutGDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
		{
			// Only Success returns normally. A missing file raises FileNotFoundException, and
			// every other status raises IOException with that status in the message.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
			case BtrStatus.Success:
				// success
				break;

			case BtrStatus.FileNotFound:
				// Special Case - Throw Exception
				throw new FileNotFoundException("Could not find DAT file.", datFileName);
			default:
				// Exception
				throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		#region Open Methods 

		/// <summary>
		///     Opens the associated .DAT file for use in this object.  Required before any other file access operations.
		/// </summary>
		/// <param name="datFileName">Full path and file name of .DAT file to open for processing.</param>
		/// <param name="accessMode">The Btrieve access mode the file will be opened in.  Default is ReadWrite.</param>
		/// <param name="cacheTimeout">The length of time your attempt to open a file will time out if it's already open exclusively.</param>
		/// <param name="enableTimestamp">Flag indicating whether to include a timestamp in log files or not.</param>
		/// <param name="userId">The name of the user external to Btrieve that is opening this file.  Used in log files.</param>
		/// <param name="systemId">
		///     Name of the system accessing the file for the purpose of identifying records locked by this
		///     system.
		/// </param>
		/// <returns>BtrStatus value representing status of operation.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Stores the open result in _btrStatus as well as returning it, so code that reads the
			// last status after the constructor or this call sees the open outcome.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 38, 46, 31, -1, 57, 65, 50, -1);
			return _btrStatus;
		}

		#endregion

		#region Get Methods

		/// <summary>
		///     Checks if a record with the current MsgAuto dialog name (AutoID) exists.  Sets the lastStatus field to the int
		///     value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>True if Get() is successful and property values are set, otherwise false.</returns>
		/// <remarks>
		///     If using multiple keys with the same value in the database, the method should be rewritten to check the
		///     fields that match what the key(s) represent.
		/// </remarks>
		public bool Exists(ref MsgAutG commonObject, short keyNumber = 0)
		{
			// Same as Get. The caller's object is overwritten with the stored record when found,
			// and cleared when not.
			return (Get(ref commonObject, keyNumber));
		}

		/// <summary>
		///     Retrieves a MsgAuto record that matches the provided keys and sets the properties of the class to the record values.
		///     Sets the lastStatus field. to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>True if Get() is successful and property values are set, otherwise false.</returns>
		public bool Get(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		/// <summary>
		///     Retrieves a MsgAuto record that exactly matches the provided keys and sets the
		///     properties of the class to the record values.  Sets the lastStatus field to the int value of the Btrieve file operation
		///     status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GetEqual(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the first MsgAutGa record and sets the properties of the class to the record values.  Sets the
		///     lastStatus field. to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GetFirst(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the greatest MsgAuto record and sets the properties of the class
		///     to the record values.  Sets the lastStatus field to the int value of the Btrieve file
		///     operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GetGreater(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the greatest MsgAuto record and sets the properties of the class
		///     to the record values.  Sets the lastStatus field to the int value of the Btrieve file
		///     operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the last MsgAuto record and sets the properties of the class to the record values. Sets the
		///     lastStatus field. to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GetLast(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the lesser MsgAuto record and sets the properties of the class to
		///     the record values.  Sets the lastStatus field to the int value of the Btrieve file
		///     operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GetLess(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the lesser MsgAuto record and sets the properties of the class to
		///     the record values.  Sets the lastStatus field to the int value of the Btrieve file
		///     operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GetLessOrEqual(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves a list of MsgAutG records beginning from the provided MsgAutO and including all subsequently greater, to
		///     then end of the table.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">Key index to use for the file operation.</param>
		/// <returns>List of MsgAutG objects.</returns>
		public List<MsgAutG> GetList(MsgAutG commonObject, short keyNumber)
		{
			// -1 is the only negative key allowed. It means "list every record" rather than a key
			// index.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			if (keyNumber == -1)
			{
				// Listing the whole file starts at the first record by key 0 and ignores
				// commonObject, so it may be null here.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The passed object's buffer supplies the starting key. The first record returned
				// is the first one whose key is equal to or greater than it.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			var list = new List<MsgAutG>();
			bool doAdd = true;

			// If the starting read fails, for example on an empty file or when no key is that
			// large, the loop never runs and an empty list comes back. In that case a keyNumber
			// above 1 is not rejected.
			while (_btrStatus == BtrStatus.Success)
			{
				using (var tempMessage = new MsgAutG {tRecBuffer = _datFile.Record.ValueRaw})
				{
					switch (keyNumber)
					{
					// Key -1 adds every record without comparing anything, so the list covers the
					// whole file in key 0 order.
					case -1: // allow us to retrieve the whole list
						list.Add(GetRecordData());

						break;

					// Key 0 matches on AutoID and also on GroupID, trimmed and compared
					// case-insensitively. A blank GroupID on commonObject means any group matches
					// that AutoID.
					case 0:
						if (tempMessage.AutoID.Trim().ToUpper() == commonObject.AutoID.Trim().ToUpper())
						{
							if ((tempMessage.GroupID.Trim().ToUpper() != commonObject.GroupID.Trim().ToUpper()) &&
							    !string.IsNullOrEmpty(commonObject.GroupID.Trim()))
							{
								doAdd = false;
								// This break leaves only the switch, not the while. The loop stops
								// at the doAdd check below.
								break;
							}

							list.Add(GetRecordData());
						}
						else
						{
							// Records come back in key order, so the first AutoID that differs
							// means no later record can match. Collecting stops here.
							doAdd = false;
						}

						break;

					// Key 1 compares AutoID only. GroupID is not checked.
					case 1:
						if (tempMessage.AutoID.Trim().ToUpper() == commonObject.AutoID.Trim().ToUpper())
						{
							list.Add(GetRecordData());
						}
						else
						{
							doAdd = false;
						}

						break;

					default:
						// Thrown only after a record has been read, because any key above 1
						// reaches this switch only when the starting read succeeded.
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}

				//check adding
				if (doAdd == false && _btrStatus == BtrStatus.Success)
				{
					break;
				}
			}

			return list;
		}

		/// <summary>
		///     Retrieves a MsgAutO record that is greater than the provided keys and sets the properties of the class to the record
		///     values.
		///     Sets the lastStatus field to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GetNext(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves a MsgAutO record that is LESS than the provided keys and sets the properties of the class to the record
		///     values.
		///     Sets the lastStatus field to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GetPrevious(ref MsgAutG commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves the MsgAutO record that was most recently touched by the
		///     last file operation from the current client session using the byte value offset of the beginning of the
		///     record set within the file.<br />
		///     See Btrieve documentation for a description of BookmarkValue and BookmarkIsSet.
		/// </summary>
		/// <param name="commonObject">MsgAutO to retrieve the next greater of.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus GoToBookMark(ref MsgAutG commonObject)
		{
			// Without a bookmark no file call is made. The status becomes InvalidParameter and
			// commonObject is left as it was, not cleared.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
			}
			else
			{
				_btrStatus = BtrStatus.InvalidParameter;
			}

			return _btrStatus;
		}

		/// <summary>
		///     Retrieves the first MsgAuto record in the file.
		/// </summary>
		/// <param name="commonObject">MsgAutO to retrieve the first of.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus StepFirst(ref MsgAutG commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		///     Retrieves the last MsgAutOa record in the file.
		/// </summary>
		/// <param name="commonObject">MsgAutO to retrieve the last of.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus StepLast(ref MsgAutG commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		///     Retrieves the next MsgAutO record in the file or physically following the current record.
		/// </summary>
		/// <param name="commonObject">MsgAutO to retrieve the next of.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus StepNext(ref MsgAutG commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		///     Retrieves the previous MsgAutO record in the file or physically preceeding the current record.
		/// </summary>
		/// <param name="commonObject">MsgAutO to retrieve the previous of.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus StepPrevious(ref MsgAutG commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Copies whatever record the last file operation left in the buffer. It must be called
		/// before the next GetNext overwrites that buffer.
		/// </summary>
		private MsgAutG GetRecordData()
		{
			return new MsgAutG {tRecBuffer = _datFile.Record.ValueRaw};
		}

		/// <summary>
		///     Executes and operation to retrieve a MsgAutO record in the open file using the specified
		///     search key parameters  and sets the properties of the class to the record values.
		///     Sets the lastStatus field to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="operation">Type type of operation to perform.</param>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgAutG commonObject, short keyNumber = 0)
		{
			// Keyed Get operations take their search key from this buffer, so the caller's key
			// values must be loaded first. The Step operations read by position and ignore both
			// the buffer key and keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Only the listed operation codes issue a file call. Any other code makes no call, and
			// the status from the previous operation decides what happens below.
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

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On failure the caller's object is cleared, so the key values it held before the
				// call are lost. A caller that wants to retry must keep its own copy of the key.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion

		#region Modification Methods

		/// <summary>
		///     Removes the specified Msgato record from the DAT file.
		/// </summary>
		/// <param name="commonObject">The msgauto commonObject to delete.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>True if record was deleted, false otherwise.</returns>
		public bool Delete(MsgAutG commonObject, short keyNumber = 0)
		{
			// Exists both checks the record and makes it the current record. DeleteLast takes no
			// record argument, so no other file operation may run between these two calls.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		///     Inserts a new MsgAutO record into the open DAT file and sets the property values to the newly added record if
		///     successful.
		///     Sets the lastStatus field to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to insert into the file.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus Insert(ref MsgAutG commonObject)
		{
			// Set the record buffer to be inserted
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Perform the record insert
			_btrStatus = _datFile.InsertRecord();
			// On failure the caller's object keeps the values it was given, so it can be corrected
			// and inserted again.
			if (_btrStatus == BtrStatus.Success)
			{
				// Retrieve the current field values from the inserted record.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		///     Updates an MsgAutO record in the open Data file to reflect the values assigned to the passed in object.
		///     Sets the lastStatus field to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutG to update the file for.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>True if record exists and was updated else false.</returns>
		public bool InsertOrUpdate(MsgAutG commonObject, short keyNumber = 0)
		{
			// The copy is taken before Exists because Exists replaces commonObject with the stored
			// record, or clears it. The copy keeps the caller's new values for the update or
			// insert.
			var commonTemp = new MsgAutG {tRecBuffer = commonObject.tRecBuffer};
			if (Exists(ref commonObject, keyNumber))
			{
				// The update relies on Exists having just read this record, which makes it the
				// current record for the update.
				return (Update(ref commonTemp) == BtrStatus.Success);
			}
			return (Insert(ref commonTemp) == BtrStatus.Success);
		}

		/// <summary>
		///     Retrieves the specified MsgAutO record, locks it with a multi-record lock and returns the results of the operation.
		///     Sets the lastStatus field to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to retrieve and lock.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus SaveAndLockMulti(MsgAutG commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.UpdateLockMulti);
		}

		/// <summary>
		///     Retrieves the specified MsgAutO record, locks it with a single-record lock and returns the results of the
		///     operation.
		///     Sets the lastStatus field to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to retrieve and lock.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus SaveAndLockSingle(MsgAutG commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.UpdateLockSingle);
		}

		/// <summary>
		///     Updates an MsgAutO record in the open Data file to reflect the values assigned to the passed in object.
		///     Sets the lastStatus field to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutG to update the file for.</param>
		/// <returns>Btrieve status of operation.</returns>
		public BtrStatus Update(ref MsgAutG commonObject)
		{
			// Set the record buffer to be updated
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Perform the record update
			_btrStatus = _datFile.UpdateRecord();
			// Update acts on the record made current by the most recent read. Read the record
			// first, or the update will not apply to the intended record.
			if (_btrStatus == BtrStatus.Success)
			{
				// Retrieve the current field values from the updated record.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		///     Attempts to update an existing record.  If the record doesn't exist, it's inserted.
		///     Sets the lastStatus field to the int value of the Btrieve file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO containing the updated information.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>Btrieve status of operation.</returns>
		private BtrStatus Save(MsgAutG commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// -1 means "no lock". Any lock type other than single or multi is rejected before the
			// file is touched.
			if ((lockType != (BtrOpCode) (- 1)) && (lockType != BtrOpCode.UpdateLockSingle) && (lockType != BtrOpCode.UpdateLockMulti))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			// Set the record buffer to be inserted, or updated, if record exists
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// No lookup is done here. Whether to update or insert depends entirely on the status
			// of whatever operation ran before Save. Callers must read the record first, for
			// example with Get, or the previous unrelated status decides.
			if (_btrStatus == BtrStatus.Success)
			{
				// Attempt the update
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				// Otherwise, the record doesn't exist so we'll insert it into the database
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// A lock is requested only after a successful insert. The lock call overwrites
					// _btrStatus, so the value returned then reflects the lock, not the insert. A
					// held lock raises RecordLockedException out of Save.
					switch (lockType)
					{
					case BtrOpCode.UpdateLockSingle:
						LockSingleRecord(ref commonObject, keyNumber);
						break;

					case BtrOpCode.UpdateLockMulti:
						LockMultiRecord(ref commonObject, keyNumber);
						break;
					}
				}
			}

			return _btrStatus;
		}

		#endregion

		#region Lock Methods

		/// <summary>
		///     Retrieves a MsgAutO record, locks the record using a multi record file lock and
		///     sets the properties of the class to the record values.  Sets the lastStatus field to the int value of the Btrieve
		///     file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public bool LockMultiRecord(ref MsgAutG commonObject, short keyNumber)
		{
			// Set the record buffer  to query the file 
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// execute the operation
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// Update the passed object with the class properties in order to return the current record information.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Only a record or file already locked raises an exception. Other failures return
			// false, with the status kept in _btrStatus.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			// return operation value
			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		///     Retrieves a MsgAutO record, locks the record using a single record file lock and
		///     sets the properties of the class to the record values.  Sets the lastStatus field to the int value of the Btrieve
		///     file operation status.
		/// </summary>
		/// <param name="commonObject">MsgAutO to check existence of.</param>
		/// <param name="keyNumber">The key index to use in the file operation.  Usually defaults to zero.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public bool LockSingleRecord(ref MsgAutG commonObject, short keyNumber)
		{
			// Set the record buffer  to query the file 
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// execute the operation
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// Update the passed object with the class properties in order to return the current record information. 
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Only a record or file already locked raises an exception. Other failures return
			// false, with the status kept in _btrStatus.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			// return operation value
			return _btrStatus == BtrStatus.Success;
		}


		#endregion
	}
}
