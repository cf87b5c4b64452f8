/*
 * Reads and writes CondHist records in a Btrieve-style DAT file through the inherited _datFile,
 * recording each call's outcome in the shared _btrStatus. Each single-record read copies the
 * caller's record buffer into _datFile.Record, runs one operation, and then either copies the
 * resulting buffer back or clears the caller's object. GetList walks one key from a starting
 * position and collects matching records until the first one that differs. Exists, Delete and
 * InsertOrUpdate position the file with a GetEqual read before they write. Save picks update or
 * insert from whatever _btrStatus the previous call left, so a read of the same record must come
 * before it.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Common = QuaveVik.Zalvero.Common;
using CommonObjects = QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CondHistDALC : QuaveVik.Zalvero.Common.DataAccess._BaseDALC
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CondHistDALC()
        {
        }
        /// <summary>
        /// Opens the DAT file at construction and turns any non-success status into an exception,
        /// so a constructed instance always has an open file. The parameter order differs from
        /// OpenFile's, which is why the call below reorders the arguments.
        /// </summary>
        public CondHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.__Era, int cacheTimeout = -1, string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.__Success:
                    break;
                // A missing file gets its own exception type and carries the path; every other
                // failing status falls through to a general IOException that includes the status
                // name.
                case QuaveVik.Zalvero.Common.Enumerations.BtrStatus.__FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }
        /// <summary>
        /// Opens the file by passing the fixed numeric arguments below unchanged to the base
        /// overload, then stores the status in _btrStatus as well as returning it.
        /// </summary>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(string datFileName, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.__Era, int cacheTimeout = -1,
                bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            this._btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                    193, 201, 205, -1, 212, 220, 16, -1
                );
            return this._btrStatus;
        }
        /// <summary>
        /// Does exactly what Get does, including its side effects: the file is positioned on the
        /// match and the caller's object is overwritten on a hit or cleared on a miss.
        /// </summary>
        public bool Exists(ref CondHist commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// Any status other than __Success gives false, so a record that is not found and an I/O
        /// error both look the same to the caller.
        /// </summary>
        public bool Get(ref CondHist commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == Zalvero.Common.Enumerations.BtrStatus.__Success);
        }


        /// <summary>
        /// The key values for the lookup are read from commonObject's buffer for the key chosen by
        /// keyNumber; on success the object holds the full stored record.
        /// </summary>
        public Zalvero.Common.Enumerations.BtrStatus GetEqual(ref CondHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation (Zalvero.Common.Enumerations.BtrOpCode.__GetEqual, ref commonObject, keyNumber);
        }


        public Zalvero.Common.Enumerations.BtrStatus GetFirst(ref CondHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation (Zalvero.Common.Enumerations.BtrOpCode.__GetFirst, ref commonObject, keyNumber);
        }


        public Zalvero.Common.Enumerations.BtrStatus GetGreater(ref CondHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation (Zalvero.Common.Enumerations.BtrOpCode.__GetGreater, ref commonObject, keyNumber);
        }


        public Zalvero.Common.Enumerations.BtrStatus GetGreaterOrEqual(ref CondHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        public Zalvero.Common.Enumerations.BtrStatus GetLast(ref CondHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__GetLast, ref commonObject, keyNumber);
        }


        public Zalvero.Common.Enumerations.BtrStatus GetLess(ref CondHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__GetLess, ref commonObject, keyNumber);
        }


        public Zalvero.Common.Enumerations.BtrStatus GetLessOrEqual(ref CondHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 scans the whole file with keyless GetFirst/GetNext, and commonObject may
        /// then be null. Keys 0 to 5 seek to the first record greater than or equal to
        /// commonObject's key values, then collect records until the first one whose key fields
        /// differ. Keys above 5 pass the range check but throw inside the loop, and only if the
        /// first seek succeeds; otherwise the result is an empty list.
        /// </summary>
        public List<CondHist> GetList(CondHist commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            List<CondHist> NewList = new List<CondHist>();
            // Cleared at the first record that fails the key comparison, which ends the loop. A
            // mismatch stops the scan rather than skipping that record.
            bool WriteRecord = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }

                // The seek key comes from the caller's buffer, so only the fields that make up the
                // chosen key need to be filled in.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == Zalvero.Common.Enumerations.BtrStatus.__Success && WriteRecord)
            {
                // NewRecord serves only for the field comparisons. The list receives separate
                // objects from GetRecordData, so disposing NewRecord at the end of the using block
                // leaves the list entries untouched.
                using (CommonObjects.CondHist NewRecord = new Common.Objects.CondHist ())
                {
                    NewRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber) {
                        case -1:
                            NewList.Add(GetRecordData ( ));
                            break;
                        case 0:
                            // Values are compared as trimmed upper-case strings. For example, a
                            // caller ConNum of "ab " matches a stored "AB".
                            if (NewRecord.ConNum.ToString().Trim().ToUpper() == commonObject.ConNum.ToString().Trim().ToUpper())
                            {
                                NewList.Add(GetRecordData ( ));
                            }
                            else
                            {
                                WriteRecord = false;
                            }
                            break;
                        case 1:
                            if (NewRecord.SSN.ToString().Trim().ToUpper() == commonObject.SSN.ToString().Trim().ToUpper())
                            {
                                NewList.Add(GetRecordData ( ));
                            }
                            else
                            {
                                WriteRecord = false;
                            }
                            break;
                        case 2:
                            if (NewRecord.ContagiousY.ToString().Trim().ToUpper() == commonObject.ContagiousY.ToString().Trim().ToUpper())
                            {
                                // ContagiousY must match. Active is an extra filter only when the
                                // caller's Active is non-blank, and a mismatch on it ends the
                                // whole scan. The inner break leaves the switch without adding the
                                // record.
                                if (NewRecord.Active.ToString().Trim().ToUpper() != commonObject.Active.ToString().Trim().ToUpper() & !string.IsNullOrEmpty (commonObject.Active.ToString().Trim()))
                                {
                                    WriteRecord = false;
                                    break; 
                                }
                                NewList.Add(GetRecordData ( ));
                            }
                            else
                            {
                                WriteRecord = false;
                            }
                            break;
                        case 3:
                            if (NewRecord.Active.ToString().Trim().ToUpper() == commonObject.Active.ToString().Trim().ToUpper())
                            {
                                NewList.Add(GetRecordData ( ));
                            }
                            else
                            {
                                WriteRecord = false;
                            }
                            break;
                        case 4:
							if (NewRecord.StartDate.ToString().Trim().ToUpper() == commonObject.StartDate.ToString().Trim().ToUpper())
                            {
                                NewList.Add(GetRecordData ( ));
                            }
                            else
                            {
                                WriteRecord = false;
                            }
                            break;
                        case 5:
							if (NewRecord.Troop.ToString().Trim().ToUpper() == commonObject.Troop.ToString().Trim().ToUpper())
                            {
                                // Troop must match. Barracks and StartDate each filter only when
                                // the caller's value is non-blank. For example, with Troop "A", a
                                // blank Barracks and StartDate "X", the scan collects Troop "A"
                                // records dated "X" and stops at the first Troop "A" record with
                                // another date.
                                if (NewRecord.Barracks.ToString().Trim().ToUpper() != commonObject.Barracks.ToString().Trim().ToUpper() & !string.IsNullOrEmpty (commonObject.Barracks.ToString().Trim()))
                                {
                                    WriteRecord = false;
                                    break; 
                                }
                                if (NewRecord.StartDate.ToString().Trim().ToUpper() != commonObject.StartDate.ToString().Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.StartDate.ToString().Trim()))
                                {
                                    WriteRecord = false;
                                    break; 
                                }
                                NewList.Add(GetRecordData ( ));
                            }
                            else
                            {
                                WriteRecord = false;
                            }
                            break;
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The advance must match how the scan started: keyless for the whole-file scan, or
                // along the same key for the filtered scans.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return NewList;
        }


        public Zalvero.Common.Enumerations.BtrStatus GetNext(ref CondHist commonObject, short keyNumber = 0)
        {
            Zalvero.Common.Enumerations.BtrStatus retVal;
            retVal = ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__GetNext, ref commonObject, keyNumber);
            return retVal;
        }


        public Zalvero.Common.Enumerations.BtrStatus GetPrevious(ref CondHist commonObject, short keyNumber = 0)
        {
            Zalvero.Common.Enumerations.BtrStatus retVal;
            retVal = ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__GetPrevious, ref commonObject, keyNumber);
            return retVal;
        }


        /// <summary>
        /// Reads the record saved as the bookmark on _datFile directly. If no bookmark is set, the
        /// method returns __InvalidKeyPos, stores it in _btrStatus, and leaves commonObject
        /// unchanged.
        /// </summary>
        public Zalvero.Common.Enumerations.BtrStatus GoToBookMark(ref CondHist commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == Zalvero.Common.Enumerations.BtrStatus.__Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = Zalvero.Common.Enumerations.BtrStatus.__InvalidKeyPos;
            return _btrStatus;
        }


        /// <summary>
        /// Step operations take no key, so the default keyNumber passed to
        /// ExecuteBtrieveGetOperation has no effect here.
        /// </summary>
        public Zalvero.Common.Enumerations.BtrStatus StepFirst(ref CondHist commonObject)
        {
            Zalvero.Common.Enumerations.BtrStatus retVal;
            retVal = ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__StepFirst, ref commonObject);
            return retVal;
        }


        public Zalvero.Common.Enumerations.BtrStatus StepLast(ref CondHist commonObject)
        {
            Zalvero.Common.Enumerations.BtrStatus retVal;
            retVal = ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__StepLast, ref commonObject);
            return retVal;
        }


        public Zalvero.Common.Enumerations.BtrStatus StepNext(ref CondHist commonObject)
        {
            Zalvero.Common.Enumerations.BtrStatus retVal;
            retVal = ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__StepNext, ref commonObject);
            return retVal;
        }


        public Zalvero.Common.Enumerations.BtrStatus StepPrevious(ref CondHist commonObject)
        {
            Zalvero.Common.Enumerations.BtrStatus retVal;
            retVal = ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode.__StepPrevious, ref commonObject);
            return retVal;
        }

        /// <summary>
        /// Wraps a copy of the current record buffer in a new object so that each list entry stands
        /// on its own.
        /// </summary>
        private CommonObjects.CondHist GetRecordData()
        {
            var tempCondHist = new CommonObjects.CondHist();
            tempCondHist.tRecBuffer = _datFile.Record.ValueRaw;
            return tempCondHist;
        }


        /// <summary>
        /// Shared by every Get and Step method. The caller's buffer is loaded first so that
        /// key-based operations see the caller's key values. Afterwards the caller's object either
        /// receives the positioned record or is cleared, so stale data never survives a failed
        /// read.
        /// </summary>
        private Zalvero.Common.Enumerations.BtrStatus ExecuteBtrieveGetOperation(Zalvero.Common.Enumerations.BtrOpCode operation, ref CondHist commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation) {
                case Zalvero.Common.Enumerations.BtrOpCode.__GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case Zalvero.Common.Enumerations.BtrOpCode.__StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // Clearing on failure means a caller who reuses the object after a miss sees an empty
            // record, not the search values.
            if (_btrStatus == Zalvero.Common.Enumerations.BtrStatus.__Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
            
        }


        /// <summary>
        /// Delete the current record for the CondHist DAT file
        /// </summary>
        /// <returns>TRUE if success, FALSE otherwise</returns>
        public bool Delete(Common.Objects.CondHist commonObject, short keyNumber = 0)
        {
            // Exists leaves the file positioned on the matching record, and DeleteLast then
            // removes it. It also overwrites the caller's object with the stored record. If no
            // record matches, nothing is deleted and false is returned.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == Zalvero.Common.Enumerations.BtrStatus.__Success);
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// On success the caller's object is refreshed from the buffer held after the insert; on
        /// failure it keeps the values it was given.
        /// </summary>
        public Zalvero.Common.Enumerations.BtrStatus Insert(ref CondHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == Zalvero.Common.Enumerations.BtrStatus.__Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        public bool InsertOrUpdate(Common.Objects.CondHist commonObject, short keyNumber = 0)
        {
            bool retVal;
            // Keeps a copy of the caller's values because Exists overwrites commonObject on a hit
            // or clears it on a miss. The write therefore uses the copy, not the object Exists
            // changed.
            CondHist _commonObject = new CondHist();
            _commonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // The Exists read just positioned the file on the matching record, and Update
                // writes over that record.
                retVal = (Update(ref _commonObject) == Zalvero.Common.Enumerations.BtrStatus.__Success);
            }
            else
            {
                retVal = (Insert(ref _commonObject) == Zalvero.Common.Enumerations.BtrStatus.__Success);
            }

            return retVal;
        }


        /// <summary>
        /// Saves the record and, only when the save inserts a new record, places a multiple-record
        /// lock on it.
        /// </summary>
        public Zalvero.Common.Enumerations.BtrStatus SaveAndLockMulti(Common.Objects.CondHist commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, Zalvero.Common.Enumerations.BtrOpCode.__StepMulti);
        }


        /// <summary>
        /// Same as SaveAndLockMulti, but places a single-record lock.
        /// </summary>
        public Zalvero.Common.Enumerations.BtrStatus SaveAndLockSingle(Common.Objects.CondHist commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, Zalvero.Common.Enumerations.BtrOpCode.__StepSingle);
        }

        /// <summary>
        /// Writes the caller's buffer over the record the file is currently positioned on, so a
        /// successful read of that record should come first.
        /// </summary>
        public Zalvero.Common.Enumerations.BtrStatus Update(ref CondHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == Zalvero.Common.Enumerations.BtrStatus.__Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        /// <summary>
        /// Only __Unknown (no lock), __StepSingle and __StepMulti are accepted. Update is chosen
        /// when the previous operation left _btrStatus at __Success; otherwise the record is
        /// inserted. A lock is taken only after an insert, never after an update.
        /// </summary>
        private Zalvero.Common.Enumerations.BtrStatus Save(Common.Objects.CondHist commonObject, short keyNumber = 0, Common.Enumerations.BtrOpCode lockType = Common.Enumerations.BtrOpCode.__Unknown)
        {
            if (lockType != Common.Enumerations.BtrOpCode.__Unknown && lockType != Common.Enumerations.BtrOpCode.__StepSingle && lockType != Common.Enumerations.BtrOpCode.__StepMulti)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == Zalvero.Common.Enumerations.BtrStatus.__Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == Common.Enumerations.BtrStatus.__Success)
                {
                    switch (lockType)
                    {
                        case Common.Enumerations.BtrOpCode.__StepSingle:
                            // The lock re-reads the new record by keyNumber using commonObject's
                            // key values.
                            LockSingleRecord(ref commonObject,keyNumber); // will throw error if still in use
                            break;
                        case Common.Enumerations.BtrOpCode.__StepMulti:
                            LockMultiRecord(ref commonObject, keyNumber);  // will throw error if still in use
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        /// <summary>
        /// The buffer is copied back whatever the status. If the base reports that the record was
        /// already locked, a RecordLockedException is thrown; otherwise the method returns whether
        /// the lock call succeeded.
        /// </summary>
        public bool LockMultiRecord(ref CondHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == Zalvero.Common.Enumerations.BtrStatus.__Success;
        }


        /// <summary>
        /// Works like LockMultiRecord but requests a single-record lock. It also throws when the
        /// record is already locked by someone else.
        /// </summary>
        public bool LockSingleRecord(ref CondHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == Zalvero.Common.Enumerations.BtrStatus.__Success;
        }
    }
}
