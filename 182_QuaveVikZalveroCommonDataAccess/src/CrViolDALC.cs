/*
 * Wraps one Btrieve data file of CrViol records and moves data between each typed record object
 * and the file's raw record buffer. Almost every operation copies the object's tRecBuffer into
 * _datFile.Record.ValueRaw, calls the file and stores the outcome in the shared _btrStatus. On
 * success it copies the buffer back into the object, and a failed read clears the object instead.
 * GetList positions on a key and then walks forward, collecting records while their key fields
 * still match. Save decides between update and insert from the status the previous call left
 * behind, so it must run straight after a lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// DAL Component for Btrieve datfile CrViol.DAT.
    /// 
    public class CrViolDALC : _BaseDALC
    {
        #region Constructors
        /// DALC Constructor.
        ///
        public CrViolDALC()
            : base()
        {
            // default constructor
        } // public CrViolDALC()

        /// Constructor which calls the Open method immediately.  Throws IO exceptions on failure/error.
        /// 
        /// The specific Dat file this DALC will encapsulate
        /// 
        /// <param name="datFileName">Dat file name to open as a string.</param>
        /// <param name="userId">User Id credentials.  Defaults to ' '.</param>
        /// <param name="enableTimestamp">Enable timestamps feature.  Defaults to enabled.</param>
        /// <param name="accessMode">File access mode.  Defaults to Normal, also known as Accelerated.</param>
        /// <param name="cacheTimeout">Cache Timeout setting.  Defaults to -1 (no cache).</param>
        /// <param name="systemId">System Id credentials.  Defaults to ' '.</param>
        /// 
        public CrViolDALC(string datFileName, string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            string systemId = " ")
            : base()
        {
            // The open status lands in _btrStatus, and the switch turns it into an exception.
            // FileNotFound gets its own exception type, and any other status except None becomes
            // an IOException naming that status.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.None: break; // okay
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        } // public CrViolDALC(...)
        #endregion
        
        #region Access Methods (11 in AccessMethods.cs.template)
        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The fixed numeric arguments go unchanged to the base overload, and the result is
            // also kept in _btrStatus for later calls.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 300,
                308, 312, -1, 319,
                327, 331, -1);

            return _btrStatus;
        }

        #region Get Style Access Methods

        /// <summary>
        /// Behaves the same as Get, so it also overwrites the object with the stored record or
        /// clears it, and it leaves the file positioned on that record.
        /// </summary>
        public bool Exists(ref CrViol commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref CrViol commonObject, short keyNumber = 0)
        {
            // Only a None status counts as found, so not found and every other error both give
            // false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.None);
        }
        /// <summary>
        /// The search key values are read from the object's own buffer, and on success the object
        /// is replaced with the stored record.
        /// </summary>
        public BtrStatus GetEqual(ref CrViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref CrViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref CrViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref CrViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref CrViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref CrViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref CrViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Builds a list of every record whose key fields match those of commonObject, in key
        /// order. A keyNumber of -1 returns the whole file in key 0 order, and commonObject may
        /// then be null. If the starting read fails, an empty list comes back, even for a key
        /// number above 4.
        /// </summary>
        public List<CrViol> GetList(CrViol commonObject, short keyNumber)
        {
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var results = new List<CrViol>();
            var isMatch = true;

            if (keyNumber == -1)
            {
                // With -1 there is no search value, so the scan begins at the first record of key
                // 0.
                _btrStatus = _datFile.GetFirst(0); // start at the beginning
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The search values are loaded into the file buffer so GetGreaterOrEqual lands on
                // the first record whose key is at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); // start at first matching record
            }

            // Records come back in key order, so matching records sit next to each other. The loop
            // stops at the first read error (such as end of file) or at the first record that no
            // longer matches.
            while (_btrStatus == BtrStatus.None && isMatch)
            {
                // lastRec is used only to read the current record's key fields, and GetRecordData
                // builds a separate object for the results.
                using (var lastRec = new CrViol())
                {
                    lastRec.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // there has to be a better method
                            results.Add(GetRecordData());
                            break;
                        case 0:
                            // Comparisons ignore case and surrounding spaces, so a stored " ab12 "
                            // matches a search value of "AB12".
                            if (lastRec.CrViolGUID.Trim().ToUpper() == commonObject.CrViolGUID.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // ViolatorGUID must match, and OrderIndex only narrows the match when the
                        // search value is not blank. With a blank OrderIndex, every record for the
                        // violator is returned. With search OrderIndex "2", meeting a record with
                        // "3" ends the scan.
                        case 1: // 2 keys
                            if (lastRec.ViolatorGUID.Trim().ToUpper() == commonObject.ViolatorGUID.Trim().ToUpper())
                            {
                                if (lastRec.OrderIndex.Trim().ToUpper() != commonObject.OrderIndex.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.OrderIndex.Trim()))
                                {
                                    isMatch = false;
                                }
                                else
                                {
                                    results.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 2:
                            if (lastRec.CitationNum.Trim().ToUpper() == commonObject.CitationNum.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 3:
                            if (lastRec.CitationOffenseGUID.Trim().ToUpper() == commonObject.CitationOffenseGUID.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        case 4:
                            if (lastRec.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // This throws only after a first record has been read, because the switch
                        // runs inside the loop.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advancing must use the same key that set the start position, and the -1 case
                // walks key 0.
                if (keyNumber == -1) // keyNumber == -1 is cheating
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else    
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return results;
        }

        public BtrStatus GetNext(ref CrViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref CrViol commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Previous, ref commonObject, keyNumber);
        }
        #endregion
        
        #region Missing Btrieve API Functions
        /// <summary>
        /// Re-reads the record at the saved bookmark through the saved key. Without a bookmark it
        /// returns InvalidPositioning and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref CrViol commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.None)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidPositioning; // you haven't bookmarked a position yet
            return _btrStatus;
        }

        /// <summary>
        /// Step operations ignore keys, so keyNumber is left at its default and is not used by
        /// these branches.
        /// </summary>
        public BtrStatus StepFirst(ref CrViol commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref CrViol commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref CrViol commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref CrViol commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Each call returns a new object holding a snapshot of the current file buffer, so list
        /// entries do not share state.
        /// </summary>
        private CrViol GetRecordData()
        {
            var commonObject = new CrViol();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Shared path for every single-record read. An opcode outside the listed cases would leave
        /// _btrStatus as it was, but every caller here passes a listed one.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrViol commonObject, short keyNumber = 0)
        {
            // The buffer is loaded first so key-based reads such as Equal or Greater search on the
            // object's key values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.Equal: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.First: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.Greater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.Last: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.Less: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.LessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.Next: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.Previous: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }

            if (_btrStatus == BtrStatus.None)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the object is cleared, so after a failed GetEqual it no longer holds
                // the key that was searched for.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion
        
        #region Miscellaneous Methods
        /// <summary>
        /// Exists first loads the stored record into the caller's object (or clears it) and
        /// positions the file, and then DeleteLast's status decides the result.
        /// </summary>
        public bool Delete(CrViol commonObject, short keyNumber = 0)
        {
            // This is the same instance the caller holds, so its buffer is changed here even
            // though the parameter is not ref.
            if (Exists(ref commonObject, keyNumber)) // record must exist to delete
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.None)
                {
                    return true;
                }

                return false;
            }

            return false;
        }
        /// <summary>
        /// After a successful insert the object receives the record buffer as it then stands.
        /// </summary>
        public BtrStatus Insert(ref CrViol commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.None)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The copy is taken before Exists because Exists overwrites or clears commonObject. The
        /// copy keeps the caller's new values for Update or Insert.
        /// </summary>
        public bool InsertOrUpdate(CrViol commonObject, short keyNumber = 0)
        {
            var tempCommonObject = new CrViol { tRecBuffer = commonObject.tRecBuffer };
            // A successful Exists also leaves the file positioned on the matching record, and
            // Update takes no key, so it relies on that position.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempCommonObject) == BtrStatus.None);
            }

            return (Insert(ref tempCommonObject) == BtrStatus.None);
        }

        /// <summary>
        /// Same as Save, but a newly inserted record is then locked with a multiple-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CrViol commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetLkMulti);
        }

        /// <summary>
        /// Same as Save, but a newly inserted record is then locked with a single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(CrViol commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetLkSingle);
        }

        /// <summary>
        /// Writes the object's buffer over a stored record. Update takes no key, so which record
        /// changes depends on the position left by an earlier read.
        /// </summary>
        public BtrStatus Update(ref CrViol commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.None)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the _btrStatus left by the previous call. For
        /// example, after a failed GetEqual the status is not None, so the record is inserted and
        /// then locked if a lock type was given.
        /// </summary>
        private BtrStatus Save(CrViol commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, GetLkSingle and GetLkMulti are accepted as lock types.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetLkSingle && lockType != BtrOpCode.GetLkMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Any earlier success, even one from an unrelated read, leads to an update at the
            // current position.
            if (_btrStatus == BtrStatus.None)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.None)
                {
                    // A lock is taken only after an insert, never after an update.
                    switch (lockType)
                    {
                        case BtrOpCode.GetLkSingle:
                            // The lock methods overwrite _btrStatus, so after an insert Save
                            // returns the lock's status. A RecordLockedException from them passes
                            // through to the caller.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetLkMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion
        
        #region Record Locking Methods
        /// <summary>
        /// Requests a multiple-record lock using the object's buffer as the key source, and copies
        /// the buffer back whatever the status.
        /// </summary>
        public bool LockMultiRecord(ref CrViol commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw; // resave copy because of possible stat=3054

            // A lock held elsewhere raises an exception instead of returning false, and the status
            // stays in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.", "", "", 0
                    );
            }

            return (_btrStatus == BtrStatus.None);
        }

        /// <summary>
        /// Same as LockMultiRecord, but requests a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref CrViol commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw; // resave copy because of possible stat=3054

            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.", "", "", 0
                    );
            }

            // A false return means some other non-None status came back without the lock-conflict
            // exception.
            return (_btrStatus == BtrStatus.None);
        }
        #endregion

       
        #endregion
    }

   
}
