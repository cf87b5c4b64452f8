/*
 * Wraps one record file of OthInv records: it opens the file through the base class, then loads
 * each OthInv's raw record buffer into the shared file record, runs a positioned read, write or
 * lock, and copies the result back into the object. Every operation stores its result in the
 * shared _btrStatus field, and some methods branch on the status left by an earlier call, so the
 * order of calls on one instance matters. GetList walks the file from a start position and gathers
 * matching records into new objects. Save, InsertOrUpdate and Delete combine a lookup with a
 * write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class OthInvDALC : _BaseDALC
    {
        #region Constructors

        public OthInvDALC()
        {
        }

        /// <summary>
        /// Opens the file at construction and turns any status other than Ok into an exception:
        /// FileNotFound gives a FileNotFoundException naming the file, and every other status gives
        /// an IOException that includes the status.
        /// </summary>
        public OthInvDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Open the .DAT file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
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
        #endregion

        /// <summary>
        /// Calls the base overload with a fixed list of numeric arguments after the caller's
        /// options, and keeps the result in _btrStatus as well as returning it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Open the .DAT file.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 182, 190, 194, -1, 201, 209, 213, -1);
            return _btrStatus;
        }
        #region Non-Virtual Public Methods

        /// <summary>
        /// Exists runs a full GetEqual lookup, so on success commonObject is overwritten with the
        /// stored record, and on failure its record is cleared.
        /// </summary>
        public bool Exists(ref OthInv commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref OthInv commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref OthInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref OthInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref OthInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref OthInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref OthInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref OthInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref OthInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns records in key order from a start position. keyNumber -1 reads the whole file
        /// through key 0 without filtering and ignores commonObject. keyNumber 0 starts at
        /// commonObject's key and returns only records with the same InvestigativeNum and, if Seq
        /// is not blank, the same Seq. Any other non-negative key throws ArgumentException, but
        /// only once a first record was read; if the start read fails, an empty list is returned.
        /// </summary>
        public List<OthInv> GetList(OthInv commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var dataList = new List<OthInv>();
            bool continueLoop = true;

            if (keyNumber == -1)
            {
                // We are going to get all records, no filtering.
                _btrStatus = _datFile.GetFirst(0); // Move to first record;
            }
            else
            {
                // Check for a valid input object.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's buffer acts as the search key, so GetGreaterOrEqual positions on
                // the first record at or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); // Move to first record;
            }

            // The loop runs until a read fails, which covers end of file, or until the key 0
            // filter finds the first record outside the requested range.
            while (_btrStatus == BtrStatus.Ok && continueLoop)
            {
                using (var tempObject = new OthInv()) // Create a new memory space for our next object.
                {
                    // tempObject only exposes the current record's fields for comparison; the list
                    // receives separate objects from GetRecordData.
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                        {
                            // We are going to get all records, regardless of the referenced object data; so we add it.
                            dataList.Add(GetRecordData());
                            break;
                        }
                        case 0: // InvestigativeNum, Seq
                        {
                            bool addRec = false;
                            // The do..while(false) runs once and lets each failed check exit with
                            // break before the Add is reached.
                            do
                            {
                                // Comparison trims and upper-cases both sides, so " a1" and "A1"
                                // match. Because key 0 orders by InvestigativeNum first, the first
                                // mismatch ends the whole scan.
                                if (tempObject.InvestigativeNum.Trim().ToUpper() != commonObject.InvestigativeNum.Trim().ToUpper())
                                {
                                    // We are done processing records for the referenced object.
                                    continueLoop = false;
                                    break; // Exit this do..while() loop;
                                }

                                // A blank requested Seq matches every sequence. For example,
                                // InvestigativeNum "A1" with Seq "" returns every A1 record, while
                                // Seq "02" returns A1/02 records and stops at the first A1 record
                                // with another Seq.
                                if (tempObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    // The requested sequence has been passed; stop reading further records.
                                    continueLoop = false;
                                    break; // Exit this do..while() loop;
                                }

                                    // We found a record that matched our search criteria.
                                    dataList.Add(GetRecordData());
                            } while (false);
                            break;
                        }
                        default:
                        {
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    } // End of switch()

                    // Move to the next data record.
                    _btrStatus = (keyNumber == -1) ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
                } // End of 'using()' memory clean-up block.
            } // End of while() loop.

            return dataList;
        }

        public BtrStatus GetNext(ref OthInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref OthInv commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record by position and bookmark key. If no bookmark is set, it
        /// returns NoPositioning and leaves commonObject untouched. Otherwise the object receives
        /// the record on success or is cleared on failure.
        /// </summary>
        public BtrStatus GoToBookMark(ref OthInv commonObject)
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
            else
            {
                _btrStatus = BtrStatus.NoPositioning; // Bookmark not set.
                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step methods move through the file without a key. ExecuteBtrieveGetOperation's
        /// default key of 0 is passed to it but not used.
        /// </summary>
        public BtrStatus StepFirst(ref OthInv commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref OthInv commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref OthInv commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref OthInv commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Non-Virtual Private Methods

        /// <summary>
        /// Returns a new OthInv holding the current record buffer, so each list entry is its own
        /// object rather than the loop's temporary one.
        /// </summary>
        private OthInv GetRecordData()
        {
            OthInv tempObject = new OthInv();
            tempObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempObject;
        }

        /// <summary>
        /// Shared path for all read methods. It loads commonObject's buffer as the search value,
        /// runs the requested read on the chosen key, and either copies the found record back or
        /// clears commonObject. Callers therefore always receive either a full record or a cleared
        /// one, never their original search values.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OthInv commonObject, short keyNumber = 0)
        {
            // The buffer must be loaded before the read because the equality and range reads take
            // their key values from the current record.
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
                    // Ignores 'keyNumber'.
                    _btrStatus = _datFile.StepFirst();
                    break;
                }
                case BtrOpCode.StepLast:
                {
                    // Ignores 'keyNumber'.
                    _btrStatus = _datFile.StepLast();
                    break;
                }
                case BtrOpCode.StepNext:
                {
                    // Ignores 'keyNumber'.
                    _btrStatus = _datFile.StepNext();
                    break;
                }
                case BtrOpCode.StepPrevious:
                {
                    // Ignores 'keyNumber'.
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }

            // A failed read clears the object instead of keeping the search key, so callers must
            // test the returned status before using the object's fields.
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
        #endregion

        #region Save

        /// <summary>
        /// Deletes a record only after a successful key lookup through Exists. The result is false
        /// both when no record matches and when DeleteLast reports a non-Ok status. commonObject is
        /// passed by value, but Exists still rewrites its record buffer.
        /// </summary>
        public bool Delete(OthInv commonObject, short keyNumber = 0)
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
            else
            {
                return false;
            }
        }

        /// <summary>
        /// On success the object receives the record as stored. On failure it keeps its own data,
        /// unlike the read methods, which clear it.
        /// </summary>
        public BtrStatus Insert(ref OthInv commonObject)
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
        /// tempObject takes commonObject's buffer before Exists runs, because Exists replaces or
        /// clears commonObject's record. The Update or Insert then works from tempObject. The
        /// result is true only if that write returns Ok.
        /// </summary>
        public bool InsertOrUpdate(OthInv commonObject, short keyNumber = 0)
        {
            OthInv tempObject = new OthInv();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            // Check for existence of the object.
            if (Exists(ref commonObject, keyNumber))
            {
                // We already have this object, update it.
                return (Update(ref tempObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Saves and then, only when the save was an insert, reads the new record back with a
        /// multiple-record lock. This can throw RecordLockedException if the lock is refused.
        /// </summary>
        public BtrStatus SaveAndLockMulti(OthInv commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualLockMulti);
        }

        public BtrStatus SaveAndLockSingle(OthInv commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualLockSingle);
        }

        /// <summary>
        /// Writes the object's buffer over the current record. The result depends on the file
        /// already being positioned on that record by an earlier read.
        /// </summary>
        public BtrStatus Update(ref OthInv commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// A lockType of BtrOpCode.None means no lock. Any lock other than the two GetEqual lock
        /// codes is rejected before anything is written.
        /// </summary>
        private BtrStatus Save(OthInv commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            switch (lockType)
            {
                case BtrOpCode.None:
                case BtrOpCode.GetEqualLockMulti:
                case BtrOpCode.GetEqualLockSingle:
                {
                    // We have valid options.
                    break;
                }
                default:
                {
                    // We don't have valid options; Throw error.
                    throw new ArgumentOutOfRangeException("lockType");
                }
            }

            // The choice between update and insert depends on _btrStatus as left by the last
            // operation on this instance, not on a lookup made here. A caller that has just read
            // the record successfully gets an update, and any other prior status leads to an
            // insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Ok)
            {
                // We found the record the record.
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // We didn't find the record.  We will insert the record and lock it to be safe.
                _btrStatus = _datFile.InsertRecord();
                // The lock is taken only after a successful insert, reusing commonObject's buffer
                // as the key for the locking read. The status of that read replaces the insert
                // status that is returned.
                if (_btrStatus == BtrStatus.Ok)
                {
                    // BtrOpCode.None passed the earlier check but has no case here, so an insert
                    // without a lock code stays unlocked.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualLockMulti:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                        case BtrOpCode.GetEqualLockSingle:
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region Locks

        /// <summary>
        /// Reads the record matching the object's key with a multiple-record lock.
        /// </summary>
        /// <param name="commonObject">The object to lock.</param>
        /// <param name="keyNumber">The key used to locate the record.</param>
        /// <returns>True if the record was read and locked.</returns>
        public bool LockMultiRecord(ref OthInv commonObject, short keyNumber)
        {
            // Read the record and set a multiple-record lock on it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record read with the lock is copied back into commonObject whatever the status,
            // so on failure the object holds whatever the file record buffer contains.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock refused because the record or file is in use raises RecordLockedException
            // instead of returning false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            // Return the success/fail.
            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Reads the record matching the object's key with a single-record lock.
        /// </summary>
        /// <param name="commonObject">The object to lock.</param>
        /// <param name="keyNumber">The key used to locate the record.</param>
        /// <returns>True if the record was read and locked.</returns>
        public bool LockSingleRecord(ref OthInv commonObject, short keyNumber)
        {
            // Read the record and set a single-record lock on it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same sequence as LockMultiRecord but with a single-record lock: load the key, read
            // with the lock, and copy the record back unconditionally.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The lock conflict check runs after the copy back, so commonObject is already
            // overwritten when the exception is thrown.
            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            
            // Return the success/fail.
            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
