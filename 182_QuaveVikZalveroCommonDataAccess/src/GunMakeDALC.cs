/*
 * Reads and writes GunMake records in a keyed record file through the inherited _datFile,
 * reporting each result as a BtrStatus. Most single-record calls copy the object's tRecBuffer into
 * the file's shared record, run one positioning operation, then copy the resulting record back or
 * clear the object on failure. Every operation overwrites the inherited _btrStatus, and Save reads
 * whatever status the previous call left to choose between update and insert. GetList scans
 * forward from a key position and collects records while the chosen key field still matches.
 * Delete, Update and the lock calls act on the position that an earlier read established.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class GunMakeDALC : _BaseDALC
    {
        public GunMakeDALC() { }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception: FileNotFound becomes
        /// FileNotFoundException, and any other non-Ok status becomes IOException naming the
        /// status. By default userId and systemId are single spaces.
        /// </summary>
        public GunMakeDALC(String datFileName, String userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
        {
            // The constructor takes its parameters in a different order from OpenFile, so they are
            // reordered here by position.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch(this._btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The trailing fixed arguments go unchanged to the base OpenFile overload. The result
            // is kept in _btrStatus so later calls that read it, such as Save, see the open
            // status.
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                                        -1, -1, -1, -1, 131, 139, 143, -1);

            return this._btrStatus;
        }

        /// <summary>
        /// Same as Get. Because it runs a GetEqual, a hit overwrites commonObject with the stored
        /// record and moves the file position there, and a miss clears commonObject through
        /// tClearRec.
        /// </summary>
        public bool Exists(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref GunMake commonObject, short keyNumber = 0)
        {
            // Any non-Ok status, not only "not found", gives false; the exact status stays in
            // _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGtEq, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessEq, ref commonObject, keyNumber);
        }

        /// <summary>
        /// A keyNumber of -1 returns every record in GetFirst/GetNext order without a key, and
        /// commonObject may then be null. Values below -1 throw at once. Values above 4 pass this
        /// check and throw ArgumentException only when a record is reached, so if no record is at
        /// or after the start point the result is an empty list with no exception.
        /// </summary>
        public List<GunMake> GetList(GunMake commonObject, short keyNumber)
        {
            if(keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<GunMake> returnList = new List<GunMake>();
            bool foundMatch = true;

            if(keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst();
            }
            else
            {
                if(commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Loads the caller's buffer so GetGreaterOrEqual starts at the first entry on that
                // key whose value is at or after the caller's key value.
                this._datFile.Record.ValueRaw =  commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends on the first non-Ok status, such as running off the end, or on the first record
            // whose key field differs. Records that follow on the same key come in key order, so
            // the matching ones are contiguous and one mismatch ends the run.
            while((this._btrStatus == BtrStatus.Ok) && foundMatch)
            {
                // checkObject only exposes the key fields of the current record and is disposed
                // each pass. Each list entry is a separate object built by GetRecordData.
                using(GunMake checkObject = new GunMake())
                {
                    checkObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    
                    switch(keyNumber)
                    {
                        case -1:
                            returnList.Add(this.GetRecordData());
                            break;
                        
                        case 0:
                        // The match ignores case and leading or trailing whitespace; for example,
                        // a stored "ab  " matches a caller's "AB".
                        if(checkObject.GunID.Trim().ToUpper() == commonObject.GunID.Trim().ToUpper())
                        {
                            returnList.Add(this.GetRecordData());
                        }
                        else
                        {
                            foundMatch = false;
                        }
                            break;
                        
                        case 1:
                        if(checkObject.GunCode.Trim().ToUpper() == commonObject.GunCode.Trim().ToUpper())
                        {
                            returnList.Add(this.GetRecordData());
                        }
                        else
                        {
                            foundMatch = false;
                        }
                            break;
                        
                        case 2:
                        if(checkObject.GunOrigin.Trim().ToUpper() == commonObject.GunOrigin.Trim().ToUpper())
                        {
                            returnList.Add(this.GetRecordData());
                        }
                        else
                        {
                            foundMatch = false;
                        }
                            break;
                        
                        case 3:
                        if(checkObject.GunName.Trim().ToUpper() == commonObject.GunName.Trim().ToUpper())
                        {
                            returnList.Add(this.GetRecordData());
                        }
                        else
                        {
                            foundMatch = false;
                        }
                            break;
                        
                        case 4:
                        // The date must always match. The time is compared only when the caller's
                        // ModifiedTime is non-blank after trimming. For example, with time "   "
                        // every record on that date is collected. With time "1200" the scan stops
                        // at the first record that has the same date but another time.
                        if(checkObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                        {
                            if((checkObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && 
                               (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                            {
                                foundMatch = false;
                            }
                            else
                            {
                                returnList.Add(this.GetRecordData());
                            }
                        }
                        else
                        {
                            foundMatch = false;
                        }
                            break;
                    
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next read must follow the same access path as the first read: plain GetNext
                // when no key is used, the key path otherwise.
                if(keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext();
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        public BtrStatus GetNext(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref GunMake commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Without a set bookmark this reports InvalidPositioning and leaves commonObject
        /// untouched. Otherwise it reads directly at the saved bookmark and key, then copies or
        /// clears the object like the other reads.
        /// </summary>
        public BtrStatus GoToBookMark(ref GunMake commonObject)
        {
            if(this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                
                if(this._btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }

            this._btrStatus = BtrStatus.InvalidPositioning;

            return this._btrStatus;
        }

        /// <summary>
        /// Step operations move through the file without a key; the default keyNumber that
        /// ExecuteBtrieveGetOperation receives goes unused for them.
        /// </summary>
        public BtrStatus StepFirst(ref GunMake commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref GunMake commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref GunMake commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref GunMake commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh GunMake from whatever record the file currently holds; GetList uses it so
        /// each list entry is independent of the reused checkObject.
        /// </summary>
        private GunMake GetRecordData()
        {
            GunMake returnObject = new GunMake();
            returnObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return returnObject;
        }

        /// <summary>
        /// The caller's buffer is loaded first because the keyed Get calls take no key value
        /// argument and so search by the key fields in that buffer. An opcode not listed below
        /// leaves _btrStatus unchanged, and the copy-back step then acts on the previous status.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GunMake commonObject, short keyNumber = 0)
        {
            this._datFile.Record.ValueRaw =  commonObject.tRecBuffer;

            switch(operation)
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

                case BtrOpCode.GetGtEq:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessEq:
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

            // On failure the object is cleared, not left holding its search values, so callers
            // cannot mistake the old buffer for a found record.
            if(this._btrStatus == BtrStatus.Ok)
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
        /// A failed lookup and a failed delete both return false; _btrStatus tells them apart.
        /// DeleteLast is reached only after Exists has positioned the file on a matching record.
        /// </summary>
        public bool Delete(GunMake commonObject, short keyNumber = 0)
        {
            if(this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();

                if(this._btrStatus == BtrStatus.Ok)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// The buffer is copied back only on success, so the caller holds the record as the file
        /// layer has it after the insert; on failure the caller's buffer is unchanged.
        /// </summary>
        public BtrStatus Insert(ref GunMake commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
	        this._btrStatus = this._datFile.InsertRecord();

	        if(this._btrStatus == BtrStatus.Ok)
            {
		        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

	        return this._btrStatus;
        }

        public bool InsertOrUpdate(GunMake commonObject, short keyNumber = 0)
        {
            // Works on a copy because Exists overwrites commonObject with the stored record, or
            // clears it, and that would lose the caller's new values. Exists also positions the
            // file on the existing record, which Update then replaces.
            GunMake workingCopy = new GunMake();
            workingCopy.tRecBuffer = commonObject.tRecBuffer;

            if(this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref workingCopy) == BtrStatus.Ok);
            }
            else
            {
                return (this.Insert(ref workingCopy) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Inserts or updates like Save, taking a multiple-record lock only when the record was
        /// newly inserted.
        /// </summary>
        public BtrStatus SaveAndLockMulti(GunMake commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(GunMake commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(ref GunMake commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
	        this._btrStatus = this._datFile.UpdateRecord(-1);

	        if(this._btrStatus == BtrStatus.Ok)
            {
		        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

	        return this._btrStatus;
        }

        /// <summary>
        /// lockType must be NegativeOne (cast value -1), LockSingle or LockMulti; anything else
        /// throws. The choice between update and insert comes from the status left by the previous
        /// call on this instance, not from a lookup of its own. After a successful read the
        /// positioned record is updated, and after any failed call a new record is inserted.
        /// </summary>
        private BtrStatus Save(GunMake commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NegativeOne)
        {
            if(((int)lockType != -1) &&
                ((int)lockType != (int)BtrOpCode.LockSingle) &&
                ((int)lockType != (int)BtrOpCode.LockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if(this._btrStatus == BtrStatus.Ok)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                if(this._btrStatus == BtrStatus.Ok)
                {
                    // The lock is taken only on the insert path, and NegativeOne matches no case,
                    // so no lock is taken. The lock call overwrites _btrStatus, which becomes the
                    // returned value. Its RecordLockedException can escape even though the insert
                    // has already succeeded.
                    switch(lockType)
                    {
                        case BtrOpCode.LockSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Unlike the Get paths, the buffer is copied back whatever the status, so on failure the
        /// caller gets the file's current record instead of a cleared one. When RecordWasLocked
        /// reports contention this throws instead of returning false; other failures return false.
        /// </summary>
        public bool LockMultiRecord(ref GunMake commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if(this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (this._btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Same pattern as LockMultiRecord, using a single-record lock on the given key.
        /// </summary>
        public bool LockSingleRecord(ref GunMake commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
	        this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
	        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if(this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

	        return (this._btrStatus == BtrStatus.Ok);
        }
    }
}
