using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every operation shares one record buffer and one status field on the instance. The order of
    /// calls therefore matters, and calls from several threads at once would mix each other's
    /// buffers and statuses.
    /// </summary>
    public class MbFolderDALC : _BaseDALC
    {
        private enum Indexes : short { All = -1, ByPrimaryIndex, BySecondaryIndex, ByThirdIndex, BySearchKey01, ByFifthIndex }
        #region    Constructors

        public MbFolderDALC()
            : base()
        {
            // Needs to be empty.  (A default constructor is required.)
        }

        /// <summary>
        /// This overload opens the file and throws on failure. The default constructor leaves the
        /// file unopened, and a later OpenFile call reports failure through its return value
        /// instead.
        /// </summary>
        public MbFolderDALC(String datFileName, String userId = " ", bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1,
                            String systemId = " ")
            : base()
        {
            // The open status lands in _btrStatus, which the switch reads. A missing file becomes
            // FileNotFoundException, and any other non-Ok status becomes an IOException carrying
            // the status name. An instance built with this constructor therefore always has its
            // file open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                {
                    //OK//
                    break;
                }

                case BtrStatus.FileNotFound:
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }

                default:
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        #endregion //Constructors
        #region Base Overrides

        public BtrStatus OpenFile(String datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  String userId = " ", String systemId = " ")
        {
            // The status is stored as well as returned, so the constructor's switch and later
            // status-driven calls such as Save see the open result.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }
        #endregion //Base Overrides
        #region Exists, Get (Equal, First, Greater, GreaterOrEqual, Last, Less, LessOrEqual, List, Next, Previous)

        /// <summary>
        /// This method is useful for simple get operations that require no error handling at the DAL level.  This method is typically used to verify the uniqueness of a data key.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>True if the record was Found, False if it was not found.</returns>
        /// <remarks>The 'out' parameter of data object type will ALWAYS return with the key values of the data object that was searched for.</remarks>
        public bool Exists(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            // This is Get under another name. On success the search object is overwritten with the
            // full stored record, which matters to callers that reuse it for a write.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method is useful for simple get operations that require no error handling at the DAL level.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>True if the record was Found, False if it was not found.</returns>
        /// <remarks>The 'out' parameter of data object type will ALWAYS return with the key values of the data object that was searched for.</remarks>
        public bool Get(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Ok gives false, so a locked record or an I/O error looks the
            // same as a missing one. Read _btrStatus to tell them apart.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// This method obtains a record based on the Btrieve GetEqual function
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GetEqual(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method obtains the first record from the current MBRecord data object based on the Btrieve GetFirst function.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GetFirst(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method obtains a record from the current MBRecord data object based on the Btrieve GetGreater function
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GetGreater(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method obtains a record from the current MBRecord data object based on the Btrieve GetGreaterOrEqual function
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GetGreaterOrEqual(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method obtains the last record from the current MBRecord data object based on the Btrieve GetLast function.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GetLast(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method obtains a record from the current MBRecord data object based on the Btrieve GetLess function
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GetLess(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method obtains a record from the current MBRecord data object based on the Btrieve GetLessOrEqual function
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GetLessOrEqual(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method obtains a list of records from the current MBRecord data object based on a set of keys specific to one or more of the Btrieve indexes.
        /// </summary>
        /// <param name="commonObject">A data obect containing key values used to retrieve data based on some search criteria.  Some indexes will require pre-populated values while others may not require anything.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operations required to obtain the list.</param>
        /// <returns>A List(Of T) containing the set of data objects resulting from the Get Next returning data.</returns>
        public List<MbFolder> GetList(MbFolder commonObject, Int16 keyNumber)
        {
            // Indexes.All is the lowest key number accepted, and anything below it is rejected
            // before the file is touched. Values above the known indexes are not caught here. They
            // reach the default case only when the first search returns a record; otherwise an
            // empty list is returned without an exception.
            if ((Int16)Indexes.All > keyNumber)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<MbFolder> commonObjectList = new List<MbFolder>();
            Boolean matches = true;

            // For All, commonObject is never read, so null is allowed here. Every record is walked
            // in primary-index order and none are filtered out.
            if (keyNumber == (Int16)Indexes.All)
            {
                _btrStatus = _datFile.GetFirst((Int16)Indexes.ByPrimaryIndex);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

                using (MbFolder tmpRec = new MbFolder())
                {
                    //This is done to position on the record we are searching for.//
                    tmpRec.MbFolderID = "C016CB4F-809A-4D38-8966-ADDC201C9243";
                    tmpRec.MbFolderID_Master = "68C81A40-1216-44E4-A7E6-31AE5B324D27";
                    tmpRec.MailboxID = "FC94A558-ADA7-4E2A-86E6-E3071CCFB3B6";
                    _datFile.Record.ValueByteArray = tmpRec.RecordByteArray;

                    // This status is overwritten by the search that follows the block, so it does
                    // not decide whether the list is empty.
                    _btrStatus = _datFile.GetGreaterOrEqual((Int16)Indexes.BySecondaryIndex);

                    tmpRec.RecordByteArray = _datFile.Record.ValueByteArray;

                    //Resets the Datfiles Current record data to the value passed in.
                    _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
                }

                // This search sets the real starting point. It looks on keyNumber for the first
                // record at or after the key values in commonObject, which were put back into the
                // record buffer just above.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops at the first record whose field differs from the search value. This
            // relies on the chosen index keeping equal keys next to each other, so only the run
            // that starts at the search position is returned. If the search lands on a record that
            // does not match, the list comes back empty.
            while (_btrStatus == BtrStatus.Ok && matches)
            {
                //Retrieves the current data raw bytes and assigns them back to the data object.//
                MbFolder tmpRec = new MbFolder();
                {
                    tmpRec.RecordByteArray = _datFile.Record.ValueByteArray;
                    // Each case compares only the field its index is keyed on. A new index needs
                    // its own case here, or the default throws as soon as a record is found.
                    switch (keyNumber)
                    {
                        case (Int16)Indexes.All:
                            commonObjectList.Add(tmpRec);
                            break;

                        case (Int16)Indexes.ByPrimaryIndex:
                            // Both sides are trimmed and upper-cased, so padding spaces in
                            // fixed-width fields and letter case do not break a match. For
                            // example, "abc  " matches "ABC".
                            if (tmpRec.MbFolderID.Trim().ToUpper() == commonObject.MbFolderID.Trim().ToUpper())
                            {
                                commonObjectList.Add(tmpRec);
                            }
                            else
                                matches = false;
                            break;

                        case (Int16)Indexes.BySecondaryIndex:
                            if (tmpRec.MailboxID.Trim().ToUpper() == commonObject.MailboxID.Trim().ToUpper())
                            {
                                commonObjectList.Add(tmpRec);
                            }
                            else
                                matches = false;
                            break;

                        case (Int16)Indexes.ByThirdIndex:
                            if (tmpRec.OrganizationID.Trim().ToUpper() == commonObject.OrganizationID.Trim().ToUpper())
                            {
                                commonObjectList.Add(tmpRec);
                            }
                            else
                                matches = false;
                            break;

                        case (Int16)Indexes.BySearchKey01:
                            if (tmpRec.MbFolderID_Master.Trim().ToUpper() == commonObject.MbFolderID_Master.Trim().ToUpper())
                            {
                                commonObjectList.Add(tmpRec);
                            }
                            else
                                matches = false;
                            break;

                        case (Int16)Indexes.ByFifthIndex:
                            if (tmpRec.FolderType.Trim().ToUpper() == commonObject.FolderType.Trim().ToUpper())
                            {
                                commonObjectList.Add(tmpRec);
                            }
                            else
                                matches = false;
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //Sets up the next record based on the selected index.//
                if (keyNumber == (Int16)Indexes.All)
                {
                    // All keeps stepping on the primary index to match the GetFirst that started
                    // the walk. Every other key continues on the index it searched with, so the
                    // matching run stays contiguous.
                    _btrStatus = _datFile.GetNext((Int16)Indexes.ByPrimaryIndex);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return commonObjectList;
        }

        /// <summary>
        /// This method obtains a record from the current MBRecord data object based on the Btrieve GetNext function
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GetNext(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method obtains a record from the current MBRecord data object based on the Btrieve GetPrevious function
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GetPrevious(ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method obtains the position of the current record identified by the Bookmark
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus GoToBookMark(ref MbFolder commonObject)
        {
            // With no bookmark, no file call is made. InvalidPositionBlock is returned and also
            // stored as the last status, which a later Save reads as "not Ok" and so treats as an
            // insert.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    // The caller's object changes only when the direct read succeeds.
                    commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositionBlock;
                return _btrStatus;
            }
        }

        /// <summary>
        /// This method obtains the first record from the current MBRecord data object based on the Btrieve StepFirst function.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus StepFirst(ref MbFolder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, (Int16)Indexes.ByPrimaryIndex);
        }

        /// <summary>
        /// This method obtains the last record from the current MBRecord data object based on the Btrieve StepLast function.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus StepLast(ref MbFolder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, (Int16)Indexes.ByPrimaryIndex);
        }

        /// <summary>
        /// This method obtains the next record from the current MBRecord data object based on the Btrieve StepNext function.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus StepNext(ref MbFolder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, (Int16)Indexes.ByPrimaryIndex);
        }

        /// <summary>
        /// This method obtains the previous record from the current MBRecord data object based on the Btrieve StepPrevious function.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        public BtrStatus StepPrevious(ref MbFolder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, (Int16)Indexes.ByPrimaryIndex);
        }
        #endregion //Exists, Get (Equal, First, Greater, GreaterOrEqual, Last, Less, LessOrEqual, List, Next, Previous)
        #region Private Procedures

        private MbFolder GetRecordData()
        {
            MbFolder rdata = new MbFolder();
            rdata.RecordByteArray = _datFile.Record.ValueByteArray;
            return rdata;
        }
        #endregion //Private Procedures
        #region Main Get (Equal, First, Greater, GreaterOrEqual, Last, Less, LessOrEqual, Next, Previous) Procedure (ONLY 1 per file)

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MbFolder commonObject, Int16 keyNumber = 0)
        {
            // Key values travel to the file in the shared record buffer, so the caller's bytes are
            // loaded before every operation. That includes the Step operations, which do not use
            // them.
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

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

                // Step operations take no key number, so keyNumber is ignored here. The public
                // Step methods pass ByPrimaryIndex only to fill the parameter.
                case BtrOpCode.StepFirst:
                {
                    _btrStatus = _datFile.StepFirst();
                    break;
                }

                case BtrOpCode.StepLast:
                {
                    _btrStatus = _datFile.StepLast();
                    break;
                }

                case BtrOpCode.StepNext:
                {
                    _btrStatus = _datFile.StepNext();
                    break;
                }

                case BtrOpCode.StepPrevious:
                {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }

            // commonObject is replaced only on Ok. On not-found or an error it keeps the key
            // values it came in with, as the remarks on Get describe.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }

            return _btrStatus;
        }
        #endregion //Main Get (Equal, First, Greater, GreaterOrEqual, Last, Less, LessOrEqual, Next, Previous) Procedure (ONLY 1 per file)

        #region    Delete

        /// <summary>
        /// This method Deletes the data object passed in by searching for the first matching record and deleting the last record that was retrieved (typically the only record retrieved based on a unique secondary index).
        /// </summary>
        /// <param name="commonObject">The data object to be deleted.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>True if the record was found and deleted, False if it was not.</returns>
        public bool Delete(MbFolder commonObject, Int16 keyNumber = 0)
        {
            // DeleteLast removes the record that Exists just retrieved, so the two calls must stay
            // back to back. On a match, the caller's object also receives the stored record's
            // bytes, even though the parameter is not ref.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        #endregion //Delete
        #region    Insert

        /// <summary>
        /// This method Inserts the data object passed in into the Btrieve DAT file associated with this data source.
        /// </summary>
        /// <param name="commonObject">The data object to be inserted.</param>
        /// <remarks>The commonObject parameter will be assigned the new internal value of the ID/Identity field (if any);</remarks>
        /// <returns>Returns any BtrieveStatusCode.</returns>
        public BtrStatus Insert(ref MbFolder commonObject)
        {
            // The caller's bytes become the record to insert. Anything left in the buffer by an
            // earlier call is replaced.
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            _btrStatus = _datFile.InsertRecord();
            // On Ok the buffer is read back, so values the insert fills in, such as an identity
            // field, reach the caller. On failure the caller's object is left as it was.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }

            return _btrStatus;
        }
        #endregion //Insert
        #region    InsertOrUpdate

        /// <summary>
        /// This method is useful for insert or update Btrieve operations.  It is capable of 'Resurrecting' deleted records by determining the best course of action between Inserting and Updating records based on whether or not a record was found via the defined search key.  This method determines which would be perfect to achieve the desired action and can do it with one data access call.  This method does not support Relationships. 
        /// </summary>
        /// <param name="commonObject">The data object to use for the update or insert operation.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>True if the operation succeeded, False if it did not.</returns>
        public bool InsertOrUpdate(MbFolder commonObject, Int16 keyNumber = 0)
        {
            //Should it come in as a ByRef, the Call to update could inadvertantly fail by making it
            //   appear to the invoking code that the file hasn't changed since last read.
            //   what would happen is the current call would obtain the file using the commonObject passed
            //   in and then after it is retrieved, the commonObject would be updated by this method
            //   before call returns.  The subsequent update call would then 'fail' because the version
            //   number would be the same on both sides of the call.

            MbFolder interalObject = new MbFolder();
            interalObject.tRecBuffer = commonObject.tRecBuffer;


            // Update relies on the position Exists leaves on the found record, so nothing may
            // touch the file between the two calls. When a record is found, the caller's
            // commonObject has its record bytes replaced by the stored record.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref interalObject) == BtrStatus.Ok;
            }
            else
                return Insert(ref interalObject) == BtrStatus.Ok;
        }
        #endregion

        #region    Save (With SaveAndLock Multiple and Single)

        /// <summary>
        /// This method locks a record in the multiple file context.  This method allows for Re-Attempts to Save records that are locked by invoking the Save procecedure then a LockMultiRecord method call if the record was locked.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        /// <remarks>This function is reccommended when attempting to save and/or lock a record on a resource where the application will want to re-try a certain number of times.</remarks>
        public BtrStatus SaveAndLockMulti(MbFolder commonObject, Int16 keyNumber = 0)
        {
            // This passes through to Save, so the same rules apply: the previous call's status
            // picks update or insert, and the multi-record lock is taken only on the insert path.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateMultiLock);
        }

        /// <summary>
        /// This method locks a record in the single file context.  This method allows for Re-Attempts to Save records that are locked by invoking the Save procecedure then a LockSingleRecord method call if the record was locked.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        /// <remarks>This function is reccommended when attempting to save and/or lock a record on a resource where the application will want to re-try a certain number of times.</remarks>
        public BtrStatus SaveAndLockSingle(MbFolder commonObject, Int16 keyNumber = 0)
        {
            // Same as SaveAndLockMulti, but takes the single-record lock after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateSingleLock);
        }

        #endregion // Save (With SaveAndLockMulti and Single)
        #region    Update

        /// <summary>
        /// This method Updates the data object passed in into the Btrieve DAT file associated with this data source.
        /// </summary>
        /// <param name="commonObject">The data object associated with the data to use in the update.</param>
        /// <returns>Returns any BtrieveStatusCode.</returns>
        public BtrStatus Update(ref MbFolder commonObject)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            // The update is applied to the record the file is currently positioned on, so a get
            // for the same record should come first. On Ok the caller's object gets the written
            // bytes back.
            _btrStatus = _datFile.UpdateRecord((Int16)Indexes.All);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }

            return _btrStatus;
        }
        #endregion //Update
        #region  Save (With SaveAndLock Multiple and Single)

        /// <summary>
        /// This method saves a record to the datfile specified.  This method allows for Re-Attempts to Save records that are locked by invoking the Save procecedure then a LockSingleRecord method call if the record was locked.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>Returns any BtrieveStatusCode and will provide Debug messages with some information.</returns>
        /// <remarks>This function is reccommended when attempting to save and/or lock a record on a resource where the application will want to re-try a certain number of times.</remarks>

        private BtrStatus Save(MbFolder commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            //Do not allow any odd lockTypes to be passed in.//
            if ((int)lockType != (-1) && (int)lockType != (int)BtrOpCode.InsertOrUpdateSingleLock && (int)lockType != (int)BtrOpCode.InsertOrUpdateMultiLock)
            {
                // Only -1 (no lock) and the two InsertOrUpdate lock codes are accepted. Since -1
                // is the default, Save called without a lock type saves without taking a lock.
                throw new ArgumentOutOfRangeException("lockType");
            }

            //Sets the datafile's one set of raw data to the data object's raw data.//
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            // Update or insert is chosen from the status left by the previous operation on this
            // instance, not from a search done here. The lookup (for example GetEqual) has to run
            // right before Save; otherwise an Ok left over from an unrelated call sends the record
            // to UpdateRecord.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord((Int16)Indexes.All);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is taken only after a successful insert; the update branch never
                    // locks. The lock call overwrites _btrStatus, so the status returned is the
                    // lock's result, not the insert's. A record held elsewhere throws
                    // RecordLockedException out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateSingleLock:
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }

                        case BtrOpCode.InsertOrUpdateMultiLock:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                    }
                }
            }

            return _btrStatus;
        }
        #endregion // Save (With SaveAndLockMulti and Single)
        #region    LockRecords
        /// <summary>
        /// This method locks an already existing record based upon specified search criteria.
        /// </summary>
        /// <param name="commonObject">A data object containing key values used to retrieve data based on some search criteria.</param>
        /// <param name="keyNumber">The Index number used to perform the Get Operation.</param>
        /// <returns>True if the lock succeeded, False if it did not.</returns>
        public bool LockMultiRecord(ref MbFolder commonObject, Int16 keyNumber)
        {

            //Sets the datafile's one set of raw data to the data object's raw data.//
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            // The status is also stored in _btrStatus, so a following Save sees the lock result.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // A record held by another user raises RecordLockedException instead of returning
            // false. False covers only the other non-Ok statuses, such as a key that was not
            // found.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        public bool LockSingleRecord(ref MbFolder commonObject, Int16 keyNumber)
        {

            //Sets the datafile's one set of raw data to the data object's raw data.//
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            // Same rules as LockMultiRecord: the status is kept in _btrStatus, and a record held
            // elsewhere throws instead of returning false.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }
        #endregion //LockRecords
    }
}
