/*
 * Reads and writes AcNyUnit records in a keyed DAT file through the inherited _datFile and
 * _btrStatus. Almost every operation copies the object's tRecBuffer into _datFile.Record.ValueRaw,
 * runs one file call, and stores its status in _btrStatus. Keyed and step reads then copy the
 * buffer back on success, or clear the object on failure. _btrStatus is shared state between
 * calls: Save reads the status left by an earlier lookup to choose between update and insert.
 * Delete depends on the file position that Exists leaves behind. GetList starts from a position
 * and keeps reading forward, collecting fresh copies of each record until a record falls outside
 * the requested group.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every public read takes the AcNyUnit by ref because its buffer is both the key input and the
    /// record output.
    /// </summary>
    public class AcNyUnitDALC : _BaseDALC
    {
        #region CONSTRUCTORS/DISPOSE
        public AcNyUnitDALC() : base()
        {
        }

        /// <summary>
        /// Opens the file straight away and turns any non-success status into an exception, so a
        /// constructed instance always has an open file. FileNotFound becomes
        /// FileNotFoundException, and every other status becomes an IOException naming the status.
        /// </summary>
        public AcNyUnitDALC(String datFileName,
                                    String userId = " ",
                                    Boolean enableTimestamp = true,
                                    BtrFileMode accessMode = BtrFileMode.Normal,
                                    Int32 cacheTimeout = -1,
                                    String systemId = " ") : base()
        {
            // The constructor takes userId second, but OpenFile takes it fifth, so the arguments
            // are passed in a different order from the constructor's parameter list.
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
        #endregion CONSTRUCTORS

        #region OPEN FILE
        /// <summary>
        /// Stores the base result in _btrStatus so the constructor's switch and later Save calls
        /// can read it.
        /// </summary>
        public BtrStatus OpenFile(String datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  Int32 cacheTimeout = -1,
                                  Boolean enableTimestamp = true,
                                  String userId = " ",
                                  String systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            return _btrStatus;
        }
        #endregion OPEN FILE

        #region EXISTS
        /// <summary>
        /// Not read-only: on success commonObject is overwritten with the stored record and the
        /// file is positioned on it; on failure commonObject is cleared by tClearRec.
        /// </summary>
        public Boolean Exists(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        #endregion EXISTS

        #region GET METHODS
        /// <summary>
        /// Any status other than Success, including a missing record, gives false.
        /// </summary>
        public Boolean Get(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// The key fields for keyNumber are taken from commonObject's current buffer.
        /// </summary>
        public BtrStatus GetEqual(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 returns every record, in the order given by unkeyed GetFirst/GetNext.
        /// keyNumber 0 starts at the first record greater than or equal to commonObject's key and
        /// returns the run of records that match its case and unit. Any other key throws
        /// ArgumentException once a first record is read; if none is found, it returns an empty
        /// list.
        /// </summary>
        public List<AcNyUnit> GetList(AcNyUnit commonObject, Int16 keyNumber)
        {
            // -1 is the only accepted negative value, meaning "whole file"; zero and above are
            // handled by the switch below.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AcNyUnit> rtnList = new List<AcNyUnit>();
            // Cleared at the first record outside the requested group, which ends the loop even
            // though more records may follow.
            Boolean goodRecord = true;

            switch (keyNumber)
            {
                case -1:
                    _btrStatus = _datFile.GetFirst();
                    break;

                default:
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }

                    // Only the keyed branch checks commonObject for null, so a null commonObject
                    // is accepted when keyNumber is -1.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }

            while (_btrStatus == BtrStatus.Success && goodRecord)
            {
                // item is only used to compare fields and is disposed each pass; the entries added
                // to the list are separate objects built by GetRecordData.
                using (AcNyUnit item = new AcNyUnit())
                {
                    item.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            rtnList.Add(GetRecordData());
                            break;

                        case 0:
                            // Comparison trims and upper-cases both sides. Example: a search for
                            // case "ab1 " with a blank unit, over records AB1, AB1, AC2, returns
                            // the two AB1 records and stops at AC2.
                            if (item.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                // A blank UnitNumber on commonObject matches any unit within the
                                // case. A non-blank one ends the scan at the first record whose
                                // unit differs.
                                if ((item.UnitNumber.Trim().ToUpper() != commonObject.UnitNumber.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.UnitNumber.Trim())))
                                {
                                    goodRecord = false;
                                }
                                else
                                {
                                    rtnList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                goodRecord = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Moves forward the same way the scan started: unkeyed for -1, otherwise along the
                // same key.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return rtnList;
        }


        public BtrStatus GetNext(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// If a bookmark is set, re-reads the record at the bookmark's position, using the key
        /// stored with it. If none is set, it returns NotSet and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcNyUnit commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                switch (_btrStatus)
                {
                    case BtrStatus.Success:
                        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                        break;
                    default:
                        commonObject.tClearRec();
                        break;
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.NotSet;
            return _btrStatus;
        }

        /// <summary>
        /// The step operations ignore keyNumber, so 0 is passed only to fill the parameter.
        /// </summary>
        public BtrStatus StepFirst(ref AcNyUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref AcNyUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref AcNyUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref AcNyUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Returns a new object holding the current record buffer; it is not disposed here, so the
        /// list's caller owns it.
        /// </summary>
        private AcNyUnit GetRecordData()
        {
            AcNyUnit item = new AcNyUnit();
            item.tRecBuffer = _datFile.Record.ValueRaw;
            return item;
        }
        #endregion GET METHODS

        #region BTRIEVE GET OPERATION
        /// <summary>
        /// Loads commonObject's buffer first so the file call sees the key values; StepFirst and
        /// StepLast ignore them.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcNyUnit commonObject, Int16 keyNumber = 0)
        {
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

            // Clearing on failure keeps a not-found result from leaving the search key in
            // commonObject, where it could look like a loaded record.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    break;

                default:
                    commonObject.tClearRec();
                    break;
            }

            return _btrStatus;
        }
        #endregion BTRIEVE GET OPERATION

        #region DELETE
        /// <summary>
        /// Calls DeleteLast only after Exists succeeds, so it acts on the position Exists left; if
        /// no match is found, nothing is deleted and false is returned.
        /// </summary>
        public Boolean Delete(AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success) return true;
            }

            return false;
        }
        #endregion DELETE

        #region INSERT
        /// <summary>
        /// On success the buffer is copied back, so any values set by the insert become visible; on
        /// failure commonObject keeps what it had.
        /// </summary>
        public BtrStatus Insert(ref AcNyUnit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion INSERT

        #region INSERT OR UPDATE
        /// <summary>
        /// The copy is taken before Exists, because Exists overwrites commonObject with the stored
        /// record or clears it. The copy keeps the caller's values to write. After a successful
        /// Exists, Update writes at the position just found.
        /// </summary>
        public Boolean InsertOrUpdate(AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            AcNyUnit commonObjectBuff = new AcNyUnit();
            commonObjectBuff.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref commonObjectBuff) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref commonObjectBuff) == BtrStatus.Success;
            }
        }
        #endregion INSERT OR UPDATE

        #region SAVE AND LOCK SINGLE/MULTI
        /// <summary>
        /// Same as SaveAndLockSingle, except that it requests the multi-record lock after an
        /// insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertUpdateMultiWait);
        }

        public BtrStatus SaveAndLockSingle(AcNyUnit commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertUpdateSingleWait);
        }

        /// <summary>
        /// The choice between update and insert comes from the _btrStatus left by the previous
        /// call, not from a lookup here. A caller should first run Exists or a Get with the same
        /// key. Success leads to UpdateRecord, which takes no lock; any other status leads to
        /// InsertRecord, followed by the requested lock.
        /// </summary>
        private BtrStatus Save(AcNyUnit commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two insert/update wait codes are accepted; any other code throws
            // before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.InsertUpdateSingleWait && lockType != BtrOpCode.InsertUpdateMultiWait) throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // The lock is taken only after a successful insert. LockSingleRecord and
                // LockMultiRecord can throw RecordLockedException from inside Save.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.InsertUpdateSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.InsertUpdateMultiWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion SAVE AND LOCK SINGLE/MULTI

        #region UPDATE
        public BtrStatus Update(ref AcNyUnit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion UPDATE

        #region LOCK MULTI/SINGLE RECORD
        /// <summary>
        /// The buffer is copied back whatever the status. An exception is raised when the inherited
        /// RecordWasLocked reports true; otherwise the result is true only for Success.
        /// </summary>
        public Boolean LockMultiRecord(ref AcNyUnit commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but it calls the file's single-record lock.
        /// </summary>
        public Boolean LockSingleRecord(ref AcNyUnit commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            
            return _btrStatus == BtrStatus.Success;
        }
        #endregion LOCK MULTI/SINGLE RECORD
    }
}
