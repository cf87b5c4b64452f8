using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class OldrepDALC : _BaseDALC
	{
		public OldrepDALC()
			: base()
		{
			// default constructor
		}

		/// <summary>
		/// Parameter order differs from OpenFile: userId and enableTimestamp come before accessMode
		/// here, so named arguments are safer when forwarding.
		/// </summary>
		public OldrepDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// A constructed instance always has the file open. FileNotFound becomes
			// FileNotFoundException, and every other status besides NoError becomes IOException
			// carrying the status name.
			switch (_btrStatus)
			{
				case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.NoError:
					// file opened successfully
					break;
				case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					// something else is wrong. use file name and LastStatus as parameters
					throw new IOException(("Unable to open file '" + datFileName + "'.  LastStatus = '"
								+ (_btrStatus.ToString() + "'")));
			}
		}

		/// <summary>
		/// Hides the base OpenFile of the same shape and forwards to the longer overload with every
		/// logging and audit option set to -1.
		/// </summary>
		public new QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(string datFileName
			, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1
			, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			const short logRetentionDays = -1; // Use the value from IMCINIT
			const short logLoginName = -1; // Use the value from IMCINIT
			const short logMachineName = -1; // Use the value from IMCINIT
			const short logUpsUse = -1; // Use the value from IMCINIT
			const short auditComments = -1; // Use the value from IMCINIT
			const short auditEvents = -1; // Use the value from IMCINIT
			const short detailedLogRetentionDays = -1; // Use the value from IMCINIT
			const short showCallHistoryButton = -1; // Use the value from IMCINIT

			// The status is kept in _btrStatus as well as returned, because the constructor reads
			// it from there.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp
				, userId, systemId, logRetentionDays, logLoginName, logMachineName, logUpsUse
				, auditComments, auditEvents, detailedLogRetentionDays, showCallHistoryButton);

			return _btrStatus;
		}

		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.Exists
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public bool Exists(ref Oldrep commonObject, short keyNumber = 0)
		{
			// Same as Get. On a miss commonObject is cleared; on a hit it is overwritten with the
			// stored record.
			return Get(ref commonObject, keyNumber);
		}

		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.Get
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public bool Get(ref Oldrep commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetEqual
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public BtrStatus GetEqual(ref Oldrep commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetFirst
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public BtrStatus GetFirst(ref Oldrep commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetGreater
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public BtrStatus GetGreater(ref Oldrep commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetGreaterOrEqual
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public BtrStatus GetGreaterOrEqual(ref Oldrep commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetLast
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public BtrStatus GetLast(ref Oldrep commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetLess
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public BtrStatus GetLess(ref Oldrep commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetLessOrEqual
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public BtrStatus GetLessOrEqual(ref Oldrep commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetList
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber)
		public List<Oldrep> GetList(Oldrep commonObject, short keyNumber)
		{
			const int ALL_RECORDS = -1; // get all record types

			// -1 is the lowest accepted value and selects ALL_RECORDS.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<Oldrep> results = new List<Oldrep>();

			bool addRecord = true;

			// With ALL_RECORDS, commonObject may be null, and key 0 is used for the first read and
			// for every GetNext, giving the whole file in key 0 order.
			if (keyNumber == ALL_RECORDS)
				_btrStatus = base._datFile.GetFirst(0); // don't need to specify a key path when retrieving all records
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.NoError && addRecord)
			{
				using (Oldrep _frhmast = new Oldrep())
				{
					_frhmast.tRecBuffer = base._datFile.Record.ValueRaw;

					// Only key 0 and ALL_RECORDS are handled. Any other non-negative key throws
					// here, but only once a first record has been read; if GetGreaterOrEqual finds
					// nothing, the list comes back empty instead.
					switch (keyNumber)
					{
						// do a strict key search
						case 0: // look for a primary key match

							// Keys are compared trimmed and upper-cased, so values that differ
							// only in case or trailing padding count as matches. Because the walk
							// starts at GetGreaterOrEqual, a first record with a higher key ends
							// the loop at once and yields an empty list.
							if (_frhmast.E1.Trim().ToUpper() == commonObject.E1.Trim().ToUpper())
							{
								results.Add(GetRecordData());
							}
							else
							{
								// stop retrieving records when the primary key is no longer equal to the value passed in
								addRecord = false;
							}

							break;

						case ALL_RECORDS: // get all records in specified key (for report usage)
							results.Add(GetRecordData());

							break;
						default:
							throw new ArgumentException(("Invalid keyNumber parameter specified.  Key["
											+ (keyNumber.ToString() + "]")));
					}
				}

				if (keyNumber == ALL_RECORDS)
					_btrStatus = base._datFile.GetNext(0);
				else
					_btrStatus = base._datFile.GetNext(keyNumber);
			}

			return results;
		}

		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetNext
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public BtrStatus GetNext(ref Oldrep commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetPrevious
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public BtrStatus GetPrevious(ref Oldrep commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GoToBookMark
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject)
		public BtrStatus GoToBookMark(ref Oldrep commonObject)
		{
			//This method relies on the _datFile.Bookmark
			if (base._datFile.BookmarkIsSet)
			{
				_btrStatus = base._datFile.GetDirect(base._datFile.Bookmark, base._datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.NoError)
					commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();
			}
			else
			{
				// With no bookmark the file is not read and commonObject keeps its values, unlike
				// a failed GetDirect, which clears it.
				_btrStatus = BtrStatus.PositionNotEstablished;
			}

			return _btrStatus;
		}
		// Step operations depend on the physical position of the last fetch

		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.StepFirst
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject)
		public BtrStatus StepFirst(ref Oldrep commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.StepLast
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject)
		public BtrStatus StepLast(ref Oldrep commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.StepNext
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject)
		public BtrStatus StepNext(ref Oldrep commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.StepPrevious
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject)
		public BtrStatus StepPrevious(ref Oldrep commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.GetRecordData
		// (System.Void)
		// performs an unmarshall operation of the byte array within datFile to the collection
		private Oldrep GetRecordData()
		{
			Oldrep frhmast = new Oldrep();
			frhmast.tRecBuffer = base._datFile.Record.ValueRaw;
			return frhmast;
		}

		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.ExecuteBtrieveGetOperation
		// (QuaveVik.Zalvero.Common.Enumerations.BtrOpCode operation
		// , ref QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		// performs a Btrieve Get operation based upon the value of the operation parameter.
		// Commonizes logic that was once spread out within many Get functions.
		// Also assumes that the keyNumber parameter value passed is 0 unless otherwise specified.
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Oldrep commonObject, short keyNumber = 0)
		{
			// Marshall the field values into the data file buffer
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The keyed operations take no separate key argument, so the search key comes from the
			// buffer just copied in. The step operations ignore keyNumber.
			switch (operation)
			{
				case BtrOpCode.GetEqual:
					// try to retrieve a single record matching the value passed in
					_btrStatus = base._datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					// get the first record in the file
					_btrStatus = base._datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater:
					_btrStatus = base._datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					// get the last record in the file
					_btrStatus = base._datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLess:
					_btrStatus = base._datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessOrEqual:
					_btrStatus = base._datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GetNext:
					_btrStatus = base._datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.GetPrevious:
					_btrStatus = base._datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.StepFirst:
					_btrStatus = base._datFile.StepFirst();

					break;
				case BtrOpCode.StepLast:
					_btrStatus = base._datFile.StepLast();

					break;
				case BtrOpCode.StepNext:
					_btrStatus = base._datFile.StepNext();

					break;
				case BtrOpCode.StepPrevious:
					_btrStatus = base._datFile.StepPrevious();

					break;
			}

			// populate the class with the new field values
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			// On any failure commonObject has been cleared, so the values the caller passed in are
			// gone; InsertOrUpdate keeps a second object for this reason.
			return _btrStatus;
		}

		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.Delete
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		public bool Delete(Oldrep commonObject, short keyNumber = 0)
		{
			// Very ineffiecient due to Get(commonObject) call
			if (Exists(ref commonObject, keyNumber))
			{
				// DeleteLast removes the record positioned by the Exists call above. A false
				// return covers both a missing record and a failed delete; _btrStatus tells them
				// apart.
				_btrStatus = DeleteLast();
				if (_btrStatus == (int)BtrStatus.NoError)
					return true;
				else
					return false;
			}
			else
				return false;
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.Insert
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject)
		public BtrStatus Insert(ref Oldrep commonObject)
		{
			//This allows the return of the new class back to the caller
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Perform an unlocked record insert
			_btrStatus = base._datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;

			return _btrStatus;
		}

		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.InsertOrUpdate
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0)
		// performs an Insert or Update depending on whether the correct record is already present in the database
		// this function does not lock a record or file
		public bool InsertOrUpdate(Oldrep commonObject, short keyNumber = 0)
		{
			// Exists replaces commonObject's buffer with the stored record on a hit or clears it
			// on a miss, so the values to write are carried in tempOldrep instead.
			Oldrep tempOldrep = new Oldrep();
			// save off any passed in property values
			tempOldrep.tRecBuffer = commonObject.tRecBuffer;

			// Update writes over the record this Exists call positioned on, so no other file
			// operation may run between the two.
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref tempOldrep) == BtrStatus.NoError);
			else
				return (Insert(ref tempOldrep) == BtrStatus.NoError);
		}

		public BtrStatus SaveAndLockMulti(Oldrep commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
		}

		public BtrStatus SaveAndLockSingle(Oldrep commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
		}

		public BtrStatus Update(ref Oldrep commonObject)
		{
			//This allows the return of the class back to the caller
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Perform an unlocked update record
			_btrStatus = base._datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = base._datFile.Record.ValueRaw;

			return _btrStatus;
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.Save
		// (QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber = 0, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode lockType = -1)
		private BtrStatus Save(Oldrep commonObject, short keyNumber = 0,
					BtrOpCode lockType = BtrOpCode.None)
		{
			// Only -1 (no lock), SingleNoWaitLock and MultipleNoWaitLock are accepted. The lock is
			// applied on the insert path only, never after an update.
			if ((int)lockType != -1 && lockType != BtrOpCode.SingleNoWaitLock
					&& lockType != BtrOpCode.MultipleNoWaitLock)
				throw new ArgumentOutOfRangeException("lockType");

			//This allows the return of the class back to the caller
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on the status left by whatever call last
			// ran on this instance, not on a lookup made here. A successful Get on the target
			// record just before gives an update; any other earlier status gives an insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				//Perform an unlocked record update
				_btrStatus = base._datFile.UpdateRecord(-1);
			}
			else
			{
				//Perform an unlocked insert
				_btrStatus = base._datFile.InsertRecord();

				if (_btrStatus == BtrStatus.NoError) // no specific lock is required, but if an insert is successful, lock the specified way
				{
					// The lock call overwrites _btrStatus, so after a successful insert the caller
					// gets the lock's status. RecordLockedException can surface even though the
					// record has already been inserted.
					switch (lockType)
					{
						case BtrOpCode.SingleNoWaitLock:
							// lock a single record after insert
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.MultipleNoWaitLock:
							// lock multiple records after insert
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.LockMultiRecord
		// (ref QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber)
		public bool LockMultiRecord(ref Oldrep commonObject, short keyNumber)
		{
			// This function only distinguishes between a record error and any other error
			// If you need to determine the cause for the failure use the LastStatus property
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Unlike the Get operations, the buffer is copied back whatever the status, so
			// commonObject is not cleared on failure.
			_btrStatus = base._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = base._datFile.Record.ValueRaw;

			// A record locked elsewhere throws rather than returning false; false means some other
			// status, which stays in _btrStatus.
			if (RecordWasLocked)
			{
				// record cannot be edited
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}
		// .net 3.5 auto-generated summary comment for QuaveVik.Zalvero.Common.DataAccess.OldrepDALC.LockSingleRecord
		// (ref QuaveVik.Zalvero.Common.Objects.Oldrep commonObject
		// , short keyNumber)
		public bool LockSingleRecord(ref Oldrep commonObject, short keyNumber)
		{
			// This function only distinguishes between a record error and any other error
			// If you need to determine the cause for the failure use the LastStatus property
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = base._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = base._datFile.Record.ValueRaw;

			// A record locked elsewhere throws rather than returning false; false means some other
			// status, which stays in _btrStatus.
			if (RecordWasLocked)
			{
				// record cannot be edited
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}
	}
}
