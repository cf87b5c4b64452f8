using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
    public class PatientNDALC : _BaseDALC {
        #region Constructors
        public PatientNDALC() {
        }

        public PatientNDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, string systemId = " ") {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Ok fails construction. A missing file gives
            // FileNotFoundException, and every other status gives IOException naming the status.
            switch (this._btrStatus) {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, this._btrStatus.ToString()));
            }
        }
        #endregion

        #region File Open Functions
        /// <summary>
        /// The resulting status is also kept in _btrStatus, which later Save calls read.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            // The fixed numbers are handed unchanged to the base overload together with the
            // caller's settings.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 26, 34, 38, -1, 45, 53, 57, 64);
            return _btrStatus;
        }
        #endregion

        #region Btrieve Get WITHOUT Locking Methods

        /// <summary>
        /// Retrieve the record where keyNumber matches.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref PatientN commonObject, Int16 keyNumber = 0) {
            // The commonObject is passed by ref and is overwritten with the found record or
            // cleared on a miss.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the record where keyNumber matches.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(ref PatientN commonObject, Int16 keyNumber = 0) {
            // Only Ok counts as found. Every other status, including errors, gives false.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Retrieve the record where keyNumber matches.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref PatientN commonObject, Int16 keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the first record in the data file based on the supplied keynumber.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref PatientN commonObject, Int16 keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the record where keyNumber is greater than the value in the specified CommonObject.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref PatientN commonObject, Int16 keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the record where keyNumber is greater than OR equal to the value in the specified CommonObject.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref PatientN commonObject, Int16 keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the last record in the data file with the specified keynumber.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GetLast(ref PatientN commonObject, Int16 keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the record where keyNumber is less than the value in the specified CommonObject.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLess(ref PatientN commonObject, Int16 keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the record where keyNumber is less than OR equal to the value in the specified CommonObject.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref PatientN commonObject, Int16 keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the collection of object which associated with a specific key field.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is used to start the reocrd retrieval and must be fully populated.
        /// </remarks>
        public List<PatientN> GetList(PatientN commonObject, Int16 keyNumber) {
            // Keys above 0 pass this check and only throw once a record has been read. If nothing
            // is found at or above the start, an empty list comes back without an exception.
            if (keyNumber < -1)
            { throw new ArgumentOutOfRangeException("keyNumber"); }

            var retVal = new List<PatientN>();
            var isMatched = true;

            // -1 -- Get's all first AND get's all nexts, no match is necessary.
            if (keyNumber == -1)
            {
                // Set the DataRecord = NULL and get the first.
                this._btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Confirm required field
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                // Copy the passed in commonObject to the datfile record.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Get the first MATCH from the commonObject.
                this._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Retrieve Loop
            while ((this._btrStatus == BtrStatus.Ok)
                && (isMatched == true))
            {
                using (PatientN dummyObject = new PatientN())
                {
                    dummyObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // -1 -- There is no MATCH Required.
                    // 0 -- Match on Patient Number / NarrType
                    // Other -- Standard Key Unsupported

                    switch (keyNumber)
                    {
                        case -1 :
                            // No match required, add the record.
                            retVal.Add(GetRecordData());

                            break;
                        case 0:
                            // Matching is trimmed and case-insensitive. The loop ends at the first
                            // record of another patient, so only the records that follow the
                            // starting position in key 0 order are collected.
                            if (dummyObject.PatientNum.Trim().ToUpper() == commonObject.PatientNum.Trim().ToUpper()) {

                                // A blank NarrType lists every narrative type for the patient. A
                                // non-blank one stops the list at the first record whose type
                                // differs, so records of other types that follow are never
                                // reached.
                                if (dummyObject.NarrType.Trim().ToUpper() != commonObject.NarrType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.NarrType.Trim())) {
                                    // (for PCR) if the NarrType of this record doesn't match, stop the retrieval.
                                    isMatched = false;
                                }
                                else {
                                    retVal.Add(GetRecordData());
                                }
                            }
                            else {
                                // The matched failed at this key, exit out of the loop.
                                isMatched = false;
                            }
                            break;
                        default :
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get Next Record (See notes above about parameter to GetNext)
                if (keyNumber == -1) { this._btrStatus = _datFile.GetNext(0); }
                else { this._btrStatus = _datFile.GetNext(keyNumber); }

            } // End of main retrieve loop

            return retVal;
        }

        /// <summary>
        /// Retrieve the next record in sequence.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetNext(ref PatientN commonObject, Int16 keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the previous record in sequence.
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref PatientN commonObject, Int16 keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the record at the bookmark
        /// </summary>
        /// <remarks>
        /// The 'commonObject' passed in is updated to reflect the results of this operation.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref PatientN commonObject) {
            // No bookmark means no read. The caller's object is left untouched and
            // BookmarkNotReady is reported.
            if (_datFile.BookmarkIsSet) {
                // The buffer is not copied in here. The position comes only from the stored
                // bookmark and its key.
                this._btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else { commonObject.tClearRec(); }

                return this._btrStatus;
            }
            else {
                this._btrStatus = BtrStatus.BookmarkNotReady;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Step operations walk records in stored order rather than by key, so no key number is
        /// taken.
        /// </summary>
        public BtrStatus StepFirst(ref PatientN commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref PatientN commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref PatientN commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref PatientN commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns the current record in the DatRecord as a PatientN.
        /// </summary>
        private PatientN GetRecordData() {

            PatientN retval = new PatientN();
            retval.tRecBuffer = _datFile.Record.ValueRaw;
            return retval;
        }

        #endregion
        #region Helper Methods

        /// <summary>
        /// Executes the specified Btrieve Get Operation operation typed with the specified BtrOpCode.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PatientN commonObject, Int16 keyNumber = 0) {
            // Copying the caller's buffer first gives the engine the key value to search from. On
            // any status other than Ok the caller's object is cleared, so the key it held is lost
            // on a miss.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
                case BtrOpCode.GetEqual:
                    this._btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    this._btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    this._btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    this._btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    this._btrStatus = _datFile.StepPrevious();
                    break;
                // An unlisted opcode leaves _btrStatus as the previous call set it. The copy or
                // clear below then follows that older status.
                default:
                    // Unhandled operation typed requeste, no change in status code.
                    break;
            }

            if (this._btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else { commonObject.tClearRec(); }

            return this._btrStatus;
        }
        #endregion

        #region Btrieve Edits WITHOUT Locking Methods

        /// <summary>
        /// Deletes the specified Data Record
        /// </summary>
        /// <remarks>
        /// The record location should defined with the specified key number using the passed 'commonObject'.
        /// </remarks>
        public bool Delete(PatientN commonObject, Int16 keyNumber = 0) {
            // DeleteLast acts on the record made current by this Exists call. A miss deletes
            // nothing and returns false.
            if (Exists(ref commonObject, keyNumber)) {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Ok) { return true; }
                else { return false; }
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Inserts the passed 'commonObject' into the associated Data File.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Insert(ref PatientN commonObject) {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.InsertRecord();
            // On failure the caller's object keeps its own data rather than being cleared. On
            // success it takes the record as stored.
            if (this._btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return this._btrStatus;
        }

        /// <summary>
        /// Determines if record exists with specified key (and in commonObject).  If it does exist, then performs an update - otherwise performs an Insert.
        /// </summary>
        public bool InsertOrUpdate(PatientN commonObject, Int16 keyNumber = 0) {

            // Copy to a temporary common object.
            PatientN tempCommonObject = new PatientN();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // Update works on the record Exists has just made current. The two calls must stay in
            // this order with no other file operation between them.
            if (Exists(ref commonObject, keyNumber)) { return (Update(ref tempCommonObject) == BtrStatus.Ok) ? true : false; }
            else { return (Insert(ref tempCommonObject) == BtrStatus.Ok) ? true : false; }
        }

        public BtrStatus SaveAndLockMulti(PatientN commonObject, Int16 keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.Insert_LockMulti);
        }

        public BtrStatus SaveAndLockSingle(PatientN commonObject, Int16 keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.Insert_LockSingle);
        }

        /// <summary>
        /// Updates the current Data Record with the data in the passed 'commonObject'
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Update(ref PatientN commonObject) {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes over the record the file is currently positioned on, so a successful get
            // on this instance must come first.
            this._btrStatus = _datFile.UpdateRecord(-1);
            // Same rule as Insert: the object is refreshed only when the update succeeds.
            if (this._btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return this._btrStatus;
        }
        #endregion
        #region Btrieve Edits WITH Locking Methods
        /// <summary>
        /// Try to update, if it doesn't exist, insert, obtaining a lock first.
        /// </summary>
        private BtrStatus Save(PatientN commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {

            // -1 stands for "no lock". Any other opcode besides the two insert-lock codes is
            // refused.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.Insert_LockSingle && lockType != BtrOpCode.Insert_LockMulti) { throw new ArgumentOutOfRangeException("lockType"); }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the previous call
            // on this instance. A lookup that ended in Ok leads to an update; any other last
            // status leads to an insert.
            if (this._btrStatus == BtrStatus.Ok) {
                this._btrStatus = _datFile.UpdateRecord(-1);
            }
            else {
                this._btrStatus = _datFile.InsertRecord();

                // A lock is only taken after a successful insert, never after an update. Because
                // the lock call overwrites _btrStatus, the status returned is the lock's, not the
                // insert's.
                if (this._btrStatus == BtrStatus.Ok) {
                    switch (lockType) {
                        case BtrOpCode.Insert_LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Insert_LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Obtains a lock against a specified Data Record which using the index specified with keyNumber.
        /// </summary>
        /// <remarks>
        /// The record location should defined with the specified key number using the passed 'commonObject'.
        ///
        /// If the defined record is locked or in use, then a RecordLockedException will be thrown.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockMultiRecord(ref PatientN commonObject, Int16 keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is written back whatever the status, unlike the get helpers, which clear
            // it on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is tested after the buffer has been copied back, so the object holds
            // whatever the engine returned even when this throws. Other failures return false
            // instead of throwing.
            if (this.RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (this._btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Obtains a lock against a specified Data Record which using the index specified with keyNumber.
        /// </summary>
        /// <remarks>
        /// The record location should defined with the specified key number using the passed 'commonObject'.
        /// </remarks>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockSingleRecord(ref PatientN commonObject, Int16 keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi lock: a record or file in use throws, and any other failure
            // returns false.
            if (this.RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (this._btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
