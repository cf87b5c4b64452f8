using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// DInChrgeDALC class - Data Abstraction Layer Class for the DInChrge datafile.
    /// Provides access to Btrieve via object oriented types.
    /// </summary>
    /// <remarks>
    /// File:             datInChrge.cs
    /// Contents:         DInChrgeDALC
    /// Description:      This class provides an interface to the DInChrge datafile using
    ///                   natural language method names and object oriented parameters.
    /// 
    /// Auto-generated:   METADEV.MetaBuilder v3.0.2.9   2/18/2015 7:00 AM
    ///                   Version Info : 4.6.3.9
    /// Source Db:        Standard
    /// </remarks>
    public partial class DInChrgeDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the DInChrgeDALC class.
        /// </summary>
        public DInChrgeDALC()
        {
        }


        /// <summary>
        /// Initializes a new instance of the DInChrgeDALC class attached to the specified DAT file.
        /// </summary>
        /// <param name="datFileName">Fully qualified path of the DInChrge datafile</param>
        /// <param name="userId">Id of the current user.  Data blocks that hold this value will not be locked.</param>
        /// <param name="enableTimestamp">Value indicating whether writes should use timestamps.</param>
        /// <param name="accessMode">A BtrFileMode enumerated value indicating how to access the file.</param>
        /// <param name="cacheTimeout">An integer which specifies the amount of time in milliseconds to cache the DAT file.</param>
        /// <param name="systemId">Reserved</param>
        public DInChrgeDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                                                BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, 
                                                string systemId = " ")
        {
            // OpenFile leaves its result in _btrStatus, which the switch below reads. Failure is
            // reported by throwing, so construction completes only when the open returned Okay.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;
                // A missing file gets its own exception type carrying the path. Every other
                // non-Okay status becomes an IOException that quotes the status name.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }


        /// <summary>
        /// Re-opens the currently opened DInChrge datafile using the specified settings.
        /// </summary>
        /// <param name="datFileName">Fully qualified path of the DInChrge datafile to open.</param>
        /// <param name="accessMode">A BtrFileMode enumerated value indicating how to access the file.</param>
        /// <param name="cacheTimeout">An integer which specifies the amount of time in milliseconds to cache the DAT file.</param>
        /// <param name="enableTimestamp">Value indicating whether to use a timestamp when updating or inserting records.</param>
        /// <param name="userId">Id of the current user.  Data blocks that hold this value will not be locked.</param>
        /// <param name="systemId">Reserved</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                                      bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The base overload takes the positions of the audit fields within the DInChrge record
            // layout. These offsets must move with any change to that layout.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                /* 149 */ 149, /* 157 */ 157,
                /* 161 */ 161, /* -1 */ -1,
                /* 168 */ 168, /* 176 */ 176,
                /* 180 */ 180, /* -1 */ -1);

            // The status is also kept in _btrStatus, where the constructor and Save read it.
            return _btrStatus;
        }


        /// <summary>
        /// Checks the database to determine whether the specified DInChrge record exists.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge containing record to locate.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>true if the record exists; otherwise false.</returns>
        public bool Exists(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            // Exists is a full read, not a probe: on success the passed object is overwritten with
            // the stored record, and on failure it is cleared.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a DInChrge record that matches the specified record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge containing record to locate. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>true if the search was successful; otherwise false.</returns>
        public bool Get(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            // Any status other than Okay reports false, including errors that are not a simple
            // miss.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
        }


        /// <summary>
        /// Retrieves a DInChrge record that matches the specified record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge containing record to locate. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GetEqual(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves the first record in the DInChrge data file.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GetFirst(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a DInChrge record that matches the specified record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge containing record to locate. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GetGreater(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a DInChrge record that matches the specified record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge containing record to locate. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves the last record in the DInChrge data file.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GetLast(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a DInChrge record that matches the specified record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge containing record to locate. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GetLess(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a DInChrge record that matches the specified record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge containing record to locate. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Searches the database and returns a List of DInChrge objects that matches the specified seed record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge to use as the search criteria.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>List of DInChrge objects resulting from the search criteria.</returns>
        public List<DInChrge> GetList(DInChrge commonObject, short keyNumber)
        {
            // -1 reads every record without a key, and 0 and 1 are the only keys filtered below.
            // Other non-negative values pass this check and are rejected inside the loop. They
            // therefore throw only when the first read succeeds, and otherwise yield an empty
            // list.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");


            List<DInChrge> resultList = new List<DInChrge>();


            bool added = true;
            // commonObject is needed only when a key is used; with -1 it may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");


                // The seed record supplies the starting key value, and GetGreaterOrEqual lands on
                // the first record at or after it in the order of that key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            // added turns false at the first record whose key field differs from the seed. Records
            // arrive in key order, so equal values are adjacent and the first mismatch ends the
            // run; later records are never examined. Any non-Okay status, such as reaching the end
            // of the file, also ends the loop.
            while ((_btrStatus == BtrStatus.Okay) && added)
            {
                using (DInChrge rowFilter = new DInChrge())                                                                     /*  This object provides the filter criteria to determine if the row results should be filtered      */
                {                                                                                                               /*  The logic is:   IF row is desired as determined by the search criteria and operator:              */
                    rowFilter.tRecBuffer = _datFile.Record.ValueRaw;                                                                /*      THEN: the add operation happens negatively. --  added = true; stays unchanged.                */
                    switch (keyNumber)                                                                                          /*      ELSE: the add operation happens positively. --  added = false;  The record read is ignored.        */
                    {
                        case -1:
                            resultList.Add(GetRecordData());
                            break;
                        case 0:
                            // Both sides are trimmed and upper-cased, so padding and letter case
                            // do not matter. A shorter prefix of the sought ChargeNum will not
                            // match.
                            if (rowFilter.ChargeNum.Trim().ToUpper() == commonObject.ChargeNum.Trim().ToUpper())
                            {
                                resultList.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                added = false;
                            }
                            break;
                        case 1:
                            // The same trimmed, case-insensitive test is applied to Casenum for
                            // key 1.
                            if (rowFilter.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
                            {
                                resultList.Add(GetRecordData());
                                break;
                            }
                            else
                            {
                                added = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }


                // Unkeyed scans continue with the unkeyed GetNext. Keyed scans must continue along
                // the key they started on, or the adjacency that the early stop relies on would
                // not hold.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }


            return resultList;
        }


        /// <summary>
        /// Retrieves a DInChrge record that matches the specified record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge containing record to locate. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GetNext(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a DInChrge record that matches the specified record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge containing record to locate. If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GetPrevious(ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves a DInChrge record that matches the specified bookmarked record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.  If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus GoToBookMark(ref DInChrge commonObject)
        {
            // Without a bookmark, commonObject is left untouched and BookmarkNotSet is returned.
            // When one is set, the key number recorded with it is passed along with the position.
            if (_datFile.BookmarkIsSet == true)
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


            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }


        /// <summary>
        /// Step position to the first record in physical order and retrieves that record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.  If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus StepFirst(ref DInChrge commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>
        /// Step position to the last record in physical order and retrieves that record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.  If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus StepLast(ref DInChrge commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        /// <summary>
        /// Retrieves the next record in physical order.  Does not require an index.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.  If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus StepNext(ref DInChrge commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>
        /// Step position to the previous record in physical order and retrieve the record. 
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.  If record is found, this inoutparam object will be overwritten with the data read from the database.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus StepPrevious(ref DInChrge commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        private DInChrge GetRecordData()
        {
            DInChrge result = new DInChrge();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }


        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            // The caller's record is loaded before every operation, because the keyed reads take
            // their search value from it. Step operations ignore keyNumber but still load the
            // record.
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
            // On failure the caller's object is cleared rather than left holding the seed. A
            // caller that needs the seed afterwards must copy it first, as InsertOrUpdate does.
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
    }
}
