using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for case event records. Most calls read or set the shared _btrStatus and the
	/// file's current position, so the order of calls on one instance matters.
	/// </summary>
	public class CasEventDALC : _BaseDALC
	{
		#region CTOR: CasEventDALC()

		public CasEventDALC() : base()
		{
		}

		public CasEventDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
		{
			// Any status other than Success or FileNotFound becomes an IOException that carries
			// the status, so a constructed instance always has its file open.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch(_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					String message = "";
					message += "Unable to open file '" + datFileName + "'.";
					message += "  LastStatus = '" + _btrStatus.ToString() + "'";
					throw new IOException(message);
			}
		}

		#endregion

		#region Common Methods

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
		{
			// The arguments are positional and must keep the base overload's parameter order. The
			// numeric literals are fixed per file layout.
			_btrStatus = OpenFile
			(
				datFileName			//IN_OUT	required	String*	:	dat file name with path if server-based
				,accessMode			//IN		optional	int(N)	:	mode BtrFileMode.Normal
				,cacheTimeout		//IN		optional	int(N)	:	cache timeout -1
				,enableTimestamp	//IN		optional	int(N)	:	timestamping true
				,userId				//IN		optional	String	:	userid " "
				,systemId			//IN		optional	String	:	systemid " "
				,45					//IN		optional	int(N)	:	.dat dll record length
				,53					//IN		optional	int(N)	:	dictionary dll record length
				,57					//IN		optional	int(N)	:	keybuffer dll length
				,-1					//IN		optional	int(N)	:	model index file id
				,71					//IN		optional	int(N)	:	mdm dll record length
				,79					//IN		optional	int(N)	:	datamodel dll record length
				,83					//IN		optional	int(N)	:	getnext extension dll record length
				,-1					//IN		optional	int(N)	:	relates file id
			);
			return _btrStatus;
		}

		/// <summary>
		/// This is the same as Get. A hit overwrites commonObject with the stored record and a miss
		/// clears it. Either way, the file position and _btrStatus change.
		/// </summary>
		public Boolean Exists(ref CasEvent commonObject, short keyNumber = 0)
		{
			Boolean returnValue = Get(ref commonObject, keyNumber);
			return returnValue;
		}

		public Boolean Get(ref CasEvent commonObject, short keyNumber = 0)
		{
			Boolean returnValue = (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
			return returnValue;
		}

		public BtrStatus GetEqual(ref CasEvent commonObject, short keyNumber = 0)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
			return returnValue;
		}

		public BtrStatus GetFirst(ref CasEvent commonObject, short keyNumber = 0)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
			return returnValue;
		}

		public BtrStatus GetGreater(ref CasEvent commonObject, short keyNumber = 0)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater,ref commonObject, keyNumber);
			return returnValue;
		}

		public BtrStatus GetGreaterOrEqual(ref CasEvent commonObject, short keyNumber = 0)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
			return returnValue;
		}

		public BtrStatus GetLast(ref CasEvent commonObject, short keyNumber = 0)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
			return returnValue;
		}

		public BtrStatus GetLess(ref CasEvent commonObject, short keyNumber = 0)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
			return returnValue;
		}

		public BtrStatus GetLessOrEqual(ref CasEvent commonObject, short keyNumber = 0)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
			return returnValue;
		}

		public List<CasEvent> GetList(CasEvent commonObject, short keyNumber)
		{
			List<CasEvent> all = new List<CasEvent>();
			Boolean valid = true;
			// A key number of -1 lists every record in key 0 order. Any other key needs
			// commonObject as the search value.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			else
			{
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
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					// Positions at the first key at or above the buffer's key value. The loop
					// below relies on matching records being adjacent in that key's order.
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				}
			}

			// The loop stops at the first record that does not match, not just at end of file,
			// because valid starts false on each pass.
			while (_btrStatus == BtrStatus.Success && valid)
			{
				valid = false;
				using (CasEvent testObject = new CasEvent())
				{
					testObject.tRecBuffer = _datFile.Record.ValueRaw;
					// A key number above 4 throws only once a record has been read. With no record
					// at or past the start key, the list comes back empty.
					switch (keyNumber)
					{
						case -1:
							// Get Everything
							valid = true;
							break;
						case 0:
							// Look for wild matches on the key by setting all other fields to blanks or null
							if (testObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
							{
								valid = true;
							}
							break;
						case 1:
							// Look for wild matches on the key by setting all other fields to blanks or null
							if (testObject.CreatedID.Trim().ToUpper() == commonObject.CreatedID.Trim().ToUpper())
							{
								valid = true;
							}
							break;
						case 2:
							// Look for wild matches on the key by setting all other fields to blanks or null
							if (testObject.CaseActionTaken.Trim().ToUpper() == commonObject.CaseActionTaken.Trim().ToUpper())
							{
								valid = true;
							}
							break;
						case 3:
							// Look for wild matches on the key by setting all other fields to blanks or null
							if (testObject.AutoCaseEventID.Trim().ToUpper() == commonObject.AutoCaseEventID.Trim().ToUpper())
							{
								valid = true;
							}
							break;
						case 4:
							// Look for wild matches on the key by setting all other fields to blanks or null
							if (testObject.CaseEventIDReal.Trim().ToUpper() == commonObject.CaseEventIDReal.Trim().ToUpper())
							{
								valid = true;
							}
							break;
						default:
							throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}

					if (valid)
					{
						all.Add(GetRecordData());
					}

					if (keyNumber == -1)
					{
						_btrStatus = _datFile.GetNext(0);
					}
					else
					{
						_btrStatus = _datFile.GetNext(keyNumber);
					}
				}
			}

			return all;
		}

		public BtrStatus GetNext(ref CasEvent commonObject, short keyNumber = 0)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
			return returnValue;
		}

		public BtrStatus GetPrevious(ref CasEvent commonObject, short keyNumber = 0)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
			return returnValue;
		}

		public BtrStatus GoToBookMark(ref CasEvent commonObject)
		{
			// With no bookmark, commonObject is left untouched and NotSet is returned.
			if (_datFile.BookmarkIsSet == true)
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
				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.NotSet;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref CasEvent commonObject)
		{
			// Step operations move in physical order and ignore the key number, so 0 is passed.
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
			return returnValue;
		}

		public BtrStatus StepLast(ref CasEvent commonObject)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
			return returnValue;
		}

		public BtrStatus StepNext(ref CasEvent commonObject)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
			return returnValue;
		}

		public BtrStatus StepPrevious(ref CasEvent commonObject)
		{
			BtrStatus returnValue = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
			return returnValue;
		}

		#endregion

		#region pGeneric Methods

		private CasEvent GetRecordData()
		{
			CasEvent cObj = new CasEvent();
			cObj.tRecBuffer = _datFile.Record.ValueRaw;
			return cObj;
		}

		#endregion

		#region BtrieveOperations

		#region pGetData Methods

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CasEvent commonObject, short keyNumber = 0)
		{
			//Note: I needed to create the set to raw and the stat assignment here, because of 
			//with the building of the generic DALC's...when the PInvoke made the call it was setting the
			//Buffer to blanks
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
				default:
					// An unlisted opcode leaves _btrStatus from the previous call, and the success
					// test below uses that value.
					break;
			}
			// On failure the object is cleared, so callers never keep stale field values from an
			// earlier read.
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

		#endregion

		#region pModifyData Methods

		public Boolean Delete(CasEvent commonObject, short keyNumber = 0)
		{
			// A miss clears the fields of the object passed in, and in that case nothing is
			// deleted.
			if (Exists(ref commonObject, keyNumber) == true)
			{
				// This is being called after the Exists because the GetEqual takes it back to the
				// correct location in the table and allows the delete to occur.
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

		public BtrStatus Insert(ref CasEvent commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		public Boolean InsertOrUpdate(CasEvent commonObject, short keyNumber = 0)
		{
			// Exists runs on this copy, because it replaces or clears the fields of the object it
			// is given. The values to write come from commonObject.
			CasEvent updateOrInsertObject = new CasEvent();
			updateOrInsertObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref updateOrInsertObject, keyNumber) == true)
			{
				// Update acts on the record that the GetEqual inside Exists just positioned on.
				return (Update(ref commonObject) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref commonObject) == BtrStatus.Success);
			}
		}

		public BtrStatus SaveAndLockMulti(CasEvent commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		public BtrStatus SaveAndLockSingle(CasEvent commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		public BtrStatus Update(ref CasEvent commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// A prior successful get must have set the current record for the update to apply to.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// A lockType of -1 means no lock. Any other value besides LockMulti or LockSingle throws.
		/// </summary>
		private BtrStatus Save(CasEvent commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if (((int)lockType != -1) && (lockType != BtrOpCode.LockMulti) && (lockType != BtrOpCode.LockSingle))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The branch follows whatever operation last set _btrStatus. Callers run a get on the
			// key first: success updates that record, and anything else inserts.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				// The lock is only taken after an insert, and a lock failure can throw
				// RecordLockedException from here.
				if (_btrStatus == BtrStatus.Success)
				{
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}

		#endregion

		#region Save Methods & Record Locking

		public Boolean LockMultiRecord(ref CasEvent commonObject, short keyNumber)
		{
			//Lock this record
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject holds what the lock
			// call left in the record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			//	Was it successful or was the record locked.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else	//Return true or false
			{
				return (_btrStatus == BtrStatus.Success);
			}
		}

		public Boolean LockSingleRecord(ref CasEvent commonObject, short keyNumber)
		{
			//Lock this record
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			//	Was it successful or was the record locked.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else	//Return true or false
			{
				return (_btrStatus == BtrStatus.Success);
			}
		}
		#endregion
		#endregion
	}
}
