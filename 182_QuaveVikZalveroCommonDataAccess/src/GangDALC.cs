/*
 * Reads and writes Gang records in a keyed data file held by the base class as _datFile. Most
 * operations copy the Gang's raw record buffer into _datFile.Record.ValueRaw, run one file
 * operation with a key number, and store the result in the shared _btrStatus field. On Ok the
 * buffer is copied back into the Gang; otherwise get operations clear it. Some methods depend on
 * what an earlier call left behind: Delete needs the lookup done by Exists, and Save picks update
 * or insert from whatever _btrStatus the previous operation set. GetList walks records along one
 * key while the key fields keep matching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class GangDALC : _BaseDALC
    {
        /// <summary>
        /// Leaves the file unopened, so OpenFile must be called before any read or write.
        /// </summary>
        public GangDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than Ok into an exception, so a
        /// constructed instance always has an open file.
        /// </summary>
        public GangDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing file raises FileNotFoundException; every other failure raises IOException
            // with the status text in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }



        /// <summary>
        /// Forwards to the base OpenFile overload with a fixed set of integer arguments for this
        /// record type. It also records the returned status in _btrStatus so later calls can read
        /// it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 241,
            249, 253, -1,
            260, 268, 272,
            -1
            );
            return _btrStatus;
        }

        /// <summary>
        /// Only a lookup. Because commonObject is passed by ref, it is overwritten with the stored
        /// record on a hit and cleared on a miss.
        /// </summary>
        public bool Exists(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }


        public bool Get(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// The caller fills the key fields for keyNumber in commonObject before the call. The
        /// matching record then replaces the whole object.
        /// </summary>
        public BtrStatus GetEqual(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater_Or_Equal, ref commonObject, keyNumber);
        }


        public BtrStatus GetLast(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less_Or_Equal, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Returns every record whose key fields match commonObject, comparing trimmed text without
        /// regard to case. A keyNumber of -1 returns all records in key-0 order, and commonObject
        /// may then be null. Values below -1 throw at once.
        /// </summary>
        public List<Gang> GetList(Gang commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");
            List<Gang> tempList = new List<Gang>();
            bool add = true;
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                // Seeds the search with commonObject's buffer, so the scan starts at the first
                // record whose key is greater than or equal to the given key fields.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Stops at the first non-Ok status, such as the end of the file. It also stops when
            // add is cleared by a record whose key no longer matches, since later records in key
            // order cannot match either.
            while (_btrStatus == BtrStatus.Ok && add)
            {
                // tempResults only decodes the current buffer for comparing. The list gets a
                // separate Gang from GetRecordData, so disposing tempResults leaves the list
                // entries as they are.
                using (Gang tempResults = new Gang())
                {
                    tempResults.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            tempList.Add(GetRecordData());
                            break;
                        case 0:
                            if (tempResults.GangGUID.Trim().ToUpper() == commonObject.GangGUID.Trim().ToUpper())
                            {
                                tempList.Add(GetRecordData());
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        case 1:
                            if (tempResults.GangNumber.Trim().ToUpper() == commonObject.GangNumber.Trim().ToUpper())
                            {
                                tempList.Add(GetRecordData());
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        case 2:
                            if (tempResults.GangName.Trim().ToUpper() == commonObject.GangName.Trim().ToUpper())
                            {
                                tempList.Add(GetRecordData());
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        // Keys 3, 4 and 5 have two parts, and an empty second field in
                        // commonObject matches any value. Example: GangType "A" with GangName ""
                        // returns every type-A gang, while GangName "X" stops at the first type-A
                        // record not named X.
                        case 3:
                            if (tempResults.GangType.Trim().ToUpper() == commonObject.GangType.Trim().ToUpper())
                            {
                                if (tempResults.GangName.Trim().ToUpper() == commonObject.GangName.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.GangName.Trim()))
                                {
                                    tempList.Add(GetRecordData());
                                }
                                else
                                {
                                    add = false;
                                }
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        case 4:
                            if (tempResults.NCICGroupName.Trim().ToUpper() == commonObject.NCICGroupName.Trim().ToUpper())
                            {
                                if (tempResults.NCICSubGroupName.Trim().ToUpper() == commonObject.NCICSubGroupName.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.NCICSubGroupName.Trim()))
                                {
                                    tempList.Add(GetRecordData());
                                }
                                else
                                {
                                    add = false;
                                }
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        case 5:
                            if (tempResults.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (tempResults.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    tempList.Add(GetRecordData());
                                }
                                else
                                {
                                    add = false;
                                }
                            }
                            else
                            {
                                add = false;
                            }
                            break;
                        // This check only runs once a record has been read. A keyNumber above 5 on
                        // a file whose first read fails returns an empty list instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Moves forward along the same key that positioned the scan, with key 0 for the
                // full listing, so the order stays the same as the first read.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return tempList;
        }

        public BtrStatus GetNext(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }


        public BtrStatus GetPrevious(ref Gang commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fetches the record at the bookmark held by _datFile, using the key stored with that
        /// bookmark. With no bookmark set it returns InvalidPositioning and leaves commonObject
        /// unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref Gang commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// The Step methods take no key number and ignore the default keyNumber that
        /// ExecuteBtrieveGetOperation receives.
        /// </summary>
        public BtrStatus StepFirst(ref Gang commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject);
        }


        public BtrStatus StepLast(ref Gang commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject);
        }

        public BtrStatus StepNext(ref Gang commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Gang commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject);
        }

        /// <summary>
        /// Wraps the record buffer currently in _datFile in a new Gang, giving each list entry its
        /// own object.
        /// </summary>
        private Gang GetRecordData()
        {
            Gang tempGang = new Gang();
            tempGang.tRecBuffer = _datFile.Record.ValueRaw;

            return tempGang;
        }

        /// <summary>
        /// Shared path for all single-record reads. The caller's buffer goes into the file record
        /// first, because equal, greater and less lookups read their search key from it. After the
        /// call commonObject holds either the found record or a cleared record.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Gang commonObject, Int16 keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed leaves _btrStatus as it was, and the code below still acts on
            // that old value.
            switch (operation)
            {
                case BtrOpCode.Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.Get_Greater_Or_Equal:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.Get_Less_Or_Equal:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Get_Previous:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.Step_First:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.Step_Last:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.Step_Next:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.Step_Previous:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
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

        /// <summary>
        /// Deletes only after a successful lookup on keyNumber, and DeleteLast depends on that
        /// lookup just before it. Since Gang is a reference type, the caller's object is
        /// overwritten or cleared by the lookup even though it is not passed by ref.
        /// </summary>
        public bool Delete(Gang commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// On success the caller's object is set to the buffer as it stands after the insert.
        /// </summary>
        public BtrStatus Insert(ref Gang commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Keeps a copy of the caller's buffer in tempObject first, because Exists overwrites
        /// commonObject with the stored record or clears it. The update or insert must write the
        /// caller's data, not the lookup result.
        /// </summary>
        public bool InsertOrUpdate(Gang commonObject, Int16 keyNumber = 0)
        {
            Gang tempObject = new Gang();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Locking happens only on the insert path of Save. When Save updates, no lock is taken.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Gang commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Get_Equal_With_Lock_Multi);
        }

        public BtrStatus SaveAndLockSingle(Gang commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Get_Equal_With_Lock_Single);
        }

        /// <summary>
        /// Writes the buffer over the record the file is positioned on. A lookup or lock on the
        /// same record must come just before the call.
        /// </summary>
        public BtrStatus Update(ref Gang commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Accepts only None and the two Get_Equal_With_Lock opcodes as lockType, and throws for
        /// any other value.
        /// </summary>
        private BtrStatus Save(Gang commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (!(lockType == BtrOpCode.None) && !(lockType == BtrOpCode.Get_Equal_With_Lock_Single) && !(lockType == BtrOpCode.Get_Equal_With_Lock_Multi))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Chooses update or insert from the status the previous operation left. An Ok from an
            // earlier read or lock updates the record at the current position, and any other
            // status inserts a new one.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // After a successful insert, the record is read back under the requested lock
                    // using keyNumber. A lock failure can throw RecordLockedException from here,
                    // but the method still returns the insert status.
                    switch (lockType)
                    {
                        case BtrOpCode.Get_Equal_With_Lock_Single:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Get_Equal_With_Lock_Multi:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Reads the record matching commonObject's key with a multiple-record lock. The file
        /// buffer is copied back into commonObject before the status is checked, even when the read
        /// failed.
        /// </summary>
        public bool LockMultiRecord(ref Gang commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // When the base class reports the record as locked, the method throws
            // RecordLockedException and does not return false. Any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Same as LockMultiRecord, but uses a single-record lock. A lock held by someone else
        /// throws, and other failures return false.
        /// </summary>
        public bool LockSingleRecord(ref Gang commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            else
            {
                return (_btrStatus == BtrStatus.Ok);
            }
        }


    }
}
