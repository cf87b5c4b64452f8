/*
 * Opens the Offense record file and reads records from it by key, by physical step order, through
 * a bookmark, or as a filtered list. Every single-record read goes through
 * ExecuteBtrieveGetOperation. It loads the caller's tRecBuffer into the file's record buffer as
 * the search value, runs the chosen operation, then copies the found record back or clears the
 * object. GetList walks the file forward from a key position and collects copies of matching
 * records. Each call stores its result in the shared _btrStatus field, which Save in the other
 * part of this class later reads.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides functionality to perform operations (CRUD) on the offense table (dat file).
    ///
    /// DAT File description: Offenses
    /// </summary>
    public partial class OffenseDALC : _BaseDALC
    {
        #region Constructors ...

        /// <summary>
        /// Does not call OpenFile, so a caller using this constructor calls OpenFile before any
        /// record operation.
        /// </summary>
        public OffenseDALC()
        {
            // by default, only need default constructor
        }

        public OffenseDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.AccelCreateOrOpen, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A failed open never leaves a half-built object: OpenError becomes
            // FileNotFoundException naming the file, and any other non-Success status becomes
            // IOException with the status in the message.
            if (_btrStatus != BtrStatus.Success)
            {
                if (_btrStatus == BtrStatus.OpenError)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        #endregion ...

        #region Public Methods ...

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.AccelCreateOrOpen, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the base OpenFile overload with a fixed set of numeric arguments for
            // this table, and stores the status so the constructor can check it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 516, 524, 528, -1, 535, 543, 547,  -1);
            return _btrStatus;
        }

        public bool Exists(ref Offense commonObject, short keyNumber = 0)
        {
            // Exists is the same lookup as Get, so it also replaces or clears commonObject's
            // tRecBuffer.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Offense commonObject, short keyNumber = 0)
        {
            // True when the GetEqual status compares equal to 0. On a miss the object's record is
            // cleared by ExecuteBtrieveGetOperation.
            return GetEqual(ref commonObject, keyNumber) == 0;
        }

        public BtrStatus GetEqual(ref Offense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Offense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Offense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Offense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Offense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Offense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Offense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 lists the whole file; 0 to 4 lists the run of records whose key fields
        /// match commonObject. Values below -1 throw at once. Values above 4 throw
        /// ArgumentException only inside the loop, so they produce an empty list, not an exception,
        /// when the first read fails.
        /// </summary>
        public List<Offense> GetList(Offense commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Offense> result = new List<Offense>();

            bool keyFieldMatch = true;

            if (keyNumber == -1)
            {
                // A full scan reads without a key and ignores commonObject, which may be null
                // here.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions at the first record whose key is greater than or equal to the search
                // values in commonObject's buffer; every later read follows that key's order.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Because records arrive in key order, the first non-matching record ends the matching
            // run and stops the loop. The move to the next record still runs once after the
            // mismatch, so _btrStatus afterwards reflects that extra read.
            while (_btrStatus == BtrStatus.Success && keyFieldMatch)
            {
                // This temporary object is only used to read the current record's fields and is
                // disposed each pass. The list gets separate objects from GetRecordData, so the
                // stored results outlive it.
                using (Offense offense = new Offense())
                {
                    offense.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            {
                                Offense inputCmObject = GetRecordData();
                                result.Add(inputCmObject);
                            }
                            break;
                        case 0:
                            // Comparisons trim and upper-case both sides, so padding and letter
                            // case never cause a mismatch.
                            if (offense.Casenum.Trim().ToUpper() != commonObject.Casenum.Trim().ToUpper())
                            {
                                keyFieldMatch = false;
                                break;
                            }
                            // A blank second field acts as a wildcard. For example, Casenum "A1"
                            // with Seq "" returns every A1 record. With Seq "02", the walk starts
                            // at A1/02 and stops at the first record whose Seq is not 02, such as
                            // A1/03.
                            if (offense.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                keyFieldMatch = false;
                                break;
                            }
                            {
                                Offense inputCmObject = GetRecordData();
                                result.Add(inputCmObject);
                            }
                            break;
                        // Key 1 compares a single field, so the list holds every record sharing
                        // that CitationRefNum.
                        case 1:
                            if (offense.CitationRefNum.Trim().ToUpper() != commonObject.CitationRefNum.Trim().ToUpper())
                            {
                                keyFieldMatch = false;
                                break;
                            }
                            {
                                Offense inputCmObject = GetRecordData();
                                result.Add(inputCmObject);
                            }
                            break;
                        case 2:
                            // Key 2 works like key 0: OffenseOccurDate must match, and
                            // OffenseOccurTime is checked only when given.
                            if (offense.OffenseOccurDate.Trim().ToUpper() != commonObject.OffenseOccurDate.Trim().ToUpper())
                            {
                                keyFieldMatch = false;
                                break;
                            }
                            if (offense.OffenseOccurTime.Trim().ToUpper() != commonObject.OffenseOccurTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.OffenseOccurTime.Trim()))
                            {
                                keyFieldMatch = false;
                                break;
                            }
                            {
                                Offense inputCmObject = GetRecordData();
                                result.Add(inputCmObject);
                            }
                            break;
                        case 3:
                            if (offense.ReferToCase.Trim().ToUpper() != commonObject.ReferToCase.Trim().ToUpper())
                            {
                                keyFieldMatch = false;
                                break;
                            }
                            if (offense.ReferToSeq.Trim().ToUpper() != commonObject.ReferToSeq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ReferToSeq.Trim()))
                            {
                                keyFieldMatch = false;
                                break;
                            }
                            {
                                Offense inputCmObject = GetRecordData();
                                result.Add(inputCmObject);
                            }
                            break;
                        case 4:
                            // Key 4 requires an equal ExpungedDate and filters on ExpungedYN only
                            // when it is non-blank.
                            if (offense.ExpungedDate.Trim().ToUpper() != commonObject.ExpungedDate.Trim().ToUpper())
                            {
                                keyFieldMatch = false;
                                break;
                            }
                            if (offense.ExpungedYN.Trim().ToUpper() != commonObject.ExpungedYN.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ExpungedYN.Trim()))
                            {
                                keyFieldMatch = false;
                                break;
                            }
                            {
                                Offense inputCmObject = GetRecordData();
                                result.Add(inputCmObject);
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next read must match how the walk began: an unkeyed read for the full scan,
                // or the same key used for positioning.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return result;
        }

        public BtrStatus GetNext(ref Offense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Offense commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref Offense commonObject)
        {
            // When no bookmark is set, the status becomes NoBookmark and commonObject is left
            // untouched.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the bookmarked record directly using the stored bookmark and its key
                // number.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object so it never keeps stale data from
                    // before the call.
                    commonObject.tClearRec();
                }
            }
            else
                _btrStatus = BtrStatus.NoBookmark;

            return _btrStatus;
        }

        public BtrStatus StepFirst(ref Offense commonObject)
        {
            // The Step methods read in physical order and need no key, so no keyNumber is passed.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Offense commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Offense commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Offense commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion ...

        #region Private Methods ...

        /// <summary>
        /// Wraps the file's current record buffer in a new Offense, so each list entry is
        /// independent of the loop's temporary object.
        /// </summary>
        private Offense GetRecordData()
        {
            Offense commonObject = new Offense();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Offense commonObject, short keyNumber = 0)
        {
            // For the keyed Get operations, the caller's buffer supplies the search key values.
            // The Step operations ignore it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Any operation code not listed leaves _btrStatus at its previous value; the public
            // callers pass only listed codes.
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

            // On success the object receives the found record. Otherwise tClearRec empties it, so
            // the caller never mistakes its own search values for a result.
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

        #endregion ...
    }
}
