namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Using Directives
    using System;
    using System.Collections.Generic;

    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;
    #endregion

    /// <summary>
    /// Data access for ACtrl records in an indexed Btrieve data file. Most calls store their status
    /// in _btrStatus, and Save reads that stored status, so the order of calls on one instance
    /// matters.
    /// </summary>
    public class ACtrlDALC : _BaseDALC
    {
        public ACtrlDALC()
        {}

        /// <summary>
        /// Opens the file at once and throws when that fails. A missing file gives
        /// FileNotFoundException, and any other failing status gives IOException with the status in
        /// the message.
        /// </summary>
        public ACtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.UnloggedReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + ((_btrStatus).ToString()) + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.UnloggedReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The numeric arguments are passed unchanged to the base OpenFile. The status is kept
            // so the constructor can check it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 532, 540, 544, -1, 513, 521, 525, -1);
            return _btrStatus;
        }

        public bool Exists(ref ACtrl commonObject, short keyNumber = 0)
        {
            // Same lookup as Get. On a hit the caller's object is overwritten with the stored
            // record. On a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref ACtrl commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, not only a missing record.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets a record using the provided key and matching with Equals.
        /// </summary>
        public BtrStatus GetEqual(ref ACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the sequence of the provided key.
        /// </summary>
        public BtrStatus GetFirst(ref ACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record using the provided key and matching with Greater Than.
        /// </summary>
        public BtrStatus GetGreater(ref ACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record using the provided key and matching with Greater Than or Equal To.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref ACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the sequence of the provided key.
        /// </summary>
        public BtrStatus GetLast(ref ACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record using the provided key and matching with Less Than.
        /// </summary>
        public BtrStatus GetLess(ref ACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record using the provided key and matching with Less Than or Equal To.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref ACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records using the provided key and looking for matching records.  A key number of -1 returns all records.
        /// </summary>
        /// <param name="commonObject">The object holding the values to be matched.</param>
        /// <param name="keyNumber">The specific key to be used for matching.</param>
        /// <returns>List of type ACtrl.</returns>
        public List<ACtrl> GetList(ACtrl commonObject, short keyNumber)
        {
            // -1 means all records, so only values below -1 are rejected here. Values above 6 are
            // rejected only once a record has been read. If positioning fails first, an empty list
            // comes back.
            if (keyNumber < (-1))
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<ACtrl> result = new List<ACtrl>();
            bool recordIsMatch = true;

            if (keyNumber == (-1))
            {
                // With key -1, commonObject is never read and may be null.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search values are loaded into the record buffer so GetGreaterOrEqual starts
                // at the first key entry at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            if (_btrStatus == BtrStatus.NoError)
            {
                do
                {
                    using (ACtrl matchObject = new ACtrl())
                    {
                        // This copy of the current record is used only for comparing. Results come
                        // from GetRecordData.
                        matchObject.tRecBuffer = _datFile.Record.ValueRaw;

                        // For the key and buffer, compare the values and stop the loop when a record does not match.
                        switch (keyNumber)
                        {
                            case (-1):
                                result.Add(GetRecordData());
                                break;
                            case (0):
                                if (matchObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                                {
                                    result.Add(GetRecordData());
                                }
                                else
                                {
                                    recordIsMatch = false;
                                }
                                break;
                            case (1):
                                if (matchObject.AccidentDate.Trim().ToUpper() == commonObject.AccidentDate.Trim().ToUpper())
                                {
                                    result.Add(GetRecordData());
                                }
                                else
                                {
                                    recordIsMatch = false;
                                }
                                break;
                            case (2):
                                if (matchObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                                {
                                    // For key 2 the troop must match. An empty barracks or
                                    // accident date in commonObject matches any value. A non-empty
                                    // one that differs ends the whole scan at this record, because
                                    // recordIsMatch stops the loop.
                                    if (matchObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                    {
                                        recordIsMatch = false;
                                        // This break only leaves the switch. The loop ends through
                                        // recordIsMatch.
                                        break;
                                    }
                                    else if (matchObject.AccidentDate.Trim().ToUpper() != commonObject.AccidentDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AccidentDate.Trim()))
                                    {
                                        recordIsMatch = false;
                                        break;
                                    }
                                    else
                                    {
                                        result.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    recordIsMatch = false;
                                }
                                break;
                            case (3):
                                if (matchObject.AccModifiedDate.Trim().ToUpper() == commonObject.AccModifiedDate.Trim().ToUpper())
                                {
                                    result.Add(GetRecordData());
                                }
                                else
                                {
                                    recordIsMatch = false;
                                }
                                break;
                            case (4):
                                if (matchObject.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
                                {
                                    result.Add(GetRecordData());
                                }
                                else
                                {
                                    recordIsMatch = false;
                                }
                                break;
                            case (5):
                                if (matchObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                                {
                                    result.Add(GetRecordData());
                                }
                                else
                                {
                                    recordIsMatch = false;
                                }
                                break;
                            case (6):
                                if (matchObject.PrimaryCitation.Trim().ToUpper() == commonObject.PrimaryCitation.Trim().ToUpper())
                                {
                                    result.Add(GetRecordData());
                                }
                                else
                                {
                                    recordIsMatch = false;
                                }
                                break;
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        } // End: switch (keyNumber)
                    }

                    // The scan advances by the same key that positioned it, so it follows that
                    // key's order.
                    if (keyNumber == (-1))
                    {
                        _btrStatus = _datFile.GetNext();
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
                while (_btrStatus == BtrStatus.NoError && recordIsMatch);
            }

            return result;
        }

        /// <summary>
        /// Gets the NEXT record in the current key sequence using the default or specified key.
        /// </summary>
        public BtrStatus GetNext(ref ACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the "PREVIOUS" record in the current key sequence using the default or specified key.
        /// </summary>
        public BtrStatus GetPrevious(ref ACtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record using the supplied bookmark.
        /// </summary>
        public BtrStatus GoToBookMark(ref ACtrl commonObject)
        {
            // The bookmark is held by the file object. Without one, the file is not read and
            // InvalidPositioning is returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On failure the caller's object is cleared, so its old values are lost.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Steps to the first record in the data file.
        /// </summary>
        public BtrStatus StepFirst(ref ACtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>
        /// Steps to the last record in the data file.
        /// </summary>
        public BtrStatus StepLast(ref ACtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Steps to the next record in the data file.
        /// </summary>
        public BtrStatus StepNext(ref ACtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps to the previous record in the data file.
        /// </summary>
        public BtrStatus StepPrevious(ref ACtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Quickly generates a record object from the current record buffer.
        /// </summary>
        private ACtrl GetRecordData()
        {
            // Builds an ACtrl from the record the file is currently positioned on.
            ACtrl currentRecord = new ACtrl();
            currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return currentRecord;
        }

        /// <summary>
        /// Parent execution function for Database "BTR_Get..." operations. 
        ///
        /// Unable to be public as opcode must always be a Btrieve GET operation.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ACtrl commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed Get operations read the search
            // key from the record buffer. The Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Every caller passes one of the listed opcodes. Any other opcode would leave
            // _btrStatus as the previous call left it.
            switch (operation)
            {
                case BtrOpCode.Equal:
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
                case BtrOpCode.LessOrEqual:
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

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // After a miss, commonObject no longer holds the search values. Reload them before
                // retrying with another operation.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        // Delete/Insert/Update/Save
        /// <summary>
        /// Deletes returned record from specified key using supplied CommonObject.
        /// </summary>
        /// <param name="commonObject">The object to be deleted.</param>
        /// <param name="keyNumber">The specific key to be used for matching.</param>
        /// <returns>A Boolean, If true then the delete was successful.</returns>
        public bool Delete(ACtrl commonObject, short keyNumber = 0)
        {
            // The lookup positions the file on the matching record before DeleteLast runs. It also
            // overwrites or clears the caller's object.
            if (Exists(ref commonObject, keyNumber))
            {
                // Returns false both when no record matches and when the delete fails. The status
                // is kept in _btrStatus.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Attempts to insert supplied commonObject.
        /// </summary>
        /// <param name="commonObject">The object to be inserted.</param>
        /// <returns>The status of the insert operation.</returns>
        public BtrStatus Insert(ref ACtrl commonObject)
        {
            // On failure commonObject is left as passed in. On success it receives the buffer as
            // the file holds it after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Checks whether the record exists based on supplied key; if it exists the record is updated, otherwise it is inserted.
        /// </summary>
        public bool InsertOrUpdate(ACtrl commonObject, short keyNumber = 0)
        {
            // The caller's values are copied first because Exists overwrites commonObject with the
            // stored record, or clears it on a miss. The copy is what gets written.
            ACtrl updatedObject = new ACtrl();
            updatedObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the position Exists just set on the matching record.
                return (Update(ref updatedObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref updatedObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Saves the record; a newly inserted record is locked with a multiple record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(ACtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.AccessMultipleRecordLocked);
        }

        /// <summary>
        /// Saves the record; a newly inserted record is locked with a single record lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(ACtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.AccessSingleRecordLocked);
        }

        /// <summary>
        /// Attempts to update supplied commonObject.
        /// </summary>
        /// <param name="commonObject">The object to be updated.</param>
        /// <returns>The status of the update operation.</returns>
        public BtrStatus Update(ref ACtrl commonObject)
        {
            // Update writes to the record the file is currently positioned on. A Get or lock on
            // the same key must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Flexible save that can lock multi or single records.
        ///
        /// If no lock is specified, the operation is a normal update/insert.
        /// </summary>
        private BtrStatus Save(ACtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two lock opcodes are accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.AccessSingleRecordLocked && lockType != BtrOpCode.AccessMultipleRecordLocked)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status of the previous call on this instance,
            // not from a lookup here. NoError from a preceding Get means update, and anything else
            // means insert. Keep the lookup directly before Save.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Only a successful insert is followed by a lock. An update takes no lock here.
                // keyNumber is used only for that lock.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.AccessSingleRecordLocked:
                            // The lock call overwrites _btrStatus, so after an insert the returned
                            // status is the lock's status. A lock conflict throws
                            // RecordLockedException even though the insert has already succeeded.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.AccessMultipleRecordLocked:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        // Lock Record
        /// <summary>
        /// Locks record from specified key using supplied commonObject with a multiple record lock.
        /// </summary>
        public bool LockMultiRecord(ref ACtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject holds what the lock
            // call left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file already in use throws instead of returning false. Other failures
            // return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks record from specified key using supplied commonObject with a single record lock.
        /// </summary>
        public bool LockSingleRecord(ref ACtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, before any throw.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A conflicting lock throws RecordLockedException. Other failing statuses return
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }

    }
}
