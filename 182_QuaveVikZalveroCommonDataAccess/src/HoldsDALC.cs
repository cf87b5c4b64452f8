/*
 * Reads and writes Holds records in a DAT file through the inherited _datFile and reports each
 * outcome as a BtrStatus, which is also kept in _btrStatus. Single-record methods share one
 * pattern: copy the Holds object's tRecBuffer into _datFile.Record, run the operation, then copy
 * the resulting record back into the object, or clear the object after a failed read. GetList
 * moves from a start position and collects records whose key field matches into new Holds objects.
 * Save branches on the status left by whatever operation ran before it, so the order of calls
 * decides whether it updates or inserts.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class HoldsDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Opens nothing; the caller must call OpenFile before using any record method.
        /// </summary>
        public HoldsDALC() { }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// instance has an open file.
        /// </summary>
        public HoldsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
           this.OpenFile(datFileName, accessMode, cacheTimeout,enableTimestamp,userId,systemId);
           // A missing file gets FileNotFoundException; any other non-Ok status gets an
           // IOException whose message includes the status.
           switch (this._btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    {throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);}
                default:
                    { throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'"); }
            }
        }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Forwards the caller's settings to the base OpenFile along with eight fixed integer
        /// arguments for this class, two of them -1.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true , string userId = " ", string systemId = " ")
        {
            this._btrStatus = this.OpenFile(datFileName, accessMode,cacheTimeout,enableTimestamp,userId,systemId,
                                            236, 
                                            244, 
                                            16, 
                                            -1, 
                                            228, 
                                            248, 
                                            212, 
                                            -1
                                            );
            // The result is both stored in _btrStatus and returned, so later status checks such as
            // the one in Save see the open result.
            return this._btrStatus;
        }

        /// <summary>
        /// Same lookup as Get. On success the caller's object is overwritten with the stored
        /// record, and on failure it is cleared.
        /// </summary>
        public bool Exists(ref Holds commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Holds commonObject, short keyNumber = 0)
        {
            // Any status other than Ok, including a not-found result, gives false; the status
            // itself stays in _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref Holds commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Holds commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Holds commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Holds commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Holds commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Holds commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Holds commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every record when keyNumber is -1. Otherwise it returns the run of records whose
        /// key field equals commonObject's, compared trimmed and case-insensitively, so " ab"
        /// matches "AB".
        /// </summary>
        public List<Holds> GetList(Holds commonObject, short keyNumber)
        {
            #region Parameter Checks
            // -1 is the only accepted negative value; -2 and below throw before the file is
            // touched.
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }
            #endregion Parameter Checks

            var commonObjectRecords = new List<Holds>();
            var includeRecord = true;
            if (keyNumber == -1)
            {
                // The full scan is ordered by key 0, and commonObject is not used or checked on
                // this path, so it may be null.
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                #region Parameter Checks
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }
                #endregion Parameter Checks

                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The scan starts at the first record whose key is greater than or equal to the
                // search value, then keeps going while the key field still matches.
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber); //GetGreaterOrEqual() is used to handle situations where duplicates are in the index.
            }

            // The loop ends at the first status other than Ok, such as the end of the file, or at
            // the first non-matching record, so an empty result is returned without error.
            while (this._btrStatus == BtrStatus.Ok && includeRecord)
            {
                #region Filter Code
                // Holds is disposable. This temporary copy exists only to read the current
                // record's key fields for comparison.
                using (var filterCommonObject = new Holds())
                {
                    filterCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            // GetRecordData makes a new Holds object for each record, so the list
                            // entries don't share state with each other.
                            commonObjectRecords.Add(GetRecordData());
                            break;
                        case 0: //Hold Number
                            if (filterCommonObject.HoldNum.Trim().ToUpper() == commonObject.HoldNum.Trim().ToUpper())
                            {
                                commonObjectRecords.Add(GetRecordData());
                            }
                            else
                            {
                                includeRecord = false;
                            }
                            break;
                        case 1: //SSN
                            if (filterCommonObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                commonObjectRecords.Add(GetRecordData());
                            }
                            else
                            {
                                includeRecord = false;
                            }
                            break;


                        default: //No valid key number specified
                            // This check runs only after a record has been read. An unsupported
                            // keyNumber above 1 with no record found returns an empty list instead
                            // of throwing.
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                #endregion Filter Code
                // Advances along the same key used to position the scan; the full scan stays on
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
            return commonObjectRecords;
        }

        public BtrStatus GetNext(ref Holds commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Holds commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to a previously set bookmark using the key stored with it.
        /// </summary>
        public BtrStatus GoToBookMark(ref Holds commonObject)
        {
            if (this._datFile.BookmarkIsSet == true)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the object the same way a failed read does.
                    commonObject.tClearRec();
                }
            }
            else
            {
                // With no bookmark set, nothing is read and commonObject is left untouched.
                this._btrStatus = BtrStatus.PositionError;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// The Step methods ignore keys and always pass 0, which ExecuteBtrieveGetOperation does
        /// not use for step operations.
        /// </summary>
        public BtrStatus StepFirst(ref Holds commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Holds commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Holds commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Holds commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Wraps the current record buffer in a new Holds object for GetList.
        /// </summary>
        private Holds GetRecordData()
        {
            var tmp2 = new Holds();
            tmp2.tRecBuffer = this._datFile.Record.ValueRaw; 
            return tmp2;
        }

        /// <summary>
        /// Central read routine behind every Get and Step wrapper.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Holds commonObject, short keyNumber = 0)
        {
            // The caller's field values are placed in the record first, so the operation starts
            // from them.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An operation code with no case here leaves _btrStatus as it was and still takes the
            // copy-back or clear branch below.
            switch (operation)
            {
                case BtrOpCode.GetEqual: //5
                    this._btrStatus = this._datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: //12
                    this._btrStatus = this._datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: //8
                    this._btrStatus = this._datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: //9
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: //13
                    this._btrStatus = this._datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: //10
                    this._btrStatus = this._datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: //11
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: //6
                    this._btrStatus = this._datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: //7
                    this._btrStatus = this._datFile.GetPrevious(keyNumber); break;
                case BtrOpCode.StepFirst: //33
                    this._btrStatus = this._datFile.StepFirst(); break;
                case BtrOpCode.StepLast: //34
                    this._btrStatus = this._datFile.StepLast(); break;
                case BtrOpCode.StepNext: //24
                    this._btrStatus = this._datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: //35
                    this._btrStatus = this._datFile.StepPrevious(); break;
            }
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // Clearing on failure ensures the caller never keeps data from an earlier read
                // after a failed one.
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }
        #endregion Private Methods

        #region Change Methods
        /// <summary>
        /// Runs a GetEqual through Exists and then calls DeleteLast only if that lookup succeeded.
        /// A missing record gives false with no delete attempt.
        /// </summary>
        public bool Delete(Holds commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = DeleteLast();
                return (this._btrStatus == BtrStatus.Ok) ? true : false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike a failed read, a failed insert leaves the caller's object unchanged; its buffer
        /// is refreshed only on Ok.
        /// </summary>
        public BtrStatus Insert(ref Holds commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        public bool InsertOrUpdate(Holds commonObject, short keyNumber = 0)
        {
            // A copy is taken before Exists, because Exists replaces or clears commonObject's
            // buffer. The copy keeps the caller's values for the write.
            var localCommonObject = new Holds();
            localCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // If the lookup finds a record, the copy is written with Update, which runs right
            // after that lookup; if not, the copy is inserted.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref localCommonObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref localCommonObject) == BtrStatus.Ok);
            }
        }

        public BtrStatus SaveAndLockMulti(Holds commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualMutliple);
        }

        public BtrStatus SaveAndLockSingle(Holds commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualWithLock);
        }

        public BtrStatus Update(ref Holds commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Passes -1 to UpdateRecord. As with Insert, the caller's buffer is refreshed only
            // when the status is Ok.
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        private BtrStatus Save(Holds commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            #region Parameter Checks
            // Only None and the two lock codes are accepted; any other operation code throws.
            if ((lockType != BtrOpCode.None) &&
                (lockType != BtrOpCode.GetEqualWithLock) &&
                (lockType != BtrOpCode.GetEqualMutliple)
                )
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }
            #endregion Parameter Checks

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The branch depends on _btrStatus from the previous call. After a successful read the
            // record is updated; after anything else it is inserted.
            if (this._btrStatus == BtrStatus.Ok)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    // A lock is requested only after a successful insert; the update branch never
                    // locks.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualWithLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualMutliple:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return this._btrStatus;
        }
        #endregion Change Methods

        #region Lock Methods

        /// <summary>
        /// The record buffer is copied back whatever the status, unlike the read methods, which
        /// clear on failure.
        /// </summary>
        public bool LockMultiRecord(ref Holds commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // When the inherited RecordWasLocked is set, this throws instead of returning false,
            // so callers must handle RecordLockedException.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (this._btrStatus == BtrStatus.Ok);
        }

        
        /// <summary>
        /// Same flow as LockMultiRecord, but through the single-record lock. It returns true only
        /// when the status is Ok.
        /// </summary>
        public bool LockSingleRecord(ref Holds commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (this._btrStatus == BtrStatus.Ok);
        }

        #endregion Lock Methods

    }

}
