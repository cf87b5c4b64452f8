namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Data access for PcrVitalsME records in one record-manager file. Every operation stores its
    /// result in _btrStatus, and Save branches on whatever status the previous call left there.
    /// </summary>
    public class PcrVitalsMEDALC : _BaseDALC
    {
        public PcrVitalsMEDALC() { }


        /// <summary>
        /// Opens the file at construction. FileNotFound becomes FileNotFoundException, and any
        /// other non-success status becomes IOException, so a constructed instance always has the
        /// file open.
        /// </summary>
        public PcrVitalsMEDALC(String datFileName, String userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }

        }

        /// <summary>
        /// The status is kept in _btrStatus, so a Save called straight after opening branches on
        /// the open result.
        /// </summary>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Queries the Dat file for the selected record, entered via the
        /// record buffer.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>True if found</returns>
        public bool Exists(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Queries the Dat file for the selected record, entered via the
        /// record buffer.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>True if successful</returns>
        public bool Get(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Queries the Dat file for the selected record, entered via the
        /// record buffer.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>The Btrieve status code for this database request</returns>
        public BtrStatus GetEqual(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record that matches the specified key.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>Btrieve status code</returns>
        public BtrStatus GetFirst(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Queries the Dat file for the selected record, entered via the
        /// record buffer.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>The Btrieve status code for this database request</returns>
        public BtrStatus GetGreater(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that matches the given key exactly or the next
        /// record in the given collating sequence if there is no exact
        /// match.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>The Btrieve status code for this database request</returns>
        public BtrStatus GetGreaterOrEqual(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Queries the Dat file for the selected record, entered via the
        /// record buffer.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>The Btrieve status code for this database request</returns>
        public BtrStatus GetLast(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Queries the Dat file for the selected record, entered via the
        /// record buffer.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>The Btrieve status code for this database request</returns>
        public BtrStatus GetLess(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Queries the Dat file for the selected record, entered via the
        /// record buffer.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>The Btrieve status code for this database request</returns>
        public BtrStatus GetLessOrEqual(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Returns all the matching records found for the given key.
        /// If the keynumber = -1, this will return all records from the start
        /// of the file to the end of the file.
        /// </summary>
        /// <param name="commonObject">Key value used for retrieving records from
        /// the file.</param>
        /// <param name="keyNumber">The associated key number.</param>
        /// <returns>List of matching PcrVitalsME objects.</returns>
        public List<PcrVitalsME> GetList(PcrVitalsME commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<PcrVitalsME> listAuditPcr = new List<PcrVitalsME>();
            Boolean readNext = true;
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
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // An empty result can mean no match or a failed read. Check _btrStatus to tell them
            // apart.
            while (_btrStatus == BtrStatus.Success)
            {
                using (PcrVitalsME tmpPcr = new PcrVitalsME())
                {
                    tmpPcr.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            listAuditPcr.Add(GetRecordData());
                            break;
                        case 0: //Def_Pcr_k0_PcrNum
                            if (tmpPcr.PcrNum.Trim().ToUpper() == commonObject.PcrNum.Trim().ToUpper())
                            {
                                // A blank Seq selects every sequence for the PcrNum. A non-blank
                                // Seq ends the walk at the first record with a different Seq, so
                                // only a contiguous run of matching Seq values is returned.
                                if (tmpPcr.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    readNext = false;
                                    break;
                                }
                                listAuditPcr.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                readNext = false;
                                break;
                            }
                        default:
                            throw new ArgumentException("Invalid keyNumber " +
                                "parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // GetNext runs before the readNext check. When the walk stops on a mismatch, the
                // file is already positioned one record past it, and _btrStatus holds that GetNext
                // result.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                if (!readNext)
                {
                    break;
                }
            }
            return listAuditPcr;
        }

        /// <summary>
        /// Queries the Dat file for the selected record, entered via the
        /// record buffer.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>The Btrieve status code for this database request</returns>
        public BtrStatus GetNext(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Queries the Dat file for the selected record, entered via the
        /// record buffer.
        /// </summary>
        /// <param name="commonObject">Object containing selection criteria</param>
        /// <param name="keyNumber">The key number to use when querying the dat
        /// file.</param>
        /// <returns>The Btrieve status code for this database request</returns>
        public BtrStatus GetPrevious(ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a DAT record according to the bookmark that was set.
        /// Method is not guaranteed to be thread-safe.
        /// </summary>
        /// <param name="commonObject">Object to populate containing record data</param>
        /// <returns>The Btrieve status code for this database request</returns>
        public BtrStatus GoToBookMark(ref PcrVitalsME commonObject)
        {
            // With no bookmark set, LabelNotSet is returned and commonObject is left untouched.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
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
                _btrStatus = BtrStatus.LabelNotSet;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref PcrVitalsME commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref PcrVitalsME commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref PcrVitalsME commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref PcrVitalsME commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        private PcrVitalsME GetRecordData()
        {
            PcrVitalsME tmp = new PcrVitalsME();
            tmp.tRecBuffer = _datFile.Record.ValueRaw;

            return tmp;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first so that key-based operations search on its key
            // fields. The Step operations ignore keyNumber and move in physical order.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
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

            // On success the object receives the fetched record. On any failure it is cleared, so
            // the selection criteria it held are lost after a miss.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        public Boolean Delete(PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            // Exists positions the file on the matching record so DeleteLast removes that one. As
            // a side effect, the caller's object gets the stored record on a hit and is cleared on
            // a miss.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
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

        public BtrStatus Insert(ref PcrVitalsME commonObject)
        {
            // The buffer is copied back only on success. On failure commonObject keeps what was
            // passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Exists overwrites commonObject's buffer with the stored record on a hit and clears it on
        /// a miss. The clone is filled first, so Update or Insert writes the caller's data rather
        /// than the stored or cleared record.
        /// </summary>
        public Boolean InsertOrUpdate(PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            PcrVitalsME objClone = new PcrVitalsME();
            objClone.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes at the position Exists just set with GetEqual on keyNumber.
                return Update(ref objClone) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref objClone) == BtrStatus.Success;
            }
        }

        public BtrStatus SaveAndLockMulti(PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(PcrVitalsME commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(ref PcrVitalsME commonObject)
        {
            // Writes to the record the file is currently positioned on, so a successful Get or
            // Exists for the same record must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Save does no lookup of its own. It updates when the last operation on this instance
        /// succeeded and inserts otherwise. Callers must position on the record with a successful
        /// Get or Exists right before saving, or a failed earlier call will turn an intended update
        /// into an insert.
        /// </summary>
        private BtrStatus Save(PcrVitalsME commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Only Undefined, LockSingle and LockMulti are accepted. Undefined saves without
            // locking.
            if (lockType != BtrOpCode.Undefined &&
                lockType != BtrOpCode.LockSingle &&
                lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is taken only after a successful insert. The update path never locks.
                    // The lock call overwrites _btrStatus, so the value returned is the lock's
                    // status, and a held lock throws RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        public Boolean LockMultiRecord(ref PcrVitalsME commonObject, Int16 keyNumber)
        {
            // The buffer is copied back whatever the status. RecordWasLocked throws instead of
            // returning false. Otherwise the method returns true only on Success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        public Boolean LockSingleRecord(ref PcrVitalsME commonObject, Int16 keyNumber)
        {
            // The buffer is copied back whatever the status. RecordWasLocked throws instead of
            // returning false. Otherwise the method returns true only on Success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

    }
}
