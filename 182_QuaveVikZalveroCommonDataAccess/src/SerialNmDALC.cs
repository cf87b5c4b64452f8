using System;
using System.IO;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every operation stores its result in _btrStatus, and later calls such as Save read it. The
    /// order of calls on one instance therefore matters.
    /// </summary>
    public class SerialNmDALC : _BaseDALC
    {
        /// <summary>
        /// Generic constructor.
        /// </summary>
        public SerialNmDALC()
        { }

        /// <summary>
        /// Sets the Paths for the DAT file to be used.
        /// Also, Opens the DAT file using the specified Options.
        /// </summary>
        /// <param name="datFileName">Full path to DAT file.</param>
        /// <param name="userId">Specific Id for the User.</param>
        /// <param name="enableTimestamp">Is timestamp enabled for the DAT file.</param>
        /// <param name="accessMode">Listed below topic Open Mode Options within the Concurrency sub-topic located within the Btrieve 6.15 Client Server Programming Guide.</param>
        /// <param name="cacheTimeout">0 - 2,147,483,647 (max int) -- Data cache timeout.</param>
        /// <param name="systemId">Unique system encoder #.</param>
        public SerialNmDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file gets its own exception carrying the path. Every other non-Okay status
            // becomes an IOException that names the status.
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;

                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// OpenFile overload that sets the FileSpec.
        /// </summary>
        /// <param name="datFileName">Full path to DAT file.</param>
        /// <param name="accessMode">Options for mode are defined within QuaveVik.Zalvero.Common.Enumerations.</param>
        /// <param name="cacheTimeout">0 - 2,147,483,647 (max int) -- Data cache timeout.</param>
        /// <param name="enableTimestamp">Is timestamp enabled for the DAT file.</param>
        /// <param name="userId">Specific Id for the User.</param>
        /// <param name="systemId">Unique system encoder #.</param>
        /// <returns>Returns QuaveVik.Zalvero.Common.Enumerations.BtrStatus.</returns>
        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                      bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {

            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                        140, 148,
                                        152, -1,
                                        121, 129,
                                        133, -1);
            return _btrStatus;
        }


        /// <summary>
        /// Determines if the Record already exists.
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>True when the Record was found.</returns>
        public bool Exists(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            // This has the same side effect as Get: commonObject is replaced by the stored record,
            // or cleared when none is found.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Supports communication with Btrieve.
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        public bool Get(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Okay reads as not found, including errors other than a missing
            // key.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }

        /// <summary>
        /// GetEqual calls a Btrieve routine that searches a Record while seeking a Key value.
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GetEqual(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Calls a Btrieve routine that searches the DAT file for its first Record based upon a Keynumber.
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Calls a Btrieve routine that searches the DAT file for a Record greater than the contents of the ValueRaw while seeking a specific Key value.
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GetGreater(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GetGreaterOrEqual(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Calls a Btrieve routine that searches the DAT file for its last Record based using a Keynumber.
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GetLess(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GetLessOrEqual(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Builds a list of the Records matching the key values of the given SerialNm, or of all Records when the key number is -1.
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Key number.</param>
        /// <returns>List of SerialNm Objects.</returns>
        public List<QuaveVik.Zalvero.Common.Objects.SerialNm> GetList(QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber)
        {
            // -1 lists every record in key 0 order. Values below -1 are rejected here. Values
            // above 1 pass this check and throw at the switch only when a first record is found;
            // otherwise an empty list comes back.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<QuaveVik.Zalvero.Common.Objects.SerialNm> dataList = new List<QuaveVik.Zalvero.Common.Objects.SerialNm>();
            bool scanWhile = true;

            // Executes when passing in a Negative key number.
            if (keyNumber == -1)
            {
                // commonObject is not read on this path, so it may be null when keyNumber is -1.
                _btrStatus = _datFile.GetFirst(Convert.ToInt16(0));
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's buffer supplies the key values, so the scan starts at the first
                // record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order, so the first record outside the matching range ends the
            // scan. A non-Okay status, such as reaching the end of the file, ends it too.
            while (_btrStatus == BtrStatus.Okay && scanWhile)
            {
                // curRecord is used only to compare the key fields. The stored copy comes from
                // GetRecordData.
                using (QuaveVik.Zalvero.Common.Objects.SerialNm curRecord = new QuaveVik.Zalvero.Common.Objects.SerialNm())
                {
                    curRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    // Evaluate each Key number and determine whether to add it to the data list.
                    switch (keyNumber)
                    {
                        case -1:
                            dataList.Add(GetRecordData());
                            break;

                        case 0:
                            // Key 0 matches SystemCode, ignoring case and surrounding spaces. A
                            // blank SerialNum lists every serial under that system code, while a
                            // non-blank one keeps only equal serials. For example, "ab " with ""
                            // lists all "AB" records, and "AB" with "123" stops at the first
                            // serial other than "123".
                            if (curRecord.SystemCode.Trim().ToUpper() == commonObject.SystemCode.Trim().ToUpper())
                            {
                                if (curRecord.SerialNum.Trim().ToUpper() != commonObject.SerialNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SerialNum.Trim()))
                                {
                                    scanWhile = false;
                                }
                                else
                                {
                                    dataList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                scanWhile = false;
                            }
                            break;

                        // Key 1 follows the same rule with QuestID as the required match and
                        // QuestLocation as the optional one. A blank QuestLocation lists every
                        // location for the QuestID.
                        case 1:
                            if (curRecord.QuestID.Trim().ToUpper() == commonObject.QuestID.Trim().ToUpper())
                            {
                                if (curRecord.QuestLocation.Trim().ToUpper() != commonObject.QuestLocation.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.QuestLocation.Trim()))
                                {
                                    scanWhile = false;
                                }
                                else
                                {
                                    dataList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                scanWhile = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                    // The step must use the same key the scan started on, key 0 for -1, or the
                    // record order would no longer match the range test above.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(Convert.ToInt16(0));
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return dataList;
        }

        /// <summary>
        /// Calls a Btrieve routine that searches for the DAT file for the next Record relative to the current position.
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            // The move is relative to the position left by the previous read on this instance and
            // the same key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Calls a Btrieve routine that searches for the DAT file for the previous Record relative to the current position.
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GetPrevious(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus GoToBookMark(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject)
        {
             // With no bookmark set, neither the file nor commonObject is touched and
             // PositionError is returned.
             if (_datFile.BookmarkIsSet == true)
             {
                // The read uses the stored bookmark position and the key it was taken on. On
                // failure commonObject is cleared, as in the other reads.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                 return _btrStatus;
             }
             else
             {
                 _btrStatus = BtrStatus.PositionError;
                 return _btrStatus;
             }
        }

        /// <summary>
        /// Calls a Btrieve routine that searches the DAT file for its first Record based upon the implicit insertion order (Step Position).
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus StepFirst(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject)
        {
            // The step operations move in stored order, so the key number passed is always 0.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, Convert.ToInt16(0));
        }

        /// <summary>
        /// Calls a Btrieve routine that searches the DAT file for its last Record based upon the implicit insertion order (Step Position).
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus StepLast(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, Convert.ToInt16(0));
        }

        /// <summary>
        /// Calls a Btrieve routine that searches the DAT file for the next Record based upon the implicit insertion order (Step Position).
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus StepNext(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, Convert.ToInt16(0));
        }

        /// <summary>
        /// Calls a Btrieve routine that searches the DAT file for the previous Record based upon the implicit insertion order (Step Position).
        /// </summary>
        /// <param name="commonObject">SerialNm class.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus StepPrevious(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, Convert.ToInt16(0));
        }

        /// <returns>SerialNm class.</returns>
        private QuaveVik.Zalvero.Common.Objects.SerialNm GetRecordData()
        {
            QuaveVik.Zalvero.Common.Objects.SerialNm newData = new QuaveVik.Zalvero.Common.Objects.SerialNm();
            newData.tRecBuffer = _datFile.Record.ValueRaw;
            return newData;
        }

        /// <param name="operation">Btrieve get operation to execute.</param>
        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer supplies the key values for the Equal, Greater and Less searches
            // and for the key-relative Next and Previous moves.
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

            // On failure the caller's object is cleared, so it never keeps data from an earlier
            // find. A GetEqual miss, for example, leaves an empty record.
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Returns bool, based upon whether the Record has been deleted successfully.</returns>
        public bool Delete(QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            // Exists runs a GetEqual that changes the caller's object itself. On a hit it holds
            // the stored record, and on a miss it is cleared, so the caller sees that even when
            // Delete returns false.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs only straight after Exists found the record, with no other file
                // call in between.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Okay)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject)
        {
            // On failure the caller's buffer is left as it was, unlike the reads, which clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <param name="commonObject">SerialNm class .</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Returns bool, based upon whether the Record has been inserted/updated successfully.</returns>
        public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            // The copy must be taken before Exists, because Exists overwrites commonObject's
            // buffer with the stored record, or clears it on a miss. myRec keeps the caller's
            // values for the write, and the caller's object is left holding what Exists read.
            QuaveVik.Zalvero.Common.Objects.SerialNm myRec = new QuaveVik.Zalvero.Common.Objects.SerialNm();
            myRec.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
                return (Update(ref myRec) == BtrStatus.Okay);
            else
                return (Insert(ref myRec) == BtrStatus.Okay);
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus SaveAndLockMulti(QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectLockMulti);
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus SaveAndLockSingle(QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectLockSingle);
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        public BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update acts on the record at the current position, so a read of that record
            // should come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Optional key number.</param>
        /// <param name="lockType">Optional type of lock, one of QuaveVik.Zalvero.Common.Enumerations.BtrOpCode NONE, GetDirectLockSingle or GetDirectLockMulti.</param>
        /// <returns>Always returns the _btrStatus value (Last Btrieve status code).</returns>
        private BtrStatus Save(QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NONE)
        {
            // Only NONE, GetDirectLockSingle and GetDirectLockMulti are accepted. NONE writes
            // without locking.
            if (lockType != BtrOpCode.NONE && lockType != BtrOpCode.GetDirectLockSingle
                                            && lockType != BtrOpCode.GetDirectLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save does no lookup of its own. It updates when the last operation on this instance
            // returned Okay and inserts otherwise, so a GetEqual or Exists on the same key should
            // come right before it.
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Okay)
                {
                    // The lock is taken only on the insert path. A lock method stores its own
                    // result in _btrStatus, so after an insert Save returns the lock status, and
                    // it may throw RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirectLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetDirectLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Key number.</param>
        /// <returns>Bool based upon whether the Record has been locked.</returns>
        public bool LockMultiRecord(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file already in use raises RecordLockedException instead of returning
            // false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Okay);
        }

        /// <param name="commonObject">SerialNm class.</param>
        /// <param name="keyNumber">Key number.</param>
        /// <returns>Bool based upon whether the Record has been locked.</returns>
        public bool LockSingleRecord(ref QuaveVik.Zalvero.Common.Objects.SerialNm commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Okay);
        }
    }
}
