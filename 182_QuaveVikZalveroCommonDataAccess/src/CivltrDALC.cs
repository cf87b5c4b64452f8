/*
 * Reads and writes Civltr records in a Btrieve-style DAT file through the _datFile handle and
 * _btrStatus field inherited from _BaseDALC. Each single-record call copies the caller's
 * tRecBuffer into _datFile.Record, runs one file operation, and either copies the record back or
 * clears the object. GetList chains a positioning read with repeated GetNext calls and collects
 * matching records. Many methods leave their result in _btrStatus, and Save, Delete and
 * InsertOrUpdate depend on the status or position set by an earlier call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CivltrDALC : _BaseDALC
    {
		public CivltrDALC()
            : base()
        {
        }

		/// <summary>
		/// Opens the file immediately and turns any status other than Ok into an exception, so an
		/// object built this way always has an open file.
		/// </summary>
		public CivltrDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its result in _btrStatus, so this switch checks the status of the
            // open just performed.
            switch (this._btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound: // 12
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(
                        "Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }


		/// <summary>
		/// Passes a fixed set of extra integer arguments to the base OpenFile overload and keeps
		/// the returned status in _btrStatus as well as returning it.
		/// </summary>
		public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")        {
            this._btrStatus = this.OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                47,
                55,
                59,
                -1,
                28,
                36,
                40,
                -1);
            return this._btrStatus;
        }

		/// <summary>
		/// Performs a real GetEqual, so on success the caller's object is overwritten with the
		/// stored record and the file is positioned on it; on failure the object is cleared.
		/// </summary>
		public Boolean Exists(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

		/// <summary>
		/// Turns the GetEqual status into a Boolean, so callers lose the reason for a failure
		/// unless they read the stored status afterwards.
		/// </summary>
		public Boolean Get(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }
        
		/// <summary>
		/// The search key values are taken from commonObject's buffer for the given key number, and
		/// the object is filled or cleared by ExecuteBtrieveGetOperation.
		/// </summary>
		public BtrStatus GetEqual(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        
		public BtrStatus GetFirst(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        
		public BtrStatus GetGreater(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        
		public BtrStatus GetGreaterOrEqual(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        
		public BtrStatus GetLast(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        
		public BtrStatus GetLess(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        
		public BtrStatus GetLessOrEqual(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list of Civltr from the Date File that has the Specific key matching the passed keyNumber.
        /// If keyNumber is -1 then the List returned has all the Civltr from the Date File.
        /// To Get the Next or Previous Record use GetNext, and GetPrevious... 
        /// </summary>
        public List<Civltr> GetList(Civltr commonObject, Int16 keyNumber)
        {
            // -1 means "all records"; any smaller value is rejected before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Civltr> retval = new List<Civltr>();
            Boolean includeRecInList = true;
            // With -1 the scan starts at the first record by key 0 and commonObject is never read,
            // so null is accepted in that case only.
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search object's buffer supplies the key value from which GetGreaterOrEqual
                // starts, so the scan begins at the first record whose key is at or after it.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            // Runs until a read fails (for example past the end of the file) or a record stops
            // matching; if the first read fails, the list comes back empty and an invalid key
            // number is never reported.
            while((this._btrStatus == BtrStatus.Ok) && (includeRecInList))
            {
                // foundEntry is only used for comparisons and is disposed each pass, so records
                // added to the list come from GetRecordData as separate objects.
                using (Civltr foundEntry = new Civltr())
                {
                    foundEntry.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: // Get All Records.  No filtering
                            retval.Add(this.GetRecordData());
                            break;
                        case 0:
					        // Key 0 matches on CivilNum after trimming and upper-casing both
					        // sides, so " ab1" and "AB1" compare equal.
					        if( foundEntry.CivilNum.Trim().ToUpper() == commonObject.CivilNum.Trim().ToUpper())
					        {
						        // ServeToNum, RecType and LetterNum act as filters only when they
						        // are non-blank in the search object, and a mismatch ends the
						        // whole scan rather than skipping one record. Example: with
						        // CivilNum "A1" and RecType "X", the scan stops at the first A1
						        // record whose RecType is not X, even if later A1 records have X.
						        if( (foundEntry.ServeToNum.Trim().ToUpper() != commonObject.ServeToNum.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ServeToNum.Trim())) )
						        {
							        includeRecInList = false;
							        break;
						        }
						        if( (foundEntry.RecType.Trim().ToUpper() != commonObject.RecType.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.RecType.Trim())) )
						        {
							        includeRecInList = false;
							        break;
						        }
						        if( (foundEntry.LetterNum.Trim().ToUpper() != commonObject.LetterNum.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.LetterNum.Trim())) )
						        {
							        includeRecInList = false;
							        break;
						        }
                                retval.Add(this.GetRecordData());
					        }
					        else
					        {
						        // Records are read in key order, so the first different CivilNum
						        // means there are no more matches.
						        includeRecInList = false;
					        }
                            break;
                        case 1:
					        // Keys 1 to 3 each compare only one field (CreatedDate, NeedsToPrintY,
					        // PrintedDate), with the same trim and case-insensitive rule.
					        if( foundEntry.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
					        {
                                retval.Add(this.GetRecordData());
					        }
					        else
					        {
						        includeRecInList = false;
					        }
                            break;
                        case 2:
					        if( foundEntry.NeedsToPrintY.Trim().ToUpper() == commonObject.NeedsToPrintY.Trim().ToUpper())
					        {
                                retval.Add(this.GetRecordData());
					        }
					        else
					        {
						        includeRecInList = false;
					        }
                            break;
                        case 3:
					        if( foundEntry.PrintedDate.Trim().ToUpper() == commonObject.PrintedDate.Trim().ToUpper())
					        {
                                retval.Add(this.GetRecordData());
					        }
					        else
					        {
						        includeRecInList = false;
					        }
                            break;
                        default:
                            // Reached only after a successful first read, because the loop is not
                            // entered otherwise.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The next read has to follow the same key that started the scan; for -1 that is
                // key 0.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return retval;
        }

		/// <summary>
		/// Moves from the current position, so a positioning call on the same key must come first.
		/// </summary>
		public BtrStatus GetNext(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        
		public BtrStatus GetPrevious(ref Civltr commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        
		/// <summary>
		/// Uses the bookmark and bookmark key stored on _datFile; when no bookmark is set, the
		/// object is left unchanged and NoBookmark is returned.
		/// </summary>
		public BtrStatus GoToBookMark(ref Civltr commonObject)
        {

            if (_datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                this._btrStatus = BtrStatus.NoBookmark;
            }
            return this._btrStatus;
        }

		/// <summary>
		/// The Step operations take no key number; the default 0 that is passed on is not used by
		/// their branches below.
		/// </summary>
		public BtrStatus StepFirst(ref Civltr commonObject)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.StepFirst, ref commonObject);
        }
        
		public BtrStatus StepLast(ref Civltr commonObject)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.StepLast, ref commonObject);
        }
        
		public BtrStatus StepNext(ref Civltr commonObject)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.StepNext, ref commonObject);
        }
        
		public BtrStatus StepPrevious(ref Civltr commonObject)
        {
            return ExecuteBtrieveGetOperation(
                Enumerations.BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Copies the current record buffer into a new object so each list entry holds its own data
        /// after the loop reuses _datFile.Record.
        /// </summary>
        private Civltr GetRecordData()
        {
            Civltr dataObject = new Civltr();
            dataObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return dataObject;
        }
        
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Civltr commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed reads take their search values
            // from it.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }
            // On failure the object is cleared so the caller never keeps key values or stale data
            // from a failed read.
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }
        
		/// <summary>
		/// Deletes only after Exists finds the record by GetEqual on the given key, which also
		/// overwrites commonObject with the stored record. Returns false both when nothing matches
		/// and when the delete itself fails.
		/// </summary>
		public Boolean Delete(Civltr commonObject, Int16 keyNumber = 0)
        {
            Boolean retval = false;
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    retval = true;
                }
            }
            return retval;
        }

		/// <summary>
		/// Returns the buffer from after the insert into the caller's object only on Ok, so on
		/// failure the object keeps the data it was given.
		/// </summary>
		public BtrStatus Insert(ref Civltr commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        
		public Boolean InsertOrUpdate(Civltr commonObject, Int16 keyNumber = 0)
        {
            // The data is copied before Exists runs, because Exists overwrites commonObject with
            // the stored record or clears it on a miss. The copy keeps the caller's values for the
            // Update or Insert.
            Civltr aCommonObject = new Civltr();
            aCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref aCommonObject) == BtrStatus.Ok);
            }
            else
            {
                return (this.Insert(ref aCommonObject) == BtrStatus.Ok);
            }
        }
        
		/// <summary>
		/// Both lock variants go through Save, and the lock is applied only after a new record is
		/// inserted.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Civltr commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMulti);
        }
        
		public BtrStatus SaveAndLockSingle(Civltr commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
        }

		/// <summary>
		/// Writes over the record the file is currently positioned on, so a successful Get on the
		/// same instance must come first.
		/// </summary>
		public BtrStatus Update(ref Civltr commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }
        
        
		private BtrStatus Save(Civltr commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no lock, single lock or multi lock are accepted as lockType.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetEqualAndLockSingle) && (lockType != BtrOpCode.GetEqualAndLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Update or insert is chosen from the status left by the previous call on this
            // instance, so a successful read before this call leads to an update and a failed one
            // leads to an insert.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (this._btrStatus == BtrStatus.Ok)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualAndLockSingle:
                            // The lock call reloads commonObject's buffer and may throw
                            // RecordLockedException after the insert has already succeeded. Its
                            // Boolean result is discarded, so Save returns the insert status.
                            this.LockSingleRecord(ref commonObject, keyNumber); 
                            break;
                        case BtrOpCode.GetEqualAndLockMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber); 
                            break;
                    }
                }
            }
            return this._btrStatus;
        }

		public Boolean LockMultiRecord(ref Civltr commonObject, Int16 keyNumber)
        {
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file left in the record buffer.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // When the base class reports a lock conflict, this throws instead of returning false,
            // so callers have to catch RecordLockedException.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (this._btrStatus == BtrStatus.Ok);
            }
        }
        
		public Boolean LockSingleRecord(ref Civltr commonObject, Int16 keyNumber)
        {
            // Same flow as LockMultiRecord, but through the file's single-record lock.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (this._btrStatus == BtrStatus.Ok);
            }
        }
    }
}
