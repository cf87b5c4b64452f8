/*
 * Typed data access for SolvCasS records kept in a Btrieve-style DAT file, built on _BaseDALC and
 * its shared _datFile and _btrStatus state. Each read copies the caller's raw buffer into
 * _datFile.Record, runs one positioning or step operation, then copies the found record back or
 * clears the object on failure. Because the file position and last status persist between calls,
 * methods chain: Exists positions the file before Delete or InsertOrUpdate acts, and Save decides
 * between update and insert from the status left by the previous call. GetList walks a key and
 * collects matching records into new objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class SolvCasSDALC : _BaseDALC
    {
        #region Constructors

        public SolvCasSDALC()
        {
        }
        
        /// <summary>
        /// Opens the DAT file at construction and turns any failing open status into an exception,
        /// so a constructed instance always has an open file; the parameterless constructor leaves
        /// opening to an explicit OpenFile call.
        /// </summary>
        public SolvCasSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    // FileNotFound gets its own exception type so callers can tell a missing file
                    // from other open failures, which fall through to IOException carrying the
                    // status name.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region ** Methods: public **

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the base overload with a fixed set of numeric arguments specific to this
            // record layout, and stores the status so later calls and the constructor can inspect
            // it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 527, 535, 539, -1, 546, 554, 558, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Returns true if there is a record that matches on a get equal.
        /// </summary>
        /// <param name="commonObject">The data transfer object.</param>
        /// <param name="keyNumber">The key to search on.</param>
        /// <returns>True/False</returns>
        public bool Exists(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref SolvCasS commonObject, short keyNumber = 0)
        {
            // Succeeds only on NoError; any other status, including not found or a lock conflict,
            // reads as false.
            bool _get = false;

            if (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError)
                _get = true;

            return _get;
        }

        public BtrStatus GetEqual(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects every record whose key fields match commonObject, starting at the first key
        /// value greater than or equal to it and stopping at the first mismatch. This relies on the
        /// file returning records in key order, so matches are contiguous. Key -1 reads the whole
        /// file from its first record and allows a null commonObject. Other keys require one.
        /// </summary>
        public List<SolvCasS> GetList(SolvCasS commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted; values above 3 pass this check and are
            // rejected later by the switch default.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");


            List<SolvCasS> _list = new List<SolvCasS>();
            bool _keysMatch = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search key values come from the caller's buffer, so it is loaded into the
                // shared record before positioning.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If the first read fails, the loop never runs and an empty list is returned, even for
            // an invalid key number, since the default case is reached only once a record has been
            // found.
            while (_btrStatus == BtrStatus.NoError && _keysMatch)
            {
                // _tempO exists only to read the current record's fields for comparison and is
                // disposed each pass; the list gets a separate copy from GetRecordData.
                using (SolvCasS _tempO = new SolvCasS())
                {
                    _tempO.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            _list.Add(GetRecordData());
                            break;

                        case 0:     // CaseNum
                            // Comparison trims and upper-cases both sides, so "ab12 " matches
                            // "AB12".
                            if (_tempO.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                _list.Add(GetRecordData());
                            }
                            else
                                _keysMatch = false;
                            break;

                        case 1:     // SolvabilityLevel
                            // A blank SolvabilityScore acts as a wildcard: with level "HIGH" and
                            // score "" every HIGH record is returned; with score "5" collection
                            // stops at the first HIGH record whose score is not 5.
                            if (_tempO.SolvabilityLevel.Trim().ToUpper() == commonObject.SolvabilityLevel.Trim().ToUpper())
                            {
                                if (_tempO.SolvabilityScore.Trim().ToUpper() != commonObject.SolvabilityScore.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SolvabilityScore.Trim()))
                                {                                   
                                    _keysMatch = false;
                                }
                                else
                                {
                                    _list.Add(GetRecordData());
                                }                                    
                            }
                            else
                                _keysMatch = false;
                            break;                                          

                        case 2:     // ModifiedDate+ModifiedTime
                            // Same pattern as key 1: a blank ModifiedTime returns all records for
                            // the date, otherwise the scan ends at the first record whose time
                            // differs.
                            if (_tempO.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (_tempO.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    _keysMatch = false;
                                }
                                else
                                {
                                    _list.Add(GetRecordData());
                                }                                
                            }
                            else
                                _keysMatch = false;
                            break;

                        case 3:     // SolvabilityScore
                            if (_tempO.SolvabilityScore.Trim().ToUpper() == commonObject.SolvabilityScore.Trim().ToUpper())
                            {
                                _list.Add(GetRecordData());
                            }
                            else
                                _keysMatch = false;
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next read follows the same ordering that started the scan: unkeyed for -1,
                // the chosen key otherwise.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return _list;
        }

        public BtrStatus GetNext(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref SolvCasS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to a previously saved position. Without a bookmark it reports InvalidKeyposition
        /// and leaves commonObject untouched. With one, it fills or clears the object like the
        /// other reads.
        /// </summary>
        public BtrStatus GoToBookMark(ref SolvCasS commonObject)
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
                _btrStatus = BtrStatus.InvalidKeyposition;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref SolvCasS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref SolvCasS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref SolvCasS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref SolvCasS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region ** Methods: private **
     
        /// <summary>
        /// Builds a fresh object from the current record buffer so list entries do not share state
        /// with the reusable _tempO.
        /// </summary>
        private SolvCasS GetRecordData()
        {
            SolvCasS _o = new SolvCasS();
            _o.tRecBuffer = _datFile.Record.ValueRaw;
            return _o;
        }

        /// <summary>
        /// Central read path: every public Get and Step method passes through here, so the buffer
        /// handling and clear-on-failure behaviour are the same for all of them.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SolvCasS commonObject, short keyNumber = 0)
        {
            // Get operations take their key values from the record buffer, so the caller's data
            // must be in place before the call; step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An op code not listed leaves _btrStatus as the previous call set it, and the object
            // is then filled or cleared according to that older status.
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

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the object is cleared rather than left holding stale data, so
                // callers cannot mistake a failed read for a found record.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #region ** Methods: public **

        /// <summary>
        /// Locates the record with GetEqual through Exists, then deletes only if that lookup
        /// succeeded. commonObject is passed by value, so the caller's variable is not replaced.
        /// </summary>
        public bool Delete(SolvCasS commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public BtrStatus Insert(ref SolvCasS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        public bool InsertOrUpdate(SolvCasS commonObject, short keyNumber = 0)
        {
            bool _ioU = false;
            // _o keeps a copy of the caller's buffer because Exists overwrites commonObject with
            // the stored record or clears it. The update or insert must use the caller's data, not
            // the lookup result.
            SolvCasS _o = new SolvCasS();

            _o.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the matching record, which the following Update
            // relies on.
            if (Exists(ref commonObject, keyNumber))
                _ioU = (Update(ref _o) == BtrStatus.NoError);
            else
                _ioU = (Insert(ref _o) == BtrStatus.NoError);

            return _ioU;
        }

        public BtrStatus SaveAndLockMulti(SolvCasS commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(SolvCasS commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(ref SolvCasS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        #endregion ** Methods: public **

        #region ** Methods: private **

        /// <summary>
        /// Chooses between update and insert from _btrStatus as left by whatever ran before. After
        /// a successful Get the current record is updated; after a failed one, or any other
        /// non-NoError status, a new record is inserted.
        /// </summary>
        private BtrStatus Save(SolvCasS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            // Only NotSet, LockSingle and LockMulti are meaningful lock choices; anything else is
            // rejected before the record is touched.
            if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            // first setup our data transfer object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // then see if we are inserting or updating
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is taken only after a successful insert; the update branch applies no
                    // lock. Its result is not returned here, but a held lock still raises
                    // RecordLockedException.
                    if (lockType == BtrOpCode.LockSingle)
                        LockSingleRecord(ref commonObject, keyNumber);
                    else if (lockType == BtrOpCode.LockMulti)
                        LockMultiRecord(ref commonObject, keyNumber);
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status, so on failure commonObject holds whatever
        /// the record buffer contains after the call.
        /// </summary>
        public bool LockMultiRecord(ref SolvCasS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict reported by the base class's RecordWasLocked flag becomes an
            // exception rather than a false return, so callers must catch it to handle contention.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Same flow as LockMultiRecord but requests a single-record lock; it also throws
        /// RecordLockedException when the base class reports the record as locked.
        /// </summary>
        public bool LockSingleRecord(ref SolvCasS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return _btrStatus == BtrStatus.NoError;
        }
        #endregion ** Methods: private **
       
    }
}
