/*
 * Provides read, write, lock and list access to DemArea records kept in one keyed data file that
 * is opened through the base class. Each call copies the object's tRecBuffer into
 * _datFile.Record.ValueRaw, runs one file operation, then copies the buffer back on success or
 * clears the object on failure. The status of the latest operation is kept in the shared
 * _btrStatus field, and Save uses that leftover value to choose between update and insert, so call
 * order matters. GetList walks the file from a positioning read through GetNext calls, keeping
 * records while they match the filter.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// One instance wraps one open file. The _datFile and _btrStatus state it inherits is shared by
    /// all of its methods.
    /// </summary>
    public class DemAreaDALC : _BaseDALC
    {
        public DemAreaDALC() : base() {}
        
        /// <summary>
        /// Opens the file at construction time and returns normally only when the open reports
        /// NoError. A missing file raises FileNotFoundException. Any other status raises
        /// IOException with that status in the message, so a constructed instance always holds an
        /// open file.
        /// </summary>
        public DemAreaDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, string systemId = " ") : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The open status is read from _btrStatus, which OpenFile sets, rather than from the
            // return value.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }


        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed integer arguments are specific to this file layout and are passed
            // unchanged to the base open. The result is also stored in _btrStatus so later calls
            // and the constructor can check it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 18, 26, 30, -1, 37, 45, 49, -1);
            return _btrStatus;
        }


        /// <summary>Returns true if the specified DemArea object exists.</summary>
        public bool Exists(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            // Like Get, this overwrites commonObject: it ends up holding the stored record, or it
            // is cleared when nothing matches.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>Returns true and sets commonObject if found with key otherwise returns false and sets commonObject to empty record.</summary>
        public bool Get(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            // Any status other than NoError, including errors that are not "not found", gives
            // false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }


        /// <summary>
        /// The key values already in commonObject's buffer select the record to match. keyNumber
        /// chooses which index is searched.
        /// </summary>
        public BtrStatus GetEqual(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Each navigation wrapper passes its opcode to ExecuteBtrieveGetOperation, which does the
        /// buffer copying and the clearing on failure.
        /// </summary>
        public BtrStatus GetFirst(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreater(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreaterOrEqual(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetLast(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        public BtrStatus GetLess(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        public BtrStatus GetLessOrEqual(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /*#********************************************************************
         * GetList() returns a list of 0 or more records using the specified
         * commonObject (where statement) for filtering and the specified
         * keyNumber to determine the order in which to return the List.
         *
         * keyNumber is something of a special parameter; if you specify
         * -1, then the list is returned in sorted order by keyNumber 0 and
         * the specified search criteria are ignored.
         *
         * Reading stops at the first record that does not match.
         *
         * If you want to get unsorted lists, you have to write your own
         * method to do that on a per-file basis.
         *
         ************************************************************************#*/
        public List<DemArea> GetList(DemArea commonObject, Int16 keyNumber)
        {
            // -1 is the only negative value allowed, and it means "whole file by key 0, no
            // filter". Keys above 1 pass this check and are rejected later, inside the loop, by
            // the default case.
            if (keyNumber < -1)
                throw new System.ArgumentOutOfRangeException("keyNumber");
            List<DemArea> commonObjectList = new List<DemArea>();
            bool isCandidate = true;


            // With -1, commonObject is never read, so it may be null in that mode only.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new System.ArgumentNullException("commonObject");
                // The filter object's buffer supplies the starting key, so the scan begins at the
                // first record at or after those values in index keyNumber.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop ends on the first non-NoError status, such as reaching the end of the file,
            // or on the first record that fails the filter. Records past a mismatch are never
            // examined.
            while (_btrStatus == BtrStatus.NoError && isCandidate)
            {
                // commonObjectRead is disposed at the end of each pass, so matches are added as
                // fresh copies from GetRecordData rather than as this object.
                using (DemArea commonObjectRead = new DemArea())
                {
                    // Holds the record just read, for comparing against the filter. The
                    // comparisons below ignore case and surrounding spaces.
                    commonObjectRead.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: // spec'd none --> use Key #0 without filter...

                            // No filtering takes place here, so every record is returned in key 0
                            // order.
                            commonObjectList.Add(GetRecordData());
                            break;

                        // Example: a filter with AgencyCode "ab" and blank State and County starts
                        // at the first "AB" record and collects every record for that agency. It
                        // stops at the first record whose trimmed, uppercased agency differs. If
                        // State is set, a record with a different state ends the scan even when
                        // its agency still matches.
                        case 0: // AgencyCode + State + County
                            if (commonObjectRead.AgencyCode.Trim().ToUpper() != commonObject.AgencyCode.Trim().ToUpper())
                            {
                                isCandidate = false;
                                break;
                            }
                            /* supports a "wild-card" when state and county are left blank */
                            if (commonObjectRead.State.Trim().ToUpper() != commonObject.State.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.State.Trim())))
                            {
                                isCandidate = false;
                                break;
                            }
                            // A blank County in the filter acts as a wildcard. A non-blank County
                            // must match exactly, ignoring case and padding.
                            if (commonObjectRead.County.Trim().ToUpper() != commonObject.County.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.County.Trim())))
                            {
                                isCandidate = false;
                                break;
                            }
                            commonObjectList.Add(GetRecordData());
                            break;

                        case 1:
                            // ModifiedDate must always match. A blank ModifiedTime in the filter
                            // accepts any time on that date.
                            if (commonObjectRead.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                isCandidate = false;
                                break;
                            }
                            /* supports a "wild-card" when the time is left blank,
                             * since this is *NOT* the unique key...*/
                            if (commonObjectRead.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                            {
                                isCandidate = false;
                                break;
                            }
                            commonObjectList.Add(GetRecordData());
                            break;

                        // Reached only on the first record read. If no record is found for an
                        // unsupported key, the loop never runs and an empty list is returned
                        // instead of this exception.
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                /* Get Next Record */
                if ( keyNumber == -1 )
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);


            }
            // The list may be empty but is never null.
            return commonObjectList;
        }


        public BtrStatus GetNext(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        public BtrStatus GetPrevious(ref DemArea commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        public BtrStatus GoToBookMark(ref DemArea commonObject)
        {
            // With no bookmark set, commonObject is left untouched and InvalidRecordAddress is
            // reported as if it were a file status.
            if (_datFile.BookmarkIsSet)
            {
                // The record is fetched by the saved address, using the key stored alongside the
                // bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
                return _btrStatus;
            }
        }


        /// <summary>
        /// Step operations ignore keyNumber, so 0 is passed only to satisfy the shared helper.
        /// </summary>
        public BtrStatus StepFirst(ref DemArea commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }


        public BtrStatus StepLast(ref DemArea commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }


        public BtrStatus StepNext(ref DemArea commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }


        public BtrStatus StepPrevious(ref DemArea commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }


        //------------------------------------------------
        //------------------------------------------------
        /// Private copy helper methods 
        /// Between dictionary and common objects ...
        private DemArea GetRecordData()
        {
            // Gives each list entry its own DemArea built from the record currently in the file
            // buffer.
            DemArea commonObject = new DemArea();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }


        ////--------------------------------------------------------------------------
        ////--------------------------------------------------------------------------
        /// Private helper method to eliminate code duplication
        /// Between all those get operations... I.E. Btrieve calls ... 
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemArea commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first so that key-based operations search on the key
            // values in commonObject.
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
            // On failure the object is cleared, so callers must check the returned status rather
            // than inspect the object for stale data.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }


        ////--------------------------------------------------------------------------
        ////--------------------------------------------------------------------------
        /// This will delete the record that is pointed to by commonObject, unlike
        /// the database delete methods, which deletes based on the index (keyNumber 
        /// parameter)...
        public bool Delete(DemArea commonObject, Int16 keyNumber = 0)
        {
            // The lookup both confirms that the record exists and reads it, and DeleteLast runs
            // immediately after that read. When no record matches, nothing is deleted and false is
            // returned.
            if (Exists(ref commonObject, keyNumber))
            {
                // The status of the lookup is overwritten here, so _btrStatus reflects the delete.
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.NoError);
            }
            return false;
        }


        public BtrStatus Insert(ref DemArea commonObject)
        {
            // The buffer is copied back only after a successful insert, so commonObject reflects
            // whatever the file stored.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }


        public bool InsertOrUpdate(DemArea commonObject, Int16 keyNumber = 0)
        {
            /* Common object to be "reset" by GetEqual when not found.  However,
             * we DO want to preserve the values */
            DemArea commonObjectMerge = new DemArea();
            // Exists clears or overwrites commonObject. This copy keeps the caller's intended
            // values so they can be written.
            commonObjectMerge.tRecBuffer = commonObject.tRecBuffer;
            // Because the lookup uses the caller's key fields, a record that matches on keyNumber
            // is updated in place. Otherwise a new record is inserted.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref commonObjectMerge) == BtrStatus.NoError);
            }
            return (Insert(ref commonObjectMerge) == BtrStatus.NoError);
        }


        /// <summary>
        /// Save can only add the lock after an insert, and it picks update or insert from the
        /// status left by the previous call. Callers should therefore run a lookup for the same
        /// record first.
        /// </summary>
        public BtrStatus SaveAndLockMulti(DemArea commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLockNoWait);
        }


        public BtrStatus SaveAndLockSingle(DemArea commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLockNoWait);
        }


        public BtrStatus Update(ref DemArea commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes the whole buffer over the record the file is positioned on, so a successful
            // read of that record should come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }


        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------

        private BtrStatus Save(DemArea commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two no-wait lock opcodes are accepted. Any other opcode throws
            // before the buffer or the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLockNoWait && lockType != BtrOpCode.MultiLockNoWait)
                throw new ArgumentOutOfRangeException("lockType");
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // A NoError status left by the previous call, such as a successful GetEqual, means the
            // record exists, so it is updated. Any other leftover status leads to an insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking happens only after a successful insert. The update path returns
                    // without locking.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockNoWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLockNoWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            return _btrStatus;
        }


        public bool LockMultiRecord(ref DemArea commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back even when the lock fails, so commonObject then holds
            // whatever the file buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict is reported by raising RecordLockedException, not by returning
            // false. False covers only other failure statuses.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return (_btrStatus == BtrStatus.NoError);
        }


        /// <summary>
        /// Works the same way as LockMultiRecord but asks the file for a single-record lock. It
        /// raises RecordLockedException on conflict in the same way.
        /// </summary>
        public bool LockSingleRecord(ref DemArea commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
