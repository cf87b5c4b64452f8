#region using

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
	/// Data Access Layer Class for the Services.dat file
	/// </summary>
	public class ServicesDALC : _BaseDALC
	{
		/// <summary>
		/// Public Constructor
		/// </summary>
		public ServicesDALC()
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="datFileName">File Name</param>
		/// <param name="userId">Station Name</param>
		/// <param name="enableTimestamp">Enable Timestamp</param>
		/// <param name="accessMode">Specify the mode for accessing files.</param>
		/// <param name="cacheTimeout">The number of seconds to wait for cached data to expire.</param>
		/// <param name="systemId">System Id</param>
		public ServicesDALC(string datFileName,
		                             string userId = " ",
		                             bool enableTimestamp = true,
		                             BtrFileMode accessMode = BtrFileMode.Normal,
		                             int cacheTimeout = -1,
		                             string systemId = " "
			)
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Only a missing file raises FileNotFoundException. Every other failure status raises
			// IOException with the status in the message.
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

		/// <summary>
		/// Explicitly calls the open on a BaseDAT file so that we can ensure that any setting methodsbefore the call has been executed.
		/// </summary>
		/// <param name="datFileName">The is the full path name to the file including the drive letter and extention.</param>
		/// <param name="accessMode">This determines the type of access mode: Normal, Accelerated, Read Only or </param>
		/// <param name="cacheTimeout">The time in which seconds the file is cached</param>
		/// <param name="enableTimestamp">This enables use of the Timestamp property and use of the Save() method of the inherited object.</param>
		/// <param name="userId">This is the userId of the person accessing the datFile.</param>
		/// <param name="systemId">This is the systemId of the computer accessing the datFile.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus OpenFile(string datFileName,
		                          BtrFileMode accessMode = BtrFileMode.Normal,
		                          int cacheTimeout = -1,
		                          bool enableTimestamp = true,
		                          string userId = " ",
		                          string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
			                      694,
			                      702,
			                      706,
			                      -1,
			                      713,
			                      721,
			                      725,
			                      -1);
			// The status is also kept in _btrStatus, which later calls such as Save read.
			return _btrStatus;
		}

		/// <summary>
		/// Checks to see if the data exists currently
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>bool</returns>
		public bool Exists(ref Services commonObject, short keyNumber = 0)
		{
			// Besides giving the answer, this loads the found record into commonObject or clears
			// it, and leaves the file positioned on that record.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Issues a GetEqual against the DAT File.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>bool</returns>
		public bool Get(ref Services commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		/// <summary>
		/// Returns the "equal" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetEqual(ref Services commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the "first" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetFirst(ref Services commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the "greater" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetGreater(ref Services commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the "greaterOrEqual" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetGreaterOrEqual(ref Services commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the "last" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetLast(ref Services commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the "less" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetLess(ref Services commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the "lessOrEqual" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetLessOrEqual(ref Services commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the records matching the given object on the provided key number, or all records when the key is -1.
		/// </summary>
		/// <param name="commonObject">Services object</param>
		/// <param name="keyNumber">the key</param>
		/// <returns>A list of Services objects</returns>
		public List<Services> GetList(Services commonObject, short keyNumber)
		{
			#region Preconditions

			// -1 is the only negative key allowed, and it means all records.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			#endregion
			bool checkRow = true;
			var list = new List<Services>();

			// Key -1 lists the whole file in key 0 order and never reads commonObject, so
			// commonObject may be null on this path only.
			if (keyNumber == -1)
			{
				//order of keys is not significant
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{

				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// The caller's record is loaded as the search value, and positioning starts at the
				// first record whose key is equal to it or greater.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Records are read in key order and the walk ends at the first record that does not
			// match, so only matches lying next to each other from the starting position are
			// collected.
			while (_btrStatus == BtrStatus.NoError && checkRow)
			{
				//Read to see if we have the correct station
				using (var tcommonObject = new Services())//Dispose will be called when finished
				{
					tcommonObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							list.Add(GetRecordData());
							break;
						case 0:
							// Names are compared trimmed and upper-cased, so "abc " and "ABC"
							// match.
							if (tcommonObject.MachineName.Trim().ToUpper() == commonObject.MachineName.Trim().ToUpper())
							{
								// With a blank service name every record for the machine is
								// listed. With a non-blank one the walk ends at the first record
								// of another service on that machine.
								if ((tcommonObject.ServiceName.Trim().ToUpper() != commonObject.ServiceName.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.ServiceName.Trim()))//first time through Service name may be empty.  For this key, service name can be blank.
								{
									checkRow = false;
								}
								else
								{
									list.Add(GetRecordData());
								}

							}
							else
							{
								checkRow = false;
							}
							break;
						case 1:
							if (tcommonObject.ServiceName.Trim().ToUpper() == commonObject.ServiceName.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else
							{
								checkRow = false;
							}
							break;
						// A key above 1 is rejected only here, once a record has been read. If
						// positioning finds nothing, the method returns an empty list instead of
						// throwing.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				if (keyNumber == -1)
				{
					// Key -1 is not a real key, so stepping uses key 0 to keep the order the list
					// began with.
					_btrStatus = _datFile.GetNext(0);//order of keys is not significant
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}

			}

			return list;
		}

		/// <summary>
		/// Returns the "next" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetNext(ref Services commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns the "previous" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GetPrevious(ref Services commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Indicates bookmark
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus GoToBookMark(ref Services commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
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
			// Without a bookmark the status is NoCurrentRecord and commonObject is left unchanged,
			// unlike a failed GetDirect, which clears it.
			_btrStatus = BtrStatus.NoCurrentRecord;
			return _btrStatus;
		}

		/// <summary>
		/// Returns the "StepFirst" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepFirst(ref Services commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Returns the "StepLast" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepLast(ref Services commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Returns the "StepNext" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepNext(ref Services commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Returns the "StepPrevious" record based on the provided key number.
		/// </summary>
		/// <param name="commonObject">The object we wish to find.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus StepPrevious(ref Services commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Builds a Services object from the current record buffer.
		/// </summary>
		/// <returns>Services</returns>
		private Services GetRecordData()
		{
			var tcommonObject = new Services();
			tcommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return tcommonObject;
		}


		/// <summary>
		/// All "Gets" share the same exact functionality.  This method executes all movement types Gets.
		/// </summary>
		/// <param name="operation">The type of search</param>
		/// <param name="commonObject">the query to submit</param>
		/// <param name="keyNumber">the key for this search</param>
		/// <returns>BtrStatus</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Services commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first as the search value for the keyed gets. The step
			// operations take no key number.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// An operation not listed here leaves _btrStatus as it was after the previous call.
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

			// On failure the object is cleared, so after a failed get it holds an empty record
			// rather than the search value.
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

		/// <summary>
		/// Deletes a record from the DAT file.
		/// </summary>
		/// <param name="commonObject">The object to be deleted containing the key information.</param>
		/// <param name="keyNumber">The key for this query</param>
		/// <returns>True if the record was deleted, False if not.</returns>
		public bool Delete(Services commonObject, short keyNumber = 0)
		{
			// The lookup overwrites the caller's object with the record found, or clears it when
			// none is found. DeleteLast runs only after that lookup has succeeded on the same key.
			if (!Exists(ref commonObject, keyNumber))
				return false;

			_btrStatus = DeleteLast();
			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// Inserts a record into the DAT file.
		/// </summary>
		/// <param name="commonObject">The object to be added.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus Insert(ref Services commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.NoError)
			{
				// On success the record as stored is copied back. On failure commonObject keeps
				// the values passed in.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts or updates the record.
		/// </summary>
		/// <param name="commonObject">The object we wish to insert or Update if it exists..</param>
		/// <param name="keyNumber">the key being evaluated.</param>
		/// <returns>True if successful, False if not successful.</returns>
		public bool InsertOrUpdate(Services commonObject, short keyNumber = 0)
		{
			var newcommonObject = new Services();
			newcommonObject.tRecBuffer = commonObject.tRecBuffer;

			// Exists writes the found record into commonObject or clears it, so the buffer is
			// taken into newcommonObject first and the insert or update uses the values as the
			// caller passed them.
			if (Exists(ref commonObject, keyNumber))
			{
				return Update(ref newcommonObject) == BtrStatus.NoError;
			}
			return Insert(ref newcommonObject) == BtrStatus.NoError;
		}

		/// <summary>
		/// Saves a record to the DAT file.  This method automatically handles LockMultiRecord.
		/// </summary>
		/// <param name="commonObject">The object to be saved.</param>
		/// <param name="keyNumber">The key index.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus SaveAndLockMulti(Services commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
		}

		/// <summary>
		/// Saves a record to the DAT file.  This method automatically handles LockSingleRecord.
		/// </summary>
		/// <param name="commonObject">The object to be saved.</param>
		/// <param name="keyNumber">The key index.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus SaveAndLockSingle(Services commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
		}

		/// <summary>
		/// Updates the DAT file.
		/// </summary>
		/// <param name="commonObject">The object to be updated.</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus Update(ref Services commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			
			if (_btrStatus == BtrStatus.NoError)
			{
				// On failure commonObject keeps the values passed in, not those in the file.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Updates the DAT file.
		/// </summary>
		/// <param name="commonObject">The object to be saved.</param>
		/// <param name="keyNumber">The key index.</param>
		/// <param name="lockType">The lock to apply after an insert.</param>
		/// <returns>BtrStatus</returns>
		private BtrStatus Save(Services commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None and the two lock codes are accepted. Anything else throws before the file
			// is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert rests on the status left by the previous
			// operation on this file, so a successful read of the same record must come right
			// before. Any failure status, not only a missing record, leads to an insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{

				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// Only an insert is followed by a lock. The lock overwrites _btrStatus, so
					// after an insert Save returns the lock's status, and a record held elsewhere
					// raises RecordLockedException after the insert has already been done.
					switch (lockType)
					{
						case BtrOpCode.LockSingleRecord:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMultiRecord:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}

				}

			}
			return _btrStatus;
		}

		/// <summary>
		/// Locks a row of data in the DAT File.
		/// </summary>
		/// <param name="commonObject">The object to be locked.</param>
		/// <param name="keyNumber">The key index.</param>
		/// <returns>True or False.  </returns>
		public bool LockMultiRecord(ref Services commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so on failure commonObject holds
			// whatever the file's record buffer then contains.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file held by another user is reported by exception, not by a false
			// return.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// Locks a row of data in the DAT File.
		/// </summary>
		/// <param name="commonObject">The object to be locked.</param>
		/// <param name="keyNumber">The key index.</param>
		/// <returns>True or False.  </returns>
		public bool LockSingleRecord(ref Services commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}
	}
}
