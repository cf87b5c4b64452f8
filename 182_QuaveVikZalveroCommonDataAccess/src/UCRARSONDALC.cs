/*
 * Opens UCRARSON data files and reads their records. The constructor opens the file and turns
 * failure statuses into exceptions. Keyed reads (GetEqual, GetFirst, GetNext and the others) and
 * the Step reads all go through ExecuteBtrieveGetOperation. That method loads the caller's buffer
 * as the search key, runs one file operation, records the status in _btrStatus and then fills or
 * clears the caller's object. GetList walks the file from a start key and collects a new object
 * for each matching record. The reads leave their final status in _btrStatus, which Save and
 * Delete in the other part of this class then read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class UCRARSONDALC : _BaseDALC
    {
        #region Public Methods

        /// <summary>
        /// Opens no file; OpenFile does that separately.
        /// </summary>
        public UCRARSONDALC()
        {
        }

        /// <summary>
        /// Opens the file straight away and fails fast: FileNotFound becomes FileNotFoundException,
        /// and any other non-success status becomes an IOException that names the status.
        /// </summary>
        public UCRARSONDALC(string datFileName, 
            string userId = " ", 
            bool enableTimestamp = true, 
            BtrFileMode accessMode = BtrFileMode.ReadWrite, 
            int cacheTimeout = -1, 
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, 
            BtrFileMode accessMode = BtrFileMode.ReadWrite, 
            int cacheTimeout = -1, 
            bool enableTimestamp = true, 
            string userId = " ", 
            string systemId = " ")
        {
            // Forwards to the base overload, passing -1 for each of the eight remaining
            // parameters.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Same as Get: a GetEqual on keyNumber, so on a match commonObject is overwritten with the
        /// stored record and on a miss it is cleared.
        /// </summary>
        public bool Exists(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// True only on Success; any other status, not just a missing key, counts as absent, and
        /// _btrStatus keeps the actual status.
        /// </summary>
        public bool Get(ref UCRARSON commonObject, short keyNumber = 0)
        {
            bool exists = false;

            _btrStatus = GetEqual(ref commonObject, keyNumber);

            if (_btrStatus == BtrStatus.Success)
            {
                exists = true;
            }

            return exists;
        }

        public BtrStatus GetEqual(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

        }

        public BtrStatus GetLast(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

        }

        /// <summary>
        /// Returns, in key order, every record from the start key onward that still matches
        /// commonObject. keyNumber -1 reads the whole file in key 0 order and ignores commonObject,
        /// which may then be null; 0 matches on SubmissionID; 1 matches on SubmissionID and, unless
        /// commonObject's PropertyClass is blank, also on PropertyClass. Any other key throws
        /// ArgumentException, but only once a first record has been read; with nothing at or after
        /// the start it returns an empty list.
        /// </summary>
        public List<UCRARSON> GetList(UCRARSON commonObject, 
            short keyNumber)
        {
            
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<UCRARSON> records = new List<UCRARSON>();
            bool specialDataMatches = true;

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
                // The caller's buffer supplies the key values for GetGreaterOrEqual, which
                // positions on the first record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Stops at the first record that does not match, since the walk follows key order and
            // matching records sit together; it also stops on any non-success status, such as
            // reaching the end of the file.
            while (_btrStatus == BtrStatus.Success && specialDataMatches)
            {
                using (UCRARSON tempCommonObject = new UCRARSON())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: // No Key, return whole file
                            records.Add(GetRecordData());
                            break;
                        case 0:
                            // The comparison ignores surrounding spaces and case: a SubmissionID
                            // of "ab " matches a stored "AB".
                            if (tempCommonObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                specialDataMatches = false;
                            }
                            break;
                        case 1:
                            if (tempCommonObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                // Example on key 1: with PropertyClass blank, every record of the
                                // submission is returned; with PropertyClass "X", the walk stops
                                // at the first record of the submission whose class differs.
                                if (tempCommonObject.PropertyClass.Trim().ToUpper() != commonObject.PropertyClass.Trim().ToUpper() 
                                    && !string.IsNullOrEmpty(commonObject.PropertyClass.Trim()))
                                {
                                    specialDataMatches = false;
                                }
                                else
                                {
                                    records.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                specialDataMatches = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Advances along the same key the walk started on.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return records;
        }

        public BtrStatus GetNext(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref UCRARSON commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the stored bookmark position; with no bookmark set, it touches no
        /// file and returns InvalidPositioning, leaving commonObject unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref UCRARSON commonObject)
        {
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
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Step reads run without a key, so no keyNumber is passed.
        /// </summary>
        public BtrStatus StepFirst(ref UCRARSON commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref UCRARSON commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref UCRARSON commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref UCRARSON commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion //Public Methods

        #region Private Methods

        /// <summary>
        /// Builds a new object from the record currently in _datFile, so each list entry is its own
        /// UCRARSON rather than the loop's disposable temporary.
        /// </summary>
        private UCRARSON GetRecordData()
        {
            UCRARSON commonObject = new UCRARSON();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, 
            ref UCRARSON commonObject, 
            short keyNumber = 0)
        {
            // Loaded first because keyed reads take their search values from the record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.Last:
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

            // On failure the object is cleared, so no record data from before the call is left in
            // it.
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

        #endregion //Private Methods
    }
}
