/*
 * Wraps one record file holding DemProcd records behind typed methods for opening, keyed and
 * physical reads, list queries, bookmarks, inserts, updates, deletes and record locks. Almost
 * every call follows the same pattern: copy the object's tRecBuffer into _datFile.Record, run one
 * file operation, store its result in the inherited _btrStatus, then copy the record back on
 * success or clear the object on a failed read. Because _btrStatus and the file's current position
 * are shared by all methods, call order matters. Update, Delete and the lock methods act on
 * whatever record the last successful read positioned on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Begin DALC Definition

    /// <summary>
    /// Declares no fields of its own; the open file is _datFile and the outcome of the most recent
    /// operation is _btrStatus, both inherited from _BaseDALC.
    /// </summary>
    public class DemProcdDALC : _BaseDALC
    {    
    #endregion 

        /// <summary>
        /// Opens nothing; a caller using this constructor must call OpenFile before any read or
        /// write.
        /// </summary>
        public DemProcdDALC() {}
        
        /// <summary>
        /// Unlike OpenFile, this constructor never leaves a half-opened object behind: any status
        /// other than OK becomes an exception, so a constructed instance always has an open file.
        /// </summary>
        public DemProcdDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            //Post open checks.
            switch (_btrStatus)
            {
                case BtrStatus.OK:
                    break;
                // A missing file gets its own exception type carrying the file name, so callers
                // can tell "absent" apart from other open failures.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Every other non-OK status is reported through the status name in the
                    // message; for example, a locked file gives "LastStatus = '<status>'" rather
                    // than a distinct exception type.
                    throw new IOException("Unable to open file '" +
                                          datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")        
        {
            // The eight integers are passed to the base open as they stand; the status is kept in
            // _btrStatus as well as returned, so later Save calls see it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                136, 144, 148, -1, 155, 163, 167, -1);
            return _btrStatus;   
        }
        
        /// <summary>
        /// Same as Get: on success commonObject is overwritten with the stored record, and on
        /// failure it is cleared, so the caller's search values are lost either way.
        /// </summary>
        public bool Exists(ref DemProcd commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        
        public bool Get(ref DemProcd commonObject, short keyNumber = 0)
        {
            // Any non-OK status, including errors other than "not found", turns into false here.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }        
        
        /// <summary>
        /// The search values are read from the fields of commonObject that make up key keyNumber;
        /// the record found replaces the buffer.
        /// </summary>
        public BtrStatus GetEqual(ref DemProcd commonObject, short keyNumber = 0)
        {            
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetFirst(ref DemProcd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }        
        
        public BtrStatus GetGreater(ref DemProcd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        
        
        public BtrStatus GetGreaterOrEqual(ref DemProcd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLast(ref DemProcd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }        
        
        public BtrStatus GetLess(ref DemProcd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }        
        public BtrStatus GetLessOrEqual(ref DemProcd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Returns a list of objects.  Use keyNumber -1 for all records.
        /// </summary>        
        /// <exception cref="System.ArgumentNullException">commonObject cannot be a null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber does not exist.</exception>
        public List<DemProcd> GetList(DemProcd commonObject, short keyNumber)
        {
            // keyNumber -1 walks the whole file in key 0 order with no filter; 0 to 3 start at the
            // first record at or above the search values and stop at the first record whose fields
            // stop matching.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
        
            List<DemProcd> returnList = new List<DemProcd>();                        
            bool fieldsMatch = true;
            
            // With -1, commonObject is never read, so it may be null.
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
                
                // The search key comes from commonObject's buffer; for key 0 with AgencyCode "A1"
                // and a blank procedureID, positioning lands on the first "A1" record.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }            
            
            // fieldsMatch stops the scan at the first non-matching record, which works because
            // records come back in key order, so all matches sit next to each other.
            while (_btrStatus == BtrStatus.OK && fieldsMatch)
            {
                // This object is only used to read fields for comparison and is disposed each
                // pass; the list gets a separate copy from GetRecordData.
                using (DemProcd dataObject = new DemProcd())
                {
                    dataObject.tRecBuffer = _datFile.Record.ValueRaw;                                                                                                                                        
                            
                    switch (keyNumber)
                    {                    
                        //PrimaryAccess
                        case -1: { returnList.Add(GetRecordData()); break; }
                        //Alternative1
                        case 0:
                        {
                            // Comparisons trim and upper-case both sides, so "a1 " matches "A1"; a
                            // different leading field ends the scan.
                            if (dataObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                // A blank second search field acts as a wildcard: every record
                                // with the same AgencyCode is returned; otherwise the first
                                // procedureID mismatch ends the list.
                                if ((dataObject.procedureID.Trim().ToUpper() == commonObject.procedureID.Trim().ToUpper()) || (string.IsNullOrEmpty(commonObject.procedureID.Trim())))
                                { returnList.Add(GetRecordData()); break; }
                                else { fieldsMatch = false; break; }
                            }
                            fieldsMatch = false;
                            break;                                                                             
                        }                                            
                        //Alternative2
                        case 1:
                        {
                            if (dataObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if ((dataObject.NFIRS.Trim().ToUpper() == commonObject.NFIRS.Trim().ToUpper()) || (string.IsNullOrEmpty(commonObject.NFIRS.Trim())))
                                { returnList.Add(GetRecordData()); break; }
                                else { fieldsMatch = false; break; }
                            }
                            fieldsMatch = false;
                            break;                                                                             
                        }                                            
                        //Alternative3
                        case 2:
                        {
                            // Key 2 filters on modifiedDate, with modifiedTime as the optional
                            // second field.
                            if (dataObject.modifiedDate.Trim().ToUpper() == commonObject.modifiedDate.Trim().ToUpper())
                            {
                                if ((dataObject.modifiedTime.Trim().ToUpper() == commonObject.modifiedTime.Trim().ToUpper()) || (string.IsNullOrEmpty(commonObject.modifiedTime.Trim())))
                                { returnList.Add(GetRecordData()); break; }
                                else { fieldsMatch = false; break; }
                            }
                            fieldsMatch = false;
                            break;                                                                             
                        }                                            
                        //Alternative4
                        case 3:
                        {
                            if (dataObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if ((dataObject.CptCode.Trim().ToUpper() == commonObject.CptCode.Trim().ToUpper()) || (string.IsNullOrEmpty(commonObject.CptCode.Trim())))
                                { returnList.Add(GetRecordData()); break; }
                                else { fieldsMatch = false; break; }
                            }
                            fieldsMatch = false;
                            break;                                                                             
                        }                                            
                        // Throwing here needs at least one record to be read; with an empty file
                        // or a failed first read, an unknown keyNumber yields an empty list
                        // instead.
                        default: { throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]"); }
                    }                    
                }
                
                // Key -1 advances along key 0, matching the GetFirst(0) that started the scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
                                                        
            // Any status that ends the loop, end of file included, is left in _btrStatus and not
            // reported beyond the list's contents.
            return returnList;
        }          
        
        public BtrStatus GetNext(ref DemProcd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetPrevious(ref DemProcd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }        
        
        public BtrStatus GoToBookMark(ref DemProcd commonObject)
        {
            // Without a set bookmark nothing is read and commonObject is left as it was.
            if (_datFile.BookmarkIsSet)
            {
                // Reads straight to the stored position under the key that was active when the
                // bookmark was taken.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
            
                if (_btrStatus == BtrStatus.OK)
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
                // Records InvalidBookmark in _btrStatus too, so a following Save takes its insert
                // branch.
                _btrStatus = BtrStatus.InvalidBookmark;
                return _btrStatus;
            }
        }                                
        
        public BtrStatus StepFirst(ref DemProcd commonObject)
        {
            // The Step operations read in physical order and ignore keys, so no key number is
            // passed.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }        
        
        public BtrStatus StepLast(ref DemProcd commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        
        public BtrStatus StepNext(ref DemProcd commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        
        public BtrStatus StepPrevious(ref DemProcd commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }        
        
        /// <summary>
        /// Creates a new DemProcd instance and sets the record buffer.
        /// </summary>
        private DemProcd GetRecordData()
        {
            // Each call builds a new object from the current record, so the entries in a list
            // never share an instance.
            DemProcd dataObject = new DemProcd();
            dataObject.tRecBuffer = _datFile.Record.ValueRaw;
            return dataObject;
        }        
        
        /// <summary>
        /// Executes a specified get request on the DatFile.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemProcd commonObject, short keyNumber = 0)
        {
            // Loading the buffer first supplies the search values for GetEqual, GetGreater and the
            // like; the Step and First/Last operations do not use it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // An operation code not listed leaves _btrStatus as it was from the previous call.
            switch (operation)
            {
                case BtrOpCode.GetEqual:             { _btrStatus = _datFile.GetEqual(keyNumber);             break; }
                case BtrOpCode.GetFirst:             { _btrStatus = _datFile.GetFirst(keyNumber);             break; }
                case BtrOpCode.GetGreater:           { _btrStatus = _datFile.GetGreater(keyNumber);           break; }
                case BtrOpCode.GetGreaterOrEqual:    { _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);    break; }
                case BtrOpCode.GetLast:              { _btrStatus = _datFile.GetLast(keyNumber);              break; }            
                case BtrOpCode.GetLess:              { _btrStatus = _datFile.GetLess(keyNumber);              break; }            
                case BtrOpCode.GetLessOrEqual:       { _btrStatus = _datFile.GetLessOrEqual(keyNumber);       break; }
                case BtrOpCode.GetNext:              { _btrStatus = _datFile.GetNext(keyNumber);              break; }
                case BtrOpCode.GetPrevious:          { _btrStatus = _datFile.GetPrevious(keyNumber);          break; }
                case BtrOpCode.StepFirst:            { _btrStatus = _datFile.StepFirst();                     break; }
                case BtrOpCode.StepLast:             { _btrStatus = _datFile.StepLast();                      break; }
                case BtrOpCode.StepNext:             { _btrStatus = _datFile.StepNext();                      break; }
                case BtrOpCode.StepPrevious:         { _btrStatus = _datFile.StepPrevious();                  break; }                                
            }          
    
            // On success the object takes the record found; on any failure it is cleared, so a
            // caller never sees stale data next to an error status.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
                                                
            return _btrStatus;
        }
    
        public bool Delete(DemProcd commonObject, short keyNumber=0)
        {
            // Exists both checks and positions on the matching record; a missing record returns
            // false without a delete attempt.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the record just read by Exists, so no other read may come
                // between these two lines.
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.OK);
            }

            return false;
        }

        /// <summary>
        /// Inserts a data object
        /// </summary>
        public BtrStatus Insert(ref DemProcd commonObject)
        {
            // The record is built entirely from the object's buffer; after success the buffer is
            // refreshed from the file.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to insert or update a data object based on whether or not it already exsits in the data file.  This should only be used if
        /// issues around overwriting existing records is not a concern.
        /// </summary>
        public bool InsertOrUpdate(DemProcd commonObject, short keyNumber=0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record or clears it, which would lose the caller's new values.
            DemProcd helperObject = new DemProcd();
            helperObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes the caller's values over the record that Exists just positioned
                // on.
                return Update(ref helperObject) == BtrStatus.OK;
            }

            return Insert(ref helperObject) == BtrStatus.OK;
        }

        /// <summary>
        /// Insert with a multi-reader lock; see Save for when the lock is applied.
        /// </summary>
        public BtrStatus SaveAndLockMulti(DemProcd commonObject, short keyNumber=0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveLockMulti);
        }

        public BtrStatus SaveAndLockSingle(DemProcd commonObject, short keyNumber=0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveLockSingle);
        }

        public BtrStatus Update(ref DemProcd commonObject)
        {
            //Set the record and attempt to update.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // Replaces the record at the current position, so a successful read of the same record
            // must come first.
            _btrStatus = _datFile.UpdateRecord();
            
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            
            return _btrStatus;
        }        

        /// <summary>
        /// Given a common object, updates or inserts a new record as needed.
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">lockType must be an option from the BtrOpCode or -1 enumeration.</exception>
        private BtrStatus Save(DemProcd commonObject, short keyNumber=0, BtrOpCode lockType = BtrOpCode.None)
        {            
            // Only no lock, single lock or multi lock is accepted; any other code throws before
            // the file is touched.
            if ((lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.SaveLockSingle) &&
                (lockType != BtrOpCode.SaveLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from the status left by whatever operation ran last, not
            // from a lookup here: after a successful read it updates that record, and after a
            // failed one it inserts.
            if (_btrStatus == BtrStatus.OK)
            {                                                                
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {               
                _btrStatus = _datFile.InsertRecord();
                
                if (_btrStatus == BtrStatus.OK)
                {
                    // A lock is taken only after a fresh insert; on the update path no lock is
                    // taken.
                    switch(lockType)
                    {
                        // If the record is in use, this throws RecordLockedException even though
                        // the insert has already succeeded.
                        case BtrOpCode.SaveLockSingle: { LockSingleRecord(ref commonObject, keyNumber); break; }
                        case BtrOpCode.SaveLockMulti: { LockMultiRecord(ref commonObject, keyNumber); break; }
                    }
                }
            }                    
            return _btrStatus;
        }           
            
        /// <summary>
        /// Locks the current using a multi-reader lock.  This must be called after a successful get or exists.
        /// </summary>
        public bool LockMultiRecord(ref DemProcd commonObject, short keyNumber)
        {
            // Supplies the key values that select the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so a failed lock still changes
            // commonObject.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict throws instead of returning false; false is returned only for other
            // failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            
            return _btrStatus == BtrStatus.OK; 
        }
        
        /// <summary>
        /// Locks the current using a single word lock.  This must be called after a successful get or exists.
        /// </summary>
        public bool LockSingleRecord(ref DemProcd commonObject, short keyNumber)
        {
            // Same flow as LockMultiRecord, using a single-record lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // The exception carries a fixed message and empty detail values, so the locked
            // record's identity must be taken from commonObject.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
                                          
            return _btrStatus == BtrStatus.OK;                 
            
        }                                
    }
}
