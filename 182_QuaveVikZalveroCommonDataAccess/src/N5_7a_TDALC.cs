#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for one record file. Every call overwrites _btrStatus and moves the file
	/// position, and Save chooses between update and insert from that status, so the order of calls
	/// on one instance matters.
	/// </summary>
	public class N5_7a_TDALC : _BaseDALC
	{
		/// <summary>
		///     Creates the data access component without opening a file.
		/// </summary>
		public N5_7a_TDALC()
		{
		}

		/// <summary>
		///     Construct the Business Logic that will handle the passed in file.
		///     This handles managing access to the passed in file.
		/// </summary>
		/// <param name="datFileName">The full file path of the file being requested.</param>
		/// <param name="userId">The user ID performing the update.</param>
		/// <param name="enableTimestamp">Specify whether updated timestamps will be set automatically when adding or updating.</param>
		/// <param name="accessMode">FILE_MODE given required access to the file.</param>
		/// <param name="cacheTimeout">The number of seconds before forcefully cleaning this object. -1 = Never, 0 = Immediate</param>
		/// <param name="systemId">The system id performing the operation.</param>
		/// <exception cref="FileNotFoundException">The DAT file could not be found.</exception>
		/// <exception cref="IOException">The DAT file could not be opened.</exception>
		public N5_7a_TDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// Open the file as per instructions.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// FileNotFound gets its own exception type; any other failed status becomes an
			// IOException that carries the status.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		/// <summary>
		///     Attempts to open the FD file in question.
		/// </summary>
		/// <param name="datFileName">The FD file to open.</param>
		/// <param name="accessMode">The access mode used to open the FD file in question.</param>
		/// <param name="cacheTimeout">The cache timeout of this BDAL instance.  For ( x &gt;= 0 ), x = number of seconds.</param>
		/// <param name="enableTimestamp">Specify whether updated timestamps will be set automatically when adding or updating.</param>
		/// <param name="userId">The user ID performing the update.</param>
		/// <param name="systemId">The system id performing the operation.</param>
		/// <returns>BTRV Response value.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 291, 299, 303, -1,
				310, 318, 322, -1);
			return _btrStatus;
		}

		/// <summary>
		///     Indicates if the requested object exists in the data store.
		/// </summary>
		/// <param name="commonObject">The object being checked for existence.</param>
		/// <param name="keyNumber">The key number to use in searching for the object. -1 = Recordset Pointer.</param>
		/// <returns>Boolean value indicating if the object exists</returns>
		public bool Exists(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		///     Retrieves and populates the provided object.
		/// </summary>
		/// <param name="commonObject">The object being retrieved or populated.</param>
		/// <param name="keyNumber">The key number to use in retrieving the object. -1 = Recordset Pointer.</param>
		/// <returns>Boolean value indicating if the object has been successfully retrieved.</returns>
		public bool Get(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		/// <summary>
		///     Performs a Btrieve GetEqual on the data file provided by the DAL Handler.
		/// </summary>
		/// <param name="commonObject">The object containing the key used to perform the Btrieve GetEqual.</param>
		/// <param name="keyNumber">The key number used to perform the Btrieve GetEqual. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus GetEqual(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Performs a Btrieve GetFirst on the data file provided by the DAL Handler.
		/// </summary>
		/// <param name="commonObject">This will be populated by the results of the call.</param>
		/// <param name="keyNumber">The key number used to perform the Btrieve GetFirst. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus GetFirst(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Performs a Btrieve GetGreater on the data file provided by the DAL Handler.
		/// </summary>
		/// <param name="commonObject">The object containing the key used to perform the Btrieve GetGreater.</param>
		/// <param name="keyNumber">The key number used to perform the Btrieve GetGreater. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus GetGreater(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Performs a Btrieve GetGreaterOrEqual on the data file provided by the DAL Handler.
		/// </summary>
		/// <param name="commonObject">This will be populated by the results of the call.</param>
		/// <param name="keyNumber">The key number used to perform the Btrieve GetGreaterOrEqual. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus GetGreaterOrEqual(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Performs a Btrieve GetLast on the data file provided by the DAL Handler.
		/// </summary>
		/// <param name="commonObject">This will be populated by the results of the call.</param>
		/// <param name="keyNumber">The key number used to perform the Btrieve GetLast. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus GetLast(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Performs a Btrieve GetLess on the data file provided by the DAL Handler.
		/// </summary>
		/// <param name="commonObject">The object containing the key used to perform the Btrieve GetLess.</param>
		/// <param name="keyNumber">The key number used to perform the Btrieve GetLess. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus GetLess(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Performs a Btrieve GetLessOrEqual on the data file provided by the DAL Handler.
		/// </summary>
		/// <param name="commonObject">The object containing the key used to perform the Btrieve GetLessOrEqual.</param>
		/// <param name="keyNumber">The key number used to perform the Btrieve GetLessOrEqual. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus GetLessOrEqual(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Returns a collection of objects based on the parameters provided.
		/// </summary>
		/// <param name="commonObject">The object containing the key used to perform the Btrieve commands.  Pass a new object if -1 Key Number is specified.</param>
		/// <param name="keyNumber">The key number to use in retrieving a list. -1 = Recordset Pointer.</param>
		/// <returns>List of Objects retrieved.</returns>
		public List<N5_7a_T> GetList(N5_7a_T commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var records = new List<N5_7a_T>();
			bool match = true;

			// Key -1 lists every record in key 0 order with no filtering, and commonObject is
			// never read, so null is accepted here.
			if (keyNumber == -1)
			{
				//  No exception needed since we aren't using the key buffer to GetFirst()
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// Any real key needs commonObject, because its buffer supplies the start position
				// and the filter values.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				//  Load the entire buffer, regardless it's all we have to operate with.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				// The scan starts at the first record whose key is at or after the key built from
				// commonObject. If nothing qualifies, the loop never runs and an empty list is
				// returned.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The first record that fails a filter sets match to false and ends the scan. The
			// result is only the unbroken run of matching records from the start position, not
			// every match in the file.
			while (_btrStatus == BtrStatus.Success && match)
			{
				// Instantiate the object we are going to return the results in and feed it the Results Buffer.
				using (var tempObject = new N5_7a_T {tRecBuffer = _datFile.Record.ValueRaw})
				{
					// For key 2 or above, the ArgumentException is thrown only once a record has
					// been read. On an empty file or a failed first read, an empty list comes back
					// instead.
					switch (keyNumber)
					{
						case -1:
							//  If no Key Number specified, we have to build our results accordingly.
							records.Add(GetRecordData());
							break;
						// All comparisons trim and upper-case both sides, so " ab" matches "AB".
						// DeptState must always match. DeptFDID, IncidentNum and Exposure filter
						// only when the caller set them to a non-blank value.
						case 0:
							if (tempObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
							{
								if (tempObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
								{
									// This break leaves the switch, not the loop; the loop stops
									// because match is now false.
									match = false;
									break;
								}
								if (tempObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
								{
									match = false;
									break;
								}
								if (tempObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
								{
									match = false;
									break;
								}
								records.Add(GetRecordData());
								break;
							}
							match = false;
							break;
						// ModifiedDate must always match, while ModifiedTime filters only when the
						// caller gave a non-blank value.
						case 1:
							if (tempObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (tempObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									match = false;
									break;
								}
								records.Add(GetRecordData());
								break;
							}
							match = false;
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				// The walk continues on the same key it started on: key 0 for the unfiltered list,
				// otherwise the requested key.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return records;
		}

		/// <summary>
		///     Performs a Btrieve GetNext on the data file provided by the DAL Handler.
		/// </summary>
		/// <param name="commonObject">This will be populated by the results of the call.</param>
		/// <param name="keyNumber">The key number used to perform the Btrieve GetNext. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus GetNext(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Performs a Btrieve GetPrevious on the data file provided by the DAL Handler.
		/// </summary>
		/// <param name="commonObject">This will be populated by the results of the call.</param>
		/// <param name="keyNumber">The key number used to perform the Btrieve GetPrevious. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus GetPrevious(ref N5_7a_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Updates the passed in object's values based on the bookmark.
		/// </summary>
		/// <param name="commonObject">The object being updated base on the bookmark.</param>
		/// <returns>The <see cref="BtrStatus" /> status.</returns>
		public BtrStatus GoToBookMark(ref N5_7a_T commonObject)
		{
			// With no bookmark set, HasNotBeenPositioned is returned and commonObject is left
			// untouched.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed GetDirect clears the object, so the caller's previous values are
					// lost.
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.HasNotBeenPositioned;
			return _btrStatus;
		}

		/// <summary>
		///     Sets the passed in object's values to the first in the file, dependent on the index.
		/// </summary>
		/// <param name="commonObject">The object being updated as the first in the file.</param>
		/// <returns>The <see cref="BtrStatus" /> status.</returns>
		public BtrStatus StepFirst(ref N5_7a_T commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		///     Sets the passed in object's values to the last in the file, dependent on the index.
		/// </summary>
		/// <param name="commonObject">The object being updated as the last in the file.</param>
		/// <returns>The <see cref="BtrStatus" /> status.</returns>
		public BtrStatus StepLast(ref N5_7a_T commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		///     Sets the passed in object's values to the next record in the file, dependent on the id index.
		/// </summary>
		/// <param name="commonObject">The object being updated with the last values of the file.</param>
		/// <returns>The Btrieve response code.</returns>
		public BtrStatus StepNext(ref N5_7a_T commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		///     Sets the passed in object's values to the previous record in the file, dependent on the id index.
		/// </summary>
		/// <param name="commonObject">The object being updated with the last values of the file.</param>
		/// <returns>The Btrieve response code.</returns>
		public BtrStatus StepPrevious(ref N5_7a_T commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private N5_7a_T GetRecordData()
		{
			var temp = new N5_7a_T {tRecBuffer = _datFile.Record.ValueRaw};
			return temp;
		}

		/// <summary>
		/// The object's buffer is loaded first because the Get operations read their search key
		/// from it. The Step operations ignore keyNumber. On success the object takes the record
		/// found; on any failure it is cleared. Either way, the search values are gone after the
		/// call.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_7a_T commonObject, short keyNumber = 0)
		{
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
				commonObject.tClearRec();
			}
			return _btrStatus;
		}

		#region Data Manipulation Methods

		/// <summary>
		///     Deletes the object passed in from the data store.
		/// </summary>
		/// <param name="commonObject">The object being deleted.</param>
		/// <param name="keyNumber">The key number to use in deleting the object. -1 = Recordset Pointer.</param>
		/// <returns>Boolean value indicating if the delete was successful.</returns>
		public bool Delete(N5_7a_T commonObject, short keyNumber = 0)
		{
			// If exist, delete the record from the datafile.
			if (Exists(ref commonObject, keyNumber))
			{
				// This relies on Exists having just positioned the file on the matching record.
				// Exists also loads that record into commonObject or clears it.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		///     Inserts the object passed in into the data store.
		/// </summary>
		/// <param name="commonObject">The object being inserted.</param>
		/// <returns>A BtrStatus code.</returns>
		public BtrStatus Insert(ref N5_7a_T commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// replace the record buffer. It may contain auto-inc and timestamps.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		///     Indicates if the requested object exists in the data store.  If it does exist, update the object, otherwise insert
		///     it.
		/// </summary>
		/// <param name="commonObject">The object to insert or update.</param>
		/// <param name="keyNumber">The key number to use in check the existence of the object.</param>
		/// <returns>boolean if insert or update operation were successful.</returns>
		public bool InsertOrUpdate(N5_7a_T commonObject, short keyNumber = 0)
		{
			// tempObject takes the buffer before Exists runs, because Exists loads the stored
			// record into commonObject or clears it. The write then goes through tempObject, and
			// on the update path it relies on the position that Exists left.
			var tempObject = new N5_7a_T {tRecBuffer = commonObject.tRecBuffer};
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref tempObject) == BtrStatus.Success);
			}
			return (Insert(ref tempObject) == BtrStatus.Success);
		}

		/// <summary>
		///     Inserts or updates the current object.
		/// </summary>
		/// <param name="commonObject">object being saved to the datastore.</param>
		/// <param name="keyNumber">The key number used to perform Btrieve Actions. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus SaveAndLockMulti(N5_7a_T commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>
		///     Inserts or updates the current object, locks the object after saving.
		/// </summary>
		/// <param name="commonObject">object being saved to the datastore.</param>
		/// <param name="keyNumber">The key number used to perform Btrieve Actions. -1 = Recordset Pointer</param>
		/// <returns>The BTRV Response status.</returns>
		public BtrStatus SaveAndLockSingle(N5_7a_T commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>
		///     Updates the passed in object.
		/// </summary>
		/// <param name="commonObject">The object being updated.</param>
		/// <returns>A BtrStatus code.</returns>
		public BtrStatus Update(ref N5_7a_T commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The update applies to the record the file is currently positioned on, so a
			// successful Get or Step must come first.
			_btrStatus = _datFile.UpdateRecord(-1);
			// replace the record buffer. It may have a timestamp..
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		private BtrStatus Save(N5_7a_T commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
		{
			// Invalid means save without locking. Any lock type other than single or multi is
			// rejected before the file is touched.
			if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update or insert is decided by the status left by the previous call on this
			// instance. Success means the current record is updated in place; anything else,
			// including a failed lookup, means insert.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// Inserting...
				_btrStatus = _datFile.InsertRecord();
				// Only a successful insert is locked afterwards; an update path never locks. A
				// lock that fails to take hold throws RecordLockedException from the lock method,
				// after the insert has already been written.
				if (_btrStatus == BtrStatus.Success)
				{
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							// keyNumber is used only here and on the multi lock below, as the key
							// for the lock call.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		///     This will perform a Btrieve LockMulti call on the current data file (_datFile) via the given keynum.
		/// </summary>
		/// <remarks>
		///     This method will throw a RecordLockedException if the record or file is locked and prevents the caller from editing
		///     it.
		/// </remarks>
		/// <param name="commonObject">The object that will be updated with the record which is locked.</param>
		/// <param name="keyNumber">The key used to perform the Btrieve LockMulti.</param>
		/// <returns>TRUE is the record was locked successfully.</returns>
		public bool LockMultiRecord(ref N5_7a_T commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so after a failed lock the object
			// holds whatever is in the file's record buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record or file held elsewhere throws instead of returning false. False therefore
			// means some other failed status.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Success);
		}

		/// <summary>
		///     This will perform a Btrieve LockSingle call on the current data file (_datFile) via the given keynum.
		/// </summary>
		/// <remarks>
		///     This method will throw a RecordLockedException if the record or file is locked and prevents the caller from editing
		///     it.
		/// </remarks>
		/// <param name="commonObject">The object that will be updated with the record which is locked.</param>
		/// <param name="keyNumber">The key used to perform the Btrieve LockSingle.</param>
		/// <returns>TRUE is the record was locked successfully.</returns>
		public bool LockSingleRecord(ref N5_7a_T commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// As with the multi lock, the buffer is copied back whatever the status.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record or file held elsewhere throws; any other failure returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Success);
		}
		#endregion
	}
}
