using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    /// Data Access Layer Component for the Payment History Table DAT file.
    /// Opens, closes and manipulates the record(s) in or from the DAT file 
    /// </summary>
    public class PayHistDALC : _BaseDALC {

        /// <summary>
        /// Default Parameterless Constructor
        /// </summary>
        public PayHistDALC() { }

        /// <summary>
        /// Constructor to automatically open the DAT file as the specified Access Mode.
        /// If the file could not be opened, an Exception will be thrown.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to associate this component with for data access</param>
        /// <param name="userId">[Optional] The id of the user associated with the transactions [Default = " "]</param>
        /// <param name="enableTimestamp">[Optional] Flag to enable or disable timestamping for the data file being accessed [Default = true]</param>
        /// <param name="accessMode">[Optional] Sets the accessing mode [Default = Unknown]</param>
        /// <param name="cacheTimeout">[Optional] Value to specify Cache Timeout [Default = -1]</param>
        /// <param name="systemId">[Optional] The id of the system associated with the transactions [Default = " "]</param>
        public PayHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // An open failure never leaves a half-built component. A missing file becomes
            // FileNotFoundException, and any other non-success becomes IOException carrying the
            // status.
            switch (_btrStatus) {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
            }
        }

        /// <summary>
        /// Opens the DAT file.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to associate this component with for data access</param>
        /// <param name="accessMode">[Optional] Sets the accessing mode [Default = Unknown]</param>
        /// <param name="cacheTimeout">[Optional] Value to specify Cache Timeout [Default = -1]</param>
        /// <param name="enableTimestamp">[Optional] Flag to enable or disable timestamping for the data file being accessed [Default = true]</param>
        /// <param name="userId">[Optional] The id of the user associated with the transactions [Default = " "]</param>
        /// <param name="systemId">[Optional] The id of the system associated with the transactions [Default = " "]</param>
        /// <returns>Returns the Btrieve status code</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            // The extra values are passed unchanged to the base OpenFile overload. The status is
            // kept so later calls and the constructor can inspect it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                     136,
                                     144,
                                     148,
                                     -1,
                                     155,
                                     163,
                                     167,
                                     -1);

            return _btrStatus;
        }

        /// <summary>
        /// Standard Test Exists via Get Equal method - sets Btrieve Status Code
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>True if the record exists in the DAT file</returns>
        public bool Exists(ref PayHist commonObject, short keyNumber = 0) {
            // Exists is the same lookup as Get, so a miss also clears commonObject.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Standard Get Method - sets Btrieve Status Code
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>True if the record was found in the DAT file</returns>
        public bool Get(ref PayHist commonObject, short keyNumber = 0) {
            // Any status other than Success, not only "not found", yields false. _btrStatus holds
            // the exact code.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// GetEqual operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the GetEqual operation</returns>
        public BtrStatus GetEqual(ref PayHist commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetFirst operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the GetFirst operation</returns>
        public BtrStatus GetFirst(ref PayHist commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetGreater operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the GetGreater operation</returns>
        public BtrStatus GetGreater(ref PayHist commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetGreaterOrEqual operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the GetGreaterOrEqual operation</returns>
        public BtrStatus GetGreaterOrEqual(ref PayHist commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetLast operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the GetLast operation</returns>
        public BtrStatus GetLast(ref PayHist commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetLess operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the GetLess operation</returns>
        public BtrStatus GetLess(ref PayHist commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetLessOrEqual operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the GetLessOrEqual operation</returns>
        public BtrStatus GetLessOrEqual(ref PayHist commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Enumerated list of PayHist objects if any exist for the given key
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records (may be null for key -1)</param>
        /// <param name="keyNumber">The Key number to use for lookup (-1 acceptable)</param>
        /// <returns>Enumerated list of PayHist objects</returns>
        public List<PayHist> GetList(PayHist commonObject, short keyNumber) {
            // -1 means no key. Keys above 3 are only rejected once a record is found, so an empty
            // file or a miss returns an empty list without throwing.
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            
            List<PayHist> objList = new List<PayHist>();
            bool takeEm = true;

            // With -1 the whole file is listed from the first record, and commonObject is never
            // read, so it may be null here only.
            if(keyNumber == -1) {
                _btrStatus = _datFile.GetFirst();
            } else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }

                // Seeding the buffer with the caller's key values makes GetGreaterOrEqual start at
                // the first record whose key is at or above them. Matching records sit next to
                // each other in key order, so the walk stops at the first one that differs.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while(_btrStatus == BtrStatus.Success && takeEm) {
                // tmpObj only exposes the fields of the current record for comparison. The list
                // entry itself comes from GetRecordData.
                using(PayHist tmpObj = new PayHist()) {
                    tmpObj.tRecBuffer = _datFile.Record.ValueRaw;

                    switch(keyNumber) {
                        case -1:
                            objList.Add(GetRecordData());
                            break;
                        case 0: //by payment ID
                            // Comparisons ignore surrounding blanks and letter case, so " ab"
                            // matches "AB".
                            if(tmpObj.PayId.Trim().ToUpper() == commonObject.PayId.Trim().ToUpper()) {
                                objList.Add(GetRecordData());
                            } else { takeEm = false; }
                            break;
                        case 1: //by payment code
                            if (tmpObj.PayCode.Trim().ToUpper() == commonObject.PayCode.Trim().ToUpper()) {
                                // Casenum only narrows the match when the caller gave a non-blank
                                // one. A differing Casenum ends the walk rather than skipping the
                                // record.
                                if ((tmpObj.Casenum.Trim().ToUpper() != commonObject.Casenum.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Casenum.Trim()))) { takeEm = false; } else {
                                    objList.Add(GetRecordData());
                                }
                            } else { takeEm = false; }
                            break;
                        case 2: //by status date
                            if (tmpObj.StatusDate.Trim().ToUpper() == commonObject.StatusDate.Trim().ToUpper()) {
                                objList.Add(GetRecordData());
                            } else { takeEm = false; }
                            break;
                        case 3: //by last notice
                            if (tmpObj.LastNotice.Trim().ToUpper() == commonObject.LastNotice.Trim().ToUpper()) {
                                // LastNoticeDate narrows the match the same way as Casenum does
                                // for key 1. It applies only when it is non-blank, and a mismatch
                                // ends the walk.
                                if ((tmpObj.LastNoticeDate.Trim().ToUpper() != commonObject.LastNoticeDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.LastNoticeDate.Trim()))) { takeEm = false; } else {
                                    objList.Add(GetRecordData());
                                }
                            } else { takeEm = false; }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The advance must use the same path as the first fetch. Keyless GetNext follows
                // GetFirst, and keyed GetNext follows the same key as GetGreaterOrEqual.
                if(keyNumber == -1) {
                    _btrStatus = _datFile.GetNext();
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return objList;
        }

        /// <summary>
        /// GetNext operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the GetNext operation</returns>
        public BtrStatus GetNext(ref PayHist commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetPrevious operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the GetPrevious operation</returns>
        public BtrStatus GetPrevious(ref PayHist commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GotoBookmark operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <returns>Btrieve result status code from the GotoBookmark operation</returns>
        public BtrStatus GoToBookMark(ref PayHist commonObject) {
            // With no bookmark set, this reports ProgramError without touching the file or
            // commonObject.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    // A failed jump clears the caller's record, the same as the get operations do.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            } else {
                _btrStatus = BtrStatus.ProgramError;
                return _btrStatus;
            }

        }

        /// <summary>
        /// StepFirst operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <returns>Btrieve result status code from the StepFirst operation</returns>
        public BtrStatus StepFirst(ref PayHist commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// StepLast operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <returns>Btrieve result status code from the StepLast operation</returns>
        public BtrStatus StepLast(ref PayHist commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// StepNext operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <returns>Btrieve result status code from the StepNext operation</returns>
        public BtrStatus StepNext(ref PayHist commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// StepPrevious operation encapsulated
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <returns>Btrieve result status code from the StepPrevious operation</returns>
        public BtrStatus StepPrevious(ref PayHist commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps record data in an encapsulated common object for portability
        /// </summary>
        /// <returns>The newly constructed encapsulated common record object</returns>
        private PayHist GetRecordData() {
            PayHist newPayHist = new PayHist();
            newPayHist.tRecBuffer = _datFile.Record.ValueRaw;
            return newPayHist;
        }
        
        /// <summary>
        /// Executes a Btrieve Get operation given the common object and operation to perform
        /// </summary>
        /// <param name="operation">The Btrieve operation to perform</param>
        /// <param name="commonObject">The commonObject that is being used to reference this PayHist table</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Returns the result of the Get operation as a Btrieve status code</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PayHist commonObject, short keyNumber = 0) {
            // Keyed gets read their search values from the record buffer, so the caller's buffer
            // must be loaded before the operation.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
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
                // Step operations move in physical record order and ignore keyNumber.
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
            }

            // On a miss the caller's object is cleared, not left with its search values. Callers
            // that need those values must copy them before the call.
            if (_btrStatus == BtrStatus.Success) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #region A Little Write Access Never Hurt Nobody

        /// <summary>
        /// Deletes a record via the wrapped common object
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>True if the record could be deleted</returns>
        public bool Delete(PayHist commonObject, short keyNumber = 0) {
            // The lookup positions the file on the matching record before DeleteLast runs. A miss
            // returns false without deleting anything.
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success) {
                    return true;
                }
                return false;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Inserts a record via the wrapped common object (record needs to have been cleared (ClearRecord or tClearRec)
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <returns>Btrieve result status code from the Insert operation</returns>
        public BtrStatus Insert(ref PayHist commonObject) {
            // Insert writes whatever fields the buffer holds, which is why the record should start
            // cleared.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so the caller holds the record as it
            // stands after the write. On failure commonObject keeps what was sent.
            if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record depending on the record's existence via the wrapped common object - does not affect the status code
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>True if the insert or update could be performed</returns>
        public bool InsertOrUpdate(PayHist commonObject, short keyNumber = 0) {
            // The copy is taken first because Exists clears commonObject when no record matches.
            // Without it, the insert would write an empty record.
            PayHist tmpObject = new PayHist();
            tmpObject.tRecBuffer = commonObject.tRecBuffer;
            // A hit leaves the file positioned on the existing record, which the update below
            // needs.
            if (Exists(ref commonObject, keyNumber)) {
                return (Update(ref tmpObject) == BtrStatus.Success);
            } else {
                return (Insert(ref tmpObject) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Saves and locks a record via the wrapped common object (no lock if record could not be created)
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the Save operation</returns>
        public BtrStatus SaveAndLockMulti(PayHist commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Saves and locks a record via the wrapped common object (no lock if record could not be created)
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>Btrieve result status code from the Save operation</returns>
        public BtrStatus SaveAndLockSingle(PayHist commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// Updates a record via the wrapped common object
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <returns>Btrieve result status code from the Update operation</returns>
        public BtrStatus Update(ref PayHist commonObject) {
            // The update applies to the record the file is currently positioned on, which a prior
            // get must have set.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }

        /// <summary>
        /// Saves (Save || Insert) a record via the wrapped common object depending on existence of the record and lock state
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <param name="lockType">[Optional] Sets the Record Locking method to employ for the save if necessary [Default = none]</param>
        /// <returns>Btrieve result status code from the Save operation</returns>
        private BtrStatus Save(PayHist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {
            // Only None, SingleLock and MultiLock are accepted. Any other opcode throws before the
            // file is touched.
            if(lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the last operation
            // on this component, not on a fresh lookup. A successful Get or Exists on the same
            // record must come right before this call, or a new record is inserted.
            if (_btrStatus == BtrStatus.Success) {
                _btrStatus = _datFile.UpdateRecord();
            } else {
                // A lock is only taken after a fresh insert. The update path never locks, whatever
                // lockType says.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success) {
                    switch (lockType) {
                        case BtrOpCode.SingleLock:
                            // The lock call overwrites _btrStatus, so after an insert with a lock
                            // the status returned is the lock's, not the insert's. A
                            // RecordLockedException from the lock leaves this method uncaught.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        //default - nada
                    }
                }
            }
            return _btrStatus;
        }

        #endregion
        #region Record Locking

        /// <summary>
        /// Locks a record via the wrapped common object
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>True if the record could be locked</returns>
        public bool LockMultiRecord(ref PayHist commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so a failed lock does not clear the
            // caller's object.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record or file already in use throws RecordLockedException instead of returning
            // false. Any other failure returns false.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            } else {
                return _btrStatus == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Locks a record via the wrapped common object
        /// </summary>
        /// <param name="commonObject">The PayHist Common Object that manages the fields and records</param>
        /// <param name="keyNumber">[Optional] The Key number to use for lookup [Default = 0]</param>
        /// <returns>True if the record could be locked</returns>
        public bool LockSingleRecord(ref PayHist commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same contract as LockMultiRecord: in-use throws, other failures return false.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            } else {
                return _btrStatus == BtrStatus.Success;
            }
        }

        #endregion
    }
}
