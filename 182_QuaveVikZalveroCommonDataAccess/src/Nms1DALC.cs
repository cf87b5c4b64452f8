/*
 * Reads and writes Nms1 records in the data file held by the base class, moving each record
 * between the object and the file through the object's raw buffer, tRecBuffer. Positioned reads
 * copy the object's buffer into the file record so its key fields serve as the search key, run one
 * file operation, then copy the found record back or clear the object on failure. Every operation
 * stores its outcome in the shared _btrStatus, and later calls read it: Save picks update or
 * insert from the status left by the call before it. GetList walks forward along a key and stops
 * at the first record that fails its field criteria.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	#region Class: Nms1DALC
	public class Nms1DALC : _BaseDALC
	{
		#region < Constructors >
		public Nms1DALC() { }

		/// <summary>
		/// Opens the file and turns any status other than NoError into an exception:
		/// FileNotFoundException for KeybufLen, IOException naming the status for the rest. The
		/// parameter order differs from OpenFile's, with userId second here, so the arguments are
		/// reordered when passed on.
		/// </summary>
		public Nms1DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			#region < Validate Open >
			switch (_btrStatus)
			{
			case BtrStatus.NoError:
				break;
			case BtrStatus.KeybufLen:
				throw new FileNotFoundException("Could not find DAT file.", datFileName);
			default:
				throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
			#endregion

		}
		#endregion

		#region < Open/Create Methods >
		/// <summary>
		/// (Local) .Net '_btrStatus' contains error code.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The eight numeric arguments are fixed for this record type and are passed to the
			// base overload as they stand. The result is kept in _btrStatus as well as returned.
			_btrStatus = 
				OpenFile(
					datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
					138, 
					146,
					150,
					- 1 ,
					119,
					127,
					131,
					- 1
				);

			return _btrStatus;
		}
		#endregion

		#region < "Exists" Methods >
		/// <summary>
		/// Same as Get, so a found record overwrites the object's buffer and a miss clears it.
		/// </summary>
		public bool Exists(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}
		#endregion

		#region < "Get" Methods >
		/// <summary>
		/// True only for NoError; any other status, including a miss, gives false.
		/// </summary>
		public bool Get(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		public BtrStatus GetEqual(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// With keyNumber -1 this is a full scan along key 0 with no filtering, and commonObject
		/// may be null. With keys 0 to 2 the object's buffer seeds a GetGreaterOrEqual seek.
		/// Another key throws only once the first read succeeds; if that read fails, an empty list
		/// is returned without throwing.
		/// </summary>
		public List<QuaveVik.Zalvero.Common.Objects.Nms1> GetList(QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber) {
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<QuaveVik.Zalvero.Common.Objects.Nms1> objectList = new List<QuaveVik.Zalvero.Common.Objects.Nms1>();
			bool cminCriteriaMatched = true;


			#region < GetFirst/GetNext >
			if (keyNumber == -1) { base._btrStatus = base._datFile.GetFirst(0); } else {
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				base._btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
			}

			// Runs until a read fails, such as at the end of the file, or a record falls outside
			// the criteria.
			while ((base._btrStatus == BtrStatus.NoError) && cminCriteriaMatched) {
				// This object only holds a copy of the current record for the comparisons and is
				// disposed each pass; the list gets a separate object from GetRecordData.
				using (QuaveVik.Zalvero.Common.Objects.Nms1 objectKeyCheck = new QuaveVik.Zalvero.Common.Objects.Nms1()) {
				objectKeyCheck.tRecBuffer = base._datFile.Record.ValueRaw;

				switch (keyNumber) 
				{
					case -1: {
objectList.Add(GetRecordData());
break;
					}
					case 0: {
// Comparisons trim and ignore case. SSN must match; ORI, PersonType, ReferenceNum and Seq are
// checked only when non-blank in commonObject. Any mismatch ends the whole scan rather than
// skipping the record. Example: SSN "123" with every other field blank collects every record with
// SSN "123" until the first record with a different SSN.
if (objectKeyCheck.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper()) {
if (objectKeyCheck.ORI.Trim().ToUpper() != commonObject.ORI.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ORI.Trim())) { cminCriteriaMatched = false; break; }
if (objectKeyCheck.PersonType.Trim().ToUpper() != commonObject.PersonType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PersonType.Trim())) { cminCriteriaMatched = false; break; }
if (objectKeyCheck.ReferenceNum.Trim().ToUpper() != commonObject.ReferenceNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReferenceNum.Trim())) { cminCriteriaMatched = false; break; }
if (objectKeyCheck.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim())) { cminCriteriaMatched = false; break; }
				
				objectList.Add(GetRecordData());
				break;
}
// The lead field no longer matches, so the scan has passed every record for it.
cminCriteriaMatched = false;
break;
					}
					case 1: {
// Key 1 uses PersonType as the required field and ReferenceNum as the only optional filter.
if (objectKeyCheck.PersonType.Trim().ToUpper() == commonObject.PersonType.Trim().ToUpper()) {
if (objectKeyCheck.ReferenceNum.Trim().ToUpper() != commonObject.ReferenceNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReferenceNum.Trim())) { cminCriteriaMatched = false; break; }
				
				objectList.Add(GetRecordData());
				break;
}
cminCriteriaMatched = false;
break;
					}
					case 2: {
// Key 2 requires SSN and filters on PersonType, ReferenceNum and Seq when they are non-blank;
// unlike key 0, ORI is not checked.
if (objectKeyCheck.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper()) {
if (objectKeyCheck.PersonType.Trim().ToUpper() != commonObject.PersonType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PersonType.Trim())) { cminCriteriaMatched = false; break; }
if (objectKeyCheck.ReferenceNum.Trim().ToUpper() != commonObject.ReferenceNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReferenceNum.Trim())) { cminCriteriaMatched = false; break; }
if (objectKeyCheck.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim())) { cminCriteriaMatched = false; break; }
				
				objectList.Add(GetRecordData());
				break;
}
cminCriteriaMatched = false;
break;
					}
					default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
				}

				} // using objectKeyCheck

				// Moves along the key used for the seek; the unfiltered scan follows key 0.
				if (keyNumber == -1) { base._btrStatus = base._datFile.GetNext(0); } else { base._btrStatus = base._datFile.GetNext(keyNumber); }
			}
			#endregion

			// Holds records in key order and may be empty.
			return objectList;
		}

		public BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// With no bookmark set, RecordNotFound is reported without any file call and the object is
		/// left unchanged. Otherwise the record is read directly at the stored bookmark position
		/// and key.
		/// </summary>
		public BtrStatus GoToBookMark(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject)
		{
			if (base._datFile.BookmarkIsSet) {
				base._btrStatus = base._datFile.GetDirect(base._datFile.Bookmark, base._datFile.BookmarkKey);
				if (base._btrStatus == BtrStatus.NoError) { commonObject.tRecBuffer = base._datFile.Record.ValueRaw; } else { commonObject.tClearRec(); }
			} else {
				base._btrStatus = BtrStatus.RecordNotFound;
			}
			return base._btrStatus;
		}
		#endregion

		#region < Moveable Methods >

		/// <summary>
		/// The Step methods take no key and run the step operation, so the key argument of the
		/// shared helper stays at its default.
		/// </summary>
		public BtrStatus StepFirst(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		#endregion

		#region < Private/Subtending Method(s) >
		/// <summary>
		/// Builds a new object for each record so entries in GetList's result do not share a
		/// buffer.
		/// </summary>
		private QuaveVik.Zalvero.Common.Objects.Nms1 GetRecordData()
		{
			QuaveVik.Zalvero.Common.Objects.Nms1 objectFoundViaKey = new QuaveVik.Zalvero.Common.Objects.Nms1();
			objectFoundViaKey.tRecBuffer = base._datFile.Record.ValueRaw;
			return objectFoundViaKey;
		}

		/// <summary>
		/// Loading the buffer first is what gives the Get operations their search key. A code not
		/// listed in the switch leaves _btrStatus as the previous call set it, and the copy-back or
		/// clear below still follows that status.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual:		base._btrStatus = base._datFile.GetEqual(keyNumber);					break;
				case BtrOpCode.GetFirst:		base._btrStatus = base._datFile.GetFirst(keyNumber);				break;
				case BtrOpCode.GetGreater:		base._btrStatus = base._datFile.GetGreater(keyNumber);				break;
				case BtrOpCode.GetGreaterOrEqual:	base._btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);			break;
				case BtrOpCode.GetLast:		base._btrStatus = base._datFile.GetLast(keyNumber);				break;
				case BtrOpCode.GetLess:		base._btrStatus = base._datFile.GetLess(keyNumber);				break;
				case BtrOpCode.GetLessOrEqual:	base._btrStatus = base._datFile.GetLessOrEqual(keyNumber);			break;
				case BtrOpCode.GetNext:		base._btrStatus = base._datFile.GetNext(keyNumber);				break;
				case BtrOpCode.GetPrevious:		base._btrStatus = base._datFile.GetPrevious(keyNumber);				break;

				case BtrOpCode.StepFirst:		base._btrStatus = base._datFile.StepFirst();						break;
				case BtrOpCode.StepLast:		base._btrStatus = base._datFile.StepLast();						break;
				case BtrOpCode.StepNext:		base._btrStatus = base._datFile.StepNext();						break;
				case BtrOpCode.StepPrevious:	base._btrStatus = base._datFile.StepPrevious();					break;
			}

			if (base._btrStatus == BtrStatus.NoError) { commonObject.tRecBuffer = base._datFile.Record.ValueRaw; } else { commonObject.tClearRec(); }

			return base._btrStatus;
		}
		#endregion

		#region < Record Access Methods >
		/// <summary>
		/// Exists overwrites the caller's object with the stored record, or clears it on a miss.
		/// DeleteLast runs only after that lookup succeeded, and false covers both a miss and a
		/// failed delete.
		/// </summary>
		public bool Delete(QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber) == true)
			{
				base._btrStatus = DeleteLast();
				if (base._btrStatus == BtrStatus.NoError) { return true; } else { return false;}
			} else {
				return false;
			}
		}

		/// <summary>
		/// On success the object's buffer is refreshed from the file record; on failure the object
		/// keeps its own values.
		/// </summary>
		public BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			base._btrStatus = base._datFile.InsertRecord();
			if (base._btrStatus == BtrStatus.NoError) { commonObject.tRecBuffer = base._datFile.Record.ValueRaw; }
			return base._btrStatus;
		}

		public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			// The lookup runs on a copy, because Exists overwrites or clears the object it is
			// given. The caller's object keeps its values and is what gets updated or inserted.
			QuaveVik.Zalvero.Common.Objects.Nms1 objectRecheck = new QuaveVik.Zalvero.Common.Objects.Nms1();
			objectRecheck.tRecBuffer = commonObject.tRecBuffer;
			// The update runs right after the successful lookup of the matching record, with the
			// caller's unchanged values.
			if ( Exists(ref objectRecheck, keyNumber) == true) {
				return (Update(ref commonObject) == BtrStatus.NoError);
			} else {
				return (Insert(ref commonObject) == BtrStatus.NoError);
			}
		}

		/// <summary>
		/// Both SaveAndLock methods differ only in the lock applied after a new record is inserted.
		/// </summary>
		public BtrStatus SaveAndLockMulti(QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiNoWait);
		}

		public BtrStatus SaveAndLockSingle(QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleNoWait);
		}

		public BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			base._btrStatus = base._datFile.UpdateRecord(-1);
			if (base._btrStatus == BtrStatus.NoError) { commonObject.tRecBuffer = base._datFile.Record.ValueRaw; }
			return base._btrStatus;
		}
		#endregion

		#region < Record Locking Methods >
		/// <summary>
		/// lockType must be Invalid, meaning no lock, or one of the two no-wait lock codes. The
		/// choice between update and insert comes from _btrStatus left by the previous call:
		/// NoError updates, anything else inserts. Example: after GetEqual returned RecordNotFound,
		/// Save inserts. keyNumber is used only for the lock, and the lock is taken only after a
		/// successful insert, not after an update.
		/// </summary>
		private BtrStatus Save(QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
		{
			if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.LockMultiNoWait && lockType != BtrOpCode.LockSingleNoWait)
				throw new ArgumentOutOfRangeException("lockType");

			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (base._btrStatus == BtrStatus.NoError) {
				base._btrStatus = base._datFile.UpdateRecord(-1);
			} else {
				base._btrStatus = base._datFile.InsertRecord();
				if (base._btrStatus == BtrStatus.NoError) {
					switch (lockType)
					{
						// The lock methods set _btrStatus themselves, so the returned status is
						// the lock's, and a held lock throws RecordLockedException out of Save.
						case BtrOpCode.LockSingleNoWait: LockSingleRecord(ref commonObject, keyNumber); break;
						case BtrOpCode.LockMultiNoWait: LockMultiRecord(ref commonObject, keyNumber); break;
					}
				}
			}

			return base._btrStatus;
		}

		/// <summary>
		/// Unlike the Get methods, the file record is copied back into the object whatever the
		/// status. A record held elsewhere raises RecordLockedException instead of a false return.
		/// </summary>
		public bool LockMultiRecord(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			base._btrStatus = base._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = base._datFile.Record.ValueRaw;

			if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
			return (base._btrStatus == BtrStatus.NoError);
		}

		/// <summary>
		/// Works like LockMultiRecord but calls the file's single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref QuaveVik.Zalvero.Common.Objects.Nms1 commonObject, short keyNumber)
		{
			base._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			base._btrStatus = base._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = base._datFile.Record.ValueRaw;

			if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
			return (base._btrStatus == BtrStatus.NoError);
		}
		#endregion
	}
	#endregion
}
