/*
 * Reads and writes MailMapping records in a keyed data file through the inherited _datFile handle
 * and _btrStatus field. Each single-record operation loads the caller's record buffer into
 * _datFile.Record as the search or write value, runs one file call, and copies the resulting
 * buffer back into the caller's object. Every call stores its result in _btrStatus, and later
 * calls can depend on it: Save chooses between update and insert from whatever status the previous
 * operation left. GetList walks a key range, collecting records while LogOnID, OfficerID and
 * System match case-insensitively after trimming. The lock methods turn a locked record into a
 * RecordLockedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Instances keep the current file position, the record buffer and the last status between
    /// calls, so each instance serves one sequence of operations at a time.
    /// </summary>
    public class MailMappingDALC : _BaseDALC
    {
        public MailMappingDALC()
        {
            
        }

        /// <summary>
        /// Opens the file right away and turns any failed open into an exception, so a constructed
        /// instance always has the file open.
        /// </summary>
        public MailMappingDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound raises FileNotFoundException carrying the file name; any other
            // non-NoError status raises IOException with that status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes fixed numeric arguments to the base overload along with the caller's options.
            // The status is kept in _btrStatus as well as returned.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 112, 120, 124, -1, 93, 101, 105, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Only forwards to Get. On a hit, commonObject is refilled with the stored record; on a
        /// miss, it is cleared.
        /// </summary>
        public bool Exists(ref MailMapping commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref MailMapping commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref MailMapping commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Each positioning wrapper below, down to GetLessOrEqual, passes its opcode to
        /// ExecuteBtrieveGetOperation. The caller's buffer supplies the key value, and the found
        /// record or a cleared buffer comes back in commonObject.
        /// </summary>
        public BtrStatus GetFirst(ref MailMapping commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref MailMapping commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref MailMapping commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref MailMapping commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref MailMapping commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref MailMapping commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every record in a run of adjacent matches along the chosen key. Key -1 takes the
        /// whole file in key-0 order, and keys 0 to 2 start at the caller's values. Example: with
        /// key 1 and LogOnID "abc ", stored "ABC" records are collected until the first record with
        /// another LogOnID.
        /// </summary>
        public List<MailMapping> GetList(MailMapping commonObject, short keyNumber)
        {
            // Values below -1 are rejected before any file access. Values above 2 get through here
            // and throw ArgumentException inside the loop once a first record is found.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<MailMapping> list = new List<MailMapping>();
            bool found = true;

            // A full scan needs no search value, so commonObject may be null on this path only.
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

                // The caller's buffer becomes the search value for GetGreaterOrEqual, so the scan
                // begins at the first record whose key is not less than it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops on the first non-NoError status, such as the end of the file, or once
            // a case sets found to false.
            while (_btrStatus == BtrStatus.NoError && found)
            {
                // current only holds the fetched buffer for the field comparisons; the list gets
                // its own copy from GetRecordData.
                using (MailMapping current = new MailMapping())
                {
                    current.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(this.GetRecordData());
                            break;
                        // Key 0 demands an equal LogOnID. A non-blank OfficerID or System in
                        // commonObject must also match. The break inside each inner if leaves only
                        // the switch, and found = false then ends the whole scan at the first
                        // differing record.
                        case 0:
                            if (current.LogOnID.Trim().ToUpper() == commonObject.LogOnID.Trim().ToUpper())
                            {
                                if (current.OfficerID.Trim().ToUpper() != commonObject.OfficerID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.OfficerID.Trim()))
                                {
                                    found = false;
                                    break;
                                }
                                if (current.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.System.Trim()))
                                {
                                    found = false;
                                    break;
                                }
                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                found = false;
                            }
                            break;
                        // Key 1 compares LogOnID alone.
                        case 1:
                            if (current.LogOnID.Trim().ToUpper() == commonObject.LogOnID.Trim().ToUpper())
                            {
                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                found = false;
                            }
                            break;
                        // Key 2 demands an equal OfficerID and, when commonObject.System is not
                        // blank, an equal System. A blank System accepts any value.
                        case 2:
                            if (current.OfficerID.Trim().ToUpper() == commonObject.OfficerID.Trim().ToUpper())
                            {
                                if (current.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.System.Trim()))
                                {
                                    found = false;
                                    break;
                                }
                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                found = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                    // Advances along the same key used to start. The full scan uses key 0.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return list;
        }

        public BtrStatus GetNext(ref MailMapping commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref MailMapping commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record directly by its stored position and key. On success the
        /// buffer is copied into commonObject; on failure, commonObject is cleared.
        /// </summary>
        public BtrStatus GoToBookMark(ref MailMapping commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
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
                // With no bookmark set, this reports InvalidRecordAddress and leaves commonObject
                // untouched.
                _btrStatus = BtrStatus.InvalidRecordAddress;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step wrappers take no key number; ExecuteBtrieveGetOperation gets its default key 0,
        /// which the step calls do not use.
        /// </summary>
        public BtrStatus StepFirst(ref MailMapping commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref MailMapping commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref MailMapping commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref MailMapping commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh MailMapping from the record that was just read, so each list entry holds
        /// its own object.
        /// </summary>
        private MailMapping GetRecordData()
        {
            MailMapping commonObject = new MailMapping();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Shared by every get and step wrapper. It loads the caller's buffer as the key value,
        /// runs the file call chosen by operation, and then copies the result back or clears the
        /// caller's record.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MailMapping commonObject, short keyNumber = 0)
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
                // An opcode not handled here makes no file call, so _btrStatus keeps the value
                // from the previous operation and decides the branch below.
                default:
                    break;
            }

            // The caller's object is overwritten either way: with the found record, or with a
            // cleared buffer on any failure status.
            if (_btrStatus == BtrStatus.NoError)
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
        /// Returns true only when a record matching commonObject on keyNumber exists and the
        /// deletion reports NoError. A missing record returns false without deleting.
        /// </summary>
        public bool Delete(MailMapping commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs only after Exists found a match, so the file's current record is
                // the matched one.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the caller's buffer as a new record. On success, the buffer in the file
        /// afterwards is copied back into commonObject.
        /// </summary>
        public BtrStatus Insert(ref MailMapping commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Looks the record up by keyNumber, then updates the current record if found, or inserts
        /// otherwise. Returns whether that write reported NoError.
        /// </summary>
        public bool InsertOrUpdate(MailMapping commonObject, short keyNumber = 0)
        {
            MailMapping temp = new MailMapping();
            // temp is filled before Exists runs, because Exists overwrites commonObject with the
            // stored record or clears it.
            temp.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref temp) == BtrStatus.NoError);
            }
            else
            {
                return (this.Insert(ref temp) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Both SaveAndLock methods call Save with their lock opcode. A lock is applied only when
        /// Save inserts a new record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MailMapping commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, lockType: BtrOpCode.NoWait_SaveMulti);
        }

        public BtrStatus SaveAndLockSingle(MailMapping commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, lockType: BtrOpCode.NoWait_SaveSingle);
        }

        /// <summary>
        /// Writes the caller's buffer over the file's current record, so a get or lock that
        /// positions on the target record must come first.
        /// </summary>
        public BtrStatus Update(ref MailMapping commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Does no lookup of its own. A NoError left by the previous operation leads to an update
        /// of the current record; any other status leads to an insert. Example: after a GetEqual
        /// that returned KeyNotFound, this inserts.
        /// </summary>
        private BtrStatus Save(MailMapping commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two NoWait save opcodes are accepted; any other value throws
            // before the file is touched.
            switch (lockType)
            {
                case BtrOpCode.None:
                case BtrOpCode.NoWait_SaveSingle:
                case BtrOpCode.NoWait_SaveMulti:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // After a successful insert, the chosen lock method runs on the same buffer and
                // key. Its boolean result is not returned, but a locked record still throws
                // through it.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.NoWait_SaveSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.NoWait_SaveMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Positions on and locks the record matching the caller's buffer on keyNumber, copying the
        /// file's buffer back into commonObject even when the call fails.
        /// </summary>
        public bool LockMultiRecord(ref MailMapping commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked reports true, the record is in use elsewhere and
            // RecordLockedException is thrown instead of returning false.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Same sequence as LockMultiRecord, using the file's single-record lock call.
        /// </summary>
        public bool LockSingleRecord(ref MailMapping commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
