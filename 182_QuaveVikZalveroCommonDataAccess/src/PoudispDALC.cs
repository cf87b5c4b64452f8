using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// This class is responsible for facilitating the interaction between the business logic
	/// layer and the physical Poudisp.DAT file.
	/// </summary>
	public class PoudispDALC : _BaseDALC
	{
		#region +Constructors
		/// <summary>
		/// Initializes a new instance of the Poudisp class.
		/// </summary>
		public PoudispDALC()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Poudisp class with specified information.
		/// </summary>
		/// <param name="datFileName">DAT file name.</param>
		/// <param name="userId">Identifier of the user opening the file.</param>
		/// <param name="enableTimestamp">Flag used to indicate if the last update timestamp should be updated.</param>
		/// <param name="accessMode">Data file open mode.</param>
		/// <param name="cacheTimeout">Amount of inactive ms till cached objects are flushed.</param>
		/// <param name="systemId">System that the file is being accessed from (For example the domain\serverId combination.)</param>
		public PoudispDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			//Open the file
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			//Handle possible errors.
			switch (_btrStatus)
			{
				// Any status other than Ok aborts construction, so a constructed instance always
				// has an open file.
				case BtrStatus.Ok:
					break;

                // A missing file is reported separately so callers can tell it apart from other
                // open failures.
                case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					// The Btrieve status is included in the message because it is the only detail
					// available about the failure.
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		#region +Public
		/// <summary>
		/// Opens a DAT file with the specified acces mode.
		/// </summary>
		/// <param name="datFileName">DAT file name.</param>
		/// <param name="accessMode">Data file open mode.</param>
		/// <param name="cacheTimeout">Amount of inactive ms till cached objects are flushed.</param>
		/// <param name="enableTimestamp">Flag used to indicate if the last update timestamp should be updated.</param>
		/// <param name="userId">Identifier of the user opening the file.</param>
		/// <param name="systemId">System that the file is being accessed from (For example the domain\serverId combination.)</param>
		/// <returns>An associated BtrStatus value.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The trailing numeric arguments are fixed for this file and are passed unchanged to
			// the base open.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 242, 250, -1, -1, 223, 231, 235, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Determines whether the local file buffer contains the requested information.
		/// </summary>
		/// <param name="commonObject">CommonObject to check in local file buffer.</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>True if record exists; false otherwise.</returns>
		public bool Exists(ref Poudisp commonObject, short keyNumber = 0)
		{
			// This has the same side effect as Get. The file is positioned on the match, and
			// commonObject is overwritten with it or cleared.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Obtains a data record from the local file buffer, given the unique identifier.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>Used for obtaining a specific record by its key value.</remarks>
		public bool Get(ref Poudisp commonObject, short keyNumber = 0)
		{
			// Only Ok counts as found. The exact status (not found, locked, and so on) is still
			// available in _btrStatus.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		/// <summary>
		/// Gets an equal record for the specified common object and index.
		/// </summary>
		/// <param name="commonObject">Common object used to find equal key.</param>
		/// <param name="keyNumber">Index to search.</param>
		/// <returns>An associated BTRieve status.</returns>
		public BtrStatus GetEqual(ref Poudisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record based on the index.
		/// </summary>
		/// <param name="commonObject">Common object to populate.</param>
		/// <param name="keyNumber">Index to search.</param>
		/// <returns>An associated BTRieve status.</returns>
		public BtrStatus GetFirst(ref Poudisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Obtains the first record having a key greater than the specified key value.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		public BtrStatus GetGreater(ref Poudisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GT, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Obtains the first record having a key greater than or equal to the specified key value.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		public BtrStatus GetGreaterOrEqual(ref Poudisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last record in the database based on the index.
		/// </summary>
		/// <param name="commonObject">Common object to populate.</param>
		/// <param name="keyNumber">Index to search.</param>
		/// <returns>An associated BTRieve status.</returns>
		public BtrStatus GetLast(ref Poudisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Obtains the first record having a key less than the specified key value.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		public BtrStatus GetLess(ref Poudisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.LT, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Obtains the first record having a key less than or equal to the specified key value.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		public BtrStatus GetLessOrEqual(ref Poudisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the records matching the provided object using the specified index.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <param name="keyNumber">Index to use (0 to 255, -1).</param>
		/// <returns>List of desired CommonObjects.</returns>
		/// <exception cref="ArgumentOutOfRangeException">Thrown if an invalid keyNumber is specified.</exception>
		public List<Poudisp> GetList(Poudisp commonObject, short keyNumber)
		{
			// -1 means "all records in key 0 order, unfiltered". Any value below -1 is rejected
			// here. Values above 1 only fail inside the loop, so a file with no record at or after
			// the key returns an empty list instead of throwing.
			if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

			List<Poudisp> results = new List<Poudisp>();
			bool isValid = true;

			//setup the first item
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// Only keyed scans read commonObject, so it is required only here. With -1 it may
				// be null.
				if (commonObject == null) throw new ArgumentNullException("commonObject");

				// The caller's key fields set the starting point. The scan begins at the first
				// record whose key is greater than or equal to them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			//iterate
			while (_btrStatus == BtrStatus.Ok && isValid)
			{
				// This object is only used to compare the current record with the search values.
				// The object added to results comes from GetRecordData.
				using (Poudisp currentRecord = new Poudisp())
				{
					currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1: //All records
							results.Add(GetRecordData());
							break;

						// Comparisons trim and upper-case both sides. For example, a CallNum of "
						// ab12 " matches "AB12".
						case 0: //CallNum
							if (currentRecord.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
							{
								// A blank Seq returns every record for the call. A non-blank Seq
								// ends the scan at the first record of that call whose Seq
								// differs, so only records reached before that point are returned.
								if (currentRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									isValid = false;
								}
								else
								{
									results.Add(GetRecordData());
								}
							}
							else
							{
								isValid = false;
							}
							break;

						case 1: //UnitType
							if (currentRecord.UnitType.Trim().ToUpper() == commonObject.UnitType.Trim().ToUpper())
							{
								// Both dates are optional filters, and a blank one matches any
								// value. A non-blank date that differs ends the scan in the same
								// way as a UnitType mismatch.
								if (currentRecord.DateDispatched.Trim().ToUpper() != commonObject.DateDispatched.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DateDispatched.Trim()))
								{
									isValid = false;
								}
								else if (currentRecord.DateCleared.Trim().ToUpper() != commonObject.DateCleared.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DateCleared.Trim()))
								{
									isValid = false;
								}
								else
								{
									results.Add(GetRecordData());
								}
							}
							else
							{
								isValid = false;
							}
							break;

						// This throws only once a record has been read, so an invalid key on an
						// empty range never reaches it.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// The all-records mode keeps walking key 0, the same path GetFirst(0) started on.
				_btrStatus = (keyNumber == -1) ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
			}

			return results;
		}

		/// <summary>
		/// Obtains the next record in the sequence from the local file buffer.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>
		/// This method is used after a call to Get() to get subsequent records.
		/// The sequence will be repositioned wherever the previous Get() left off.
		/// This is useful for displaying records in lists.
		/// </remarks>
		public BtrStatus GetNext(ref Poudisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Obtains the previous record in the sequence from the local file buffer
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>
		/// This method is used after a call to Get() to get previous records.
		/// The sequence will be repositioned wherever the previous Get() left off.
		/// This is useful for displaying records in lists.
		/// </remarks>
		public BtrStatus GetPrevious(ref Poudisp commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Goes to the record identified by the current bookmark.
		/// </summary>
		/// <param name="commonObject">Object to receive the bookmark record data.</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		/// <remarks>
		/// The bookmark must be set prior to calling this method.  If it is not set
		/// a BtrStatus.InvalidPositionParam error is returned.  The caller of this method
		/// must be aware that interim Get operations cause the local file buffer to be resynched
		/// with the physical record in the database
		/// </remarks>
		public BtrStatus GoToBookMark(ref Poudisp commonObject)
		{
			// The bookmark key is passed with the position so that later GetNext/GetPrevious calls
			// follow that index.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
			else
			{
				// With no bookmark set, commonObject is left unchanged and no file operation runs.
				_btrStatus = BtrStatus.InvalidPositionParam;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Obtains the first record in the database based on the entire database.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		public BtrStatus StepFirst(ref Poudisp commonObject)
		{
			// Step operations move in physical record order, so no key number applies.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		/// Obtains the last record in the database based on the entire database.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		public BtrStatus StepLast(ref Poudisp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// Obtains the next record in the database based on the entire database.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>This method can be used after any Get() method to retrieve subsequent data records.</remarks>
		public BtrStatus StepNext(ref Poudisp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		/// Obtains the previous record in the database based on the entire database.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <returns>Updated Object containing the requested data record.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>This method can be used after any Get() method to retrieve previous data records.</remarks>
		public BtrStatus StepPrevious(ref Poudisp commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		#endregion

		#region +Private
		/// <summary>
		/// Gets a common object of type Poudisp from the current file buffer.
		/// </summary>
		/// <returns>A Poudisp object.</returns>
		[SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
		private Poudisp GetRecordData()
		{
			Poudisp displayCommonObject = new Poudisp();
			// The object receives a copy of the current file buffer, so later reads into
			// _datFile.Record do not change records already collected.
			displayCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return displayCommonObject;
		}

		/// <summary>
		/// Performs the supplied operation on the Btrieve file.
		/// </summary>
		/// <param name="operation">The operation being performed.</param>
		/// <param name="commonObject">The object being used for the operation.</param>
		/// <param name="keyNumber">The index to use.</param>
		/// <returns>An associated BtrStatus value.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Poudisp commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because the key-based gets take their search
			// value from the record buffer. The Step and First/Last operations ignore it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// An operation not listed here leaves _btrStatus as the previous call set it, and the
			// result below is applied on that basis.
			switch (operation)
			{
				case BtrOpCode.Equal:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GT:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterThanOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.LT:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessThanOrEqual:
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

			// On failure the object is cleared, so a caller never keeps stale data from an earlier
			// record.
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

		#region +Basic Update Operations
		/// <summary>
		/// Deletes a data record that is in the local file buffer.
		/// </summary>
		/// <param name="commonObject">Object containing the search parameters (if any).</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>True if operation was successful; false otherwise.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>
		/// When deleting a record, that record must first be retrieved prior to deletion.  If
		/// the record is not retrieved, invalid data could be deleted by the application.
		/// </remarks>
		public new bool Delete(Poudisp commonObject, short keyNumber = 0)
		{
			// The lookup must succeed on keyNumber before DeleteLast runs. When no record matches,
			// nothing is deleted and the method returns false.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return (_btrStatus == BtrStatus.Ok) ? true : false;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Inserts a new data record into the Btrieve file.
		/// </summary>
		/// <param name="commonObject">Object to be inserted in the file.</param>
		/// <returns>An associated BtrStatus value.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>This function is typically called after another business object is instantiated and data values loaded </remarks>
		public BtrStatus Insert(ref Poudisp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The buffer is copied back only on success. On failure commonObject keeps the data it
			// was called with.
			_btrStatus = _datFile.InsertRecord();
			
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return _btrStatus;
		}

		/// <summary>
		/// Inserts a new or updates data record into the Btrieve file.
		/// </summary>
		/// <param name="commonObject">Object to be inserted or updated in the file.</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>True if operation was successful; false otherwise.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		public bool InsertOrUpdate(Poudisp commonObject, short keyNumber = 0)
		{
			Poudisp updatedObject = new Poudisp();
			// Exists is given a copy because it takes the object by ref and replaces its buffer
			// with the stored record, or clears it when no match is found.
			updatedObject.tRecBuffer = commonObject.tRecBuffer;
			// Update relies on the lookup having just positioned the file on the matching record.
			if (Exists(ref updatedObject, keyNumber))
			{
				return (Update(ref commonObject) == BtrStatus.Ok) ? true : false;
			}
			else
			{
				return (Insert(ref commonObject) == BtrStatus.Ok) ? true : false;
			}
		}

		/// <summary>
		/// Inserts or updates a data record into the Btrieve file and aquires a multi-row lock.
		/// </summary>
		/// <param name="commonObject">Object to be inserted or updated in the file.</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>An associated BtrStatus value.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>
		/// If the inserted record is locked by another user a RecordLockedException is thrown.
		/// </remarks>
		public BtrStatus SaveAndLockMulti(Poudisp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiRowLock);
		}

		/// <summary>
		/// Inserts or updates a data record into the Btrieve file and aquires a single row lock.
		/// </summary>
		/// <param name="commonObject">Object to be inserted or updated in the file.</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>An associated BtrStatus value.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>If the inserted record is locked by another user a RecordLockedException is thrown.</remarks>
		public BtrStatus SaveAndLockSingle(Poudisp commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleRowLock);
		}

		/// <summary>
		/// Updates the current record in the local file buffer.
		/// </summary>
		/// <param name="commonObject">Object with updated data to be saved to the file.</param>
		/// <returns>An associated BtrStatus value.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		/// <remarks>This method assumes that a Get was successfully performed in preparation of calling Update.</remarks>
		public BtrStatus Update(ref Poudisp commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This rewrites whichever record the file is currently positioned on, so a successful
			// Get or lookup must come first.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Ok)
			{
				// On failure commonObject keeps the caller's data rather than being cleared.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#endregion

		#region +Row Locking Operations
		/// <summary>
		/// Saves the supplied Poudisp common object into the data base.
		/// </summary>
		/// <param name="commonObject">Object with data to be saved to the file.</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <param name="lockType">Type of lock to aquire.</param>
		/// <returns>An associated BtrStatus value.</returns>
		/// <exception cref="System.Exception">Ignored Exceptions in Record functions</exception>
		private BtrStatus Save(Poudisp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.LockUnassigned)
		{
			// Only the three lock codes are accepted. Any other BtrOpCode is rejected before the
			// file buffer is touched.
			if (lockType != BtrOpCode.LockUnassigned && lockType != BtrOpCode.SingleRowLock && lockType != BtrOpCode.MultiRowLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert rests on _btrStatus as left by whichever
			// operation last ran on this instance, not on a lookup of commonObject. Ok updates the
			// current record; any other status inserts a new one.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					// A lock is only requested after a successful insert. The update branch takes
					// no lock, and a failed insert returns its status without locking.
					switch (lockType)
					{
						case BtrOpCode.SingleRowLock:
							// The lock locates the record through commonObject's buffer as passed
							// in, not through the buffer the insert left in the file record.
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultiRowLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockUnassigned:
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Aquires a multi-row lock on the Btrieve file.
		/// </summary>
		/// <param name="commonObject">Poudisp object used to locate the database record to lock.</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>True if a lock was obtained; false otherwise.</returns>
		public bool LockMultiRecord(ref Poudisp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject reflects the file
			// buffer even when the lock fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			// A lock held elsewhere is raised as RecordLockedException rather than returned as
			// false. False therefore means some other non-Ok status.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Ok);
		}

		/// <summary>
		/// Aquires a single row lock on the Btrieve file.
		/// </summary>
		/// <param name="commonObject">Poudisp object used to locate the database record to lock.</param>
		/// <param name="keyNumber">Index to use (0 to 255).</param>
		/// <returns>True if a lock was obtained; false otherwise.</returns>
		public bool LockSingleRecord(ref Poudisp commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject reflects the file
			// buffer even when the lock fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock held elsewhere is raised as RecordLockedException rather than returned as
			// false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Ok);
		}
		#endregion
	}
}
