using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class handles all data access operations for the BTRIEVE database file 'Fira.Dat'.
    /// </summary>
    public class FighterDALC : _BaseDALC
    {
        /// <summary>
        /// Constructor for the FighterDALC, associated with the 'Fira.Dat'
        /// </summary>
        public FighterDALC()
        {
        }

        /// <summary>
        /// Constructor for the FighterDALC, associated with the 'Fira.Dat'
        /// </summary>
        /// <param name="datFileName">The file name of the .DAT file to access</param>
        /// <param name="userId">(Optional) The UserId audit value</param>
        /// <param name="enableTimestamp">(Optional) Indicates whether timestamp is enabled for the .DAT file</param>
        /// <param name="accessMode">(Optional) The file access mode used to open the file</param>
        /// <param name="cacheTimeout">(Optional) The cache timeout for the target file</param>
        /// <param name="systemId">(Optional) The SystemId audit value</param>
        /// <exception cref="IOException">Thrown under various conditions, see details</exception>
        public FighterDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its status in _btrStatus, which the check below reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus == BtrStatus.Ok) return;

            switch (_btrStatus)
            {
                // A missing file gets its own exception type carrying the file name. Every other
                // non-Ok status becomes a general IOException whose message includes the status.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }


        /// <summary>
        /// This method is used to open up the .DAT file named in the constructor of the class. 
        /// </summary>
        /// <param name="datFileName">The name of the .DAT file to access</param>
        /// <param name="accessMode">(Optional) The file access mode used to open the file</param>
        /// <param name="cacheTimeout">(Optional) The amount of time(in seconds) before cached data becomes stale and synched with its original source</param>
        /// <param name="enableTimestamp">(Optional) Indicates whether timestamp is enabled for the .DAT file</param>
        /// <param name="userId">(Optional) The UserId audit value</param>
        /// <param name="systemId">(Optional) The SystemId audit value</param>
        /// <returns>_btrStatus - The btrieve OpenFile status</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight -1 values fill the base overload's remaining parameters. The status is
            // both returned and kept in _btrStatus, which Save reads later.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1,
                                  -1);
            return _btrStatus;
        }

        #region Read Operation Methods 

        /// <summary>
        /// This method checks the target file to see if the record exists
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>Bool value indicating whether the record exists based on the search keys provided in the COM object</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public bool Exists(ref Fighter commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name and has the same side effect of filling or clearing
            // commonObject.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the record it finds in this table, based on search keys already supplied in the object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>Bool value indicating whether the record exists based on the search keys provided in the COM object</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public bool Get(ref Fighter commonObject, short keyNumber = 0)
        {
            // Only Ok counts as found; every other status gives false, whether it reports a
            // missing record or an error.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the first matching record it finds in this table, based on exact equality to the provided search key, in the object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GetEqual(ref Fighter commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the first matching record it finds in this table, based on filter criteria in the object passed in, at the provided key number
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GetFirst(ref Fighter commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the first matching record it finds in this table, based on being greater than the search key passed in, in the object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GetGreater(ref Fighter commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the first matching record it finds in this table, based on being greater than or equal to the search key passed in, in the object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GetGreaterOrEqual(ref Fighter commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the first matching record it finds in this table, based on filter criteria in the object passed in, at the provided key number
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GetLast(ref Fighter commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the first matching record it finds in this table, based on being less than the search key passed in, in the object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GetLess(ref Fighter commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the first matching record it finds in this table, based on being less than or equal to the search key passed in, in the object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GetLessOrEqual(ref Fighter commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method performs a multiple record fetch, based on the keynumber provided
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">the key number to use for the operation</param>
        /// <returns>List of objects indicating all records found that match the filter criteria</returns>
        public List<Fighter> GetList(Fighter commonObject, short keyNumber)
        {
            // The accepted values are -1 for an unfiltered scan and 0 for the filtered scan. Any
            // other positive value passes this check and is rejected inside the loop.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            bool blnValid = true;
            List<Fighter> returnList = new List<Fighter>();

            // Key -1 walks the whole file from GetFirst with no key, so commonObject is never read
            // and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

            }

            // A break inside the switch leaves only the switch. Setting blnValid to false ends the
            // loop only after the GetNext below has run, so after a stop the file position is one
            // record past the first non-matching record.
            while (_btrStatus == BtrStatus.Ok && blnValid)
            {
                using (Fighter tempCommonObject = new Fighter())
                {

                    // This copy is used only to compare fields against the filter; the items added
                    // to the list come from GetRecordData.
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        // Key 0 returns the contiguous run of records starting at the search key,
                        // compared trimmed and case-insensitively. The first record whose
                        // IncidentNum differs stops the scan rather than being skipped. A blank
                        // ExposureNum or Seq in the filter matches any value. For example,
                        // IncidentNum "A1" with blank ExposureNum and Seq returns every record
                        // read before the first one with another incident number.
                        case 0:
                            if (tempCommonObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper())
                            {
                                blnValid = false;
                                break;
                            }

                            if (tempCommonObject.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper() 
                                && !String.IsNullOrEmpty(commonObject.ExposureNum.Trim()))
                            {
                                blnValid = false;
                                break;
                            }

                            if (tempCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                blnValid = false;
                                break;
                            }

                            returnList.Add(GetRecordData());
                            break;
                        // A key number above 0 reaches this point only after the start read
                        // succeeds. If that read finds nothing, the loop never runs and an empty
                        // list is returned with no exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }

                    if (keyNumber == -1)
                    {
                        // Without a key number the scan continues in the same order GetFirst
                        // started; with one it follows the key used for the start read.
                        _btrStatus = _datFile.GetNext();
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the next matching record it finds in this table, based on current record position and the provided key number passed in, in the object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GetNext(ref Fighter commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the last matching record it finds in this table, based on current record position and the provided key number passed in, in the object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GetPrevious(ref Fighter commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method attempts to fill in all fields of the object passed in, for the record that the bookmark is currently pointing at, without disturbing the current position in the data file.
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public BtrStatus GoToBookMark(ref Fighter commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark's own key is used, not a caller-supplied one; on failure the object
                // is cleared, as with the keyed reads.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            else
            {
                // When no bookmark is set, commonObject is returned untouched rather than cleared,
                // so a caller must check the status before using its fields.
                _btrStatus = BtrStatus.NoBookmarkSet;
                return _btrStatus;
            }
        }

        /// <summary>
        /// This method performs a 'GetFirst' call to Btrieve, without moving the current position in the data.   Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values
        /// </summary>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        public BtrStatus StepFirst(ref Fighter commonObject)
        {
            // The Step methods take no key number; the default 0 is passed, and the Move cases do
            // not use it.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstMove, ref commonObject);
        }

        /// <summary>
        /// This method performs a 'GetLast' call to Btrieve, without moving the current position in the data.   Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values
        /// </summary>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        public BtrStatus StepLast(ref Fighter commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLastMove, ref commonObject);
        }

        /// <summary>
        /// This method performs a 'GetNext' call to Btrieve, without moving the current position in the data.   Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values
        /// </summary>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        public BtrStatus StepNext(ref Fighter commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextMove, ref commonObject);
        }

        /// <summary>
        /// This method performs a 'GetPrevious' call to Btrieve, without moving the current position in the data.   Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values
        /// </summary>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        public BtrStatus StepPrevious(ref Fighter commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousMove, ref commonObject);
        }

        #region Private Helper methods

        private Fighter GetRecordData()
        {
            Fighter returnObject = new Fighter();
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;
            return returnObject;
        }

        /// <summary>
        /// This is a helper method, used in multiple places.   Centralizes all knowledge to perform btrieve Get Operations, so validation can be done up at a higher level
        /// </summary>
        /// <param name="operation">the type of integer operation to perform</param>
        /// <param name="commonObject">the transport object to fill in with data</param>
        /// <param name="keyNumber">the key number to use</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Fighter commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that its key fields act as the search key for
            // the keyed operations. The Move cases ignore keyNumber.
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
                case BtrOpCode.GetFirstMove:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.GetLastMove:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.GetNextMove:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.GetPreviousMove:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // Every operation listed above ends here, so a caller always receives either the full
            // record or cleared fields, never a partial mix.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();  // clear out the record, so consumer doesn't mistakenly use fields when there isn't a valid record in the Common object

            return _btrStatus;
        }

        #endregion
        #endregion

        #region Insert,Update,Delete Methods

        /// <summary>
        /// This method deletes the record based on the key fields already entered in the Common Object
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">(Optional) The key number</param>
        /// <returns>Bool value indicating the success of the delete operation</returns>
        /// <remarks>Returned object will either be fully populated with data at the end of this operation, or all fields will be cleared out as default empty values</remarks>
        public bool Delete(Fighter commonObject, short keyNumber = 0)
        {
            bool retVal = false;

            // Exists reads the matching record so that DeleteLast removes that same record. The
            // read also overwrites commonObject with the stored values, or clears it.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                    return true;
            }

            // Reached when no record matches or the delete status is not Ok. The status stays in
            // _btrStatus for the caller to inspect.
            return retVal;
        }

        /// <summary>
        /// This method inserts a new record into the table, based off the data in the Common Object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the data to be inserted</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        public BtrStatus Insert(ref Fighter commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            
            // On failure the object is left as passed, unlike the reads, which clear it.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            return _btrStatus;
        }

        /// <summary>
        /// This method inserts a new record, or updates it if it exists already, based off the data in the Common Object passed in
        /// </summary>
        /// <param name="commonObject">the caller passes in the data to be inserted</param>
        /// <param name="keyNumber">the key number</param>
        /// <returns>Boolean - the caller passes in the data to be inserted</returns>
        public bool InsertOrUpdate(Fighter commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it when none is found. The copy keeps the caller's data to
            // be written.
            Fighter tempCommonObject = new Fighter();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // Exists also positions the file on the found record, which is the record Update then
            // rewrites. Afterwards the caller's object holds either the stored values or cleared
            // fields, never the values just written.
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref tempCommonObject) == BtrStatus.Ok);
            else
                return (Insert(ref tempCommonObject) == BtrStatus.Ok);
        }

        /// <summary>
        ///  This method stores the passed in commonObject by either updating an existing record or inserting a new one. 
        ///   This method also places a single or multi-user record lock based on the last read performed by the passed in COM object
        /// </summary>
        /// <param name="commonObject">the caller passes in the data to be inserted</param>
        /// <param name="keyNumber">the key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        public BtrStatus SaveAndLockMulti(Fighter commonObject, short keyNumber = 0)
        {
            // This op code only selects the lock kind inside Save; it is not sent to the file as
            // an operation.
            return Save(commonObject, keyNumber, BtrOpCode.UpdatekeyMultiLen);
        }

        /// <summary>
        ///  This method stores the passed in commonObject by either updating an existing record or inserting a new one. 
        ///   This method also places a single or multi-user record lock based on the last read performed by the passed in COM object
        /// </summary>
        /// <param name="commonObject">the caller passes in the data to be inserted</param>
        /// <param name="keyNumber">the key number</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        public BtrStatus SaveAndLockSingle(Fighter commonObject, short keyNumber = 0)
        {
            // As with SaveAndLockMulti, this code only chooses the single-record lock in Save.
            return Save(commonObject, keyNumber, BtrOpCode.UpdatekeySingleLen);
        }

        /// <summary>
        /// This method updates data for the record that is currently the last one read.
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <returns>BtrStatus Value indicating the outcome of the Btrieve Operation that was performed.</returns>
        /// <remarks>This method must be called by itself - Compound statements are not supported</remarks>
        public BtrStatus Update(ref Fighter commonObject)
        {
            // Update rewrites the record at the current position, that is the last one read or
            // locked. Any other file operation between that read and this call changes which
            // record is rewritten.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            //if Btrieve operation ok, then update common object with the data
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;


            return _btrStatus;
        }

        /// <summary>
        /// A lockType of -1 means store without locking. Only the two UpdatekeyLen codes select a
        /// lock, and any other value is rejected before the file is touched.
        /// </summary>
        private BtrStatus Save(Fighter commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (((int)lockType != -1) && ((int)lockType != (int)BtrOpCode.UpdatekeySingleLen) && ((int)lockType != (int)BtrOpCode.UpdatekeyMultiLen))
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The branch depends on the status left by whatever operation last ran on this
            // instance, not on a fresh lookup. A successful read of the target record just before
            // this call leads to an update of that record. Any non-Ok status, including a failed
            // read or a failed earlier save, leads to an insert. Call order therefore decides the
            // outcome.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // Only a newly inserted record gets locked; the update branch places no lock. When
                // a lock runs, its status replaces the insert status, so the returned value
                // reports the lock. A record already in use surfaces as RecordLockedException
                // thrown from the lock method.
                if (_btrStatus == BtrStatus.Ok)
                {
                    //Lock record depending on lock type
                    switch (lockType)
                    {
                        case BtrOpCode.UpdatekeySingleLen:
                            // The lock uses the buffer just inserted, so it applies to the new
                            // record.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.UpdatekeyMultiLen:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region Lock Operation Methods 

        /// <summary>
        ///  This method performs multi-user locks - the record position that was last read or inserted is locked via Btrieve.   Others can still read the file via Get operations, but are prevented from changing the locked record via updates or deletes.  
        /// </summary>
        /// <param name="commonObject">the caller passes in the key fields they want to pass in, all others will be cleared out, leaving just the key fields in the COM object</param>
        /// <param name="keyNumber">The key number</param>
        /// <returns>Bool value indicating if the record is locked and unavailable for update by other users</returns>
        public bool LockMultiRecord(ref Fighter commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, so on failure the object keeps the
            // bytes left in the record buffer rather than being cleared.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict throws instead of returning false, so a false result means some
            // other non-Ok status.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        ///  This method performs single-user locks - the record position that was last read or inserted is locked via Btrieve.   Then this method performs subsequent GetXXX with AND statuses to indicate if the read was successful, and if the data is locked.
        /// </summary>
        /// <param name="commonObject">the caller passes in the data of the record to lock</param>
        /// <param name="keyNumber">The key number</param>
        /// <returns>Bool value indicating if the record is locked and unavailable for update by other users</returns>
        public bool LockSingleRecord(ref Fighter commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, the same as in LockMultiRecord.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As in LockMultiRecord, a conflict throws, and false means some other non-Ok status.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return _btrStatus == BtrStatus.Ok;
        }

        #endregion
    }
}
