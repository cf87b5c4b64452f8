using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess {
    public class ClsDecDALC : _BaseDALC  {

        // Methods /////////////////////////////////////////////////////////////

        // Initialization
        public ClsDecDALC()  {

        }

        /// <summary>
        /// Opens the DAT file and throws if it could not be opened.
        /// </summary>
        /// <param name="datFileName">DAT File Name + extension</param>
        /// <param name="userId">desired DAT user ID, e.g mobile ID or field unit number</param>
        /// <param name="enableTimestamp">use timestamp?</param>
        /// <param name="accessMode">DAT open mode to use - default to normal</param>
        /// <param name="cacheTimeout">Timeout in seconds of savebuff cache.  -1 for system default  (default to -1)</param>
        /// <param name="systemId">if using timestamp, need set SYSTEM.ID. (default " ")</param>
        public ClsDecDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")  {

            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing file is reported as FileNotFoundException. Every other non-success status
            // becomes an IOException that includes the status.
            switch( this._btrStatus ) {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")  {

            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 318, 326, 330, -1, 337, 345, 349, -1);

            return this._btrStatus;
        }
        
        // Database methods
        /// <summary>
        /// Exists method that is simpler than comparing the output of the get return
        /// to an enumeration.  The get method still updates and returns a status
        /// code on the DAT file if there is any type of problem or error that would
        /// required a reset.
        /// </summary>
        /// <param name="commonObject">ClsDec to search for.</param>
        /// <param name="keyNumber">Key number to search in.</param>
        /// <returns>true if found, false if not</returns>
        public bool Exists(ref ClsDec commonObject, short keyNumber = 0) {

            // The same read runs as in Get, so on a hit commonObject is overwritten with the
            // stored record and on a miss it is cleared.
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref ClsDec commonObject, short keyNumber = 0) {

            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref ClsDec commonObject, short keyNumber = 0) {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref ClsDec commonObject, short keyNumber = 0) {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref ClsDec commonObject, short keyNumber = 0) {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref ClsDec commonObject, short keyNumber = 0) {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref ClsDec commonObject, short keyNumber = 0) {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref ClsDec commonObject, short keyNumber = 0) {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref ClsDec commonObject, short keyNumber = 0) {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<ClsDec> GetList(ClsDec commonObject, short keyNumber)  {

            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var retVal = new List<ClsDec>();
            bool noneFound = true;
            
            // A keyNumber of -1 lists every record in key 0 order. In that case commonObject is
            // not read and may be null.
            if (keyNumber == -1) {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }

                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop reads one record past the last match before it stops. On exit, _btrStatus
            // and the file position reflect that next record or the end-of-file status.
            while (this._btrStatus == BtrStatus.NoError) {
                using (var readCommonObject = new ClsDec())  {
                    readCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber) {
                        case -1:
                            retVal.Add(this.GetRecordData());
                            break;
                        case 0:
                            // The comparison trims and upper-cases both sides, so "ab " and "AB"
                            // count as the same key. The list ends at the first record whose
                            // KeyCode differs.
                            if (readCommonObject.KeyCode.Trim().ToUpper() == commonObject.KeyCode.Trim().ToUpper()) {
                                retVal.Add(this.GetRecordData());
                            }
                            else {
                                // Despite its name, this flag marks that a non-matching record was
                                // reached. It stops the loop after the following read.
                                noneFound = false;
                            }
                            break;
                        default:
                            // Key numbers above 0 fail here only when the starting read finds a
                            // record. If nothing is found, an empty list is returned instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                if (keyNumber == -1) {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }

                if (noneFound == false) {
                    break;
                }
            }

            return retVal;
        }

        public BtrStatus GetNext(ref ClsDec commonObject, short keyNumber = 0) {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref ClsDec commonObject, short keyNumber = 0) {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref ClsDec commonObject)  {

            if (this._datFile.BookmarkIsSet)  {

                // The read returns to the bookmarked record using the key that was active when the
                // bookmark was set.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.NoError) {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else {
                    commonObject.tClearRec();
                }
                return this._btrStatus;
            }
            else {
                // When no bookmark is set, commonObject is left untouched rather than cleared.
                this._btrStatus = BtrStatus.InvalidPosition;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Returns the first record without providing a key.  The record is returned
        /// to the passed in record buffer.
        /// </summary>
        /// <param name="commonObject">reference record passed in.</param>
        /// <returns>BtrStatus code that indicates if data was returned properly.</returns>
        public BtrStatus StepFirst(ref ClsDec commonObject)  {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the last record without providing a key.  The record is returned
        /// to the passed in record buffer.
        /// </summary>
        /// <param name="commonObject">reference record passed in.</param>
        /// <returns>BtrStatus code that indicates if data was returned properly.</returns>
        public BtrStatus StepLast(ref ClsDec commonObject)  {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the next record without providing a key.  The record is returned
        /// to the passed in record buffer.
        /// </summary>
        /// <param name="commonObject">reference record passed in.</param>
        /// <returns>BtrStatus code that indicates if data was returned properly.</returns>
        public BtrStatus StepNext(ref ClsDec commonObject)  {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref ClsDec commonObject)  {

            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        // Common get helpers

        private ClsDec GetRecordData() {
        
            var retVal = new ClsDec();
            retVal.tRecBuffer = this._datFile.Record.ValueRaw;
            return retVal;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ClsDec commonObject, short keyNumber = 0) {

            // The caller's buffer is loaded into the engine first, because the key-based reads
            // take their search value from it.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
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
                // The step operations read in stored order and ignore keyNumber.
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
            
            if (this._btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else {
                // On any failure the passed object is cleared. The caller therefore loses the
                // search key it supplied and must set it again before retrying.
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Deletes the common object specified.  Returns true on success, false if not.
        /// </summary>
        /// <param name="commonObject">The Common object to find and delete.</param>
        /// <param name="keyNumber">Key number to find record in.</param>
        /// <returns></returns>
        public bool Delete(ClsDec commonObject, short keyNumber = 0)  {
            // Because ClsDec is passed by reference value, a miss here clears the caller's object
            // through tClearRec even though this parameter is not ref.
            if (this.Exists(ref commonObject, keyNumber)  == true) {
                // Must getequal/get first so that the engine will
                // have the record loaded.  This is required to delete
                // the record later.
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.NoError) {
                    return true;
                }
                else {
                    return false;
                }
            }
            else {
                return false; // Required to return true or false because we may or
                // may not have found the record and can't tell from the ref record
                // or a return btrStatus.
            }
        }

        public BtrStatus Insert(ref ClsDec commonObject)  {

            // On success the buffer is copied back, so the caller sees the record as the engine
            // stored it.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.NoError)  {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        public bool InsertOrUpdate(ClsDec commonObject, short keyNumber = 0)  {

            // The copy is taken before Exists runs, because Exists overwrites commonObject with
            // the stored record on a hit and clears it on a miss. Only this copy still holds the
            // caller's values for the Update or Insert below.
            var updateObj = new ClsDec();
            updateObj.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))  {
                // Update rewrites the record that Exists has just positioned on, so the found
                // record gets the caller's values.
                return (this.Update(ref updateObj) == BtrStatus.NoError);
            }
            else {
                return (this.Insert(ref updateObj) == BtrStatus.NoError);
            }
        }

        public BtrStatus SaveAndLockMulti(ClsDec commonObject, short keyNumber = 0) {

            return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }
        
        public BtrStatus SaveAndLockSingle(ClsDec commonObject, short keyNumber = 0) {

            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(ref ClsDec commonObject)  {

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes to the record at the current position, so a successful read of the
            // target record must come first.
            this._btrStatus = this._datFile.UpdateRecord(-1);

            if (this._btrStatus == BtrStatus.NoError)  {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;            
        }

        private BtrStatus Save(ClsDec commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {
            // A lockType of -1 means save without locking. Only LockSingle and LockMulti are
            // accepted otherwise.
            if ((int)lockType != -1
                && lockType != BtrOpCode.LockSingle
                && lockType != BtrOpCode.LockMulti) {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // This branch depends on the status left by whatever operation ran last on this
            // instance. A successful earlier read means the record is updated in place. Any other
            // status, including one from an unrelated failure, leads to an insert.
            if (this._btrStatus == BtrStatus.NoError) {
                // The last operation succeeded, so a corresponding
                // record is taken to exist in this table.  Update.
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else {
                // Either no record, or record not found, 
                // insert and return actual result of insert.
                this._btrStatus = this._datFile.InsertRecord();

                // Locking happens only after a new insert. The update path returns without taking
                // a lock.
                if (this._btrStatus == BtrStatus.NoError) {
                    switch (lockType) {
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


        public bool LockMultiRecord(ref ClsDec commonObject, short keyNumber) {

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The engine buffer is copied back whatever the status, so a failed lock can still
            // change commonObject.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException. Any other failure is reported
            // only through the false return value.
            if (this.RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.NoError);
        }

        public bool LockSingleRecord(ref ClsDec commonObject, short keyNumber) {

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException. Any other failure is reported
            // only through the false return value.
            if (this.RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.NoError);
        }
    }

}
