/*
 * Provides typed reads, writes and locks for one Btrieve-style DAT file of Nms records, on top of
 * _BaseDALC, which holds the open file in _datFile and the last result in _btrStatus. Each read
 * copies the caller's record buffer into _datFile.Record, runs one positioning or step operation,
 * then copies the stored record back into the object or clears the object on failure. Writes and
 * locks follow the same copy-in, call, copy-back pattern. Every public method overwrites the
 * shared _btrStatus and the file's current position, so call order matters: Delete, InsertOrUpdate
 * and Save act on whatever the operation just before them found. GetList builds on the same reads
 * to gather a run of records whose fields match a search object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Declares no fields of its own; all state lives in the base class, so one instance has one
    /// file position and one status, and calls from different callers interleaved on it change what
    /// each of them sees.
    /// </summary>
    public class NmsDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing itself; a caller using this constructor attaches a DAT file afterwards
        /// through OpenFile.
        /// </summary>
        public NmsDALC() { }
        /// <summary>
        /// Opens the file at once and turns any failed open into an exception, so an instance built
        /// with this overload has reached Success on its open; userId and systemId default to a
        /// single space.
        /// </summary>
        public NmsDALC(
                        string datFileName,
                        string userId             = " ",
                        bool enableTimestamp      = true,
                        BtrFileMode accessMode    = BtrFileMode.File_Mode_Normal,
                        int cacheTimeout          = -1,
                        string systemId           = " "
                      )
        {
            // OpenFile stores its result in _btrStatus as well as returning it, and the switch
            // below reads that stored value.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                // A missing file gets its own exception type carrying the file name, so callers
                // can tell it apart from other open failures.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                // Any other non-success status becomes an IOException whose message names both the
                // file and the status.
                default:
                    throw new IOException
                    (
                        "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'"
                    );
            }
        }

        /// <summary>
        /// Hands the base overload the NMS record layout: the fixed offsets, named in the comments
        /// beside them, where the read and write stamps live in each record, along with the
        /// tracking flag, user and workstation ids.
        /// </summary>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile
        (
            string datFileName,
            Enumerations.BtrFileMode accessMode = Enumerations.BtrFileMode.File_Mode_Normal,
            int cacheTimeout   = -1,
            bool enableTimestamp = true,
            string userId      = " ",
            string systemId    = " "
        )
        {
            // NMS
            _btrStatus = OpenFile
                (
                    datFileName,      // DAT file name
                    accessMode,
                    cacheTimeout,
                    enableTimestamp,  // TRUE == TRACK CHANGES
                    userId,           // USER ID
                    systemId,         // WORKSTATION ID.
                    420,              // time read offset
                    428,              // date read offset
                    432,              // dos read offset
                    -1,               // day of week offset
                    391,              // time write offset
                    399,              // date write offset
                    403,              // dos write offset
                    -1                // day of week offset
                );

            // The status is both stored and returned, so the constructor can inspect _btrStatus
            // while other callers use the return value.
            return _btrStatus;
        }

        /// <summary>
        /// Not a pure test: through Get it fills commonObject with the stored record on a hit,
        /// clears it on a miss, and moves the file position, which Delete and InsertOrUpdate rely
        /// on right afterwards.
        /// </summary>
        public bool Exists(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        #region Get Functions
        //-------------------------------------------------------------------------------
        // GETs
        //-------------------------------------------------------------------------------

        public bool Get(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            // Collapses every non-success status, not only not-found, to false; callers needing
            // the exact status should use GetEqual instead.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Looks up the record whose value on key keyNumber equals the key fields already in
        /// commonObject's buffer; key 0 is the default.
        /// </summary>
        public BtrStatus GetEqual(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions on the lowest entry of the chosen key and returns that record in commonObject.
        /// </summary>
        public BtrStatus GetFirst(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the first record whose key is strictly above the value held in commonObject;
        /// GetGreaterOrEqual below also accepts an exact match.
        /// </summary>
        public BtrStatus GetGreater(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions on the highest entry of the chosen key.
        /// </summary>
        public BtrStatus GetLast(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Finds the nearest record strictly below commonObject's key value; GetLessOrEqual below
        /// also accepts an exact match.
        /// </summary>
        public BtrStatus GetLess(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects consecutive records in key order that match commonObject on the fields of the
        /// chosen key. keyNumber -1 returns every record by walking key 0 from its start, ignoring
        /// commonObject, which may then be null. For keys 0 to 13 the walk starts at the first
        /// record at or above commonObject's key value and stops at the first record that fails the
        /// checks, so only the contiguous run of matches is returned.
        /// </summary>
        public List<Objects.Nms> GetList(Objects.Nms commonObject, short keyNumber)
        {
            // Values below -1 are rejected before the file is touched; values above 13 pass this
            // check and are caught later by the switch's default.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Filled with fresh objects from GetRecordData, so the caller owns and disposes them;
            // stays empty when the first read fails.
            List<Objects.Nms> retVal = new List<Objects.Nms>();
            // Set to false by the first non-matching record, which ends the loop; nothing after
            // that record is examined.
            bool addToResults = true;

            if (keyNumber == -1)
            {
                // The full scan runs along key 0 starting from its first entry.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The null check sits only on this branch because the full scan never reads
                // commonObject.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's buffer supplies the search value, so GetGreaterOrEqual lands on the
                // first record with that key value or, failing that, the next higher one.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends on any non-success status, which covers running off the end of the key as well
            // as errors; that final status stays in _btrStatus.
            while (_btrStatus == BtrStatus.Success && addToResults)
            {
                // tempCommonObject exists only to compare fields and is disposed every pass;
                // results are built separately from the same record buffer.
                using (Objects.Nms tempCommonObject = new Objects.Nms())
                {
                    // Copies the record just read so its fields can be compared with the search
                    // object.
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    // Every comparison below trims and upper-cases both sides, so a stored '
                    // smith' matches a search for 'SMITH'.
                    switch (keyNumber)
                    {
                        case -1:
                            retVal.Add(GetRecordData());
                            break;
                        case 0:// SSN
                            // Single-field keys need an exact normalized match; a blank search
                            // value matches only records whose field is also blank.
                            if (tempCommonObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                addToResults = false;
                            }
                            break;
                        case 1: // SoundexKey
                            if (tempCommonObject.SoundexKey.Trim().ToUpper() == commonObject.SoundexKey.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                addToResults = false;
                            }
                            break;
                        case 2: // LastName
                            if (tempCommonObject.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                addToResults = false;
                            }
                            break;
                        case 3: // Address
                            // Jur must always match, while each street field below is checked only
                            // when the search object gives a non-blank value, so a blank acts as a
                            // wildcard. Example: Jur 'ABC' with a blank StreetName keeps every
                            // 'ABC' record, while StreetName 'MAIN' ends the walk at the first
                            // 'ABC' record on another street.
                            if (
                                tempCommonObject.Jur.Trim().ToUpper()        != commonObject.Jur.Trim().ToUpper()
                                )
                            {
                                addToResults = false;
                            }
                            else
                            {
                                // The checks run in a fixed order, and the first one that fails
                                // ends the entire scan rather than skipping just this record.
                                if (tempCommonObject.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() &&
                                         !string.IsNullOrEmpty(commonObject.StreetNum.Trim()))
                                {
                                    addToResults = false;
                                }
                                else
                                {
                                    retVal.Add(GetRecordData());
                                }
                            }

                            break;
                        case 4: // DL
                            // LicenseState must match; LicenseNum narrows the results only when
                            // the search object fills it in.
                            if (
                                tempCommonObject.LicenseState.Trim().ToUpper() != commonObject.LicenseState.Trim().ToUpper()
                                )
                            {
                                addToResults = false;
                            }
                            else
                            {
                                if (tempCommonObject.LicenseNum.Trim().ToUpper() != commonObject.LicenseNum.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.LicenseNum.Trim())
                                   )
                                {
                                    addToResults = false;
                                }
                                else
                                {
                                    retVal.Add(GetRecordData());
                                }
                            }

                            break;
                        case 5: // SDE
                            // Sex must match; Race and then DOBYr are each skipped when left blank
                            // in the search object.
                            if (
                                tempCommonObject.Sex.Trim().ToUpper() != commonObject.Sex.Trim().ToUpper()
                               )
                            {
                                addToResults = false;
                            }
                            else
                            {
                                if (tempCommonObject.Race.Trim().ToUpper() != commonObject.Race.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Race.Trim())
                                   )
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.DOBYr.Trim().ToUpper() != commonObject.DOBYr.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.DOBYr.Trim())
                                         )
                                {
                                    addToResults = false;
                                }
                                else
                                {
                                    retVal.Add(GetRecordData());
                                }
                            }
                            break;
                        case 6: // Eyes
                            // Eyes must match, with Sex and Race as optional filters; keys 7 and 8
                            // repeat this pattern with Hair and Glasses as the required field.
                            if (
                                tempCommonObject.Eyes.Trim().ToUpper() != commonObject.Eyes.Trim().ToUpper()
                               )
                            {
                                addToResults = false;
                            }
                            else
                            {
                                if (tempCommonObject.Sex.Trim().ToUpper() != commonObject.Sex.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Sex.Trim())
                                   )
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.Race.Trim().ToUpper() != commonObject.Race.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Race.Trim())
                                         )
                                {
                                    addToResults = false;
                                }
                                else
                                {
                                    retVal.Add(GetRecordData());
                                }
                            }
                            break;
                        case 7: // Hair Color
                            if (
                                tempCommonObject.Hair.Trim().ToUpper() != commonObject.Hair.Trim().ToUpper()
                               )
                            {
                                addToResults = false;
                            }
                            else
                            {
                                if (tempCommonObject.Sex.Trim().ToUpper() != commonObject.Sex.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Sex.Trim())
                                   )
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.Race.Trim().ToUpper() != commonObject.Race.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Race.Trim())
                                         )
                                {
                                    addToResults = false;
                                }
                                else
                                {
                                    retVal.Add(GetRecordData());
                                }
                            }
                            break;
                        case 8: // Glasses
                            if (
                                tempCommonObject.Glasses.Trim().ToUpper() != commonObject.Glasses.Trim().ToUpper()
                               )
                            {
                                addToResults = false;
                            }
                            else
                            {
                                if (tempCommonObject.Sex.Trim().ToUpper() != commonObject.Sex.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Sex.Trim())
                                   )
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.Race.Trim().ToUpper() != commonObject.Race.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Race.Trim())
                                         )
                                {
                                    addToResults = false;
                                }
                                else
                                {
                                    retVal.Add(GetRecordData());
                                }
                            }
                            break;
                        case 9: // Caution Y/N
                            // Keys 9 to 11 compare one flag field exactly, so the walk returns the
                            // run of records sharing the requested flag value.
                            if (tempCommonObject.CautionYN.Trim().ToUpper() == commonObject.CautionYN.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                addToResults = false;
                            }
                            break;
                        case 10: // Suicidal Y/N
                            if (tempCommonObject.SuicidalYN.Trim().ToUpper() == commonObject.SuicidalYN.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                addToResults = false;
                            }
                            break;
                        case 11: // Sex Offender Y/N
                            if (tempCommonObject.SexOffenderYN.Trim().ToUpper() == commonObject.SexOffenderYN.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                addToResults = false;
                            }
                            break;
                        case 12: // Address complete
                            // Works like key 3 but also checks the pre- and post-direction fields,
                            // each ignored when blank in the search object.
                            if (
                                tempCommonObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper()
                                )
                            {
                                addToResults = false;
                            }
                            else
                            {
                                if (tempCommonObject.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.StreetName.Trim())
                                   )
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.StreetSuf.Trim())
                                         )
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.StreetPreDir.Trim())
                                    )
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.StreetPostDir.Trim())
                                         )
                                {
                                    addToResults = false;
                                }
                                else if (tempCommonObject.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.StreetNum.Trim())
                                         )
                                {
                                    addToResults = false;
                                }
                                else
                                {
                                    retVal.Add(GetRecordData());
                                }
                            }
                            break;
                        case 13: // Phone number
                            // Compares HomeTel exactly after normalization, so a differently
                            // formatted number in the search object ends the walk at once.
                            if (tempCommonObject.HomeTel.Trim().ToUpper() == commonObject.HomeTel.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                addToResults = false;
                            }
                            break;
                        // Reached only after the first read succeeds; if that read fails, an
                        // unsupported key returns an empty list instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Advances along the same key the walk started on, key 0 for the full scan, moving
                // on from the record just read.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            }

            return retVal;
        }

        /// <summary>
        /// Moves one entry along the given key from the current position, so it follows a
        /// positioning read on the same key.
        /// </summary>
        public BtrStatus GetNext(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves one entry backward along the given key from the current position.
        /// </summary>
        public BtrStatus GetPrevious(ref Objects.Nms commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the record saved in the bookmark, reading it on the key that was stored with
        /// the bookmark.
        /// </summary>
        public BtrStatus GoToBookMark(ref Objects.Nms commonObject)
        {
            // With no bookmark set the file is not touched and commonObject keeps its contents;
            // only the status becomes InvalidPosition.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // Clearing on failure matches the other reads, so the object never keeps the
                    // record it held before the failed read.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }

        }

        /// <summary>
        /// Step operations take no key, so ExecuteBtrieveGetOperation's default keyNumber of 0 is
        /// passed but not used by any of the four step cases.
        /// </summary>
        public BtrStatus StepFirst(ref Objects.Nms commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Objects.Nms commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Objects.Nms commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Objects.Nms commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object on every call, so GetList's results never share the temporary
        /// comparison object.
        /// </summary>
        private Objects.Nms GetRecordData()
        {
            Objects.Nms retVal = new Objects.Nms();
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        /// <summary>
        /// Shared body of every keyed read and step: load the buffer, run one operation, then copy
        /// the result back or clear the object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation
        (
             BtrOpCode       operation,
             ref Objects.Nms commonObject,
             short           keyNumber = 0
        )
        {
            // Loading the caller's buffer first is what gives GetEqual, GetGreater and the similar
            // lookups their search value.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation missing from this switch makes no call and leaves the previous
            // _btrStatus, which then decides the copy-back below.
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

            // On success the stored record replaces the caller's buffer; on any failure the object
            // is cleared, so its search key is lost and must be set again before a retry.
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
        #endregion

        #region Write Functions
        //-------------------------------------------------------------------------------
        // WRITES
        //-------------------------------------------------------------------------------
        /// <summary>
        /// Delete the record if it exists.  This function does not include a call to UnLockRecord.
        /// Normally locking would not be required to call this function but if locking was desired
        /// for some reason then call UnlockRecord after the delete has been performed.
        /// </summary>
        /// <param name="commonObject">The object containing the record to be deleted.</param>
        /// <param name="keyNumber">0 based index signifying key to use for search.  Defaults to SSN.</param>
        /// <returns>TRUE if Exists and the delete was a success; otherwise FALSE.</returns>
        public bool Delete(Objects.Nms commonObject, short keyNumber = 0)
        {
            // Exists fills commonObject with the stored record or clears it; the caller sees that
            // change, because the object itself is shared even though the parameter is not ref.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs straight after the lookup, so no other operation moves the
                // position between finding the record and deleting it.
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

        /// <summary>
        /// Insert record into DAT, no locking on insert is supported with NMS so SaveAndLockSingle should be
        /// called to perform a save and lock opertion.
        /// </summary>
        /// <param name="commonObject">The object containing the record information to be inserted.</param>
        /// <returns>Btrieve BtrStatus enumeration status code.</returns>
        public BtrStatus Insert(ref Objects.Nms commonObject)
        {
            // On failure the caller's object keeps what it held, unlike the reads, which clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // Copied back so the object holds the buffer as it stands after the insert.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts new record into NMS file or updates the current record in the file.  No locking 
        /// is done.
        /// </summary>
        /// <param name="commonObject">The record to be inserted or updated.</param>
        /// <param name="keyNumber">The key to determine if the record exists or not, also used
        /// as the IndexKey when saving if necessary.</param>
        public bool InsertOrUpdate(Objects.Nms commonObject, short keyNumber = 0)
        {
            Objects.Nms tempObject = new Objects.Nms();
            // The caller's buffer is copied first because Exists reads into the object it is
            // given and replaces its buffer with the stored record, or clears it on a miss. The
            // lookup uses tempObject, so the caller's object keeps the data that is written.
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the matched record, and Update, called right
            // after, writes to that position.
            if (this.Exists(ref tempObject, keyNumber))
            {
                // Only the found case goes to Update; any failed lookup, not only a not-found one,
                // leads to an insert.
                return Update(ref commonObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref commonObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Attempts to save the data and locks the record in the process.
        /// </summary>
        /// <param name="commonObject">The object to be saved.</param>
        /// <param name="keyNumber">The key number to use to detect an insert or an update.</param>
        /// <returns>The results of the save operation.</returns>
        public BtrStatus SaveAndLockMulti(Objects.Nms commonObject, short keyNumber = 0)
        {
            // Whether Save updates or inserts depends on _btrStatus left by the call before this
            // one, not on keyNumber; keyNumber only picks the key used to lock after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.InsertWithMultiLock);
        }

        /// <summary>
        /// Attempts to save the data and lock the record in the process.
        /// </summary>
        /// <param name="commonObject">The object to save.</param>
        /// <param name="keyNumber">The key number used to detect insert or update.</param>
        /// <returns>The results of the save operation.</returns>
        public BtrStatus SaveAndLockSingle(Objects.Nms commonObject, short keyNumber = 0)
        {
            // Same as SaveAndLockMulti but asks Save for a single-record lock after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.InsertWithSingleLock);
        }

        /// <summary>
        /// Update existing record, record should be read and locked before calling this function.
        /// </summary>
        /// <param name="commonObject">Will contain the record information prior to record saving being
        /// attempted.</param>
        /// <returns>Btrieve BtrStatus enumeration status code.</returns>
        public BtrStatus Update(ref Objects.Nms commonObject)
        {
            // Writes to the record at the current position, which is why a read, and a lock if
            // wanted, comes first; on failure the object keeps its unsaved data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the data to the datFile.
        /// </summary>
        /// <param name="commonObject">The object containing the information to save.</param>
        /// <param name="keyNumber">The key number to use for detection of update or insert.</param>
        /// <param name="lockType">Whether or not to acquire a single lock or a multi
        /// lock, defaults to none.</param>
        /// <returns>The result of the save atttempt.</returns>
        private BtrStatus Save
        (
            Objects.Nms commonObject,
            short keyNumber      = 0,
            BtrOpCode lockType = BtrOpCode.None
        )
        {

            // Only the three lock options are accepted; any other opcode throws before the file is
            // touched.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.InsertWithSingleLock &&
                lockType != BtrOpCode.InsertWithMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice rests on the previous operation's status: after a successful read Save
            // updates, after any failure it inserts. Example: GetEqual returns Success, so Save
            // rewrites that record; a miss leaves a non-success status, so Save inserts a new one.
            if (_btrStatus == BtrStatus.Success)
            {
                // The update path takes no lock whatever lockType asks for, and commonObject is
                // not refreshed afterwards.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Each lock call overwrites _btrStatus, so a successful insert followed by a
                    // failed lock returns the lock's status, and a lock conflict escapes Save as
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertWithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertWithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            // If lock was not needed then just do a normal insert.
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Lock Functions
        //-------------------------------------------------------------------------------
        // LOCKS
        //-------------------------------------------------------------------------------

        /// <summary>
        /// Locks a specific record from the data file.
        /// </summary>
        /// <param name="commonObject">The object with information to be locked.</param>
        /// <param name="keyNumber">The key number to lock by.</param>
        /// <returns>TRUE if the record was found and locked otherwise FALSE.</returns>
        public bool LockMultiRecord(ref Objects.Nms commonObject, short keyNumber)
        {
            // Loads the caller's key so the lock call can find the record; the buffer is copied
            // back whatever the status, unlike the reads, which clear it on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A RecordWasLocked result is thrown as RecordLockedException rather than returned, so
            // false from this method means some other non-success status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException
                (
                    "Record or file is in use and cannot be locked for editing.", "", "", 0
                );
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks the associated locking record in the passed in database object.
        /// </summary>
        /// <param name="commonObject">The common database object.</param>
        /// <param name="keyNumber">The key number to lock by.</param>
        /// <returns>TRUE if the record was found and locked otherwise FALSE.</returns>
        public bool LockSingleRecord(ref Objects.Nms commonObject, short keyNumber)
        {
            // Follows the same load, lock, copy-back sequence as LockMultiRecord, using the
            // single-record lock call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a lock conflict throws, so callers wrap this call in a
            // handler for RecordLockedException.
            if (RecordWasLocked)
            {
                throw new RecordLockedException
                (
                    "Record or file is in use and cannot be locked for editing.", "", "", 0
                );
            }

            // True only when the lock call returned Success.
            return _btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
