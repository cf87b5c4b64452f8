/*
 * Gives typed access to GeoAl records held in a Btrieve-style DAT file, through the _datFile and
 * _btrStatus members inherited from _BaseDALC. Each single-record call copies the caller's GeoAl
 * buffer into _datFile.Record and runs one file operation. Reads then copy the resulting record
 * back, or clear the object on failure. GetList positions once and walks forward while records
 * keep matching the search fields of the chosen key. _btrStatus is shared state that each
 * operation overwrites, and Save, Delete and InsertOrUpdate depend on the status and position left
 * by the call just before them.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for GeoAl records. One instance wraps one open file, so its cursor position and
    /// last status are shared by every call made on it.
    /// </summary>
    public class GeoAlDALC: _BaseDALC
    {
        #region Constructors and Destructors

        /// <summary>
        /// Leaves the file unopened; OpenFile must be called before any get or write member,
        /// because they all use _datFile.
        /// </summary>
        public GeoAlDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than Ok into an exception, so a
        /// constructed instance is always usable. The default userId and systemId are a single
        /// space, not an empty string.
        /// </summary>
        public GeoAlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound gets its own exception type carrying the file name. Every other failure
            // status becomes a general IOException that shows the status text.
            switch (_btrStatus)
            {
                case BtrStatus.Ok: break;
                case BtrStatus.FileNotFound:
                    {
                        throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        }

        #endregion 

        #region BaseDALC Overrides

        /// <summary>
        /// Reopens or opens the file with the same defaults as the constructor. Unlike the
        /// constructor, it reports failure only through the returned status and does not throw.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed integer arguments are passed unchanged to the base OpenFile for this
            // record type. The status is kept in _btrStatus, so later calls such as Save see the
            // outcome of the open.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 88, 96, 100, 85, 63, 71, 75, 82);
            return _btrStatus;
        }

        #endregion

        #region Get Operations

        #region General Access

        /// <summary>
        /// Same lookup as Get. Through the ref argument, the caller's object is overwritten with
        /// the stored record when it is found and cleared when it is not.
        /// </summary>
        public bool Exists(ref GeoAl commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reduces GetEqual to a bool. Any non-Ok status, including a file error, reads as "not
        /// found".
        /// </summary>
        public bool Get(ref GeoAl commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        #endregion

        #region Get Equal

        /// <summary>
        /// Uses the key fields already filled in commonObject as the search value for the index
        /// keyNumber.
        /// </summary>
        public BtrStatus GetEqual(ref GeoAl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Equals, ref commonObject, keyNumber);
        }

        #endregion

        #region Get First

        /// <summary>
        /// Any key values in commonObject are still copied into the record first, but the first
        /// record by index keyNumber is returned regardless of them.
        /// </summary>
        public BtrStatus GetFirst(ref GeoAl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion

        #region Get Greater Than

        /// <summary>
        /// Returns the first record whose key is strictly above the value in commonObject. An exact
        /// match is skipped.
        /// </summary>
        public BtrStatus GetGreater(ref GeoAl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterThan, ref commonObject, keyNumber);
        }

        #endregion

        #region Get Greater Than Or Equal

        public BtrStatus GetGreaterOrEqual(ref GeoAl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterThanOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region Get Last

        /// <summary>
        /// Positions on the final record in the order of index keyNumber.
        /// </summary>
        public BtrStatus GetLast(ref GeoAl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion

        #region Get Less Than

        /// <summary>
        /// Returns the nearest record whose key is strictly below the value in commonObject.
        /// </summary>
        public BtrStatus GetLess(ref GeoAl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessThan, ref commonObject, keyNumber);
        }

        #endregion

        #region Get Less Than Or Equal

        public BtrStatus GetLessOrEqual(ref GeoAl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessThanOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        /// <summary>
        /// Returns every record that matches commonObject on the fields of index keyNumber.
        /// Comparisons trim and upper-case both sides. A keyNumber of -1 returns every record in
        /// file order, and commonObject may then be null. The objects in the list are new instances
        /// for the caller to own. If the first read fails, for example on an empty file, the result
        /// is empty without an exception, even for an unsupported keyNumber.
        /// </summary>
        public List<GeoAl> GetList(GeoAl commonObject, short keyNumber)
        {
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<GeoAl> returnList = new List<GeoAl>();
            bool continueChecking = true;

            // For -1, no key value is needed, so the scan starts at the first record without an
            // index.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // For a real key, the scan starts at the first record whose key is at or after the
                // caller's values. Later records come in key order, so the first non-matching
                // record ends the scan.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // continueChecking is cleared by the first mismatch. One more GetNext still runs after
            // it, because the read comes after the switch.
            while (_btrStatus == BtrStatus.Ok && continueChecking)
            {
                // checkRecord is only a view of the current raw record for comparison. The record
                // added to the list is a separate copy made by GetRecordData.
                using (GeoAl checkRecord = new GeoAl())
                {
                    checkRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        #region All Records

                        case -1:
                            {
                                returnList.Add(GetRecordData());
                                break;
                            }
                        #endregion

                        #region Jurisdiction, Street And Alias

                        // The jurisdiction must always match. Each later field counts only when
                        // the caller's value is non-empty. For example, with Jurisdiction "north"
                        // and every other field blank, all "north" records are returned until the
                        // jurisdiction changes.
                        case 0:
                            {
                                if (checkRecord.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                                {
                                    // A break inside one of these inner blocks leaves the whole
                                    // switch, so the record is not added and the scan stops; it
                                    // does not skip to the next record.
                                    if (checkRecord.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.StreetPreDir.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.StreetPostDir.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.AliasToRealName.Trim().ToUpper() != commonObject.AliasToRealName.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.AliasToRealName.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.AliasToRealSuf.Trim().ToUpper() != commonObject.AliasToRealSuf.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.AliasToRealSuf.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.AliasToRealPreDir.Trim().ToUpper() != commonObject.AliasToRealPreDir.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.AliasToRealPreDir.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.AliasToRealPostDir.Trim().ToUpper() != commonObject.AliasToRealPostDir.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.AliasToRealPostDir.Trim()))
                                    { continueChecking = false; break; }
                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueChecking = false;
                                }
                                break;
                            }
                        #endregion

                        #region Jurisdiction And Alias

                        // Same pattern as key 0, but only jurisdiction and the four alias fields
                        // are tested.
                        case 1:
                            {
                                if (checkRecord.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                                {
                                    if (checkRecord.AliasToRealName.Trim().ToUpper() != commonObject.AliasToRealName.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.AliasToRealName.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.AliasToRealSuf.Trim().ToUpper() != commonObject.AliasToRealSuf.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.AliasToRealSuf.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.AliasToRealPreDir.Trim().ToUpper() != commonObject.AliasToRealPreDir.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.AliasToRealPreDir.Trim()))
                                    { continueChecking = false; break; }

                                    if (checkRecord.AliasToRealPostDir.Trim().ToUpper() != commonObject.AliasToRealPostDir.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.AliasToRealPostDir.Trim()))
                                    { continueChecking = false; break; }
                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueChecking = false;
                                }
                                break;
                            }
                        #endregion

                        #region Modified Timestamp

                        // The modified date must match exactly, even when empty. The time is an
                        // optional narrower filter, so a blank time lists every record of that
                        // date.
                        case 2:
                            {
                                if (checkRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    if (checkRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    { continueChecking = false; break; }

                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueChecking = false;
                                }
                                break;
                            }
                        #endregion

                        #region Jurisdiction And Parsed Street

                        // Jurisdiction is required and ParsedStreetName acts as an optional
                        // filter; a blank parsed name returns the whole jurisdiction.
                        case 3:
                            {
                                if (checkRecord.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                                {
                                    if (checkRecord.ParsedStreetName.Trim().ToUpper() != commonObject.ParsedStreetName.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.ParsedStreetName.Trim()))
                                    { continueChecking = false; break; }

                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueChecking = false;
                                }
                                break;
                            }
                        #endregion

                        #region Street Name

                        // No optional fields here. A blank StreetName matches only records whose
                        // street name trims to empty.
                        case 4:
                            {
                                if (checkRecord.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper())
                                {
                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueChecking = false;
                                }
                                break;
                            }
                        #endregion

                        #region Parsed Street Name

                        case 5:
                            {
                                if (checkRecord.ParsedStreetName.Trim().ToUpper() == commonObject.ParsedStreetName.Trim().ToUpper())
                                {
                                    returnList.Add(GetRecordData());
                                }
                                else
                                {
                                    continueChecking = false;
                                }
                                break;
                            }
                        #endregion

                        #region Invalid Key

                        // Keys above 5 are reached only after a successful first read, so the
                        // error is raised inside the loop rather than up front.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                        #endregion

                    }
                }

                //Move to the next record.
                if (keyNumber == -1)
                {
                    // The no-index walk must use the no-key GetNext so that it continues the order
                    // started by GetFirst().
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        #region GetNext

        /// <summary>
        /// Continues from the position set by a previous get on the same index. The key values in
        /// commonObject are also written into the record buffer first.
        /// </summary>
        public BtrStatus GetNext(ref GeoAl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion

        #region Get Previous

        public BtrStatus GetPrevious(ref GeoAl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion

        /// <summary>
        /// Reads the record saved as the file's bookmark, using the key recorded with it. When no
        /// bookmark is set, the status becomes NotAllowed and commonObject is left untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref GeoAl commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                // Like the other reads, a success fills commonObject and a failure clears it, so
                // stale data is never left in the object.
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.NotAllowed;
            return _btrStatus;
        }

        #region StepFirst

        /// <summary>
        /// The step operations move in physical file order. No index is involved, so they take no
        /// keyNumber.
        /// </summary>
        public BtrStatus StepFirst(ref GeoAl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        #endregion

        #region Step Last

        public BtrStatus StepLast(ref GeoAl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        #endregion

        #region StepNext

        /// <summary>
        /// Continues the physical-order walk begun by StepFirst or StepLast.
        /// </summary>
        public BtrStatus StepNext(ref GeoAl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        #endregion

        #region Step Previous

        public BtrStatus StepPrevious(ref GeoAl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region Common Functions

        /// <summary>
        /// Wraps the current raw record in a new GeoAl so that list entries do not share the scan's
        /// checkRecord object.
        /// </summary>
        private GeoAl GetRecordData()
        {
            GeoAl returnValue = new GeoAl();
            returnValue.tRecBuffer = _datFile.Record.ValueRaw;
            return returnValue;
        }

        /// <summary>
        /// Shared path for every single-record read. It loads the caller's buffer so that key
        /// values reach the file, dispatches the operation, then copies the result back on Ok or
        /// clears the object otherwise. The step operations ignore keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GeoAl commonObject, short keyNumber = 0)
        {
            // Key-based reads take their search value from this buffer, so it must be loaded
            // before the dispatch.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.Equals:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GreaterThan:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GreaterThanOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.LessThan:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.LessThanOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // Clearing on failure means that a caller checking only the object, not the status,
            // sees an empty record rather than the previous one.
            if (_btrStatus == BtrStatus.Ok)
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

        #endregion


        #region Database Write Operations

        #region Delete

        /// <summary>
        /// Deletes the stored record that matches commonObject on index keyNumber. Returns false
        /// both when no match exists and when the delete itself fails. The caller's object is
        /// changed by the lookup in the same way as with Exists.
        /// </summary>
        public bool Delete(GeoAl commonObject, short keyNumber = 0)
        {
            // The GetEqual inside Exists runs immediately before DeleteLast, and no other
            // operation on this file comes between them.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = base.DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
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

        #endregion

        #region Insert

        /// <summary>
        /// Adds commonObject as a new record. On success the buffer is read back into the object;
        /// on failure the object keeps exactly what was passed.
        /// </summary>
        public BtrStatus Insert(ref GeoAl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        #endregion

        #region InsertOrUpdate

        /// <summary>
        /// Updates the stored record when one matches on index keyNumber, and inserts otherwise.
        /// The caller's buffer is taken into workingRecord before the lookup, because Exists
        /// replaces commonObject's buffer with the stored record or clears it.
        /// </summary>
        public bool InsertOrUpdate(GeoAl commonObject, short keyNumber = 0)
        {
            var workingRecord = new GeoAl();
            workingRecord.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // The update runs straight after the successful GetEqual in Exists. The caller's
                // values are written through workingRecord, not commonObject, whose buffer now
                // holds the stored copy.
                return Update(ref workingRecord) == BtrStatus.Ok;
            }
            else
            {
                return Insert(ref workingRecord) == BtrStatus.Ok;
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves and then takes a multi-record lock. The lock is applied only when the save goes
        /// down the insert path.
        /// </summary>
        public BtrStatus SaveAndLockMulti(GeoAl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, lockType: BtrOpCode.SaveAndLockMulti);
        }

        public BtrStatus SaveAndLockSingle(GeoAl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, lockType: BtrOpCode.SaveAndLockSingle);
        }

        #endregion

        #region Update

        /// <summary>
        /// Writes commonObject back through _datFile. InsertOrUpdate calls it right after the
        /// GetEqual in Exists, so the file is already on the matching record.
        /// </summary>
        public BtrStatus Update(ref GeoAl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        #endregion

        #region Local Workers

        /// <summary>
        /// Chooses update or insert from the status left by the previous operation, not from a new
        /// lookup. After a successful get it updates. After any non-Ok status, such as a GetEqual
        /// that found nothing, it inserts and then applies the requested lock. keyNumber is used
        /// only for that lock.
        /// </summary>
        private BtrStatus Save(GeoAl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two save-and-lock codes are accepted; any other BtrOpCode is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.None
                && lockType != BtrOpCode.SaveAndLockSingle
                && lockType != BtrOpCode.SaveAndLockMulti)
            {   //invalid lockType...
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This check reads _btrStatus before the record is written, so it reflects whatever
            // ran on this instance last.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus  == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        // The lock methods take commonObject by ref, so the buffer read back after
                        // locking ends up in this method's copy of the reference, in the same
                        // object the caller passed.
                        case BtrOpCode.SaveAndLockSingle: LockSingleRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.SaveAndLockMulti: LockMultiRecord (ref commonObject, keyNumber); break;
                    }
                }
            }
            return _btrStatus;
        }

        #region LockMultiRecord
        /// <summary>
        /// Locks the record matching commonObject on index keyNumber while allowing further locks.
        /// Unlike the get operations, the buffer is copied back whatever the status. A lock
        /// conflict reported by RecordWasLocked is raised as RecordLockedException instead of being
        /// returned as false.
        /// </summary>
        public bool LockMultiRecord(ref GeoAl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
        #endregion

        #region LockSingleRecord
        /// <summary>
        /// Same sequence as LockMultiRecord with a single-record lock: load the buffer, lock, copy
        /// back, then throw when RecordWasLocked reports a conflict. Any other non-Ok status
        /// returns false.
        /// </summary>
        public bool LockSingleRecord(ref GeoAl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
        #endregion

        #endregion

        #endregion

    }
}
