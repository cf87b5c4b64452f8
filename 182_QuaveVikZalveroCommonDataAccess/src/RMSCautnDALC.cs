/*
 * Reads and writes RMSCautn records in a keyed data file held by the base class as _datFile. Each
 * operation copies the caller's raw record buffer (tRecBuffer) into the file's record buffer, runs
 * one file operation, then copies the result back or clears the caller's record. Most get and step
 * methods funnel through ExecuteBtrieveGetOperation. GetList is different: it positions once and
 * then walks forward while records keep matching the caller's key fields. _btrStatus is shared
 * state holding the last status, and Save reads it to choose between update and insert, so the
 * order of calls on one instance matters.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Takes _datFile, _btrStatus, DeleteLast and RecordWasLocked from _BaseDALC; every operation
    /// here stores its outcome in _btrStatus even when it returns a bool.
    /// </summary>
    public class RMSCautnDALC : _BaseDALC
    {
        #region Constructors (2)

        // ********************************************************************
        /// <summary>
        /// Initializes a new instance of the RMSCautnDALC class
        /// </summary>
        public RMSCautnDALC()
        {
        }

        // ********************************************************************
        public RMSCautnDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its status in _btrStatus, which the switch below inspects, so an
            // instance built with this overload either has an open file or throws.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                // FileNotFound becomes FileNotFoundException carrying the path; any other non-Ok
                // status becomes IOException with the status name in its message.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region Methods (29)

        // ********************************************************************
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the base overload, always passing the same fixed numeric arguments after
            // systemId.
            _btrStatus = this.OpenFile(datFileName
                                 , accessMode
                                 , cacheTimeout
                                 , enableTimestamp
                                 , userId
                                 , systemId
                                 , 185
                                 , 193
                                 , 197
                                 , -1
                                 , 204
                                 , 212
                                 , 216
                                 , -1);

            // The same value is left in _btrStatus, so callers may read either.
            return _btrStatus;
        }

        // ********************************************************************
        /// <summary>
        /// Checks for RMSCautn's existence. If the RMSCautn was found, all properties are updated
        /// </summary>
        /// <param name="commonObject">RMSCautn to check for existence</param>
        /// <returns>True if the RMSCautn exists, False otherwise</returns>
        public bool Exists(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Same as Get. A hit overwrites commonObject with the stored record and a miss clears
            // it, so the caller's object changes either way.
            return this.Get(ref commonObject, keyNumber);
        }

        // ********************************************************************
        /// <summary>
        /// Checks for RMSCautn's existence. If the RMSCautn was found, all properties are updated
        /// </summary>
        /// <param name="commonObject">RMSCautn to check for existence</param>
        /// <returns>True if the RMSCautn exists, False otherwise</returns>
        public bool Get(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Every non-Ok status, whether not found, locked or an I/O error, becomes false; use
            // GetEqual when the actual status is needed.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        // ********************************************************************
        /// <summary>
        /// Get a RMSCautn by specifying a key number and a key to search for.
        /// </summary>
        /// <param name="commonObject">RMSCautn to retrieve</param>
        /// <returns>Btrieve Status code</returns>
        public BtrStatus GetEqual(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // The search key is read from commonObject's current buffer, so the fields of key
            // keyNumber must be filled in before the call.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        // ********************************************************************
        /// <summary>
        /// Get the First RMSCautn
        /// </summary>
        /// <param name="commonObject">RMSCautn to retrieve</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetFirst(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Positions on the lowest value of key keyNumber; the key fields in commonObject are
            // not needed.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        // ********************************************************************
        /// <summary>
        /// Get a RMSCautn by specifying a key number and a key to search for.
        /// </summary>
        /// <param name="commonObject">RMSCautn to retrieve</param>
        /// <returns>Btrieve Status code</returns>
        public BtrStatus GetGreater(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Finds the first record whose key is strictly after the one in commonObject; on
            // success the buffer becomes that record.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        // ********************************************************************
        /// <summary>
        /// Get a RMSCautn by specifying a key number and a key to search for.
        /// </summary>
        /// <param name="commonObject">RMSCautn to retrieve</param>
        /// <returns>Btrieve Status code</returns>
        public BtrStatus GetGreaterOrEqual(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Like GetGreater but also accepts an exact match.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        // ********************************************************************
        /// <summary>
        /// Get the Last RMSCautn
        /// </summary>
        /// <param name="commonObject">RMSCautn to Retrieve</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetLast(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Positions on the highest value of key keyNumber.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        // ********************************************************************
        /// <summary>
        /// Get a RMSCautn by specifying a key number and a key to search for.
        /// </summary>
        /// <param name="commonObject">RMSCautn to retrieve</param>
        /// <returns>Btrieve Status code</returns>
        public BtrStatus GetLess(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Finds the nearest record whose key is strictly before the one in commonObject.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        // ********************************************************************
        /// <summary>
        /// Get a RMSCautn by specifying a key number and a key to search for.
        /// </summary>
        /// <param name="commonObject">RMSCautn to retrieve</param>
        /// <returns>Btrieve Status code</returns>
        public BtrStatus GetLessOrEqual(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Like GetLess but also accepts an exact match.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        // ********************************************************************
        /// <summary>
        /// Gets a list of RMSCautn matching the criteria of the data sent
        /// </summary>
        public List<RMSCautn> GetList(RMSCautn commonObject, short keyNumber)
        {
            // -1 requests a scan of the whole file in key 0 order with no filtering. Values above
            // 5 pass this check and reach the default branch only after a first record has been
            // read, so with no first record they return an empty list instead of throwing.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<RMSCautn> items = new List<RMSCautn>();
            // Set to false by the first record that fails the chosen key's filter, which ends the
            // loop. The result is therefore one unbroken run starting at the first record at or
            // after the search key.
            bool addItem = true;

            if (keyNumber == -1)
            {
                // On the -1 path commonObject is never read, so it may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // Seeding the record buffer with the caller's record supplies the search key for
                // GetGreaterOrEqual.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.Ok) && addItem)
            {
                // Used only to read the current record's fields for comparison. Matching records
                // are added as separate objects built by GetRecordData.
                using (RMSCautn tempRMSCautn = new RMSCautn())
                {
                    tempRMSCautn.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            items.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Key 0 matches on CautionGUID alone, comparing both sides after
                            // trimming and upper-casing.
                            if (tempRMSCautn.CautionGUID.Trim().ToUpper() == commonObject.CautionGUID.Trim().ToUpper())
                            {
                                items.Add(this.GetRecordData());
                            }
                            else { addItem = false; }
                            break;
                        case 1:
                            // Key 1 follows records with the same CaseNum. CaseType, SSN,
                            // CautionType and CautionStartDate each act as a filter only when the
                            // caller's value is non-blank. Example: with CaseNum "A1" and a blank
                            // SSN, any SSN passes; with SSN set, the first record that has another
                            // SSN ends the whole scan rather than being skipped.
                            if (tempRMSCautn.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                if ((tempRMSCautn.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    addItem = false;
                                    // This break leaves only the switch; the while loop then stops
                                    // because addItem is false.
                                    break;
                                }
                                if ((tempRMSCautn.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.SSN.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }
                                if ((tempRMSCautn.CautionType.Trim().ToUpper() != commonObject.CautionType.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.CautionType.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }
                                // Dates are compared as trimmed, upper-cased text, not as parsed
                                // dates.
                                if ((tempRMSCautn.CautionStartDate.Trim().ToUpper() != commonObject.CautionStartDate.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.CautionStartDate.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }
                                items.Add(this.GetRecordData());
                            }
                            else { addItem = false; }
                            break;
                        case 2:
                            // Key 2 requires an equal CaseType and, when given, an equal
                            // CautionEndDate.
                            if (tempRMSCautn.CaseType.Trim().ToUpper() == commonObject.CaseType.Trim().ToUpper())
                            {
                                if ((tempRMSCautn.CautionEndDate.Trim().ToUpper() != commonObject.CautionEndDate.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.CautionEndDate.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }
                                items.Add(this.GetRecordData());
                            }
                            else { addItem = false; }
                            break;
                        case 3:
                            // Key 3 requires an equal CaseType and, when given, an equal
                            // CautionStartDate.
                            if (tempRMSCautn.CaseType.Trim().ToUpper() == commonObject.CaseType.Trim().ToUpper())
                            {
                                if ((tempRMSCautn.CautionStartDate.Trim().ToUpper() != commonObject.CautionStartDate.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.CautionStartDate.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }
                                items.Add(this.GetRecordData());
                            }
                            else { addItem = false; }
                            break;
                        case 4:
                            // Key 4 requires an equal SSN, with CaseNum and CaseType as optional
                            // extra filters.
                            if (tempRMSCautn.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                if ((tempRMSCautn.CaseNum.Trim().ToUpper() != commonObject.CaseNum.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.CaseNum.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }
                                if ((tempRMSCautn.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    addItem = false;
                                    break;
                                }
                                items.Add(this.GetRecordData());
                            }
                            else { addItem = false; }
                            break;
                        case 5:
                            // Key 5 matches on NmsCautionGUID alone.
                            if (tempRMSCautn.NmsCautionGUID.Trim().ToUpper() == commonObject.NmsCautionGUID.Trim().ToUpper())
                            {
                                items.Add(this.GetRecordData());
                            }
                            else { addItem = false; }
                            break;
                        default:
                            // Reached only for keyNumber values above 5, and only once the first
                            // read has returned Ok.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The scan advances on the same key it was positioned on, so it follows that key's
                // order; -1 maps to key 0 to match the GetFirst(0) call above.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // The loop also stops on any non-Ok status, including end of file, and _btrStatus
            // keeps that final status.
            return items;
        }

        // ********************************************************************
        /// <summary>
        /// Get the Next RMSCautn
        /// </summary>
        /// <param name="commonObject">RMSCautn to retrieve</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetNext(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Moves on from the current position on key keyNumber, so a positioning call on the
            // same key, such as GetEqual or GetFirst, must come first.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        // ********************************************************************
        /// <summary>
        /// Get Previous RMSCautn
        /// </summary>
        /// <param name="commonObject">RMSCautn to retrieve</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetPrevious(ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Like GetNext, this depends on an earlier positioning call on the same key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        // ********************************************************************
        /// <summary>
        /// Get the RMSCautn specified by the BOOKMARK
        /// </summary>
        /// <param name="commonObject">RMSCautn to retrieve</param>
        /// <returns>Btrieve Status code</returns>
        public BtrStatus GoToBookMark(ref RMSCautn commonObject)
        {
            // Without a bookmark set on _datFile, the method returns PosBlockMismatch and leaves
            // commonObject untouched.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the bookmarked record directly, passing along the key it was saved with.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On a failed read the caller's record is cleared, not left as it was.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.PosBlockMismatch;
            }

            return _btrStatus;
        }

		// ********************************************************************
        /// <summary>
        /// Step to First
        /// </summary>
        public BtrStatus StepFirst(ref RMSCautn commonObject)
        {
            // Step operations follow the file's physical order, so no key number is passed.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        // ********************************************************************
        /// <summary>
        /// Step to Last
        /// </summary>
        public BtrStatus StepLast(ref RMSCautn commonObject)
        {
            // Positions on the physically last record.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        // ********************************************************************
        /// <summary>
        /// Step to Next
        /// </summary>
        public BtrStatus StepNext(ref RMSCautn commonObject)
        {
            // Moves from the current physical position, so a step or other positioning call must
            // come first.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        // ********************************************************************
        /// <summary>
        /// Step to previous
        /// </summary>
        public BtrStatus StepPrevious(ref RMSCautn commonObject)
        {
            // Moves backward from the current physical position.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private RMSCautn GetRecordData()
        {
            // Creates a new object on each call, so every list entry is a distinct RMSCautn.
            RMSCautn copyRMSCautn = new RMSCautn();
            copyRMSCautn.tRecBuffer = _datFile.Record.ValueRaw;
            return copyRMSCautn;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RMSCautn commonObject, short keyNumber = 0)
        {
            // Copying the caller's buffer in first supplies the key for keyed operations; it is
            // done for step operations as well.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Every caller in this class passes one of the op codes handled here.
            switch (operation)
            {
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
            // A success replaces the caller's buffer with the found record. A failure clears it
            // through tClearRec, so the key that was searched for is no longer in commonObject.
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
// ********************************************************************
/// <summary>
/// Deletes the specified RMSCautn from the database.
/// </summary>
/// <param name="commonObject">RMSCautn to delete</param>
/// <returns>True if the record was deleted, False otherwise</returns>
        public bool Delete(RMSCautn commonObject, short keyNumber = 0)
        {
            // The lookup positions the file on the record and overwrites commonObject with the
            // stored copy; DeleteLast then acts on that position. If the lookup fails, _btrStatus
            // keeps the lookup's status and false is returned.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok) { return true; }
                return false;
            }
            return false;
        }

        // ********************************************************************
        /// <summary>
        /// Create a new record
        /// </summary>
        /// <param name="commonObject">RMSCautn to Insert</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus Insert(ref RMSCautn commonObject)
        {
            // The caller's buffer is written as given. On success it is reloaded from the record
            // buffer, so the caller sees the buffer as it stands after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        // ********************************************************************
        /// <summary>
        /// Inserts or Updates the specified RMSCautn.
        /// </summary>
        /// <param name="commonObject">RMSCautn to Insert or Update</param>
        /// <returns>True if the record was inserted/updated.  False if the operation failed</returns>
        public bool InsertOrUpdate(RMSCautn commonObject, short keyNumber = 0)
        {
            // The copy must be taken before Exists, because Exists overwrites commonObject with
            // the stored record or clears it on a miss. The copy keeps the caller's new values for
            // the write.
            RMSCautn copyRMSCautn = new RMSCautn();
            copyRMSCautn.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // The lookup has positioned the file on the existing record, which the update
                // needs. commonObject is left holding the stored data, not the caller's new
                // values.
                return (Update(ref copyRMSCautn) == BtrStatus.Ok);
            }
            // On a miss the caller's values, preserved in the copy, are inserted as a new record.
            return (Insert(ref copyRMSCautn) == BtrStatus.Ok);
        }

        // New Btrieve Operations ********************************************
#region New Btrieve Operations
        // ********************************************************************
        public BtrStatus SaveAndLockMulti(RMSCautn commonObject, short keyNumber = 0)
        {
            // Save chooses between update and insert from the _btrStatus left by the previous call
            // on this instance, so the result depends on which call ran last.
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

		// ********************************************************************
        public BtrStatus SaveAndLockSingle(RMSCautn commonObject, short keyNumber = 0)
        {
            // Same as SaveAndLockMulti but requests a single-record lock after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

		// ********************************************************************
        /// <summary>
        /// Updates the specified RMSCautn.
        /// </summary>
        /// <param name="commonObject">RMSCautn to Update</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus Update(ref RMSCautn commonObject)
        {
            // Updates the record the file is currently positioned on, so a successful lookup of
            // the same record must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        // ********************************************************************
        private BtrStatus Save(RMSCautn commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Normal)
        {

            // Only Normal, LockSingle and LockMulti are accepted; Normal saves without locking.
            if ((lockType != BtrOpCode.Normal) && (lockType != BtrOpCode.LockSingle) && (lockType != BtrOpCode.LockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An Ok status from the previous call is taken to mean the file is positioned on an
            // existing record, which is then updated; any other status leads to an insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                // **** Update ****
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // **** Insert ****
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Only a successful insert is followed by a lock; an update is never locked
                    // here. The lock method's bool result is ignored, but its status replaces
                    // _btrStatus and is what Save returns, and it may throw RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            {
                                // Lock Record
                                this.LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockMulti:
                            {
                                // Lock Record
                                this.LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }
            return _btrStatus;
        }

        // ********************************************************************
        /// <summary>
        /// Locks a RMSCautn in the database
        /// </summary>
        /// <param name="commonObject">RMSCautn to lock</param>
        /// <returns>True if the record was locked, False otherwise</returns>
        public bool LockMultiRecord(ref RMSCautn commonObject, short keyNumber)
        {
            // The caller's buffer supplies the key. Afterwards the buffer is replaced with the
            // record buffer's contents whether or not the lock succeeded.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // When RecordWasLocked is true after the call, the method throws RecordLockedException
            // instead of returning false, so callers must handle both outcomes.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            // Any other non-Ok status returns false, with the status left in _btrStatus.
            return (_btrStatus == BtrStatus.Ok);
        }

        // ********************************************************************
        /// <summary>
        /// Locks a RMSCautn in the database
        /// </summary>
        /// <param name="commonObject">RMSCautn to lock</param>
        /// <returns>True if the record was locked, False otherwise</returns>
        public bool LockSingleRecord(ref RMSCautn commonObject, short keyNumber)
        {
            // Same sequence as LockMultiRecord, but it requests a single-record lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion New Btrieve Operations
        #endregion Methods
    }
}
