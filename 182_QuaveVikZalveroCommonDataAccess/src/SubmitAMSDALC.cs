/*
 * Wraps one DAT file of SubmitAMS records with keyed reads, step reads, filtered list queries,
 * inserts, updates, deletes and record locks. Most reads load the object's raw buffer into the
 * shared file record and call the matching file operation. On success they copy the record back
 * into the object, and on failure they clear it. The status of each call is kept in the inherited
 * _btrStatus field, and later calls such as Save read that field to choose between update and
 * insert, so the order of calls on one instance matters. The file must be opened, through the
 * opening constructor or OpenFile, before any other member is used.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Relies on the inherited _datFile, _btrStatus, RecordWasLocked and DeleteLast. The
    /// parameterless constructor opens nothing, so OpenFile must be called before any read or write
    /// on such an instance.
    /// </summary>
    public class SubmitAMSDALC : _BaseDALC
    {
        //constructors
        public SubmitAMSDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than Okay into an exception, so an
        /// instance built this way is open when the constructor returns. FileNotFound becomes a
        /// FileNotFoundException that carries the path; every other failed status becomes an
        /// IOException whose message names that status.
        /// </summary>
        public SubmitAMSDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The switch reads the status that OpenFile stored in _btrStatus, which is the same
            // value OpenFile returns.
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus +
                                           "'");
            }
        }

	    /// <summary>
	    /// Forwards the caller's path, mode, cache timeout, timestamp flag and ids to the base
	    /// overload, adding a fixed set of numeric arguments, so callers never supply those values
	    /// themselves.
	    /// </summary>
	    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
		    bool enableTimestamp = true, string userId = " ", string systemId = " ")
	    {
		    // The trailing numbers are passed to the base overload exactly as written here.
		    _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 93, 101,
				105, -1, 112, 120, 124, -1);
		    // Keeping the result in _btrStatus lets the constructor's switch and later
		    // status-driven calls such as Save see it.
		    return _btrStatus;
	    }

        /// <summary>
        /// Exists the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool Exists(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            // Exists performs the same lookup as Get. On success commonObject is replaced with the
            // stored record, and on failure it is cleared, so callers that still need their own
            // values must copy them first, as InsertOrUpdate does.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool Get(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            // Any status other than Okay, including a lock or I/O status, reads as false, so a
            // false result does not by itself prove that no record has the key.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }

        /// <summary>
        /// Gets the equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            // The key fields already set in commonObject form the search value for the chosen key
            // number.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            // Like every read routed through ExecuteBtrieveGetOperation, this overwrites the
            // object with the record found or clears it when the read fails.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            // Useful for starting a manual scan at a partial key, then continuing with GetNext on
            // the same key number.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
        /// <exception cref="System.ArgumentNullException">commonObject</exception>
        /// <exception cref="System.ArgumentException">Invalid keyNumber parameter specified.  Key[ + keyNumber.ToString() + ]</exception>
        public List<SubmitAMS> GetList(SubmitAMS commonObject, short keyNumber)
        {
            // isMatch becomes false at the first record that fails the criteria and ends the whole
            // scan. Only the run of consecutive matching records that follows the start position
            // is returned, never later matches beyond a gap.
            bool isMatch = true;

            // -1 is the only negative value allowed. Values above 6 pass this check and are
            // rejected by the default case inside the loop, but only once a first record has been
            // read successfully; otherwise an empty list comes back without an exception.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var commonObjects = new List<SubmitAMS>();

            // With -1 the scan starts at the file's first record without a key number, and
            // commonObject may be null because this path never reads it.
            if (keyNumber == -1) //-1 means get all records from start, so ignore passed common object
            {
                _btrStatus = _datFile.GetFirst();
            }
            else //anything else will be key-specific, so make sure that common object is provided
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The criteria object's raw buffer becomes the search value, so GetGreaterOrEqual
                // lands on the first record whose key sorts at or after it, which the switch then
                // tests.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); //back-up to first match
            }

            // The loop stops on the first failed read, such as reaching the end of the file, or on
            // the first record that does not match.
            while (_btrStatus == BtrStatus.Okay && isMatch)
            {
                //make sure currently-read record matches passed common object criteria
                using (var tempObject = new SubmitAMS {tRecBuffer = _datFile.Record.ValueRaw})
                {
                // Every comparison trims and upper-cases both sides, so "ab " matches "AB". In
                // each case the first field must match, and each later field is checked only when
                // the criteria value for it is not blank, so a blank acts as a wildcard. A
                // non-blank mismatch does not skip the record; it ends the scan.
                switch (keyNumber)
                {
                    case -1: //all records
                        commonObjects.Add(GetRecordData());
                        break;
                    case 0: //by submission id                          
                        // Key 0 compares SubmissionID alone, so the list holds the consecutive
                        // records that share that ID.
                        if (tempObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                        {
                            commonObjects.Add(GetRecordData());
                        }
                        else
                        {
                            isMatch = false;
                        }
                        break;
                    case 1: //by Submission Type/ Status
                        // Example: with SubmissionType "x" and a blank TransactionStatus, every
                        // consecutive type X record from the start is returned. With
                        // TransactionStatus "open" the scan stops at the first type X record whose
                        // status differs, even if later records match again.
                        if (tempObject.SubmissionType.Trim().ToUpper() == commonObject.SubmissionType.Trim().ToUpper())
                        {
                            if ((tempObject.TransactionStatus.Trim().ToUpper() !=
                                 commonObject.TransactionStatus.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.TransactionStatus.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
                                commonObjects.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            isMatch = false;
                        }
                        break;
                    
                    case 2: //by SubmissionDate/ SubmissionTime
                        // Same shape as key 1, with SubmissionDate required and SubmissionTime
                        // optional. Both are compared as trimmed text, not parsed as dates or
                        // times.
                        if (tempObject.SubmissionDate.Trim().ToUpper() == commonObject.SubmissionDate.Trim().ToUpper())
                        {
                            if ((tempObject.SubmissionTime.Trim().ToUpper() !=
                                 commonObject.SubmissionTime.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.SubmissionTime.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
                                commonObjects.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            isMatch = false;
                        }
                        break;
	                case 3: //by CreatedDate/ CreatedTime
                        // CreatedDate must match, and CreatedTime is checked only when the
                        // criteria gives one, again as plain text.
                        if (tempObject.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
                        {
                            if ((tempObject.CreatedTime.Trim().ToUpper() !=
                                 commonObject.CreatedTime.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.CreatedTime.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
                                commonObjects.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            isMatch = false;
                        }
                        break;
					case 4: //by admin key/ admin type   
                        // AdminKey must match. AdminType, SubmissionType and TransactionType are
                        // then checked in that order, each skipped when its criteria value is
                        // blank, and a record is added only after every check passes.
                        if (tempObject.AdminKey.Trim().ToUpper() == commonObject.AdminKey.Trim().ToUpper())
                        {
                            if ((tempObject.AdminType.Trim().ToUpper() != commonObject.AdminType.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.AdminType.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
								if ((tempObject.SubmissionType.Trim().ToUpper() != commonObject.SubmissionType.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.SubmissionType.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
								if ((tempObject.TransactionType.Trim().ToUpper() != commonObject.TransactionType.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.TransactionType.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
                                commonObjects.Add(GetRecordData());
                            }
							}
                            }
                        }
                        else
                        {
                            isMatch = false;
                        }
                        break;
					case 5: //by troop/ barracks   
                        // Troop must match. Barracks, SubmissionType and TransactionStatus follow
                        // as optional filters in that order, with the same stop-on-mismatch rule
                        // as the other keys.
                        if (tempObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                        {
                            if ((tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.Barracks.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
								if ((tempObject.SubmissionType.Trim().ToUpper() != commonObject.SubmissionType.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.SubmissionType.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
								if ((tempObject.TransactionStatus.Trim().ToUpper() != commonObject.TransactionStatus.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.TransactionStatus.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
                                commonObjects.Add(GetRecordData());
                            }
							}
                            }
                        }
                        else
                        {
                            isMatch = false;
                        }
                        break;
                    case 6:
                        // Also starts from Troop, but its optional filters are Barracks,
                        // CreatedDate and CreatedTime, checked in that order.
                        if (tempObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                        {
                            if ((tempObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.Barracks.Trim())))
                            {
                                isMatch = false;
                            }
                            else
                            {
                                if ((tempObject.CreatedDate.Trim().ToUpper() !=
                                     commonObject.CreatedDate.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.CreatedDate.Trim())))
                                {
                                    isMatch = false;
                                }
                                else
                                {
                                    if ((tempObject.CreatedTime.Trim().ToUpper() !=
                                         commonObject.CreatedTime.Trim().ToUpper())
                                        && (!string.IsNullOrEmpty(commonObject.CreatedTime.Trim())))
                                    {
                                        isMatch = false;
                                    }
                                    else
                                    {
                                        commonObjects.Add(GetRecordData());
                                    }
                                }
                            }
                        }
                        else
                        {
                            isMatch = false;
                        }
                        break;
                    default:
                        // Any key above 6 throws here; leaving the using block still disposes
                        // tempObject, and records already added are discarded with the list.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                }
                }
                //get next record
                if (keyNumber == -1)
                {
                    // The scan advances with the same kind of read that started it, unkeyed for -1
                    // and keyed otherwise, so it keeps following the order it began in.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // Returns an empty list, never null, when the first read fails or the first record
            // does not match. The last read status stays in _btrStatus for later status-driven
            // calls.
            return commonObjects;
        }

        /// <summary>
        /// Gets the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref SubmitAMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets to book mark.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref SubmitAMS commonObject)
        {
            // The bookmark, its key and the set flag are all read from _datFile. When no bookmark
            // is set no read is made and commonObject is left as it was.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                {
                    // As in ExecuteBtrieveGetOperation, a successful read replaces the object's
                    // data, and a failed one clears it.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            // BookmarkNotSet is stored like any other status, so a Save made next sees a status
            // other than Okay and takes its insert branch.
            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Steps to first valid record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref SubmitAMS commonObject)
        {
            // Step reads pass no key number; ExecuteBtrieveGetOperation receives its default key
            // 0, and its step branches call the file without a key.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Steps to last valid record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref SubmitAMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Steps to next valid record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref SubmitAMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps to the previous valid record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref SubmitAMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns></returns>
        private SubmitAMS GetRecordData()
        {
            // Builds a new SubmitAMS on every call, so each GetList entry is a separate object
            // filled from the record that is current at that moment.
            var commonObject = new SubmitAMS();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Executes the get operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SubmitAMS commonObject,
            short keyNumber = 0)
        {
            // The caller's buffer is loaded before every operation because keyed reads take their
            // search value from the current record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An operation with no case here, such as the insert-or-update codes, makes no file
            // call and leaves _btrStatus from the previous call, which then decides the copy or
            // clear below.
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
            // On success the object receives the record found. On any failure it is cleared, so
            // the caller's search values are lost after a failed read.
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

        /// <summary>
        /// Deletes the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool Delete(SubmitAMS commonObject, short keyNumber = 0)
        {
            // Deletes only after a successful lookup by the given key. A failed lookup returns
            // false with no delete attempted, and commonObject inside this method is overwritten
            // or cleared by that lookup.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs straight after the lookup, with no other file call between them,
                // and its status replaces the lookup status in _btrStatus.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Okay)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts (Writes) the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Insert(ref SubmitAMS commonObject)
        {
            // The file record is loaded from the object before the insert. Only when the insert
            // succeeds is the record copied back, so a failed insert leaves the object as the
            // caller passed it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public bool InsertOrUpdate(SubmitAMS commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record or clears it. The copy keeps the caller's new values for the Update or
            // Insert that follows.
            var tempSubmissionStatus = new SubmitAMS {tRecBuffer = commonObject.tRecBuffer};
            if (Exists(ref commonObject, keyNumber))
            {
                // Update is issued directly after the successful lookup, with no other file call
                // between them.
                return Update(ref tempSubmissionStatus) == BtrStatus.Okay;
            }
            return Insert(ref tempSubmissionStatus) == BtrStatus.Okay;
        }

        /// <summary>
        /// Saves and locks multi.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(SubmitAMS commonObject, short keyNumber = 0)
        {
            // The Multi and Single variants differ only in the lock code given to Save, and that
            // code picks which lock call follows a successful insert.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWaitPerGet);
        }

        /// <summary>
        /// Saves and locks single.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(SubmitAMS commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateNowaitPerGet);
        }

        /// <summary>
        /// Updates the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Update(ref SubmitAMS commonObject)
        {
            // Same pattern as Insert: load the buffer, write it, and copy the record back only on
            // success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(SubmitAMS commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.InsertOrUpdateNoWaitPerPreget)
        {
            // Only the three insert-or-update codes are accepted. Any other BtrOpCode throws
            // before the record buffer is touched.
            if (!((lockType == BtrOpCode.InsertOrUpdateWaitPerGet) || (lockType == BtrOpCode.InsertOrUpdateNowaitPerGet) ||
                  (lockType == BtrOpCode.InsertOrUpdateNoWaitPerPreget)))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert depends on _btrStatus as left by the previous
            // call on this instance, not on a lookup made here. For example, after a successful
            // Get, Save updates; after a failed Get or BookmarkNotSet, it inserts.
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Okay)
                {
                    // A lock is taken only after a successful insert. The update path and the
                    // InsertOrUpdateNoWaitPerPreget code take no lock here. The lock call stores
                    // its own status in _btrStatus, so that lock status is what Save returns, and
                    // a lock call can throw RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateNowaitPerGet:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertOrUpdateWaitPerGet:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>RecordWasLocked</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockMultiRecord(ref SubmitAMS commonObject, short keyNumber)
        {
            // RecordWasLocked is checked right after the lock call stores its status. A locked
            // record or file comes back as RecordLockedException rather than false, and false
            // means some other failed status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>RecordWasLocked</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockSingleRecord(ref SubmitAMS commonObject, short keyNumber)
        {
            // Mirrors LockMultiRecord but calls the file's single-record lock, with the same
            // exception on a locked record and the same Okay test for the return value.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Okay;
        }
    }
}
