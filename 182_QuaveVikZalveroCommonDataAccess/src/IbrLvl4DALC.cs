/*
 * Reads and writes IbrLvl4 records in a DAT file through the inherited _datFile handle, tracking
 * the result of the latest engine call in the shared _btrStatus field. Every single-record call
 * follows the same path: copy the object's tRecBuffer into _datFile.Record, run one engine
 * operation, then copy the record back on success or clear the object otherwise. Because Save
 * chooses between update and insert from _btrStatus, the call made just before it decides what it
 * does. GetList walks records by key and collects copies that match a filter object.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class IbrLvl4DALC : _BaseDALC
	{
		#region Constructors/Destructors
		public IbrLvl4DALC() 
		{
		}

		/// <summary>
		/// Opens the file straight away and turns any status other than Success into an exception,
		/// so a constructed instance always has an open file; the parameterless constructor leaves
		/// opening to a later OpenFile call.
		/// </summary>
		public IbrLvl4DALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
		{
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch(_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#endregion

		#region Common DALC Methods

		#region OpenFile
		
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true,
			string userId = " ", string systemId = " ")
		{
			// The eight trailing -1 arguments go to the base OpenFile overload, and its result is
			// kept in _btrStatus as well as returned.
			_btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		#endregion

		#region Retrieval

		/// <summary>
		/// Same as Get; on success it also leaves the file positioned on the found record, which
		/// Delete relies on.
		/// </summary>
		public bool Exists(ref IbrLvl4 commonObject, short keyNumber = 0)
		{
			return this.Get(ref commonObject, keyNumber);
		}

		public bool Get(ref IbrLvl4 commonObject, short keyNumber = 0)
		{
			return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		public BtrStatus GetEqual(ref IbrLvl4 commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref IbrLvl4 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref IbrLvl4 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref IbrLvl4 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref IbrLvl4 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref IbrLvl4 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref IbrLvl4 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// keyNumber -1 returns every record read from the start of key 0 and ignores commonObject,
		/// which may then be null; keyNumber 0 uses commonObject as a filter. Values below -1 throw
		/// at once, while values above 0 throw only if the first read succeeds and otherwise return
		/// an empty list.
		/// </summary>
		public List<IbrLvl4> GetList(IbrLvl4 commonObject, short keyNumber)
		{
			if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");
			
			List<IbrLvl4> recordset = new List<IbrLvl4>();
			bool addMatch = true;

			if(keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else 
			{
				if (commonObject == null) throw new ArgumentNullException("commonObject");
				
				// The filter's buffer becomes the search key, so GetGreaterOrEqual starts at the
				// first record whose key 0 is at or after the filter values.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while(_btrStatus == BtrStatus.Success)
			{
				using (IbrLvl4 recObject = new IbrLvl4())
				{
					recObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch(keyNumber)
					{
						case -1:
							recordset.Add(GetRecordData());
							break;
							
						case 0:
							// ORINumber must always match, trimmed and case-insensitive, while
							// IncidentNumber and SequenceNumber are compared only when the filter
							// gives a non-blank value. For example, filter ORI "ab1 " with a blank
							// incident collects every "AB1" record in key order and stops at the
							// first record with another ORI.
							if(!(recObject.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper()))
							{ 
								addMatch = false;
								break;
							}
							if (recObject.IncidentNumber.Trim().ToUpper() != commonObject.IncidentNumber.Trim().ToUpper() &&
								!string.IsNullOrEmpty(commonObject.IncidentNumber.Trim()))
							{
								addMatch = false;
								break;
							}
							if (recObject.SequenceNumber.Trim().ToUpper() != commonObject.SequenceNumber.Trim().ToUpper() &&
								!string.IsNullOrEmpty(commonObject.SequenceNumber.Trim()))
							{
								addMatch = false;
								break;
							}
							// Each result is a new object built from the current record, so the
							// disposed recObject is never returned.
							recordset.Add(GetRecordData());
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				if(keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
				// The stop test comes after GetNext, so one extra record is read after the first
				// mismatch; scanning stops at that mismatch because the records are in key order.
				if((addMatch == false))
				{
					break;
				}
			}
			return recordset;
		}
		
		public BtrStatus GetNext(ref IbrLvl4 commonObject, short keyNumber = 0)
		{	
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref IbrLvl4 commonObject, short keyNumber = 0)
		{		
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);	
		}

		/// <summary>
		/// Returns to the record stored by the engine bookmark; with no bookmark it reports
		/// NoCurrency and leaves commonObject unchanged rather than clearing it.
		/// </summary>
		public BtrStatus GoToBookMark(ref IbrLvl4 commonObject)
		{
			if(_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else commonObject.tClearRec();
				return _btrStatus;
			}
			else 
			{
				_btrStatus = BtrStatus.NoCurrency;
				return _btrStatus;
			}
		}
		
		public BtrStatus StepFirst(ref IbrLvl4 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref IbrLvl4 commonObject)
		{	
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}


		public BtrStatus StepNext(ref IbrLvl4 commonObject)
		{	
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref IbrLvl4 commonObject)
		{		
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);	
		}

		/// <summary>
		/// Wraps the current record in _datFile as a new IbrLvl4, used by GetList to build its
		/// results.
		/// </summary>
		private IbrLvl4 GetRecordData()
		{
			IbrLvl4 commonObject = new IbrLvl4();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		/// Shared core of the Get and Step methods. The object's buffer is sent first so that keyed
		/// searches use its key fields, and the four Step operations ignore keyNumber.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrLvl4 commonObject, short keyNumber = 0)
		{	
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				
			switch(operation)
			{	
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetGreater:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetLess:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);					
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetNext:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.GetPrevious:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepFirst:
					_btrStatus = _datFile.StepFirst();
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepLast:
					_btrStatus = _datFile.StepLast();
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepNext:
					_btrStatus = _datFile.StepNext();
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.StepPrevious:
					_btrStatus = _datFile.StepPrevious();					
					break;
				// An operation with no case here runs no engine call, so the status from the
				// previous call is reported and decides whether the buffer is copied back.
				default:
					break;
			}
			
			// On failure the caller's object is cleared, so a failed lookup does not leave stale
			// field values behind.
			if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else commonObject.tClearRec();

			return _btrStatus;
		}

		#endregion
		
		#region Deletion

		/// <summary>
		/// Looks up the record by the given key first; the delete runs only when that lookup
		/// succeeds and has positioned the file on the record.
		/// </summary>
		public bool Delete(IbrLvl4 commonObject, short keyNumber = 0)
		{
			if(Exists(ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast();
				if (_btrStatus == BtrStatus.Success) return true;
				else return false;
			}
			else
			{
				return false;
			}
		}
		
		#endregion

		#region Insertion, Updating, Saving
		
		/// <summary>
		/// After a successful insert the record is copied back, so the object holds whatever the
		/// engine left in the buffer.
		/// </summary>
		public BtrStatus Insert(ref IbrLvl4 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		public bool InsertOrUpdate(IbrLvl4 commonObject, short keyNumber = 0)
		{
			// The data to write is copied before Exists runs, because Exists overwrites
			// commonObject with the stored record, or clears it when none is found.
			IbrLvl4 tmpObject = new IbrLvl4();
			tmpObject.tRecBuffer = commonObject.tRecBuffer;
			if(Exists(ref commonObject, keyNumber))
			{
				return this.Update(ref tmpObject) == BtrStatus.Success;
			}
			else
			{
				return this.Insert(ref tmpObject) == BtrStatus.Success;
			}
		}

		/// <summary>
		/// For Useage Notes Please See General Rules for using the SaveAndLock Methods in the _BaseDALC.cs file.
		/// </summary>
		public BtrStatus SaveAndLockMulti(IbrLvl4 commonObject, short keyNumber = 0)
		{			
			return this.Save(commonObject, keyNumber, BtrOpCode.InsertMultiRecord);
		}

		/// <summary>
		/// For Useage Notes Please See General Rules for using the SaveAndLock Methods in the _BaseDALC.cs file.
		/// </summary>
		public BtrStatus SaveAndLockSingle(IbrLvl4 commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.InsertSingleRecord);
		}

		public BtrStatus Update(ref IbrLvl4 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The -1 is passed unchanged to UpdateRecord, which rewrites the record the file is
			// currently positioned on.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		private BtrStatus Save(IbrLvl4 commonObject, short keyNumber = 0, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None and the two insert-and-lock codes are accepted; any other code throws
			// before the file is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.InsertSingleRecord && lockType != BtrOpCode.InsertMultiRecord)
				throw new ArgumentOutOfRangeException("lockType");
			
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Whether to update or insert is decided by the status of the previous call, not by a
			// lookup here. For example, if a prior GetEqual returned KeyNotFound, Save inserts the
			// record and then applies the requested lock; after a successful GetEqual it updates
			// and takes no lock.
			if(_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{					
					// The return value of the lock call is ignored here, so Save returns the
					// status the lock call left in _btrStatus; if the record is already held, the
					// lock method throws RecordLockedException.
					switch (lockType)
					{
						case BtrOpCode.InsertSingleRecord:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						
						case BtrOpCode.InsertMultiRecord:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}
			
		public bool LockMultiRecord(ref IbrLvl4 commonObject, short keyNumber)
		{
			// The record is copied back even when the lock fails, and RecordWasLocked from the
			// base class turns a held record or file into a RecordLockedException instead of a
			// false result.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			return (_btrStatus == BtrStatus.Success);
		}

		public bool LockSingleRecord(ref IbrLvl4 commonObject, short keyNumber)
		{
			// Works like LockMultiRecord but with the single-record lock; an already-held record
			// again raises RecordLockedException.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			return (_btrStatus == BtrStatus.Success);
		}

		#endregion
		#endregion
	}
}
