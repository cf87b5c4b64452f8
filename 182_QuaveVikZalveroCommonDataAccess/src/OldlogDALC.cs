/*
 * Provides keyed reads, list queries, inserts, updates, deletes and record locks over a DAT file
 * of Oldlog records. Each operation copies bytes between the Oldlog object's tRecBuffer and the
 * open file's record buffer, runs the file operation and stores the result in _btrStatus. Later
 * calls such as Save read that status back. Most positioned reads go through
 * ExecuteBtrieveGetOperation, which fills the object on success and clears it on failure. The file
 * must be opened, by the constructor or OpenFile, before any other call.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using System.IO;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Declares no fields of its own; _datFile and _btrStatus are inherited and shared by every
    /// method, so each call both reads and changes the state the next call sees.
    /// </summary>
    public class OldlogDALC : _BaseDALC
    {
        /// <summary>
        /// Leaves the file unopened, so OpenFile has to be called before any read or write.
        /// </summary>
        public OldlogDALC() { }

        /// <summary>
        /// Opens the file at once and turns any status other than Okay into an exception.
        /// FileNotFound becomes FileNotFoundException carrying the path, and every other status
        /// becomes an IOException naming it. Its optional parameters come in a different order from
        /// OpenFile's and are rearranged in the call.
        /// </summary>
        public OldlogDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #region " Public Methods "

        /// <summary>
        /// Returns the status as well as storing it, and does not itself check it, so callers of
        /// this overload must test the result.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // NO ARG SIZES SPECIFIED.  USE MINIMUMS.  Override if needed for CAD
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Behaves exactly like Get, so a hit overwrites commonObject with the stored record and a
        /// miss clears it.
        /// </summary>
        public bool Exists(ref Oldlog commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Oldlog commonObject, short keyNumber = 0)
        {
            // Only Okay counts as found; not-found and every other error status both give false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }

        public BtrStatus GetEqual(ref Oldlog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Oldlog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Oldlog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Oldlog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Oldlog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Oldlog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Oldlog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1 this returns every record in key 0 order. With 0 it returns the run of
        /// records whose E1 matches commonObject's E1, compared trimmed and upper-cased, and stops
        /// at the first mismatch or non-Okay status. Example: for E1 " ab ", a lookup landing on
        /// "AB", "ab", "AC" returns two records. Any other keyNumber throws ArgumentException once
        /// a record is found, but yields an empty list when the first lookup fails.
        /// </summary>
        public List<Oldlog> GetList(Oldlog commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var retValue = new List<Oldlog>();
            var acceptable = true;

            // commonObject is never read on this path, so it may be null here.
            if (keyNumber == -1)
            {
                //ignore the keys - get everything
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                //set the record in prep for GetGeq
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first entry not below the caller's key, so the matching run, if
                // any, starts at this record.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Okay && acceptable)
            {
                // row exists only to compare the current record's E1; the list receives a separate
                // object built by GetRecordData.
                using (var row = new Oldlog())
                {
                    row.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            retValue.Add(GetRecordData());
                            break;
						case 0:
                            if (row.E1.Trim().ToUpper() == commonObject.E1.Trim().ToUpper())
                            {
                                retValue.Add(GetRecordData());
                            }
                            else
                            {
                                acceptable = false;
                            }
                            break;
                            
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                //GetNext
                if (keyNumber == -1)
                {
                    // With no key chosen the walk continues along key 0, matching the GetFirst(0)
                    // that started it.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retValue;
        }

        public BtrStatus GetNext(ref Oldlog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Oldlog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the stored bookmark along the key saved with it, filling
        /// commonObject on Okay and clearing it otherwise. When no bookmark is set, it reports
        /// InvalidRecordAddress and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Oldlog commonObject)
        {
            // collect and return the bookmark
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            //there is no bookmark
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// The step operations take no key, so the default keyNumber of 0 is passed through but
        /// never used by their switch branches.
        /// </summary>
        public BtrStatus StepFirst(ref Oldlog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Oldlog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Oldlog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Oldlog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh Oldlog from whatever record is current, without checking status. GetList
        /// calls it only inside its Okay loop.
        /// </summary>
        private Oldlog GetRecordData()
        {
            var retValue = new Oldlog();
            {
                retValue.tRecBuffer = _datFile.Record.ValueRaw;
                return retValue;
            }
        }

        /// <summary>
        /// Loads the caller's buffer first so the file operation sees the caller's key values, then
        /// copies the result back on Okay or calls tClearRec on anything else. An opcode outside
        /// the switch leaves the previous _btrStatus in place, and the object is filled or cleared
        /// by that earlier status.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Oldlog commonObject, short keyNumber = 0)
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
            if (_btrStatus == BtrStatus.Okay)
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

        #region " Editing Routines "

        /// <summary>
        /// Deletes only after a successful lookup on the given key; on a miss no delete is tried
        /// and false is returned. commonObject is overwritten or cleared by that lookup.
        /// </summary>
        public bool Delete(Oldlog commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Okay);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// On failure the object keeps the bytes it was given, unlike the get methods, which clear
        /// it.
        /// </summary>
        public BtrStatus Insert(ref Oldlog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The clone is taken before Exists because Exists overwrites or clears commonObject. The
        /// clone keeps the caller's original bytes for the write. Example: on a miss commonObject
        /// is cleared, yet Insert still writes the clone's data. The caller's object is left as
        /// Exists left it.
        /// </summary>
        public bool InsertOrUpdate(Oldlog commonObject, short keyNumber = 0)
        {
            var commonObjectClone = new Oldlog();
            commonObjectClone.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref commonObjectClone) == BtrStatus.Okay);
            }
            else
            {
                return (Insert(ref commonObjectClone) == BtrStatus.Okay);
            }
        }

        /// <summary>
        /// Locking happens only when Save takes its insert path.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Oldlog commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(Oldlog commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(ref Oldlog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status left by the previous call, not from a fresh
        /// lookup. A read that positioned on the same record must therefore come just before it,
        /// and after any failed call it inserts. The update path returns without locking.
        /// </summary>
        private BtrStatus Save(Oldlog commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockSingle and LockMulti are accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Okay)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            // The lock method's bool result is ignored; the _btrStatus it sets
                            // becomes Save's return value, replacing the insert's Okay.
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

        /// <summary>
        /// Copies the buffer back whatever the status, then throws RecordLockedException when
        /// RecordWasLocked is set, before any bool is returned.
        /// </summary>
        public bool LockMultiRecord(ref Oldlog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Okay);
        }

        /// <summary>
        /// Same sequence as LockMultiRecord but with a single-record lock, including copying back
        /// on failure and throwing when RecordWasLocked is set.
        /// </summary>
        public bool LockSingleRecord(ref Oldlog commonObject, short keyNumber)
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
        #endregion
    }
}
