using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	///<summary>
	/// Code for working with the Codes.dat file on the local machine.
	///</summary>
	public class ClsCodesDALC : _BaseDALC
	{
		#region -- Operational Methods --

		///<summary>
		/// Empty Constructor
		///</summary>
		public ClsCodesDALC()
		{
		}

		///<summary>
		/// Constructor for dal and dalc classes.
		/// Opens the database file through the wrapper interface.
		///</summary>
		///<param name="datFileName">The name of the storage DAT file</param>
		///<param name="userId">Always a single space.  Used for record locking verification.</param>
		///<param name="enableTimestamp">Controls timestamping of records for synchronization in a MIMIC-NET environment</param>
		///<param name="accessMode">Controls concurrency for the storage DAT file</param>
		///<param name="cacheTimeout">Seconds to retain file in cache after close</param>
		///<param name="systemId">The single-character identification for this system in MIMIC-NET</param>
		public ClsCodesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Shared, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Any status other than NoError throws, so a constructed instance always has an open
			// file. The empty constructor leaves the file unopened until OpenFile is called.
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					return;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		///<summary>
		/// Opens the dat file
		///</summary>
		///<param name="datFileName">DAT file.</param>
		///<param name="accessMode">Cannot be 'IgnoreCase' when creating a file.  Only used when the file does not actually exist.</param>
		///<param name="enableTimestamp">Adds timestamp and systemId to DAT file records.</param>
		///<param name="userId">Mimic-Net user id</param>
		///<param name="systemId">Mimic-Net System id.</param>
		///<param name="cacheTimeout">Seconds to retain file in cache after close</param>
		///<returns>0 for success.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Shared, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
				, 148, 156, 160, -1
				, 167, 175, 179, -1);

			return _btrStatus;
		}

		///<summary>
		/// Exists() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>True: It Exists(), False otherwise.</returns>
		public bool Exists(ref ClsCodes commonObject, short keyNumber = 0)
		{
			// A miss clears commonObject, so callers that need the original values must copy them
			// first, as InsertOrUpdate does.
			return Get(ref commonObject, keyNumber);
		}

		#region ' DAT Read Operations '

		///<summary>
		/// Get_(Record [n]) using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>True: Get_(Record [n]) Succeeded, False otherwise.</returns>
		public bool Get(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		///<summary>
		/// GetEqual() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GetEqual(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		///<summary>
		/// GetFirst() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GetFirst(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		///<summary>
		/// GetGreater() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GetGreater(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		///<summary>
		/// GetGreaterOrEqual() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GetGreaterOrEqual(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		///<summary>
		/// GetLast() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GetLast(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		///<summary>
		/// GetLess() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GetLess(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		///<summary>
		/// GetLessOrEqual() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GetLessOrEqual(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		///<summary>
		/// GetList() where clause builder for Codes.dalc
		///</summary>
		///<param name="commonObject">The parameter provided will be used in the WHERE activity.  It must be a valid Common.Object, not null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>A key-valued, key-ordered list of "commonObject" type which matches the restriction specified in searchObject.</returns>
		public List<ClsCodes> GetList(ClsCodes commonObject, short keyNumber)
		{
			// Negative values below -1 are rejected. Values above 2 are caught later by the
			// switch.
			if (keyNumber < -1)  // -1 is allowed for a full file select, just super-useful that way.
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<ClsCodes> commonObjectList = new List<ClsCodes>();
			bool addIt = true;

			// A full-file select walks key 0 from the first record and never reads commonObject,
			// so null is accepted for -1.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				else
				{
					// Positioning uses the filter's own key value, so the first record read is the
					// first one at or after the filter in that key's order.
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;  //Transfer the condition for WHERE
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);  //We need all records > commonObject data to build the first page
				}
			}

			// Records come back in key order, so matches are contiguous. The loop stops at the
			// first record that fails the filter instead of scanning the whole file.
			while (_btrStatus == BtrStatus.NoError && addIt)
			{
				using (ClsCodes newCommonObject = new ClsCodes())
				{
					newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							commonObjectList.Add(GetRecordData());
							break;

						case 0:
							// Comparisons ignore case and surrounding spaces. For example, " ab "
							// in the file matches "AB" in the filter.
							if (newCommonObject.CodeNum.Trim().ToUpper() == commonObject.CodeNum.Trim().ToUpper())
							{
								commonObjectList.Add(GetRecordData());
							}
							else
							{
								addIt = false;
							}

							break;

						// ClassType must match. Question_Y, Answer_Y and Total_Y are compared only
						// when the filter gives a non-blank value; a blank value matches anything.
						// A record with the same ClassType that fails one of these ends the scan,
						// so later records with that ClassType are not returned.
						case 1:
							if (newCommonObject.ClassType.Trim().ToUpper() == commonObject.ClassType.Trim().ToUpper())
							{
								if (newCommonObject.Question_Y.Trim().ToUpper() != commonObject.Question_Y.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.Question_Y.Trim()))
								{
									addIt = false;
								}
								else if (newCommonObject.Answer_Y.Trim().ToUpper() != commonObject.Answer_Y.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.Answer_Y.Trim()))
								{
									addIt = false;
								}
								else if (newCommonObject.Total_Y.Trim().ToUpper() != commonObject.Total_Y.Trim().ToUpper()
										&& !string.IsNullOrEmpty(commonObject.Total_Y.Trim()))
								{
									addIt = false;
								}
								else
								{
									commonObjectList.Add(GetRecordData());
								}
							}
							else
							{
								addIt = false;
							}

							break;

						case 2:
							if (newCommonObject.AnswerForQuestionNum.Trim().ToUpper() == commonObject.AnswerForQuestionNum.Trim().ToUpper())
							{
								commonObjectList.Add(GetRecordData());
							}
							else
							{
								addIt = false;
							}

							break;

						// This throws only once a record has been read. If positioning finds
						// nothing, an unknown key number returns an empty list without an
						// exception.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// Navigation must stay on the same key used for positioning, or the
				// contiguous-match rule no longer holds.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return commonObjectList;
		}

		///<summary>
		/// GetNext() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GetNext(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		///<summary>
		/// GetPrevious() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GetPrevious(ref ClsCodes commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		///<summary>
		/// GoToBookMark()
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus GoToBookMark(ref ClsCodes commonObject)
		{
			// With no bookmark, InvalidPositioning is returned and commonObject is left untouched,
			// unlike a failed GetDirect, which clears it.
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
			else
			{
				_btrStatus = BtrStatus.InvalidPositioning;
				return _btrStatus;
			}
		}

		///<summary>
		/// StepFirst() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus StepFirst(ref ClsCodes commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		///<summary>
		/// StepLast() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus StepLast(ref ClsCodes commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		///<summary>
		/// StepNext() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus StepNext(ref ClsCodes commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		///<summary>
		/// StepPrevious() using Key #0 (Codes.CodeNum)
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus StepPrevious(ref ClsCodes commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		///<summary>
		/// Applies internally held Codes.dat record buffer to a local instance of Codes and
		/// return that newly minted instance to the caller
		///</summary>
		///<returns>An instance of Codes populated from internally buffered record data.</returns>
		private ClsCodes GetRecordData()
		{
			ClsCodes commonObject = new ClsCodes();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		///<summary>
		/// This method encapsulates all the internal workings of the class-level Btrieve Database File which
		/// allow us to call the necessary low-level Database Action Calls.
		///</summary>
		///<param name="operation">The BtrOpCode parameter specifying the needed action.</param>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ClsCodes commonObject, short keyNumber = 0)
		{
			// The wrapper reads the search key from the loaded record buffer, so the caller's key
			// fields must be set before any Get call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Opcodes not listed here leave _btrStatus as the previous call set it, and that stale
			// status decides the outcome below.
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

				// Step operations ignore keys and move in the file's physical order, so keyNumber
				// has no effect for them.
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

			// On failure the caller's object is cleared, so its search values are lost. Re-set
			// them before retrying with another operation.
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

		#endregion

		#region ' DAT Write Operations '

		///<summary>
		/// Delete Record from file.
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>True: Delete Succeeded, False otherwise.</returns>
		public bool Delete(ClsCodes commonObject, short keyNumber = 0)
		{
			// Exists positions on the record that DeleteLast then removes. It also overwrites the
			// caller's object with the stored record on a hit and clears it on a miss.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.NoError)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		///<summary>
		/// Inserts Record Into Codes.Dat
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus Insert(ref ClsCodes commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			// On failure the caller's object keeps its values, so it can be corrected and inserted
			// again.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		///<summary>
		/// Exists() then Update(), or, Insert().
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>True: Operation Succeeded, False otherwise.</returns>
		public bool InsertOrUpdate(ClsCodes commonObject, short keyNumber = 0)
		{
			ClsCodes newCommonObject = new ClsCodes();
			// Exists takes commonObject by ref and either overwrites it with the stored record or
			// clears it on a miss. This copy keeps the caller's values so they are the ones
			// written.
			newCommonObject.tRecBuffer = commonObject.tRecBuffer;

			// Exists also sets the file position, which the Update call needs. An update without a
			// preceding successful get has no current record to act on.
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref newCommonObject) == BtrStatus.NoError);
			}
			else
			{
				return (Insert(ref newCommonObject) == BtrStatus.NoError);
			}
		}

		///<summary>
		/// If File Position not set, GetEqual() invokes Update().  Else, Insert().
		/// The commonObject will be assumed to exist and this call will do a
		/// multi-record lock on the referenced database records.
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus SaveAndLockMulti(ClsCodes commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
		}

		///<summary>
		/// If File Position not set, GetEqual() invokes Update().  Else, Insert().
		/// The commonObject will be assumed to exist and this call will do a
		/// single-record lock on the referenced database record.
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus SaveAndLockSingle(ClsCodes commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
		}

		///<summary>
		/// Updates the associated record in this object's table
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		public BtrStatus Update(ref ClsCodes commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);

			// As with Insert, a failed update leaves commonObject as the caller passed it.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		///<summary>
		/// If File Position not set or lockType is true, GetEqual() invokes Update().  Else, Insert().
		/// The commonObject will be assumed to exist and this call will do a
		/// multi or single record lock on the referenced database record.
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<param name="lockType">Valid inputs are WithoutLock, MultiLock or SingleLock.  Any other input will throw an exception.</param>
		///<returns>The Btrieve CRUD Operation Result</returns>
		private BtrStatus Save(ClsCodes commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.WithoutLock)
		{
			if (lockType != BtrOpCode.WithoutLock
					&& lockType != BtrOpCode.MultiLock
					&& lockType != BtrOpCode.SingleLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on whatever status the previous call on
			// this instance left behind, not on this record. A successful GetEqual or Exists must
			// come right before for an update to happen, and the update path never takes a lock.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.NoError)
				{
					// Locks are applied only after a fresh insert. WithoutLock matches neither
					// case, so it inserts without locking.
					switch (lockType)
					{
						case BtrOpCode.SingleLock: LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultiLock: LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		///<summary>
		/// Locks for editing a particular Codes Record
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns><c>True</c> if the update/delete button should be enabled.</returns>
		///<exception cref="DataAccess.RecordLockedException">If record cannot be locked for editing.</exception>
		public bool LockMultiRecord(ref ClsCodes commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject reflects the file
			// buffer even when the lock fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Only a lock conflict throws. Other failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}

		///<summary>
		/// Locks for editing a particular Codes Record
		///</summary>
		///<param name="commonObject">The parameter provided must not be null or an exception will be thrown.</param>
		///<param name="keyNumber">Server-side key-of-reference.</param>
		///<returns><c>True</c> if the update/delete button should be enabled.</returns>
		///<exception cref="DataAccess.RecordLockedException">If record cannot be locked for editing.</exception>
		public bool LockSingleRecord(ref ClsCodes commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}

		#endregion

		#endregion  ' -- Operational Methods -- '
	}
}
