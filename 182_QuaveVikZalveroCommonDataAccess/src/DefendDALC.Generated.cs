#pragma warning disable 1572

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    ///
    /// <summary>
    /// This class encapsulates data access for Btrieve operations.
    /// </summary>
    ///
    public partial class DefendDALC : _BaseDALC
    {
        ///
        /// <summary>
        /// Empty constructor that allows UserId, Tablename, and other information
        /// to be set later--before opening via the explicit OpenFile() call.
        /// </summary>
        ///
        public DefendDALC()
            : base()
        {
        }

        ///
        /// <summary>
        /// Optional constructor takes dbPath and allows for customizing of File Open parameters.
        /// </summary>
        ///
        /// <param name="datFileName">Full path for the DAT that is to be opened.</param>
        /// <param name="userId">Identifies Who created or updated a record.</param>
        /// <param name="enableTimestamp">whether to enable timestamp during inserting or updating a database.</param>
        /// <param name="accessMode">Btrieve access mode. Optional. DEFAULT = Normal</param>
        /// <param name="cacheTimeout">Number of MILLISECONDS to cache a record-fetch. 0 = do not cache, -1 = forever. Optional. DEFAULT = -1</param>
        ///
        public DefendDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : this()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FILE_NOT_FOUND becomes FileNotFoundException, and any other non-OK status becomes
            // IOException carrying the status. An instance built through this constructor
            // therefore has opened its file with OK.
            if (_btrStatus != BtrStatus.OK)
            {
                if (_btrStatus == BtrStatus.FILE_NOT_FOUND)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }

                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        ///
        /// <summary>
        /// Opens the DAT file.
        /// </summary>
        ///
        /// <param name="datFileName">Full path for the DAT that is to be opened.</param>
        /// <param name="accessMode">Btrieve access mode. Optional; DEFAULT = normal.</param>
        /// <param name="cacheTimeout">Number of MILLISECONDS to cache a record-fetch. 0 = do not cache, -1 = forever. Optional; DEFAULT = -1</param>
        /// <param name="enableTimestamp">Whether to enable timestamp during inserting or updating a database. Optional; DEFAULT = True</param>
        /// <param name="userId">Identifies Who created or updated a record.</param>
        ///
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                       618, 626, 630, -1,
                                       574, 582, 586, -1);

            // The status also stays in _btrStatus, which Save later reads to choose between update
            // and insert.
            return _btrStatus;
        }

        ///
        /// <summary>
        /// This method returns true if the record exists.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public bool Exists(ref Defend commonObject, short keyNumber = 0)
        {
            // A hit loads the stored record into commonObject and a miss clears it, so this check
            // changes the caller's object.
            return Get(ref commonObject, keyNumber);
        }

        ///
        /// <summary>
        /// This method returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public bool Get(ref Defend commonObject, short keyNumber = 0)
        {
            // Only OK counts as found; every other status, error or not, gives false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }

        ///
        /// <summary>
        /// This method returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public BtrStatus GetEqual(ref Defend commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
        }

        ///
        /// <summary>
        /// This method sets the Last Status to First and returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public BtrStatus GetFirst(ref Defend commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
        }

        ///
        /// <summary>
        /// This method sets the Last Status to Greater and returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public BtrStatus GetGreater(ref Defend commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber);
        }

        ///
        /// <summary>
        /// This method sets the Last Status to Greater or Equal and returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public BtrStatus GetGreaterOrEqual(ref Defend commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
        }

        ///
        /// <summary>
        /// This method sets the Last Status to Last and returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public BtrStatus GetLast(ref Defend commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
        }

        ///
        /// <summary>
        /// This method sets the Last Status to Less and returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public BtrStatus GetLess(ref Defend commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber);
        }

        ///
        /// <summary>
        /// This method sets the Last Status to Less or Equal and returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public BtrStatus GetLessOrEqual(ref Defend commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
        }

        public List<Defend> GetList(Defend commonObject, short keyNumber)
        {
            // -1 lists the whole file and 0 to 4 filter on a key. Values above 4 pass this check
            // and are rejected only in the switch, which is reached only after a record was read.
            // If the start call fails, an empty list is returned without an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            //----------

            List<Defend> recList = new List<Defend>();
            bool condition = true;

            //-- if the key num is -1, then just get the entire DAT file.
            if (keyNumber == -1)
            {
                // Without a key number the walk starts at the first record, and commonObject is
                // not consulted.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // commonObject is needed only for keyed queries; with -1 it is never read and may
                // be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
            //-- ELSE, it is a data-specific query.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The caller's buffer supplies the start value. GetGreaterOrEqual lands on the
                // first record at or above it, which may already be outside the group and then
                // yields an empty list.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-OK status or the first record outside the group.
            // Matching records must lie together in key order from the start position, since
            // nothing after the first mismatch is examined.
            while (_btrStatus == BtrStatus.OK && condition)
            {
                // tempData holds the current row only for the field test and is disposed each
                // pass. Rows kept in the list come from GetRecordData.
                using (Defend tempData = new Defend())
                {
                    tempData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1 :
                            // No filter applies for -1. Every record is kept, in the order the
                            // key-less GetFirst and GetNext return them.
                            recList.Add(GetRecordData()); // IMPORTANT : Always return a COPY of the current Row-data, which will get disposed upon loop's end.
                            break;
                        case 0 : //-- CivilNumSeq
                            // Fields are compared trimmed and upper-cased, so " smith" and "SMITH"
                            // count as the same group.
                            if (tempData.CivilNum.Trim().ToUpper() == commonObject. CivilNum.Trim().ToUpper())
                            {
                                // With a blank Seq every sequence under the CivilNum is listed.
                                // With a Seq set, the scan stops at the first record whose Seq
                                // differs. If the key orders by CivilNum then Seq, CivilNum "C100"
                                // with Seq "02" returns C100/02, and C100/03 ends the scan. With
                                // Seq blank, C100/01, 02 and 03 are all returned.
                                if ((tempData. Seq.Trim().ToUpper() != commonObject. Seq.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject. Seq.Trim())))
                                {
                                    // NON PART OF SELECTED GROUP.  Break the loop and move-on.
                                    condition = false;
                                    break;
                                }
                                recList.Add(GetRecordData()); // IMPORTANT : Always return a COPY of the current Row-data, which will get disposed upon loop's end.
                            }
                            else
                            {
                                // NON PART OF SELECTED GROUP.  Break the loop and move-on.
                                condition = false;
                            }
                            break;
                        case 1 : //-- LastName
                            if (tempData.LastName.Trim().ToUpper() == commonObject. LastName.Trim().ToUpper())
                            {
                                recList.Add(GetRecordData()); // IMPORTANT : Always return a COPY of the current Row-data, which will get disposed upon loop's end.
                            }
                            else
                            {
                                // NON PART OF SELECTED GROUP.  Break the loop and move-on.
                                condition = false;
                            }
                            break;
                        case 2 : //-- SSN
                            if (tempData.SSN.Trim().ToUpper() == commonObject. SSN.Trim().ToUpper())
                            {
                                recList.Add(GetRecordData()); // IMPORTANT : Always return a COPY of the current Row-data, which will get disposed upon loop's end.
                            }
                            else
                            {
                                // NON PART OF SELECTED GROUP.  Break the loop and move-on.
                                condition = false;
                            }
                            break;
                        case 3 : //-- Business
                            if (tempData.Business.Trim().ToUpper() == commonObject. Business.Trim().ToUpper())
                            {
                                recList.Add(GetRecordData()); // IMPORTANT : Always return a COPY of the current Row-data, which will get disposed upon loop's end.
                            }
                            else
                            {
                                // NON PART OF SELECTED GROUP.  Break the loop and move-on.
                                condition = false;
                            }
                            break;
                        case 4 : //-- ServeDate
                            if (tempData.ServeDate.Trim().ToUpper() == commonObject. ServeDate.Trim().ToUpper())
                            {
                                recList.Add(GetRecordData()); // IMPORTANT : Always return a COPY of the current Row-data, which will get disposed upon loop's end.
                            }
                            else
                            {
                                // NON PART OF SELECTED GROUP.  Break the loop and move-on.
                                condition = false;
                            }
                            break;
                        default :
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // GetNext still runs once after condition turns false, so on return the position
                // and _btrStatus are one record past the first mismatch, or at end of file.
                // GetNext must use the same key the scan started on, or the walk would follow
                // another order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recList;
        }

        ///
        /// <summary>
        /// This method sets the Last Status to Next and returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public BtrStatus GetNext(ref Defend commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
        }

        ///
        /// <summary>
        /// This method sets the Last Status to Previous and returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public BtrStatus GetPrevious(ref Defend commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
        }

        ///
        /// <summary>
        /// Retrieves the current bookmarked record.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        ///
        public BtrStatus GoToBookMark(ref Defend commonObject)
        {
            // Without a bookmark the status is set to INVALID_RECORD_ADDRESS with no file call,
            // and commonObject is left as it was. A failed GetDirect, by contrast, clears it.
            if (_datFile.BookmarkIsSet)
            {
                // GetDirect re-reads the record at the saved address with the key that was current
                // when the bookmark was set, so the file is again positioned by that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.OK)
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
                _btrStatus = BtrStatus.INVALID_RECORD_ADDRESS;
                return _btrStatus;
            }
        }

        ///
        /// <summary>
        /// Sets current record to first record in the DAT.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        ///
        public BtrStatus StepFirst(ref Defend commonObject)
        {
            // Step operations move in stored order, independent of any key, so no key number is
            // passed.
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject);
        }

        ///
        /// <summary>
        /// Sets current record to last record in the DAT.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        ///
        public BtrStatus StepLast(ref Defend commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject);
        }

        ///
        /// <summary>
        /// Sets current record to next record in natural order.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        ///
        public BtrStatus StepNext(ref Defend commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);
        }

        ///
        /// <summary>
        /// Gest current record to previous record in natural order.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        public BtrStatus StepPrevious(ref Defend commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject);
        }

        private Defend GetRecordData()
        {
            Defend objData = new Defend();
            objData.tRecBuffer = _datFile.Record.ValueRaw;
            return objData;
        }

        ///
        /// <summary>
        /// Workhorse for all Btrieve GET Operations.
        /// </summary>
        ///

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Defend commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded before the call because the keyed gets take their
            // search value from the record. The step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GET_EQUAL :
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GET_FIRST :
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GET_GREATER :
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GET_GREATER_OR_EQUAL :
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GET_LAST :
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GET_LESS :
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GET_LESS_OR_EQUAL :
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GET_NEXT :
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GET_PREVIOUS :
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.STEP_FIRST :
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.STEP_LAST :
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.STEP_NEXT :
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.STEP_PREVIOUS :
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // Only OK copies the found record back; not-found, end of file and errors all take the
            // clear path.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failed get the caller's record is cleared, so the key values it carried
                // are lost. A caller that retries or reports the search must keep its own copy
                // first.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        ///
        /// <summary>
        /// This method deletes the record if it exists.
        /// </summary>
        ///
        /// <param name="commonObject">commonObject to be deleted.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public bool Delete(Defend commonObject, short keyNumber = 0)
        {
            // Exists both tests for the record and positions the file on it. On a miss
            // commonObject is cleared and nothing is deleted. With a key that can repeat, such as
            // LastName, only the record GetEqual lands on is deleted.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.OK;
            }
            return false;
        }

        ///
        /// <summary>
        /// Inserts this entity.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        ///
        public BtrStatus Insert(ref Defend commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // The record is copied back only on success, so the caller sees it as the file layer
            // left it. On failure the caller's buffer is unchanged.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        ///
        /// <summary>
        /// This method inserts or updates the record depending upon the existence of the record.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        public bool InsertOrUpdate(Defend commonObject, short keyNumber = 0)
        {
            // tempData takes the caller's record before Exists, because Exists replaces
            // commonObject with the stored record on a hit and clears it on a miss. The write uses
            // tempData. Afterwards commonObject holds the record as it was before the write, or is
            // empty if there was none.
            Defend tempData = new Defend();
            tempData.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the position Exists has just set on the matching record.
                return Update(ref tempData) == BtrStatus.OK;
            }

            return Insert(ref tempData) == BtrStatus.OK;
        }

        ///
        /// <summary>
        /// This method locks the record in a multi-rec mode, and then saves the record to DAT-FIle on successful record-lock.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        /// <exception cref="RecordLockedException">Thrown when the Record or DAT lock-operation fails.</exception>
        ///
        public BtrStatus SaveAndLockMulti(Defend commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.PLACE_LOCK_MULTI_REC);
        }

        ///
        /// <summary>
        /// This method locks the record in a single-rec mode, and then saves the record to DAT-FIle on successful record-lock.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        /// <exception cref="RecordLockedException">Thrown when the Record or DAT lock-operation fails.</exception>
        ///
        public BtrStatus SaveAndLockSingle(Defend commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.PLACE_LOCK_SINGLE_REC);
        }

        ///
        /// <summary>
        /// This method sets the Last Status to Update and returns the BtrStatus between the DAL and the DAT file.
        /// </summary>
        ///
        /// <param name="commonObject">tRecBuffer holds a valid definition of all fields or primary-key fields are populated.</param>
        ///
        public BtrStatus Update(ref Defend commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record at the current position, so a get or lock on that record
            // must come first. As with Insert, the buffer is copied back only on OK.
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        ///
        /// <summary>
        /// This method saves the record to DAT-File after the lock-status is determined.
        /// </summary>
        ///
        private BtrStatus Save(Defend commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None stands for no lock. Any other value besides the two lock opcodes is
            // rejected before the file is touched.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.PLACE_LOCK_SINGLE_REC) && (lockType != BtrOpCode.PLACE_LOCK_MULTI_REC))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update versus insert is chosen from the status left in _btrStatus by whatever call
            // last ran on this instance, not from a fresh lookup. A caller should run a Get on the
            // same key just before, so that OK means the file is positioned on the record to
            // overwrite. After a miss, a failed call or any other non-OK status, the record is
            // inserted instead.
            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    // The lock is placed only on the insert path. The lock call overwrites
                    // _btrStatus, so the value returned is the lock's status, not the insert's. A
                    // lock conflict throws after the record has already been written.
                    switch (lockType)
                    {
                        case BtrOpCode.PLACE_LOCK_SINGLE_REC :
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.PLACE_LOCK_MULTI_REC :
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        ///
        /// <summary>
        /// This method locks the record in a multi-rec mode, and returns the Lock-status of TRUE or FALSE.
        /// </summary>
        ///
        /// <param name="commonObject">commonObject to be locked.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        /// <returns>
        ///     TRUE, if the record get lock succeeds;
        ///     FASLE, if the record get lock fails.
        /// </returns>
        ///
        /// <exception cref="RecordLockedException">Thrown when the Record or DAT lock-operation fails.</exception>
        ///
        public bool LockMultiRecord(ref Defend commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict reported by RecordWasLocked throws instead of returning false; any
            // other non-OK status returns false. The buffer is copied back whatever the outcome,
            // unlike the gets, which clear it on failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }

        ///
        /// <summary>
        /// This method locks the record in a single-rec mode, and returns the Lock-status of TRUE or FALSE.
        /// </summary>
        ///
        /// <param name="commonObject">commonObject to be locked.</param>
        /// <param name="keyNumber">
        ///     The key that should be used to place the Position Block.
        ///     0 = CivilNumSeq (Creator = BuildKeys)
        ///     1 = LastName (Creator = BuildKeys)
        ///     2 = SSN (Creator = BuildKeys)
        ///     3 = Company (Creator = BuildKeys)
        ///     4 = ServeDateOffDutyFlag (Creator = BuildKeys)
        ///     Optional. DEFAULT = 0.
        /// </param>
        ///
        /// <returns>
        ///     TRUE, if the record get lock succeeds;
        ///     FASLE, if the record get lock fails.
        /// </returns>
        ///
        /// <exception cref="RecordLockedException">Thrown when the Record or DAT lock-operation fails.</exception>
        ///
        public bool LockSingleRecord(ref Defend commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as LockMultiRecord: a conflict throws, and other failures return false
            // with the buffer still copied back.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }
    }
}
