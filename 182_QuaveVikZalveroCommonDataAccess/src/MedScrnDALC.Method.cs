using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class MedScrnDALC : _BaseDALC
	{
		#region Constructors
		/// <summary>
		/// This constructor opens no file; OpenFile must be called before any other member is used.
		/// </summary>
		public MedScrnDALC()
		{
		}

		/// <summary>
		/// The parameter order here differs from OpenFile's: userId comes before accessMode.
		/// Arguments are passed by position, so keep both lists aligned when editing either
		/// signature.
		/// </summary>
		public MedScrnDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			//open the file session:
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			//we have a local reference so that we don't have to do this all the time:
			BtrStatus opStatus = _btrStatus;

			//we check to see if the file opened and process error otherwise:
			if (opStatus != BtrStatus.Success)
			{
				// Any status other than Success ends construction with an exception, so a
				// constructed instance always has its file open.
				switch (opStatus)
				{
					//Return Warning about file not being found:
					case BtrStatus.FileNotFound:
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					//a other error occurred when trying to open the file:
					default:
						throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
				}
			}
		}
		#endregion
		#region Open / Close
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The numeric arguments are fixed for this record file and passed unchanged to the
			// base overload.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 691, 699, 703, -1, 710, 718, 722, -1);
			return _btrStatus;
		}
		#endregion
		#region Exists
		/// <summary>
		/// Determines if the referenced Common Object exists in the file.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>true/false</returns>
		public bool Exists(ref MedScrn commonObject, short keyNumber = 0)
		{
			// On a miss the caller's object is cleared, because Get passes it by ref into the
			// operation.
			return Get(ref commonObject, keyNumber);
		}
		#endregion
		#region Get
		/// <summary>
		/// Calls a GetEqual operation.  If the return state is successful, it will return true.  Otherwise any other scenario
		/// will return false.  It is recommended that the LastStatus be checked to determine the reason for the failed Get.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>true/false</returns>
		public bool Get(ref MedScrn commonObject, short keyNumber = 0)
		{
			// Any non-success status, including not-found, reads as false. LastStatus tells them
			// apart.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}
		/// <summary>
		/// Equal (=) operation to a file, using the key specified.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus GetEqual(ref MedScrn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Retrieves the first record in the file for a particular key segment.  All this function does is set the record buffer to the first record.
		/// It does not perform a GetEqual based on the values in the record buffer.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns><see cref="BtrStatus">See BtrStatus Enumaration.</see></returns>
		public BtrStatus GetFirst(ref MedScrn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Greater (>) operation to a file, using the key specified.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus GetGreater(ref MedScrn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Greater or Equal (greater than equal to - >=) operation to a file, using the key specified.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus GetGreaterOrEqual(ref MedScrn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Retrieves the last record in the file for a particular key segment.  All this function does is set the record buffer to the last record.
		/// It does not perform a GetEqual based on the values in the record buffer.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns><see cref="BtrStatus">See BtrStatus Enumaration.</see></returns>
		public BtrStatus GetLast(ref MedScrn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Less (less than - &lt;) operation to a file, using the key specified.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus GetLess(ref MedScrn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Less or Equal (less than equal to - &lt;=) operation to a file, using the key specified.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus GetLessOrEqual(ref MedScrn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		public List<MedScrn> GetList(MedScrn commonObject, short keyNumber)
		{
			// Checked before any file access, so an out-of-range key leaves the file position
			// unchanged.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var output = new List<MedScrn>();
			var match = true;

			// Key -1 lists every record in key 0 order without filtering. commonObject is never
			// read on this path, so it may be null.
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

				// The search values must be in the record buffer before GetGreaterOrEqual, because
				// the start position is taken from the buffer.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			
			// For keys 0 to 5 the scan starts at the first entry greater than or equal to the
			// search values and stops at the first entry that does not match. Only a contiguous
			// run of matches is returned; matching records past a gap are never reached.
			while (_btrStatus == BtrStatus.Success && match)
			{
				using (var record = new MedScrn())
				{
					// This copy holds the stored entry for comparison only. The list receives a
					// separate object built by GetRecordData.
					record.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1: //first key
							output.Add(GetRecordData());
							break;
						case 0: //searching on key 0
							// Matching ignores surrounding blanks and letter case, e.g. "ab12 "
							// equals "AB12".
							if (record.ScreenNum.Trim().ToUpper() == commonObject.ScreenNum.Trim().ToUpper())
							{
								output.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;			
						case 1: //searching on key 1
							if (record.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
							{
								output.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;							
						case 2: //searching on key 2
							if (record.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								output.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;
						case 3: //searching on key 3
							if (record.NextScreenNotComplete.Trim().ToUpper() == commonObject.NextScreenNotComplete.Trim().ToUpper())
							{
								// NextScreenDate filters only when the search value is non-blank.
								// A mismatch ends the whole scan rather than skipping this entry.
								// The break leaves only the switch, and the loop then exits on
								// match.
								if (record.NextScreenDate.Trim().ToUpper() != commonObject.NextScreenDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.NextScreenDate.Trim()))
								{
									match = false;
									break;
								}

								output.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;
						case 4: //searching on key 4
							if (record.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								// Barracks and MedicalDate are optional filters applied only when
								// non-blank. As with key 3, a mismatch stops the scan instead of
								// skipping.
								if (record.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									match = false;
									break;
								}

								if (record.MedicalDate.Trim().ToUpper() != commonObject.MedicalDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MedicalDate.Trim()))
								{
									match = false;
									break;
								}

								output.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;							
						case 5: //searching on key 5
							if (record.MedicalDate.Trim().ToUpper() == commonObject.MedicalDate.Trim().ToUpper())
							{
								output.Add(GetRecordData());
							}
							else
							{
								match = false;
							}
							break;
						// An unsupported key above 5 throws only once a first entry has been read.
						// On an empty file or a failed first read the loop never runs and an empty
						// list comes back.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				//GetNext...
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return output;
		}
		/// <summary>
		/// Next operation to a file, using the key specified.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus GetNext(ref MedScrn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Previous operation to a file, using the key specified.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus GetPrevious(ref MedScrn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		/// <summary>
		/// Calls a GetDirect and resolves it stored bookmark reference.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus GoToBookMark(ref MedScrn commonObject)
		{
			// Without a stored bookmark, neither the file nor the object is touched, and the call
			// reports BookmarkPositionLost.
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
				_btrStatus = BtrStatus.BookmarkPositionLost;
			}

			return _btrStatus;
		}
		/// <summary>
		/// "Calls a StepFirst operation to the physical file, the position of the  physical record would be the first record in the file.
		/// Common Objects are updated based on the record/StepNext operation for Non-Fixed Length Records.  For Fixed Length records, the<br /> 
		/// Common Object contents are checked to ensure the have not been orphaned."
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <returns>BtrStatus or Motorola Unity(tm) Status Code.</returns>
		public BtrStatus StepFirst(ref MedScrn commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}
		/// <summary>
		/// "Calls a StepLast operation to the physical file, the position of the  physical record would be the last record in the file.
		/// Common Objects are updated based on the record/StepNext operation for Non-Fixed Length Records.  For Fixed Length records, the<br /> 
		/// Common Object contents are checked to ensure the have not been orphaned."
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <returns>BtrStatus or Motorola Unity(tm) Status Code.</returns>
		public BtrStatus StepLast(ref MedScrn commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		/// <summary>
		/// "Calls a StepNext operation to the physical file.  Common Objects are updated  based on the record/StepNext operation for
		/// Non-Fixed Length Records.  For Fixed Length records, the Common Object contents are checked to ensure the have not been orphaned."
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <returns>BtrStatus or Motorola Unity(tm) Status Code.</returns>
		public BtrStatus StepNext(ref MedScrn commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		/// <summary>
		/// "Calls a StepPrevious operation to the physical file.  Common Objects are updated  based on the record/StepNext operation for
		/// Non-Fixed Length Records.  For Fixed Length records, the Common Object contents are checked to ensure the have not been orphaned."
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <returns>BtrStatus or Motorola Unity(tm) Status Code.</returns>
		public BtrStatus StepPrevious(ref MedScrn commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		#region Private
		/// <summary>
		/// Builds a new object from the current record buffer, so it reflects whatever entry the
		/// last file operation read.
		/// </summary>
		private MedScrn GetRecordData()
		{
			var config = new MedScrn();
			config.tRecBuffer = _datFile.Record.ValueRaw;
			return config;
		}
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MedScrn commonObject, short keyNumber = 0)
		{
			// Loading the object into the buffer first is what lets the Get operations find
			// records by its key values. The Step operations ignore keyNumber and walk physical
			// order.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// An opcode not listed here leaves _btrStatus as the previous call set it, and the
			// object is then filled or cleared according to that older status.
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
				// On any failure the caller's object is cleared, so search values passed in by ref
				// are lost after a miss.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
		#endregion
		#endregion
		#region Delete
		/// <summary>
		/// Performs an exists operation.  When the record is found, a DeleteLast operation is called to remove it.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>true/false</returns>
		public bool Delete(MedScrn commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				//delete the last found record (based on the above call):
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.Success)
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
		#endregion
		#region Insert
		/// <summary>
		/// Inserts a new record in the file.  When the insert succeeds, the common object is refreshed from the record buffer.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <returns>see return context above.</returns>
		public BtrStatus Insert(ref MedScrn commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			// On failure the object keeps the caller's values, so it can be corrected and inserted
			// again.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		/// <summary>
		/// Checks existance of the referenced record and inserts or updates it.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>true/false</returns>
		public bool InsertOrUpdate(MedScrn commonObject, short keyNumber = 0)
		{
			// The copy is taken before Exists because Exists works on the caller's object: it is
			// overwritten with the stored record on a hit and cleared on a miss. Update and Insert
			// then write the caller's original values from the copy.
			var commObj = new MedScrn();
			commObj.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update writes to the record that Exists just positioned on, so no other file
				// operation may come between the two calls.
				return (Update(ref commObj) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref commObj) == BtrStatus.Success);
			}
		}
		#endregion
		#region Save
		/// <summary>
		/// Updates the current record when the last operation succeeded.  Otherwise a new record is inserted and,
		/// when the insert succeeds, it is locked with a Multi lock.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus SaveAndLockMulti(MedScrn commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiLock);
		}
		/// <summary>
		/// Updates the current record when the last operation succeeded.  Otherwise a new record is inserted and,
		/// when the insert succeeds, it is locked with a Single lock.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <returns>See Get return value.</returns>
		public BtrStatus SaveAndLockSingle(MedScrn commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleLock);
		}
		/// <summary>
		/// Updates the current record with the values in the common object.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <returns>see return context above.</returns>
		public BtrStatus Update(ref MedScrn commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The update applies to the record the last get or lock positioned on. The object is
			// refreshed from the buffer only on success and is left as passed on failure.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		/// <summary>
		/// Updates the current record with the information in the common object when the last operation succeeded.
		/// Otherwise a new record is inserted and, when the insert succeeds, it is locked according to the lock type.
		/// A failed lock raises a record locked exception; the caller is responsible for handling the logic to try again.
		/// </summary>
		/// <param name="commonObject">Any common object.  Values are taken from the common object and placed into the record buffer.</param>
		/// <param name="keyNumber">An index position in the file.  an index position on file -- see the data dictionary file</param>
		/// <param name="lockType">Wait for Multi lock (<see cref="BtrOpCode.GetEqualWithMultiLock"/>) or Wait for Single lock (<see cref="BtrOpCode.GetEqualWithSingleLock"/>).</param>
		/// <returns>See Get return value.</returns>
		private BtrStatus Save(MedScrn commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
		{
			// Invalid is accepted and means insert without locking. Any other opcode is rejected
			// before the record buffer is touched.
			if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.GetEqualWithSingleLock && lockType != BtrOpCode.GetEqualWithMultiLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Save does no lookup of its own. It branches on the status left by this instance's
			// previous call, so the caller must run a Get or lock on the same record right before,
			// or a stale success turns an insert into an update of whatever record is current.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				//Current common object values do not exist in the table, we need to insert a new row.
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Success)
				{
					switch (lockType)
					{
						case BtrOpCode.GetEqualWithSingleLock:
							// When the insert succeeds, the lock call overwrites _btrStatus, so
							// Save returns the lock's status and not the insert's. A lock refused
							// because the record is in use throws RecordLockedException out of
							// Save after the row has already been inserted.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetEqualWithMultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		#endregion
		#region Lock
		public bool LockMultiRecord(ref MedScrn commonObject, short keyNumber)
		{
			// The buffer is copied back to the object whatever the lock status, unlike the Get
			// operations, which clear the object on failure.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held by someone else raises an exception rather than returning false. False
			// is returned only for other failures.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Success;
		}
		public bool LockSingleRecord(ref MedScrn commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Success;
		}
		#endregion
	}
}
