/*
 * Reads and writes Drug records in a keyed data file through _datFile, copying each record between
 * a Drug object's tRecBuffer and _datFile.Record.ValueRaw. The single-record get and step methods
 * go through ExecuteBtrieveGetOperation. It loads the caller's buffer as the search key, runs one
 * operation, then copies the found record back or clears the object. GetList positions once, then
 * reads forward along one key, collecting rows while the key fields still match. Each operation
 * stores its result in the shared _btrStatus, and Save chooses between update and insert from
 * whatever status the previous call left there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class DrugDALC : _BaseDALC
	{
		/// <summary>
		/// Opens nothing, unlike the other constructor; OpenFile can be called afterwards.
		/// </summary>
		public DrugDALC()	{/*empty constructor*/}
		/// <summary>
		/// Opens the file at once and turns a failing status into an exception. FileNotFound
		/// becomes FileNotFoundException, and any other non-NoError status becomes an IOException
		/// naming the status, so a constructor that returns has seen NoError.
		/// </summary>
		public DrugDALC(string datFileName, string userId= " ", bool enableTimestamp= true, BtrFileMode accessMode= default(BtrFileMode), int cacheTimeout= -1, string systemId= " ") 
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch(_btrStatus)
			{
				case BtrStatus.NoError: break;
				case BtrStatus.FileNotFound: throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default: throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() +"'");
			}
		}
		/// <summary>
		/// Forwards the caller's options plus fixed numeric arguments to the base OpenFile, and
		/// returns the same status it stores in _btrStatus.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode= default(BtrFileMode), int cacheTimeout= -1, bool enableTimestamp= true, string userId= " ", string systemId= " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 274, 282, 286, -1, 293, 301, 305, -1);
			return _btrStatus;
		}
		/// <summary>
		/// Same lookup as Get. On a hit, commonObject is overwritten with the stored record; on a
		/// miss, it is cleared.
		/// </summary>
		public bool Exists(ref Drug commonObject, short keyNumber  = 0)
		{
			return Get(ref commonObject, keyNumber);
		}
		public bool Get(ref Drug commonObject, short keyNumber= 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}
		public BtrStatus GetEqual(ref Drug commonObject, short keyNumber= 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		public BtrStatus GetFirst(ref Drug commonObject, short keyNumber= 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreater(ref Drug commonObject, short keyNumber= 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreaterOrEqual(ref Drug commonObject, short keyNumber= 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGrEq, ref commonObject, keyNumber);
		}
		public BtrStatus GetLast(ref Drug commonObject, short keyNumber= 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		public BtrStatus GetLess(ref Drug commonObject, short keyNumber= 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		public BtrStatus GetLessOrEqual(ref Drug commonObject, short keyNumber= 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLsEq, ref commonObject, keyNumber);
		}
		/// <summary>
		/// keyNumber -1 reads the whole file in key 0 order and ignores commonObject, so null is
		/// accepted only there. Keys 0 to 6 collect the run of records whose key fields match
		/// commonObject.
		/// </summary>
		public List<Drug> GetList(Drug commonObject, short keyNumber)
		{
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<Drug> DrugList= new List<Drug>();
			bool KeepReading= true;

			switch (keyNumber) 
			{
				case -1:
					_btrStatus = _datFile.GetFirst(0);
					break;
				default:
					if (commonObject == null)
						throw new ArgumentNullException("commonObject");
					// The caller's buffer is the search key, so the cursor lands on the first
					// record at or after it.
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus= _datFile.GetGreaterOrEqual(keyNumber);
					break;
			}

			// Stops on the first non-NoError status, such as running past the last record, or once
			// a row stops matching.
			while ((_btrStatus == BtrStatus.NoError) && KeepReading)
			{
				// DataRow is used only for comparison; each record added to the list is a fresh
				// Drug from GetRecordData.
				using (Drug DataRow = new Drug())
				{
					DataRow.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							DrugList.Add(GetRecordData());
							break;

						case 0:
							// Comparisons trim and upper-case both sides, so " a1 " matches "A1".
							// A blank Seq acts as a wildcard. With Casenum "A1" and Seq "", every
							// A1 row is returned; with Seq "2", reading stops at the first A1 row
							// whose Seq is not "2" rather than skipping it.
							if (DataRow.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								if ((DataRow.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Seq.Trim())))
								{
									KeepReading= false;
									// This break leaves only the switch; KeepReading false ends
									// the loop after the next GetNext.
									break;
								}

								DrugList.Add(GetRecordData());
							}
							else
								KeepReading= false;
							break;

						case 1:
							if (DataRow.PropertyCode.Trim().ToUpper() == commonObject.PropertyCode.Trim().ToUpper())
							{
								DrugList.Add(GetRecordData());
							}
							else
								KeepReading = false;
							break;

						case 2:
							if (DataRow.OriginalCaseNum.Trim().ToUpper() == commonObject.OriginalCaseNum.Trim().ToUpper())
							{
								if ((DataRow.OriginalCaseSeq.Trim().ToUpper() != commonObject.OriginalCaseSeq.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.OriginalCaseSeq.Trim())))
								{
									KeepReading= false;
									break;
								}

								DrugList.Add(GetRecordData());
							}
							else
								KeepReading= false;
							break;

						case 3:
							if (DataRow.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								if ((DataRow.LinkedToOffenseNum.Trim().ToUpper() != commonObject.LinkedToOffenseNum.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.LinkedToOffenseNum.Trim())))
								{
									KeepReading= false;
									break;
								}

								DrugList.Add(GetRecordData());
							}
							else
								KeepReading= false;
							break;

						case 4:
							if (DataRow.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								if ((DataRow.LinkedToPersonType.Trim().ToUpper() != commonObject.LinkedToPersonType.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.LinkedToPersonType.Trim())))
								{
									KeepReading= false;
									break;
								}

								if ((DataRow.LinkedToPersonNum.Trim().ToUpper() != commonObject.LinkedToPersonNum.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.LinkedToPersonNum.Trim())))
								{
									KeepReading= false;
									break;
								}

								DrugList.Add(GetRecordData());
							}
							else
								KeepReading= false;
							break;

						case 5:
							// Key 5 matches on Troop, and then Barracks and EnteredDate each
							// narrow the run only when the caller gave a non-blank value.
							if (DataRow.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								if ((DataRow.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Barracks.Trim())))
								{
									KeepReading= false;
									break;
								}

								if ((DataRow.EnteredDate.Trim().ToUpper() != commonObject.EnteredDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.EnteredDate.Trim())))
								{
									KeepReading= false;
									break;
								}

								DrugList.Add(GetRecordData());
							}
							else
								KeepReading= false;
							break;

						case 6:
							if (DataRow.PropertyNum.Trim().ToUpper() == commonObject.PropertyNum.Trim().ToUpper())
							{
								DrugList.Add(GetRecordData());
							}
							else
								KeepReading= false;
							break;

						// A key above 6 throws only after a first record was read. On an empty
						// file, or when the first positioning fails, an empty list is returned
						// instead.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// Reads continue along the same key used to position, which is key 0 for the
				// whole-file read.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}

			return DrugList;
		}
		public BtrStatus GetNext(ref Drug commonObject, short keyNumber= 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		public BtrStatus GetPrevious(ref Drug commonObject, short keyNumber= 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		/// <summary>
		/// With no bookmark set, InvalidRecordAddress is returned and commonObject is left
		/// untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref Drug commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();
			}
			else
				_btrStatus = BtrStatus.InvalidRecordAddress;
			
			return _btrStatus;
		}
		/// <summary>
		/// The step calls in ExecuteBtrieveGetOperation take no key, so the 0 passed here is not
		/// used.
		/// </summary>
		public BtrStatus StepFirst(ref Drug commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirstDataOnly, ref commonObject, 0);
		}
		public BtrStatus StepLast(ref Drug commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLastDataOnly, ref commonObject, 0);
		}
		public BtrStatus StepNext(ref Drug commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		public BtrStatus StepPrevious(ref Drug commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPreviousDataOnly, ref commonObject, 0);
		}
		/// <summary>
		/// A new Drug per row keeps list entries from sharing one object.
		/// </summary>
		private Drug GetRecordData()
		{
			Drug Record= new Drug();
			Record.tRecBuffer = _datFile.Record.ValueRaw;
			return Record;
		}
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Drug commonObject, short keyNumber= 0)
		{
			// The caller's buffer is loaded first so that key-based operations search by its key
			// fields.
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
				case BtrOpCode.GetGrEq:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLess:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLsEq:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GetNext:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.GetPrevious:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.StepFirstDataOnly:
					_btrStatus = _datFile.StepFirst();
					break;
				case BtrOpCode.StepLastDataOnly:
					_btrStatus = _datFile.StepLast();
					break;
				case BtrOpCode.StepNext:
					_btrStatus = _datFile.StepNext();
					break;
				case BtrOpCode.StepPreviousDataOnly:
					_btrStatus = _datFile.StepPrevious();
					break;
				// An opcode not listed leaves _btrStatus as the previous call set it, and the
				// copy-back below follows that older status.
				default:
					break;
			}

			// On failure the object is cleared rather than left with the search key, so callers
			// cannot mistake a miss for data.
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();
			
			return _btrStatus;
		}
		/// <summary>
		/// DeleteLast is reached only after Exists found a record by GetEqual on the given key. A
		/// miss returns false without deleting.
		/// </summary>
		public bool Delete(Drug commonObject, short keyNumber  = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
					return true;
				else
					return false;
			}
			else
				return false;
		}
		/// <summary>
		/// The buffer is copied back only on success, so a failed insert leaves commonObject as
		/// this method received it.
		/// </summary>
		public BtrStatus Insert(ref Drug commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}
		public bool InsertOrUpdate(Drug commonObject, short keyNumber = 0)
		{
			// The copy is taken before Exists because Exists overwrites commonObject with the
			// stored record, or clears it on a miss. The copy keeps the caller's new values for
			// the update or insert.
			Drug tempDrug= new Drug();
			tempDrug.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
				return Update(ref tempDrug) == BtrStatus.NoError;
			else
				return Insert(ref tempDrug) == BtrStatus.NoError;
		}
		/// <summary>
		/// Save with a multiple no-wait lock, which is applied only if Save ends up inserting.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Drug commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
		}
		/// <summary>
		/// Save with a single no-wait lock, which is applied only if Save ends up inserting.
		/// </summary>
		public BtrStatus SaveAndLockSingle(Drug commonObject, short keyNumber= 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
		}
		public BtrStatus Update(ref Drug commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Whatever record the current cursor position refers to is rewritten with the caller's
			// buffer, so a successful get usually comes first.
			_btrStatus= _datFile.UpdateRecord(-1);
			
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}
		private BtrStatus Save(Drug commonObject, short keyNumber= 0, BtrOpCode lockType= BtrOpCode.UnknownCode)
		{
			// Only UnknownCode (no lock) or the two no-wait lock codes are accepted.
			if (lockType != BtrOpCode.UnknownCode && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultipleNoWaitLock)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The status left by the previous call decides the path. NoError updates the current
			// record, and anything else inserts. For example, after GetEqual reports a missing
			// record, Save inserts and then locks if asked.
			if (_btrStatus == BtrStatus.NoError)
				_btrStatus = _datFile.UpdateRecord(-1);
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.SingleNoWaitLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultipleNoWaitLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		public bool LockMultiRecord(ref Drug commonObject, short keyNumber)
		{
			// The caller's buffer supplies the key for the lock.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			
			// The buffer is copied back before the lock check, whatever the status.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere raises RecordLockedException instead of returning false, so
			// callers must catch it.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.NoError;
		}
		public bool LockSingleRecord(ref Drug commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Same pattern as LockMultiRecord, but with a single-record lock: the buffer is
			// loaded, locked, copied back, and the lock is checked.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			return _btrStatus == BtrStatus.NoError;
		}
	}
}
