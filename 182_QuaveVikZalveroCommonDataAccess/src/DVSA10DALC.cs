#region Directives

using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Implements the DALC for table: DVSA10.
    /// </summary>
    public class DVSA10DALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// No parameter Default Constructor.
        /// </summary>
        public DVSA10DALC()
        {
        }

        /// <summary>
        /// Default Constructor requiring the name of the file.
        /// </summary>
        /// <param name="datFileName">Name and absolute path of file to be used for data access.</param>
        /// <param name="userId">UserId to be stored in the Timestamp field of the Dat file (if enableTimestamp true)</param>
        /// <param name="enableTimestamp">Enables updating of Timestamp field in Dat.  Can be overridden in Updates.</param>
        /// <param name="accessMode">Access mode to open file (btrCommon.BtrFileMode.AccelReadWrite used BY DEFAULT)</param>
        /// <param name="cacheTimeout">Cache timeout delay in millisecond. -1 uses the server defult. (-1 by default)</param>
        /// <param name="systemId">Value to indicate requesting workstationId or system Id. Made for Timestamp updating</param>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        public DVSA10DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.AccelReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName: datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);
            // Opening failures are turned into exceptions, so a constructed instance always has an
            // open file. FileInputOutputError is reported as a missing file, and every other
            // status becomes an IOException carrying the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileInputOutputError:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion Constructors

        #region DALC Read Methods

        /// <summary>
        /// Method opens the dat file.
        /// </summary>
        /// <param name="datFileName">Name and absolute path of file to be used for data access.</param>
        /// <param name="accessMode">Access mode to open file (btrCommon.BtrFileMode.AccelReadWrite used BY DEFAULT)</param>
        /// <param name="cacheTimeout">Cache timeout delay in millisecond. -1 uses the server defult. (-1 by default)</param>
        /// <param name="enableTimestamp">Enables updating of Timestamp field in Dat.  Can be overridden in Updates.</param>
        /// <param name="userId">UserId to be stored in the Timestamp field of the Dat file (if enableTimestamp true)</param>
        /// <param name="systemId">Value to indicate requesting workstationId or system Id. Made for Timestamp updating</param>
        /// <returns>BtrStatus.Success if completed successfully.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.AccelReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // This overload only fixes the eight field-size arguments for this table's record
            // layout, with fields 04 and 08 passed as -1. Every other argument passes straight
            // through to the base OpenFile.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 185, 193, 197, -1, 204, 212, 216, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Method determines if a DVSA10 exists in the database.
        /// </summary>
        /// <returns>true if it exists, false if it doesn't.</returns>
        /// <remarks>
        /// This is a wrapper for the Get method with little extra error handling.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public bool Exists(ref DVSA10 commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name. Because commonObject is passed by ref, a miss
            // clears the caller's object and a hit fills it with the stored record.
            return Get(commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Method retrieves a specific DVSA10 from the database.  Primary Key(keyNumber=0) is used by default.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate a record in the database.
        /// <para>For keyNumber=0: Implemented Method requires: DVSAVictimID</para>
        /// <para>For keyNumber=1: Implemented Method requires: DVSANumber</para>
        /// <para>For keyNumber=2: Implemented Method requires: DVSANumber, SSN</para>
        /// </param>
        /// <param name="keyNumber">KeyNumber to use when retrieving specified DVSA10.</param>
        /// <returns>true if GetEqual succeeds.</returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public bool Get(ref DVSA10 commonObject, short keyNumber = 0)
        {
            // Every status other than Success gives false, so "not found" and a read error look
            // the same to the caller.
            if (GetEqual(commonObject: ref commonObject, keyNumber: keyNumber) == BtrStatus.Success) return true;
            else return false;
        }

        /// <summary>
        /// Method retrieves a specific DVSA10 from the database.  Primary Key(keyNumber=0) is used by default.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate a record in the database.
        /// <para>For keyNumber=0: Implemented Method requires: DVSAVictimID</para>
        /// <para>For keyNumber=1: Implemented Method requires: DVSANumber</para>
        /// <para>For keyNumber=2: Implemented Method requires: DVSANumber, SSN</para>
        /// </param>
        /// <param name="keyNumber">KeyNumber to use when retrieving specified DVSA10.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus GetEqual(ref DVSA10 commonObject, short keyNumber = 0)
        {
            // All Get operations share one helper, so they all fill or clear commonObject the same
            // way.
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Method retrieves the first DVSA10 from the database.
        /// </summary>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus GetFirst(ref DVSA10 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetFirst, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Method retrieves the DVSA10 with a key &gt; specified key from the database.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate a record in the database.
        /// <para>For keyNumber=0: Implemented Method requires: DVSAVictimID</para>
        /// <para>For keyNumber=1: Implemented Method requires: DVSANumber</para>
        /// <para>For keyNumber=2: Implemented Method requires: DVSANumber, SSN</para>
        /// </param>
        /// <param name="keyNumber">KeyNumber to use when retrieving specified DVSA10.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus GetGreater(ref DVSA10 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreater, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Method retrieves the DVSA10 with a key &gt;= specified key from the database.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate a record in the database.
        /// <para>For keyNumber=0: Implemented Method requires: DVSAVictimID</para>
        /// <para>For keyNumber=1: Implemented Method requires: DVSANumber</para>
        /// <para>For keyNumber=2: Implemented Method requires: DVSANumber, SSN</para>
        /// </param>
        /// <param name="keyNumber">KeyNumber to use when retrieving specified DVSA10.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus GetGreaterOrEqual(ref DVSA10 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreaterOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Method retrieves the Last DVSA10 from the database.
        /// </summary>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus GetLast(ref DVSA10 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLast, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Method retrieves the DVSA10 with a key &lt; specified key from the database.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate a record in the database.
        /// <para>For keyNumber=0: Implemented Method requires: DVSAVictimID</para>
        /// <para>For keyNumber=1: Implemented Method requires: DVSANumber</para>
        /// <para>For keyNumber=2: Implemented Method requires: DVSANumber, SSN</para>
        /// </param>
        /// <param name="keyNumber">KeyNumber to use when retrieving specified DVSA10.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus GetLess(ref DVSA10 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLess, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Method retrieves the DVSA10 with a key &lt;= specified key from the database.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate a record in the database.
        /// <para>For keyNumber=0: Implemented Method requires: DVSAVictimID</para>
        /// <para>For keyNumber=1: Implemented Method requires: DVSANumber</para>
        /// <para>For keyNumber=2: Implemented Method requires: DVSANumber, SSN</para>
        /// </param>
        /// <param name="keyNumber">KeyNumber to use when retrieving specified DVSA10.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus GetLessOrEqual(ref DVSA10 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLessOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// <para><b>NOTE:This method loads the complete file.  Use search criteria when
        /// applicable to reduce memory footpring and needed processing.</b></para>
        /// Retrieves list of DVSA10 records that meet the provided criteria.<br />
        /// <br />
        /// For keyNumber=0:<br />
        ///   Implemented Method requires DVSAVictimID<br />
        /// For keyNumber=1:<br />
        ///   Implemented Method requires DVSANumber<br />
        /// For keyNumber=2:<br />
        ///   Implemented Method requires DVSANumber, SSN<br />
        /// <br />
        /// For keyNumber=-1 all DVSA10 records will be loaded from the database.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database.</param>
        /// <param name="keyNumber">Key to be used when determining DVSA10 records to load.</param>
        /// <returns>List&lt;DVSA10&gt;</returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside -1 and batValidKeyRange</exception>
        public List<DVSA10> GetList(DVSA10 commonObject, short keyNumber)
        {
            // Only values below -1 are rejected here. A keyNumber above 2 reaches the default case
            // and throws ArgumentException, but only when the positioning read succeeds. On an
            // empty file or a failed read, an empty list is returned instead.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<DVSA10> lTempList = new List<DVSA10>();
            bool blnMatches = true;

            // Key -1 walks the whole file in key-0 order from the first record. commonObject is
            // never read on this path, so it may be null.
            if (keyNumber == -1) _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // The search values are loaded into the record buffer so GetGreaterOrEqual
                // positions on the first record whose key is equal to or above them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Records come back in key order, so all matches sit together. The loop ends at the
            // first record that no longer matches, or at any non-success status such as the end of
            // the file.
            while (_btrStatus == BtrStatus.Success && blnMatches)
            {
                // This object is only used to read the current record's fields for the comparison
                // below.
                using (DVSA10 tempDVSA10 = new DVSA10())
                {
                    tempDVSA10.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            lTempList.Add(GetRecordData());
                            break;

                        case 0:
                            // Matching is trimmed and case-insensitive. For example, a stored
                            // "ab12  " matches a search value of "AB12".
                            if (tempDVSA10.DVSAVictimID.Trim().ToUpper() == commonObject.DVSAVictimID.Trim().ToUpper())
                            {
                                lTempList.Add(GetRecordData());
                            }
                            else blnMatches = false;
                            break;

                        case 1:
                            if (tempDVSA10.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                lTempList.Add(GetRecordData());
                            }
                            else blnMatches = false;
                            break;

                        case 2:
                            if (tempDVSA10.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                // A blank or whitespace-only SSN in the search object matches
                                // every record with the same DVSANumber. Otherwise the first SSN
                                // that differs ends the list, even if later records share the
                                // DVSANumber.
                                if ((tempDVSA10.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper()) || string.IsNullOrEmpty(commonObject.SSN.Trim()))
                                {
                                    lTempList.Add(GetRecordData());
                                }
                                else blnMatches = false;
                            }
                            else blnMatches = false;
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The file advances on the same key that positioned it; key -1 uses key 0, as the
                // first read did. Reading in a different key order would break the
                // contiguous-match rule above.
                if (keyNumber == -1) _btrStatus = _datFile.GetNext(0);
                else _btrStatus = _datFile.GetNext(keyNumber);
            }
            // The list is empty when the file is empty, the first read fails or the first record
            // does not match.
            return lTempList;
        }

        /// <summary>
        /// Method retrieves the DVSA10 record that follows the one specified by 
        /// commonObject in the keyNumber key order.
        /// </summary>
        /// <param name="commonObject">Current DVSA10 record (ByRef).
        /// <para>This object will be overwritten with the contents of
        /// the next retrieved record.</para></param>
        /// <param name="keyNumber">Key to use when determining next DVSA10 record to load.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus GetNext(ref DVSA10 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetNext, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Method retrieves the DVSA10 record that preceeds the one specified by 
        /// commonObject in the keyNumber key order.
        /// </summary>
        /// <param name="commonObject">Current DVSA10 record (ByRef).
        /// <para>This object will be overwritten with the contents of
        /// the next retrieved record.</para></param>
        /// <param name="keyNumber">Key to use when determining next DVSA10 record to load.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus GetPrevious(ref DVSA10 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetPrevious, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Method retrieves the DVSA10 last set as the bookmark.  Uses the settings
        /// from the previous Get operation.  Bookmarking must also be turned ON
        /// from the _BaseDALC class.
        /// </summary>
        /// <param name="commonObject">A bookmarked DVSA10 to be filled.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <remarks>
        /// If the bookmark doesn't exist a BtrStatus.ClientKeyBufferTooShort
        /// will be returned.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        public BtrStatus GoToBookMark(ref DVSA10 commonObject)
        {
            // Without a bookmark, ClientKeyBufferTooShort is returned as the "no bookmark" signal.
            // In that case commonObject is left untouched rather than cleared.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back by the stored position and the key that was active when
                // the bookmark was set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else commonObject.tClearRec();
            }
            else _btrStatus = BtrStatus.ClientKeyBufferTooShort;

            return _btrStatus;
        }

        /// <summary>
        /// Method retrieves the first DVSA10 from the database and moves the current position
        /// to that record.
        /// </summary>
        /// <param name="commonObject">A reference to the object to be filled.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        public BtrStatus StepFirst(ref DVSA10 commonObject)
        {
            // Step operations ignore the key. The 0 only fills the parameter, since the step calls
            // below take no key.
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepFirst, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Method retrieves the last DVSA10 from the database and moves the current position
        /// to that record.  Use for StepPrevious calls.
        /// </summary>
        /// <param name="commonObject">A reference to the object to be filled.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        public BtrStatus StepLast(ref DVSA10 commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepLast, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Method retrieves the DVSA10 after the current position and uses that
        /// record to fill the reference record.
        /// </summary>
        /// <param name="commonObject">A reference to the object to be filled.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        public BtrStatus StepNext(ref DVSA10 commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepNext, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Method retrieves the DVSA10 before the current position and uses that
        /// record to fill the reference record.
        /// </summary>
        /// <param name="commonObject">A reference to the object to be filled.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        public BtrStatus StepPrevious(ref DVSA10 commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepPrevious, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Method refreshes all properties in a DVSA10.
        /// </summary>
        /// <returns>DVSA10.</returns>
        private DVSA10 GetRecordData()
        {
            // The new object takes a copy of the current record buffer, so it reflects the record
            // at the file's current position.
            DVSA10 tempDVSA10 = new DVSA10();
            tempDVSA10.tRecBuffer = _datFile.Record.ValueRaw;
            return tempDVSA10;
        }

        /// <summary>
        /// Method retrieves a specific DVSA10 according to the provided BtrOpCode.
        /// </summary>
        /// <param name="operation">Any defined BtrOpCode.</param>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database.</param>
        /// <param name="keyNumber">Key to be used when retrieving DVSA10.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA10 commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so the Equal, Greater and Less operations search
            // on its key fields. Next and Previous also start from this buffer.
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
            // On any failure the caller's object is cleared, so a failed lookup never leaves old
            // values or search keys in it. Callers that want to retry must keep their own copy of
            // the key fields.
            if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else commonObject.tClearRec();
            return _btrStatus;
        }

        #endregion DALC Read Methods

        #region DALC Write Methods

        /// <summary>
        /// Method deletes the specified DVSA10 from the database.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database.
        /// <para>For keyNumber=0: Implemented Method requires: DVSAVictimID</para>
        /// <para>For keyNumber=1: Implemented Method requires: DVSANumber</para>
        /// <para>For keyNumber=2: Implemented Method requires: DVSANumber, SSN</para>
        /// </param>
        /// <param name="keyNumber">Key to be used when retrieving DVSA10.</param>
        /// <returns>true if delete succeeds.</returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public bool Delete(DVSA10 commonObject, short keyNumber = 0)
        {
            // Exists runs GetEqual first, so the delete follows a read that has positioned on the
            // matching record. If no record matches, nothing is deleted and false comes back
            // without any delete call.
            if (Exists(commonObject: ref commonObject, keyNumber: keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Method inserts commonObject into the database if it doesn't already exist.
        /// This method uses the global recordLock behavior.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database.
        ///  <para>For keyNumber 0: Implemented Method requires: DVSAVictimID</para></param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        public BtrStatus Insert(ref DVSA10 commonObject)
        {
            // The caller's buffer is written as is. On success it is refreshed from the record
            // buffer after the insert. On failure the object keeps its values and is not cleared,
            // unlike the read methods.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Method verifies the DVSA10 existence in the database and determines whether it is an
        /// insert or an update. It returns a true or false depending on the success or failure.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database.</param>
        /// <param name="keyNumber">Key to be used when retrieving DVSA10.</param>
        /// <returns>true/false if the method was successful</returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public bool InsertOrUpdate(DVSA10 commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject. On a hit it holds the stored record, and on a miss
            // it is cleared. The copy keeps the caller's new values so they are what gets written.
            DVSA10 tempDVSA10 = new DVSA10();
            tempDVSA10.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(commonObject: ref commonObject, keyNumber: keyNumber))
            {
                // Update runs straight after the successful GetEqual inside Exists, so it acts on
                // the record that read just positioned on.
                if (Update(commonObject: ref tempDVSA10) == BtrStatus.Success) return true;
                else return false;
            }
            else
            {
                if (Insert(commonObject: ref tempDVSA10) == BtrStatus.Success) return true;
                else return false;
            }
        }

        /// <summary>
        /// Method saves (insert or update)the specified DVSA10 to the database.
        /// It locks a multi record lock regardless the "insert" or "update".
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database.
        ///  <para>For keyNumber 0: Implemented Method requires: DVSAVictimID</para></param>
        /// <param name="keyNumber">Key to be used when saving DVSA10.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <remarks>
        /// to prevent multiple users to trying to save at the same time. This will
        /// be used by web edits.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus SaveAndLockMulti(DVSA10 commonObject, short keyNumber = 0)
        {
            // Save uses a multi-record lock after an insert. Here several users may save at once,
            // so the lock must not block other locks this session holds.
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.GetEqualLockMulti);
        }

        /// <summary>
        /// Method verifies DVSA10 existence and updates the record if exists
        /// in the database, otherwise the method will insert. It locks a single
        /// record lock regardless the "insert" or "update".
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database.
        ///  <para>For keyNumber 0: Implemented Method requires: DVSAVictimID</para></param>
        /// <param name="keyNumber">Key to be used when saving DVSA10.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <remarks>
        /// This method is being used for workstation-edits where the UI
        /// locks the record for editing by a user. So we already have exclusive access.
        /// Mostly used for update. It is all right to use the single record lock.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public BtrStatus SaveAndLockSingle(DVSA10 commonObject, short keyNumber = 0)
        {
            // Save uses a single-record lock after an insert. The calling UI already holds the
            // record for editing, so a single lock is enough.
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.GetEqualLock);
        }

        /// <summary>
        /// Method updates the DVSA10 if it exists.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database.
        ///  <para>For keyNumber 0: Implemented Method requires: DVSAVictimID</para></param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        public BtrStatus Update(ref DVSA10 commonObject)
        {
            // The record buffer is replaced with the caller's values just before the update. The
            // positioning read must already have been done, as the update itself does not search.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(); // Explicit Update as object has been retrieved
            // On failure the caller's object keeps its values, so it can be saved again without
            // rebuilding it.
            if (_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Main method for saving (inserting and updating) records into the database.
        /// </summary>
        /// <param name="commonObject">DVSA10 object to be saved to the database</param>
        /// <param name="keyNumber">Key to be used when retrieving DVSA10.</param>
        /// <param name="lockType">Enum value to determine what type of locking should be done between reads and
        /// updates.  Only GetEqualLockMulti and GetEqualLock are allowed to use this functionality.
        /// Values of GetEqual will throw an error</param>
        /// <returns><see cref="BtrStatus"/></returns>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        /// <exception cref="ArgumentOutOfRangeException">If the <code>lockType</code> paramater is not one of the 
        /// two specified appropriate types.
        /// </exception>
        private BtrStatus Save(DVSA10 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Undefined is accepted alongside the two lock codes. Any other code, including
            // GetEqual, throws before the record buffer is touched.
            if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.GetEqualLock
                && lockType != BtrOpCode.GetEqualLockMulti) throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save does not read the record itself. It picks update or insert from the status left
            // by the last operation on this instance. Callers must run a read of the same record,
            // such as Get or Exists, just before; after a failed or missing read, Save takes the
            // insert path.
            if (_btrStatus == BtrStatus.Success) _btrStatus = _datFile.UpdateRecord();
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is only taken after a successful insert. The update path takes no
                    // lock here, and Undefined skips locking after an insert too.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualLock:
                            LockSingleRecord(commonObject: ref commonObject, keyNumber: keyNumber);
                            break;

                        case BtrOpCode.GetEqualLockMulti:
                            LockMultiRecord(commonObject: ref commonObject, keyNumber: keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Method retrieves the specified DVSA10 from the database
        /// and places a multi-record lock on the retrieved.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database to be locked.
        /// <para>For keyNumber=0: Implemented Method requires: DVSAVictimID</para>
        /// <para>For keyNumber=1: Implemented Method requires: DVSANumber</para>
        /// <para>For keyNumber=2: Implemented Method requires: DVSANumber, SSN</para>
        /// </param>
        /// <param name="keyNumber">Key to be used when retrieving DVSA10 to be locked.</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public bool LockMultiRecord(ref DVSA10 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so commonObject reflects the file's
            // record buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // When the base reports the record was locked, this throws RecordLockedException
            // instead of returning false. Any other failure still returns false.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            else { return (_btrStatus == BtrStatus.Success); }
        }

        /// <summary>
        /// Method retrieves the specified DVSA10 from the database
        /// and places a single-record lock on the retrieved.
        /// </summary>
        /// <param name="commonObject">An instance of the DVSA10 class to be used to locate
        /// a record in the database to be locked.
        /// <para>For keyNumber=0: Implemented Method requires: DVSAVictimID</para>
        /// <para>For keyNumber=1: Implemented Method requires: DVSANumber</para>
        /// <para>For keyNumber=2: Implemented Method requires: DVSANumber, SSN</para>
        /// </param>
        /// <param name="keyNumber">Key to be used when retrieving DVSA10 to be locked.</param>
        /// <returns>true if successful, false otherwise.</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        /// <exception cref="System.ArgumentNullException">commonObject can't be null reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber not inside batValidKeyRange</exception>
        public bool LockSingleRecord(ref DVSA10 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As with the multi-record lock, the buffer is copied back before the status is
            // checked.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record locked elsewhere throws RecordLockedException rather than returning false.
            // Other failures return false.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            else { return (_btrStatus == BtrStatus.Success); }
        }

        #endregion DALC Write Methods
    }
}
