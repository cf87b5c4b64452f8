/*
 * Gives typed access to gang member records kept in a DAT file, on top of the _datFile and
 * _btrStatus inherited from _BaseDALC. Every read, write and lock follows one path: the GangMem
 * object's tRecBuffer is loaded into _datFile.Record, the matching _datFile call runs, its status
 * is stored in _btrStatus, and on Success the record buffer is copied back into the object.
 * Because _btrStatus is shared across calls, some methods depend on the one before: Save chooses
 * update or insert from the status left by the previous call. GetList adds a filtered sequential
 * scan along one index.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

// ReSharper disable RedundantNameQualifier

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Calls on one instance share the inherited _datFile record buffer and _btrStatus, so each
    /// method overwrites the status that the next one may read.
    /// </summary>
    public class GangMemDALC : _BaseDALC
    {
        #region Public Constructors

        /// <summary>
        /// Opens no file; use OpenFile afterwards to attach one.
        /// </summary>
        public GangMemDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any failing status into an exception, so construction
        /// only completes when OpenFile returned Success. By default the file opens in exclusive
        /// read-only mode with cacheTimeout -1 and timestamps on, and userId and systemId are a
        /// single space.
        /// </summary>
        public GangMemDALC(string datFileName,
                            string userId = " ", bool enableTimestamp = true, 
                            BtrFileMode accessMode = BtrFileMode.ExclusiveNormalRO, int cacheTimeout = -1, 
                            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // FileNotFound becomes a FileNotFoundException carrying the path. Every other
            // non-success status becomes an IOException whose message names the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success: break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus  + "'");

            }
        }

        #endregion Public Constructors

        #region Public Methods
        /// <summary>
        /// Passes the caller's settings, plus fixed numeric arguments, to the base OpenFile
        /// overload. The result is kept in _btrStatus and also returned, so the constructor can
        /// switch on it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ExclusiveNormalRO, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 85, 93, 97, -1, 104, 112, 116, -1);
            return _btrStatus;
        }

        /// <summary>
        /// true if the specified gang member record exists in the DAT file.
        /// </summary>
        public bool Exists(ref GangMem commonObject, short keyNumber = 0)
        {
            // This is the same read as Get: a GetEqual on keyNumber. Because commonObject is
            // passed by ref, a hit replaces it with the stored record and a miss clears it, so the
            // values passed in are lost either way.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses commonObject as the search key and runs GetEqual on keyNumber. It reports true only
        /// for Success; any other status, including not found, gives false and leaves commonObject
        /// cleared.
        /// </summary>
        public bool Get(ref GangMem commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

            return (_btrStatus == BtrStatus.Success);
        }


        /// <summary>
        /// Like Get, but returns the raw status, so callers can tell not found apart from other
        /// errors.
        /// </summary>
        public BtrStatus GetEqual(ref GangMem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetFirst and the Get methods below position on the keyNumber index and return the raw
        /// status. Through ExecuteBtrieveGetOperation, each fills commonObject on Success and
        /// clears it otherwise.
        /// </summary>
        public BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.GangMem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }     


        /// <summary>
        /// The search value is the key fields already set in commonObject, so they must be filled
        /// in before the call.
        /// </summary>
        public BtrStatus GetGreater(ref GangMem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref GangMem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref GangMem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// These follow the same pattern, searching downward from the key in commonObject.
        /// </summary>
        public BtrStatus GetLess(ref GangMem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref GangMem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        } 


        /// <summary>
        /// Used to get a list of records based on a key number.  
        /// Reading starts at the first record greater than or equal to commonObject in the given key and
        /// stops at the first record whose key fields do not match commonObject.
        /// Optional fields left empty in commonObject are not compared.
        /// If key number is set to negative one (-1), all records will be returned.
        /// </summary>
        public List<GangMem> GetList(GangMem commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted; it means all records. Values above 5 pass
            // this check and are rejected later by the switch default, but only if the first read
            // succeeds. So an empty file returns an empty list instead of throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var tResultList = new List<GangMem>();
            // Cleared by the first record that fails the match. The loop still makes one more
            // GetNext call, which updates _btrStatus before the condition ends it.
            bool tAddRecordToList = true;

            if (keyNumber == -1)
            {
                // The full scan walks key 0 from its first entry. commonObject is never read on
                // this path, so it may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Every keyed case compares against commonObject fields, so a null argument is
                // rejected before any read.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer becomes the search key, so GetGreaterOrEqual lands on the
                // first entry at or above commonObject in index keyNumber.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Reading continues while reads succeed and records still match. The first mismatch
            // ends the run; it is not skipped over.
            while (_btrStatus == BtrStatus.Success && tAddRecordToList)
            {
                // tThisRecord is used only to read fields for comparison and is disposed on each
                // pass. Stored entries are new objects from GetRecordData.
                using (GangMem tThisRecord = new GangMem())
                {
                    tThisRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                        {
                            tResultList.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Comparisons trim surrounding spaces and ignore case, so ' abc '
                            // matches 'ABC'.
                            if (tThisRecord.GangMemberGUID.Trim().ToUpper() == commonObject.GangMemberGUID.Trim().ToUpper())
                            {
                                tResultList.Add(GetRecordData());
                            }
                            else
                            {
                                tAddRecordToList = false;
                            }
                            break;
                        }
                        case 1:
                        {
                            // Key 1 matches on GangGUID, then filters on CurrentMemberYN and
                            // RoleType only when commonObject supplies them. Example: with
                            // GangGUID 'G1', CurrentMemberYN '' and RoleType 'X', records are
                            // collected until a G1 record with another RoleType, or a record of
                            // another gang, is read. Later G1 records with RoleType 'X' are then
                            // not reached.
                            if (tThisRecord.GangGUID.Trim().ToUpper() == commonObject.GangGUID.Trim().ToUpper())
                            {
                                if (tThisRecord.CurrentMemberYN.Trim().ToUpper() != commonObject.CurrentMemberYN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CurrentMemberYN.Trim()))
                                {
                                    tAddRecordToList = false;
                                    // This break leaves the switch, not the while loop; the
                                    // cleared flag is what stops the loop.
                                    break;
                                }
                                if (tThisRecord.RoleType.Trim().ToUpper() != commonObject.RoleType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.RoleType.Trim()))
                                {
                                    tAddRecordToList = false;
                                    break;
                                }
                                tResultList.Add(GetRecordData());
                            }
                            else
                            {
                                tAddRecordToList = false;
                            }
                            break;
                        }
                        case 2:
                        {
                            // Key 2 matches on ModifiedDate, and checks ModifiedTime only when one
                            // is given. A date alone returns that day's records up to the first
                            // mismatch.
                            if (tThisRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (tThisRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    tAddRecordToList = false;
                                    break;
                                }
                                tResultList.Add(GetRecordData());
                            }
                            else
                            {
                                tAddRecordToList = false;
                            }
                            break;
                        }
                        case 3:
                        {
                            // Keys 3 and 4 each compare a single date field and have no optional
                            // filters.
                            if (tThisRecord.JoinedGangDate.Trim().ToUpper() == commonObject.JoinedGangDate.Trim().ToUpper())
                            {
                                tResultList.Add(GetRecordData());
                            }
                            else
                            {
                                tAddRecordToList = false;
                            }
                            break;
                        }
                        case 4:
                        {
                            if (tThisRecord.LeftGangDate.Trim().ToUpper() == commonObject.LeftGangDate.Trim().ToUpper())
                            {
                                tResultList.Add(GetRecordData());
                            }
                            else
                            {
                                tAddRecordToList = false;
                            }
                            break;
                        }
                        case 5:
                        {
                            // Key 5 matches CurrentMemberYN and optionally RoleType, the same
                            // pattern as the second half of key 1.
                            if (tThisRecord.CurrentMemberYN.Trim().ToUpper() == commonObject.CurrentMemberYN.Trim().ToUpper())
                            {
                                if (tThisRecord.RoleType.Trim().ToUpper() != commonObject.RoleType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.RoleType.Trim()))
                                {
                                    tAddRecordToList = false;
                                    break;
                                }
                                tResultList.Add(GetRecordData());
                            }
                            else
                            {
                                tAddRecordToList = false;
                            }
                            break;
                        }
                        default:
                        {
                            // Reached only after a successful read, for a keyNumber above 5.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }
                }

                // Advances along the same index that positioned the scan; the full scan uses key
                // 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The list is empty when the first read fails or the first record found already
            // differs.
            return tResultList;
        }

        public BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.GangMem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref GangMem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref GangMem commonObject)
        {
            // Reads the record saved by the bookmark, using the key stored with it, and fills or
            // clears commonObject the same way the other reads do.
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
            // When no bookmark is set, no read happens and callers receive
            // DataBufferLengthOverrunPossible as the status.
            _btrStatus = BtrStatus.DataBufferLengthOverrunPossible;
            return _btrStatus;
        }

        /// <summary>
        /// The Step branches of ExecuteBtrieveGetOperation call _datFile without a key, so the 0
        /// passed by these methods is unused.
        /// </summary>
        public BtrStatus StepFirst(ref GangMem commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref GangMem commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref GangMem commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref GangMem commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Wraps the current _datFile record buffer in a new GangMem, so GetList gets a fresh
        /// object for each matched record.
        /// </summary>
        private GangMem GetRecordData()
        {
            var result = new GangMem();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }

        /// <summary>
        /// Runs the BtrieveOperation.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.GangMem commonObject, short keyNumber = 0)
        {
            // Loading commonObject first lets the key-based Get reads use its key fields as the
            // search value.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetFirst:
                {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreater:
                {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreaterOrEqual:
                {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetLast:
                {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                }
                case BtrOpCode.GetLess:
                {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                }
                case BtrOpCode.GetLessOrEqual:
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
                default: { break; }
            }

            // Success copies the found record into the caller's object; any other status clears it
            // with tClearRec.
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
        
        /// <summary>
        /// Deletes a single record.  GangMem Deletes must first GetEqual with the specified keynumber before deleting.
        /// </summary>
        public bool Delete(GangMem commonObject, short keyNumber = 0)
        {
            // Exists performs the GetEqual that the summary calls for, and on a hit it overwrites
            // the caller's object with the stored record. DeleteLast then runs only after that
            // read succeeded. The method returns false both when no record matches and when the
            // delete fails.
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
            return false;
        }

        public BtrStatus Insert(ref GangMem commonObject)
        {
            // On Success the buffer is copied back so the caller holds the record as it stands
            // after the insert. On failure commonObject is left as passed, unlike the reads, which
            // clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(GangMem commonObject, short keyNumber = 0)
        {
            // The clone keeps the caller's values, because Exists overwrites commonObject on a hit
            // and clears it on a miss. Example: under key 0, a record with an existing
            // GangMemberGUID and a changed RoleType is found. commonObject now holds the old
            // RoleType, and Update writes the clone carrying the new one.
            var tClone = new GangMem();
            tClone.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tClone) == BtrStatus.Success;
            }
            return Insert(ref tClone) == BtrStatus.Success;
        }

        public BtrStatus SaveAndLockMulti(GangMem commonObject, short keyNumber = 0)
        {
            // Calls Save with the lock type that leads to LockMultiRecord after an insert. A
            // record that is updated instead is not locked.
            return Save(commonObject, keyNumber, BtrOpCode.Normal_CreratePositionBlock);
        }

        public BtrStatus SaveAndLockSingle(GangMem commonObject, short keyNumber = 0)
        {
            // Calls Save with the lock type that leads to LockSingleRecord after an insert. An
            // update is not locked.
            return Save(commonObject, keyNumber, BtrOpCode.Single_CreratePositionBlock);
        }

        public BtrStatus Update(ref GangMem commonObject)
        {
            // Mirrors Insert: the buffer is copied back into commonObject only on Success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        private BtrStatus Save( GangMem commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoGetOperation)
        {
            // Only the three listed op codes are accepted; any other lockType throws before
            // anything is written.
            if (lockType != BtrOpCode.NoGetOperation && lockType != BtrOpCode.Single_CreratePositionBlock && lockType !=  BtrOpCode.Normal_CreratePositionBlock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No read happens here: the choice between update and insert rests on the _btrStatus
            // left by this instance's last call. Example: after a successful GetEqual the record
            // is updated; after a not-found read it is inserted.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Locking follows only a successful insert. The lock method overwrites
                    // _btrStatus, so Save then returns the lock's status, and the lock may throw
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.Single_CreratePositionBlock:
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }
                        case BtrOpCode.Normal_CreratePositionBlock:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                        default: { break; }
                    }
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref GangMem commonObject, short keyNumber)
        {
            // Loads the caller's buffer, requests a multi-record lock on keyNumber, and copies the
            // buffer back whatever the outcome. A record reported as locked raises
            // RecordLockedException; any other failure returns false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        public bool LockSingleRecord(ref GangMem commonObject, short keyNumber)
        {
            // Same steps as LockMultiRecord, but with a single-record lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (base.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }
        #endregion Public Methods
    }
}
